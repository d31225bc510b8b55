/*
 * Drives the main window the way a user would. Each window test runs its steps on the shared
 * window thread through Ui.Run, opens an App, clicks controls by their field names and checks what
 * shows: menu check marks, whether the panel is visible, where the panel sits and how big it is,
 * and pixels on the sheet. A modal window is answered by a timer registered with Ui.Answer before
 * the click that opens it. Time-based behaviour is checked by pumping messages with Wait. The last
 * test only reads the file beside the assembly.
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
    public class WindowTests
    {
        /// <summary>Lets the shrink timer run out, as when the mouse rests on the sheet.</summary>
        private static void Wait(int milliseconds)
        {
            // Wall-clock deadline; DoEvents lets this thread's Forms timers tick, which
            // Thread.Sleep alone would block, and the 20 ms sleep keeps the loop from spinning.
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void GridMenuTurnsTheSheetGridOffAndOn()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var sheet = app.Get<PictureBox>("DrawShowBox");
                    // the 10 mm grid line at 100 dpi
                    Func<Color> line = () => ((Bitmap)sheet.BackgroundImage).GetPixel(39, 500);
                    // Pixel 39 is 10 mm × 100 / 25.4 ≈ 39.37, truncated; it starts non-white, so
                    // the first click must whiten it and the second must restore it.
                    Assert.NotEqual(Color.White.ToArgb(), line().ToArgb());
                    app.Click("グリッド表示ToolStripMenuItem");
                    // Unchecked after one click, so the grid item starts checked.
                    Assert.False(app.Get<ToolStripMenuItem>("グリッド表示ToolStripMenuItem").Checked);
                    Assert.Equal(Color.White.ToArgb(), line().ToArgb());
                    app.Click("グリッド表示ToolStripMenuItem");
                    Assert.NotEqual(Color.White.ToArgb(), line().ToArgb());
                }
            });
        }

        [Fact]
        public void ToolPanelHidesAndTheMenuShowsItAgain()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var panel = app.Get<Panel>("toolPanel");
                    var menu = app.Get<ToolStripMenuItem>("設定ツール表示ToolStripMenuItem");
                    // The panel's own close button must both hide it and uncheck the menu item,
                    // which then toggles visibility on each click.
                    app.Click("toolExitButton");
                    Assert.False(panel.Visible);
                    Assert.False(menu.Checked);
                    app.Click("設定ツール表示ToolStripMenuItem");
                    Assert.True(panel.Visible);
                    Assert.True(menu.Checked);
                    app.Click("設定ツール表示ToolStripMenuItem");
                    Assert.False(panel.Visible);
                }
            });
        }

        [Fact]
        public void DockingButtonsPlaceAndShrinkThePanelAsTheCodeComputes()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    // Made active first, because the later steps compare the panel's behaviour
                    // against another active window.
                    app.Form.Activate();
                    Application.DoEvents();
                    var panel = app.Get<Panel>("toolPanel");
                    var sheet = app.Get<PictureBox>("DrawShowBox");
                    // MaximumSize is the open size; every shrunk size below keeps one dimension of
                    // it.
                    Size full = panel.MaximumSize;
                    int x = panel.Location.X;

                    app.Click("toolUpButton");
                    // Docked up, the panel sits at y 26 and shrinks to 30 high until the mouse
                    // enters it.
                    Assert.Equal(new Point(x, 26), panel.Location);
                    Assert.Equal(new Size(full.Width, 30), panel.Size);
                    Ui.Raise(panel, "OnMouseEnter", EventArgs.Empty);
                    Assert.Equal(full, panel.Size);

                    app.Click("toolLeftButton");
                    Assert.Equal(new Point(0, 26), panel.Location);
                    Ui.Raise(sheet, "OnMouseEnter", EventArgs.Empty);
                    // Entering the sheet starts the shrink; 1500 ms of pumping lets it finish to
                    // 15 wide.
                    Wait(1500);
                    Assert.Equal(new Size(15, full.Height), panel.Size);
                    Ui.Raise(panel, "OnMouseEnter", EventArgs.Empty);
                    Assert.Equal(full, panel.Size);

                    app.Click("toolRightButton");
                    // The panel's right edge sits 25 px inside the form: a 800-wide form and a
                    // 200-wide panel give x 575, and once shrunk to 15, x 760.
                    Assert.Equal(new Point(app.Form.Width - 25 - full.Width, 26), panel.Location);
                    Ui.Raise(sheet, "OnMouseEnter", EventArgs.Empty);
                    Wait(1500);
                    Assert.Equal(new Size(15, full.Height), panel.Size);
                    Assert.Equal(new Point(app.Form.Width - 25 - 15, 26), panel.Location);
                    // with another window active the panel keeps to this window's right edge, and opens
                    // at its full width inside it
                    using (var other = new Form { Width = 300, Height = 200 })
                    {
                        other.Show();
                        other.Activate();
                        Wait(1500);
                        Assert.Equal(new Point(app.Form.Width - 25 - 15, 26), panel.Location);
                        Ui.Raise(panel, "OnMouseEnter", EventArgs.Empty);
                        Assert.Equal(new Point(app.Form.Width - 25 - full.Width, 26), panel.Location);
                    }

                    Ui.Raise(panel, "OnMouseEnter", EventArgs.Empty);
                    // With rockButton pressed, resting on the sheet no longer shrinks the opened
                    // panel.
                    app.Click("rockButton");
                    Ui.Raise(sheet, "OnMouseEnter", EventArgs.Empty);
                    Wait(1500);
                    Assert.Equal(full, panel.Size);
                    Assert.Equal(26, panel.Location.Y);
                }
            });
        }

        [Fact]
        public void DraggingTheMoveLabelRunsItsHandler()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    var label = app.Get<Label>("moveLabel");
                    // The assert only shows the handler ran without closing the panel; an
                    // exception from it would surface through Raise and fail the test.
                    Ui.Raise(label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Assert.True(app.Get<Panel>("toolPanel").Visible);
                }
            });
        }

        [Fact]
        public void VersionMenuShowsTheAboutBoxAndOkClosesIt()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    string[] texts = null;
                    // Registered before the click, since the about box is answered from a timer
                    // while it is shown modally.
                    Ui.Answer(form =>
                    {
                        if (!(form is AboutBox1)) return false;
                        texts = form.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                        form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        return true;
                    });
                    app.Click("バージョン情報ToolStripMenuItem");
                    Assert.Contains(texts, t => t.StartsWith("バージョン "));
                    // OK must close the box, leaving no AboutBox1 among the open forms.
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AboutBox1);
                }
            });
        }

        [Fact]
        public void ManualIsShippedBesideTheProgram()
        {
            // The manual is looked for in the folder holding Form1's assembly.
            string folder = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            string manual = Path.Combine(folder, "マステ取説.pdf");
            Assert.True(File.Exists(manual));
            // A real PDF starts with the five ASCII bytes "%PDF-".
            byte[] head = File.ReadAllBytes(manual).Take(5).ToArray();
            Assert.Equal("%PDF-", System.Text.Encoding.ASCII.GetString(head));
        }
    }
}
