/*
 * Defines which face of the tape is being edited, and the settings kept for each face: fill
 * pattern, gradient, picture, stamped text with its frame, shadow and gradient, and the four
 * corner points. Colours are kept as separate R, G and B bytes with no alpha field, so any
 * transparency in a chosen colour is not stored here.
 */
using System.Drawing;

namespace MaskingTape
{
    /// <summary>
    /// 面の選択 (faceCombo の 全面・上面・下面 の順)
    /// </summary>
    public enum Face
    {
        /// <summary>
        /// Values 0, 1 and 2 line up with faceCombo's items 全面, 上面 and 下面, so reordering either the
        /// enum or the combo items breaks that mapping.
        /// </summary>
        All,
        Over,
        Under
    }

    /// <summary>
    /// 一つの面(全面・上面・下面)の記憶データ
    /// 構造体なので代入は写しになる(valueData を経由して書き戻す)
    /// </summary>
    public struct FaceData
    {
        //塗面模様
        public bool patternEnabled;
        public int patternNo;
        public float pattSize;
        public float pattRotate;
        public byte patternColor1Panel_R;
        public byte patternColor1Panel_G;
        public byte patternColor1Panel_B;
        public byte patternColor2Panel_R;
        public byte patternColor2Panel_G;
        public byte patternColor2Panel_B;
        //階調
        public bool gradeEnabled;
        public int gradeDirection;
        public byte gradeColor1Panel_R;
        public byte gradeColor1Panel_G;
        public byte gradeColor1Panel_B;
        public byte gradeColor2Panel_R;
        public byte gradeColor2Panel_G;
        public byte gradeColor2Panel_B;
        //絵
        public bool PicEnabled;
        public string PicFileName;
        public int PicPosition;
        public int PicRotate;
        public bool PicRatio;
        //刻印文字
        public bool TstrEnabled;
        /// <summary>
        /// Font is a reference type, so copying a FaceData shares the same Font object instead of
        /// duplicating it, and disposing it through one copy affects every copy.
        /// </summary>
        public Font TStrFont;
        public string TStr;
        public byte TStrColorPanel_R;
        public byte TStrColorPanel_G;
        public byte TStrColorPanel_B;
        //フレーム
        public bool TStrFrameEnabled;
        public byte TStrFrameColorPanel_R;
        public byte TStrFrameColorPanel_G;
        public byte TStrFrameColorPanel_B;
        //影
        public bool TStrShadowEnabled;
        public float TStrShadowDot;
        public byte TStrShadowColorPanel_R;
        public byte TStrShadowColorPanel_G;
        public byte TStrShadowColorPanel_B;
        //刻印文字階調
        public bool TStrGradeEnabled;
        public int TGradeDirection;
        public byte TStrGradeColor1Panel_R;
        public byte TStrGradeColor1Panel_G;
        public byte TStrGradeColor1Panel_B;
        public byte TStrGradeColor2Panel_R;
        public byte TStrGradeColor2Panel_G;
        public byte TStrGradeColor2Panel_B;
        //大きさ(面の四隅 mm)
        public PointF LU;
        public PointF LD;
        public PointF RU;
        public PointF RD;
    }
}
