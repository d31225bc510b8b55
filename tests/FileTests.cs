/*
 * End-to-end tests that drive the running app through its menu items, controls and modal dialogs.
 * Each test runs inside Ui.Run, builds one or more App instances, and registers answers for file
 * dialogs, message boxes or forms before clicking the item that raises them. It then checks
 * TapeData and FaceData fields and sheet pixels. Save and open round trips compare public fields
 * by reflection against a snapshot taken before the first App is disposed, and the print test
 * watches a PDF folder for newly written files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MaskingTape.Tests
{
    public class FileTests
    {
        /// <summary>
        /// Returns a fresh path in a shared temp folder; only the folder is created here, not the
        /// file. The GUID in "N" format is 32 hex digits, so paths never clash between tests.
        /// </summary>
        private static string NewPath(string extension)
        {
            string folder = Path.Combine(Path.GetTempPath(), "mt-files");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// The dialog answer is registered before the click that opens the dialog, the same order
        /// every helper and test keeps.
        /// </summary>
        private static void Save(App app, string path)
        {
            Ui.AnswerFileDialog(app.Get<SaveFileDialog>("dataSaveFileDialog"), path);
            app.Click("データ保存ToolStripMenuItem");
        }

        private static void Open(App app, string path)
        {
            Ui.AnswerFileDialog(app.Get<OpenFileDialog>("dataOpenFileDialog"), path);
            app.Click("開くToolStripMenuItem");
        }

        /// <summary>A two-tone design whose faces differ, with a text stamp on the upper face.</summary>
        private static void MakeTwoToneDesign(App app)
        {
            // Sets every choice first and rebuilds the design only at the end, so the saved or
            // compared state includes all of them.
            app.Get<NumericUpDown>("widthNumeric").Value = 18;
            app.Get<NumericUpDown>("lengthNumeric").Value = 40;
            app.Click("twotoneRadioButton");
            app.Click("oneCheckBox");
            app.PickColor("underColorButton", Color.FromArgb(10, 120, 30));
            app.Click("patternCheckBox");
            app.ClickListItem("patternListBox2", 1);
            app.Click("upButton");
            app.Click("strDeleteCheckBox");
            app.Get<TextBox>("textBox").Text = "OVER";
            app.Click("shadowCheckBox");
            app.Get<ComboBox>("faceCombo").SelectedIndex = 2;
            app.Click("gradetionCheckBox");
            // The open test later expects a yellowish lower-face pixel on the sheet after
            // reopening, which comes from this colour.
            app.PickColor("picGradeColor1Button", Color.Yellow);
            app.Click("remakeButton");
        }

        /// <summary>
        /// Compares every public field with object.Equals, using the field name as the failure
        /// message. The font is compared by name, point size and style instead. PointF fields are
        /// not compared here, so positions are checked separately where a test needs them.
        /// </summary>
        private static void SameFaces(FaceData expected, FaceData actual)
        {
            foreach (var field in typeof(FaceData).GetFields())
            {
                if (field.Name == "TStrFont") continue;
                if (field.FieldType == typeof(PointF)) continue;
                // Static Equals treats two nulls as equal and compares boxed value-type fields by
                // value.
                Assert.True(Equals(field.GetValue(expected), field.GetValue(actual)), field.Name);
            }
            Assert.Equal(expected.TStrFont.Name, actual.TStrFont.Name);
            Assert.Equal(expected.TStrFont.SizeInPoints, actual.TStrFont.SizeInPoints);
            Assert.Equal(expected.TStrFont.Style, actual.TStrFont.Style);
        }

        /// <summary>
        /// Unlike SameFaces, no field is skipped.
        /// </summary>
        private static void SameTape(TapeData expected, TapeData actual)
        {
            foreach (var field in typeof(TapeData).GetFields())
                Assert.True(Equals(field.GetValue(expected), field.GetValue(actual)), field.Name);
        }

        /// <summary>
        /// Snapshots the field values at the moment of the call into a new instance.
        /// Reference-typed fields are shared with the source, not cloned.
        /// </summary>
        private static TapeData Copy(TapeData tape)
        {
            var copy = new TapeData();
            foreach (var field in typeof(TapeData).GetFields()) field.SetValue(copy, field.GetValue(tape));
            return copy;
        }

        [Fact]
        public void NewReturnsToTheDefaultsOfAFreshStart()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    MakeTwoToneDesign(app);
                    app.Click("新規ToolStripMenuItem");
                    // A second freshly started App is the reference for the defaults, so no
                    // default values are written into the test.
                    using (var fresh = new App())
                    {
                        SameTape(fresh.Get<TapeData>("tapeData"), app.Get<TapeData>("tapeData"));
                        foreach (var face in new[] { "allData", "overData", "underData" })
                            SameFaces(fresh.Get<FaceData>(face), app.Get<FaceData>(face));
                        Assert.Equal(0, app.Get<ComboBox>("faceCombo").SelectedIndex);
                        // Reading 185,220,225 at sheet point (10,7) shows the sheet was redrawn
                        // with the default strip.
                        Assert.Equal(Color.FromArgb(185, 220, 225).ToArgb(), app.Sheet(10, 7).ToArgb());
                    }
                }
            });
        }

        [Fact]
        public void SavedTwoToneDesignOpensWithEveryFaceAsSaved()
        {
            Ui.Run(() =>
            {
                string path = NewPath(".mtp");
                TapeData tape;
                FaceData all, over, under;
                using (var app = new App())
                {
                    MakeTwoToneDesign(app);
                    Save(app, path);
                    // The box shows only the file name, not the full path.
                    Assert.Equal(Path.GetFileName(path), app.Get<ToolStripTextBox>("fileNameTextBox").Text);
                    tape = Copy(app.Get<TapeData>("tapeData"));
                    // Faces are kept by reference, while the tape data is snapshotted with Copy.
                    all = app.Get<FaceData>("allData");
                    over = app.Get<FaceData>("overData");
                    under = app.Get<FaceData>("underData");
                }
                using (var app = new App())
                {
                    Open(app, path);
                    SameTape(tape, app.Get<TapeData>("tapeData"));
                    SameFaces(all, app.Get<FaceData>("allData"));
                    SameFaces(over, app.Get<FaceData>("overData"));
                    SameFaces(under, app.Get<FaceData>("underData"));
                    Assert.Equal("OVER", app.Get<FaceData>("overData").TStr);
                    // MakeTwoToneDesign clicks this box once, so a checked box shows that the
                    // setting came back from the file.
                    Assert.True(app.Get<CheckBox>("oneCheckBox").Checked);
                    // the sheet shows the reopened design: lower face gradient from yellow
                    Color lower = app.Sheet(1, 7);
                    // A loose yellow test (R and G above 200, B below 80) rather than an exact
                    // colour, because the pixel lies on a gradient.
                    Assert.True(lower.R > 200 && lower.G > 200 && lower.B < 80, lower.ToString());
                    // text typed now goes to the upper face, the one being edited
                    app.Get<TextBox>("textBox").Text = "EDITED";
                    Assert.Equal("EDITED", app.Get<FaceData>("overData").TStr);
                }
            });
        }

        [Fact]
        public void DesignSavedAfterDrawingTheSheetOpensAsSaved()
        {
            Ui.Run(() =>
            {
                string path = NewPath(".mtp");
                TapeData tape;
                using (var app = new App())
                {
                    app.Click("strDeleteCheckBox");
                    app.Get<TextBox>("textBox").Text = "SHEET";
                    app.Click("remakeButton");
                    app.Click("drawButton");
                    Save(app, path);
                    tape = Copy(app.Get<TapeData>("tapeData"));
                }
                using (var app = new App())
                {
                    Open(app, path);
                    SameTape(tape, app.Get<TapeData>("tapeData"));
                    Assert.Equal("SHEET", app.Get<FaceData>("allData").TStr);
                    // the stamp is back on the designed strip
                    Assert.Equal(0f, app.Get<FaceData>("allData").LU.Y);
                    bool ink = false;
                    // Samples 80 points from x=5 to x<25 along y=7.5 and looks for any red channel
                    // below 100. The default face red is 185, so such a pixel counts as stamp ink.
                    for (float x = 5; x < 25; x += 0.25f) ink |= app.Sheet(x, 7.5f).R < 100;
                    Assert.True(ink);
                }
            });
        }

        [Fact]
        public void SavedDesignWithAPictureOpensAfterNewWithThePictureOnTheSheet()
        {
            Ui.Run(() =>
            {
                string path = NewPath(".mtp");
                using (var app = new App())
                {
                    var dialog = app.Get<OpenFileDialog>("picOpenFileDialog");
                    // Starts the picture dialog in an empty folder taken from DesignTests before
                    // it is answered with the 300 by 100 picture.
                    dialog.InitialDirectory = DesignTests.EmptyFolder();
                    app.Click("picDeleteRadioButton");
                    Ui.AnswerFileDialog(dialog, DesignTests.RedBluePicture(300, 100));
                    app.Click("pictureLoadButton");
                    Save(app, path);
                    // After New, the point (5,7) is no longer reddish, so the later reddish
                    // reading can only come from the opened file.
                    app.Click("新規ToolStripMenuItem");
                    Assert.False(DesignTests.Reddish(app.Sheet(5, 7)));
                    // Any message box raised during the following Open is answered No.
                    Ui.AnswerMessageBox(DialogResult.No);
                    Open(app, path);
                    Assert.True(DesignTests.Reddish(app.Sheet(5, 7)));
                    Assert.True(app.Get<FaceData>("allData").PicEnabled);
                }
            });
        }

        [Fact]
        public void FileThatIsNotATapeFileShowsTheCompatibilityWarning()
        {
            Ui.Run(() =>
            {
                string path = NewPath(".mtp");
                // Plain text that is not tape data, written with the expected extension.
                File.WriteAllText(path, "これはテープのデータではありません");
                using (var app = new App())
                {
                    string message = null;
                    // The callback captures the message text for the StartsWith check below.
                    Ui.AnswerMessageBox(DialogResult.OK, (caption, text) => message = text);
                    Open(app, path);
                    Assert.StartsWith("テープデーターの互換性がありません。", message);
                    // Width 15 is the default tape width, so the failed open left the tape data
                    // unchanged and the form stays open.
                    Assert.Equal(15f, app.Get<TapeData>("tapeData").width);
                    Assert.True(app.Form.Visible);
                }
            });
        }

        [Fact]
        public void OpeningWithUnsavedChangesAsksToSaveFirst()
        {
            Ui.Run(() =>
            {
                string saved = NewPath(".mtp"), asked = NewPath(".mtp");
                using (var app = new App())
                {
                    // Saving first gives a real file to open, and the two-tone change after it
                    // leaves unsaved changes.
                    Save(app, saved);
                    app.Click("twotoneRadioButton");
                    app.Click("remakeButton");
                    string caption = null;
                    // Yes to the confirmation leads to the save dialog, which is answered with a
                    // second path. The file that exists there afterwards shows that the save
                    // happened before the open.
                    Ui.AnswerMessageBox(DialogResult.Yes, (c, t) => caption = c);
                    Ui.AnswerFileDialog(app.Get<SaveFileDialog>("dataSaveFileDialog"), asked);
                    Open(app, saved);
                    Assert.Equal("保存確認", caption);
                    Assert.True(File.Exists(asked));
                    // Expects paintSelect 0 from the file saved before the two-tone click.
                    Assert.Equal(0, app.Get<TapeData>("tapeData").paintSelect);
                }
            });
        }

        [Fact]
        public void ImageSaveWritesTheSheetImage()
        {
            Ui.Run(() =>
            {
                // a folder of its own: Mono's file dialog makes thumbnails of listed images on a
                // thread that can deadlock with a dialog closed at once
                string folder = Path.Combine(Path.GetTempPath(), "mt-image-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                string path = Path.Combine(folder, "sheet.png");
                using (var app = new App())
                {
                    app.Click("remakeButton");
                    app.Get<SaveFileDialog>("picSaveFileDialog").InitialDirectory = folder;
                    Ui.AnswerFileDialog(app.Get<SaveFileDialog>("picSaveFileDialog"), path);
                    app.Click("画像保存ToolStripMenuItem1");
                    using (var saved = new Bitmap(path))
                    {
                        // The written image has the same size as the image shown in DrawShowBox,
                        // and pixel (59,47) has the default face colour.
                        Assert.Equal(app.Get<PictureBox>("DrawShowBox").Image.Size, saved.Size);
                        Assert.Equal(Color.FromArgb(185, 220, 225).ToArgb(), saved.GetPixel(59, 47).ToArgb());
                    }
                    // the image is not the design: closing still asks to save it
                    string caption = null;
                    // Answered Yes, the close proceeds. The captured caption shows that the prompt
                    // appeared.
                    Ui.AnswerMessageBox(DialogResult.Yes, (c, t) => caption = c);
                    app.Form.Close();
                    Assert.Equal("マステ保存警告", caption);
                }
            });
        }

        /// <summary>
        /// An empty array when the folder is absent keeps the Except calls working.
        /// </summary>
        private static string[] Printed() =>
            Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];

        /// <summary>
        /// Uses $HOME/PDF, falling back to /root when HOME is unset.
        /// </summary>
        private static readonly string PdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        /// <summary>
        /// Polls up to 100 times with 300 ms pauses, about 30 seconds in all. It returns the first
        /// PDF not listed in before, or null if none appears.
        /// </summary>
        private static string WaitForNewPdf(string[] before)
        {
            for (int i = 0; i < 100; i++)
            {
                var added = Printed().Except(before).ToArray();
                if (added.Length > 0) return added[0];
                Thread.Sleep(300);
            }
            return null;
        }

        /// <summary>
        /// Handles only Form2 windows; returning false leaves any other form to other answers.
        /// First throws if no button carries the given text.
        /// </summary>
        private static void AnswerPreview(string buttonText) =>
            Ui.Answer(form =>
            {
                if (!(form is Form2)) return false;
                form.Controls.OfType<Button>().First(b => b.Text == buttonText).PerformClick();
                return true;
            });

        /// <summary>
        /// Recognises the print dialog by its runtime type name and presses its accept button.
        /// </summary>
        private static void AnswerPrintDialog() =>
            Ui.Answer(form =>
            {
                if (form.GetType().Name != "DialogForm") return false;
                ((Button)form.AcceptButton).PerformClick();
                return true;
            });

        [Fact]
        public void PrintPreviewOkPrintsToThePdfPrinterAndCancelPrintsNothing()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var before = Printed();
                    // The cancel pass only checks the preview label. Because before is taken ahead
                    // of it, the Single check below proves that cancel wrote no PDF and the OK
                    // pass wrote exactly one.
                    AnswerPreview("キャンセル");
                    app.Click("印刷プレビューToolStripMenuItem");
                    Assert.Equal("横", app.Get<Form2>("printForm").label10.Text);

                    AnswerPreview("印刷");
                    AnswerPrintDialog();
                    app.Click("印刷プレビューToolStripMenuItem");
                    string pdf = WaitForNewPdf(before);
                    Assert.NotNull(pdf);
                    Assert.Single(Printed().Except(before));

                    // Refreshed so the direct print is judged only by the file it adds.
                    before = Printed();
                    AnswerPrintDialog();
                    app.Click("印刷ToolStripMenuItem");
                    Assert.NotNull(WaitForNewPdf(before));
                }
            });
        }
    
        [Fact]
        public void ExitWithUnsavedChangesAsksAndNoSavesFirst()
        {
            Ui.Run(() =>
            {
                string path = NewPath(".mtp");
                using (var app = new App())
                {
                    app.Click("twotoneRadioButton");
                    app.Click("remakeButton");
                    string caption = null;
                    // At this prompt No leads to saving: the armed save dialog writes the file,
                    // and then the form is disposed.
                    Ui.AnswerMessageBox(DialogResult.No, (c, t) => caption = c);
                    Ui.AnswerFileDialog(app.Get<SaveFileDialog>("dataSaveFileDialog"), path);
                    app.Click("終了ToolStripMenuItem");
                    Assert.Equal("マステ保存警告", caption);
                    Assert.True(File.Exists(path));
                    Assert.True(app.Form.IsDisposed);
                }
            });
        }

        [Fact]
        public void CloseBoxWithUnsavedChangesAsksAndYesEndsWithoutSaving()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    app.Click("remakeButton");
                    string caption = null;
                    bool saveAsked = false;
                    Ui.AnswerMessageBox(DialogResult.Yes, (c, t) => caption = c);
                    // Records any save dialog and cancels it, so the test can show that Yes at the
                    // close prompt ends without asking to save.
                    Ui.Answer(form =>
                    {
                        if (!Ui.IsFormOf(app.Get<SaveFileDialog>("dataSaveFileDialog"), form)) return false;
                        saveAsked = true;
                        form.DialogResult = DialogResult.Cancel;
                        return true;
                    });
                    app.Form.Close();
                    Assert.Equal("マステ保存警告", caption);
                    Assert.False(saveAsked);
                    Assert.True(app.Form.IsDisposed);
                }
            });
        }
    
        [Fact]
        public void PageSetupMenuShowsThePageSetupDialog()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var dialog = app.Get<PageSetupDialog>("pageSetupDialog");
                    bool shown = false;
                    Ui.Answer(form =>
                    {
                        // Matches only the page setup dialog's own window, answers OK and notes
                        // that it appeared.
                        if (!Ui.IsFormOf(dialog, form)) return false;
                        shown = true;
                        form.DialogResult = DialogResult.OK;
                        return true;
                    });
                    app.Click("用紙設定ToolStripMenuItem");
                    Assert.True(shown);
                    // The dialog must be bound to the app's own PrintDocument instance, not to a
                    // copy.
                    Assert.Same(app.Get<System.Drawing.Printing.PrintDocument>("printDocument"), dialog.Document);
                }
            });
        }
    }
}
