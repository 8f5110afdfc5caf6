/*
 * Checks start-up with and without a camera, the licence refusal, grabbing, closing, and image
 * loading and saving, by driving frnMain through Ui. Pixel checks read the 512-wide buffer at y *
 * 512 + x against Scene's mark, which is 220 where its unshifted x is 100..119.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxFVXCOMIMAGELib;
using AxFVXCOMVIDEOLib;
using Xunit;

namespace GSBlob.Tests
{
    // Start, licence, camera and image files.
    public class StartTests
    {
        /// <summary>
        /// Writes only the frame's file name into camera.conf; the frame and the conf file both sit
        /// in Ui.Dir, the current directory Run sets.
        /// </summary>
        private static string Camera(string strFrame)
        {
            string strConf = Path.Combine(Ui.Dir, "camera.conf");
            File.WriteAllText(strConf, Path.GetFileName(strFrame) + "\n");
            return strConf;
        }

        [Fact]
        public void StartWithCameraShowsTheFirstFrame()
        {
            Ui.Run(ui =>
            {
                ui.Start(Camera(Ui.Scene("frame.img", 0, 0)));
                AxFvxImage image = ui.Field<AxFvxImage>("axFvxImage1");
                Assert.Empty(ui.Messages);
                // Pixel (110,110) lies in the mark's 220 half, so the camera frame reached the
                // image.
                Assert.Equal(220, image.Data[110 * 512 + 110]);
                Assert.True(ui.Field<Button>("btnGrab").Enabled);
                Assert.True(ui.Field<frmDisplayEx>("m_frmDisplayEx").Visible);
            });
        }
    
        [Fact]
        public void DecliningTheLicenceEndsTheProgram()
        {
            Ui.Run(ui =>
            {
                // The declining click is the only answer queued, so no conf dialog is expected
                // after it.
                ui.Answer(Ui.Click("同意しない"));
                ui.Main = new frnMain();
                ui.Main.Show();
                Assert.False(ui.Main.Visible);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible);
            });
        }

        [Fact]
        public void ACameraThatDoesNotOpenLeavesImageFiles()
        {
            Ui.Run(ui =>
            {
                ui.Start(Path.Combine(Ui.Dir, "missing.conf"), Ui.Ok);
                Assert.StartsWith("ビデオデバイスのオープンに失敗しました｡ ErrCode= 1", ui.Messages.Single());
                Assert.False(ui.Field<Button>("btnGrab").Enabled);
                ui.LoadImage(Ui.Scene("files.img", 0, 0));
                Assert.Equal(220, ui.Field<AxFvxImage>("axFvxImage1").Data[110 * 512 + 110]);
                // Get walks up the display's base classes to reach this private field.
                Assert.NotNull(Ui.Get(ui.Field<frmDisplayEx>("m_frmDisplayEx").axFvxDisplayEx1, "m_bmpImage"));
            });
        }

        [Fact]
        public void GrabTakesTheCamerasNewFrame()
        {
            Ui.Run(ui =>
            {
                ui.Start(Camera(Ui.Scene("frame.img", 0, 0)));
                // Rewrites the camera's frame shifted 20 to the right after start-up, so only the
                // grab can bring it in.
                Ui.Scene("frame.img", 20, 0);
                ui.Press("btnGrab");
                // Pixel (130,110) is 0 in the first frame (right half of the mark, y below 120)
                // and 220 after the shift, since 130 - 20 = 110.
                Assert.Equal(220, ui.Field<AxFvxImage>("axFvxImage1").Data[110 * 512 + 130]);
            });
        }

        [Fact]
        public void ClosingTheProgramClosesTheCamera()
        {
            Ui.Run(ui =>
            {
                ui.Start(Camera(Ui.Scene("frame.img", 0, 0)));
                AxFvxVideo video = ui.Field<AxFvxVideo>("axFvxVideo1");
                ui.Main.Close();
                // After Close the video control no longer grabs, and GrabSync throws.
                Assert.Throws<System.Runtime.InteropServices.COMException>(() => video.GrabSync(new AxFvxImage()));
            });
        }

        [Fact]
        public void LoadAndSaveImageFiles()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.LoadImage(Ui.Scene("load.img", 5, 0));
                string strSaved = Path.Combine(Ui.Dir, "saved" + System.Guid.NewGuid() + ".img");
                ui.Press("btnSaveImage", Ui.FileName(strSaved));
                Assert.Equal(File.ReadAllBytes(Path.Combine(Ui.Dir, "load.img")), File.ReadAllBytes(strSaved));

                // A cancelled save leaves the file saved before.
                ui.LoadImage(Ui.Scene("other.img", 9, 0));
                ui.Press("btnSaveImage", Ui.Cancel);
                Assert.Equal(File.ReadAllBytes(Path.Combine(Ui.Dir, "load.img")), File.ReadAllBytes(strSaved));
            });
        }

        [Fact]
        public void AColourFileGivesTheMessageAndAGrayBuffer()
        {
            Ui.Run(ui =>
            {
                string strPath = Path.Combine(Ui.Dir, "colour.img");
                // A 64 x 32 24-bit colour bitmap, saved under an .img name like the other test
                // images.
                new System.Drawing.Bitmap(64, 32, System.Drawing.Imaging.PixelFormat.Format24bppRgb).Save(strPath, System.Drawing.Imaging.ImageFormat.Bmp);
                ui.Start();
                ui.LoadImage(strPath, Ui.Ok);
                AxFvxImage image = ui.Field<AxFvxImage>("axFvxImage1");
                Assert.Equal("8bitグレイの画像ではありません｡", ui.Messages.Single());
                // After the message the buffer stays 8-bit, type 0 and 512 x 480, not 64 x 32.
                Assert.Equal(new[] { 8, 0, 512, 480 }, new[] { image.BitPerPixel, (int)image.ImageType, image.ImageWidth, image.ImageHeight });
            });
        }
    }
}
