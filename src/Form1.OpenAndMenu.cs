/*
 * Loads a tape design from a binary .mtp file and pushes it into the form's controls. It also
 * handles the menu commands for opening, saving, exporting the drawn image, printing, page setup,
 * starting a new design, toggling the grid and exiting. OpenData reads the tape-wide settings into
 * tapeData, then reads three face records in the fixed order whole, upper and lower into allData,
 * overData and underData; the open menu handler then refreshes every control from those records
 * and redraws. Pattern size is kept as a float from 0.4 to 1.6 and shown on a 13-step track bar,
 * with two methods converting between them. A named mutex taken at load keeps a second instance
 * from running, and the unsaved flag dataNoSaved is checked before opening and on exit.
 */
namespace MaskingTape
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Asks about saving unsaved work, lets the user pick a file, and reads it with a
        /// BinaryReader in exactly the order the fields are laid out, so changing the order or type
        /// of any field breaks every file written in the old layout. A read or font error shows a
        /// compatibility warning, resets through InitializeData and returns before the controls are
        /// updated. Cancelling the dialog leaves data and controls as they were.
        /// </summary>
        public void OpenData()
        {
            // The answer only decides whether SaveData runs first; in either case the open dialog
            // follows.
            if (dataNoSaved)
            {
                if (MessageBox.Show("現在のテープのデーターが保存されていません。\nデーター保存しますか？", "保存確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveData();
                }
            }
            FileStream input = null;
            BinaryReader reader = null;
            // The dialog starts in the user's documents folder with the last used data file name
            // already filled in.
            dataOpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dataOpenFileDialog.FileName = dataFileName;
            dataOpenFileDialog.Filter = "テープデータ(*.mtp)|*.mtp";
            dataOpenFileDialog.CheckPathExists = true;
            dataOpenFileDialog.Title = "テープデーターファイルを開く";
            if (dataOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    try
                    {
                        // Only the first pattern list is cleared, so the item selected below from
                        // the loaded pattern number is not added to an old selection there.
                        patternListBox.SelectedItems.Clear();
                        input = new FileStream(dataOpenFileDialog.FileName, FileMode.Open, FileAccess.Read);
                        reader = new BinaryReader(input);

                        // Header: tape geometry, paint mode and three colours, each colour stored
                        // as three separate bytes. A file shorter than this raises
                        // EndOfStreamException, which is an IOException and is caught below.
                        tapeData.length = reader.ReadSingle();
                        tapeData.width = reader.ReadSingle();
                        tapeData.designNo = reader.ReadInt32();
                        tapeData.tapeLocationY = reader.ReadSingle();

                        tapeData.paintSelect = reader.ReadInt32();
                        tapeData.lineColorPanel_R = reader.ReadByte();
                        tapeData.lineColorPanel_G = reader.ReadByte();
                        tapeData.lineColorPanel_B = reader.ReadByte();

                        tapeData.allFaceColorPanel_R = reader.ReadByte();
                        tapeData.allFaceColorPanel_G = reader.ReadByte();
                        tapeData.allFaceColorPanel_B = reader.ReadByte();

                        tapeData.underPaintEnabled = reader.ReadBoolean();
                        tapeData.underFaceColorPanel_R = reader.ReadByte();
                        tapeData.underFaceColorPanel_G = reader.ReadByte();
                        tapeData.underFaceColorPanel_B = reader.ReadByte();

                        // Three face records with the same layout follow: index 0 is the whole
                        // face, 1 the upper face and 2 the lower face, as the switch at the end of
                        // the loop assigns them.
                        for (int i = 0; i <= 2; i++)
                        {
                            valueData.patternEnabled = reader.ReadBoolean();
                            valueData.patternNo = reader.ReadInt32();
                            valueData.pattSize = reader.ReadSingle();
                            valueData.pattRotate = reader.ReadSingle();
                            valueData.patternColor1Panel_R = reader.ReadByte();
                            valueData.patternColor1Panel_G = reader.ReadByte();
                            valueData.patternColor1Panel_B = reader.ReadByte();
                            valueData.patternColor2Panel_R = reader.ReadByte();
                            valueData.patternColor2Panel_G = reader.ReadByte();
                            valueData.patternColor2Panel_B = reader.ReadByte();

                            valueData.gradeEnabled = reader.ReadBoolean();
                            valueData.gradeDirection = reader.ReadInt32();
                            valueData.gradeColor1Panel_R = reader.ReadByte();
                            valueData.gradeColor1Panel_G = reader.ReadByte();
                            valueData.gradeColor1Panel_B = reader.ReadByte();
                            valueData.gradeColor2Panel_R = reader.ReadByte();
                            valueData.gradeColor2Panel_G = reader.ReadByte();
                            valueData.gradeColor2Panel_B = reader.ReadByte();

                            valueData.PicEnabled = reader.ReadBoolean();
                            // Only the picture's path is stored, as a length-prefixed string, so
                            // the image must still exist at that path for it to load.
                            valueData.PicFileName = reader.ReadString();
                            valueData.PicPosition = reader.ReadInt32();
                            valueData.PicRotate = reader.ReadInt32();
                            valueData.PicRatio = reader.ReadBoolean();

                            valueData.TstrEnabled = reader.ReadBoolean();
                            // The font is stored as a family name, a size and four style flags.
                            // They are held in locals because the Font is built only after the
                            // whole record has been read.
                            string family = reader.ReadString();
                            float size = reader.ReadSingle();
                            bool bold = reader.ReadBoolean();
                            bool italic = reader.ReadBoolean();
                            bool strikeout = reader.ReadBoolean();
                            bool underline = reader.ReadBoolean();
                            valueData.TStr = reader.ReadString();
                            valueData.TStrColorPanel_R = reader.ReadByte();
                            valueData.TStrColorPanel_G = reader.ReadByte();
                            valueData.TStrColorPanel_B = reader.ReadByte();

                            valueData.TStrFrameEnabled = reader.ReadBoolean();
                            valueData.TStrFrameColorPanel_R = reader.ReadByte();
                            valueData.TStrFrameColorPanel_G = reader.ReadByte();
                            valueData.TStrFrameColorPanel_B = reader.ReadByte();

                            valueData.TStrShadowEnabled = reader.ReadBoolean();
                            valueData.TStrShadowDot = reader.ReadSingle();
                            valueData.TStrShadowColorPanel_R = reader.ReadByte();
                            valueData.TStrShadowColorPanel_G = reader.ReadByte();
                            valueData.TStrShadowColorPanel_B = reader.ReadByte();

                            valueData.TStrGradeEnabled = reader.ReadBoolean();
                            valueData.TGradeDirection = reader.ReadInt32();
                            valueData.TStrGradeColor1Panel_R = reader.ReadByte();
                            valueData.TStrGradeColor1Panel_G = reader.ReadByte();
                            valueData.TStrGradeColor1Panel_B = reader.ReadByte();
                            valueData.TStrGradeColor2Panel_R = reader.ReadByte();
                            valueData.TStrGradeColor2Panel_G = reader.ReadByte();
                            valueData.TStrGradeColor2Panel_B = reader.ReadByte();
                            try
                            {
                                // The ifs are ordered by how many flags each one tests, so the
                                // last test that matches is always the one naming exactly the set
                                // flags, and the style ends up as the union of those flags.
                                // Example: with bold and underline set, the bold test matches,
                                // then the underline test, then bold|underline, and no later test
                                // matches, so the font ends as Bold|Underline. With no flag set
                                // the plain font from this line stays.
                                valueData.TStrFont = new System.Drawing.Font(family, size);
                                if (bold == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Bold);
                                }

                                if (italic == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Italic);
                                }

                                if (strikeout == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Strikeout);
                                }

                                if (underline == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Underline);
                                }

                                if (bold == true && italic == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                                }

                                if (bold == true && strikeout == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Strikeout);
                                }

                                if (bold == true && underline == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                                }

                                if (italic == true && strikeout == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Strikeout);
                                }

                                if (italic == true && underline == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                                }

                                if (strikeout == true && underline == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Strikeout);
                                }

                                if (bold == true && italic == true && strikeout == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Strikeout);
                                }

                                if (bold == true && italic == true && underline == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                                }

                                if (italic == true && strikeout == true && underline == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Strikeout);
                                }

                                if (bold == true && strikeout == true && underline == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Strikeout);
                                }

                                if (bold == true && italic == true && strikeout == true && underline == true)
                                {
                                    valueData.TStrFont = new System.Drawing.Font(family, size, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Strikeout);
                                }
                            }
                            catch (Exception)
                            {
                                // Font rejects, for example, a size of zero or less with an
                                // exception, which lands here. The return still passes through the
                                // outer finally, so the reader is closed.
                                MessageBox.Show("テープデーターの互換性がありません。\n読込を中止します。", "警告");
                                InitializeData();
                                return;
                            }
                            // Each record is read into valueData and then assigned to its face by
                            // loop index.
                            switch (i)
                            {
                                case 0:
                                    allData = valueData;
                                    break;

                                case 1:
                                    overData = valueData;
                                    break;

                                case 2:
                                    underData = valueData;
                                    break;
                            }
                        }
                        // dataFileName changes only after all three records were read; any earlier
                        // return keeps the previous name.
                        dataFileName = dataOpenFileDialog.FileName;
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("テープデーターの互換性がありません。\n読込を中止します。", "警告");
                        InitializeData();
                        return;
                    }
                }
                finally
                {
                    // Closing the BinaryReader also closes the FileStream it wraps.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                try
                {
                    // FromArgb with three components gives an opaque colour built from the stored
                    // bytes.
                    lineColorPanel.BackColor = System.Drawing.Color.FromArgb(tapeData.lineColorPanel_R, tapeData.lineColorPanel_G, tapeData.lineColorPanel_B);
                }
                catch (IOException)
                {
                    MessageBox.Show("テープデーターの互換性がありません。\n読込を中止します。", "警告");
                    InitializeData();
                    return;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                try
                {
                    // The whole face and lower face colours go to their panels; pictureImgBox and
                    // the pattern colour below are copied from these panels.
                    allFaceColorPanel.BackColor = System.Drawing.Color.FromArgb(tapeData.allFaceColorPanel_R, tapeData.allFaceColorPanel_G, tapeData.allFaceColorPanel_B);
                    underFaceColorPanel.BackColor = System.Drawing.Color.FromArgb(tapeData.underFaceColorPanel_R, tapeData.underFaceColorPanel_G, tapeData.underFaceColorPanel_B);
                }
                catch (IOException)
                {
                    MessageBox.Show("テープデーターの互換性がありません。\n読込を中止します。", "警告");
                    InitializeData();
                    return;
                }
                // Only the whole face's picture is loaded here. If the image is missing or
                // unreadable, only the picture is switched off and the rest of the load stands.
                if (allData.PicEnabled == true)
                {
                    try
                    {
                        FRpictureBox.Image = new Bitmap(allData.PicFileName);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("全面画像の読み込みに失敗しました", "警告");
                        allData.PicEnabled = false;
                    }
                }

                // There is one shared text box, so the last enabled face wins. The lower face
                // overrides the upper face, which overrides the whole face. Its change handler
                // stores the text into the face chosen in the combo, which is not set yet.
                textBox.TextChanged -= TextBox_TextChanged;
                if (allData.TstrEnabled == true)
                {
                    textBox.Text = allData.TStr;
                }

                if (overData.TstrEnabled == true)
                {
                    textBox.Text = overData.TStr;
                }

                if (underData.TstrEnabled == true)
                {
                    textBox.Text = underData.TStr;
                }
                textBox.TextChanged += TextBox_TextChanged;
                // The split boxes are read below, so they show the loaded split first.
                ObjectFromTapeData();

                // paintSelect 0 means one colour over the whole face; any other value means
                // two-tone, where the upper face is selected.
                if (tapeData.paintSelect == 0)
                {
                    faceCombo.SelectedIndex = 0;
                    faceNo = Face.All;
                }
                else
                {
                    faceCombo.SelectedIndex = 1;
                    faceNo = Face.Over;
                }
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
                // so the stored width and length must fit the ranges of these controls.
                widthNumeric.Value = (decimal)tapeData.width;
                lengthNumeric.Value = (decimal)tapeData.length;
                pictureImgBox.BackColor = allFaceColorPanel.BackColor;
                twotoneRadioButton.Checked = tapeData.underPaintEnabled;
                patternCheckBox.Checked = allData.patternEnabled;
                gradetionCheckBox.Checked = allData.gradeEnabled;

                // Pattern numbers are spread over three list boxes: 0 to 99 index the first, 100
                // to 199 the second and 200 and up the third, each after subtracting its offset.
                // Example: patternNo 137 selects item 37 of patternListBox2. A number past a
                // list's item count throws.
                if (tapeData.paintSelect == 0 && faceCombo.SelectedIndex == 0)
                {
                    allRadioButton.Checked = true;
                    twotoneRadioButton.Checked = false;
                    if (allData.patternNo < 100)
                    {
                        patternListBox.Items[allData.patternNo].Selected = true;
                    }
                    if (allData.patternNo > 99 && allData.patternNo < 200)
                    {
                        patternListBox2.Items[allData.patternNo - 100].Selected = true;
                    }
                    if (allData.patternNo > 199)
                    {
                        patternListBox3.Items[allData.patternNo - 200].Selected = true;
                    }

                    // The pattern's first colour is replaced by the whole face colour and written
                    // back into allData, so the first pattern colour read from the file is not
                    // kept.
                    patternColor1Panel.BackColor = allFaceColorPanel.BackColor;
                    pattSizeBar.Value = TrackBarFromPattSize(allData.pattSize);
                    // The up-down shows the rotation with its sign flipped, and
                    // RotateUpDown_ValueChanged flips it back. A stored -30 shows as 30 and is
                    // stored again as -30.
                    rotateUpDown.Value = (decimal)allData.pattRotate * -1;

                    allData.patternColor1Panel_R = patternColor1Panel.BackColor.R;
                    allData.patternColor1Panel_G = patternColor1Panel.BackColor.G;
                    allData.patternColor1Panel_B = patternColor1Panel.BackColor.B;
                    // The whole face covers the full tape rectangle. With tapeLocationY 10, width
                    // 30 and length 200, LU is (0,10), LD (0,40), RU (200,10) and RD (200,40).
                    allData.LU = new System.Drawing.PointF(0, tapeData.tapeLocationY);
                    allData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width);
                    allData.RU = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY);
                    allData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);
                }
                // In two-tone mode, the split boxes set by ObjectFromTapeData decide where the
                // upper face ends. The lower face's top corners are copied from the upper face's
                // bottom corners, so both faces share one boundary line.
                if (tapeData.paintSelect > 0 && faceCombo.SelectedIndex == 1)
                {
                    allRadioButton.Checked = false;
                    twotoneRadioButton.Checked = true;
                    if (overData.patternNo < 100)
                    {
                        patternListBox.Items[overData.patternNo].Selected = true;
                    }
                    if (overData.patternNo > 99 && overData.patternNo < 200)
                    {
                        patternListBox2.Items[overData.patternNo - 100].Selected = true;
                    }
                    if (overData.patternNo > 199)
                    {
                        patternListBox3.Items[overData.patternNo - 200].Selected = true;
                    }

                    patternColor1Panel.BackColor = allFaceColorPanel.BackColor;
                    pattSizeBar.Value = TrackBarFromPattSize(overData.pattSize);
                    rotateUpDown.Value = (decimal)overData.pattRotate * -1;

                    overData.patternColor1Panel_R = patternColor1Panel.BackColor.R;
                    overData.patternColor1Panel_G = patternColor1Panel.BackColor.G;
                    overData.patternColor1Panel_B = patternColor1Panel.BackColor.B;
                    // Half split, paintSelect 1: with tapeLocationY 10 and width 30 the upper face
                    // spans y 10 to 25 and the lower face 25 to 40. Each branch unchecks the other
                    // two boxes, so if several were checked, half wins over one third and one
                    // third wins over two thirds.
                    if (halfCheckBox.Checked == true)
                    {
                        tapeData.paintSelect = 1;
                        allRadioButton.Checked = false;
                        twotoneRadioButton.Checked = true;

                        oneCheckBox.Checked = false;
                        twoCheckBox.Checked = false;

                        overData.LU = new System.Drawing.PointF(0, tapeData.tapeLocationY);
                        overData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width / 2);
                        overData.RU = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY);
                        overData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width / 2);

                        underData.LU = overData.LD;
                        underData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width);
                        underData.RU = overData.RD;
                        underData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);
                    }
                    // One-third split, paintSelect 2: width 30 at y 10 gives an upper face from 10
                    // to 20 and a lower face from 20 to 40.
                    if (oneCheckBox.Checked == true)
                    {
                        tapeData.paintSelect = 2;
                        allRadioButton.Checked = false;
                        twotoneRadioButton.Checked = true;

                        halfCheckBox.Checked = false;
                        twoCheckBox.Checked = false;

                        overData.LU = new System.Drawing.PointF(0, tapeData.tapeLocationY);
                        overData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width / 3);
                        overData.RU = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY);
                        overData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width / 3);

                        underData.LU = overData.LD;
                        underData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width);
                        underData.RU = overData.RD;
                        underData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);
                    }
                    // Two-thirds split, paintSelect 3: width 30 at y 10 gives an upper face from
                    // 10 to 30 and a lower face from 30 to 40.
                    if (twoCheckBox.Checked == true)
                    {
                        tapeData.paintSelect = 3;

                        allRadioButton.Checked = false;
                        twotoneRadioButton.Checked = true;

                        halfCheckBox.Checked = false;
                        oneCheckBox.Checked = false;

                        overData.LU = new System.Drawing.PointF(0, tapeData.tapeLocationY);
                        overData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width * 2 / 3);
                        overData.RU = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY);
                        overData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width * 2 / 3);

                        underData.LU = overData.LD;
                        underData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width);
                        underData.RU = overData.RD;
                        underData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);
                    }
                }
                // Same split logic for when the lower face is the selected one. Here the pattern's
                // first colour comes from the lower face colour, not from the whole face colour.
                if (tapeData.paintSelect > 0 && faceCombo.SelectedIndex == 2)
                {
                    allRadioButton.Checked = false;
                    if (underData.patternNo < 100)
                    {
                        patternListBox.Items[underData.patternNo].Selected = true;
                    }
                    if (underData.patternNo > 99 && underData.patternNo < 200)
                    {
                        patternListBox2.Items[underData.patternNo - 100].Selected = true;
                    }
                    if (underData.patternNo > 199)
                    {
                        patternListBox3.Items[underData.patternNo - 200].Selected = true;
                    }

                    pattSizeBar.Value = TrackBarFromPattSize(underData.pattSize);
                    rotateUpDown.Value = (decimal)underData.pattRotate * -1;

                    patternColor1Panel.BackColor = underFaceColorPanel.BackColor;
                    underData.patternColor1Panel_R = patternColor1Panel.BackColor.R;
                    underData.patternColor1Panel_G = patternColor1Panel.BackColor.G;
                    underData.patternColor1Panel_B = patternColor1Panel.BackColor.B;
                    if (halfCheckBox.Checked == true)
                    {
                        tapeData.paintSelect = 1;
                        allRadioButton.Checked = false;
                        twotoneRadioButton.Checked = true;

                        oneCheckBox.Checked = false;
                        twoCheckBox.Checked = false;

                        overData.LU = new System.Drawing.PointF(0, tapeData.tapeLocationY);
                        overData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width / 2);
                        overData.RU = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY);
                        overData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width / 2);

                        underData.LU = overData.LD;
                        underData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width);
                        underData.RU = overData.RD;
                        underData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);
                    }
                    if (oneCheckBox.Checked == true)
                    {
                        tapeData.paintSelect = 2;
                        allRadioButton.Checked = false;
                        twotoneRadioButton.Checked = true;

                        halfCheckBox.Checked = false;
                        twoCheckBox.Checked = false;

                        overData.LU = new System.Drawing.PointF(0, tapeData.tapeLocationY);
                        overData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width / 3);
                        overData.RU = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY);
                        overData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width / 3);

                        underData.LU = overData.LD;
                        underData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width);
                        underData.RU = overData.RD;
                        underData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);
                    }
                    if (twoCheckBox.Checked == true)
                    {
                        tapeData.paintSelect = 3;
                        allRadioButton.Checked = false;
                        twotoneRadioButton.Checked = true;

                        halfCheckBox.Checked = false;
                        oneCheckBox.Checked = false;

                        overData.LU = new System.Drawing.PointF(0, tapeData.tapeLocationY);
                        overData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width * 2 / 3);
                        overData.RU = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY);
                        overData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width * 2 / 3);

                        underData.LU = overData.LD;
                        underData.LD = new System.Drawing.PointF(0, tapeData.tapeLocationY + tapeData.width);
                        underData.RU = overData.RD;
                        underData.RD = new System.Drawing.PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);
                    }
                }

                if (tapeData.underPaintEnabled == true && allData.patternEnabled == false && allData.gradeEnabled == false)
                {
                    tapeData.underPaintEnabled = true;
                }

                // When the lower face is not painted plain, its pattern-only or gradation-only
                // state is shown in the check boxes. This overrides the whole face values set
                // above.
                if (tapeData.underPaintEnabled == false && underData.patternEnabled == true && underData.gradeEnabled == false)
                {
                    patternCheckBox.Checked = true;
                }

                if (tapeData.underPaintEnabled == false && underData.patternEnabled == false && underData.gradeEnabled == true)
                {
                    gradetionCheckBox.Checked = true;
                }
                DivergeOfFaceDataSet();
                input.Close();
                dataFileName = dataOpenFileDialog.FileName;
                labelTextBox.Visible = true;
                // Only the name is shown, without its folder.
                fileNameTextBox.Text = Path.GetFileName(dataOpenFileDialog.FileName);
            }
        }

        /// <summary>
        /// The controls are refreshed from all four data sets, the face selection is set again, and
        /// the tape is redrawn. These steps run after every return from OpenData, including a
        /// cancelled dialog and a reset after a failed read, and dataNoSaved is cleared in each
        /// case.
        /// </summary>
        private void 開くToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenData();
            ObjectFromTapeData();
            ObjectFromAllData();
            ObjectFromOverData();
            ObjectFromUnderData();

            if (tapeData.paintSelect == 0)
            {
                faceCombo.SelectedIndex = 0;
                faceNo = Face.All;
                allRadioButton.Checked = true;
            }
            else
            {
                // In two-tone mode the upper face is the one shown and edited, as in OpenData.
                faceCombo.SelectedIndex = 1;
                // faceNo is kept in step with the combo index here, as it is in OpenData.
                faceNo = Face.Over;
                twotoneRadioButton.Checked = true;
            }

            dataNoSaved = false;
            DrawTape();
        }

        private void データ保存ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SaveData();
        }

        private void 画像保存ToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // The shown image is copied into a new Bitmap before the dialog opens. That copy is
            // what gets saved and is disposed at the end.
            Bitmap bitmap = new Bitmap(DrawShowBox.Image);
            if (picSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (picSaveFileDialog.FileName != "")
                {
                    try
                    {
                        bitmap.Save(picSaveFileDialog.FileName);
                    }
                    catch
                    {
                        // If saving to the chosen path throws, the copy is written to tape.bmp in
                        // the current working directory instead, and the chosen name is still
                        // shown below.
                        bitmap.Save("tape.bmp");
                    }

                    // The image file name is shown; the design itself stays unsaved until it is
                    // saved as tape data.
                    labelTextBox.Visible = true;
                    fileNameTextBox.Text = Path.GetFileName(picSaveFileDialog.FileName);
                }
                else
                {
                    MessageBox.Show("ファイル名を入力してください", "警告");
                }
            }
            picSaveFileDialog.Dispose();
            bitmap.Dispose();
        }

        private void 印刷プレビューToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The preview always starts in landscape, and label10 on the preview form is set to
            // match.
            printDialog.PrinterSettings.DefaultPageSettings.Landscape = true;
            printForm.label10.Text = "横";
            // The copy count is read from the preview form's up-down before the form opens and
            // again after OK, so a count changed in the preview is the one the print dialog
            // receives.
            printDialog.PrinterSettings.Copies = (short)printForm.copiesNumericUpDown.Value;
            printForm.printPreviewControl.Document = printDocument;
            DialogResult result = printForm.ShowDialog();

            // Any result other than OK or Cancel also ends without printing.
            if (result == DialogResult.Cancel)
            {
                return;
            }
            if (result == DialogResult.OK)
            {
                printDialog.PrinterSettings.Copies = (short)printForm.copiesNumericUpDown.Value;
                result = printDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    printDocument.Print();
                }
                else
                {
                    return;
                }
            }
        }

        private void 印刷ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // printDocument.Print runs only after the user confirms the dialog; the drawing itself
            // happens in the document's page events.
            DialogResult result = printDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                printDocument.Print();
            }
            else
            {
                return;
            }
        }

        private void 用紙設定ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // pageSetupDialog is prepared in InitializeView with printDocument as its document.
            pageSetupDialog.ShowDialog();
        }

        private void 終了ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The prompt asks whether to exit. Answering No runs SaveData, and with either answer
            // the application then exits.
            if (dataNoSaved == true)
            {
                DialogResult result = MessageBox.Show("マスキングテープデーターが保存されていません。\r終了しますか？", "マステ保存警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    SaveData();
                }
            }
            // Clearing the flag here keeps the FormClosing handler, which Application.Exit raises,
            // from asking a second time.
            dataNoSaved = false;
            // The mutex handle taken in Form1_Load is closed before the application exits.
            this.mutex.Close();
            Application.Exit();
        }

        private void グリッド表示ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only the check state is flipped here; GridDraw runs afterwards with the new state.
            if (グリッド表示ToolStripMenuItem.Checked == true)
            {
                グリッド表示ToolStripMenuItem.Checked = false;
            }
            else
            {
                グリッド表示ToolStripMenuItem.Checked = true;
            }
            GridDraw();
        }

        private void 取扱説明書ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The relative path is resolved against the current working directory, so the manual
            // must be found there.
            System.Diagnostics.Process.Start(@"マステ取説.pdf");
        }

        private void 新規ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Objects, data and view are reset first, then the ObjectFrom calls copy the fresh
            // data into the controls. No prompt about unsaved changes is shown.
            InitializeObject();
            InitializeData();
            InitializeView();
            ObjectFromTapeData();
            ObjectFromAllData();
            ObjectFromOverData();
            ObjectFromUnderData();

            // These are set after InitializeView, so the top and left margins are zero whatever
            // that call left in them.
            printDocument.DefaultPageSettings.Margins.Top = 0;
            printDocument.DefaultPageSettings.Margins.Left = 0;

            faceNo = Face.All;
            faceCombo.SelectedIndex = 0;
            GridDraw();
            WorkPicSizeSet();
            DrawTape();
        }

        /// <summary>
        /// Maps pattern sizes from 0.4 to 1.6, in 0.1 steps, to bar steps 0 to 12, so step = (size
        /// - 0.4) * 10; 1.1f gives 7. The switch compares floats exactly. Sizes read back through
        /// ReadSingle keep their exact bits, but any other value, such as 0.45f, falls to 0. The
        /// method sets pattSizeBar itself as well as returning the step.
        /// </summary>
        public int TrackBarFromPattSize(float pattSize)
        {
            int barValue = 0;
            switch (pattSize)
            {
                case 0.4f:
                    barValue = 0;
                    break;

                case 0.5f:
                    barValue = 1;
                    break;

                case 0.6f:
                    barValue = 2;
                    break;

                case 0.7f:
                    barValue = 3;
                    break;

                case 0.8f:
                    barValue = 4;
                    break;

                case 0.9f:
                    barValue = 5;
                    break;

                case 1f:
                    barValue = 6;
                    break;

                case 1.1f:
                    barValue = 7;
                    break;

                case 1.2f:
                    barValue = 8;
                    break;

                case 1.3f:
                    barValue = 9;
                    break;

                case 1.4f:
                    barValue = 10;
                    break;

                case 1.5f:
                    barValue = 11;
                    break;

                case 1.6f:
                    barValue = 12;
                    break;
            }
            pattSizeBar.Value = barValue;

            return barValue;
        }

        /// <summary>
        /// Inverse of TrackBarFromPattSize: step 7 gives 1.1f, and a step outside 0 to 12 returns
        /// 0.4f.
        /// </summary>
        public float PattSizeFromTrackBar(int barValue)
        {
            float pattSize = 0.4f;

            switch (barValue)
            {
                case 0:
                    pattSize = 0.4f;
                    break;

                case 1:
                    pattSize = 0.5f;
                    break;

                case 2:
                    pattSize = 0.6f;
                    break;

                case 3:
                    pattSize = 0.7f;
                    break;

                case 4:
                    pattSize = 0.8f;
                    break;

                case 5:
                    pattSize = 0.9f;
                    break;

                case 6:
                    pattSize = 1f;
                    break;

                case 7:
                    pattSize = 1.1f;
                    break;

                case 8:
                    pattSize = 1.2f;
                    break;

                case 9:
                    pattSize = 1.3f;
                    break;

                case 10:
                    pattSize = 1.4f;
                    break;

                case 11:
                    pattSize = 1.5f;
                    break;

                case 12:
                    pattSize = 1.6f;
                    break;
            }
            return pattSize;
        }

        private void DownButton_Click(object sender, System.EventArgs e)
        {
            // The bounds 0 and 12 match the table the two converters share, so these buttons never
            // move the bar past it.
            if (pattSizeBar.Value > 0)
            {
                pattSizeBar.Value--;
            }
            DrawTape();
        }

        private void UpButton_Click(object sender, System.EventArgs e)
        {
            if (pattSizeBar.Value < 12)
            {
                pattSizeBar.Value++;
            }
            DrawTape();
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            // The named mutex is visible across processes. WaitOne(0) tries to take it without
            // waiting; false means another running instance holds it, so this form closes at once.
            mutex = new Mutex(false, "MaskingTape");
            if (!this.mutex.WaitOne(0, false))
            {
                Close();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dataNoSaved == true)
            {
                // Same prompt as the exit menu. Closing is never cancelled here, and answering No
                // saves before the form goes.
                DialogResult result = MessageBox.Show("マスキングテープデーターが保存されていません。\r終了しますか？", "マステ保存警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    SaveData();
                }
            }
            mutex.Close();
        }

        private void StrDirectionComboBox_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            // Stores the text gradation direction into the face chosen in the combo. With no face
            // selected (-1) nothing is stored, but the tape is still rebuilt and redrawn.
            switch (faceCombo.SelectedIndex)
            {
                case 0:
                    allData.TGradeDirection = strDirectionComboBox.SelectedIndex;
                    break;

                case 1:
                    overData.TGradeDirection = strDirectionComboBox.SelectedIndex;
                    break;

                case 2:
                    underData.TGradeDirection = strDirectionComboBox.SelectedIndex;
                    break;
            }
            DivergeOfFaceDataSet();
            DrawTape();
        }

        private void RotateUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            // Only the face chosen in the combo takes the new rotation, and no redraw happens
            // here. When OpenData sets rotateUpDown.Value to a new value this also runs, writing
            // into the face the combo shows at that moment.
            if (faceCombo.SelectedIndex == 0)
            {
                allData.pattRotate = (float)rotateUpDown.Value * -1.0F;
            }
            if (faceCombo.SelectedIndex == 1)
            {
                overData.pattRotate = (float)rotateUpDown.Value * -1.0F;
            }
            if (faceCombo.SelectedIndex == 2)
            {
                underData.pattRotate = (float)rotateUpDown.Value * -1.0F;
            }
        }

        /// <summary>
        /// Standard disposal pattern: when disposing is true, the components held by the container
        /// are released, then the base class frees the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
