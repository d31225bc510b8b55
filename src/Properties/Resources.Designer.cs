//------------------------------------------------------------------------------
// Resources.resx の画像を型指定で読み出すクラス
//------------------------------------------------------------------------------

namespace MaskingTape.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("MaskingTape.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap ArrowRegular
        {
            get { return (Bitmap)ResourceManager.GetObject("ArrowRegular", Culture); }
        }

        internal static Bitmap ArrowLeft
        {
            get { return (Bitmap)ResourceManager.GetObject("ArrowLeft", Culture); }
        }

        internal static Bitmap Pattern1
        {
            get { return (Bitmap)ResourceManager.GetObject("Pattern1", Culture); }
        }

        internal static Bitmap Pattern2
        {
            get { return (Bitmap)ResourceManager.GetObject("Pattern2", Culture); }
        }

        internal static Bitmap Pattern3
        {
            get { return (Bitmap)ResourceManager.GetObject("Pattern3", Culture); }
        }

        internal static Bitmap Pattern4
        {
            get { return (Bitmap)ResourceManager.GetObject("Pattern4", Culture); }
        }

        internal static Bitmap Pattern5
        {
            get { return (Bitmap)ResourceManager.GetObject("Pattern5", Culture); }
        }

        internal static Bitmap Pattern6
        {
            get { return (Bitmap)ResourceManager.GetObject("Pattern6", Culture); }
        }
    }
}
