/*
 * Handles the picture and text settings for each face of the tape, and lays out the tape's
 * rectangles and millimetre drawing helpers that Form1 uses under GDI+. Each handler reads a
 * control and writes the result into allData, overData or underData. The target is picked by
 * faceNo or by faceCombo.SelectedIndex (0, 1, 2). Most handlers then refresh by calling
 * DivergeOfFaceDataSet or one of the ObjectFrom methods. RectSet and the three split handlers
 * build the over and under bands from tapeData's location, width and length, so those values must
 * be set before they run. The millimetre helpers expect a Graphics whose page unit is Millimeter,
 * and they leave it in Millimeter when they return.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Printing;
using System.Windows.Forms;

namespace MaskingTape
{
    public partial class Form1 : Form

    {
        /// <summary>
        /// Rebuilds every layout rectangle at vertical offset locationY from tapeData.width and
        /// tapeData.length. The float rectangles come in pairs: an over band at the top and an
        /// under band directly below it. Each pair's heights add up to the full tape width, so the
        /// two bands meet with no gap.
        /// </summary>
        public void RectSet(float locationY)
        {
            // tapeRectF uses a fixed width of 285 instead of tapeData.length. allRectF spans the
            // whole tape.
            tapeRectF = new RectangleF(0, locationY, 285, tapeData.width);
            allRectF = new RectangleF(0, locationY, tapeData.length, tapeData.width);


            // Half split, for example with locationY 10 and width 30: the over band runs from y 10
            // with height 15, and the under band runs from y 25 with height 15.
            halfOVRectF = new RectangleF(0, locationY, tapeData.length, tapeData.width / 2);
            halfUNRectF = new RectangleF(0, locationY + tapeData.width / 2, tapeData.length, tapeData.width / 2);


            // One-third over, two-thirds under: with locationY 10 and width 30, the over band is y
            // 10 with height 10, and the under band is y 20 with height 20. These match the corner
            // points that OneCheckBox_Click sets.
            thirdOVRectF = new RectangleF(0, locationY, tapeData.length, tapeData.width / 3);
            thirdUNRectF = new RectangleF(0, locationY + (tapeData.width / 3), tapeData.length, tapeData.width * 2 / 3);

            // Two-thirds over, one-third under: with the same numbers, the over band is y 10 with
            // height 20, and the under band is y 30 with height 10. These match TwoCheckBox_Click.
            thirdsOVRectF = new RectangleF(0, locationY, tapeData.length, tapeData.width * 2 / 3);
            thirdsUNRectF = new RectangleF(0, locationY + (tapeData.width * 2 / 3), tapeData.length, tapeData.width / 3);

            // The integer copies cast each value, which truncates fractions. A locationY of 10.7
            // gives a top of 10, and a width of 29.9 gives 29.
            tapeRect = new Rectangle(0, (int)locationY, 285, (int)tapeData.width);
            allRect = new Rectangle(0, (int)locationY, (int)tapeData.length, (int)tapeData.width);

        }

        #region ミリ単位の描画 (GDI+ under Mono)
        // GDI+ under Mono (libgdiplus) leaves out the millimetre page unit in some calls: it sizes
        // DrawImage(image, x, y) by the pixel count, takes parallelogram points, brush geometry and
        // text positions in pixels, measures text in pixels, and answers NotImplemented to a
        // millimetre source rectangle. These helpers take millimetres and draw in pixels, which
        // gives the result the plain calls give on Windows.

        /// <summary>Draws an image at its real size with its top-left at x, y (mm).</summary>
        private static void DrawImageMm(Graphics g, Image image, float x, float y)
        {
            // Converts the pixel count to millimetres through the image's own resolution. A
            // 300-pixel-wide image at 150 dpi is drawn 300 × 25.4 / 150 = 50.8 mm wide.
            g.DrawImage(image, x, y, image.Width * 25.4f / image.HorizontalResolution, image.Height * 25.4f / image.VerticalResolution);
        }

        /// <summary>Draws an image onto the parallelogram of three points (mm).</summary>
        private static void DrawImageMm(Graphics g, Image image, PointF[] points)
        {
            // kx and ky are pixels per millimetre on this device. At 96 dpi they are about 3.78,
            // so a point at x = 10 mm becomes about 37.8 px.
            float kx = g.DpiX / 25.4f, ky = g.DpiY / 25.4f;
            // The points are converted first and the unit is switched second, so the pixel values
            // are read as pixels. If the unit were still Millimeter, they would be scaled by the
            // device resolution again.
            g.PageUnit = GraphicsUnit.Pixel;
            g.DrawImage(image, Array.ConvertAll(points, p => new PointF(p.X * kx, p.Y * ky)));
            // Puts the unit back to Millimeter whatever it was before, because the callers
            // continue drawing in millimetres.
            g.PageUnit = GraphicsUnit.Millimeter;
        }

        /// <summary>Fills a rectangle (mm) with a brush whose geometry is in millimetres.</summary>
        private static void FillRectangleMm(Graphics g, Brush brush, RectangleF rect)
        {
            float kx = g.DpiX / 25.4f, ky = g.DpiY / 25.4f;
            // The brush transform is changed in place before the unit switch. Each call appends
            // another scale, so a brush passed in twice is scaled twice.
            BrushToPixels(brush, kx, ky);
            g.PageUnit = GraphicsUnit.Pixel;
            // The rectangle is converted with the same factors. A 20 × 10 mm fill at 96 dpi covers
            // about 75.6 × 37.8 px.
            g.FillRectangle(brush, rect.X * kx, rect.Y * ky, rect.Width * kx, rect.Height * ky);
            g.PageUnit = GraphicsUnit.Millimeter;
        }

        /// <summary>Draws text with its top-left at x, y (mm).</summary>
        private static void DrawStringMm(Graphics g, string s, Font font, Brush brush, float x, float y, StringFormat format)
        {
            float kx = g.DpiX / 25.4f, ky = g.DpiY / 25.4f;
            BrushToPixels(brush, kx, ky);
            g.PageUnit = GraphicsUnit.Pixel;
            // Only the text origin is converted here. The font and StringFormat are passed through
            // unchanged.
            g.DrawString(s, font, brush, x * kx, y * ky, format);
            g.PageUnit = GraphicsUnit.Millimeter;
        }

        /// <summary>
        /// Point overload: it unpacks point into the x, y form, so both paths share the same
        /// conversion.
        /// </summary>
        private static void DrawStringMm(Graphics g, string s, Font font, Brush brush, PointF point, StringFormat format)
        {
            DrawStringMm(g, s, font, brush, point.X, point.Y, format);
        }

        /// <summary>The size of text in millimetres.</summary>
        private static SizeF MeasureStringMm(Graphics g, string s, Font font)
        {
            // Measures in pixels, then turns the result into millimetres through the device dpi.
            // At 96 dpi, a 378 px width comes back as 378 × 25.4 / 96 = 100 mm.
            g.PageUnit = GraphicsUnit.Pixel;
            SizeF size = g.MeasureString(s, font);
            g.PageUnit = GraphicsUnit.Millimeter;
            return new SizeF(size.Width * 25.4f / g.DpiX, size.Height * 25.4f / g.DpiY);
        }

        /// <summary>A texture or gradient brush laid out in millimetres, turned to pixels.</summary>
        private static void BrushToPixels(Brush brush, float kx, float ky)
        {
            // A pure scale matrix with no offset. It maps a geometry laid out in millimetres onto
            // pixels.
            var scale = new System.Drawing.Drawing2D.Matrix(kx, 0, 0, ky, 0, 0);
            if (brush is TextureBrush texture)
            {
                // Append applies the scale after the brush's existing transform. Any rotation or
                // offset already on the brush is kept and then scaled as a whole.
                texture.MultiplyTransform(scale, System.Drawing.Drawing2D.MatrixOrder.Append);
            }
            // Only texture and linear gradient brushes are adjusted. Any other brush, such as a
            // solid one, has no geometry to convert and passes through untouched.
            if (brush is System.Drawing.Drawing2D.LinearGradientBrush gradient)
            {
                gradient.MultiplyTransform(scale, System.Drawing.Drawing2D.MatrixOrder.Append);
            }
        }
        #endregion

        /// <summary>
        /// ratioCheckBox1 and ratioCheckBox2 work as an either-or pair. Checking this one records
        /// PicRatio = true for the current face and shows the picture box in Zoom mode.
        /// </summary>
        private void RatioCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (ratioCheckBox1.Checked == true)
            {
                // Unchecking the partner raises its own CheckedChanged event. That handler takes
                // its else branch and sets this box to true, which is already true, so the chain
                // stops there.
                ratioCheckBox2.Checked = false;

                // The flag goes only into the face data selected by faceNo. Any faceNo value other
                // than All, Over or Under stores nothing, but the box mode and refresh below still
                // run.
                switch (faceNo)
                {
                    case Face.All:
                        allData.PicRatio = true;
                        break;
                    case Face.Over:
                        overData.PicRatio = true;
                        break;
                    case Face.Under:
                        underData.PicRatio = true;
                        break;
                    default:
                        break;
                }
                // Zoom keeps the image's aspect ratio inside the box, which matches PicRatio =
                // true.
                pictureImgBox.SizeMode = PictureBoxSizeMode.Zoom;

                DivergeOfFaceDataSet();
            }
            else
            {
                // If the user unchecks this box, its partner is turned on, so one of the two
                // always stays checked.
                ratioCheckBox2.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of RatioCheckBox1_CheckedChanged: checking this box records PicRatio = false and
        /// stretches the picture to fill the box.
        /// </summary>
        private void RatioCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (ratioCheckBox2.Checked == true)
            {
                ratioCheckBox1.Checked = false;

                switch (faceNo)
                {
                    case Face.All:
                        allData.PicRatio = false;
                        break;
                    case Face.Over:
                        overData.PicRatio = false;
                        break;
                    case Face.Under:
                        underData.PicRatio = false;
                        break;
                    default:
                        break;
                }
                // StretchImage fills the box and ignores the image's aspect ratio.
                pictureImgBox.SizeMode = PictureBoxSizeMode.StretchImage;

                DivergeOfFaceDataSet();
            }
            else
            {
                ratioCheckBox1.Checked = true;
            }
        }

        //ピクチャー削除
        private void PicDeleteRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // When the delete option is not selected, the picture controls and both group boxes
            // are enabled again and the face's picture is marked enabled. When it is selected,
            // they are disabled and PicEnabled is cleared. Neither branch calls a refresh.
            if (picDeleteRadioButton.Checked == false)
            {
                pictureLoadButton.Enabled = true;       
                ratioCheckBox1.Enabled = true;       
                ratioCheckBox2.Enabled = true;      

                groupBox2.Enabled = true;
                groupBox3.Enabled = true;

                switch (faceNo)
                {
                    case Face.All:
                        allData.PicEnabled = true;
                        break;
                    case Face.Over:
                        overData.PicEnabled = true;
                        break;
                    case Face.Under:
                        underData.PicEnabled = true;
                        break;
                    default:
                        break;
                }

            }
            else
            {
                // Disables loading and the ratio choice while the picture is marked for deletion.
                pictureLoadButton.Enabled = false;   
                ratioCheckBox1.Enabled = false;      
                ratioCheckBox2.Enabled = false;      

                groupBox2.Enabled = false;
                groupBox3.Enabled = false;

                switch (faceNo)
                {
                    case Face.All:
                        allData.PicEnabled = false;
                        break;
                    case Face.Over:
                        overData.PicEnabled = false;
                        break;
                    case Face.Under:
                        underData.PicEnabled = false;
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Each picture button passes a numeric code and the current faceNo to a shared setter.
        /// Rotation uses 0 and 1. Position uses 0 for centre, 1 for up, 2 for down, 3 for left and
        /// 4 for right.
        /// </summary>
        private void PicRegularButton_Click(object sender, EventArgs e)
        {
            PicRotateButtonSet(0, faceNo);
        }

        private void PicLeftButton_Click(object sender, EventArgs e)
        {
            PicRotateButtonSet(1, faceNo);
        }

        private void PicCenterMoveButton_Click(object sender, EventArgs e)
        {
            PicPositionButtonSet(0, faceNo);
        }

        private void PicUpMoveButton_Click(object sender, EventArgs e)
        {
            PicPositionButtonSet(1, faceNo);
        }

        private void PicLeftMoveButton_Click(object sender, EventArgs e)
        {
            PicPositionButtonSet(3, faceNo);
        }

        private void PicDownMovrButton_Click(object sender, EventArgs e)
        {
            PicPositionButtonSet(2, faceNo);
        }

        private void PicRightMoveButton_Click(object sender, EventArgs e)
        {
            PicPositionButtonSet(4, faceNo);
        }

        //文字列変更でオブジェクトに設定した情報を渡す
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // This handler picks the face by faceCombo.SelectedIndex, where 0, 1 and 2 stand for
            // all, over and under, instead of by faceNo. Any other index stores nothing, but
            // ObjectFromText still runs.
            switch (faceCombo.SelectedIndex)
            {
                case 0:
                    allData.TStr = textBox.Text;
                    // Non-empty text turns the face's text layer on. Empty text is stored as is,
                    // and TstrEnabled keeps its earlier value.
                    if (textBox.Text != "")
                    {
                        allData.TstrEnabled = true;
                        strDeleteCheckBox.Checked = true;
                    }
                    break;
                case 1:
                    overData.TStr = textBox.Text;
                    if (textBox.Text != "")
                    {
                        overData.TstrEnabled = true;
                        strDeleteCheckBox.Checked = true;
                    }
                    break;
                case 2:
                    underData.TStr = textBox.Text;
                    if (textBox.Text != "")
                    {
                        underData.TstrEnabled = true;
                        strDeleteCheckBox.Checked = true;
                    }
                    break;
                default:
                    break;
            }

            // For any non-empty text, strDeleteCheckBox ends up unchecked, whatever the switch set
            // before this line.
            if(textBox.Text!="")
                strDeleteCheckBox.Checked = false;

            ObjectFromText();
        }

        //フレームチェックボックス
        private void FrameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the frame flag for the face chosen by faceNo, then refreshes through
            // DivergeOfFaceDataSet.
            if (frameCheckBox.Checked == true)
            {
                switch (faceNo)
                {
                    case Face.All:
                        allData.TStrFrameEnabled = true;
                        break;
                    case Face.Over:
                        overData.TStrFrameEnabled = true;
                        break;
                    case Face.Under:
                        underData.TStrFrameEnabled = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (faceNo)
                {
                    case Face.All:
                        allData.TStrFrameEnabled = false;
                        break;
                    case Face.Over:
                        overData.TStrFrameEnabled = false;
                        break;
                    case Face.Under:
                        underData.TStrFrameEnabled = false;
                        break;
                    default:
                        break;
                }
            }

            DivergeOfFaceDataSet();

        }

        //フレームの色
        private void FrameColorButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the panel's current colour, so Cancel leaves that colour
            // unchanged.
            colorDialog.Color = frameColorPanel.BackColor;
            DialogResult result = colorDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                switch (faceNo)
                {
                    case Face.All:
                        // Only the R, G and B bytes are kept. The alpha channel from the dialog is
                        // not stored.
                        allData.TStrFrameColorPanel_R = colorDialog.Color.R;
                        allData.TStrFrameColorPanel_G = colorDialog.Color.G;
                        allData.TStrFrameColorPanel_B = colorDialog.Color.B;
                        break;
                    case Face.Over:
                        overData.TStrFrameColorPanel_R = colorDialog.Color.R;
                        overData.TStrFrameColorPanel_G = colorDialog.Color.G;
                        overData.TStrFrameColorPanel_B = colorDialog.Color.B;
                        break;
                    case Face.Under:
                        underData.TStrFrameColorPanel_R = colorDialog.Color.R;
                        underData.TStrFrameColorPanel_G = colorDialog.Color.G;
                        underData.TStrFrameColorPanel_B = colorDialog.Color.B;
                        break;
                    default:
                        break;
                }
            }

            // Runs on both OK and Cancel, so the preview is refreshed even when nothing changed.
            DivergeOfFaceDataSet();
        }

        //シャドウの有効化
        private void ShadowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the frame flag, applied to the shadow layer of the face chosen by
            // faceNo.
            if (shadowCheckBox.Checked == true)
            {
                switch (faceNo)
                {
                    case Face.All:
                        allData.TStrShadowEnabled = true;
                        break;
                    case Face.Over:
                        overData.TStrShadowEnabled = true;
                        break;
                    case Face.Under:
                        underData.TStrShadowEnabled = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (faceNo)
                {
                    case Face.All:
                        allData.TStrShadowEnabled = false;
                        break;
                    case Face.Over:
                        overData.TStrShadowEnabled = false;
                        break;
                    case Face.Under:
                        underData.TStrShadowEnabled = false;
                        break;
                    default:
                        break;
                }
            }

            DivergeOfFaceDataSet();
        }

        //シャドー色
        private void ShdowColorButton_Click(object sender, EventArgs e)
        {
            // The dialog is not preset here, so it opens on whatever colour colorDialog last held.
            DialogResult result = colorDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                switch (faceNo)
                {
                    case Face.All:
                        allData.TStrShadowColorPanel_R = colorDialog.Color.R;
                        allData.TStrShadowColorPanel_G = colorDialog.Color.G;
                        allData.TStrShadowColorPanel_B = colorDialog.Color.B;
                        break;
                    case Face.Over:
                        overData.TStrShadowColorPanel_R = colorDialog.Color.R;
                        overData.TStrShadowColorPanel_G = colorDialog.Color.G;
                        overData.TStrShadowColorPanel_B = colorDialog.Color.B;
                        break;
                    case Face.Under:
                        underData.TStrShadowColorPanel_R = colorDialog.Color.R;
                        underData.TStrShadowColorPanel_G = colorDialog.Color.G;
                        underData.TStrShadowColorPanel_B = colorDialog.Color.B;
                        break;
                    default:
                        break;
                }
            }

            DivergeOfFaceDataSet();
        }

        //影のドット数
        private void ShadowNumeric_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value of the numeric control is passed to the face as a float by
            // formatting it to text and parsing it back.
            string str = shadowNumeric.Value.ToString();

            switch (faceNo)
            {
                case Face.All:
                    allData.TStrShadowDot = float.Parse(str);
                    break;
                case Face.Over:
                    overData.TStrShadowDot = float.Parse(str);
                    break;
                case Face.Under:
                    underData.TStrShadowDot = float.Parse(str);
                    break;
                default:
                    break;
            }

            DivergeOfFaceDataSet();
        }

        //文字列のグラ〜デーション有効化
        private void StrGradetionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Turns the text gradient on or off for the face chosen by faceNo, then refreshes.
            if (strGradetionCheckBox.Checked == true)
            {
                switch (faceNo)
                {
                    case Face.All:
                        allData.TStrGradeEnabled = true;
                        break;
                    case Face.Over:
                        overData.TStrGradeEnabled = true;
                        break;
                    case Face.Under:
                        underData.TStrGradeEnabled = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (faceNo)
                {
                    case Face.All:
                        allData.TStrGradeEnabled = false;
                        break;
                    case Face.Over:
                        overData.TStrGradeEnabled = false;
                        break;
                    case Face.Under:
                        underData.TStrGradeEnabled = false;
                        break;
                    default:
                        break;
                }
            }


            DivergeOfFaceDataSet();

        }

        /// <summary>
        /// In a Click handler, Checked already holds the new state. Unchecked means the text layer
        /// is kept; checked means it is deleted.
        /// </summary>
        private void StrDeleteCheckBox_Click(object sender, EventArgs e)
        {
            if (strDeleteCheckBox.Checked == false)
            {
                switch (faceCombo.SelectedIndex)
                {
                    case 0:
                        allData.TstrEnabled = true;
                        textBox.Enabled = true;
                        fontSetButton.Enabled = true;
                        frameCheckBox.Enabled = true;
                        frameColorButton.Enabled = true;
                        shadowCheckBox.Enabled = true;
                        shdowColorButton.Enabled = true;
                        shadowNumeric.Enabled = true;
                        strGradetionCheckBox.Enabled = true;
                        strDirectionComboBox.Enabled = true;
                        strGradeColor1Button.Enabled = true;
                        strGradeColor2Button.Enabled = true;

                        // After the controls are enabled, the form is reloaded from the face's
                        // stored data, so the text box shows the saved string again.
                        ObjectFromAllData();
                        break;
                    case 1:
                        overData.TstrEnabled = true;
                        textBox.Enabled = true;
                        fontSetButton.Enabled = true;
                        frameCheckBox.Enabled = true;
                        frameColorButton.Enabled = true;
                        shadowCheckBox.Enabled = true;
                        shdowColorButton.Enabled = true;
                        shadowNumeric.Enabled = true;
                        strGradetionCheckBox.Enabled = true;
                        strDirectionComboBox.Enabled = true;
                        strGradeColor1Button.Enabled = true;
                        strGradeColor2Button.Enabled = true;

                        ObjectFromOverData();
                        break;
                    case 2:                        
                        underData.TstrEnabled = true;
                        textBox.Enabled = true;
                        fontSetButton.Enabled = true;
                        frameCheckBox.Enabled = true;
                        frameColorButton.Enabled = true;
                        shadowCheckBox.Enabled = true;
                        shdowColorButton.Enabled = true;
                        shadowNumeric.Enabled = true;
                        strGradetionCheckBox.Enabled = true;
                        strDirectionComboBox.Enabled = true;
                        strGradeColor1Button.Enabled = true;
                        strGradeColor2Button.Enabled = true;

                        ObjectFromUnderData();
                        break;

                    default:
                        break;
                }
                strDeleteCheckBox.Checked = false;
            }
            else
            {
                switch (faceCombo.SelectedIndex)
                {
                    case 0:
                        // Deleting clears the stored string and disables every text setting
                        // control. The form is then reloaded from that face, which now has an
                        // empty string.
                        allData.TstrEnabled = false;
                        allData.TStr = "";
                        textBox.Enabled = false;
                        fontSetButton.Enabled = false;
                        frameCheckBox.Enabled = false;
                        frameColorButton.Enabled = false;
                        shadowCheckBox.Enabled = false;
                        shdowColorButton.Enabled = false;
                        shadowNumeric.Enabled = false;
                        strGradetionCheckBox.Enabled = false;
                        strDirectionComboBox.Enabled = false;
                        strGradeColor1Button.Enabled = false;
                        strGradeColor2Button.Enabled = false;

                        ObjectFromAllData();
                        break;
                    case 1:
                        overData.TstrEnabled = false;
                        overData.TStr = "";
                        textBox.Enabled = false;
                        fontSetButton.Enabled = false;
                        frameCheckBox.Enabled = false;
                        frameColorButton.Enabled = false;
                        shadowCheckBox.Enabled = false;
                        shdowColorButton.Enabled = false;
                        shadowNumeric.Enabled = false;
                        strGradetionCheckBox.Enabled = false;
                        strDirectionComboBox.Enabled = false;
                        strGradeColor1Button.Enabled = false;
                        strGradeColor2Button.Enabled = false;

                        ObjectFromOverData();
                        break;
                    case 2:
                        underData.TstrEnabled = false;
                        underData.TStr = "";
                        textBox.Enabled = false;
                        fontSetButton.Enabled = false;
                        frameCheckBox.Enabled = false;
                        frameColorButton.Enabled = false;
                        shadowCheckBox.Enabled = false;
                        shdowColorButton.Enabled = false;
                        shadowNumeric.Enabled = false;
                        strGradetionCheckBox.Enabled = false;
                        strDirectionComboBox.Enabled = false;
                        strGradeColor1Button.Enabled = false;
                        strGradeColor2Button.Enabled = false;

                        ObjectFromUnderData();
                        break;

                    default:
                        break;
                }
                // After a delete, the checkbox itself stays enabled, so the user can bring the
                // text layer back.
                strDeleteCheckBox.Enabled = true;
            }


            // Whichever branch ran, the current text gradient direction index is saved for the
            // face chosen by faceNo, not by faceCombo, and the preview is refreshed.
            switch (faceNo)
            {
                case Face.All:
                    allData.TGradeDirection = strDirectionComboBox.SelectedIndex;
                    break;
                case Face.Over:
                    overData.TGradeDirection = strDirectionComboBox.SelectedIndex;
                    break;
                case Face.Under:
                    underData.TGradeDirection = strDirectionComboBox.SelectedIndex;
                    break;
                default:
                    break;

            }
            DivergeOfFaceDataSet();
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Prints the rendered preview image as is. Its top-left corner is placed at the
            // default left and top margins, and its size is taken from the image's own resolution.
            e.Graphics.DrawImage(DrawShowBox.Image, printDocument.DefaultPageSettings.Margins.Left, printDocument.DefaultPageSettings.Margins.Top);
        }

        private void GradetionDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the gradient direction index for the face chosen by faceCombo.SelectedIndex.
            // No refresh is called here, so the change shows on the next redraw.
            switch (faceCombo.SelectedIndex)
            {
                case 0:
                    allData.gradeDirection = gradetionDirectionComboBox.SelectedIndex;
                    break;
                case 1:
                    overData.gradeDirection = gradetionDirectionComboBox.SelectedIndex;
                    break;
                case 2:
                    underData.gradeDirection = gradetionDirectionComboBox.SelectedIndex;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lets the user drag toolPanel by pressing on the label. The capture is taken and
        /// released, and then the system command is sent to the panel's handle.
        /// </summary>
        private void MoveLabel_MouseDown(object sender, MouseEventArgs e)
        {
            //マウスをキャプチャーする
            SetCapture(toolPanel.Handle);
            //キャプチャーを開放する
            ReleaseCapture();

            //このメッセージをプロシージャのパラメータに送ると、メニュー等が使用されている状態であってもウィンドウを移動できる
            SendMessage(toolPanel.Handle, WM_SYSCOMMAND, 0xF012, 0);
        }

        private void RemakeButton_Click(object sender, EventArgs e)
        {
            DrawTape();
            DrawTape();
        }

        /// <summary>
        /// halfCheckBox, oneCheckBox and twoCheckBox act as a single-choice group for the two-tone
        /// split. Choosing half sets paintSelect to 1, switches on two-tone mode and clears the
        /// other two boxes.
        /// </summary>
        private void HalfCheckBox_Click(object sender, EventArgs e)
        {
            if (halfCheckBox.Checked == true)
            {
                tapeData.paintSelect = 1;

                allRadioButton.Checked = false;
                twotoneRadioButton.Checked = true;
                oneCheckBox.Checked = false;
                twoCheckBox.Checked = false;

                // The over band is the top half. With tapeLocationY 10, width 30 and length 100,
                // its corners are (0,10), (0,25), (100,10) and (100,25).
                overData.LU = new PointF(0, tapeData.tapeLocationY);
                overData.LD = new PointF(0, tapeData.tapeLocationY + tapeData.width / 2);
                overData.RU = new PointF(tapeData.length, tapeData.tapeLocationY);
                overData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width / 2);

                // The under band's top corners reuse the over band's bottom corners, so the two
                // bands share an edge. Its bottom corners lie on the tape's lower edge, at y 40 in
                // the example.
                underData.LU = overData.LD;
                underData.LD = new PointF(0, tapeData.tapeLocationY + tapeData.width);
                underData.RU = overData.RD;
                underData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);

                // Both faces are reloaded after their corner points change, so the form reflects
                // the new split.
                ObjectFromOverData();
                ObjectFromUnderData();
            }
            else
            {
                // Clicking the checked box again cannot leave the group empty, because the box is
                // set back to checked.
                halfCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Split with the boundary at one third of the width, with paintSelect set to 2. With
        /// tapeLocationY 10 and width 30, the boundary falls at y 20.
        /// </summary>
        private void OneCheckBox_Click(object sender, EventArgs e)
        {
            if (oneCheckBox.Checked == true)
            {
                tapeData.paintSelect = 2;

                allRadioButton.Checked = false;
                twotoneRadioButton.Checked = true;
                halfCheckBox.Checked = false;
                twoCheckBox.Checked = false;

                overData.LU = new PointF(0, tapeData.tapeLocationY);
                overData.LD = new PointF(0, tapeData.tapeLocationY + tapeData.width / 3);
                overData.RU = new PointF(tapeData.length, tapeData.tapeLocationY);
                overData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width / 3);

                underData.LU = overData.LD;
                underData.LD = new PointF(0, tapeData.tapeLocationY + tapeData.width);
                underData.RU = overData.RD;
                underData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);

                ObjectFromOverData();
                ObjectFromUnderData();
            }
            else
            {
                // Keeps the chosen split selected when it is clicked again.
                oneCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Split with the boundary at two thirds of the width, with paintSelect set to 3. With
        /// tapeLocationY 10 and width 30, the boundary falls at y 30.
        /// </summary>
        private void TwoCheckBox_Click(object sender, EventArgs e)
        {
            if (twoCheckBox.Checked == true)
            {
                tapeData.paintSelect = 3;

                allRadioButton.Checked = false;
                twotoneRadioButton.Checked = true;
                halfCheckBox.Checked = false;
                oneCheckBox.Checked = false;


                overData.LU = new PointF(0, tapeData.tapeLocationY);
                overData.LD = new PointF(0, tapeData.tapeLocationY + tapeData.width * 2 / 3);
                overData.RU = new PointF(tapeData.length, tapeData.tapeLocationY);
                overData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width * 2 / 3);

                // As in the other splits, the under band starts where the over band ends and runs
                // to the bottom edge of the tape.
                underData.LU = overData.LD;
                underData.LD = new PointF(0, tapeData.tapeLocationY + tapeData.width);
                underData.RU = overData.RD;
                underData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);

                ObjectFromOverData();
                ObjectFromUnderData();
            }
            else
            {
                // Keeps the chosen split selected when it is clicked again.
                twoCheckBox.Checked = true;
            }
        }
    }
}
