/*
 * UI tests drive the main form through App, looking up controls, dialogs and the FaceData and
 * TapeData objects by name. They then compare colours read from the sheet at millimetre positions.
 * Each test builds its own App inside Ui.Run and disposes it. Each dialog is answered with
 * Ui.Answer, AnswerFileDialog, AnswerMessageBox or AnswerCommonDialog before the click that opens
 * it. Colours are matched exactly through Same, or loosely through Reddish and inline ranges, and
 * StripHas searches a band of rows for any pixel that matches. Picture files are written under a
 * temp folder made fresh for each run.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MaskingTape.Tests
{
    public class DesignTests
    {
        /// <summary>
        /// The colours a fresh app paints the upper and lower faces with; tests compare against
        /// them where no colour was picked.
        /// </summary>
        private static readonly Color AllColor = Color.FromArgb(185, 220, 225);
        private static readonly Color UnderColor = Color.FromArgb(255, 225, 240);

        /// <summary>
        /// Comparing ToArgb values makes Color.Blue equal to FromArgb(0, 0, 255), which
        /// Color.Equals would not, since it also compares whether the colour is named.
        /// </summary>
        private static void Same(Color expected, Color actual) => Assert.Equal(expected.ToArgb(), actual.ToArgb());

        /// <summary>Whether some pixel of the first strip between y0 and y1 mm is near the colour.</summary>
        private static bool StripHas(App app, float y0, float y1, Func<Color, bool> match, float length = 30)
        {
            // Steps are 0.25 mm in both directions, and y1 and length − 0.5 are exclusive, so the
            // 0.5 mm margins keep the scan off the strip's left and right ends. For example, y0 =
            // 0.2, y1 = 7.3 and length 30 scan 29 rows of 116 columns, from x = 0.5 to x = 29.25.
            for (float y = y0; y < y1; y += 0.25f)
                for (float x = 0.5f; x < length - 0.5f; x += 0.25f)
                    if (match(app.Sheet(x, y))) return true;
            return false;
        }

        /// <summary>
        /// A range rather than one value: (220,0,0) and (200,0,0) pass, but (180,0,0) fails because
        /// R must exceed 180.
        /// </summary>
        internal static bool Reddish(Color c) => c.R > 180 && c.G < 80 && c.B < 80;

        [Fact]
        public void WidthAndLengthRedrawTheStripAtTheNewSize()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Get<NumericUpDown>("widthNumeric").Value = 20;
                    app.Get<NumericUpDown>("lengthNumeric").Value = 40;
                    app.Click("remakeButton");
                    var strip = app.Get<PictureBox>("FRpictureBox").BackgroundImage;
                    // The 40 × 20 mm strip comes out at 157 × 78 pixels, about 3.9 pixels per mm
                    // along each side.
                    Assert.Equal(new Size(157, 78), strip.Size);
                    // 18 mm is still inside the 20 mm wide strip, so the pixel there keeps the
                    // default upper colour.
                    Same(AllColor, app.Sheet(10, 18));
                    // the next, empty strip starts 2 mm below
                    Assert.Equal(0, app.Sheet(10, 21).A);
                    // 21 mm falls in the 20–22 mm gap and has alpha 0; 23 mm lies inside the empty
                    // next strip, which is white rather than transparent.
                    Same(Color.White, app.Sheet(10, 23));
                }
            });
        }

        [Fact]
        public void ColourButtonsColourTheFrameAndBothFaces()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.PickColor("lineColorSetButton", Color.Blue);
                    Same(Color.Blue, app.Get<Panel>("lineColorPanel").BackColor);
                    app.PickColor("allColorButton", Color.FromArgb(200, 0, 0));
                    app.Click("remakeButton");
                    Same(Color.FromArgb(200, 0, 0), app.Sheet(10, 7));
                    // The band from −0.3 to 0.3 mm straddles the strip's top edge; a bluish pixel
                    // there is taken as the frame line, so the check is loose (B above 150, R
                    // below 100).
                    Assert.True(StripHas(app, -0.3f, 0.3f, c => c.B > 150 && c.R < 100));

                    app.Click("twotoneRadioButton");
                    app.PickColor("underColorButton", Color.FromArgb(0, 150, 0));
                    app.Click("remakeButton");
                    // With the default half split of the 15 mm strip at 7.5 mm, 3 mm lies on the
                    // upper face and 12 mm on the lower.
                    Same(Color.FromArgb(200, 0, 0), app.Sheet(10, 3));
                    Same(Color.FromArgb(0, 150, 0), app.Sheet(10, 12));

                    // a cancelled dialog keeps the colour
                    Ui.Answer(f => { if (f.GetType().Name != "DialogForm") return false; f.DialogResult = DialogResult.Cancel; return true; });
                    // The handler is set up before the click that opens the colour dialog. It
                    // cancels the first form named DialogForm and lets other forms pass.
                    app.Click("allColorButton");
                    Same(Color.FromArgb(200, 0, 0), app.Get<Panel>("allFaceColorPanel").BackColor);
                }
            });
        }

        [Fact]
        public void OneAndTwoTonesSplitTheStripAtTheChosenPart()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Click("twotoneRadioButton");
                    // Choosing two tones moves faceCombo to index 1, the upper face;
                    // allRadioButton later puts it back to 0.
                    Assert.Equal(1, app.Get<ComboBox>("faceCombo").SelectedIndex);
                    app.Click("remakeButton");
                    // Half of 15 mm is 7.5, so the colour changes between 7 and 8 mm.
                    Same(AllColor, app.Sheet(10, 7));
                    Same(UnderColor, app.Sheet(10, 8));

                    app.Click("oneCheckBox");
                    app.Click("remakeButton");
                    // oneCheckBox moves the split to 5 mm, a third of 15, and unticks
                    // halfCheckBox.
                    Assert.False(app.Get<CheckBox>("halfCheckBox").Checked);
                    Same(AllColor, app.Sheet(10, 4.5f));
                    Same(UnderColor, app.Sheet(10, 5.5f));

                    app.Click("twoCheckBox");
                    app.Click("remakeButton");
                    // twoCheckBox moves the split to 10 mm, two thirds of 15.
                    Same(AllColor, app.Sheet(10, 9.5f));
                    Same(UnderColor, app.Sheet(10, 10.5f));

                    // clicking the checked split again keeps it
                    app.Click("twoCheckBox");
                    Assert.True(app.Get<CheckBox>("twoCheckBox").Checked);

                    app.Click("allRadioButton");
                    Assert.Equal(0, app.Get<ComboBox>("faceCombo").SelectedIndex);
                    app.Click("remakeButton");
                    // Back on one colour, 12 mm, which was in the lower face, shows the upper
                    // colour again.
                    Same(AllColor, app.Sheet(10, 12));
                }
            });
        }

        [Fact]
        public void PatternShowsTheRecolouredTileOnTheChosenFaceOnly()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Click("twotoneRadioButton");
                    app.Click("patternCheckBox");
                    app.ClickListItem("patternListBox2", 0);
                    app.PickColor("frontPatternColorButton", Color.FromArgb(220, 0, 0));
                    app.Click("remakeButton");
                    // The upper face covers 0–7.5 mm, and both bands keep clear of the split and
                    // the edges, so red must appear above the split and nowhere below it.
                    Assert.True(StripHas(app, 0.2f, 7.3f, Reddish));
                    Assert.False(StripHas(app, 7.7f, 14.8f, Reddish));
                    // The observed numbers are: patternListBox2 item 0 gives 100, patternListBox3
                    // item 1 gives 201, and patternListBox item 1 gives 1.
                    Assert.Equal(100, app.Get<FaceData>("overData").patternNo);

                    app.ClickListItem("patternListBox3", 1);
                    Assert.Equal(201, app.Get<FaceData>("overData").patternNo);
                    app.ClickListItem("patternListBox", 1);
                    Assert.Equal(1, app.Get<FaceData>("overData").patternNo);

                    app.Click("upButton");
                    app.Click("upButton");
                    // Each upButton press adds 0.1 to pattSize and downButton takes 0.1 off, so
                    // two presses from the starting 0.4 reach 0.6.
                    Assert.Equal(0.6f, app.Get<FaceData>("overData").pattSize);
                    app.Click("downButton");
                    Assert.Equal(0.5f, app.Get<FaceData>("overData").pattSize);
                    app.Get<NumericUpDown>("rotateUpDown").Value = 30;
                    // A rotation of 30 in rotateUpDown is stored negated, as −30.
                    Assert.Equal(-30f, app.Get<FaceData>("overData").pattRotate);
                    // Only the upper face took the pattern; the lower face's flag stays off.
                    Assert.False(app.Get<FaceData>("underData").patternEnabled);
                }
            });
        }

        [Fact]
        public void GradientRunsBetweenItsTwoColours()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Click("gradetionCheckBox");
                    // Direction index 0 runs left to right, from colour 1 at the left end to
                    // colour 2 at the right.
                    app.Get<ComboBox>("gradetionDirectionComboBox").SelectedIndex = 0;
                    app.PickColor("picGradeColor1Button", Color.Red);
                    app.PickColor("picGradeColor2Button", Color.Blue);
                    Same(Color.Blue, app.Get<Panel>("gradetionColor2Panel").BackColor);
                    app.Click("remakeButton");
                    // 1 mm and 29 mm lie near the ends of the 30 mm strip; the colours blend along
                    // the way, so each end is checked against a range.
                    Color left = app.Sheet(1, 7), right = app.Sheet(29, 7);
                    Assert.True(left.R > 200 && left.B < 60, left.ToString());
                    Assert.True(right.B > 200 && right.R < 60, right.ToString());

                    // the lower face of a two-tone strip, top to bottom
                    app.Click("twotoneRadioButton");
                    app.Get<ComboBox>("faceCombo").SelectedIndex = 2;
                    app.Click("gradetionCheckBox");
                    // Direction index 1 runs top to bottom, checked inside the lower face from 7.5
                    // to 15 mm.
                    app.Get<ComboBox>("gradetionDirectionComboBox").SelectedIndex = 1;
                    app.PickColor("picGradeColor1Button", Color.Lime);
                    app.PickColor("picGradeColor2Button", Color.Yellow);
                    app.Click("remakeButton");
                    // 7.8 mm lies just below the split and 14.7 mm just above the bottom edge;
                    // Lime is (0,255,0) and Yellow is (255,255,0), so only red tells the two ends
                    // apart.
                    Color top = app.Sheet(15, 7.8f), bottom = app.Sheet(15, 14.7f);
                    Assert.True(top.G > 200 && top.R < 60, top.ToString());
                    Assert.True(bottom.G > 200 && bottom.R > 200, bottom.ToString());
                    // The upper face keeps its plain colour and its gradient flag stays off, so
                    // the gradient was applied to the lower face only.
                    Same(AllColor, app.Sheet(15, 3));
                    Assert.False(app.Get<FaceData>("overData").gradeEnabled);
                }
            });
        }

        [Fact]
        public void PictureTabPaintsAfterTheGradientIsTickedAndUnticked()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var box = app.Get<PictureBox>("pictureImgBox");
                    using (var shot = new Bitmap(box.Width, box.Height))
                    {
                        app.PickColor("picGradeColor1Button", Color.Red);
                        app.Click("gradetionCheckBox");
                        app.Get<TabControl>("tabControl").SelectedTab = app.Get<TabPage>("picTabPage");
                        box.DrawToBitmap(shot, new Rectangle(Point.Empty, box.Size));
                        // With the gradient ticked and colour 1 red, the pixel 3 px in at half
                        // height reads reddish.
                        Assert.True(Reddish(shot.GetPixel(3, box.Height / 2)));
                        app.Click("gradetionCheckBox");
                        app.Get<TabControl>("tabControl").SelectedTab = app.Get<TabPage>("picTabPage");
                        // The second capture, taken after the gradient is unticked, has no assert;
                        // the test passes if painting does not throw.
                        box.DrawToBitmap(shot, new Rectangle(Point.Empty, box.Size));
                    }
                }
            });
        }

        /// <summary>
        /// Computed once for the class; the GUID keeps each run's pictures apart from other runs.
        /// </summary>
        private static readonly string RunFolder = Path.Combine(Path.GetTempPath(), "mt-" + Guid.NewGuid().ToString("N"));

        /// <summary>An empty folder for the picture dialog to open in (Mono lists images with thumbnails).</summary>
        internal static string EmptyFolder()
        {
            string folder = Path.Combine(RunFolder, "empty");
            // CreateDirectory does nothing when the folder already exists, so repeated calls
            // return the same folder.
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static string RedBluePicture(int w, int h)
        {
            // Writes a w × h PNG whose left w / 2 columns are red and the rest blue, and returns
            // its path. For odd w the blue half takes the extra column: w = 5 gives 2 red and 3
            // blue. The size in the name gives each size its own path.
            string folder = Path.Combine(RunFolder, "pictures");
            Directory.CreateDirectory(folder);
            // no image file name: Mono's file dialog makes thumbnails of listed images on a thread
            // that can deadlock with a dialog closed at once
            string path = Path.Combine(folder, "picture-" + w + "x" + h + ".pic");
            using (var bmp = new Bitmap(w, h))
            using (var g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(Brushes.Red, 0, 0, w / 2, h);
                g.FillRectangle(Brushes.Blue, w / 2, 0, w - w / 2, h);
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void PictureIsLoadedPlacedTurnedAndDeleted()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var dialog = app.Get<OpenFileDialog>("picOpenFileDialog");
                    dialog.InitialDirectory = EmptyFolder();
                    // pictureLoadButton is enabled once picDeleteRadioButton has been clicked.
                    app.Click("picDeleteRadioButton");
                    Assert.True(app.Get<Button>("pictureLoadButton").Enabled);

                    Ui.AnswerFileDialog(dialog, RedBluePicture(300, 100));
                    app.Click("pictureLoadButton");
                    // 300 x 100 kept in ratio on a 30 x 15 strip: 30 x 10 mm, centred
                    Assert.True(Reddish(app.Sheet(5, 7)));
                    Color right = app.Sheet(25, 7);
                    Assert.True(right.B > 200 && right.R < 60);
                    // (15 − 10) / 2 = 2.5, so the 10 mm picture spans 2.5–12.5 mm; at 1 mm, above
                    // it, the face colour remains.
                    Same(AllColor, app.Sheet(15, 1));
                    app.Click("picUpMoveButton");
                    app.Click("remakeButton");
                    // After picUpMoveButton and a remake, red reaches 1 mm while 13 mm shows the
                    // face colour, so the picture moved up.
                    Assert.True(Reddish(app.Sheet(5, 1)));
                    Same(AllColor, app.Sheet(5, 13));
                    app.Click("ratioCheckBox2");
                    app.Click("remakeButton");
                    // With ratioCheckBox2 clicked, red reaches 14 mm, past where the ratio-kept
                    // picture ended.
                    Assert.True(Reddish(app.Sheet(5, 14)));
                    app.Click("picLeftButton");
                    Assert.Equal(1, app.Get<FaceData>("allData").PicRotate);
                    app.Click("remakeButton");
                    // turned left: the left half of the picture now lies along the bottom
                    Assert.True(Reddish(app.Sheet(15, 13)));
                    Color topRow = app.Sheet(15, 2);
                    Assert.True(topRow.B > 200 && topRow.R < 60);
                    app.Click("picRegularButton");
                    app.Get<CheckBox>("autoCheckBox").Checked = true;
                    Ui.AnswerFileDialog(dialog, RedBluePicture(300, 100));
                    app.Click("pictureLoadButton");
                    // With autoCheckBox on, the 3:1 picture on a 15 mm strip gives 15 × 300 / 100
                    // = 45 mm.
                    Assert.Equal(45m, app.Get<NumericUpDown>("lengthNumeric").Value);
                    // a picture too wide for the longest strip gives the longest strip
                    Ui.AnswerFileDialog(dialog, RedBluePicture(3000, 100));
                    app.Click("pictureLoadButton");
                    // 3000 × 100 would need 15 × 30 = 450 mm; the length stops at 285 mm, and
                    // tapeData.length takes the same value.
                    Assert.Equal(285m, app.Get<NumericUpDown>("lengthNumeric").Value);
                    Assert.Equal(285f, app.Get<TapeData>("tapeData").length);
                    Assert.True(Reddish(app.Sheet(5, 7)));

                    app.Click("picDeleteRadioButton");
                    app.Click("remakeButton");
                    // Clicking picDeleteRadioButton again and remaking clears PicEnabled, and the
                    // face colour returns.
                    Assert.False(app.Get<FaceData>("allData").PicEnabled);
                    Same(AllColor, app.Sheet(5, 7));
                }
            });
        }

        [Fact]
        public void MissingPictureFileShowsTheWarning()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var dialog = app.Get<OpenFileDialog>("picOpenFileDialog");
                    dialog.InitialDirectory = EmptyFolder();
                    string path = RedBluePicture(20, 10);
                    app.Click("picDeleteRadioButton");
                    // the file goes away between the dialog and the load
                    Ui.Answer(form =>
                    {
                        if (form.GetType().Name != "DialogForm") return false;
                        ((ComboBox)Ui.Private(dialog, "fileNameComboBox")).Text = path;
                        ((Button)Ui.Private(dialog, "openSaveButton")).PerformClick();
                        // If the dialog did not close with OK, the handler returns false and the
                        // file is kept.
                        if (form.DialogResult != DialogResult.OK) return false;
                        File.Delete(path);
                        return true;
                    });
                    string caption = null;
                    // The message box is answered OK, and its caption is captured through the
                    // callback.
                    Ui.AnswerMessageBox(DialogResult.OK, (c, t) => caption = c);
                    app.Click("pictureLoadButton");
                    Assert.Equal("画像未確認警告", caption);
                    // After the failed load, PicFileName stays empty.
                    Assert.Equal("", app.Get<FaceData>("allData").PicFileName);
                }
            });
        }

        [Fact]
        public void TextStampIsDrawnWithItsFontFrameShadowAndGradient()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Click("strDeleteCheckBox");
                    // textBox is enabled once strDeleteCheckBox has been clicked; clicking it
                    // again at the end clears TStr.
                    Assert.True(app.Get<TextBox>("textBox").Enabled);
                    app.Get<TextBox>("textBox").Text = "MT";
                    var fontDialog = app.Get<FontDialog>("fontDialog");
                    // The font dialog's answer, a bold font and a red colour, is set up before the
                    // click that opens the dialog.
                    Ui.AnswerCommonDialog(() =>
                    {
                        fontDialog.Font = new Font(FontFamily.GenericSansSerif, 28, FontStyle.Bold);
                        fontDialog.Color = Color.FromArgb(220, 0, 0);
                    });
                    app.Click("fontSetButton");
                    Assert.Equal("太字", app.Get<TextBox>("fontStyleBox").Text);
                    app.Click("remakeButton");
                    Assert.True(StripHas(app, 0, 15, Reddish));

                    app.Click("frameCheckBox");
                    app.PickColor("frameColorButton", Color.Blue);
                    app.Click("shadowCheckBox");
                    app.PickColor("shdowColorButton", Color.Lime);
                    app.Get<NumericUpDown>("shadowNumeric").Value = 1;
                    app.Click("remakeButton");
                    // The blue frame and the lime shadow are each searched for anywhere in 0–15
                    // mm.
                    Assert.True(StripHas(app, 0, 15, c => c.B > 200 && c.R < 60 && c.G < 60));
                    Assert.True(StripHas(app, 0, 15, c => c.G > 200 && c.R < 60 && c.B < 60));
                    Assert.Equal(1f, app.Get<FaceData>("allData").TStrShadowDot);

                    app.Click("strGradetionCheckBox");
                    app.PickColor("strGradeColor1Button", Color.Yellow);
                    app.PickColor("strGradeColor2Button", Color.Yellow);
                    app.Get<ComboBox>("strDirectionComboBox").SelectedIndex = 1;
                    Assert.Equal(1, app.Get<FaceData>("allData").TGradeDirection);
                    // With both gradient colours yellow, the text is yellow from end to end and no
                    // red is left; these checks come without a click on remakeButton.
                    Assert.True(StripHas(app, 0, 15, c => c.R > 200 && c.G > 200 && c.B < 60));
                    Assert.False(StripHas(app, 0, 15, Reddish));

                    app.Click("strDeleteCheckBox");
                    app.Click("remakeButton");
                    Assert.Equal("", app.Get<FaceData>("allData").TStr);
                    // After deletion and a remake, no yellow text pixel remains.
                    Assert.False(StripHas(app, 0, 15, c => c.R > 200 && c.G > 200 && c.B < 60));
                }
            });
        }

        [Fact]
        public void DrawFillsTheSheetWithTheStripOneUnderAnother()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Click("twotoneRadioButton");
                    app.Click("remakeButton");
                    app.Click("drawButton");
                    // 200 mm hold 11 strips of 15 mm with 2 mm between them
                    for (int j = 0; j < 11; j++)
                    {
                        // Strip j starts at 17 × j mm (a 15 mm strip plus a 2 mm gap), so j = 10
                        // puts the upper face at 173 mm and the lower at 182 mm; a twelfth strip
                        // at 187 mm would end at 202 mm, beyond 200.
                        Same(AllColor, app.Sheet(10, 17 * j + 3));
                        Same(UnderColor, app.Sheet(10, 17 * j + 12));
                        Same(UnderColor, app.Sheet(150, 17 * j + 12));
                        // the strips run the sheet's long side, 285 mm
                        Same(UnderColor, app.Sheet(284, 17 * j + 12));
                    }
                }
            });
        }

        [Fact]
        public void TwoFacesKeepTheirOwnPatternAndText()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var face = app.Get<ComboBox>("faceCombo");
                    var text = app.Get<TextBox>("textBox");
                    app.Click("twotoneRadioButton");
                    app.Click("patternCheckBox");
                    app.ClickListItem("patternListBox", 1);
                    app.Click("strDeleteCheckBox");
                    text.Text = "UP";
                    app.Click("remakeButton");

                    face.SelectedIndex = 2;
                    // faceCombo index 2 shows the lower face's own settings: empty text and no
                    // pattern.
                    Assert.Equal("", text.Text);
                    Assert.False(app.Get<CheckBox>("patternCheckBox").Checked);
                    app.Click("patternCheckBox");
                    app.ClickListItem("patternListBox3", 0);
                    app.PickColor("frontPatternColorButton", Color.Blue);
                    app.Click("strDeleteCheckBox");
                    text.Text = "DN";
                    app.Click("frameCheckBox");
                    // Two upButton presses on the lower face take its pattSize from 0.4 to 0.6.
                    app.Click("upButton");
                    app.Click("upButton");

                    face.SelectedIndex = 1;
                    // Back on the upper face, pattSizeBar reads 0 for pattSize 0.4, and
                    // patternColor2Panel shows that face's black.
                    Assert.Equal(0, app.Get<ProgressBar>("pattSizeBar").Value);
                    Assert.Equal("UP", text.Text);
                    Assert.False(app.Get<CheckBox>("frameCheckBox").Checked);
                    Same(Color.Black, app.Get<Panel>("patternColor2Panel").BackColor);
                    face.SelectedIndex = 2;
                    Assert.Equal("DN", text.Text);
                    Assert.True(app.Get<CheckBox>("frameCheckBox").Checked);
                    Same(Color.Blue, app.Get<Panel>("patternColor2Panel").BackColor);

                    FaceData over = app.Get<FaceData>("overData"), under = app.Get<FaceData>("underData");
                    // Each face's FaceData keeps its own pattern number, text, frame flag, pattern
                    // colour blue byte and pattern size.
                    Assert.Equal(1, over.patternNo);
                    Assert.Equal(200, under.patternNo);
                    Assert.Equal("UP", over.TStr);
                    Assert.Equal("DN", under.TStr);
                    Assert.False(over.TStrFrameEnabled);
                    Assert.True(under.TStrFrameEnabled);
                    Assert.Equal(0, over.patternColor2Panel_B);
                    Assert.Equal(0.4f, over.pattSize);
                    Assert.Equal(0.6f, under.pattSize);
                    Assert.Equal(255, under.patternColor2Panel_B);
                }
            });
        }
    
        [Fact]
        public void RedrawingOnTheUpperFaceOfAOneColourTapeKeepsTheFacesApart()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Click("strDeleteCheckBox");
                    app.Get<TextBox>("textBox").Text = "ALL";
                    app.Get<ComboBox>("faceCombo").SelectedIndex = 1;
                    app.Click("remakeButton");
                    // Text typed on the one-colour tape goes to allData; switching faceCombo to 1
                    // before the remake leaves overData's text empty.
                    Assert.Equal("ALL", app.Get<FaceData>("allData").TStr);
                    Assert.Equal("", app.Get<FaceData>("overData").TStr);
                    Assert.Equal(7.5f, app.Get<FaceData>("overData").LD.Y);
                }
            });
        }
    }
}
