// Stand-in for the vision library's image buffer control (AxFVXCOMIMAGELib.AxFvxImage), written from
// GSBlob's calls: an 8-bit gray or 24-bit colour buffer whose format properties reformat it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using FvxStandIn;

namespace FVXCOMIMAGELib
{
    public enum FVXIMAGE_IMAGE_TYPE
    {
        IMAGE_GRAY = 0,
        IMAGE_COLOR = 1,
    }
}

namespace AxFVXCOMIMAGELib
{
    using FVXCOMIMAGELib;

    public class AxFvxImage : AxFvxControl
    {
        private int m_intWidth = 512;
        private int m_intHeight = 480;
        private int m_intBitPerPixel = 8;
        private FVXIMAGE_IMAGE_TYPE m_ImageType = FVXIMAGE_IMAGE_TYPE.IMAGE_GRAY;

        // Rows from the top, no padding: one byte a pixel in gray, B, G, R in colour.
        internal byte[] Data = new byte[512 * 480];

        public int BitPerPixel
        {
            get { return m_intBitPerPixel; }
            set { Reformat(m_intWidth, m_intHeight, value, m_ImageType); }
        }

        public FVXIMAGE_IMAGE_TYPE ImageType
        {
            get { return m_ImageType; }
            set { Reformat(m_intWidth, m_intHeight, m_intBitPerPixel, value); }
        }

        public int ImageWidth
        {
            get { return m_intWidth; }
            set { Reformat(value, m_intHeight, m_intBitPerPixel, m_ImageType); }
        }

        public int ImageHeight
        {
            get { return m_intHeight; }
            set { Reformat(m_intWidth, value, m_intBitPerPixel, m_ImageType); }
        }

        public object GetOcx()
        {
            return this;
        }

        internal bool IsGray
        {
            get { return m_intBitPerPixel == 8 && m_ImageType == FVXIMAGE_IMAGE_TYPE.IMAGE_GRAY; }
        }

        // Gives the buffer a new format, cleared.
        internal void Reformat(int intWidth, int intHeight, int intBitPerPixel, FVXIMAGE_IMAGE_TYPE type)
        {
            m_intWidth = intWidth;
            m_intHeight = intHeight;
            m_intBitPerPixel = intBitPerPixel;
            m_ImageType = type;
            Data = new byte[intWidth * intHeight * intBitPerPixel / 8];
        }

        // The part of the image inside an inspection rectangle; a rectangle of -1 means the whole image.
        internal Rectangle Clip(FVDATASLib.FvRectangle rect)
        {
            Rectangle all = new Rectangle(0, 0, m_intWidth, m_intHeight);
            if (rect.xs < 0 && rect.xe < 0)
            {
                return all;
            }
            return Rectangle.Intersect(all, Rectangle.FromLTRB((int)Math.Min(rect.xs, rect.xe), (int)Math.Min(rect.ys, rect.ye),
                (int)Math.Max(rect.xs, rect.xe) + 1, (int)Math.Max(rect.ys, rect.ye) + 1));
        }

        internal Bitmap ToBitmap()
        {
            return ToBitmap(Data, m_intWidth, m_intHeight, m_intBitPerPixel / 8, null);
        }

        // A colour bitmap of gray (1 byte a pixel) or B, G, R data; masked pixels are tinted red.
        internal static Bitmap ToBitmap(byte[] data, int intWidth, int intHeight, int intBytes, bool[] mask)
        {
            Bitmap bmp = new Bitmap(intWidth, intHeight, PixelFormat.Format24bppRgb);
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, intWidth, intHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[bd.Stride];
            for (int y = 0; y < intHeight; y++)
            {
                for (int x = 0; x < intWidth; x++)
                {
                    int i = (y * intWidth + x) * intBytes;
                    for (int c = 0; c < 3; c++)
                    {
                        row[x * 3 + c] = data[intBytes == 1 ? i : i + c];
                    }
                    if (mask != null && mask[y * intWidth + x])
                    {
                        row[x * 3 + 2] = 255;
                    }
                }
                Marshal.Copy(row, 0, bd.Scan0 + y * bd.Stride, bd.Stride);
            }
            bmp.UnlockBits(bd);
            return bmp;
        }
    }
}
