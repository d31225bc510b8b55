/*
 * Keeps a tape design in four records, tapeData for tape-wide settings and three face records for
 * the whole face, an upper band and a lower band, and copies them into the form's editing
 * controls. The constructor fills the records with defaults, then pushes the tape record and each
 * face into the controls, sets print margins and page settings, and sizes the work picture to the
 * tape before drawing. Face editing depends on two selectors that must agree, faceNo and
 * faceCombo's index. ObjectFromFaceData fills most face controls only when both name the face it
 * is given, so ValueFaceSet sets faceNo before loading a face. Helper methods store the picture
 * position and rotation into the chosen face and highlight the matching buttons.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace MaskingTape
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {

        #region DLL読み込み
        /// <summary>
        /// Both imports bind the same user32 SendMessage entry point under different signatures.
        /// The first passes wParam and lParam as pointer-sized values, the second as plain ints,
        /// and callers pick one by name and argument types.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageGetTextLength(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int uMsg, int wParam, int lParam);

        /// <summary>
        /// SetCapture sends mouse input to the given window handle until ReleaseCapture is called,
        /// so the two work as a pair.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetCapture")]
        public static extern bool SetCapture(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        #endregion
        #region 変数定義
        /// <summary>
        /// These are the Win32 values for the system-command message and its move command, sized to
        /// fit the int-based SendMessage import.
        /// </summary>
        private const Int32	WM_SYSCOMMAND = 0x112;
        private const int SC_MOVE	=0xF010;

        /// <summary>
        /// Both are read from toolPanel's MaximumSize in InitializeObject, and toolSmallSize is
        /// built from the same pair.
        /// </summary>
        private int toolPanel_W;
        private int toolPanel_H;
        Size toolSmallSize;
        private RectangleF tapeRectF;
        private RectangleF allRectF;
        private RectangleF halfOVRectF,halfUNRectF;
        private RectangleF thirdOVRectF,thirdUNRectF;
        private RectangleF thirdsOVRectF,thirdsUNRectF;
        private Rectangle tapeRect;
        private Rectangle allRect;
        //theses are for draw change
        public TapeData tapeData = new TapeData();
        /// <summary>
        /// allData covers the whole tape face, while overData and underData split it into upper and
        /// lower bands whose corner points InitializeData derives from tapeData. valueData holds a
        /// copy of whichever face ValueFaceSet picked.
        /// </summary>
        public FaceData allData = new FaceData();
        public FaceData overData = new FaceData();
        public FaceData underData = new FaceData();
        public FaceData valueData = new FaceData();
        /// <summary>
        /// The face being edited. ObjectFromFaceData compares it, cast to int, with faceCombo's
        /// index, so the Face values must line up with combo positions 0, 1 and 2 as ValueFaceSet
        /// assigns them.
        /// </summary>
        private Face faceNo = Face.All;

        /// <summary>
        /// Numeric twin of faceNo (0 whole, 1 upper, 2 lower), set together with it in
        /// ValueFaceSet.
        /// </summary>
        private int faceValue;
        /// <summary>
        /// Cleared as the constructor's last step.
        /// </summary>
        private bool dataNoSaved = false;
        private readonly int printX = 5;
        private readonly int printY = 5;
        private System.Threading.Mutex mutex;
        private string dataFileName = "Tape.mtp";
        #endregion
        #region コントロール変数
        /// <summary>
        /// A separate preview window. InitializeView points its preview control at printDocument,
        /// so the preview renders the same document that printing uses.
        /// </summary>
        private readonly Form2 printForm = new Form2();
        private System.ComponentModel.IContainer components =null;

        private Panel toolPanel;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ファイルToolStripMenuItem;
        private ToolStripMenuItem 開くToolStripMenuItem;
        private ToolStripMenuItem データ保存ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 印刷プレビューToolStripMenuItem;
        private ToolStripMenuItem 印刷ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 終了ToolStripMenuItem;
        private ToolStripMenuItem 用紙設定ToolStripMenuItem;
        private ToolStripMenuItem グリッド表示ToolStripMenuItem;
        private ToolStripMenuItem 設定ツール表示ToolStripMenuItem;
        private ToolStripMenuItem ヘルプToolStripMenuItem;
        private ToolStripMenuItem 取扱説明書ToolStripMenuItem;
        private ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private FontDialog fontDialog;
        private System.Windows.Forms.Timer smallTimer;
        private Button remakeButton;
        private ImageList imageList32;
        private ColorDialog colorDialog;
        private TabControl tabControl;
        private TabPage colorTabPage;
        private GroupBox groupBox6;
        private Button picGradeColor2Button;
        private Button picGradeColor1Button;
        private Label label31;
        private ComboBox gradetionDirectionComboBox;
        private Panel gradetionColor2Panel;
        private Panel gradetionColor1Panel;
        private PictureBox gradetionpictureBox;
        private CheckBox gradetionCheckBox;
        private GroupBox patternGroupBox;
        private ListView patternListBox;
        private ImageList imagePatList;
        private PictureBox patternImgBox;
        private Label label11;
        private Button frontPatternColorButton;
        private Panel patternColor2Panel;
        private CheckBox patternCheckBox;
        private PictureBox textureImgBox;
        private GroupBox colorGroupBox;
        private Button allColorButton;
        private Panel allFaceColorPanel;
        private Button underColorButton;
        private Panel underFaceColorPanel;
        private CheckBox oneCheckBox;
        private TabPage picTabPage;
        private RadioButton ratioCheckBox2;
        private RadioButton ratioCheckBox1;
        private CheckBox picDeleteRadioButton;
        private GroupBox groupBox3;
        private Button picDownMovrButton;
        private Button picRightMoveButton;
        private Button picLeftMoveButton;
        private Button picCenterMoveButton;
        private Button picUpMoveButton;
        private GroupBox groupBox2;
        private Label label8;
        private Label label7;
        private Button picLeftButton;
        private Button picRegularButton;
        private PictureBox ArrowPicImg;
        private Button pictureLoadButton;
        private Label label5;
        private PictureBox pictureImgBox;
        private TabPage strInTabPage;
        private Button shdowColorButton;
        private Button frameColorButton;
        private CheckBox strDeleteCheckBox;
        private Panel frameColorPanel;
        private Label label35;
        private Panel shadowColorPanel;
        private NumericUpDown shadowNumeric;
        private Label label21;
        private CheckBox strGradetionCheckBox;
        private Panel strColorPanel;
        private Label label20;
        private TextBox fontDecoBox;
        private Label label19;
        private TextBox fontStyleBox;
        private TextBox fontSizeBox;
        private Label label18;
        private Label label15;
        private TextBox fontNameBox;
        private Button fontSetButton;
        private Label label14;
        private TextBox textBox;
        private GroupBox groupBox9;
        private CheckBox frameCheckBox;
        private GroupBox groupBox5;
        private CheckBox shadowCheckBox;
        private GroupBox groupBox4;
        private Button strGradeColor2Button;
        private Button strGradeColor1Button;
        private PictureBox strGradetionPictureBox;
        private Panel strGradetionColor2Panel;
        private Panel strGradetionColor1Panel;
        private ComboBox strDirectionComboBox;
        private Label label32;
        private GroupBox groupBox1;
        private Panel lineColorPanel;
        private Button lineColorSetButton;
        private Button drawButton;
        private NumericUpDown widthNumeric;
        private Label label1;
        private Button toolUpButton;
        private Label moveLabel;
        private Button rockButton;
        private Label label6;
        private Button toolExitButton;
        private Button toolRightButton;
        private Button toolLeftButton;
        private System.Windows.Forms.PictureBox DrawShowBox;
        private PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private PageSetupDialog pageSetupDialog;
        private PictureBox OUpictureBox;
        private Label label4;
        private RadioButton twotoneRadioButton;
        private RadioButton allRadioButton;
        private CheckBox halfCheckBox;
        private CheckBox twoCheckBox;
        private PictureBox FRpictureBox;
        private ToolStripMenuItem グリッド表示ツールToolStripMenuItem;
        private Label label13;
        private NumericUpDown lengthNumeric;
        private Label label12;
        private Panel patternColor1Panel;
        private ComboBox faceCombo;
        private Panel panel;
        private Label label16;
        private PictureBox tempPictureBox;
        private ToolStripMenuItem 画像保存ToolStripMenuItem1;
        private SaveFileDialog picSaveFileDialog;
        private SaveFileDialog dataSaveFileDialog;
        private OpenFileDialog dataOpenFileDialog;
        private ToolStripMenuItem 新規ToolStripMenuItem;
        private ProgressBar pattSizeBar;
        private Button upButton;
        private Button downButton;
        private Label label2;
        private Label label17;
        private Label label3;
        private OpenFileDialog picOpenFileDialog;
        private PictureBox PattPictureBox;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ListView patternListBox2;
        private TabPage tabPage3;
        private ListView patternListBox3;
        private Label label22;
        private ToolStripTextBox labelTextBox;
        private ToolStripTextBox fileNameTextBox;
        private Panel scrollPanel;
        private NumericUpDown rotateUpDown;
        private CheckBox autoCheckBox;
        private PictureBox workPictureBox;
        #endregion
        #region コンストラクター
        /// <summary>
        /// The order matters. Controls must exist before InitializeObject reads toolPanel and the
        /// picture boxes, InitializeData reads fontDialog.Font and the tape size, and the
        /// ObjectFrom calls below need the records already filled.
        /// </summary>
        public Form1()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            //
            // 定義されたオブジェクトの初期化
            //
            InitializeObject();
            //
            // 定義されたデータの初期化
            //
            InitializeData();
            //
            // 定義された画面の初期化
            //
            InitializeView();

            // faceNo is still Face.All from its initializer, so of the three face calls only
            // ObjectFromAllData can pass the face check in ObjectFromFaceData, and only if
            // faceCombo already stands at 0. The other two load their pattern and then restore the
            // shown one; ObjectFromUnderData also sets the lower-face tile.
            ObjectFromTapeData();
            ObjectFromAllData();
            ObjectFromOverData();
            ObjectFromUnderData();

            // These zero the top and left margins on the document itself, matching the zero
            // margins InitializeView puts on the page setup dialog's settings.
            printDocument.DefaultPageSettings.Margins.Top = 0;
            printDocument.DefaultPageSettings.Margins.Left = 0;

            // Both selectors are put on the whole face, because ObjectFromFaceData fills the face
            // controls only while they agree.
            faceNo = Face.All;
            faceCombo.SelectedIndex = 0;

            GridDraw();
            // The work picture is resized to the tape before DrawTape runs.
            WorkPicSizeSet();
            DrawTape();
            // Cleared last so the form starts unmodified, whatever the setup calls above did to
            // the flag.
            dataNoSaved = false;
        }
        #endregion
        #region フォームの初期化等

        //各オブジェクトの初期化
        public void InitializeObject()
        {
            //パネル
            toolPanel_W = toolPanel.MaximumSize.Width;
            // The panel's maximum size is kept as the reference size, and toolSmallSize is built
            // from the same width and height.
            toolPanel_H = toolPanel.MaximumSize.Height;
            ////
            toolSmallSize = new Size(toolPanel_W, toolPanel_H);

            // One 32×32 transparent bitmap at 100 dpi fills five slots: patternImgBox's background
            // and both Image and BackgroundImage of FRpictureBox and OUpictureBox. Drawing into
            // this one instance would therefore show in all five.
            Bitmap InitImg = new Bitmap(32,32);
            InitImg.SetResolution(100,100);
            Graphics drG = Graphics.FromImage(InitImg);
            drG.Clear(Color.Transparent);
            //塗面模様
            patternCheckBox.Checked=false;
            patternImgBox.BackgroundImage = InitImg; //イメージ初期化
            //刻印文字
            strDeleteCheckBox.Checked=true;
            //背面模様
            FRpictureBox.Image = InitImg;
            FRpictureBox.BackgroundImage = InitImg;
            //表面絵
            OUpictureBox.Image = InitImg; //イメージ初期化
            OUpictureBox.BackgroundImage = InitImg; //イメージ初期化

            //絵画像
            drG.Dispose();
            // A separate 96×96 transparent bitmap, without the 100 dpi setting, starts the picture
            // preview. PicRotateButtonSet later replaces it with a copy of the chosen face's
            // picture.
            InitImg = new Bitmap(96,96);
            drG = Graphics.FromImage(InitImg);
            drG.Clear(Color.Transparent);
            pictureImgBox.Image = InitImg;
            drG.Dispose();
            fileNameTextBox.Text = "";
            labelTextBox.Visible = false;

            // Both bitmaps stay with the boxes they were handed to.

            workPictureBox.Width = 200;
            // The constructor's later WorkPicSizeSet call replaces this size with one derived from
            // the tape, 118×59 for the 30×15 defaults.
            workPictureBox.Height = 75;
        }
        //定義されたデータの初期化
        public void InitializeData()
        {
            //Tape data
            tapeData.width = 15f;
            // The defaults give a 30 by 15 tape at y 0, and WorkPicSizeSet reads length and width
            // as millimetres. All face corner points below are computed from these values, so they
            // must be set first.
            tapeData.length = 30f;
            tapeData.tapeLocationY = 0f;
            // paintSelect 0 with underPaintEnabled true makes ObjectFromTapeData tick only the
            // half split box.
            tapeData.paintSelect = 0;
            //base
            tapeData.lineColorPanel_R = 128;
            tapeData.lineColorPanel_G = 128;
            tapeData.lineColorPanel_B = 128;

            // Colours are stored as separate 0-255 channels, and ObjectFromTapeData rebuilds Color
            // values from them with Color.FromArgb.
            tapeData.allFaceColorPanel_R = 185;
            tapeData.allFaceColorPanel_G = 220;
            tapeData.allFaceColorPanel_B = 225;

            tapeData.underPaintEnabled = true;
            tapeData.underFaceColorPanel_R = 255;
            tapeData.underFaceColorPanel_G = 225;
            tapeData.underFaceColorPanel_B = 240;

            //All Data
            //塗面模様
            allData.patternEnabled = false;
            allData.patternNo = 0;
            allData.pattSize = 0.4f;
            allData.pattRotate = 0;
            allData.patternColor1Panel_R = 185;
            allData.patternColor1Panel_G = 220;
            allData.patternColor1Panel_B = 225;
            allData.patternColor2Panel_R = 0;
            allData.patternColor2Panel_G = 0;
            allData.patternColor2Panel_B = 0;
            //階調
            allData.gradeEnabled = false;
            allData.gradeDirection = 0;
            allData.gradeColor1Panel_R = 255;
            allData.gradeColor1Panel_G = 255;
            allData.gradeColor1Panel_B = 255;
            allData.gradeColor2Panel_R = 0;
            allData.gradeColor2Panel_G = 0;
            allData.gradeColor2Panel_B =0 ;
            //絵
            allData.PicEnabled = false;
            allData.PicFileName = "";
            allData.PicPosition = 0;
            allData.PicRotate = 0;
            // Only the whole face starts with PicRatio true, which ObjectFromFaceData shows as
            // ratioCheckBox1; the two split faces start on ratioCheckBox2.
            allData.PicRatio = true;

            //刻印文字
            allData.TstrEnabled = false;
            // Each face starts with the font dialog's current font, so fontDialog must already
            // exist when this runs.
            allData.TStrFont = fontDialog.Font;
            allData.TStr = "";
            allData.TStrColorPanel_R = 0;
            allData.TStrColorPanel_G= 0;
            allData.TStrColorPanel_B = 0;
            //フレーム
            allData.TStrFrameEnabled = false;
            allData.TStrFrameColorPanel_R = 0;
            allData.TStrFrameColorPanel_G = 0;
            allData.TStrFrameColorPanel_B = 0;
            //影
            allData.TStrShadowEnabled= false;
            allData.TStrShadowDot= 0f;
            allData.TStrShadowColorPanel_R = 128;
            allData.TStrShadowColorPanel_G = 128;
            allData.TStrShadowColorPanel_B = 128;
            //刻印文字階調
            allData.TStrGradeEnabled = false;
            allData.TGradeDirection = 0;
            allData.TStrGradeColor1Panel_R = 255;
            allData.TStrGradeColor1Panel_G = 255;
            allData.TStrGradeColor1Panel_B = 255;
            allData.TStrGradeColor2Panel_R = 0;
            allData.TStrGradeColor2Panel_G = 0;
            allData.TStrGradeColor2Panel_B = 0;
            //大きさ
            allData.LU = new PointF(0f, tapeData.tapeLocationY);
            allData.LD = new PointF(0f, tapeData.tapeLocationY + tapeData.width);
            allData.RU = new PointF(tapeData.length, tapeData.tapeLocationY);
            allData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);

            //Over Face Data
            //塗面模様
            overData.patternEnabled = false;
            overData.patternNo = 0;
            overData.pattSize = 0.4f;
            overData.pattRotate = 0;
            overData.patternColor1Panel_R = 185;
            overData.patternColor1Panel_G = 220;
            overData.patternColor1Panel_B = 225;
            overData.patternColor2Panel_R = 0;
            overData.patternColor2Panel_G = 0;
            overData.patternColor2Panel_B = 0;
            //階調
            overData.gradeEnabled = false;
            overData.gradeDirection = 0;
            overData.gradeColor1Panel_R = 255;
            overData.gradeColor1Panel_G = 255;
            overData.gradeColor1Panel_B = 255;
            overData.gradeColor2Panel_R = 0;
            overData.gradeColor2Panel_G = 0;
            overData.gradeColor2Panel_B =0 ;
            //絵
            overData.PicEnabled = false;
            overData.PicFileName = "";
            overData.PicPosition = 0;
            overData.PicRotate = 0;
            overData.PicRatio = false;

            //刻印文字
            overData.TstrEnabled = false;
            overData.TStrFont = fontDialog.Font;
            overData.TStr = "";
            overData.TStrColorPanel_R = 0;
            overData.TStrColorPanel_G= 0;
            overData.TStrColorPanel_B = 0;
            //フレーム
            overData.TStrFrameEnabled = false;
            overData.TStrFrameColorPanel_R = 0;
            overData.TStrFrameColorPanel_G = 0;
            overData.TStrFrameColorPanel_B = 0;
            //影
            overData.TStrShadowEnabled= false;
            overData.TStrShadowDot= 0f;
            overData.TStrShadowColorPanel_R = 128;
            overData.TStrShadowColorPanel_G = 128;
            overData.TStrShadowColorPanel_B = 128;
            //刻印文字階調
            overData.TStrGradeEnabled = false;
            overData.TGradeDirection = 0;
            overData.TStrGradeColor1Panel_R = 255;
            overData.TStrGradeColor1Panel_G = 255;
            overData.TStrGradeColor1Panel_B = 255;
            overData.TStrGradeColor2Panel_R = 0;
            overData.TStrGradeColor2Panel_G = 0;
            overData.TStrGradeColor2Panel_B = 0;
            //大きさ
            overData.LU = new PointF(0f, tapeData.tapeLocationY);
            // The upper face ends halfway down, so with width 15 its lower corners sit at y 7.5.
            overData.LD = new PointF(0f, tapeData.tapeLocationY + tapeData.width / 2);
            overData.RU = new PointF(tapeData.length, tapeData.tapeLocationY);
            overData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width / 2);

            //Under Face Data
            //塗面模様
            underData.patternEnabled = false;
            underData.patternNo = 0;
            underData.pattSize = 0.4f;
            underData.pattRotate = 0;
            underData.patternColor1Panel_R = 185;
            underData.patternColor1Panel_G = 220;
            underData.patternColor1Panel_B = 225;
            underData.patternColor2Panel_R = 0;
            underData.patternColor2Panel_G = 0;
            underData.patternColor2Panel_B = 0;
            //階調
            underData.gradeEnabled = false;
            underData.gradeDirection = 0;
            underData.gradeColor1Panel_R = 255;
            underData.gradeColor1Panel_G = 255;
            underData.gradeColor1Panel_B = 255;
            underData.gradeColor2Panel_R = 0;
            underData.gradeColor2Panel_G = 0;
            underData.gradeColor2Panel_B =0 ;
            //絵
            underData.PicEnabled = false;
            underData.PicFileName = "";
            underData.PicPosition = 0;
            underData.PicRotate = 0;
            underData.PicRatio = false;

            //刻印文字
            underData.TstrEnabled = false;
            underData.TStrFont = fontDialog.Font;
            underData.TStr = "";
            underData.TStrColorPanel_R = 0;
            underData.TStrColorPanel_G= 0;
            underData.TStrColorPanel_B = 0;
            //フレーム
            underData.TStrFrameEnabled = false;
            underData.TStrFrameColorPanel_R = 0;
            underData.TStrFrameColorPanel_G = 0;
            underData.TStrFrameColorPanel_B = 0;
            //影
            underData.TStrShadowEnabled= false;
            underData.TStrShadowDot= 0f;
            underData.TStrShadowColorPanel_R = 128;
            underData.TStrShadowColorPanel_G = 128;
            underData.TStrShadowColorPanel_B = 128;
            //刻印文字階調
            underData.TStrGradeEnabled = false;
            underData.TGradeDirection = 0;
            underData.TStrGradeColor1Panel_R = 255;
            underData.TStrGradeColor1Panel_G = 255;
            underData.TStrGradeColor1Panel_B = 255;
            underData.TStrGradeColor2Panel_R = 0;
            underData.TStrGradeColor2Panel_G = 0;
            underData.TStrGradeColor2Panel_B = 0;
            //大きさ
            underData.LU = overData.LD;
            underData.LD = new PointF(0f, tapeData.tapeLocationY + tapeData.width);
            underData.RU = overData.RD;
            underData.RD = new PointF(tapeData.length, tapeData.tapeLocationY + tapeData.width);
        }
        //画面の初期化
        public void InitializeView()
		{
			//
			//初期値の設定
			//
			pageSetupDialog.Document = printDocument;
			// The dialog's page settings are changed after Document is assigned, because assigning
			// a document makes the dialog use that document's default page settings.
			pageSetupDialog.PageSettings.PaperSize.RawKind=9;
			pageSetupDialog.PageSettings.Landscape = true;
			pageSetupDialog.PageSettings.Margins.Left = 0;
			pageSetupDialog.PageSettings.Margins.Top = 0;

			printForm.printPreviewControl.Document = printDocument;
			// The label shows the paper source name taken from the print dialog's default printer
			// settings.
			printForm.casseteLabel.Text=printDialog.PrinterSettings.DefaultPageSettings.PaperSource.SourceName;
		}
        //各モード時のオブジェクト変更
        //選択したモードに対応する階調の番号を返す
        private LinearGradientMode GradeModeFromNumber(int number)
        {
            // Maps a stored direction number to a gradient mode: 0 is horizontal, 1 vertical and 2
            // forward diagonal. Any other number falls back to horizontal, so BackwardDiagonal is
            // never returned.
            switch(number)
            {
                case 0:	return LinearGradientMode.Horizontal;
                case 1:	return LinearGradientMode.Vertical;
                case 2:	return LinearGradientMode.ForwardDiagonal;
                default:return LinearGradientMode.Horizontal;
            }
        }
        //絵の位置ボタンのセット
        private void PicPositionButtonSet(int number,Face face)
        {
            // The position number is stored in the face's record before the buttons are relit. A
            // face outside these three cases changes no record but still updates the buttons.
            switch (face)
            {
                case Face.All:
                    allData.PicPosition = number;
                    break;
                case Face.Over:
                    overData.PicPosition = number;
                    break;
                case Face.Under:
                    underData.PicPosition = number;
                    break;
            }

            /* 各ボタンの背景色リセット */
            PicMoveButtonReset();
            /* 選択した位置ボタンの背景色変更 */
            switch(number)
            {
                // Position codes are 0 centre, 1 up, 2 down, 3 left and 4 right. Any other code
                // lights the centre button while the record keeps the code as given.
                case 0: picCenterMoveButton.BackColor = Color.RosyBrown;	break;//中央
                case 1:	picUpMoveButton.BackColor = Color.RosyBrown;		break;//上
                case 3:	picLeftMoveButton.BackColor = Color.RosyBrown;	break;//左
                case 4:	picRightMoveButton.BackColor = Color.RosyBrown;	break;//右
                case 2:	picDownMovrButton.BackColor = Color.RosyBrown;	break;//下
                default:picCenterMoveButton.BackColor = Color.RosyBrown;	break;//中央
            }
        }
        //絵回転ボタンのセット
        private void PicRotateButtonSet(int number,Face face)
        {
            // trsImg starts as a blank 96×96 bitmap and is replaced by a copy of the face's
            // picture. g is disposed and replaced in the rotate case, and the final Dispose
            // releases whichever Graphics is live.
            Bitmap trsImg = new Bitmap(96,96);
            Graphics g = this.CreateGraphics();
            switch (face)
            {
                // Each face keeps its picture in a different slot: the whole face in
                // FRpictureBox.Image, the upper face in OUpictureBox.Image and the lower face in
                // OUpictureBox.BackgroundImage. The preview first gets that image, and trsImg gets
                // an independent bitmap copy of it.
                case Face.All:
                    allData.PicRotate = number;
                    pictureImgBox.Image = FRpictureBox.Image;
                    trsImg = new Bitmap(FRpictureBox.Image);
                    break;
                case Face.Over:
                    overData.PicRotate = number;
                    pictureImgBox.Image = OUpictureBox.Image;
                    trsImg = new Bitmap(OUpictureBox.Image);
                    break;
                case Face.Under:
                    underData.PicRotate = number;
                    pictureImgBox.Image = OUpictureBox.BackgroundImage;
                    trsImg = new Bitmap(OUpictureBox.BackgroundImage);
                    break;
            }

            /* 各ボタンの背景色リセット */
            PicRotateButtonReset();
            /* 選択した角度ボタンの背景色変更 */
            switch(number)
            {
                case 0://標準
                    picRegularButton.BackColor = Color.RosyBrown;
                    // ArrowPicImg shows imageList32's first image for the standard angle and its
                    // second for rotation 1.
                    ArrowPicImg.Image = imageList32.Images[0];
                    break;
                case 1://左
                    picLeftButton.BackColor = Color.RosyBrown;
                    ArrowPicImg.Image = imageList32.Images[1];
                    // Rotation 1 swaps width and height, so a 120×80 picture gives an 80×120
                    // bitmap.
                    trsImg = new Bitmap(trsImg.Height, trsImg.Width); 				// 上下が左右に入れ替わった画像
                    g.Dispose();
                    g = Graphics.FromImage(trsImg);
                    // DrawImage with three points maps the source's upper-left, upper-right and
                    // lower-left corners onto them. Sending upper-left to the bottom-left and
                    // upper-right to the top-left turns the picture a quarter turn anticlockwise.
                    g.DrawImage(pictureImgBox.Image,// 左へ９０度回転し、Triming
                        new Point[] { new Point(0, trsImg.Height),				// 左上
										new Point(0, 0),							// 右上
										new Point(trsImg.Width, trsImg.Height)	// 左下
									});
                    break;
                // Any other code leaves the unrotated copy and lights the standard button.
                default:
                    picRegularButton.BackColor = Color.RosyBrown;
                    ArrowPicImg.Image = imageList32.Images[0];
                    break;
            }
            // The preview ends up showing trsImg, rotated or not, while the face's own picture
            // slot keeps its image.
            pictureImgBox.Image = trsImg;
            g.Dispose();
        }

        //絵位置ボタンの背景色をリセット
        public void PicMoveButtonReset()
        {
            picCenterMoveButton.BackColor = Color.Transparent;
            picUpMoveButton.BackColor = Color.Transparent;
            picLeftMoveButton.BackColor = Color.Transparent;
            picRightMoveButton.BackColor = Color.Transparent;
            picDownMovrButton.BackColor = Color.Transparent;
        }
        //絵回転ボタンの背景色をリセット
        public void PicRotateButtonReset()
        {
            picRegularButton.BackColor = Color.Transparent;
            picLeftButton.BackColor = Color.Transparent;
        }
        /// <summary>
        /// Shows the selected face's engraved text. With the text enabled, the delete box is
        /// cleared and the stored string is shown; otherwise the box is ticked and the text
        /// emptied. A combo index outside 0-2, such as -1, leaves both controls as they are.
        /// </summary>
        public void ObjectFromText()
        {
            if (faceCombo.SelectedIndex == 0)
            {
                if (allData.TstrEnabled)
                {
                    strDeleteCheckBox.Checked = false;
                    textBox.Text = allData.TStr;
                }
                if (allData.TstrEnabled == false)
                {
                    strDeleteCheckBox.Checked = true;
                    textBox.Text = "";
                }
            }
            if (faceCombo.SelectedIndex == 1)
            {
                if (overData.TstrEnabled)
                {
                    strDeleteCheckBox.Checked = false;
                    textBox.Text = overData.TStr;
                }
                if (overData.TstrEnabled == false)
                {
                    strDeleteCheckBox.Checked = true;
                    textBox.Text = "";
                }
            }
            if (faceCombo.SelectedIndex == 2)
            {
                if (underData.TstrEnabled)
                {
                    strDeleteCheckBox.Checked = false;
                    textBox.Text = underData.TStr;
                }
                if (underData.TstrEnabled == false)
                {
                    strDeleteCheckBox.Checked = true;
                    textBox.Text = "";
                }
            }
        }
        //絵作業用領域の大きさを現在のテープの大きさに設定
        public void WorkPicSizeSet()
        {
            int wd, ht;
            Graphics g = this.CreateGraphics();
            g.PageUnit = GraphicsUnit.Millimeter;
            g.PageScale = 1f;
            // Converts millimetres to pixels at 100 per inch. 30 mm gives 30×100/25.4 = 118.1,
            // truncated to 118, and 15 mm gives 59.
            wd = (int)(tapeData.length * 100f / 25.4f);
            ht = (int)(tapeData.width * 100f / 25.4f);

            workPictureBox.Width = wd;
            workPictureBox.Height = ht;
            // The scroll panel takes the same size, so it fits the work picture exactly.
            scrollPanel.Size=workPictureBox.Size;

            // A fresh bitmap at 100 dpi matches the pixel scale above, so one pixel is 0.254 mm.
            // It replaces the work picture's image on every call.
            Bitmap img = new Bitmap(workPictureBox.Width,workPictureBox.Height);
            img.SetResolution(100f,100f);
            workPictureBox.Image = img;
            g.Dispose();
        }

        /// <summary>
        /// Index 0 picks the whole face. Any other index, including -1, first picks the upper face
        /// and then switches to the lower face only for index 2.
        /// </summary>
        public void ValueFaceSet()
        {
            //ボタンセットによりData面の設定が変更になったことによるvalue値の変更
            // The face follows the combo, as the write-back in DrawTape does: with the mode alone,
            // a one-colour tape edited on 上面 had the whole face copied into the upper face.
            if (faceCombo.SelectedIndex == 0)
            {
                // FaceData is a struct, so this takes a copy; callers write valueData back into
                // the selected face when they are done.
                valueData = allData;
                faceValue = 0;
                // faceNo is set before ObjectFromAllData because ObjectFromFaceData fills the
                // controls only when faceNo and the combo agree.
                faceNo = Face.All;
                ObjectFromAllData();
            }
            else			/*	表裏なので */
            {					/*	どちらかだが、取り合えず*/
                valueData = overData;/*表面設定*/
                faceValue = 1;//Over
                faceNo = Face.Over;
                // For index 2, this call sees faceNo on Over but the combo on 2. It therefore
                // stops after the pattern step and restores the shown pattern, and the lower face
                // is then loaded in full below.
                ObjectFromOverData();
                if (faceCombo.SelectedIndex == 2)
                {//裏面なら
                    valueData = underData;/*裏面設定*/
                    faceValue = 2;//Under
                    faceNo = Face.Under;
                    ObjectFromUnderData();
                }
            }
        }

        public void ObjectFromTapeData()
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
            // control's Minimum to Maximum range, so the stored width and length must fit those
            // bounds.
            widthNumeric.Value = (decimal)tapeData.width;
            lengthNumeric.Value = (decimal)tapeData.length;
            lineColorPanel.BackColor = Color.FromArgb(tapeData.lineColorPanel_R, tapeData.lineColorPanel_G, tapeData.lineColorPanel_B);
            allFaceColorPanel.BackColor = Color.FromArgb(tapeData.allFaceColorPanel_R, tapeData.allFaceColorPanel_G, tapeData.allFaceColorPanel_B);
            // The split boxes show the stored split (1 half, 2 one third, 3 two thirds): the face
            // combo handler and OpenData read them back into paintSelect, so a forced 1/2 turned a
            // chosen or loaded third back into a half.
            halfCheckBox.Checked = tapeData.underPaintEnabled && tapeData.paintSelect < 2;
            // paintSelect 0 or 1 with underPaintEnabled ticks only the half box, 2 ticks only
            // oneCheckBox and 3 only twoCheckBox. 0 with underPaintEnabled false ticks none of
            // them.
            oneCheckBox.Checked = tapeData.paintSelect == 2;
            twoCheckBox.Checked = tapeData.paintSelect == 3;
            underFaceColorPanel.BackColor = Color.FromArgb(tapeData.underFaceColorPanel_R, tapeData.underFaceColorPanel_G, tapeData.underFaceColorPanel_B);
        }

        public void ObjectFromAllData()
        {
            ObjectFromFaceData(allData, Face.All);
        }

        public void ObjectFromOverData()
        {
            ObjectFromFaceData(overData, Face.Over);
        }

        public void ObjectFromUnderData()
        {
            // textureImgBox is not among the controls put back when ObjectFromFaceData returns
            // early. The value read here is therefore the one left after the lower face's
            // PatternChange call, whichever face is selected.
            ObjectFromFaceData(underData, Face.Under);
            // DrawTape takes the lower face's tile from PattPictureBox.
            PattPictureBox.BackgroundImage = textureImgBox.Image;
        }

        //面の記憶データをオブジェクトに反映
        private void ObjectFromFaceData(FaceData data, Face face)
        {
            //塗面模様：面の二色で模様画像を作る(textureImgBox)
            Color color1 = patternColor1Panel.BackColor;
            // The current pattern colours and shown pattern are saved first. The face's own
            // colours must be in the panels when PatternChange runs, and the saved values are put
            // back if this face is not the one being edited.
            Color color2 = patternColor2Panel.BackColor;
            Image shownPattern = patternImgBox.Image;
            patternColor1Panel.BackColor = Color.FromArgb(data.patternColor1Panel_R, data.patternColor1Panel_G, data.patternColor1Panel_B);
            patternColor2Panel.BackColor = Color.FromArgb(data.patternColor2Panel_R, data.patternColor2Panel_G, data.patternColor2Panel_B);
            ListViewItem item;
            // patternNo spans three lists in blocks of 100: below 100 indexes patternListBox,
            // 100-199 indexes patternListBox2 minus 100, and 200 and up indexes patternListBox3
            // minus 200. For example, 215 picks item 15 of the third list, and the number must
            // name an existing item because ListView item indexing throws otherwise.
            if (data.patternNo < 100)
            {
                item = patternListBox.Items[data.patternNo];
            }
            else if (data.patternNo < 200)
            {
                item = patternListBox2.Items[data.patternNo - 100];
            }
            else
            {
                item = patternListBox3.Items[data.patternNo - 200];
            }
            PatternChange(item.ImageIndex);

            // Only the face being edited is shown: the change handlers of the controls below write
            // their value back into the face chosen by faceNo or faceCombo.
            if (faceCombo.SelectedIndex != (int)face || faceNo != face)
            {
                patternColor1Panel.BackColor = color1;
                patternColor2Panel.BackColor = color2;
                patternImgBox.Image = shownPattern;
                patternImgBox.BackgroundImage = shownPattern;
                return;
            }
            patternCheckBox.Checked = data.patternEnabled;
            // The spinner shows the stored rotation negated, so a pattRotate of 30 appears as -30.
            rotateUpDown.Value = (decimal)data.pattRotate * -1;
            //階調
            gradetionCheckBox.Checked = data.gradeEnabled;
            // The index must exist in the combo; the stored numbers come from the 0-2 range that
            // GradeModeFromNumber reads.
            gradetionDirectionComboBox.SelectedIndex = data.gradeDirection;
            gradetionColor1Panel.BackColor = Color.FromArgb(data.gradeColor1Panel_R, data.gradeColor1Panel_G, data.gradeColor1Panel_B);
            gradetionColor2Panel.BackColor = Color.FromArgb(data.gradeColor2Panel_R, data.gradeColor2Panel_G, data.gradeColor2Panel_B);
            GradetionPanelDraw();
            //絵
            picDeleteRadioButton.Checked = !data.PicEnabled;
            if (data.PicRatio)
            {
                ratioCheckBox1.Checked = true;
            }
            else
            {
                ratioCheckBox2.Checked = true;
            }
            // These write the same position and rotation back into the face's record, relight the
            // buttons and rebuild the picture preview from the face's picture slot.
            PicPositionButtonSet(data.PicPosition, face);
            PicRotateButtonSet(data.PicRotate, face);
            //刻印文字
            textBox.Font = data.TStrFont;
            textBox.ForeColor = Color.FromArgb(data.TStrColorPanel_R, data.TStrColorPanel_G, data.TStrColorPanel_B);
            strColorPanel.BackColor = textBox.ForeColor;
            fontNameBox.Text = data.TStrFont.Name;
            // The size text follows the current culture's number format, for example 9 or 10.5.
            fontSizeBox.Text = data.TStrFont.Size.ToString();
            FontStyleSet(data.TStrFont.Style);
            frameCheckBox.Checked = data.TStrFrameEnabled;
            frameColorPanel.BackColor = Color.FromArgb(data.TStrFrameColorPanel_R, data.TStrFrameColorPanel_G, data.TStrFrameColorPanel_B);
            shadowCheckBox.Checked = data.TStrShadowEnabled;
            shadowColorPanel.BackColor = Color.FromArgb(data.TStrShadowColorPanel_R, data.TStrShadowColorPanel_G, data.TStrShadowColorPanel_B);
            // The shadow offset must fall within shadowNumeric's Minimum to Maximum range, as with
            // the other NumericUpDown values.
            shadowNumeric.Value = (decimal)data.TStrShadowDot;
            strGradetionCheckBox.Checked = data.TStrGradeEnabled;
            // This combo's handler redraws the tape, so it is detached while the stored value is shown.
            strDirectionComboBox.SelectedIndexChanged -= StrDirectionComboBox_SelectedIndexChanged_1;
            strDirectionComboBox.SelectedIndex = data.TGradeDirection;
            strDirectionComboBox.SelectedIndexChanged += StrDirectionComboBox_SelectedIndexChanged_1;
            strGradetionColor1Panel.BackColor = Color.FromArgb(data.TStrGradeColor1Panel_R, data.TStrGradeColor1Panel_G, data.TStrGradeColor1Panel_B);
            strGradetionColor2Panel.BackColor = Color.FromArgb(data.TStrGradeColor2Panel_R, data.TStrGradeColor2Panel_G, data.TStrGradeColor2Panel_B);
            StrGradetionPanelDraw();
        }
        #endregion
        #region コントロール定義
        #endregion
    }
}
