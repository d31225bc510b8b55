namespace MaskingTape
{
    using System.Windows.Forms;
    using MaskingTape.Properties;

    public partial class Form1
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Form1.cs で宣言したコントロールとコンポーネントを作成し、イベントを結び付ける
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolPanel = new Panel();
            this.menuStrip1 = new MenuStrip();
            this.ファイルToolStripMenuItem = new ToolStripMenuItem();
            this.開くToolStripMenuItem = new ToolStripMenuItem();
            this.データ保存ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.印刷プレビューToolStripMenuItem = new ToolStripMenuItem();
            this.印刷ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.終了ToolStripMenuItem = new ToolStripMenuItem();
            this.用紙設定ToolStripMenuItem = new ToolStripMenuItem();
            this.グリッド表示ToolStripMenuItem = new ToolStripMenuItem();
            this.設定ツール表示ToolStripMenuItem = new ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new ToolStripMenuItem();
            this.取扱説明書ToolStripMenuItem = new ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new ToolStripMenuItem();
            this.fontDialog = new FontDialog();
            this.smallTimer = new System.Windows.Forms.Timer(this.components);
            this.remakeButton = new Button();
            this.imageList32 = new ImageList(this.components);
            this.colorDialog = new ColorDialog();
            this.tabControl = new TabControl();
            this.colorTabPage = new TabPage();
            this.groupBox6 = new GroupBox();
            this.picGradeColor2Button = new Button();
            this.picGradeColor1Button = new Button();
            this.label31 = new Label();
            this.gradetionDirectionComboBox = new ComboBox();
            this.gradetionColor2Panel = new Panel();
            this.gradetionColor1Panel = new Panel();
            this.gradetionpictureBox = new PictureBox();
            this.gradetionCheckBox = new CheckBox();
            this.patternGroupBox = new GroupBox();
            this.patternListBox = new ListView();
            this.imagePatList = new ImageList(this.components);
            this.patternImgBox = new PictureBox();
            this.label11 = new Label();
            this.frontPatternColorButton = new Button();
            this.patternColor2Panel = new Panel();
            this.patternCheckBox = new CheckBox();
            this.textureImgBox = new PictureBox();
            this.colorGroupBox = new GroupBox();
            this.allColorButton = new Button();
            this.allFaceColorPanel = new Panel();
            this.underColorButton = new Button();
            this.underFaceColorPanel = new Panel();
            this.oneCheckBox = new CheckBox();
            this.picTabPage = new TabPage();
            this.ratioCheckBox2 = new RadioButton();
            this.ratioCheckBox1 = new RadioButton();
            this.picDeleteRadioButton = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.picDownMovrButton = new Button();
            this.picRightMoveButton = new Button();
            this.picLeftMoveButton = new Button();
            this.picCenterMoveButton = new Button();
            this.picUpMoveButton = new Button();
            this.groupBox2 = new GroupBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.picLeftButton = new Button();
            this.picRegularButton = new Button();
            this.ArrowPicImg = new PictureBox();
            this.pictureLoadButton = new Button();
            this.label5 = new Label();
            this.pictureImgBox = new PictureBox();
            this.strInTabPage = new TabPage();
            this.shdowColorButton = new Button();
            this.frameColorButton = new Button();
            this.strDeleteCheckBox = new CheckBox();
            this.frameColorPanel = new Panel();
            this.label35 = new Label();
            this.shadowColorPanel = new Panel();
            this.shadowNumeric = new NumericUpDown();
            this.label21 = new Label();
            this.strGradetionCheckBox = new CheckBox();
            this.strColorPanel = new Panel();
            this.label20 = new Label();
            this.fontDecoBox = new TextBox();
            this.label19 = new Label();
            this.fontStyleBox = new TextBox();
            this.fontSizeBox = new TextBox();
            this.label18 = new Label();
            this.label15 = new Label();
            this.fontNameBox = new TextBox();
            this.fontSetButton = new Button();
            this.label14 = new Label();
            this.textBox = new TextBox();
            this.groupBox9 = new GroupBox();
            this.frameCheckBox = new CheckBox();
            this.groupBox5 = new GroupBox();
            this.shadowCheckBox = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.strGradeColor2Button = new Button();
            this.strGradeColor1Button = new Button();
            this.strGradetionPictureBox = new PictureBox();
            this.strGradetionColor2Panel = new Panel();
            this.strGradetionColor1Panel = new Panel();
            this.strDirectionComboBox = new ComboBox();
            this.label32 = new Label();
            this.groupBox1 = new GroupBox();
            this.lineColorPanel = new Panel();
            this.lineColorSetButton = new Button();
            this.drawButton = new Button();
            this.widthNumeric = new NumericUpDown();
            this.label1 = new Label();
            this.toolUpButton = new Button();
            this.moveLabel = new Label();
            this.rockButton = new Button();
            this.label6 = new Label();
            this.toolExitButton = new Button();
            this.toolRightButton = new Button();
            this.toolLeftButton = new Button();
            this.DrawShowBox = new PictureBox();
            this.printDialog = new PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.pageSetupDialog = new PageSetupDialog();
            this.OUpictureBox = new PictureBox();
            this.label4 = new Label();
            this.twotoneRadioButton = new RadioButton();
            this.allRadioButton = new RadioButton();
            this.halfCheckBox = new CheckBox();
            this.twoCheckBox = new CheckBox();
            this.FRpictureBox = new PictureBox();
            this.グリッド表示ツールToolStripMenuItem = new ToolStripMenuItem();
            this.label13 = new Label();
            this.lengthNumeric = new NumericUpDown();
            this.label12 = new Label();
            this.patternColor1Panel = new Panel();
            this.faceCombo = new ComboBox();
            this.panel = new Panel();
            this.label16 = new Label();
            this.tempPictureBox = new PictureBox();
            this.画像保存ToolStripMenuItem1 = new ToolStripMenuItem();
            this.picSaveFileDialog = new SaveFileDialog();
            this.dataSaveFileDialog = new SaveFileDialog();
            this.dataOpenFileDialog = new OpenFileDialog();
            this.新規ToolStripMenuItem = new ToolStripMenuItem();
            this.pattSizeBar = new ProgressBar();
            this.upButton = new Button();
            this.downButton = new Button();
            this.label2 = new Label();
            this.label17 = new Label();
            this.label3 = new Label();
            this.picOpenFileDialog = new OpenFileDialog();
            this.PattPictureBox = new PictureBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.patternListBox2 = new ListView();
            this.tabPage3 = new TabPage();
            this.patternListBox3 = new ListView();
            this.label22 = new Label();
            this.labelTextBox = new ToolStripTextBox();
            this.fileNameTextBox = new ToolStripTextBox();
            this.scrollPanel = new Panel();
            this.rotateUpDown = new NumericUpDown();
            this.autoCheckBox = new CheckBox();
            this.workPictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gradetionpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patternImgBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textureImgBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArrowPicImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImgBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strGradetionPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawShowBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OUpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FRpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lengthNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PattPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotateUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workPictureBox)).BeginInit();
            this.toolPanel.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.colorTabPage.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.patternGroupBox.SuspendLayout();
            this.colorGroupBox.SuspendLayout();
            this.picTabPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.strInTabPage.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // toolPanel
            //
            this.toolPanel.Controls.Add(this.moveLabel);
            this.toolPanel.Controls.Add(this.label6);
            this.toolPanel.Controls.Add(this.toolUpButton);
            this.toolPanel.Controls.Add(this.toolLeftButton);
            this.toolPanel.Controls.Add(this.toolRightButton);
            this.toolPanel.Controls.Add(this.rockButton);
            this.toolPanel.Controls.Add(this.toolExitButton);
            this.toolPanel.Controls.Add(this.groupBox1);
            this.toolPanel.Controls.Add(this.label4);
            this.toolPanel.Controls.Add(this.allRadioButton);
            this.toolPanel.Controls.Add(this.twotoneRadioButton);
            this.toolPanel.Controls.Add(this.halfCheckBox);
            this.toolPanel.Controls.Add(this.oneCheckBox);
            this.toolPanel.Controls.Add(this.twoCheckBox);
            this.toolPanel.Controls.Add(this.label16);
            this.toolPanel.Controls.Add(this.faceCombo);
            this.toolPanel.Controls.Add(this.remakeButton);
            this.toolPanel.Controls.Add(this.drawButton);
            this.toolPanel.Controls.Add(this.tabControl);
            this.toolPanel.Controls.Add(this.label2);
            this.toolPanel.Controls.Add(this.scrollPanel);
            this.toolPanel.Name = "toolPanel";
            this.toolPanel.Location = new System.Drawing.Point(823, 26);
            this.toolPanel.Size = new System.Drawing.Size(332, 730);
            this.toolPanel.BackColor = System.Drawing.SystemColors.Control;
            this.toolPanel.BorderStyle = BorderStyle.FixedSingle;
            this.toolPanel.MaximumSize = new System.Drawing.Size(332, 730);
            this.toolPanel.MouseEnter += new System.EventHandler(this.ToolPanel_MouseEnter);
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.グリッド表示ツールToolStripMenuItem,
            this.ヘルプToolStripMenuItem,
            this.labelTextBox,
            this.fileNameTextBox});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(1180, 24);
            //
            // ファイルToolStripMenuItem
            //
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.新規ToolStripMenuItem,
            this.開くToolStripMenuItem,
            this.データ保存ToolStripMenuItem,
            this.画像保存ToolStripMenuItem1,
            this.toolStripSeparator2,
            this.用紙設定ToolStripMenuItem,
            this.印刷プレビューToolStripMenuItem,
            this.印刷ToolStripMenuItem,
            this.toolStripSeparator1,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Text = "ファイル(&F)";
            //
            // 開くToolStripMenuItem
            //
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.Text = "開く...";
            this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            //
            // データ保存ToolStripMenuItem
            //
            this.データ保存ToolStripMenuItem.Name = "データ保存ToolStripMenuItem";
            this.データ保存ToolStripMenuItem.Text = "データ保存...";
            this.データ保存ToolStripMenuItem.Click += new System.EventHandler(this.データ保存ToolStripMenuItem_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            //
            // 印刷プレビューToolStripMenuItem
            //
            this.印刷プレビューToolStripMenuItem.Name = "印刷プレビューToolStripMenuItem";
            this.印刷プレビューToolStripMenuItem.Text = "印刷プレビュー...";
            this.印刷プレビューToolStripMenuItem.Click += new System.EventHandler(this.印刷プレビューToolStripMenuItem_Click);
            //
            // 印刷ToolStripMenuItem
            //
            this.印刷ToolStripMenuItem.Name = "印刷ToolStripMenuItem";
            this.印刷ToolStripMenuItem.Text = "印刷...";
            this.印刷ToolStripMenuItem.Click += new System.EventHandler(this.印刷ToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // 終了ToolStripMenuItem
            //
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            //
            // 用紙設定ToolStripMenuItem
            //
            this.用紙設定ToolStripMenuItem.Name = "用紙設定ToolStripMenuItem";
            this.用紙設定ToolStripMenuItem.Text = "用紙設定...";
            this.用紙設定ToolStripMenuItem.Click += new System.EventHandler(this.用紙設定ToolStripMenuItem_Click);
            //
            // グリッド表示ToolStripMenuItem
            //
            this.グリッド表示ToolStripMenuItem.Name = "グリッド表示ToolStripMenuItem";
            this.グリッド表示ToolStripMenuItem.Text = "グリッド表示";
            this.グリッド表示ToolStripMenuItem.Checked = true;
            this.グリッド表示ToolStripMenuItem.CheckState = CheckState.Checked;
            this.グリッド表示ToolStripMenuItem.Click += new System.EventHandler(this.グリッド表示ToolStripMenuItem_Click);
            //
            // 設定ツール表示ToolStripMenuItem
            //
            this.設定ツール表示ToolStripMenuItem.Name = "設定ツール表示ToolStripMenuItem";
            this.設定ツール表示ToolStripMenuItem.Text = "設定ツール表示";
            this.設定ツール表示ToolStripMenuItem.Checked = true;
            this.設定ツール表示ToolStripMenuItem.CheckState = CheckState.Checked;
            this.設定ツール表示ToolStripMenuItem.Click += new System.EventHandler(this.設定ツール表示ToolStripMenuItem_Click);
            //
            // ヘルプToolStripMenuItem
            //
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.取扱説明書ToolStripMenuItem,
            this.バージョン情報ToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Text = "ヘルプ(&H)";
            //
            // 取扱説明書ToolStripMenuItem
            //
            this.取扱説明書ToolStripMenuItem.Name = "取扱説明書ToolStripMenuItem";
            this.取扱説明書ToolStripMenuItem.Text = "取扱説明書";
            this.取扱説明書ToolStripMenuItem.Click += new System.EventHandler(this.取扱説明書ToolStripMenuItem_Click);
            //
            // バージョン情報ToolStripMenuItem
            //
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            //
            // fontDialog
            //
            this.fontDialog.ShowColor = true;
            //
            // smallTimer
            //
            this.smallTimer.Interval = 1000;
            this.smallTimer.Tick += new System.EventHandler(this.SmallTimer_Tick);
            //
            // remakeButton
            //
            this.remakeButton.Name = "remakeButton";
            this.remakeButton.Location = new System.Drawing.Point(148, 140);
            this.remakeButton.Size = new System.Drawing.Size(84, 28);
            this.remakeButton.Text = "再描画";
            this.remakeButton.Click += new System.EventHandler(this.RemakeButton_Click);
            //
            // imageList32
            //
            this.imageList32.Images.Add(Resources.ArrowRegular);
            this.imageList32.Images.Add(Resources.ArrowLeft);
            this.imageList32.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList32.ImageSize = new System.Drawing.Size(32, 32);
            //
            // tabControl
            //
            this.tabControl.Controls.Add(this.colorTabPage);
            this.tabControl.Controls.Add(this.strInTabPage);
            this.tabControl.Controls.Add(this.picTabPage);
            this.tabControl.Name = "tabControl";
            this.tabControl.Location = new System.Drawing.Point(4, 174);
            this.tabControl.Size = new System.Drawing.Size(322, 478);
            //
            // colorTabPage
            //
            this.colorTabPage.Controls.Add(this.colorGroupBox);
            this.colorTabPage.Controls.Add(this.patternGroupBox);
            this.colorTabPage.Controls.Add(this.groupBox6);
            this.colorTabPage.Name = "colorTabPage";
            this.colorTabPage.Text = "色・模様";
            this.colorTabPage.Padding = new Padding(3);
            this.colorTabPage.UseVisualStyleBackColor = true;
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add(this.gradetionCheckBox);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.gradetionDirectionComboBox);
            this.groupBox6.Controls.Add(this.picGradeColor1Button);
            this.groupBox6.Controls.Add(this.gradetionColor1Panel);
            this.groupBox6.Controls.Add(this.picGradeColor2Button);
            this.groupBox6.Controls.Add(this.gradetionColor2Panel);
            this.groupBox6.Controls.Add(this.gradetionpictureBox);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Location = new System.Drawing.Point(4, 312);
            this.groupBox6.Size = new System.Drawing.Size(306, 110);
            this.groupBox6.Text = "グラデーション";
            //
            // picGradeColor2Button
            //
            this.picGradeColor2Button.Name = "picGradeColor2Button";
            this.picGradeColor2Button.Location = new System.Drawing.Point(84, 74);
            this.picGradeColor2Button.Size = new System.Drawing.Size(40, 28);
            this.picGradeColor2Button.Text = "色2";
            this.picGradeColor2Button.Click += new System.EventHandler(this.PicGradeColor2Button_Click);
            //
            // picGradeColor1Button
            //
            this.picGradeColor1Button.Name = "picGradeColor1Button";
            this.picGradeColor1Button.Location = new System.Drawing.Point(8, 74);
            this.picGradeColor1Button.Size = new System.Drawing.Size(40, 28);
            this.picGradeColor1Button.Text = "色1";
            this.picGradeColor1Button.Click += new System.EventHandler(this.PicGradeColor1Button_Click);
            //
            // label31
            //
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(8, 48);
            this.label31.Text = "方向";
            this.label31.AutoSize = true;
            //
            // gradetionDirectionComboBox
            //
            this.gradetionDirectionComboBox.Items.AddRange(new object[] { "横", "縦", "斜め(右下へ)", "斜め(左下へ)" });
            this.gradetionDirectionComboBox.Name = "gradetionDirectionComboBox";
            this.gradetionDirectionComboBox.Location = new System.Drawing.Point(48, 44);
            this.gradetionDirectionComboBox.Size = new System.Drawing.Size(110, 24);
            this.gradetionDirectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.gradetionDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.GradetionDirectionComboBox_SelectedIndexChanged);
            //
            // gradetionColor2Panel
            //
            this.gradetionColor2Panel.Name = "gradetionColor2Panel";
            this.gradetionColor2Panel.Location = new System.Drawing.Point(128, 78);
            this.gradetionColor2Panel.Size = new System.Drawing.Size(24, 20);
            this.gradetionColor2Panel.BorderStyle = BorderStyle.FixedSingle;
            //
            // gradetionColor1Panel
            //
            this.gradetionColor1Panel.Name = "gradetionColor1Panel";
            this.gradetionColor1Panel.Location = new System.Drawing.Point(52, 78);
            this.gradetionColor1Panel.Size = new System.Drawing.Size(24, 20);
            this.gradetionColor1Panel.BorderStyle = BorderStyle.FixedSingle;
            //
            // gradetionpictureBox
            //
            this.gradetionpictureBox.Name = "gradetionpictureBox";
            this.gradetionpictureBox.Location = new System.Drawing.Point(170, 44);
            this.gradetionpictureBox.Size = new System.Drawing.Size(126, 56);
            this.gradetionpictureBox.BorderStyle = BorderStyle.FixedSingle;
            //
            // gradetionCheckBox
            //
            this.gradetionCheckBox.Name = "gradetionCheckBox";
            this.gradetionCheckBox.Location = new System.Drawing.Point(8, 18);
            this.gradetionCheckBox.Size = new System.Drawing.Size(152, 22);
            this.gradetionCheckBox.Text = "グラデーションにする";
            this.gradetionCheckBox.Click += new System.EventHandler(this.GradetionCheckBox_Click);
            //
            // patternGroupBox
            //
            this.patternGroupBox.Controls.Add(this.patternCheckBox);
            this.patternGroupBox.Controls.Add(this.tabControl1);
            this.patternGroupBox.Controls.Add(this.patternImgBox);
            this.patternGroupBox.Controls.Add(this.label11);
            this.patternGroupBox.Controls.Add(this.patternColor1Panel);
            this.patternGroupBox.Controls.Add(this.frontPatternColorButton);
            this.patternGroupBox.Controls.Add(this.patternColor2Panel);
            this.patternGroupBox.Controls.Add(this.label3);
            this.patternGroupBox.Controls.Add(this.downButton);
            this.patternGroupBox.Controls.Add(this.pattSizeBar);
            this.patternGroupBox.Controls.Add(this.upButton);
            this.patternGroupBox.Controls.Add(this.label17);
            this.patternGroupBox.Controls.Add(this.rotateUpDown);
            this.patternGroupBox.Controls.Add(this.label22);
            this.patternGroupBox.Name = "patternGroupBox";
            this.patternGroupBox.Location = new System.Drawing.Point(4, 60);
            this.patternGroupBox.Size = new System.Drawing.Size(306, 250);
            this.patternGroupBox.Text = "模様";
            //
            // patternListBox
            //
            this.patternListBox.Items.AddRange(new ListViewItem[] { new ListViewItem("横じま", 0), new ListViewItem("縦じま", 1) });
            this.patternListBox.Name = "patternListBox";
            this.patternListBox.Dock = DockStyle.Fill;
            this.patternListBox.HideSelection = false;
            this.patternListBox.LargeImageList = this.imagePatList;
            this.patternListBox.MultiSelect = false;
            this.patternListBox.View = View.LargeIcon;
            this.patternListBox.Click += new System.EventHandler(this.PatternListBox_Click);
            //
            // imagePatList
            //
            this.imagePatList.Images.Add(Resources.Pattern1);
            this.imagePatList.Images.Add(Resources.Pattern2);
            this.imagePatList.Images.Add(Resources.Pattern3);
            this.imagePatList.Images.Add(Resources.Pattern4);
            this.imagePatList.Images.Add(Resources.Pattern5);
            this.imagePatList.Images.Add(Resources.Pattern6);
            this.imagePatList.ColorDepth = ColorDepth.Depth32Bit;
            //
            // patternImgBox
            //
            this.patternImgBox.Name = "patternImgBox";
            this.patternImgBox.Location = new System.Drawing.Point(230, 40);
            this.patternImgBox.Size = new System.Drawing.Size(64, 64);
            this.patternImgBox.BorderStyle = BorderStyle.FixedSingle;
            this.patternImgBox.SizeMode = PictureBoxSizeMode.StretchImage;
            //
            // label11
            //
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(8, 170);
            this.label11.Text = "色1";
            this.label11.AutoSize = true;
            //
            // frontPatternColorButton
            //
            this.frontPatternColorButton.Name = "frontPatternColorButton";
            this.frontPatternColorButton.Location = new System.Drawing.Point(80, 164);
            this.frontPatternColorButton.Size = new System.Drawing.Size(50, 28);
            this.frontPatternColorButton.Text = "色2";
            this.frontPatternColorButton.Click += new System.EventHandler(this.FrontPatternColorButton_Click);
            //
            // patternColor2Panel
            //
            this.patternColor2Panel.Name = "patternColor2Panel";
            this.patternColor2Panel.Location = new System.Drawing.Point(134, 168);
            this.patternColor2Panel.Size = new System.Drawing.Size(24, 20);
            this.patternColor2Panel.BorderStyle = BorderStyle.FixedSingle;
            //
            // patternCheckBox
            //
            this.patternCheckBox.Name = "patternCheckBox";
            this.patternCheckBox.Location = new System.Drawing.Point(8, 18);
            this.patternCheckBox.Size = new System.Drawing.Size(100, 22);
            this.patternCheckBox.Text = "模様を付ける";
            this.patternCheckBox.Click += new System.EventHandler(this.PatternCheckBox_Click);
            //
            // textureImgBox
            //
            this.textureImgBox.Name = "textureImgBox";
            this.textureImgBox.Location = new System.Drawing.Point(120, 30);
            this.textureImgBox.Size = new System.Drawing.Size(32, 32);
            this.textureImgBox.Visible = false;
            //
            // colorGroupBox
            //
            this.colorGroupBox.Controls.Add(this.allColorButton);
            this.colorGroupBox.Controls.Add(this.allFaceColorPanel);
            this.colorGroupBox.Controls.Add(this.underColorButton);
            this.colorGroupBox.Controls.Add(this.underFaceColorPanel);
            this.colorGroupBox.Name = "colorGroupBox";
            this.colorGroupBox.Location = new System.Drawing.Point(4, 4);
            this.colorGroupBox.Size = new System.Drawing.Size(306, 54);
            this.colorGroupBox.Text = "テープの色";
            //
            // allColorButton
            //
            this.allColorButton.Name = "allColorButton";
            this.allColorButton.Location = new System.Drawing.Point(8, 18);
            this.allColorButton.Size = new System.Drawing.Size(90, 28);
            this.allColorButton.Text = "全面・上面";
            this.allColorButton.Click += new System.EventHandler(this.AllColorButton_Click);
            //
            // allFaceColorPanel
            //
            this.allFaceColorPanel.Name = "allFaceColorPanel";
            this.allFaceColorPanel.Location = new System.Drawing.Point(102, 22);
            this.allFaceColorPanel.Size = new System.Drawing.Size(24, 20);
            this.allFaceColorPanel.BorderStyle = BorderStyle.FixedSingle;
            //
            // underColorButton
            //
            this.underColorButton.Name = "underColorButton";
            this.underColorButton.Location = new System.Drawing.Point(150, 18);
            this.underColorButton.Size = new System.Drawing.Size(70, 28);
            this.underColorButton.Text = "下面";
            this.underColorButton.Click += new System.EventHandler(this.UnderColorButton_Click);
            //
            // underFaceColorPanel
            //
            this.underFaceColorPanel.Name = "underFaceColorPanel";
            this.underFaceColorPanel.Location = new System.Drawing.Point(224, 22);
            this.underFaceColorPanel.Size = new System.Drawing.Size(24, 20);
            this.underFaceColorPanel.BorderStyle = BorderStyle.FixedSingle;
            //
            // oneCheckBox
            //
            this.oneCheckBox.Name = "oneCheckBox";
            this.oneCheckBox.Location = new System.Drawing.Point(212, 114);
            this.oneCheckBox.Size = new System.Drawing.Size(61, 22);
            this.oneCheckBox.Text = "1/3";
            this.oneCheckBox.Click += new System.EventHandler(this.OneCheckBox_Click);
            //
            // picTabPage
            //
            this.picTabPage.Controls.Add(this.label5);
            this.picTabPage.Controls.Add(this.pictureImgBox);
            this.picTabPage.Controls.Add(this.pictureLoadButton);
            this.picTabPage.Controls.Add(this.autoCheckBox);
            this.picTabPage.Controls.Add(this.picDeleteRadioButton);
            this.picTabPage.Controls.Add(this.ratioCheckBox1);
            this.picTabPage.Controls.Add(this.ratioCheckBox2);
            this.picTabPage.Controls.Add(this.groupBox2);
            this.picTabPage.Controls.Add(this.groupBox3);
            this.picTabPage.Name = "picTabPage";
            this.picTabPage.Text = "絵";
            this.picTabPage.UseVisualStyleBackColor = true;
            //
            // ratioCheckBox2
            //
            this.ratioCheckBox2.Name = "ratioCheckBox2";
            this.ratioCheckBox2.Location = new System.Drawing.Point(140, 134);
            this.ratioCheckBox2.Size = new System.Drawing.Size(165, 22);
            this.ratioCheckBox2.Text = "テープに合わせて伸ばす";
            this.ratioCheckBox2.CheckedChanged += new System.EventHandler(this.RatioCheckBox2_CheckedChanged);
            //
            // ratioCheckBox1
            //
            this.ratioCheckBox1.Name = "ratioCheckBox1";
            this.ratioCheckBox1.Location = new System.Drawing.Point(8, 134);
            this.ratioCheckBox1.Size = new System.Drawing.Size(100, 22);
            this.ratioCheckBox1.Text = "縦横比を保つ";
            this.ratioCheckBox1.CheckedChanged += new System.EventHandler(this.RatioCheckBox1_CheckedChanged);
            //
            // picDeleteRadioButton
            //
            this.picDeleteRadioButton.Name = "picDeleteRadioButton";
            this.picDeleteRadioButton.Location = new System.Drawing.Point(114, 90);
            this.picDeleteRadioButton.Size = new System.Drawing.Size(74, 22);
            this.picDeleteRadioButton.Text = "絵を消す";
            this.picDeleteRadioButton.CheckedChanged += new System.EventHandler(this.PicDeleteRadioButton_CheckedChanged);
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.picUpMoveButton);
            this.groupBox3.Controls.Add(this.picLeftMoveButton);
            this.groupBox3.Controls.Add(this.picCenterMoveButton);
            this.groupBox3.Controls.Add(this.picRightMoveButton);
            this.groupBox3.Controls.Add(this.picDownMovrButton);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Location = new System.Drawing.Point(8, 254);
            this.groupBox3.Size = new System.Drawing.Size(298, 116);
            this.groupBox3.Text = "位置(縦横比を保つ時)";
            //
            // picDownMovrButton
            //
            this.picDownMovrButton.Name = "picDownMovrButton";
            this.picDownMovrButton.Location = new System.Drawing.Point(114, 82);
            this.picDownMovrButton.Size = new System.Drawing.Size(60, 28);
            this.picDownMovrButton.Text = "下";
            this.picDownMovrButton.Click += new System.EventHandler(this.PicDownMovrButton_Click);
            //
            // picRightMoveButton
            //
            this.picRightMoveButton.Name = "picRightMoveButton";
            this.picRightMoveButton.Location = new System.Drawing.Point(180, 50);
            this.picRightMoveButton.Size = new System.Drawing.Size(60, 28);
            this.picRightMoveButton.Text = "右";
            this.picRightMoveButton.Click += new System.EventHandler(this.PicRightMoveButton_Click);
            //
            // picLeftMoveButton
            //
            this.picLeftMoveButton.Name = "picLeftMoveButton";
            this.picLeftMoveButton.Location = new System.Drawing.Point(48, 50);
            this.picLeftMoveButton.Size = new System.Drawing.Size(60, 28);
            this.picLeftMoveButton.Text = "左";
            this.picLeftMoveButton.Click += new System.EventHandler(this.PicLeftMoveButton_Click);
            //
            // picCenterMoveButton
            //
            this.picCenterMoveButton.Name = "picCenterMoveButton";
            this.picCenterMoveButton.Location = new System.Drawing.Point(114, 50);
            this.picCenterMoveButton.Size = new System.Drawing.Size(60, 28);
            this.picCenterMoveButton.Text = "中央";
            this.picCenterMoveButton.Click += new System.EventHandler(this.PicCenterMoveButton_Click);
            //
            // picUpMoveButton
            //
            this.picUpMoveButton.Name = "picUpMoveButton";
            this.picUpMoveButton.Location = new System.Drawing.Point(114, 18);
            this.picUpMoveButton.Size = new System.Drawing.Size(60, 28);
            this.picUpMoveButton.Text = "上";
            this.picUpMoveButton.Click += new System.EventHandler(this.PicUpMoveButton_Click);
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.picRegularButton);
            this.groupBox2.Controls.Add(this.picLeftButton);
            this.groupBox2.Controls.Add(this.ArrowPicImg);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Location = new System.Drawing.Point(8, 162);
            this.groupBox2.Size = new System.Drawing.Size(298, 86);
            this.groupBox2.Text = "向き";
            //
            // label8
            //
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(130, 58);
            this.label8.Text = "左回転：左へ90度";
            this.label8.AutoSize = true;
            //
            // label7
            //
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(8, 58);
            this.label7.Text = "標準：そのまま";
            this.label7.AutoSize = true;
            //
            // picLeftButton
            //
            this.picLeftButton.Name = "picLeftButton";
            this.picLeftButton.Location = new System.Drawing.Point(74, 20);
            this.picLeftButton.Size = new System.Drawing.Size(60, 28);
            this.picLeftButton.Text = "左回転";
            this.picLeftButton.Click += new System.EventHandler(this.PicLeftButton_Click);
            //
            // picRegularButton
            //
            this.picRegularButton.Name = "picRegularButton";
            this.picRegularButton.Location = new System.Drawing.Point(8, 20);
            this.picRegularButton.Size = new System.Drawing.Size(60, 28);
            this.picRegularButton.Text = "標準";
            this.picRegularButton.Click += new System.EventHandler(this.PicRegularButton_Click);
            //
            // ArrowPicImg
            //
            this.ArrowPicImg.Name = "ArrowPicImg";
            this.ArrowPicImg.Location = new System.Drawing.Point(150, 18);
            this.ArrowPicImg.Size = new System.Drawing.Size(32, 32);
            //
            // pictureLoadButton
            //
            this.pictureLoadButton.Name = "pictureLoadButton";
            this.pictureLoadButton.Location = new System.Drawing.Point(114, 28);
            this.pictureLoadButton.Size = new System.Drawing.Size(120, 28);
            this.pictureLoadButton.Text = "絵を読み込む...";
            this.pictureLoadButton.Click += new System.EventHandler(this.PictureLoadButton_Click);
            //
            // label5
            //
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(8, 8);
            this.label5.Text = "絵の見本";
            this.label5.AutoSize = true;
            //
            // pictureImgBox
            //
            this.pictureImgBox.Name = "pictureImgBox";
            this.pictureImgBox.Location = new System.Drawing.Point(8, 28);
            this.pictureImgBox.Size = new System.Drawing.Size(96, 96);
            this.pictureImgBox.BorderStyle = BorderStyle.FixedSingle;
            this.pictureImgBox.SizeMode = PictureBoxSizeMode.Zoom;
            //
            // strInTabPage
            //
            this.strInTabPage.Controls.Add(this.label14);
            this.strInTabPage.Controls.Add(this.textBox);
            this.strInTabPage.Controls.Add(this.strDeleteCheckBox);
            this.strInTabPage.Controls.Add(this.fontSetButton);
            this.strInTabPage.Controls.Add(this.strColorPanel);
            this.strInTabPage.Controls.Add(this.label15);
            this.strInTabPage.Controls.Add(this.fontNameBox);
            this.strInTabPage.Controls.Add(this.label18);
            this.strInTabPage.Controls.Add(this.fontSizeBox);
            this.strInTabPage.Controls.Add(this.label19);
            this.strInTabPage.Controls.Add(this.fontStyleBox);
            this.strInTabPage.Controls.Add(this.label20);
            this.strInTabPage.Controls.Add(this.fontDecoBox);
            this.strInTabPage.Controls.Add(this.groupBox9);
            this.strInTabPage.Controls.Add(this.groupBox5);
            this.strInTabPage.Controls.Add(this.groupBox4);
            this.strInTabPage.Name = "strInTabPage";
            this.strInTabPage.Text = "文字";
            this.strInTabPage.UseVisualStyleBackColor = true;
            //
            // shdowColorButton
            //
            this.shdowColorButton.Name = "shdowColorButton";
            this.shdowColorButton.Location = new System.Drawing.Point(100, 16);
            this.shdowColorButton.Size = new System.Drawing.Size(40, 28);
            this.shdowColorButton.Text = "色";
            this.shdowColorButton.Click += new System.EventHandler(this.ShdowColorButton_Click);
            //
            // frameColorButton
            //
            this.frameColorButton.Name = "frameColorButton";
            this.frameColorButton.Location = new System.Drawing.Point(170, 16);
            this.frameColorButton.Size = new System.Drawing.Size(40, 28);
            this.frameColorButton.Text = "色";
            this.frameColorButton.Click += new System.EventHandler(this.FrameColorButton_Click);
            //
            // strDeleteCheckBox
            //
            this.strDeleteCheckBox.Name = "strDeleteCheckBox";
            this.strDeleteCheckBox.Location = new System.Drawing.Point(226, 10);
            this.strDeleteCheckBox.Size = new System.Drawing.Size(74, 22);
            this.strDeleteCheckBox.Text = "文字なし";
            this.strDeleteCheckBox.Click += new System.EventHandler(this.StrDeleteCheckBox_Click);
            //
            // frameColorPanel
            //
            this.frameColorPanel.Name = "frameColorPanel";
            this.frameColorPanel.Location = new System.Drawing.Point(216, 20);
            this.frameColorPanel.Size = new System.Drawing.Size(24, 20);
            this.frameColorPanel.BorderStyle = BorderStyle.FixedSingle;
            //
            // label35
            //
            this.label35.Name = "label35";
            this.label35.Location = new System.Drawing.Point(120, 22);
            this.label35.Text = "縁の色";
            this.label35.AutoSize = true;
            //
            // shadowColorPanel
            //
            this.shadowColorPanel.Name = "shadowColorPanel";
            this.shadowColorPanel.Location = new System.Drawing.Point(144, 20);
            this.shadowColorPanel.Size = new System.Drawing.Size(24, 20);
            this.shadowColorPanel.BorderStyle = BorderStyle.FixedSingle;
            //
            // shadowNumeric
            //
            this.shadowNumeric.Name = "shadowNumeric";
            this.shadowNumeric.Location = new System.Drawing.Point(238, 18);
            this.shadowNumeric.Size = new System.Drawing.Size(52, 22);
            this.shadowNumeric.DecimalPlaces = 1;
            this.shadowNumeric.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.shadowNumeric.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.shadowNumeric.ValueChanged += new System.EventHandler(this.ShadowNumeric_ValueChanged);
            //
            // label21
            //
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(176, 22);
            this.label21.Text = "ずれ(mm)";
            this.label21.AutoSize = true;
            //
            // strGradetionCheckBox
            //
            this.strGradetionCheckBox.Name = "strGradetionCheckBox";
            this.strGradetionCheckBox.Location = new System.Drawing.Point(8, 18);
            this.strGradetionCheckBox.Size = new System.Drawing.Size(152, 22);
            this.strGradetionCheckBox.Text = "グラデーションにする";
            this.strGradetionCheckBox.CheckedChanged += new System.EventHandler(this.StrGradetionCheckBox_CheckedChanged);
            //
            // strColorPanel
            //
            this.strColorPanel.Name = "strColorPanel";
            this.strColorPanel.Location = new System.Drawing.Point(104, 44);
            this.strColorPanel.Size = new System.Drawing.Size(24, 20);
            this.strColorPanel.BorderStyle = BorderStyle.FixedSingle;
            //
            // label20
            //
            this.label20.Name = "label20";
            this.label20.Location = new System.Drawing.Point(8, 134);
            this.label20.Text = "飾り";
            this.label20.AutoSize = true;
            //
            // fontDecoBox
            //
            this.fontDecoBox.Name = "fontDecoBox";
            this.fontDecoBox.Location = new System.Drawing.Point(60, 130);
            this.fontDecoBox.Size = new System.Drawing.Size(160, 24);
            this.fontDecoBox.ReadOnly = true;
            //
            // label19
            //
            this.label19.Name = "label19";
            this.label19.Location = new System.Drawing.Point(120, 106);
            this.label19.Text = "形";
            this.label19.AutoSize = true;
            //
            // fontStyleBox
            //
            this.fontStyleBox.Name = "fontStyleBox";
            this.fontStyleBox.Location = new System.Drawing.Point(146, 102);
            this.fontStyleBox.Size = new System.Drawing.Size(74, 24);
            this.fontStyleBox.ReadOnly = true;
            //
            // fontSizeBox
            //
            this.fontSizeBox.Name = "fontSizeBox";
            this.fontSizeBox.Location = new System.Drawing.Point(60, 102);
            this.fontSizeBox.Size = new System.Drawing.Size(50, 24);
            this.fontSizeBox.ReadOnly = true;
            //
            // label18
            //
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(8, 106);
            this.label18.Text = "大きさ";
            this.label18.AutoSize = true;
            //
            // label15
            //
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(8, 78);
            this.label15.Text = "書体";
            this.label15.AutoSize = true;
            //
            // fontNameBox
            //
            this.fontNameBox.Name = "fontNameBox";
            this.fontNameBox.Location = new System.Drawing.Point(60, 74);
            this.fontNameBox.Size = new System.Drawing.Size(160, 24);
            this.fontNameBox.ReadOnly = true;
            //
            // fontSetButton
            //
            this.fontSetButton.Name = "fontSetButton";
            this.fontSetButton.Location = new System.Drawing.Point(8, 40);
            this.fontSetButton.Size = new System.Drawing.Size(90, 28);
            this.fontSetButton.Text = "フォント...";
            this.fontSetButton.Click += new System.EventHandler(this.FontSetButton_Click);
            //
            // label14
            //
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(8, 12);
            this.label14.Text = "文字";
            this.label14.AutoSize = true;
            //
            // textBox
            //
            this.textBox.Name = "textBox";
            this.textBox.Location = new System.Drawing.Point(48, 8);
            this.textBox.Size = new System.Drawing.Size(170, 24);
            this.textBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            //
            // groupBox9
            //
            this.groupBox9.Controls.Add(this.frameCheckBox);
            this.groupBox9.Controls.Add(this.label35);
            this.groupBox9.Controls.Add(this.frameColorButton);
            this.groupBox9.Controls.Add(this.frameColorPanel);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Location = new System.Drawing.Point(8, 160);
            this.groupBox9.Size = new System.Drawing.Size(298, 52);
            this.groupBox9.Text = "縁取り";
            //
            // frameCheckBox
            //
            this.frameCheckBox.Name = "frameCheckBox";
            this.frameCheckBox.Location = new System.Drawing.Point(8, 22);
            this.frameCheckBox.Size = new System.Drawing.Size(87, 22);
            this.frameCheckBox.Text = "縁取りする";
            this.frameCheckBox.CheckedChanged += new System.EventHandler(this.FrameCheckBox_CheckedChanged);
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.shadowCheckBox);
            this.groupBox5.Controls.Add(this.shdowColorButton);
            this.groupBox5.Controls.Add(this.shadowColorPanel);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.shadowNumeric);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Location = new System.Drawing.Point(8, 216);
            this.groupBox5.Size = new System.Drawing.Size(298, 52);
            this.groupBox5.Text = "影";
            //
            // shadowCheckBox
            //
            this.shadowCheckBox.Name = "shadowCheckBox";
            this.shadowCheckBox.Location = new System.Drawing.Point(8, 22);
            this.shadowCheckBox.Size = new System.Drawing.Size(87, 22);
            this.shadowCheckBox.Text = "影を付ける";
            this.shadowCheckBox.CheckedChanged += new System.EventHandler(this.ShadowCheckBox_CheckedChanged);
            //
            // groupBox4
            //
            this.groupBox4.Controls.Add(this.strGradetionCheckBox);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.strDirectionComboBox);
            this.groupBox4.Controls.Add(this.strGradeColor1Button);
            this.groupBox4.Controls.Add(this.strGradetionColor1Panel);
            this.groupBox4.Controls.Add(this.strGradeColor2Button);
            this.groupBox4.Controls.Add(this.strGradetionColor2Panel);
            this.groupBox4.Controls.Add(this.strGradetionPictureBox);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Location = new System.Drawing.Point(8, 272);
            this.groupBox4.Size = new System.Drawing.Size(298, 110);
            this.groupBox4.Text = "文字のグラデーション";
            //
            // strGradeColor2Button
            //
            this.strGradeColor2Button.Name = "strGradeColor2Button";
            this.strGradeColor2Button.Location = new System.Drawing.Point(84, 74);
            this.strGradeColor2Button.Size = new System.Drawing.Size(40, 28);
            this.strGradeColor2Button.Text = "色2";
            this.strGradeColor2Button.Click += new System.EventHandler(this.StrGradeColor2Button_Click);
            //
            // strGradeColor1Button
            //
            this.strGradeColor1Button.Name = "strGradeColor1Button";
            this.strGradeColor1Button.Location = new System.Drawing.Point(8, 74);
            this.strGradeColor1Button.Size = new System.Drawing.Size(40, 28);
            this.strGradeColor1Button.Text = "色1";
            this.strGradeColor1Button.Click += new System.EventHandler(this.StrGradeColor1Button_Click);
            //
            // strGradetionPictureBox
            //
            this.strGradetionPictureBox.Name = "strGradetionPictureBox";
            this.strGradetionPictureBox.Location = new System.Drawing.Point(170, 44);
            this.strGradetionPictureBox.Size = new System.Drawing.Size(120, 56);
            this.strGradetionPictureBox.BorderStyle = BorderStyle.FixedSingle;
            //
            // strGradetionColor2Panel
            //
            this.strGradetionColor2Panel.Name = "strGradetionColor2Panel";
            this.strGradetionColor2Panel.Location = new System.Drawing.Point(128, 78);
            this.strGradetionColor2Panel.Size = new System.Drawing.Size(24, 20);
            this.strGradetionColor2Panel.BorderStyle = BorderStyle.FixedSingle;
            //
            // strGradetionColor1Panel
            //
            this.strGradetionColor1Panel.Name = "strGradetionColor1Panel";
            this.strGradetionColor1Panel.Location = new System.Drawing.Point(52, 78);
            this.strGradetionColor1Panel.Size = new System.Drawing.Size(24, 20);
            this.strGradetionColor1Panel.BorderStyle = BorderStyle.FixedSingle;
            //
            // strDirectionComboBox
            //
            this.strDirectionComboBox.Items.AddRange(new object[] { "横", "縦", "斜め(右下へ)", "斜め(左下へ)" });
            this.strDirectionComboBox.Name = "strDirectionComboBox";
            this.strDirectionComboBox.Location = new System.Drawing.Point(48, 44);
            this.strDirectionComboBox.Size = new System.Drawing.Size(110, 24);
            this.strDirectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.strDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.StrDirectionComboBox_SelectedIndexChanged_1);
            //
            // label32
            //
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(8, 48);
            this.label32.Text = "方向";
            this.label32.AutoSize = true;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.widthNumeric);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.lengthNumeric);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.lineColorSetButton);
            this.groupBox1.Controls.Add(this.lineColorPanel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Location = new System.Drawing.Point(4, 30);
            this.groupBox1.Size = new System.Drawing.Size(322, 76);
            this.groupBox1.Text = "テープ";
            //
            // lineColorPanel
            //
            this.lineColorPanel.Name = "lineColorPanel";
            this.lineColorPanel.Location = new System.Drawing.Point(84, 47);
            this.lineColorPanel.Size = new System.Drawing.Size(24, 20);
            this.lineColorPanel.BorderStyle = BorderStyle.FixedSingle;
            //
            // lineColorSetButton
            //
            this.lineColorSetButton.Name = "lineColorSetButton";
            this.lineColorSetButton.Location = new System.Drawing.Point(8, 44);
            this.lineColorSetButton.Size = new System.Drawing.Size(70, 26);
            this.lineColorSetButton.Text = "枠線色";
            this.lineColorSetButton.Click += new System.EventHandler(this.LineColorSetButton_Click);
            //
            // drawButton
            //
            this.drawButton.Name = "drawButton";
            this.drawButton.Location = new System.Drawing.Point(238, 140);
            this.drawButton.Size = new System.Drawing.Size(84, 28);
            this.drawButton.Text = "描画";
            this.drawButton.Click += new System.EventHandler(this.DrawButton_Click);
            //
            // widthNumeric
            //
            this.widthNumeric.Name = "widthNumeric";
            this.widthNumeric.Location = new System.Drawing.Point(36, 18);
            this.widthNumeric.Size = new System.Drawing.Size(60, 22);
            this.widthNumeric.DecimalPlaces = 1;
            this.widthNumeric.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.widthNumeric.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.widthNumeric.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.widthNumeric.ValueChanged += new System.EventHandler(this.WidthNumeric_ValueChanged);
            //
            // label1
            //
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Text = "幅";
            this.label1.AutoSize = true;
            //
            // toolUpButton
            //
            this.toolUpButton.Name = "toolUpButton";
            this.toolUpButton.Location = new System.Drawing.Point(160, 2);
            this.toolUpButton.Size = new System.Drawing.Size(32, 24);
            this.toolUpButton.Text = "上";
            this.toolUpButton.Click += new System.EventHandler(this.ToolUpButton_Click);
            //
            // moveLabel
            //
            this.moveLabel.Name = "moveLabel";
            this.moveLabel.Location = new System.Drawing.Point(0, 0);
            this.moveLabel.Size = new System.Drawing.Size(60, 28);
            this.moveLabel.Text = "移動";
            this.moveLabel.BackColor = System.Drawing.Color.SteelBlue;
            this.moveLabel.ForeColor = System.Drawing.Color.White;
            this.moveLabel.Cursor = Cursors.SizeAll;
            this.moveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.moveLabel.MouseDown += new MouseEventHandler(this.MoveLabel_MouseDown);
            //
            // rockButton
            //
            this.rockButton.Name = "rockButton";
            this.rockButton.Location = new System.Drawing.Point(262, 2);
            this.rockButton.Size = new System.Drawing.Size(32, 24);
            this.rockButton.Text = "固定";
            this.rockButton.Click += new System.EventHandler(this.RockButton_Click);
            //
            // label6
            //
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(66, 7);
            this.label6.Text = "設定ツール";
            this.label6.AutoSize = true;
            //
            // toolExitButton
            //
            this.toolExitButton.Name = "toolExitButton";
            this.toolExitButton.Location = new System.Drawing.Point(296, 2);
            this.toolExitButton.Size = new System.Drawing.Size(32, 24);
            this.toolExitButton.Text = "×";
            this.toolExitButton.Click += new System.EventHandler(this.ToolExitButton_Click);
            //
            // toolRightButton
            //
            this.toolRightButton.Name = "toolRightButton";
            this.toolRightButton.Location = new System.Drawing.Point(228, 2);
            this.toolRightButton.Size = new System.Drawing.Size(32, 24);
            this.toolRightButton.Text = "右";
            this.toolRightButton.Click += new System.EventHandler(this.ToolRightButton_Click);
            //
            // toolLeftButton
            //
            this.toolLeftButton.Name = "toolLeftButton";
            this.toolLeftButton.Location = new System.Drawing.Point(194, 2);
            this.toolLeftButton.Size = new System.Drawing.Size(32, 24);
            this.toolLeftButton.Text = "左";
            this.toolLeftButton.Click += new System.EventHandler(this.ToolLeftButton_Click);
            //
            // DrawShowBox
            //
            this.DrawShowBox.Name = "DrawShowBox";
            this.DrawShowBox.Location = new System.Drawing.Point(0, 0);
            this.DrawShowBox.Size = new System.Drawing.Size(1198, 869);
            this.DrawShowBox.MouseEnter += new System.EventHandler(this.DrawShowBox_MouseEnter);
            //
            // printDialog
            //
            this.printDialog.Document = this.printDocument;
            //
            // printDocument
            //
            this.printDocument.DocumentName = "MaskingTape";
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
            //
            // OUpictureBox
            //
            this.OUpictureBox.Name = "OUpictureBox";
            this.OUpictureBox.Location = new System.Drawing.Point(40, 30);
            this.OUpictureBox.Size = new System.Drawing.Size(32, 32);
            this.OUpictureBox.Visible = false;
            //
            // label4
            //
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(6, 116);
            this.label4.Text = "塗り";
            this.label4.AutoSize = true;
            //
            // twotoneRadioButton
            //
            this.twotoneRadioButton.Name = "twotoneRadioButton";
            this.twotoneRadioButton.Location = new System.Drawing.Point(96, 114);
            this.twotoneRadioButton.Size = new System.Drawing.Size(48, 22);
            this.twotoneRadioButton.Text = "二色";
            this.twotoneRadioButton.Click += new System.EventHandler(this.TwotoneRadioButton_Click);
            //
            // allRadioButton
            //
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.Location = new System.Drawing.Point(40, 114);
            this.allRadioButton.Size = new System.Drawing.Size(48, 22);
            this.allRadioButton.Text = "一色";
            this.allRadioButton.Checked = true;
            this.allRadioButton.Click += new System.EventHandler(this.AllRadioButton_Click);
            //
            // halfCheckBox
            //
            this.halfCheckBox.Name = "halfCheckBox";
            this.halfCheckBox.Location = new System.Drawing.Point(156, 114);
            this.halfCheckBox.Size = new System.Drawing.Size(61, 22);
            this.halfCheckBox.Text = "1/2";
            this.halfCheckBox.Click += new System.EventHandler(this.HalfCheckBox_Click);
            //
            // twoCheckBox
            //
            this.twoCheckBox.Name = "twoCheckBox";
            this.twoCheckBox.Location = new System.Drawing.Point(268, 114);
            this.twoCheckBox.Size = new System.Drawing.Size(61, 22);
            this.twoCheckBox.Text = "2/3";
            this.twoCheckBox.Click += new System.EventHandler(this.TwoCheckBox_Click);
            //
            // FRpictureBox
            //
            this.FRpictureBox.Name = "FRpictureBox";
            this.FRpictureBox.Location = new System.Drawing.Point(0, 30);
            this.FRpictureBox.Size = new System.Drawing.Size(32, 32);
            this.FRpictureBox.Visible = false;
            //
            // グリッド表示ツールToolStripMenuItem
            //
            this.グリッド表示ツールToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.グリッド表示ToolStripMenuItem,
            this.設定ツール表示ToolStripMenuItem});
            this.グリッド表示ツールToolStripMenuItem.Name = "グリッド表示ツールToolStripMenuItem";
            this.グリッド表示ツールToolStripMenuItem.Text = "表示(&V)";
            //
            // label13
            //
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(214, 22);
            this.label13.Text = "(mm)";
            this.label13.AutoSize = true;
            //
            // lengthNumeric
            //
            this.lengthNumeric.Name = "lengthNumeric";
            this.lengthNumeric.Location = new System.Drawing.Point(144, 18);
            this.lengthNumeric.Size = new System.Drawing.Size(64, 22);
            this.lengthNumeric.DecimalPlaces = 1;
            this.lengthNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.lengthNumeric.Maximum = new decimal(new int[] { 285, 0, 0, 0 });
            this.lengthNumeric.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.lengthNumeric.ValueChanged += new System.EventHandler(this.LengthNumeric_ValueChanged);
            //
            // label12
            //
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(104, 22);
            this.label12.Text = "長さ";
            this.label12.AutoSize = true;
            //
            // patternColor1Panel
            //
            this.patternColor1Panel.Name = "patternColor1Panel";
            this.patternColor1Panel.Location = new System.Drawing.Point(40, 168);
            this.patternColor1Panel.Size = new System.Drawing.Size(24, 20);
            this.patternColor1Panel.BorderStyle = BorderStyle.FixedSingle;
            //
            // faceCombo
            //
            this.faceCombo.Items.AddRange(new object[] { "全面", "上面", "下面" });
            this.faceCombo.Name = "faceCombo";
            this.faceCombo.Location = new System.Drawing.Point(40, 142);
            this.faceCombo.Size = new System.Drawing.Size(90, 24);
            this.faceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.faceCombo.SelectedIndexChanged += new System.EventHandler(this.FaceCombo_SelectedIndexChanged);
            //
            // panel
            //
            this.panel.Controls.Add(this.DrawShowBox);
            this.panel.Name = "panel";
            this.panel.AutoScroll = true;
            this.panel.Dock = DockStyle.Fill;
            this.panel.BackColor = System.Drawing.Color.DarkGray;
            //
            // label16
            //
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(6, 146);
            this.label16.Text = "面";
            this.label16.AutoSize = true;
            //
            // tempPictureBox
            //
            this.tempPictureBox.Name = "tempPictureBox";
            this.tempPictureBox.Location = new System.Drawing.Point(160, 30);
            this.tempPictureBox.Size = new System.Drawing.Size(32, 32);
            this.tempPictureBox.Visible = false;
            //
            // 画像保存ToolStripMenuItem1
            //
            this.画像保存ToolStripMenuItem1.Name = "画像保存ToolStripMenuItem1";
            this.画像保存ToolStripMenuItem1.Text = "画像保存...";
            this.画像保存ToolStripMenuItem1.Click += new System.EventHandler(this.画像保存ToolStripMenuItem1_Click);
            //
            // picSaveFileDialog
            //
            this.picSaveFileDialog.DefaultExt = "png";
            this.picSaveFileDialog.Filter = "PNG画像(*.png)|*.png";
            //
            // dataSaveFileDialog
            //
            this.dataSaveFileDialog.DefaultExt = "mtp";
            //
            // 新規ToolStripMenuItem
            //
            this.新規ToolStripMenuItem.Name = "新規ToolStripMenuItem";
            this.新規ToolStripMenuItem.Text = "新規";
            this.新規ToolStripMenuItem.Click += new System.EventHandler(this.新規ToolStripMenuItem_Click);
            //
            // pattSizeBar
            //
            this.pattSizeBar.Name = "pattSizeBar";
            this.pattSizeBar.Location = new System.Drawing.Point(96, 202);
            this.pattSizeBar.Size = new System.Drawing.Size(100, 16);
            this.pattSizeBar.Maximum = 12;
            this.pattSizeBar.Step = 1;
            //
            // upButton
            //
            this.upButton.Name = "upButton";
            this.upButton.Location = new System.Drawing.Point(200, 196);
            this.upButton.Size = new System.Drawing.Size(32, 26);
            this.upButton.Text = "大";
            this.upButton.Click += new System.EventHandler(this.UpButton_Click);
            //
            // downButton
            //
            this.downButton.Name = "downButton";
            this.downButton.Location = new System.Drawing.Point(60, 196);
            this.downButton.Size = new System.Drawing.Size(32, 26);
            this.downButton.Text = "小";
            this.downButton.Click += new System.EventHandler(this.DownButton_Click);
            //
            // label2
            //
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(6, 660);
            this.label2.Text = "見本";
            this.label2.AutoSize = true;
            //
            // label17
            //
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(8, 228);
            this.label17.Text = "回転";
            this.label17.AutoSize = true;
            //
            // label3
            //
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(8, 202);
            this.label3.Text = "大きさ";
            this.label3.AutoSize = true;
            //
            // PattPictureBox
            //
            this.PattPictureBox.Name = "PattPictureBox";
            this.PattPictureBox.Location = new System.Drawing.Point(80, 30);
            this.PattPictureBox.Size = new System.Drawing.Size(32, 32);
            this.PattPictureBox.Visible = false;
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(8, 40);
            this.tabControl1.Size = new System.Drawing.Size(214, 120);
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.patternListBox);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "模様1";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.patternListBox2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "模様2";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // patternListBox2
            //
            this.patternListBox2.Items.AddRange(new ListViewItem[] { new ListViewItem("水玉", 2), new ListViewItem("斜め", 3) });
            this.patternListBox2.Name = "patternListBox2";
            this.patternListBox2.Dock = DockStyle.Fill;
            this.patternListBox2.HideSelection = false;
            this.patternListBox2.LargeImageList = this.imagePatList;
            this.patternListBox2.MultiSelect = false;
            this.patternListBox2.View = View.LargeIcon;
            this.patternListBox2.Click += new System.EventHandler(this.PatternListBox2_Click);
            //
            // tabPage3
            //
            this.tabPage3.Controls.Add(this.patternListBox3);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "模様3";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // patternListBox3
            //
            this.patternListBox3.Items.AddRange(new ListViewItem[] { new ListViewItem("四角", 4), new ListViewItem("細線", 5) });
            this.patternListBox3.Name = "patternListBox3";
            this.patternListBox3.Dock = DockStyle.Fill;
            this.patternListBox3.HideSelection = false;
            this.patternListBox3.LargeImageList = this.imagePatList;
            this.patternListBox3.MultiSelect = false;
            this.patternListBox3.View = View.LargeIcon;
            this.patternListBox3.Click += new System.EventHandler(this.PatternListBox3_Click);
            //
            // label22
            //
            this.label22.Name = "label22";
            this.label22.Location = new System.Drawing.Point(126, 228);
            this.label22.Text = "度";
            this.label22.AutoSize = true;
            //
            // labelTextBox
            //
            this.labelTextBox.Name = "labelTextBox";
            this.labelTextBox.Text = "ファイル名";
            this.labelTextBox.BorderStyle = BorderStyle.None;
            this.labelTextBox.ReadOnly = true;
            this.labelTextBox.Size = new System.Drawing.Size(60, 20);
            //
            // fileNameTextBox
            //
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.BorderStyle = BorderStyle.None;
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new System.Drawing.Size(200, 20);
            //
            // scrollPanel
            //
            this.scrollPanel.Controls.Add(this.workPictureBox);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Location = new System.Drawing.Point(40, 658);
            this.scrollPanel.Size = new System.Drawing.Size(118, 59);
            this.scrollPanel.AutoScroll = true;
            //
            // rotateUpDown
            //
            this.rotateUpDown.Name = "rotateUpDown";
            this.rotateUpDown.Location = new System.Drawing.Point(60, 224);
            this.rotateUpDown.Size = new System.Drawing.Size(60, 22);
            this.rotateUpDown.Increment = new decimal(new int[] { 15, 0, 0, 0 });
            this.rotateUpDown.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648 });
            this.rotateUpDown.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.rotateUpDown.ValueChanged += new System.EventHandler(this.RotateUpDown_ValueChanged);
            //
            // autoCheckBox
            //
            this.autoCheckBox.Name = "autoCheckBox";
            this.autoCheckBox.Location = new System.Drawing.Point(114, 62);
            this.autoCheckBox.Size = new System.Drawing.Size(139, 22);
            this.autoCheckBox.Text = "長さを絵に合わせる";
            //
            // workPictureBox
            //
            this.workPictureBox.Name = "workPictureBox";
            this.workPictureBox.Location = new System.Drawing.Point(0, 0);
            this.workPictureBox.Size = new System.Drawing.Size(118, 59);
            //
            // Form1
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1180, 780);
            this.Controls.Add(this.toolPanel);
            this.Controls.Add(this.FRpictureBox);
            this.Controls.Add(this.OUpictureBox);
            this.Controls.Add(this.PattPictureBox);
            this.Controls.Add(this.textureImgBox);
            this.Controls.Add(this.tempPictureBox);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "マスキングテープ デザイン";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gradetionpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patternImgBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textureImgBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArrowPicImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImgBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strGradetionPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawShowBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OUpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FRpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lengthNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PattPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotateUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workPictureBox)).EndInit();
            this.scrollPanel.ResumeLayout(false);
            this.scrollPanel.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.strInTabPage.ResumeLayout(false);
            this.strInTabPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.picTabPage.ResumeLayout(false);
            this.picTabPage.PerformLayout();
            this.colorGroupBox.ResumeLayout(false);
            this.colorGroupBox.PerformLayout();
            this.patternGroupBox.ResumeLayout(false);
            this.patternGroupBox.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.colorTabPage.ResumeLayout(false);
            this.colorTabPage.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolPanel.ResumeLayout(false);
            this.toolPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
