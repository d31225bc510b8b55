/*
 * Shows a fixed-size print preview dialog whose OK (印刷) and Cancel buttons only set DialogResult,
 * with a copies box limited to 1–99. label10, casseteLabel and the preview's Document get no value
 * here and are public for the owner to fill. OnVisibleChanged saves the document's PrintController
 * when the form appears and puts it back when the form hides. Nothing is saved unless a Document
 * is assigned before the form is shown.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MaskingTape
{
    /// <summary>
    /// 印刷プレビュー画面：OK(印刷)で印刷ダイアログへ、キャンセルで印刷しない
    /// </summary>
    public class Form2 : Form
    {
        public PrintPreviewControl printPreviewControl;
        public NumericUpDown copiesNumericUpDown;
        public Label label10;
        public Label casseteLabel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// Stays null until the form is shown with a Document; while it is null, hiding the form
        /// restores nothing.
        /// </summary>
        private PrintController printController;

        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The preview draws the document through a preview controller, and Mono's preview leaves
        /// that controller on the document, so Print would draw into the preview again: the
        /// document's own controller is kept while the form shows and put back when it hides.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            if (printPreviewControl.Document != null)
            {
                if (Visible)
                {
                    // Read at show time, before the preview draws, so this is the document's own
                    // controller.
                    printController = printPreviewControl.Document.PrintController;
                }
                else if (printController != null)
                {
                    printPreviewControl.Document.PrintController = printController;
                }
            }
            // The base call runs after the swap, so VisibleChanged handlers already see the
            // restored controller.
            base.OnVisibleChanged(e);
        }

        private void InitializeComponent()
        {
            this.printPreviewControl = new PrintPreviewControl();
            this.copiesNumericUpDown = new NumericUpDown();
            this.label10 = new Label();
            this.casseteLabel = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.copiesNumericUpDown)).BeginInit();
            this.SuspendLayout();
            //
            // printPreviewControl
            //
            this.printPreviewControl.Location = new Point(12, 12);
            this.printPreviewControl.Name = "printPreviewControl";
            this.printPreviewControl.Size = new Size(560, 400);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 426);
            this.label1.Name = "label1";
            this.label1.Text = "部数";
            //
            // copiesNumericUpDown
            //
            this.copiesNumericUpDown.Location = new Point(60, 422);
            this.copiesNumericUpDown.Minimum = 1;
            this.copiesNumericUpDown.Maximum = 99;
            this.copiesNumericUpDown.Name = "copiesNumericUpDown";
            this.copiesNumericUpDown.Size = new Size(50, 22);
            this.copiesNumericUpDown.Value = 1;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(130, 426);
            this.label2.Name = "label2";
            this.label2.Text = "用紙の向き";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new Point(210, 426);
            this.label10.Name = "label10";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(250, 426);
            this.label3.Name = "label3";
            this.label3.Text = "給紙";
            //
            // casseteLabel
            //
            this.casseteLabel.AutoSize = true;
            this.casseteLabel.Location = new Point(290, 426);
            this.casseteLabel.Name = "casseteLabel";
            //
            // okButton
            //
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(406, 420);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(80, 26);
            this.okButton.Text = "印刷";
            //
            // cancelButton
            //
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(492, 420);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(80, 26);
            this.cancelButton.Text = "キャンセル";
            //
            // Form2
            //
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(584, 458);
            this.Controls.Add(this.printPreviewControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.copiesNumericUpDown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.casseteLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "印刷プレビュー";
            ((System.ComponentModel.ISupportInitialize)(this.copiesNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
