/*
 * Handles color choices for the picture-area gradient and the text gradient, and loading a picture
 * file for the tape. The four color handlers share one pattern: the shared colorDialog opens on
 * the current swatch color, and on OK the chosen R, G and B bytes are stored in the data object of
 * the selected face. The swatch panel is then updated and the matching preview is redrawn. The
 * picture-gradient handlers pick the face by the integer faceValue, while the text-gradient
 * handlers use the Face enum faceNo. Loading a picture can paint a gradient backdrop, stores the
 * file in allData, and can set the tape length from the image's aspect ratio before the form is
 * refreshed and the tape is redrawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace MaskingTape
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // PictureImgGrade Color1
        private void PicGradeColor1Button_Click(object sender, System.EventArgs e)
        {
            // Seeding the dialog with the swatch's color makes it open on the current choice; on
            // Cancel nothing below runs, so the stored data and the swatch stay as they were.
            this.colorDialog.Color = this.gradetionColor1Panel.BackColor;
            DialogResult dialogResult = this.colorDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            { // PictureImgGrade 1
                // With faceValue 0, 1 or 2 the color goes into allData, overData or underData; any
                // other value stores it nowhere, but the swatch and preview below still change.
                switch (faceValue)
                {
                    case 0: // allData
                        allData.gradeColor1Panel_R= colorDialog.Color.R;
                        allData.gradeColor1Panel_G = colorDialog.Color.G;
                        allData.gradeColor1Panel_B = colorDialog.Color.B;
                        break;
                    case 1: // overData
                        overData.gradeColor1Panel_R = colorDialog.Color.R;
                        overData.gradeColor1Panel_G = colorDialog.Color.G;
                        overData.gradeColor1Panel_B = colorDialog.Color.B;
                        break;
                    case 2: // underData
                        underData.gradeColor1Panel_R = colorDialog.Color.R;
                        underData.gradeColor1Panel_G = colorDialog.Color.G;
                        underData.gradeColor1Panel_B = colorDialog.Color.B;
                        break;
                }
                // The swatch is set before GradetionPanelDraw is called.
                this.gradetionColor1Panel.BackColor = colorDialog.Color;
                GradetionPanelDraw();
            }
        }
        // PictureImgGrade Color2
        private void PicGradeColor2Button_Click(object sender, System.EventArgs e)
        {
            // This is the same flow as the first color but for the second end of the picture
            // gradient.
            this.colorDialog.Color = this.gradetionColor2Panel.BackColor;
            DialogResult dialogResult = this.colorDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {// PictureImgGrade 2

                switch (faceValue)
                {
                    case 0: // allData
                        allData.gradeColor2Panel_R = colorDialog.Color.R;
                        allData.gradeColor2Panel_G = colorDialog.Color.G;
                        allData.gradeColor2Panel_B = colorDialog.Color.B;
                        break;
                    case 1: // overData
                        overData.gradeColor2Panel_R = colorDialog.Color.R;
                        overData.gradeColor2Panel_G = colorDialog.Color.G;
                        overData.gradeColor2Panel_B = colorDialog.Color.B;
                        break;
                    case 2: // underData
                        underData.gradeColor2Panel_R = colorDialog.Color.R;
                        underData.gradeColor2Panel_G = colorDialog.Color.G;
                        underData.gradeColor2Panel_B = colorDialog.Color.B;
                        break;
                }
                this.gradetionColor2Panel.BackColor = colorDialog.Color;
                GradetionPanelDraw();
            }
        }
        //文字グラデーション直線的色
        private void StrGradeColor1Button_Click(object sender, System.EventArgs e)
        {
            this.colorDialog.Color = this.strGradetionColor1Panel.BackColor;
            DialogResult dialogResult = this.colorDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // Text-gradient colors follow faceNo, not faceValue, so both selectors must agree
                // for the picture and text settings to land on the same face.
                switch (faceNo)
                {
                    case Face.All:
                        allData.TStrGradeColor1Panel_R = colorDialog.Color.R;
                        allData.TStrGradeColor1Panel_G = colorDialog.Color.G;
                        allData.TStrGradeColor1Panel_B = colorDialog.Color.B;
                        break;
                    case Face.Over:
                        overData.TStrGradeColor1Panel_R = colorDialog.Color.R;
                        overData.TStrGradeColor1Panel_G = colorDialog.Color.G;
                        overData.TStrGradeColor1Panel_B = colorDialog.Color.B;
                        break;
                    case Face.Under:
                        underData.TStrGradeColor1Panel_R = colorDialog.Color.R;
                        underData.TStrGradeColor1Panel_G = colorDialog.Color.G;
                        underData.TStrGradeColor1Panel_B = colorDialog.Color.B;
                        break;

                }
                // The swatch is set before StrGradetionPanelDraw is called.
                this.strGradetionColor1Panel.BackColor = colorDialog.Color;
                StrGradetionPanelDraw();
            }
        }
        //文字グラデーションネガ色
        private void StrGradeColor2Button_Click(object sender, System.EventArgs e)
        {
            // This is the same flow as the first text color but for the second text-gradient
            // color.
            this.colorDialog.Color = this.strGradetionColor2Panel.BackColor;
            DialogResult dialogResult = this.colorDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {// Str PictureImgGrade 2
                switch (faceNo)
                {
                    case Face.All: // allData
                        allData.TStrGradeColor2Panel_R = colorDialog.Color.R;
                        allData.TStrGradeColor2Panel_G = colorDialog.Color.G;
                        allData.TStrGradeColor2Panel_B = colorDialog.Color.B;
                        break;
                    case Face.Over: // overData
                        overData.TStrGradeColor2Panel_R = colorDialog.Color.R;
                        overData.TStrGradeColor2Panel_G = colorDialog.Color.G;
                        overData.TStrGradeColor2Panel_B = colorDialog.Color.B;
                        break;
                    case Face.Under: // underData
                        underData.TStrGradeColor2Panel_R = colorDialog.Color.R;
                        underData.TStrGradeColor2Panel_G = colorDialog.Color.G;
                        underData.TStrGradeColor2Panel_B = colorDialog.Color.B;
                        break;
                }
                this.strGradetionColor2Panel.BackColor = colorDialog.Color;
                StrGradetionPanelDraw();
            }
        }
        private void PictureLoadButton_Click(object sender, System.EventArgs e)
        {
            // The filter entries come in pairs of label and pattern, so the first choice, all
            // files, is shown by default.
            picOpenFileDialog.Filter = "全てのファイル|*.*|BMP|*.bmp|JPEG|*.jpg|PNG|*.png|GIF|*.gif";
            DialogResult dialogResult = picOpenFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // An OK result with an empty file name is ignored without any message.
                if (picOpenFileDialog.FileName != "")
                {
                    // A name that does not exist goes to the warning in the else branch.
                    if (System.IO.File.Exists(picOpenFileDialog.FileName))
                    { // Face No 判定必要無し
                        // The backdrop takes the all-face color whichever face is selected, as the
                        // comment notes.
                        pictureImgBox.BackColor = allFaceColorPanel.BackColor;
                        // The gradient backdrop is drawn only when allData.gradeEnabled is set,
                        // and at the box's current size.
                        if (allData.gradeEnabled == true)
                        {
                            Bitmap p = new Bitmap(this.pictureImgBox.Width, this.pictureImgBox.Height);
                            RectangleF rect = new RectangleF(0, 0, this.pictureImgBox.Width, this.pictureImgBox.Height);
                            // GradeModeFromNumber turns the stored valueData.gradeDirection into
                            // the LinearGradientMode used by the brush.
                            LinearGradientMode lgMode = GradeModeFromNumber(valueData.gradeDirection);
                            // The gradient ends come from the two swatch panels, which the color
                            // handlers above keep equal to the stored RGB values.
                            Brush pictureImgGradeBrush = new LinearGradientBrush(rect, gradetionColor1Panel.BackColor, gradetionColor2Panel.BackColor, lgMode);
                            Graphics picGraph = Graphics.FromImage(p);
                            picGraph.FillRectangle(pictureImgGradeBrush, rect);
                            // The bitmap stays in use as BackgroundImage, so only the Graphics and
                            // the brush are disposed after filling.
                            pictureImgBox.BackgroundImage = p;
                            picGraph.Dispose();
                            pictureImgGradeBrush.Dispose();
                        }
                        // Zoom keeps the picture's aspect ratio inside the box, while StretchImage
                        // fills the box and may distort it.
                        if (this.ratioCheckBox1.Checked == true)
                        {
                            pictureImgBox.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                        else
                        {
                            pictureImgBox.SizeMode = PictureBoxSizeMode.StretchImage;
                        }
                        // The delete option is cleared because a picture is being set.
                        picDeleteRadioButton.Checked = false;
                        allData.PicFileName = picOpenFileDialog.FileName;
                        // The picture is stored in allData only, since loading does not depend on
                        // the face.
                        FRpictureBox.Image = new Bitmap(allData.PicFileName);
                        allData.PicEnabled = true;
                        // When automatic length is on, the length follows the image's shape scaled
                        // to the tape width.
                        if (autoCheckBox.Checked) //自動的にテープ長さ指定
                        {
                            // Rotation 0 or 3 uses width over height, and other rotations use the
                            // inverse; for example, a tape width of 20 and a 400×100 image give 80
                            // in the first case and 5 in the second.
                            if (allData.PicRotate == 0 || allData.PicRotate == 3)
                            {
                                tapeData.length = tapeData.width * ((float)FRpictureBox.Image.Width / (float)FRpictureBox.Image.Height);
                            }
                            else
                            {
                                tapeData.length = tapeData.width * ((float)FRpictureBox.Image.Height / (float)FRpictureBox.Image.Width);
                            }
                            // The length is kept within the control's Minimum..Maximum, where
                            // setting Value would throw for a very wide or tall picture.
                            tapeData.length = LengthInRange(tapeData.length);
                            // Value is a decimal, so the float length is converted after it has
                            // been kept in range.
                            lengthNumeric.Value = (decimal)tapeData.length;
                        }
                        // These calls run after allData and tapeData hold the new picture and
                        // length, and DrawTape comes last to render the result.
                        ObjectFromAllData();
                        DivergeOfFaceDataSet();
                        DrawTape();
                    }
                    else
                    {
                        // The warning repeats the full path that was not found.
                        System.Windows.Forms.MessageBox.Show(picOpenFileDialog.FileName + "が存在しません。", "画像未確認警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
            }
        }
    }
}
