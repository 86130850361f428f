// Stand-in for the COM picture that the ArcObjects document helper returns as a document's
// thumbnail (see README). Only Handle and hPal are read; the rest belongs to a renderer.
using System;
using System.Drawing;
using System.IO;
using stdole;

namespace ESRI.ArcGIS.SystemUtility
{
    internal class Picture : IPicture
    {
        private readonly Bitmap _Bitmap;

        private Picture(Bitmap bitmap)
        {
            _Bitmap = bitmap;
        }

        /// <summary>The picture of the image file, or null when the content does not decode.</summary>
        internal static Picture Load(byte[] content)
        {
            try
            {
                return new Picture(new Bitmap(Image.FromStream(new MemoryStream(content))));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>The bitmap's GDI handle; a handle that does not fit an OLE handle throws.</summary>
        public int Handle
        {
            get { return checked((int)_Bitmap.GetHbitmap().ToInt64()); }
        }

        public int hPal
        {
            get { return 0; }
            set { throw new NotSupportedException(); }
        }

        public short Type { get { throw new NotSupportedException(); } }
        public int Width { get { throw new NotSupportedException(); } }
        public int Height { get { throw new NotSupportedException(); } }
        public int CurDC { get { throw new NotSupportedException(); } }
        public bool KeepOriginalFormat { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int Attributes { get { throw new NotSupportedException(); } }
        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr pRcWBounds) { throw new NotSupportedException(); }
        public void SelectPicture(int hdcIn, out int phdcOut, out int phbmpOut) { throw new NotSupportedException(); }
        public void PictureChanged() { throw new NotSupportedException(); }
        public void SaveAsFile(IntPtr pstm, bool fSaveMemCopy, out int pcbSize) { throw new NotSupportedException(); }
        public void SetHdc(int hdc) { throw new NotSupportedException(); }
    }
}
