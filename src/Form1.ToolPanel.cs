/*
 * Holds the tool panel and property editors of the main form. PatternChange recolors a pattern
 * image into two panel colors. The gradient and grid methods paint sample images and the
 * millimeter grid behind the drawing board. The mouse-enter handlers, a timer and the tool buttons
 * move and resize the tool panel. The dialog and list handlers write choices into the all, over
 * and under face records and then redraw. A tool button with a DimGray back color marks the active
 * panel mode. faceCombo, faceNo and tapeData.paintSelect together decide which face record a
 * handler edits.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.OleDb;
using MaskingTape.Properties;

namespace MaskingTape
{
    public partial class Form1 : Form
    {
        #region --- -- 図面描画 --- --- --- --- --- --- --- --- --- --- --- --- --- --- --- ---

        /// <summary>
        ///  パターン画像から色を変換してpatternImg(メモリ画像)に格納
        ///  textureImgBox等に表示を行う
        /// </summary>
        /// <param name="number">パターンリストの番号</param>
        public void PatternChange(int number)
        {
            int gray = 0, r, g, b;
            Color color;
            // The pattern is taken from imagePatList by index, so number must be a valid index
            // into that image list.
            Bitmap srcimg = new Bitmap(imagePatList.Images[number]);
            // The output starts as a copy of the same size. Writes go to dstimg while reads come
            // from srcimg, so recolored pixels never feed back into the white test.
            Bitmap dstimg = new Bitmap(srcimg); //描き用のインスタンス

            // Every pixel is visited with GetPixel and SetPixel. The result has exactly two
            // colors: color 1 where the source is near white, and color 2 everywhere else.
            for (int y = 0; y < srcimg.Height; ++y)
            {
                for (int x = 0; x < srcimg.Width; ++x)
                {
                    //元画像から色を取る
                    color = srcimg.GetPixel(x, y);
                    r = color.R;
                    g = color.G;
                    b = color.B;
                    //白は置換え
                    if (r > 252 && g > 252 || r > 252 && b > 252 || g > 252 && b > 252)
                    {
                        dstimg.SetPixel(x, y, patternColor1Panel.BackColor);
                    }
                    else
                    {
                        dstimg.SetPixel(x, y, patternColor2Panel.BackColor);
                    }
                }
            }

            // The one recolored bitmap is shared by three image properties. Only the source bitmap
            // is disposed, because the boxes keep using dstimg.
            textureImgBox.Image = dstimg;
            patternImgBox.Image = dstimg;
            patternImgBox.BackgroundImage = dstimg;
            srcimg.Dispose();
        }
        /// <summary>
        /// タグ面で振り分けたデータをオブジェクトに反映
        /// </summary>
        void DivergeOfFaceDataSet()
        {
            // Index 0 means the whole face, 1 the upper face and 2 the lower face. Any other
            // index, such as -1 when nothing is selected, pushes nothing.
            switch (faceCombo.SelectedIndex)
            {
                case 0:
                    ObjectFromAllData();
                    break;
                case 1:
                    ObjectFromOverData();
                    break;
                case 2:
                    ObjectFromUnderData();
                    break;
            }
        }

        #endregion

        #region === 各サブ・パネル処理 === === === === === === === === === === === === === === === === === === ===

        /// <summary>
        /// <para>視認性ツール・パネルのボタン選択定位置リセット</para>
        /// <para>関係するパネルの移動達をまとめる</para>
        /// </summary>
        public void ToolButtonReset()
        {
            // All four mode buttons are cleared, so callers can then mark exactly one as DimGray.
            // The other handlers read that color to know the current panel mode.
            rockButton.BackColor = Color.Transparent;
            toolUpButton.BackColor = Color.Transparent;
            toolLeftButton.BackColor = Color.Transparent;
            toolRightButton.BackColor = Color.Transparent;
        }

        /// <summary>
        /// <para>変化選択用のサンプル・グラデーション・パネルの描画</para>
        /// <para>[テープサイズプロパティ]</para>
        /// <para>gradetionPicture<PictureBox> / Color1Panel[Color] / Color2Panel[Color]</para>
        /// </summary>
        private void GradetionPanelDraw()
        {
            // The bitmap is sized to the picture box at call time. If the box is later resized,
            // this must run again for the sample to fill it.
            Bitmap sampImg = new Bitmap(gradetionpictureBox.Width, gradetionpictureBox.Height);
            Graphics graGradation = Graphics.FromImage(sampImg);
            RectangleF sampRect = new RectangleF(0, 0, gradetionpictureBox.Width, gradetionpictureBox.Height);
            // The horizontal gradient runs from color panel 1 at the left edge to color panel 2 at
            // the right edge.
            LinearGradientBrush sampLinBrs = new LinearGradientBrush(sampRect, gradetionColor1Panel.BackColor, gradetionColor2Panel.BackColor, LinearGradientMode.Horizontal);
            graGradation.FillRectangle(sampLinBrs, sampRect);

            // The previous Image is not disposed here; the brush and the Graphics are released.
            gradetionpictureBox.Image = sampImg;//gradetion ピクチャー
            graGradation.Dispose();
            sampLinBrs.Dispose();
        }

        /// <summary>
        /// <para>文字用のグラデーション・サンプル・パネルの描画</para>
        /// <para>[フォント・プロパティ]</para>
        /// <para>strGradetionPicture<PictureBox> / Color1Panel[Color] / Color2Panel[Color]</para>
        /// </summary>
        private void StrGradetionPanelDraw()
        {
            // This does the same as the tape gradient sample, but reads the two text-gradient
            // color panels and paints the text sample box.
            Bitmap sampImg = new Bitmap(strGradetionPictureBox.Width, strGradetionPictureBox.Height);
            Graphics graStrGradation = Graphics.FromImage(sampImg);
            RectangleF sampRect = new RectangleF(0, 0, strGradetionPictureBox.Width, strGradetionPictureBox.Height);
            LinearGradientBrush sampLinBrs = new LinearGradientBrush(sampRect, strGradetionColor1Panel.BackColor, strGradetionColor2Panel.BackColor, LinearGradientMode.Horizontal);
            graStrGradation.FillRectangle(sampLinBrs, sampRect);

            // The new sample replaces the box image. Only the Graphics and the brush are released
            // here.
            strGradetionPictureBox.Image = sampImg;//gradetion ピクチャー
            graStrGradation.Dispose();
            sampLinBrs.Dispose();
        }

        /// <summary>
        /// <para>DrawShowBox自体により、原寸大を 100 ppiを基準にピクセル単位でスケールを表示</para>
        /// <para>[ユーザー・ボード・プロパティ]</para>
        /// <para>原点[ビューポートの原点]は[用紙自体の矩形左上起点]、[プリンタブルエリア]からヘッドのみを書く</para>
        /// <para>用紙サイズはユーザー・ボード・ペインからとる</para>
        /// </summary>
        private void GridDraw()
        {
            float width_mm;
            float height_mm;
            int cutWidth, cutLength;

            Bitmap gridImg = new Bitmap(DrawShowBox.Width, DrawShowBox.Height);
            // Setting 100 ppi makes DpiX and DpiY of the Graphics created from this bitmap read
            // 100. It also means one hundredth of an inch, the unit of PrintableArea, equals one
            // pixel later on.
            gridImg.SetResolution(100f, 100f);
            Pen grayPen = new Pen(Color.White, 0.1F);
            Pen grayDash = new Pen(Color.RoyalBlue, 0.1F);
            grayDash.DashStyle = DashStyle.DashDot;
            Pen orgPen = new Pen(Color.Red, 0.1F); //プリンタブルエリア
            Brush bkBrush = new SolidBrush(Color.White);
            Graphics graGrid = Graphics.FromImage(gridImg);

            // At 100 ppi, a 500 px wide bitmap gives 500 × 100 / 25.4 ≈ 1968.5. That value is the
            // fill extent and the loop bound for the grid lines.
            width_mm = (gridImg.Width * graGrid.DpiX) / 25.4f;
            height_mm = (gridImg.Height * graGrid.DpiY) / 25.4f;

            // The white background is filled before PageUnit changes, so this rectangle is
            // measured in the default units of the image Graphics.
            graGrid.FillRectangle(bkBrush, 0, 0, width_mm, height_mm);

            //mmでの作図
            graGrid.PageUnit = GraphicsUnit.Millimeter;
            graGrid.PageScale = 1;

            if (グリッド表示ToolStripMenuItem.Checked)
            {
                int ycount = 0;
                // Each pass draws a vertical line at x = i mm and a horizontal line at y = i mm,
                // since ycount always equals i. Multiples of 10 are pink and other multiples of 5
                // are sky blue; for example i = 15 is blue. The rest are lavender.
                for (int i = 0; i < width_mm; i++)
                {
                    Pen ruler;
                    if (i % 5 == 0)
                    {
                        // A new Pen is created per line and disposed once the line is drawn.
                        ruler = new Pen(Color.LightSkyBlue, 0.1F);
                    }
                    else
                    {
                        ruler = new Pen(Color.Lavender, 0.1F);
                    }

                    // For a multiple of 10, the sky-blue pen made just above is disposed before
                    // the pink one replaces it, so only one pen is alive per line.
                    if (i % 10 == 0)
                    {
                        ruler.Dispose();
                        ruler = new Pen(Color.LightPink, 0.1F);
                    }

                    graGrid.DrawLine(ruler, i, 0, i, height_mm);
                    graGrid.DrawLine(ruler, 0, ycount, gridImg.Width, ycount);
                    ruler.Dispose();
                    ycount++;
                }
            }
            // The dashed rectangle is a fixed 297 by 210 mm outline, drawn from the origin. It
            // does not read any control.
            cutWidth = 297;
            cutLength = 210;
            graGrid.DrawRectangle(grayDash, 0, 0, cutWidth, cutLength);
            //定規のスケールはピクセルで表示
            graGrid.PageUnit = GraphicsUnit.Pixel;
            // The shift down is 210 × 100 / 25.4 ≈ 826.8 px. After the -90° rotation, a point (x,
            // y) of the printable area lands at (y, 826.8 − x). The printer's page is therefore
            // drawn turned, with its origin at the lower left of the dashed outline.
            graGrid.TranslateTransform(0, ((cutLength * graGrid.DpiY) / 25.4f));
            graGrid.RotateTransform(-90);
            // The printable area comes from the default page settings of printDocument, in
            // hundredths of an inch. These map one to one onto pixels at the 100 ppi set above.
            graGrid.DrawRectangles(orgPen, new RectangleF[] { printDocument.DefaultPageSettings.PrintableArea });

            // The grid is shown as the background image so the tape drawing can use the
            // foreground. The grid it replaces is shown nowhere else.
            Image oldGrid = DrawShowBox.BackgroundImage;
            DrawShowBox.BackgroundImage = gridImg;
            // The old grid is disposed only after the new one is assigned, so the box never holds
            // a disposed image while it paints.
            oldGrid?.Dispose();

            graGrid.Dispose();
            grayPen.Dispose();
            grayDash.Dispose();
            orgPen.Dispose();
            bkBrush.Dispose();
        }
        #endregion

        #region プログラムイベント用 --- --- --- --- --- --- --- --- --- --- --- --- --- --- --- ---

        /// <summary>
        /// カーソルがパネルに入る
        /// </summary>
        private void ToolPanel_MouseEnter(object sender, EventArgs e)
        {
            // The position is captured before any change, so the top mode can keep the current X.
            Point p = toolPanel.Location;
            //ポインタが二度と思わない様に止め
            if (smallTimer.Enabled == true)
            {
                // The timer is stopped while the pointer is over the panel, so a pending tick
                // cannot shrink the panel under the cursor.
                smallTimer.Enabled = false;
            }
            #region プライマリ・パネルを右上に

            // Right-docked mode: the panel expands at the right edge, its full width ending 25 px
            // in from the form width, and 26 px down, below the menu bar.
            if (toolRightButton.BackColor == Color.DimGray)
            {
                //フルスクリーンでずれる為調整
                if (this.WindowState == FormWindowState.Maximized )
                {
                    // The panel's right edge sits 25 px in from the form's width and its top sits
                    // at 26 px.
                    toolPanel.Location = new Point( this.Width - 25 - toolPanel_W, 26);
                }
                else
                {
                    toolPanel.Location = new Point( this.Width - 25 - toolPanel_W, 26);
                }

                // toolSmallSize is the collapsed size that SmallTimer_Tick applies later. In right
                // mode that is a 15 px wide strip of full height.
                toolSmallSize = new Size(15, toolPanel_H);
                toolPanel.Dock = DockStyle.None;
                // Clearing all the mode buttons and then marking right again keeps right as the
                // only active mode.
                ToolButtonReset();
                toolRightButton.BackColor = Color.DimGray;
            }
            #endregion

            #region 一行ミセパネルを最上部に
            if (toolUpButton.BackColor == Color.DimGray)
            {
                // A panel at X = 0, the left-edge position, is not moved. Otherwise it stays at
                // its X and moves to the top row at 26 px.
                if (toolPanel.Location.X != 0)
                {
                    if (this.WindowState == FormWindowState.Maximized)
                    {
                        toolPanel.Location = new Point( p.X, 26 );
                    }
                    else
                    {
                        toolPanel.Location = new Point( p.X, 26 );
                    }
                }
                // Top mode collapses to the full width but only 30 px high, leaving one row of the
                // panel visible.
                toolSmallSize = new Size( toolPanel_W, 30 );
                toolPanel.Dock = DockStyle.None;
                ToolButtonReset();
                toolUpButton.BackColor = Color.DimGray;
            }
            #endregion

            // Whatever the mode, entering the panel always expands it to its full stored size. The
            // collapsed size only comes back through the timer.
            toolPanel.Size = new Size(toolPanel_W, toolPanel_H);
        }

        /// <summary>
        /// カーソルがユーザー・ボードに入る（パネルの退避処理）
        /// </summary>
        private void DrawShowBox_MouseEnter(object sender, EventArgs e)
        {
            Point p = toolPanel.Location;
            // In locked mode, the panel is expanded and toolSmallSize is set to the full size, so
            // even a stray tick keeps it open. The timer is stopped as well.
            if (rockButton.BackColor == Color.DimGray)
            {
                toolPanel.Location = p;
                toolPanel.Dock = DockStyle.None;
                toolPanel.Size = new Size( toolPanel_W, toolPanel_H );
                toolSmallSize = toolPanel.Size;
                smallTimer.Stop();
            }
            else
            {
                // In the other modes, the panel is not shrunk here. Starting the timer lets the
                // next tick apply toolSmallSize.
                smallTimer.Start();
            }

            // 一行を最上部に
            if (toolUpButton.BackColor == Color.DimGray)
            {
                // In top mode, leaving for the board snaps the panel back to the 26 px row,
                // keeping its X.
                toolPanel.Location = new Point( p.X, 26 );
            }
        }

        /// <summary>
        /// タイマー（小）
        /// </summary>
        private void SmallTimer_Tick(object sender, EventArgs e)
        {
            // The timer keeps firing after this, and each tick reapplies the collapsed size. It
            // only ends when the pointer re-enters the panel or lock is chosen.
            toolPanel.Size = toolSmallSize;
            if (toolRightButton.BackColor == Color.DimGray)
            {
                
                // The current, already collapsed width is used, so the strip hugs the right edge.
                // For example, with a form 1000 wide and a strip 15 wide, X = 1000 − 25 − 15 =
                // 960.
                toolPanel.Location = new Point( this.Width - 25 - toolPanel.Width, 26 );
            }
        }

        /// <summary>
        /// クローズボタン
        /// </summary>
        private void ToolExitButton_Click(object sender, EventArgs e)
        {
            // Hiding the panel also unchecks the menu item, so the menu toggle stays in step with
            // what is shown.
            toolPanel.Visible = false;
            設定ツール表示ToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// ボタン・最上部
        /// </summary>
        private void ToolUpButton_Click(object sender, EventArgs e)
        {
            var p = toolPanel.Location;
            toolPanel.Dock = DockStyle.None; // プライマリツールと一致。
            // Unless the panel sits at X = 0, it moves to the 26 px row and keeps its X.
            if (toolPanel.Location.X != 0)
            {
                // x0 -> FULL -> remain
                if (this.WindowState == FormWindowState.Maximized)
                {
                    toolPanel.Location = new Point( p.X, 26 );
                }
                else
                {
                    toolPanel.Location = new Point( p.X, 26 );
                }
            }
            // Top mode applies its 30 px collapsed size at once. Left and right modes only store
            // their collapsed size and wait for a tick.
            toolSmallSize = new Size( toolPanel_W, 30 );
            toolPanel.Size = toolSmallSize;
            ToolButtonReset();
            toolUpButton.BackColor = Color.DimGray;
        }

        /// <summary>
        /// ボタン・左
        /// </summary>
        private void ToolLeftButton_Click(object sender, EventArgs e)
        {
            // Left mode puts the panel at X = 0. Other handlers test for that X value to tell that
            // the panel sits at the left edge.
            this.toolPanel.Location = new Point( 0, 26 );
            toolSmallSize = new Size( 15, this.toolPanel_H );
            ToolButtonReset();
            this.toolLeftButton.BackColor = Color.DimGray;
        }

        /// <summary>
        /// ボタン・右
        /// </summary>
        private void ToolRightButton_Click(object sender, EventArgs e)
        {
            toolPanel.Dock = DockStyle.None;
            if (this.WindowState == FormWindowState.Maximized )
            {
                // The position is computed from the active form's width and the panel's current
                // width, so a panel that is already collapsed is placed by its strip width.
                toolPanel.Location = new Point( ActiveForm.Width - 25 - toolPanel.Width, 26 );
            }
            toolPanel.Location = new Point(ActiveForm.Width - 25 - toolPanel.Width ,26);
            toolSmallSize = new Size(15, toolPanel_H);
            ToolButtonReset();
            toolRightButton.BackColor = Color.DimGray;
        }

        /// <summary>
        /// ボタン・ロック
        /// </summary>
        private void RockButton_Click(object sender, EventArgs e)
        {
            Point p = toolPanel.Location;
            toolPanel.Dock = DockStyle.None;
            // Lock keeps a left-edge panel at X = 0. Otherwise it keeps the current X, and in both
            // cases the panel moves to the 26 px row.
            if (toolPanel.Location.X == 0)
            {
                toolPanel.Location = new Point( 0, 26 );
            }
            else
            {
                toolPanel.Location = new Point( p.X, 26 );
            }
            // The collapsed size is set to the full size, so the panel stays open in lock mode
            // even if the timer fires.
            toolSmallSize = new Size( toolPanel_W, toolPanel_H );
            ToolButtonReset();
            rockButton.BackColor = Color.DimGray;

            smallTimer.Stop();
        }

        /// <summary>メニューバーの「設定ツール表示」：設定ツールパネルの表示/非表示</summary>
        private void 設定ツール表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check mark and the panel visibility are flipped together, so they always match
            // after a click.
            if (設定ツール表示ToolStripMenuItem.Checked)
            {
                設定ツール表示ToolStripMenuItem.Checked = false;
                toolPanel.Visible = false;
            }
            else
            {
                設定ツール表示ToolStripMenuItem.Checked = true;
                toolPanel.Visible = true;
            }
        }

        /// <summary>バージョン情報</summary>
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox = new AboutBox1();
            // The about box is shown modally, so the form waits until it is closed.
            aboutBox.ShowDialog();
        }

        #endregion

        #region プロパティ用 --- --- --- --- --- --- --- --- --- --- --- --- --- --- --- ---

        /// <summary>フォント設定ボタン</summary>
        private void FontSetButton_Click(object sender, EventArgs e)
        {
            DialogResult result = fontDialog.ShowDialog();

            // A cancelled dialog changes nothing.
            if (result == DialogResult.OK)
            {
                // The edited record is chosen by faceNo. The text color is stored as three
                // separate channel values next to the font. The over and under cases also reload
                // the text box text from that face's string, while the whole-face case leaves the
                // text as it is.
                switch (faceNo)
                {
                    case Face.All:
                        allData.TStrColorPanel_R = fontDialog.Color.R;
                        allData.TStrColorPanel_G = fontDialog.Color.G;
                        allData.TStrColorPanel_B = fontDialog.Color.B;
                        allData.TStrFont = fontDialog.Font;
                        FontStyleSet(allData.TStrFont.Style);
                        textBox.ForeColor = Color.FromArgb( allData.TStrColorPanel_R, allData.TStrColorPanel_G, allData.TStrColorPanel_B );
                        strColorPanel.BackColor = textBox.ForeColor;
                        textBox.Font = allData.TStrFont;
                        fontNameBox.Text = allData.TStrFont.Name;
                        fontSizeBox.Text = allData.TStrFont.Size.ToString();
                        break;
                    case Face.Over:
                        overData.TStrColorPanel_R = fontDialog.Color.R;
                        overData.TStrColorPanel_G = fontDialog.Color.G;
                        overData.TStrColorPanel_B = fontDialog.Color.B;
                        overData.TStrFont = fontDialog.Font;
                        FontStyleSet( overData.TStrFont.Style );
                        textBox.ForeColor = Color.FromArgb( overData.TStrColorPanel_R, overData.TStrColorPanel_G, overData.TStrColorPanel_B );
                        strColorPanel.BackColor = textBox.ForeColor;
                        textBox.Font = overData.TStrFont;
                        fontNameBox.Text = overData.TStrFont.Name;
                        fontSizeBox.Text = overData.TStrFont.Size.ToString();
                        textBox.Text = overData.TStr;
                        break;
                    case Face.Under:
                        underData.TStrColorPanel_R = fontDialog.Color.R;
                        underData.TStrColorPanel_G = fontDialog.Color.G;
                        underData.TStrColorPanel_B = fontDialog.Color.B;
                        underData.TStrFont = fontDialog.Font;
                        FontStyleSet( underData.TStrFont.Style );
                        textBox.ForeColor = Color.FromArgb( underData.TStrColorPanel_R, underData.TStrColorPanel_G, underData.TStrColorPanel_B );
                        strColorPanel.BackColor = textBox.ForeColor;
                        textBox.Font = underData.TStrFont;
                        fontNameBox.Text = underData.TStrFont.Name;
                        fontSizeBox.Text = underData.TStrFont.Size.ToString();
                        textBox.Text = underData.TStr;
                        break;
                }

                //見やすくする為余計な白を排除
                if ( fontDialog.Color.R>250 && fontDialog.Color.G>250 && fontDialog.Color.B>250)
                {
                    textBox.BackColor = Color.DarkBlue;
                }
                else
                {
                    textBox.BackColor = Color.White;
                }

                // 変更したデータを受け渡し
                DivergeOfFaceDataSet();
            }
        }

        /// <summary>プロパティの反映</summary>
        public void FontStyleSet(FontStyle styleEnum)
        {
            // Each case matches one exact flag combination. Together the cases cover all sixteen
            // mixes of Bold, Italic, Underline and Strikeout. The weight or slant goes to the
            // style box and the lines go to the decoration box; for example, Bold | Underline
            // shows "太字" and "下線".
            switch (styleEnum)
            {
                case System.Drawing.FontStyle.Regular: //通常  
                    fontStyleBox.Text = "標準";
                    fontDecoBox.Text = "なし";
                    break;
                case System.Drawing.FontStyle.Bold://太字  
                    fontStyleBox.Text = "太字";
                    fontDecoBox.Text = "なし";
                    break;
                case System.Drawing.FontStyle.Italic://イタリック体  
                    fontStyleBox.Text = "斜体";
                    fontDecoBox.Text = "なし";
                    break;
                case FontStyle.Bold | FontStyle.Italic://太字 かつ 斜体  
                    fontStyleBox.Text = "太字 斜体";
                    fontDecoBox.Text = "なし";
                    break;
                case System.Drawing.FontStyle.Strikeout: //取り消し線
                    fontStyleBox.Text = "標準";
                    fontDecoBox.Text = "取消し線";
                    break;
                case System.Drawing.FontStyle.Underline://下線  
                    fontStyleBox.Text = "標準";
                    fontDecoBox.Text = "下線";
                    break;
                case FontStyle.Underline | FontStyle.Strikeout: //下線 かつ 取り消し線
                    fontStyleBox.Text = "標準";
                    fontDecoBox.Text = "取消し線&下線";
                    break;
                case FontStyle.Italic | FontStyle.Strikeout: //斜体 かつ 取り消し線
                    fontStyleBox.Text = "斜体";
                    fontDecoBox.Text = "取消し線";
                    break;
                case FontStyle.Italic | FontStyle.Underline://下線 かつ 斜体  
                    fontStyleBox.Text = "斜体";
                    fontDecoBox.Text = "下線";
                    break;
                case FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout: //下線 かつ 斜体 かつ 取り消し線
                    fontStyleBox.Text = "斜体";
                    fontDecoBox.Text = "取消し線&下線";
                    break;
                case FontStyle.Bold | FontStyle.Strikeout: //太字 かつ 取り消し線
                    fontStyleBox.Text = "太字";
                    fontDecoBox.Text = "取消し線";
                    break;
                case FontStyle.Bold | FontStyle.Underline://太字 かつ 下線  
                    fontStyleBox.Text = "太字";
                    fontDecoBox.Text = "下線";
                    break;
                case FontStyle.Bold | FontStyle.Underline | FontStyle.Strikeout: //太字 かつ 下線 かつ 取り消し線
                    fontStyleBox.Text = "太字";
                    fontDecoBox.Text = "取消し線&下線";
                    break;
                case FontStyle.Bold | FontStyle.Italic | FontStyle.Strikeout://太字 かつ 斜体 かつ 取り消し線  
                    fontStyleBox.Text = "太字 斜体";
                    fontDecoBox.Text = "取消し線";
                    break;
                case FontStyle.Bold | FontStyle.Italic | FontStyle.Underline://太字 かつ 斜体 かつ 下線  
                    fontStyleBox.Text = "太字 斜体";
                    fontDecoBox.Text = "下線";
                    break;
                case FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout://太字 かつ 斜体 かつ 下線 かつ 取り消し線  
                    fontStyleBox.Text = "太字 斜体";
                    fontDecoBox.Text = "取消し線&下線";
                    break;
            }
        }

        /// <summary>テープ幅変更</summary>
        private void WidthNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Only the width is stored here. The corner points that depend on it are rebuilt by
            // the length handler and the face radio handlers.
            tapeData.width = (float)widthNumeric.Value;
        }

        /// <summary>テープ長（寸法）変更</summary>
        private void LengthNumeric_ValueChanged(object sender, EventArgs e)
        {
            tapeData.length = (float)lengthNumeric.Value;
            //変更伴い座標調整
            if (faceCombo.SelectedIndex == 0)
            {
                allData.LU = new PointF( 0, tapeData.tapeLocationY );
                allData.LD = new PointF( 0, tapeData.tapeLocationY +tapeData.width );
                allData.RU = new PointF( tapeData.length, tapeData.tapeLocationY );
                allData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width );
            }
            else
            {
                // The half split gives an over face from 10 to 25 and an under face from 25 to 40,
                // using the numbers above. The under face's top corners are taken from the over
                // face's bottom, so the two bands meet without a gap.
                if( halfCheckBox.Checked == true )
                {
                    overData.LU = new PointF( 0, tapeData.tapeLocationY );
                    overData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width / 2 );
                    overData.RU = new PointF( tapeData.length, tapeData.tapeLocationY );
                    overData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width / 2 );
                    underData.LU = overData.LD;
                    underData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width );
                    underData.RU = overData.RD;
                    underData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width );
                }
                // The one-third split puts the boundary at width / 3. With the numbers above, the
                // over face runs from 10 to 20 and the under face from 20 to 40.
                if( oneCheckBox.Checked == true )
                {
                    overData.LU = new PointF( 0, tapeData.tapeLocationY );
                    overData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width / 3 );
                    overData.RU = new PointF( tapeData.length, tapeData.tapeLocationY );
                    overData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width / 3 );
                    underData.LU = overData.LD;
                    underData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width );
                    underData.RU = overData.RD;
                    underData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width );
                }
                // The two-thirds split puts the boundary at width × 2 / 3, so over runs from 10 to
                // 30 and under from 30 to 40. The checkboxes are tested in turn, so if several are
                // checked, the last one that matches sets the corners.
                if( twoCheckBox.Checked == true )
                {
                    overData.LU = new PointF( 0, tapeData.tapeLocationY );
                    overData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width * 2 / 3 );
                    overData.RU = new PointF( tapeData.length, tapeData.tapeLocationY );
                    overData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width * 2 / 3 );
                    underData.LU = overData.LD;
                    underData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width );
                    underData.RU = overData.RD;
                    underData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width );
                }
            }

            // The work picture size is refreshed after the corners change, so it follows the new
            // length.
            WorkPicSizeSet();
        }

        /// <summary>自動のテープ長を長さ欄の範囲(Minimum..Maximum)に収める</summary>
        private float LengthInRange(float length)
        {
            // The value is clamped into the range of the length field. For example, if Minimum
            // were 10 and Maximum 1000, then 5 gives 10, 2000 gives 1000 and 500 stays 500.
            return Math.Min(Math.Max(length, (float)lengthNumeric.Minimum), (float)lengthNumeric.Maximum);
        }

        /// <summary>テープ枠線色設定</summary>
        private void LineColorSetButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current line color. Cancel leaves the tape data untouched.
            colorDialog.Color = lineColorPanel.BackColor;
            DialogResult result = colorDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                tapeData.lineColorPanel_R = colorDialog.Color.R;
                tapeData.lineColorPanel_G = colorDialog.Color.G;
                tapeData.lineColorPanel_B = colorDialog.Color.B;
                ObjectFromTapeData();
            }
        }

        /// <summary>テープ色（全面フェース時）ボタン</summary>
        private void AllColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = allFaceColorPanel.BackColor;
            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // On OK, the color goes to the tape record, to the whole face's pattern color 1
                // and to the over face's pattern color 1. This way the single-color face and the
                // upper two-tone face share it.
                tapeData.allFaceColorPanel_R = colorDialog.Color.R;
                tapeData.allFaceColorPanel_G = colorDialog.Color.G;
                tapeData.allFaceColorPanel_B = colorDialog.Color.B;

                //ラジオボタン・オールの演算ぶっきらぼうに動く
                allData.patternColor1Panel_R = colorDialog.Color.R;
                allData.patternColor1Panel_G = colorDialog.Color.G;
                allData.patternColor1Panel_B = colorDialog.Color.B;

                //ラジオボタン・ツートーンの演算ぶっきらぼうに動く
                overData.patternColor1Panel_R = colorDialog.Color.R;
                overData.patternColor1Panel_G = colorDialog.Color.G;
                overData.patternColor1Panel_B = colorDialog.Color.B;
                ObjectFromTapeData();
            }

            // && binds tighter than ||. The test reads as "whole face chosen, or two-tone with the
            // upper face selected". It runs even after Cancel.
            if (allRadioButton.Checked ||twotoneRadioButton.Checked && faceCombo.SelectedIndex == 1)
            {
                // The pattern color 1 panel copies allFaceColorPanel's current back color. This
                // method writes only the data records, not that panel.
                patternColor1Panel.BackColor = allFaceColorPanel.BackColor;
            }
            // The tape and over-face redraws run whether the dialog was accepted or not.
            ObjectFromTapeData();
            ObjectFromOverData();
        }

        /// <summary>テープ色（アンダーフェース時）設定ボタン</summary>
        private void UnderColorButton_Click(object sender, EventArgs e)
        {
            colorDialog.Color = underFaceColorPanel.BackColor;
            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // On OK, the lower face color goes to the tape record and to the under face's
                // pattern color 1.
                tapeData.underFaceColorPanel_R = colorDialog.Color.R;
                tapeData.underFaceColorPanel_G = colorDialog.Color.G;
                tapeData.underFaceColorPanel_B = colorDialog.Color.B;

                //ラジオボタン・ツートーンの演算ぶっきらぼうに動く
                underData.patternColor1Panel_R = colorDialog.Color.R;
                underData.patternColor1Panel_G = colorDialog.Color.G;
                underData.patternColor1Panel_B = colorDialog.Color.B;
            }

            // Only two-tone with the lower face selected shows the under color in the pattern
            // color 1 panel. Every other case, including Cancel, shows the whole-face color there.
            if (twotoneRadioButton.Checked && faceCombo.SelectedIndex == 2)
            {
                patternColor1Panel.BackColor = underFaceColorPanel.BackColor;
            }
            else
            {
                patternColor1Panel.BackColor = allFaceColorPanel.BackColor;
            }
            ObjectFromTapeData();
            ObjectFromUnderData();
        }

        /// <summary>パターン色2設定ボタン</summary>
        private void FrontPatternColorButton_Click(object sender, EventArgs e)
        {
            // ValueFaceSet runs before the dialog. The switch below then reads faceValue and
            // valueData to decide which face record receives the result.
            ValueFaceSet();
            colorDialog.Color = patternColor2Panel.BackColor;
            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                valueData.patternColor2Panel_R = colorDialog.Color.R;
                valueData.patternColor2Panel_G = colorDialog.Color.G;
                valueData.patternColor2Panel_B = colorDialog.Color.B;
                // The panel is updated directly from the dialog color, so it changes before any
                // record is redrawn.
                patternColor2Panel.BackColor = colorDialog.Color;
                ObjectFromTapeData();
            }


            // valueData is assigned back to the face record chosen by faceValue, and that face is
            // redrawn. This also runs after Cancel, and a faceValue outside 0 to 2 assigns
            // nothing.
            switch (faceValue)
            {
                case 0:
                    allData = valueData;
                    ObjectFromAllData();
                    break;
                case 1:
                    overData = valueData;
                    ObjectFromOverData();
                    break;
                case 2:
                    underData = valueData;
                    ObjectFromUnderData();
                    break;
            }
        }

        /// <summary>フェース選択の面貼付けと接着パターン処理</summary>
        private void AllRadioButton_Click(object sender, EventArgs e)
        {
            // paintSelect 0 marks single-color mode, which the pattern list handlers test. The
            // whole-face corners span the full width and length.
            tapeData.paintSelect = 0;
            allData.LU = new PointF( 0 , tapeData.tapeLocationY );
            allData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width );
            allData.RU = new PointF( tapeData.length, tapeData.tapeLocationY );
            allData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width );
            faceCombo.SelectedIndex = 0;
        }

        /// <summary>フェース選択の面貼付けと接着パターン処理</summary>
        private void TwotoneRadioButton_Click(object sender, EventArgs e)
        {
            if (twotoneRadioButton.Checked)
            {
                // The two-tone modes are 1 for the half split, 2 for the one-third split and 3 for
                // the two-thirds split. Each checked split below overwrites the earlier one, so
                // with none checked the value stays 1.
                tapeData.paintSelect = 1;
            }
            if( halfCheckBox.Checked == true )
            {
                tapeData.paintSelect = 1;
                overData.LU = new PointF( 0, tapeData.tapeLocationY );
                overData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width / 2 );
                overData.RU = new PointF( tapeData.length, tapeData.tapeLocationY );
                overData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width / 2 );
                underData.LU = overData.LD;
                underData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width );
                underData.RU = overData.RD;
                underData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width );
            }
            if( oneCheckBox.Checked == true )
            {
                // With tapeLocationY 10 and width 30, the one-third split makes the over face 10
                // to 20 and the under face 20 to 40.
                tapeData.paintSelect = 2;
                overData.LU = new PointF( 0, tapeData.tapeLocationY );
                overData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width / 3 );
                overData.RU = new PointF( tapeData.length, tapeData.tapeLocationY );
                overData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width / 3 );
                underData.LU = overData.LD;
                underData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width );
                underData.RU = overData.RD;
                underData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width );
            }
            if( twoCheckBox.Checked == true )
            {
                // The two-thirds split with the same numbers makes the over face 10 to 30 and the
                // under face 30 to 40.
                tapeData.paintSelect = 3;
                overData.LU = new PointF( 0, tapeData.tapeLocationY );
                overData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width * 2 / 3 );
                overData.RU = new PointF( tapeData.length, tapeData.tapeLocationY );
                overData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width * 2 / 3 );
                underData.LU = overData.LD;
                underData.LD = new PointF( 0, tapeData.tapeLocationY + tapeData.width );
                underData.RU = overData.RD;
                underData.RD = new PointF( tapeData.length, tapeData.tapeLocationY + tapeData.width );
            }
            // Two-tone selects index 1, the upper face, in the face combo.
            faceCombo.SelectedIndex = 1;
        }

        /// <summary>パターンリストボックス１クリック(各パターンの呼び出し)</summary>
        private void PatternListBox_Click(object sender, EventArgs e)
        {
            // A pattern number is stored only when the combo index, paintSelect and faceNo all
            // point to the same face. Index 0 needs single-color mode, and indexes 1 and 2 need a
            // two-tone mode.
            if (faceCombo.SelectedIndex == 0 && tapeData.paintSelect == 0)
            {
                allData.patternEnabled = true;
                if (faceNo == Face.All)
                {
                    try
                    {
                        // With no item selected, SelectedItems[0] throws. The catch returns before
                        // DrawTape, so nothing is redrawn.
                        allData.patternNo = patternListBox.SelectedItems[0].Index;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            if (!allData.patternEnabled && tapeData.paintSelect == 0)
            {
                allData.patternEnabled = false;

            }
            // In two-tone modes, a pick with the upper face selected goes to the over record.
            if (faceCombo.SelectedIndex == 1 && tapeData.paintSelect > 0)
            {
                overData.patternEnabled = true;
                if (faceNo == Face.Over)
                {
                    try
                    {
                        overData.patternNo = patternListBox.SelectedItems[0].Index;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            // With the lower face selected, the pick goes to the under record.
            if (faceCombo.SelectedIndex == 2 && tapeData.paintSelect > 0)
            {
                underData.patternEnabled = true;
                if ( faceNo == Face.Under )
                {
                    try
                    {
                        underData.patternNo = patternListBox.SelectedItems[0].Index;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            // DrawTape runs once after whichever record was updated, and also when no branch
            // matched.
            DrawTape();
        }

        /// <summary>パターンリストボックス２クリック(各パターンの呼び出し)</summary>
        private void PatternListBox2_Click(object sender, EventArgs e)
        {
            if (faceCombo.SelectedIndex == 0 && tapeData.paintSelect == 0)
            {
                allData.patternEnabled = true;
                if (faceNo == Face.All)
                {
                    try
                    {
                        // The second list adds 100 to the item index, so item 3 becomes 103. This
                        // keeps its numbers apart from the first list while each list holds fewer
                        // than 100 items.
                        allData.patternNo = patternListBox2.SelectedItems[0].Index + 100;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            if (!allData.patternEnabled && tapeData.paintSelect == 0)
            {
                allData.patternEnabled = false;

            }

            // The over face gets the same +100 offset when the upper face is selected in a
            // two-tone mode.
            if (faceCombo.SelectedIndex == 1 && tapeData.paintSelect > 0)
            {
                overData.patternEnabled = true;
                if (faceNo == Face.Over)
                {
                    try
                    {
                        overData.patternNo = patternListBox2.SelectedItems[0].Index + 100;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            // The under face gets the same +100 offset when the lower face is selected in a
            // two-tone mode.
            if (faceCombo.SelectedIndex == 2 && tapeData.paintSelect > 0)
            {
                underData.patternEnabled = true;
                if ( faceNo == Face.Under )
                {
                    try
                    {
                        underData.patternNo = patternListBox2.SelectedItems[0].Index + 100;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            DrawTape();
        }

        /// <summary>パターンリストボックス３クリック(各パターンの呼び出し)</summary>
        private void PatternListBox3_Click(object sender, EventArgs e)
        {
            if ( faceCombo.SelectedIndex == 0 && tapeData.paintSelect == 0 )
            {
                allData.patternEnabled = true;
                if ( faceNo == Face.All )
                {
                    try
                    {
                        // The third list adds 200, so item 3 becomes 203. This puts its numbers
                        // above those of the second list.
                        allData.patternNo = patternListBox3.SelectedItems[0].Index + 200;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            if( !allData.patternEnabled && tapeData.paintSelect == 0 )
            {
                allData.patternEnabled = false;
            }

            if ( faceCombo.SelectedIndex == 1 && tapeData.paintSelect > 0 )
            {
                overData.patternEnabled = true;
                if ( faceNo == Face.Over )
                {
                    try
                    {
                        // The over face stores third-list picks with the +200 offset.
                        overData.patternNo = patternListBox3.SelectedItems[0].Index + 200;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            if ( faceCombo.SelectedIndex == 2 && tapeData.paintSelect > 0 )
            {
                underData.patternEnabled = true;
                if ( faceNo == Face.Under )
                {
                    try
                    {
                        // The under face stores third-list picks with the +200 offset. A pick with
                        // nothing selected returns without drawing, as in the other lists.
                        underData.patternNo = patternListBox3.SelectedItems[0].Index + 200;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }

            // Redrawing reads the pattern number just stored, so this call must stay after the
            // updates above.
            DrawTape();
        }
        #endregion
    }
}
