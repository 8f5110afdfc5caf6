// Stand-in for the vision library's file control (AxFVXCOMFILEACCESSLib.AxFvxFileAccess), written from
// GSBlob's calls: reads and writes uncompressed BMP files, 8-bit gray (with its palette) and 24-bit colour.
using System;
using System.IO;
using AxFVXCOMIMAGELib;
using FVXCOMIMAGELib;
using FvxStandIn;

namespace AxFVXCOMFILEACCESSLib
{
    public class AxFvxFileAccess : AxFvxControl
    {
        private const int ERR_READ = 1;
        private const int ERR_WRITE = 2;

        public string FilePath { get; set; }

        public void LoadBitmap(object objImage)
        {
            try
            {
                Read(FilePath, (AxFvxImage)objImage);
            }
            catch (Exception ex)
            {
                Throw(ERR_READ, "LoadBitmap: " + ex.Message);
            }
            m_intErr = 0;
        }

        public void SaveBitmap(object objImage)
        {
            try
            {
                Write(FilePath, (AxFvxImage)objImage);
            }
            catch (Exception ex)
            {
                Throw(ERR_WRITE, "SaveBitmap: " + ex.Message);
            }
            m_intErr = 0;
        }

        // An 8-bit file whose palette is all gray is read as 8-bit gray, any other 8-bit or 24-bit file as colour.
        internal static void Read(string strPath, AxFvxImage image)
        {
            byte[] b = File.ReadAllBytes(strPath);
            if (b.Length < 54 || b[0] != 'B' || b[1] != 'M')
            {
                throw new InvalidDataException("not a BMP file");
            }
            int intOffset = BitConverter.ToInt32(b, 10);
            int intWidth = BitConverter.ToInt32(b, 18);
            int intHeight = BitConverter.ToInt32(b, 22);
            int intBits = BitConverter.ToInt16(b, 28);
            int intColors = BitConverter.ToInt32(b, 46);
            if (BitConverter.ToInt32(b, 30) != 0 || (intBits != 8 && intBits != 24) || intWidth <= 0 || intHeight == 0)
            {
                throw new InvalidDataException("only uncompressed 8 and 24-bit BMP files are read");
            }
            int intPalette = 14 + BitConverter.ToInt32(b, 14);
            bool blnGray = intBits == 8;
            for (int i = 0; blnGray && i < (intColors == 0 ? 256 : intColors); i++)
            {
                int p = intPalette + i * 4;
                blnGray = b[p] == b[p + 1] && b[p] == b[p + 2];
            }
            int intRows = Math.Abs(intHeight);
            int intStride = (intWidth * intBits / 8 + 3) & ~3;
            if (blnGray)
            {
                image.Reformat(intWidth, intRows, 8, FVXIMAGE_IMAGE_TYPE.IMAGE_GRAY);
            }
            else
            {
                image.Reformat(intWidth, intRows, 24, FVXIMAGE_IMAGE_TYPE.IMAGE_COLOR);
            }
            for (int y = 0; y < intRows; y++)
            {
                // Rows are stored from the bottom unless the height is negative.
                int intRow = intOffset + (intHeight > 0 ? intRows - 1 - y : y) * intStride;
                for (int x = 0; x < intWidth; x++)
                {
                    if (intBits == 24)
                    {
                        Buffer.BlockCopy(b, intRow + x * 3, image.Data, (y * intWidth + x) * 3, 3);
                    }
                    else if (blnGray)
                    {
                        image.Data[y * intWidth + x] = b[intPalette + b[intRow + x] * 4];
                    }
                    else
                    {
                        Buffer.BlockCopy(b, intPalette + b[intRow + x] * 4, image.Data, (y * intWidth + x) * 3, 3);
                    }
                }
            }
        }

        internal static void Write(string strPath, AxFvxImage image)
        {
            int intBits = image.BitPerPixel;
            int intWidth = image.ImageWidth;
            int intHeight = image.ImageHeight;
            int intStride = (intWidth * intBits / 8 + 3) & ~3;
            int intOffset = intBits == 8 ? 54 + 1024 : 54;
            using (BinaryWriter w = new BinaryWriter(File.Create(strPath)))
            {
                w.Write(new[] { (byte)'B', (byte)'M' });
                w.Write(intOffset + intStride * intHeight);
                w.Write(0);
                w.Write(intOffset);
                w.Write(40);
                w.Write(intWidth);
                w.Write(intHeight);
                w.Write((short)1);
                w.Write((short)intBits);
                w.Write(0);
                w.Write(intStride * intHeight);
                w.Write(2835);
                w.Write(2835);
                w.Write(intBits == 8 ? 256 : 0);
                w.Write(0);
                for (int i = 0; intBits == 8 && i < 256; i++)
                {
                    w.Write(new[] { (byte)i, (byte)i, (byte)i, (byte)0 });
                }
                byte[] row = new byte[intStride];
                for (int y = intHeight - 1; y >= 0; y--)
                {
                    Buffer.BlockCopy(image.Data, y * intWidth * intBits / 8, row, 0, intWidth * intBits / 8);
                    w.Write(row);
                }
            }
        }
    }
}
