using System;
using System.IO;
using System.Linq;
using Xunit;

namespace GSBlob.Tests
{
    // The sample run on the shipped sample1.bmp, sample1.pat and sample2.bmp.
    public class SampleTests
    {
        [Fact]
        public void TheSampleRunReportsTheShiftAndTheBlobs()
        {
            Ui.Run(ui =>
            {
                Directory.SetCurrentDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src"));
                ui.Start();
                ui.Press("btnDoSample", Ui.Ok, Ui.Ok, Ui.Ok, Ui.Ok);
                Assert.Equal(new[] { "マスタ画像読込", "パタン設定＆2値計測領域設定＆基準測定", "処理画像読込", "アライメント＆2値計測実行" }, ui.Messages);
                Assert.EndsWith("ズレＸ：9.00\r\nズレＹ：-6.00\r\n\r\n検出ブローブ数：5", ui.Result);
            });
        }

        [Fact]
        public void AMissingSampleFileIsReported()
        {
            Ui.Run(ui =>
            {
                // The program starts in the tests' folder, with no sample files.
                ui.Start();
                ui.Press("btnDoSample", Ui.Ok);
                Assert.Equal("sample1.bmpが読み込めませんでした", ui.Messages.Single());
            });
        }
    }
}
