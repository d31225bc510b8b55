/*
 * Renders the masking-tape design into the preview. It builds a landscape A4 sheet in millimetres
 * on a new bitmap, repeats blank tape slots down it, then paints the first slot with face colours,
 * gradients, a placed picture and centred text for each face. The finished strip is cut into
 * strip-sized bitmaps for the work and picture boxes, tiled as a texture across the tape area,
 * overlaid with pattern tiles, and finally copied onto a print bitmap. The method reads and writes
 * shared form state: tapeData, allData, overData, underData, valueData and several colour panels.
 * When the lower face is selected, it moves faceCombo to the upper face while it draws and moves
 * it back at the end.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MaskingTape
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Redraws everything from the current form state. A throw while plain text is being drawn
        /// makes the method return at that point, so the cut-out, texture, pattern, print and
        /// combo-restore steps below it do not run for that call.
        /// </summary>
        public void DrawTape()
        {
            // Set before any drawing, so every redraw marks the design as changed.
            dataNoSaved = true;
            int faceA = 297;//作業域の幅(用紙横長の時)
            // Height of the landscape sheet in millimetres. Together with faceA it sizes the
            // display box, and faceA - 12 = 285 mm is the slot width used later.
            int faceB = 210;
            // Becomes 2 only when the lower face was selected on entry. It tells the end of the
            // method to set the combo back to 2, and it sends the saved bar value to underData
            // instead of overData.
            int faceDummy = 0;
            // The size bar belongs to the face being edited; switching the combo below shows the
            // upper face's size in it, so the edited value is kept first.
            int barValue = pattSizeBar.Value;
            // Changing SelectedIndex raises the combo's SelectedIndexChanged event, which is why
            // barValue is read before this line.
            if (faceCombo.SelectedIndex == 2)
            {
                faceCombo.SelectedIndex = 1;
                faceDummy = 2;
            }
            Brush allBrush = new SolidBrush(allFaceColorPanel.BackColor);//テープ表面塗り込みブラシ
            Brush underBrush = new SolidBrush(underFaceColorPanel.BackColor);//テープ裏面塗り込みブラシ
            // White fill that blanks each tape slot before its frame is outlined.
            Brush backBrush = new SolidBrush(Color.White);
            // Only the switches below reassign it, and only for direction values 0 to 3. Any other
            // stored value keeps whatever direction the previous switch, or this default, left.
            LinearGradientMode lineardirection = LinearGradientMode.Horizontal;//グラデーション方向
            // The width is read in the page unit of the graphics it draws on, so on the millimetre
            // graphics below it is a 0.1 mm line.
            Pen framePen = new Pen(lineColorPanel.BackColor, 0.1f)
            {
                DashStyle = DashStyle.Solid
            };//テープ枠線用ペン
            WorkPicSizeSet();

            // This graphics from the form is used only for its DpiX/DpiY and as the template for
            // the bitmap below, and is then disposed.
            Graphics g = CreateGraphics();//アプリのGraphics情報を使用
            g.PageUnit = GraphicsUnit.Millimeter;//作業域は「ミリメータ」で設定
            g.PageScale = 1f;//拡大率（等倍）設定
            // The display box is the landscape sheet plus a 20 mm margin, turned from millimetres
            // into screen pixels. For example, (297 + 20) * 96 / 25.4 gives 1198 px at 96 dpi.
            DrawShowBox.Width = (int)(((faceA + 20f) * g.DpiX) / 25.4f);
            // Same conversion vertically: (210 + 20) * 96 / 25.4 gives 869 px at 96 dpi.
            DrawShowBox.Height = (int)(((faceB + 20f) * g.DpiY) / 25.4f);
            GridDraw();
            Bitmap drawImage = new Bitmap(DrawShowBox.Width, DrawShowBox.Height, g);//描画専用Imageオブジェクト（パネルから読み込むとゴミが混ざる）
            // Fixing the bitmap at 100 dpi makes millimetre drawing on it map to 100 / 25.4, about
            // 3.94 px per mm, whatever the screen dpi. The strip bitmaps below use the same 100 /
            // 25.4 factor.
            drawImage.SetResolution(100.0F, 100.0F);
            // Assigned before g is replaced, so the graphics created below draws straight into the
            // displayed image.
            DrawShowBox.Image = drawImage;
            // The form's graphics is released once its dpi has been read.
            g.Dispose();
            g = Graphics.FromImage(DrawShowBox.Image);//Graphicsオブジェクトはこちら
            g.PageUnit = GraphicsUnit.Millimeter;//作業域は「ミリメータ」で設定
            g.PageScale = 1f;//拡大率（等倍）設定
            // Count of slots that fit in 200 mm, each slot being the tape width plus a 2 mm gap.
            // With width 18 this is (int)(200 / 20) = 10.
            int oneScreenTapeLength = (int)(200f / (tapeData.width + 2));//１画面内のテープ数
            for (int j = 0; j < oneScreenTapeLength; j++)
            {
                //繰り返し枠線描画部
                tapeData.tapeLocationY = (tapeData.width + 2) * j;
                // Each slot is blanked and outlined over faceA - 12 = 285 mm. The slot's top is
                // (width + 2) * j, so slot 3 of an 18 mm tape starts at 60 mm.
                g.FillRectangle(backBrush, 0, tapeData.tapeLocationY, faceA - 12, tapeData.width);
                g.DrawRectangle(framePen, 0, tapeData.tapeLocationY, faceA - 12, tapeData.width);
            }
            //位置情報の設定
            tapeData.tapeLocationY = 0;
            // Recomputes the rectangle fields (allRect, allRectF and the upper/lower pairs) for
            // the first slot. Every fill below reads those fields, so this call must come before
            // them.
            RectSet(tapeData.tapeLocationY);
            //繰り返し→塗りブラシ採取
            if (tapeData.paintSelect == 0)
            {
                // Value 0 fills the whole strip with the face colour.
                g.FillRectangle(allBrush, allRectF);//全カラー塗り込み
            }
            // Value 1 paints the upper half rectangle in the face colour and the lower one in the
            // lower-face colour.
            if (tapeData.paintSelect == 1)
            {
                g.FillRectangle(allBrush, halfOVRectF);
                g.FillRectangle(underBrush, halfUNRectF);//50％塗り込み
            }
            // Values 2 and 3 use the other two upper/lower rectangle pairs prepared by RectSet. A
            // paintSelect outside 0 to 3 leaves the slot white here and skips every face-specific
            // step below.
            if (tapeData.paintSelect == 2)
            {
                g.FillRectangle(allBrush, thirdOVRectF);
                g.FillRectangle(underBrush, thirdUNRectF);
            }
            if (tapeData.paintSelect == 3)//33塗り込み
            {
                g.FillRectangle(allBrush, thirdsOVRectF);
                g.FillRectangle(underBrush, thirdsUNRectF);
            }
            //テープ塗り込み塗り替え
            if (tapeData.paintSelect == 0
                && allData.gradeEnabled)
            {
                // The gradient colours are copied into the shared gradient panels, and the brush
                // reads them back from there. After the draw, those panels hold the last face in
                // the order whole, upper, lower that had a gradient enabled.
                gradetionColor1Panel.BackColor = Color.FromArgb(allData.gradeColor1Panel_R,
                    allData.gradeColor1Panel_G,
                    allData.gradeColor1Panel_B);
                gradetionColor2Panel.BackColor = Color.FromArgb(allData.gradeColor2Panel_R,
                    allData.gradeColor2Panel_G,
                    allData.gradeColor2Panel_B);
                // Maps the stored direction number to a gradient mode: 0 horizontal, 1 vertical, 2
                // forward diagonal, 3 backward diagonal.
                switch (allData.gradeDirection)
                {
                    case 0:
                        lineardirection = LinearGradientMode.Horizontal;
                        break;
                    case 1:
                        lineardirection = LinearGradientMode.Vertical;
                        break;
                    case 2:
                        lineardirection = LinearGradientMode.ForwardDiagonal;
                        break;
                    case 3:
                        lineardirection = LinearGradientMode.BackwardDiagonal;
                        break;
                }
                // The brush is bounded by allRect, so one full colour ramp spans the strip.
                // Filling over the solid colour painted above replaces it.
                allBrush = new LinearGradientBrush(allRect, gradetionColor1Panel.BackColor, gradetionColor2Panel.BackColor, lineardirection);
                FillRectangleMm(g, allBrush, allRectF);
            }
            // Upper-face gradient, used only in the split modes. It reuses the shared panels and
            // the direction variable.
            if (tapeData.paintSelect > 0
                && overData.gradeEnabled)
            {
                gradetionColor1Panel.BackColor = Color.FromArgb(overData.gradeColor1Panel_R,
                    overData.gradeColor1Panel_G,
                    overData.gradeColor1Panel_B);
                gradetionColor2Panel.BackColor = Color.FromArgb(overData.gradeColor2Panel_R,
                    overData.gradeColor2Panel_G,
                    overData.gradeColor2Panel_B);
                switch (overData.gradeDirection)
                {
                    case 0:
                        lineardirection = LinearGradientMode.Horizontal;
                        break;
                    case 1:
                        lineardirection = LinearGradientMode.Vertical;
                        break;
                    case 2:
                        lineardirection = LinearGradientMode.ForwardDiagonal;
                        break;
                    case 3:
                        lineardirection = LinearGradientMode.BackwardDiagonal;
                        break;
                }
                // Each split mode fills only its own upper rectangle, and the brush is bounded by
                // that same rectangle so the ramp runs across just that part of the tape.
                if (tapeData.paintSelect == 1)
                {
                    allBrush = new LinearGradientBrush(halfOVRectF, gradetionColor1Panel.BackColor, gradetionColor2Panel.BackColor, lineardirection);
                    FillRectangleMm(g, allBrush, halfOVRectF);
                }
                if (tapeData.paintSelect == 2)
                {
                    allBrush = new LinearGradientBrush(thirdOVRectF, gradetionColor1Panel.BackColor, gradetionColor2Panel.BackColor, lineardirection);
                    FillRectangleMm(g, allBrush, thirdOVRectF);
                }
                if (tapeData.paintSelect == 3)
                {
                    allBrush = new LinearGradientBrush(thirdsOVRectF, gradetionColor1Panel.BackColor, gradetionColor2Panel.BackColor, lineardirection);
                    FillRectangleMm(g, allBrush, thirdsOVRectF);
                }
            }
            // Lower-face gradient, built the same way but filling only the lower rectangle of the
            // active split.
            if (tapeData.paintSelect > 0
                && underData.gradeEnabled)
            {
                gradetionColor1Panel.BackColor = Color.FromArgb(underData.gradeColor1Panel_R,
                    underData.gradeColor1Panel_G,
                    underData.gradeColor1Panel_B);
                gradetionColor2Panel.BackColor = Color.FromArgb(underData.gradeColor2Panel_R,
                    underData.gradeColor2Panel_G,
                    underData.gradeColor2Panel_B);
                switch (underData.gradeDirection)
                {
                    case 0:
                        lineardirection = LinearGradientMode.Horizontal;
                        break;
                    case 1:
                        lineardirection = LinearGradientMode.Vertical;
                        break;
                    case 2:
                        lineardirection = LinearGradientMode.ForwardDiagonal;
                        break;
                    case 3:
                        lineardirection = LinearGradientMode.BackwardDiagonal;
                        break;
                }
                if (tapeData.paintSelect == 1)
                {
                    // Bounding the brush by the lower half makes the ramp start and end inside
                    // that half, not across the whole tape.
                    allBrush = new LinearGradientBrush(halfUNRectF, gradetionColor1Panel.BackColor, gradetionColor2Panel.BackColor, lineardirection);
                    FillRectangleMm(g, allBrush, halfUNRectF);
                }
                if (tapeData.paintSelect == 2)
                {
                    allBrush = new LinearGradientBrush(thirdUNRectF, gradetionColor1Panel.BackColor, gradetionColor2Panel.BackColor, lineardirection);
                    FillRectangleMm(g, allBrush, thirdUNRectF);
                }
                if (tapeData.paintSelect == 3)
                {
                    allBrush = new LinearGradientBrush(thirdsUNRectF, gradetionColor1Panel.BackColor, gradetionColor2Panel.BackColor, lineardirection);
                    FillRectangleMm(g, allBrush, thirdsUNRectF);
                }
            }
            #region 画像の写し込み
            // Three corner points handed to DrawImageMm in the turned cases. In the GDI+
            // point-array form of DrawImage, they are where the image's upper-left, upper-right
            // and lower-left corners land, so the order of points decides the turn.
            PointF[] PicPointMag = new PointF[3];
            // Only allData's corners are set here, and only when a picture is enabled. The
            // whole-face text further down reads these same corners.
            if (allData.PicEnabled)
            {
                // Corners of the first strip in millimetres, length wide and width high. LU and RU
                // lie on the top edge, LD and RD on the bottom. They are taken before any
                // auto-length change below.
                allData.LU = new PointF(0, tapeData.tapeLocationY);
                allData.LD = new PointF(0, tapeData.tapeLocationY + tapeData.width);
                allData.RU = new PointF(tapeData.length, tapeData.tapeLocationY);
                allData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);
                Image image = FRpictureBox.Image;
                int picW = image.Size.Width;
                int picH = image.Size.Height;
                if (allData.PicRotate == 0)//画像バーチャル回転 0度 -------------------------------------
                {
                    // Auto length makes the tape as long as the picture's aspect ratio needs at
                    // the current width. For example, width 18 and a 400 x 100 px picture give 72
                    // mm. LengthInRange then clamps it, and the length box is updated to match.
                    if (autoCheckBox.Checked)
                    {
                        tapeData.length = (tapeData.width * FRpictureBox.Image.Width / FRpictureBox.Image.Height);
                        tapeData.length = LengthInRange(tapeData.length);
                        lengthNumeric.Value = ((decimal)(tapeData.length));
                    }
                    // Frame the picture must fit inside. Only its size is used; the position comes
                    // from LU.
                    RectangleF pageRect = new RectangleF(0, 0, tapeData.length, tapeData.width);
                    // Physical size of the picture in inches, pixels divided by its dpi. Only the
                    // ratio matters, because it is rescaled next.
                    SizeF s = new SizeF(picW / image.HorizontalResolution, picH / image.VerticalResolution);
                    // The smaller ratio keeps the whole picture on the tape. A 4 x 1 inch picture
                    // on a 100 x 20 mm tape gives min(25, 20) = 20, so it is drawn 80 x 20 mm.
                    float scale = Math.Min(pageRect.Width / s.Width, pageRect.Height / s.Height);
                    s.Width *= scale;
                    s.Height *= scale;
                    // With the ratio kept, the shrunk picture is placed by PicPosition; otherwise
                    // it is stretched over the strip.
                    if (allData.PicRatio)//アクティブの場合
                    {
                        // Position 0 centres the picture, 1 puts it at the top centre, 2 at the
                        // bottom centre, 3 at the left middle and 4 at the right middle. Any other
                        // value draws no picture.
                        switch (allData.PicPosition)
                        {
                            case 1:
                                g.DrawImage(image, allData.LU.X + (pageRect.Width - s.Width) / 2, allData.LU.Y, s.Width, s.Height);
                                break;
                            case 0:
                                g.DrawImage(image, allData.LU.X + (pageRect.Width - s.Width) / 2, allData.LU.Y + (pageRect.Height - s.Height) / 2, s.Width, s.Height);
                                break;
                            case 2:
                                g.DrawImage(image, allData.LU.X + (pageRect.Width - s.Width) / 2, allData.LU.Y + (pageRect.Height - s.Height), s.Width, s.Height);
                                break;
                            case 3:
                                g.DrawImage(image, allData.LU.X, allData.LU.Y + (pageRect.Height - s.Height) / 2, s.Width, s.Height);
                                break;
                            case 4:
                                g.DrawImage(image, allData.LU.X + (pageRect.Width - s.Width), allData.LU.Y + (pageRect.Height - s.Height) / 2, s.Width, s.Height);
                                break;
                        }
                    }
                    else
                    {
                        // Stretched from LU to RU across and from LU to LD down, so the picture
                        // fills the strip whatever its ratio.
                        g.DrawImage(image, allData.LU.X, allData.LU.Y, allData.RU.X - allData.LU.X, allData.LD.Y - allData.LU.Y);
                    }
                }
                // Quarter-turned case: the picture lies on its side along the tape.
                if (allData.PicRotate == 1)//画像バーチャル回転 90度 -------------------------------------
                {
                    if (autoCheckBox.Checked)
                    {
                        // On its side, the picture's height runs along the tape, so the length is
                        // width * height / width of the picture. For example, a 100 x 400 px
                        // picture at width 18 gives 72.
                        tapeData.length = (tapeData.width * FRpictureBox.Image.Height / FRpictureBox.Image.Width);
                        tapeData.length = LengthInRange(tapeData.length);
                        lengthNumeric.Value = ((decimal)(tapeData.length));
                    }
                    RectangleF pageRect = new RectangleF(0, 0, tapeData.length, tapeData.width);
                    SizeF s = new SizeF(picW / image.HorizontalResolution, picH / image.VerticalResolution);
                    // Width and height swap roles in the fit: s.Height is matched against the tape
                    // length and s.Width against the tape width.
                    float scale = Math.Min(pageRect.Width / s.Height, pageRect.Height / s.Width);
                    s.Width *= scale;
                    s.Height *= scale;
                    if (allData.PicRatio)//アクティブの場合
                    {
                        switch (allData.PicPosition)
                        {
                            case 1:
                                // With points LD, LU, RD, the image's top edge runs up the left
                                // end and its left edge runs along the bottom. The offsets shrink
                                // that frame inward so the picture sits at the chosen position, as
                                // in the unturned case.
                                PicPointMag = new PointF[] { new PointF(allData.LD.X + (pageRect.Width - s.Height) / 2, allData.LD.Y - (pageRect.Height - s.Width)), new PointF(allData.LU.X + (pageRect.Width - s.Height) / 2, allData.LU.Y), new PointF(allData.RD.X - (pageRect.Width - s.Height) / 2, allData.RD.Y - (pageRect.Height - s.Width)) };
                                break;
                            case 0:
                                // Centred: half the spare length is trimmed from each end and half
                                // the spare width from top and bottom.
                                PicPointMag = new PointF[] { new PointF(allData.LD.X + (pageRect.Width - s.Height) / 2, allData.LD.Y - (pageRect.Height - s.Width) / 2), new PointF(allData.LU.X + (pageRect.Width - s.Height) / 2, allData.LU.Y + (pageRect.Height - s.Width) / 2), new PointF(allData.RD.X - (pageRect.Width - s.Height) / 2, allData.RD.Y - (pageRect.Height - s.Width) / 2) };
                                break;
                            case 2:
                                PicPointMag = new PointF[] { new PointF(allData.LD.X + (pageRect.Width - s.Height) / 2, allData.LD.Y), new PointF(allData.LU.X + (pageRect.Width - s.Height) / 2, allData.LU.Y + (pageRect.Height - s.Width)), new PointF(allData.RD.X - (pageRect.Width - s.Height) / 2, allData.RD.Y) };
                                break;
                            case 3:
                                PicPointMag = new PointF[] { new PointF(allData.LD.X, allData.LD.Y - (pageRect.Height - s.Width) / 2), new PointF(allData.LU.X, allData.LU.Y + (pageRect.Height - s.Width) / 2), new PointF(allData.RD.X - (pageRect.Width - s.Height), allData.RD.Y - (pageRect.Height - s.Width) / 2) };
                                break;
                            case 4:
                                PicPointMag = new PointF[] { new PointF(allData.LD.X + (pageRect.Width - s.Height), allData.LD.Y - (pageRect.Height - s.Width) / 2), new PointF(allData.LU.X + (pageRect.Width - s.Height), allData.LU.Y + (pageRect.Height - s.Width) / 2), new PointF(allData.RD.X, allData.RD.Y - (pageRect.Height - s.Width) / 2) };
                                break;
                        }
                    }
                    else
                    {
                        // Without the ratio, the turned picture is stretched over the whole strip.
                        PicPointMag = new PointF[] { allData.LD, allData.LU, allData.RD };
                    }
                    // Drawn through the three points, so the turn and placement both come from
                    // PicPointMag.
                    DrawImageMm(g, image, PicPointMag);
                }
                // Here the points RU, RD, LU send the image's top edge down the right end and its
                // left edge along the top edge, a quarter turn the other way from value 1. The
                // length again uses the picture's height over its width.
                if (allData.PicRotate == 2)//画像バーチャル回転 180度 -------------------------------------
                {
                    if (autoCheckBox.Checked)
                    {
                        tapeData.length = (tapeData.width * FRpictureBox.Image.Height / FRpictureBox.Image.Width);
                        tapeData.length = LengthInRange(tapeData.length);
                        lengthNumeric.Value = ((decimal)(tapeData.length));
                    }
                    RectangleF pageRect = new RectangleF(0, 0, tapeData.length, tapeData.width);
                    SizeF s = new SizeF(picW / image.HorizontalResolution, picH / image.VerticalResolution);
                    float scale = Math.Min(pageRect.Width / s.Height, pageRect.Height / s.Width);
                    s.Width *= scale;
                    s.Height *= scale;
                    if (allData.PicRatio)//アクティブの場合
                    {
                        switch (allData.PicPosition)
                        {
                            case 1:
                                // Same offsets as the value-1 cases, mirrored: trims are
                                // subtracted from the right-hand points and added to the left-hand
                                // one.
                                PicPointMag = new PointF[] { new PointF(allData.RU.X - (pageRect.Width - s.Height) / 2, allData.RU.Y + (pageRect.Height - s.Width)), new PointF(allData.RD.X - (pageRect.Width - s.Height) / 2, allData.RD.Y), new PointF(allData.LU.X + (pageRect.Width - s.Height) / 2, allData.LU.Y + (pageRect.Height - s.Width)) };
                                break;
                            case 0:
                                PicPointMag = new PointF[] { new PointF(allData.RU.X - (pageRect.Width - s.Height) / 2, allData.RU.Y + (pageRect.Height - s.Width) / 2), new PointF(allData.RD.X - (pageRect.Width - s.Height) / 2, allData.RD.Y - (pageRect.Height - s.Width) / 2), new PointF(allData.LU.X + (pageRect.Width - s.Height) / 2, allData.LU.Y + (pageRect.Height - s.Width) / 2) };
                                break;
                            case 2:
                                PicPointMag = new PointF[] { new PointF(allData.RU.X - (pageRect.Width - s.Height) / 2, allData.RU.Y), new PointF(allData.RD.X - (pageRect.Width - s.Height) / 2, allData.RD.Y - (pageRect.Height - s.Width)), new PointF(allData.LU.X + (pageRect.Width - s.Height) / 2, allData.LU.Y) };
                                break;
                            case 3:
                                PicPointMag = new PointF[] { new PointF(allData.RU.X - (pageRect.Width - s.Height), allData.RU.Y + (pageRect.Height - s.Width) / 2), new PointF(allData.RD.X - (pageRect.Width - s.Height), allData.RD.Y - (pageRect.Height - s.Width) / 2), new PointF(allData.LU.X, allData.LU.Y + (pageRect.Height - s.Width) / 2) };
                                break;
                            case 4:
                                PicPointMag = new PointF[] { new PointF(allData.RU.X, allData.RU.Y + (pageRect.Height - s.Width) / 2), new PointF(allData.RD.X, allData.RD.Y - (pageRect.Height - s.Width) / 2), new PointF(allData.LU.X + (pageRect.Width - s.Height), allData.LU.Y + (pageRect.Height - s.Width) / 2) };
                                break;
                        }
                    }
                    else
                    {
                        // Without the ratio, the picture spans the whole strip through RU, RD and
                        // LU.
                        PicPointMag = new PointF[] { allData.RU, allData.RD, allData.LU };
                    }
                    DrawImageMm(g, image, PicPointMag);
                }
                // Here the points RD, LD, RU send the image's top edge along the bottom from right
                // to left, so it is drawn upside down. Because it is not on its side, length and
                // fit use width over height, as in value 0.
                if (allData.PicRotate == 3)//画像バーチャル回転 270度 -------------------------------------
                {
                    if (autoCheckBox.Checked)
                    {
                        tapeData.length = (tapeData.width * FRpictureBox.Image.Width / FRpictureBox.Image.Height);
                        tapeData.length = LengthInRange(tapeData.length);
                        lengthNumeric.Value = ((decimal)(tapeData.length));
                    }
                    RectangleF pageRect = new RectangleF(0, 0, tapeData.length, tapeData.width);
                    SizeF s = new SizeF(picW / image.HorizontalResolution, picH / image.VerticalResolution);
                    float scale = Math.Min(pageRect.Width / s.Width, pageRect.Height / s.Height);
                    s.Width *= scale;
                    s.Height *= scale;

                    if (allData.PicRatio)//アクティブの場合
                    {
                        switch (allData.PicPosition)
                        {
                            case 1:
                                // Upside down, the picture's bottom edge is at the strip's top, so
                                // these offsets are reversed from the upright cases.
                                PicPointMag = new PointF[] { new PointF(allData.RD.X - (pageRect.Width - s.Width) / 2, allData.RD.Y - (pageRect.Height - s.Height)), new PointF(allData.LD.X + (pageRect.Width - s.Width) / 2, allData.LD.Y - (pageRect.Height - s.Height)), new PointF(allData.RU.X - (pageRect.Width - s.Width) / 2, allData.RU.Y) };
                                break;
                            case 0:
                                PicPointMag = new PointF[] { new PointF(allData.RD.X - (pageRect.Width - s.Width) / 2, allData.RD.Y - (pageRect.Height - s.Height) / 2), new PointF(allData.LD.X + (pageRect.Width - s.Width) / 2, allData.LD.Y - (pageRect.Height - s.Height) / 2), new PointF(allData.RU.X - (pageRect.Width - s.Width) / 2, allData.RU.Y + (pageRect.Height - s.Height) / 2) };
                                break;
                            case 2:
                                PicPointMag = new PointF[] { new PointF(allData.RD.X - (pageRect.Width - s.Width) / 2, allData.RD.Y), new PointF(allData.LD.X + (pageRect.Width - s.Width) / 2, allData.LD.Y), new PointF(allData.RU.X - (pageRect.Width - s.Width) / 2, allData.RU.Y + (pageRect.Height - s.Height)) };
                                break;
                            case 3:
                                PicPointMag = new PointF[] { new PointF(allData.RD.X - (pageRect.Width - s.Width), allData.RD.Y - (pageRect.Height - s.Height) / 2), new PointF(allData.LD.X, allData.LD.Y - (pageRect.Height - s.Height) / 2), new PointF(allData.RU.X - (pageRect.Width - s.Width), allData.RU.Y + (pageRect.Height - s.Height) / 2) };
                                break;
                            case 4:
                                PicPointMag = new PointF[] { new PointF(allData.RD.X, allData.RD.Y - (pageRect.Height - s.Height) / 2), new PointF(allData.LD.X + (pageRect.Width - s.Width), allData.LD.Y - (pageRect.Height - s.Height) / 2), new PointF(allData.RU.X, allData.RU.Y + (pageRect.Height - s.Height) / 2) };
                                break;
                        }
                    }
                    else
                    {
                        // Without the ratio, the upside-down picture covers the whole strip.
                        PicPointMag = new PointF[] { allData.RD, allData.LD, allData.RU };
                    }
                    DrawImageMm(g, image, PicPointMag);
                }
            }
            #endregion
            #region Tstr(文字)タブ貼付
            ValueFaceSet();//タブ貼付処理部開始beginインボーク時にチェック内容を確認
            // Whole-face text is drawn only in mode 0. It is centred between allData's LU, RU and
            // RD, which the picture block refreshes only when a picture is enabled.
            if (tapeData.paintSelect == 0)
            {
                if (allData.TstrEnabled)
                {
                    Color strBackColor = Color.FromArgb(allData.TStrColorPanel_R,
                        allData.TStrColorPanel_G,
                        allData.TStrColorPanel_B);
                    Color strGradeColor1 = Color.FromArgb(allData.TStrGradeColor1Panel_R,
                        allData.TStrGradeColor1Panel_G,
                        allData.TStrGradeColor1Panel_B);
                    Color strGradeColor2 = Color.FromArgb(allData.TStrGradeColor2Panel_R,
                        allData.TStrGradeColor2Panel_G,
                        allData.TStrGradeColor2Panel_B);
                    Color strFrameColor = Color.FromArgb(allData.TStrFrameColorPanel_R,
                        allData.TStrFrameColorPanel_G,
                        allData.TStrFrameColorPanel_B);
                    Color strShadowColor = Color.FromArgb(allData.TStrShadowColorPanel_R,
                        allData.TStrShadowColorPanel_G,
                        allData.TStrShadowColorPanel_B);
                    Brush fillBrush = new SolidBrush(strBackColor);//標準欄の描画カラー
                    Brush shadowBrush = new SolidBrush(strShadowColor);
                    Brush frameBrush = new SolidBrush(strFrameColor);
                    PointF strPosi;
                    // The measured size centres the text and bounds its gradient brush.
                    SizeF s = MeasureStringMm(g, allData.TStr, allData.TStrFont);//タブ内に意図した文字列のサイズを割り出す
                    StringFormat drawFormat = new StringFormat()
                    {
                        LineAlignment = StringAlignment.Near
                    };
                    // Graphics state is saved here and restored at the end of the block, around
                    // all text drawing for this face.
                    GraphicsState gState = g.Save();
                    // For example, a 100 mm strip and 40 mm of text start the text at 30 mm. The
                    // vertical offset uses RD.Y - RU.Y, which is the strip width.
                    strPosi = new PointF(allData.LU.X + (allData.RU.X - allData.LU.X - s.Width) / 2, allData.LU.Y + (allData.RD.Y - allData.RU.Y - s.Height) / 2);//割り出した文字列から中央配置位置を割り出す

                    // The shadow is drawn first, offset right and down by TStrShadowDot, so every
                    // later layer covers it.
                    if (allData.TStrShadowEnabled)//影部--黒いタブで見えない。白タブでは良好
                    {
                        DrawStringMm(g, allData.TStr, allData.TStrFont, shadowBrush,
                            strPosi.X + allData.TStrShadowDot,
                            strPosi.Y + allData.TStrShadowDot, drawFormat);
                    }
                    // The outline is built by stamping the text eight times, 0.3 mm off in each
                    // straight and diagonal direction, in the frame colour. The fill drawn after
                    // it covers the middle, leaving a thin rim.
                    if (allData.TStrFrameEnabled)//文字枠部
                    {
                        DrawStringMm(g, allData.TStr, allData.TStrFont, frameBrush, strPosi.X - 0.3f, strPosi.Y, drawFormat);
                        DrawStringMm(g, allData.TStr, allData.TStrFont, frameBrush, strPosi.X, strPosi.Y - 0.3f, drawFormat);
                        DrawStringMm(g, allData.TStr, allData.TStrFont, frameBrush, strPosi.X + 0.3f, strPosi.Y, drawFormat);
                        DrawStringMm(g, allData.TStr, allData.TStrFont, frameBrush, strPosi.X, strPosi.Y + 0.3f, drawFormat);
                        DrawStringMm(g, allData.TStr, allData.TStrFont, frameBrush, strPosi.X + 0.3f, strPosi.Y + 0.3f, drawFormat);
                        DrawStringMm(g, allData.TStr, allData.TStrFont, frameBrush, strPosi.X - 0.3f, strPosi.Y - 0.3f, drawFormat);
                        DrawStringMm(g, allData.TStr, allData.TStrFont, frameBrush, strPosi.X + 0.3f, strPosi.Y - 0.3f, drawFormat);
                        DrawStringMm(g, allData.TStr, allData.TStrFont, frameBrush, strPosi.X - 0.3f, strPosi.Y + 0.3f, drawFormat);
                    }
                    if (allData.TStrGradeEnabled)
                    {
                        // The gradient is bounded by the measured text box, so a single ramp runs
                        // across the text and not across the whole tape.
                        RectangleF strPointMag = new RectangleF(strPosi, s);
                        switch (allData.TGradeDirection)
                        {
                            case 0:
                                lineardirection = LinearGradientMode.Horizontal;
                                break;
                            case 1:
                                lineardirection = LinearGradientMode.Vertical;
                                break;
                            case 2:
                                lineardirection = LinearGradientMode.ForwardDiagonal;
                                break;
                            case 3:
                                lineardirection = LinearGradientMode.BackwardDiagonal;
                                break;
                        }
                        LinearGradientBrush textBrush = new LinearGradientBrush(strPointMag, strGradeColor1, strGradeColor2, lineardirection);
                        DrawStringMm(g, allData.TStr, allData.TStrFont, textBrush, strPosi, drawFormat);
                    }
                    else
                    {
                        // If plain text drawing throws, the method returns here and skips every
                        // step after this block.
                        try
                        {
                            DrawStringMm(g, allData.TStr, allData.TStrFont, fillBrush, strPosi, drawFormat);
                        }
                        catch
                        {
                            return;
                        }
                    }
                    g.Restore(gState);//リストアで戻す方向で(Realeaseでも同じだが後半で)記述
                }
            }
            // In the split modes, the upper and lower faces each get their own text, each centred
            // within that face's own corner points.
            if (tapeData.paintSelect > 0)
            {
                if (overData.TstrEnabled)
                {
                    // Empty text skips this face entirely; the whole-face branch above has no such
                    // check.
                    if (overData.TStr != "")
                    {
                        Color strBackColor = Color.FromArgb(overData.TStrColorPanel_R,
                            overData.TStrColorPanel_G,
                            overData.TStrColorPanel_B);
                        Color strGradeColor1 = Color.FromArgb(overData.TStrGradeColor1Panel_R,
                            overData.TStrGradeColor1Panel_G,
                            overData.TStrGradeColor1Panel_B);
                        Color strGradeColor2 = Color.FromArgb(overData.TStrGradeColor2Panel_R,
                            overData.TStrGradeColor2Panel_G,
                            overData.TStrGradeColor2Panel_B);
                        Color strFrameColor = Color.FromArgb(overData.TStrFrameColorPanel_R,
                            overData.TStrFrameColorPanel_G,
                            overData.TStrFrameColorPanel_B);
                        Color strShadowColor = Color.FromArgb(overData.TStrShadowColorPanel_R,
                            overData.TStrShadowColorPanel_G,
                            overData.TStrShadowColorPanel_B);
                        Brush fillBrush = new SolidBrush(strBackColor);//標準欄の描画カラー
                        Brush shadowBrush = new SolidBrush(strShadowColor);
                        Brush frameBrush = new SolidBrush(strFrameColor);
                        PointF strPosi;
                        SizeF s = MeasureStringMm(g, overData.TStr, overData.TStrFont);//タブ内に意図した文字列のサイズを割り出す
                        StringFormat drawFormat = new StringFormat()
                        {
                            LineAlignment = StringAlignment.Near
                        };
                        GraphicsState gState = g.Save();
                        // Centring uses overData's corners with the same formula as the whole
                        // face.
                        strPosi = new PointF(overData.LU.X + (overData.RU.X - overData.LU.X - s.Width) / 2, overData.LU.Y + (overData.RD.Y - overData.RU.Y - s.Height) / 2);//割り出した文字列から中央配置位置を割り出す

                        if (overData.TStrShadowEnabled)//影部--黒いタブで見えない。白タブでは良好
                        {
                            DrawStringMm(g, overData.TStr, overData.TStrFont, shadowBrush,
                                strPosi.X + overData.TStrShadowDot,
                                strPosi.Y + overData.TStrShadowDot, drawFormat);
                        }
                        // The same eight-way 0.3 mm outline is used, so the rim thickness does not
                        // depend on font size.
                        if (overData.TStrFrameEnabled)//文字枠部
                        {
                            DrawStringMm(g, overData.TStr, overData.TStrFont, frameBrush, strPosi.X - 0.3f, strPosi.Y, drawFormat);
                            DrawStringMm(g, overData.TStr, overData.TStrFont, frameBrush, strPosi.X, strPosi.Y - 0.3f, drawFormat);
                            DrawStringMm(g, overData.TStr, overData.TStrFont, frameBrush, strPosi.X + 0.3f, strPosi.Y, drawFormat);
                            DrawStringMm(g, overData.TStr, overData.TStrFont, frameBrush, strPosi.X, strPosi.Y + 0.3f, drawFormat);
                            DrawStringMm(g, overData.TStr, overData.TStrFont, frameBrush, strPosi.X + 0.3f, strPosi.Y + 0.3f, drawFormat);
                            DrawStringMm(g, overData.TStr, overData.TStrFont, frameBrush, strPosi.X - 0.3f, strPosi.Y - 0.3f, drawFormat);
                            DrawStringMm(g, overData.TStr, overData.TStrFont, frameBrush, strPosi.X + 0.3f, strPosi.Y - 0.3f, drawFormat);
                            DrawStringMm(g, overData.TStr, overData.TStrFont, frameBrush, strPosi.X - 0.3f, strPosi.Y + 0.3f, drawFormat);
                        }
                        if (overData.TStrGradeEnabled)
                        {
                            RectangleF strPointMag = new RectangleF(strPosi, s);
                            switch (overData.TGradeDirection)
                            {
                                case 0:
                                    lineardirection = LinearGradientMode.Horizontal;
                                    break;
                                case 1:
                                    lineardirection = LinearGradientMode.Vertical;
                                    break;
                                case 2:
                                    lineardirection = LinearGradientMode.ForwardDiagonal;
                                    break;
                                case 3:
                                    lineardirection = LinearGradientMode.BackwardDiagonal;
                                    break;
                            }
                            LinearGradientBrush textBrush = new LinearGradientBrush(strPointMag, strGradeColor1, strGradeColor2, lineardirection);
                            DrawStringMm(g, overData.TStr, overData.TStrFont, textBrush, strPosi, drawFormat);
                        }
                        else
                        {
                            try
                            {
                                DrawStringMm(g, overData.TStr, overData.TStrFont, fillBrush, strPosi, drawFormat);
                            }
                            catch
                            {
                                return;
                            }
                        }
                        g.Restore(gState);//リストアで戻す方向で(Realeaseでも同じだが後半で)記述
                    }
                }
                if (underData.TstrEnabled)
                {
                    if (underData.TStr != "")
                    {
                        // Rectangle fields are recomputed for slot 0 before the lower text. The
                        // text itself is placed from underData's corners.
                        RectSet(0);
                        Color strBackColor = Color.FromArgb(underData.TStrColorPanel_R,
                            underData.TStrColorPanel_G,
                            underData.TStrColorPanel_B);
                        Color strGradeColor1 = Color.FromArgb(underData.TStrGradeColor1Panel_R,
                            underData.TStrGradeColor1Panel_G,
                            underData.TStrGradeColor1Panel_B);
                        Color strGradeColor2 = Color.FromArgb(underData.TStrGradeColor2Panel_R,
                            underData.TStrGradeColor2Panel_G,
                            underData.TStrGradeColor2Panel_B);
                        Color strFrameColor = Color.FromArgb(underData.TStrFrameColorPanel_R,
                            underData.TStrFrameColorPanel_G,
                            underData.TStrFrameColorPanel_B);
                        Color strShadowColor = Color.FromArgb(underData.TStrShadowColorPanel_R,
                            underData.TStrShadowColorPanel_G,
                            underData.TStrShadowColorPanel_B);
                        Brush fillBrush = new SolidBrush(strBackColor);//標準欄の描画カラー
                        Brush shadowBrush = new SolidBrush(strShadowColor);
                        Brush frameBrush = new SolidBrush(strFrameColor);
                        PointF strPosi;
                        SizeF s = MeasureStringMm(g, underData.TStr, underData.TStrFont);//タブ内に意図した文字列のサイズを割り出す
                        StringFormat drawFormat = new StringFormat()
                        {
                            LineAlignment = StringAlignment.Near
                        };
                        GraphicsState gState = g.Save();
                        // Centred within the lower face's corners, exactly as for the other faces.
                        strPosi = new PointF(underData.LU.X + (underData.RU.X - underData.LU.X - s.Width) / 2, underData.LU.Y + (underData.RD.Y - underData.RU.Y - s.Height) / 2);//割り出した文字列から中央配置位置を割り出す

                        if (underData.TStrShadowEnabled)//影部--黒いタブで見えない。白タブでは良好
                        {
                            DrawStringMm(g, underData.TStr, underData.TStrFont, shadowBrush,
                                strPosi.X + underData.TStrShadowDot,
                                strPosi.Y + underData.TStrShadowDot, drawFormat);
                        }
                        if (underData.TStrFrameEnabled)//文字枠部
                        {
                            DrawStringMm(g, underData.TStr, underData.TStrFont, frameBrush, strPosi.X - 0.3f, strPosi.Y, drawFormat);
                            DrawStringMm(g, underData.TStr, underData.TStrFont, frameBrush, strPosi.X, strPosi.Y - 0.3f, drawFormat);
                            DrawStringMm(g, underData.TStr, underData.TStrFont, frameBrush, strPosi.X + 0.3f, strPosi.Y, drawFormat);
                            DrawStringMm(g, underData.TStr, underData.TStrFont, frameBrush, strPosi.X, strPosi.Y + 0.3f, drawFormat);
                            DrawStringMm(g, underData.TStr, underData.TStrFont, frameBrush, strPosi.X + 0.3f, strPosi.Y + 0.3f, drawFormat);
                            DrawStringMm(g, underData.TStr, underData.TStrFont, frameBrush, strPosi.X - 0.3f, strPosi.Y - 0.3f, drawFormat);
                            DrawStringMm(g, underData.TStr, underData.TStrFont, frameBrush, strPosi.X + 0.3f, strPosi.Y - 0.3f, drawFormat);
                            DrawStringMm(g, underData.TStr, underData.TStrFont, frameBrush, strPosi.X - 0.3f, strPosi.Y + 0.3f, drawFormat);
                        }
                        if (underData.TStrGradeEnabled)
                        {
                            RectangleF strPointMag = new RectangleF(strPosi, s);
                            switch (underData.TGradeDirection)
                            {
                                case 0:
                                    lineardirection = LinearGradientMode.Horizontal;
                                    break;
                                case 1:
                                    lineardirection = LinearGradientMode.Vertical;
                                    break;
                                case 2:
                                    lineardirection = LinearGradientMode.ForwardDiagonal;
                                    break;
                                case 3:
                                    lineardirection = LinearGradientMode.BackwardDiagonal;
                                    break;
                            }
                            LinearGradientBrush textBrush = new LinearGradientBrush(strPointMag, strGradeColor1, strGradeColor2, lineardirection);
                            DrawStringMm(g, underData.TStr, underData.TStrFont, textBrush, strPosi, drawFormat);
                        }
                        else
                        {
                            try
                            {
                                DrawStringMm(g, underData.TStr, underData.TStrFont, fillBrush, strPosi, drawFormat);
                            }
                            catch
                            {
                                return;
                            }
                        }
                        g.Restore(gState);//リストアで戻す方向で(Realeaseでも同じだが後半で)記述
                    }
                }
            }
            #endregion
            // Writes valueData back into the record for the face the combo now shows. When the
            // lower face was selected on entry, the combo reads 1 at this point, so overData
            // receives valueData.
            switch (faceCombo.SelectedIndex)
            {
                case 0:
                    allData = valueData;
                    ObjectFromAllData();
                    // With no text enabled, the delete box is ticked so the control agrees with
                    // the stored face.
                    if (!allData.TstrEnabled)
                    {
                        strDeleteCheckBox.Checked = true;
                    }
                    // Uses the bar value read on entry, before the combo switch could have changed
                    // the bar.
                    allData.pattSize = PattSizeFromTrackBar(barValue);
                    break;
                case 1:
                    overData = valueData;
                    ObjectFromOverData();
                    if (!overData.TstrEnabled)
                    {
                        strDeleteCheckBox.Checked = true;
                    }
                    // The size edited for the lower face is put back on underData, because the
                    // combo is still on the upper face here.
                    if (faceDummy == 2)
                    {
                        underData.pattSize = PattSizeFromTrackBar(barValue);
                    }
                    else
                    {
                        overData.pattSize = PattSizeFromTrackBar(barValue);
                    }
                    break;
                case 2:
                    underData = valueData;
                    ObjectFromUnderData();
                    if (!underData.TstrEnabled)
                    {
                        strDeleteCheckBox.Checked = true;
                    }
                    underData.pattSize = PattSizeFromTrackBar(barValue);
                    break;
            }
            // Strip-sized bitmap at 100 dpi, length and width mm times 100 / 25.4. For example,
            // 100 x 18 mm gives 393 x 70 px.
            Bitmap workImage = new Bitmap((int)(tapeData.length * 100 / 25.4f), (int)(tapeData.width * 100 / 25.4f));
            workImage.SetResolution(100F, 100F);
            Graphics workG = Graphics.FromImage(workImage);
            workG.PageUnit = GraphicsUnit.Millimeter;
            workG.PageScale = 1f;
            // The source rectangle allRectF is in millimetres, so only the designed strip is
            // copied out of the sheet image: workImage is the strip's size and clips the rest.
            DrawImageMm(workG, drawImage, -allRectF.X, -allRectF.Y);
            // Both the picture box background and the work box take this strip bitmap.
            FRpictureBox.BackgroundImage = workImage;
            workPictureBox.Image = workImage;//テープデータのみを切り取る
            scrollPanel.Size = workPictureBox.Size;//スクロールパネルをワークイメージサイズに合わせる
            #region ただのテクスチャ表示→テープ表示
            // The 0.254 scale turns the strip's 100 dpi pixels into millimetres (25.4 / 100). One
            // tile is therefore exactly one strip long when the brush fills in millimetre units.
            TextureBrush texture = new TextureBrush(workImage, WrapMode.Tile)
            {
                Transform = new Matrix(0.254f, 0, 0, 0.254f, 0, 0)
            };//テクスチャパターンをふる
            // Fills the tape area with the repeated strip, so the design repeats along the tape on
            // the sheet.
            FillRectangleMm(g, texture, tapeRectF);
            #endregion
            //転写用タッチパネルビットイメージ作成#########################################
            RectangleF toneRect = new RectangleF(0, tapeData.tapeLocationY, 285, tapeData.width);
            // Tone bands span the 285 mm slot width from the first slot: halves, one third above
            // two thirds, and two thirds above one third. With width 18 these are 9/9, 6/12 and
            // 12/6 mm.
            RectangleF toneUpper = new RectangleF(0, tapeData.tapeLocationY, 285, tapeData.width / 2);
            RectangleF toneUnder = new RectangleF(0, tapeData.tapeLocationY + tapeData.width / 2, 285, tapeData.width / 2);
            RectangleF toneUpperThird = new RectangleF(0, tapeData.tapeLocationY, 285, tapeData.width / 3);
            RectangleF toneUnderThird = new RectangleF(0, tapeData.tapeLocationY + tapeData.width / 3, 285, tapeData.width * 2 / 3);
            RectangleF toneUpperThirds = new RectangleF(0, tapeData.tapeLocationY, 285, tapeData.width * 2 / 3);
            RectangleF toneUnderThirds = new RectangleF(0, tapeData.tapeLocationY + tapeData.width * 2 / 3, 285, tapeData.width / 3);
            // Pattern colours go into the shared panels before ObjectFromAllData runs, and the
            // tile is taken from textureImgBox.Image.
            if (tapeData.paintSelect == 0
                && allData.patternEnabled)
            {
                patternColor1Panel.BackColor = Color.FromArgb(allData.patternColor1Panel_R,
                    allData.patternColor1Panel_G,
                    allData.patternColor1Panel_B);
                patternColor2Panel.BackColor = Color.FromArgb(allData.patternColor2Panel_R,
                    allData.patternColor2Panel_G,
                    allData.patternColor2Panel_B);
                ObjectFromAllData();
                // The tile is scaled equally on both axes by pattSize and turned by pattRotate
                // degrees. With equal scales, the order of scale and turn makes no difference.
                TextureBrush transTexture = new TextureBrush(textureImgBox.Image, WrapMode.Tile)
                {
                    Transform = new Matrix(allData.pattSize, 0, 0,
                        allData.pattSize, 0, 0)
                };//テクスチャパターンをふる
                transTexture.RotateTransform(allData.pattRotate);
                // The whole-face pattern is painted only while the combo is on the whole face.
                if (tapeData.paintSelect == 0
                    && faceCombo.SelectedIndex == 0)
                {
                    FillRectangleMm(g, transTexture, toneRect);
                }
            }
            if (tapeData.paintSelect > 0
                && overData.patternEnabled)
            {
                patternColor1Panel.BackColor = Color.FromArgb(overData.patternColor1Panel_R,
                    overData.patternColor1Panel_G,
                    overData.patternColor1Panel_B);
                patternColor2Panel.BackColor = Color.FromArgb(overData.patternColor2Panel_R,
                    overData.patternColor2Panel_G,
                    overData.patternColor2Panel_B);
                // The upper face's tile also comes from textureImgBox.Image, after
                // ObjectFromOverData.
                ObjectFromOverData();
                TextureBrush transTexture = new TextureBrush(textureImgBox.Image, WrapMode.Tile)
                {
                    Transform = new Matrix(overData.pattSize, 0, 0,
                        overData.pattSize, 0, 0)
                };//テクスチャパターンをふる
                transTexture.RotateTransform(overData.pattRotate);
                // Each split mode covers only its upper tone band with the pattern.
                if (tapeData.paintSelect == 1)
                {
                    FillRectangleMm(g, transTexture, toneUpper);
                }
                if (tapeData.paintSelect == 2)
                {
                    FillRectangleMm(g, transTexture, toneUpperThird);
                }
                if (tapeData.paintSelect == 3)
                {
                    FillRectangleMm(g, transTexture, toneUpperThirds);
                }
            }
            if (tapeData.paintSelect > 0
                && underData.patternEnabled)
            {
                patternColor1Panel.BackColor = Color.FromArgb(underData.patternColor1Panel_R,
                    underData.patternColor1Panel_G,
                    underData.patternColor1Panel_B);
                patternColor2Panel.BackColor = Color.FromArgb(underData.patternColor2Panel_R,
                    underData.patternColor2Panel_G,
                    underData.patternColor2Panel_B);
                ObjectFromUnderData();
                // The lower face's tile comes from PattPictureBox.BackgroundImage, not from
                // textureImgBox.
                TextureBrush transTexture = new TextureBrush(PattPictureBox.BackgroundImage, WrapMode.Tile)
                {
                    Transform = new Matrix(underData.pattSize, 0, 0,
                        underData.pattSize, 0, 0)
                };//テクスチャパターンをふる
                transTexture.RotateTransform(underData.pattRotate);
                // Each split mode covers only its lower tone band with the lower pattern.
                if (tapeData.paintSelect == 1)
                {
                    FillRectangleMm(g, transTexture, toneUnder);
                }
                if (tapeData.paintSelect == 2)
                {
                    FillRectangleMm(g, transTexture, toneUnderThird);
                }
                if (tapeData.paintSelect == 3)
                {
                    FillRectangleMm(g, transTexture, toneUnderThirds);
                }
            }
            // The picture box background is set to the strip bitmap again after the pattern steps.
            FRpictureBox.BackgroundImage = workImage;
            Bitmap transferImage = new Bitmap(1122, (int)(tapeData.width * 100 / 25.4f));//溶融転写用 W297*100/25.4=1122
            // Strip-sized bitmap, using the same 100 / 25.4 px per mm as workImage.
            Bitmap drawRImage = new Bitmap((int)(tapeData.length * 100 / 25.4f), (int)(tapeData.width * 100 / 25.4f));
            transferImage.SetResolution(100F, 100F);

            Graphics tapeG = Graphics.FromImage(transferImage);//以降 テープ作る！
            Graphics rotateG = Graphics.FromImage(drawRImage);//書き込み用再生成
            tapeG.PageUnit = GraphicsUnit.Millimeter;
            tapeG.PageScale = 1f;//拡大率（等倍）設定
            // Shifting by -allRectF copies the first slot into the transfer image across 297 mm,
            // including the tiled strip and tone patterns drawn above.
            DrawImageMm(tapeG, drawImage, -allRectF.X, -allRectF.Y);
            // rotateG has no millimetre page unit, so the transfer image is copied pixel for pixel;
            // drawRImage is the strip's size and keeps allRectF.
            rotateG.DrawImage(transferImage, 0, 0, transferImage.Width, transferImage.Height);
            // The work box now shows drawRImage in place of workImage.
            workPictureBox.Image = drawRImage;
            // The temp box keeps the full sheet as drawn so far.
            tempPictureBox.Image = drawImage;
            // The frame is drawn after the strip copies, so it shows on the sheet but not in
            // workImage or transferImage.
            g.DrawRectangle(framePen, tapeRect);
            // Blank bitmap the size of the sheet, at the same 100 dpi.
            Bitmap printBitmap = new Bitmap(drawImage.Width, drawImage.Height);//印刷用ホワイトイメージ作成begin
            printBitmap.SetResolution(100F, 100F);
            Graphics printGraphics = Graphics.FromImage(printBitmap);//印刷ペイントグラフィック作成
            printGraphics.PageUnit = GraphicsUnit.Millimeter;//作業域は「ミリメータ」で設定
            printGraphics.PageScale = 1f;//拡大率（等倍）設定
            // The whole sheet is redrawn at the printX, printY offset, so that offset moves the
            // design on the printed page.
            DrawImageMm(printGraphics, drawImage, printX, printY);
            // The display box ends up showing the print bitmap, not drawImage.
            DrawShowBox.Image = printBitmap;
            // Every graphics created here is released. The bitmaps stay in use because controls
            // now hold them.
            printGraphics.Dispose();
            rotateG.Dispose();
            tapeG.Dispose();
            workG.Dispose();
            g.Dispose();
            // Returns the combo to the lower face that was selected on entry, which again raises
            // its change event.
            if (faceDummy == 2)
            {
                faceCombo.SelectedIndex = 2;
            }
        }
    }
}
