/*
 * Builds a small fixed-size about dialog in the constructor. Two labels show the product name and
 * version read from Application, and one OK button closes the dialog. Both texts are read once
 * when the form is created, so a dialog kept alive keeps showing the values from that moment.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MaskingTape
{
    /// <summary>
    /// バージョン情報：製品名とバージョンを表示し、OKで閉じる
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label productLabel;
        private Label versionLabel;
        private Button okButton;

        public AboutBox1()
        {
            this.productLabel = new Label();
            this.versionLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            //
            // productLabel
            //
            this.productLabel.AutoSize = true;
            this.productLabel.Location = new Point(20, 20);
            this.productLabel.Name = "productLabel";
            this.productLabel.Text = Application.ProductName;
            //
            // versionLabel
            //
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new Point(20, 48);
            this.versionLabel.Name = "versionLabel";
            // ProductVersion comes from the assembly's version attributes, so this label follows
            // the build and needs no edit here.
            this.versionLabel.Text = "バージョン " + Application.ProductVersion;
            //
            // okButton
            //
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(180, 80);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(80, 26);
            this.okButton.Text = "OK";
            //
            // AboutBox1
            //
            this.AcceptButton = this.okButton;
            // Because the same button is both AcceptButton and CancelButton, Enter and Esc both
            // press okButton, so the dialog returns DialogResult.OK either way.
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(280, 120);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            // CenterParent takes effect when the dialog is shown modally with an owner form.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
