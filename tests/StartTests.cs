using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MaskingTape.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTheDefaultStripOnTheSheet()
        {
            Ui.Run(() =>
            {
                using (var app = new App())
                {
                    Assert.True(app.Form.Visible);
                    Assert.True(app.Get<Panel>("toolPanel").Visible);
                    Assert.Equal(3, app.Get<MenuStrip>("menuStrip1").Items.Count - 2);
                    // default tape: 30 x 15 mm, whole face 185,220,225
                    Assert.Equal(Color.FromArgb(185, 220, 225).ToArgb(), app.Sheet(10, 7).ToArgb());
                    // the strip is repeated along the sheet row, and the gap below it is left clear
                    Assert.Equal(Color.FromArgb(185, 220, 225).ToArgb(), app.Sheet(45, 7).ToArgb());
                    Assert.Equal(0, app.Sheet(10, 16).A);
                }
            });
        }
    }
}
