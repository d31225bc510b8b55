/*
 * Plain record of one tape design: its width, length and position in mm and its paint choice. The
 * paint choice codes follow the field's comment: 0 one colour, 1 half, 2 third, 3 two thirds. It
 * also holds the frame, upper and lower face colours as separate R, G and B bytes.
 */
namespace MaskingTape
{
    /// <summary>
    /// テープ全体の寸法・塗り方・色の記憶データ
    /// </summary>
    public class TapeData
    {
        //大きさ(mm)
        public float width;
        public float length;
        public float tapeLocationY;
        //塗り方 0:一色 1:1/2 2:1/3 3:2/3
        public int paintSelect;
        public int designNo;
        //枠線色
        public byte lineColorPanel_R;
        public byte lineColorPanel_G;
        public byte lineColorPanel_B;
        //全面(上面)色
        public byte allFaceColorPanel_R;
        public byte allFaceColorPanel_G;
        public byte allFaceColorPanel_B;
        //下面色
        public bool underPaintEnabled;
        public byte underFaceColorPanel_R;
        public byte underFaceColorPanel_G;
        public byte underFaceColorPanel_B;
    }
}
