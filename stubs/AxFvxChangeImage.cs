// Stand-in for the vision library's image conversion control (AxFVXCOMCHANGEIMAGELib.AxFvxChangeImage),
// written from GSBlob's calls: binarizing an 8-bit gray image at a fixed level.
using AxFVXCOMIMAGELib;
using FvxStandIn;

namespace AxFVXCOMCHANGEIMAGELib
{
    public class AxFvxChangeImage : AxFvxControl
    {
        // dst becomes 8-bit gray at src's size: 255 where src is at or above the level, else 0.
        public void FixedLevel(object objSrc, object objDst, int intLevel)
        {
            AxFvxImage src = (AxFvxImage)objSrc;
            AxFvxImage dst = (AxFvxImage)objDst;
            dst.Reformat(src.ImageWidth, src.ImageHeight, 8, FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.IMAGE_GRAY);
            for (int i = 0; i < dst.Data.Length; i++)
            {
                dst.Data[i] = (byte)(src.Data[i] >= intLevel ? 255 : 0);
            }
            m_intErr = 0;
        }
    }
}
