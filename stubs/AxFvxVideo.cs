// Stand-in for the vision library's camera control (AxFVXCOMVIDEOLib.AxFvxVideo), written from GSBlob's
// calls. The camera is a device: this stand-in sees an 8-bit gray bitmap named on the first line of its
// conf file (a path relative to the conf file) and serves it, read anew, at every grab.
using System;
using System.IO;
using AxFVXCOMFILEACCESSLib;
using AxFVXCOMIMAGELib;
using FvxStandIn;

namespace AxFVXCOMVIDEOLib
{
    public class AxFvxVideo : AxFvxControl
    {
        private const int ERR_OPEN = 1;
        private const int ERR_GRAB = 2;

        // The bitmap the camera sees; null while the device is closed.
        private string m_strFramePath;

        public string VideoConfFile { get; set; }

        public void OpenDevice()
        {
            try
            {
                string strConf = Path.GetFullPath(VideoConfFile);
                string strFrame = Path.Combine(Path.GetDirectoryName(strConf), File.ReadAllLines(strConf)[0].Trim());
                if (!Frame(strFrame).IsGray)
                {
                    throw new InvalidDataException("the camera's bitmap is not 8-bit gray");
                }
                m_strFramePath = strFrame;
            }
            catch (Exception ex)
            {
                Throw(ERR_OPEN, "OpenDevice: " + ex.Message);
            }
            m_intErr = 0;
        }

        public void CloseDevice()
        {
            m_strFramePath = null;
            m_intErr = 0;
        }

        // Gives the image the camera's format: 8-bit gray at the frame's size.
        public void ChangeImageSize(object objImage)
        {
            try
            {
                AxFvxImage frame = Frame(m_strFramePath);
                ((AxFvxImage)objImage).Reformat(frame.ImageWidth, frame.ImageHeight, 8, FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.IMAGE_GRAY);
                m_intErr = 0;
            }
            catch (Exception)
            {
                m_intErr = ERR_GRAB;
            }
        }

        public void GrabSync(object objImage)
        {
            AxFvxImage image = (AxFvxImage)objImage;
            try
            {
                AxFvxImage frame = Frame(m_strFramePath);
                if (!frame.IsGray || frame.ImageWidth != image.ImageWidth || frame.ImageHeight != image.ImageHeight || !image.IsGray)
                {
                    throw new InvalidDataException("the image is not in the camera's format");
                }
                Buffer.BlockCopy(frame.Data, 0, image.Data, 0, frame.Data.Length);
            }
            catch (Exception ex)
            {
                Throw(ERR_GRAB, "GrabSync: " + ex.Message);
            }
            m_intErr = 0;
        }

        private static AxFvxImage Frame(string strPath)
        {
            AxFvxImage frame = new AxFvxImage();
            AxFvxFileAccess.Read(strPath, frame);
            return frame;
        }
    }
}
