/*
 * Drives the region, pattern, mask and pattern-file buttons of frnMain through Ui, answering each
 * dialog with a scripted drag, click or file name, then reads the program's private fields. Taught
 * is the shared setup: it teaches a 51 x 51 pattern from the unshifted Scene image, whose mark is
 * gray 220 on its left half.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxFVXCOMPATTERNLib;
using FVDATASLib;
using Xunit;

namespace GSBlob.Tests
{
    // Region dialogs and the pattern tool.
    public class PatternTests
    {
        /// <summary>
        /// Drags from (145,145) back to (95,95). With a point, the right click picks the reference
        /// point in the same dialog; without one, the extra Ok answers the message box that
        /// follows.
        /// </summary>
        private static Ui Taught(Ui ui, Point? point)
        {
            ui.Start();
            ui.LoadImage(Ui.Scene("pattern.img", 0, 0));
            ui.Press("btnSetPattern", point == null
                ? new[] { Ui.Drag(new Point(145, 145), new Point(95, 95)), Ui.Ok }
                : new[] { Ui.Drag(new Point(145, 145), new Point(95, 95), point) });
            return ui;
        }

        [Fact]
        public void RegionsComeFromTheDialogWithTheirCornersInOrder()
        {
            Ui.Run(ui =>
            {
                ui.Start();
                // Dragged from bottom right to top left, the rectangle is still stored smaller
                // corner first: (300,250) to (50,60) gives 50, 60, 300, 250.
                ui.Press("btnExeRegion", Ui.Drag(new Point(300, 250), new Point(50, 60)));
                // Only x is reversed here, so each axis is ordered on its own: 280 to 190 becomes
                // 190..280 while y stays 290..320.
                ui.Press("btnBlobExeRegion", Ui.Drag(new Point(280, 290), new Point(190, 320)));
                FvRectangle search = ui.Field<FvRectangle>("m_ExeRegion");
                FvRectangle blob = ui.Field<FvRectangle>("m_pBlobExeRect");
                Assert.Equal(new double[] { 50, 60, 300, 250 }, new[] { search.xs, search.ys, search.xe, search.ye });
                Assert.Equal(new double[] { 190, 290, 280, 320 }, new[] { blob.xs, blob.ys, blob.xe, blob.ye });
            });
        }

        [Fact]
        public void APatternKeepsThePickedPointOrTheCentre()
        {
            Ui.Run(ui =>
            {
                AxFvxPattern pattern = Taught(ui, new Point(100, 110)).Field<AxFvxPattern>("axFvxPattern1");
                // 95..145 inclusive is 51 pixels, and the point (100,110) less the corner (95,95)
                // gives RefX 5 and RefY 15.
                Assert.Equal(new double[] { 51, 51, 5, 15 }, new[] { pattern.PatternWidth, pattern.PatternHeight, pattern.RefX, pattern.RefY });
                // Row 10, column 10 of the pattern is image pixel (105,105), inside the mark's 220
                // half.
                Assert.Equal(220, pattern.Pixels[10 * 51 + 10]);
                Assert.Empty(ui.Messages);

                pattern = Taught(ui, null).Field<AxFvxPattern>("axFvxPattern1");
                // With no point picked, the reference sits at 25, the middle of 0..50.
                Assert.Equal(new double[] { 25, 25 }, new[] { pattern.RefX, pattern.RefY });
                Assert.StartsWith("パターン基準点が指定されませんでした。", ui.Messages.Single());
            });
        }

        [Fact]
        public void TheMaskAndTheWindowShowingIt()
        {
            Ui.Run(ui =>
            {
                AxFvxPattern pattern = Taught(ui, null).Field<AxFvxPattern>("axFvxPattern1");
                // Mask coordinates are pattern pixels: the drag covers 0..9 by 0..4, so 10 x 5 =
                // 50 cells.
                ui.Press("btnSetPatternMask", Ui.Drag(new Point(9, 4), new Point(0, 0)));
                Assert.Equal(50, pattern.Mask.Count(b => b));
                // Index 4 * 51 + 9 is the corner (9,4), so the far edge is included.
                Assert.True(pattern.Mask[4 * 51 + 9]);
                ui.Press("btnDispPattern");
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Visible && f.Text == "パターン表示");
            });
        }

        [Fact]
        public void ASavedPatternLoadsBackAndABadFileIsReported()
        {
            string strPath = Path.Combine(Ui.Dir, Guid.NewGuid() + ".pat");
            AxFvxPattern saved = null;
            Ui.Run(ui =>
            {
                saved = Taught(ui, new Point(100, 110)).Field<AxFvxPattern>("axFvxPattern1");
                ui.Press("btnSetPatternMask", Ui.Drag(new Point(3, 3), new Point(6, 8)));
                ui.Press("btnSavePattern", Ui.FileName(strPath));
            });
            Ui.Run(ui =>
            {
                ui.Start();
                AxFvxPattern loaded = ui.Field<AxFvxPattern>("axFvxPattern1");
                ui.Press("btnLoadPattern", Ui.FileName(strPath));
                Assert.Equal(new[] { saved.PatternWidth, saved.PatternHeight, saved.RefX, saved.RefY }, new[] { loaded.PatternWidth, loaded.PatternHeight, loaded.RefX, loaded.RefY });
                // saved comes from the first Run, so equality means the file alone carried pixels,
                // mask and reference point.
                Assert.Equal(saved.Pixels, loaded.Pixels);
                Assert.Equal(saved.Mask, loaded.Mask);

                File.WriteAllText(strPath, "not a pattern");
                ui.Press("btnLoadPattern", Ui.FileName(strPath), Ui.Ok);
                Assert.Equal("パターン読込失敗  ErrCode = 5011", ui.Messages.Single());
                Assert.Equal(saved.Pixels, loaded.Pixels);

                // A cancelled save leaves the file saved before.
                ui.Press("btnSavePattern", Ui.FileName(strPath));
                byte[] file = File.ReadAllBytes(strPath);
                ui.Press("btnSetPatternMask", Ui.Drag(new Point(0, 0), new Point(1, 1)));
                ui.Press("btnSavePattern", Ui.Cancel);
                Assert.Equal(file, File.ReadAllBytes(strPath));
            });
        }
    }
}
