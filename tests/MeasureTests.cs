using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxFVXCOMBLOBLib;
using AxFVXCOMIMAGELib;
using FVDATASLib;
using Xunit;

namespace GSBlob.Tests
{
    // Binarize, reference search and execute, and the rules they rest on.
    public class MeasureTests
    {
        // The mark taught as the pattern with its reference point at (120, 120), and the blob region
        // around the three blobs.
        private static void Ready(Ui ui)
        {
            ui.Start();
            ui.LoadImage(Ui.Scene("measure.img", 0, 0));
            ui.Press("btnSetPattern", Ui.Drag(new Point(95, 95), new Point(145, 145), new Point(120, 120)));
            ui.Press("btnBlobExeRegion", Ui.Drag(new Point(190, 290), new Point(280, 320)));
        }

        // The blob count that 実行 reports, or -1 when it reports none.
        private static int Blobs(Ui ui, params System.Action<Form>[] answers)
        {
            ui.Set("txtResult", "");
            ui.Press("btnExecute", answers);
            string strCount = ui.Result.Split('\n').Last();
            return strCount.StartsWith("検出ブローブ数：") ? int.Parse(strCount.Substring(8)) : -1;
        }

        [Fact]
        public void TryBinarizesAtTheThreshold()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.LoadImage(Ui.Scene("binarize.img", 0, 0));
                ui.Set("txtBinLevel", "120");
                ui.Press("btnApplyBinLevel");
                byte[] data = ui.Field<AxFvxImage>("axFvxImage2").Data;
                Assert.Equal(new byte[] { 255, 0, 255, 0 }, new[] { data[110 * 512 + 110], data[110 * 512 + 130], data[130 * 512 + 130], data[50 * 512 + 50] });

                ui.Set("txtBinLevel", "256");
                ui.Press("btnApplyBinLevel", Ui.Ok);
                Assert.Equal("2値化閾値は 0～255 の範囲で入力して下さい", ui.Messages.Single());
                Assert.Equal(255, data[130 * 512 + 130]);
            });
        }

        [Fact]
        public void TheReferenceIsMeasuredWhereThePatternLies()
        {
            Ui.Run(ui =>
            {
                Ready(ui);
                ui.LoadImage(Ui.Scene("moved.img", 6, 3));
                ui.Press("btnSetStandard");
                FvPoint point = ui.Field<FvPoint>("m_pStandardPoint");
                Assert.Equal(new double[] { 126, 123 }, new[] { point.x, point.y });
            });
        }

        [Fact]
        public void ExecuteReportsTheShiftAndCountsTheBlobsInTheMovedRegion()
        {
            Ui.Run(ui =>
            {
                Ready(ui);
                ui.Press("btnSetStandard");
                ui.LoadImage(Ui.Scene("shifted.img", 7, -4));
                Assert.Equal(3, Blobs(ui));
                Assert.StartsWith("処理時間：", ui.Result);
                Assert.Contains("ズレＸ：7.00\r\nズレＹ：-4.00\r\n", ui.Result);
                FvRectangle taught = ui.Field<FvRectangle>("m_pBlobExeRect");
                Assert.Equal(new double[] { 190, 290 }, new[] { taught.xs, taught.ys });
            });
        }

        [Fact]
        public void TheSearchKeepsToItsScoreAndItsRegion()
        {
            Ui.Run(ui =>
            {
                Ready(ui);
                ui.Press("btnSetStandard");
                // Half the mark's bright part darkened: a weaker match.
                AxFvxImage image = ui.Field<AxFvxImage>("axFvxImage1");
                for (int y = 100; y < 120; y++)
                {
                    for (int x = 100; x < 120; x++)
                    {
                        image.Data[y * 512 + x] = 60;
                    }
                }
                ui.Set("txtThreshold", "90");
                Assert.Equal(-1, Blobs(ui, Ui.Ok));
                Assert.Equal("サーチパタンが見つかりませんでした", ui.Messages.Last());
                ui.Set("txtThreshold", "40");
                ui.Set("txtMiddleThreshold", "40");
                Assert.Equal(3, Blobs(ui));

                // A region that the pattern box just fills touches its edge.
                ui.LoadImage(Ui.Scene("measure.img", 0, 0));
                ui.Press("btnExeRegion", Ui.Drag(new Point(95, 95), new Point(145, 145)));
                Assert.Equal(-1, Blobs(ui, Ui.Ok));
                ((CheckBox)ui.Main.Controls.Find("chkWindowTouchGray", true)[0]).Checked = true;
                Assert.Equal(3, Blobs(ui));
            });
        }

        [Fact]
        public void BlobsKeepToTheirRegionSizeColourAndOrder()
        {
            Ui.Run(ui =>
            {
                Ready(ui);
                ui.Press("btnSetStandard");
                ((ComboBox)ui.Main.Controls.Find("cmbArrange", true)[0]).SelectedIndex = 1;
                Assert.Equal(3, Blobs(ui));
                List<FvBlobResult> blobs = (List<FvBlobResult>)Ui.Get(ui.Field<AxFvxBlob>("axFvxBlob1"), "m_lstBlobs");
                Assert.Equal(new[] { 264.5, 234.5, 204.5 }, blobs.Select(b => b.Cx));
                Assert.All(blobs, b => Assert.Equal(100, b.Area));

                ui.Set("txtMinSize", "101");
                Assert.Equal(-1, Blobs(ui, Ui.Ok));
                Assert.Equal("ブローブが一つもありません", ui.Messages.Last());
                ui.Set("txtMinSize", "100");
                ui.Set("txtMaxSize", "101");
                Assert.Equal(3, Blobs(ui));

                // The first blob cut by the region's left edge.
                ui.Press("btnBlobExeRegion", Ui.Drag(new Point(205, 290), new Point(280, 320)));
                Assert.Equal(2, Blobs(ui));
                ((CheckBox)ui.Main.Controls.Find("chkWindowTouchBin", true)[0]).Checked = true;
                ui.Set("txtMinSize", "1");
                Assert.Equal(3, Blobs(ui));

                // Black objects: the background around the blobs is one blob.
                ((ComboBox)ui.Main.Controls.Find("cmbColor", true)[0]).SelectedIndex = 0;
                ui.Set("txtMaxSize", "245760");
                Assert.Equal(1, Blobs(ui));
            });
        }

        [Fact]
        public void ErrorsAreReportedWithTheirMessages()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                ui.LoadImage(Ui.Scene("errors.img", 0, 0));
                Assert.Equal(-1, Blobs(ui, Ui.Ok));
                ui.Press("btnSetPattern", Ui.Drag(new Point(101, 101), new Point(115, 138), new Point(110, 110)));
                Assert.Equal(-1, Blobs(ui, Ui.Ok));
                ui.Set("txtCondition", "0");
                Assert.Equal(-1, Blobs(ui, Ui.Ok));
                ui.Set("txtCondition", "5");
                ui.Set("txtMaxSize", "5");
                Assert.Equal(-1, Blobs(ui, Ui.Ok));
                Assert.Equal(new[] { "パタンが存在していません", "パタン画像が一定の為登録できません", "状態は 1～9 の間で設定して下さい", "最小面積値＜最大面積値となるように設定して下さい" }, ui.Messages);
            });
        }
    }
}
