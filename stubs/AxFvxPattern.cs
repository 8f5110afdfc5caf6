// Stand-in for the vision library's pattern control (AxFVXCOMPATTERNLib.AxFvxPattern), written from
// GSBlob's calls: the pixels of a taught rectangle, its reference point, a mask of pixels the search
// ignores, the windows to mark and show them, and a .pat file in this stand-in's own binary format.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxFVXCOMIMAGELib;
using FVDATASLib;
using FvxStandIn;

namespace AxFVXCOMPATTERNLib
{
    public class AxFvxPattern : AxFvxControl
    {
        private const string FILE_MAGIC = "GSBlobPattern1";
        private const int ERR_NO_PATTERN = 5001;
        private const int ERR_PARAMETER = 5005;
        private const int ERR_TYPE = 5006;
        private const int ERR_FILE = 5011;

        // Pixels (null while there is no pattern), its size, the reference point relative to its top
        // left and the mask (true: left out of the search).
        internal byte[] Pixels;
        internal int PatternWidth;
        internal int PatternHeight;
        internal double RefX;
        internal double RefY;
        internal bool[] Mask;

        public string LoadPattrenFileName { get; set; }

        public string SavePattrenFileName { get; set; }

        public object GetOcx()
        {
            return this;
        }

        // Takes the rectangle's pixels (corners included) of an 8-bit gray image.
        public void MakePattern(object objImage, FvRectangle rect, FvPoint point)
        {
            AxFvxImage image = (AxFvxImage)objImage;
            int xs = (int)rect.xs;
            int ys = (int)rect.ys;
            int intWidth = (int)rect.xe - xs + 1;
            int intHeight = (int)rect.ye - ys + 1;
            if (!image.IsGray)
            {
                m_intErr = ERR_TYPE;
                return;
            }
            if (xs < 0 || ys < 0 || intWidth < 2 || intHeight < 2 || xs + intWidth > image.ImageWidth || ys + intHeight > image.ImageHeight)
            {
                m_intErr = ERR_PARAMETER;
                return;
            }
            Pixels = new byte[intWidth * intHeight];
            for (int y = 0; y < intHeight; y++)
            {
                Buffer.BlockCopy(image.Data, (ys + y) * image.ImageWidth + xs, Pixels, y * intWidth, intWidth);
            }
            PatternWidth = intWidth;
            PatternHeight = intHeight;
            RefX = point.x - xs;
            RefY = point.y - ys;
            Mask = new bool[Pixels.Length];
            m_intErr = 0;
        }

        // The arguments (-1, -1 from GSBlob) take the default: the whole pattern, enlarged, where each
        // rectangle dragged is masked. OK keeps the marks, Cancel drops them.
        public void DefMask(int intX, int intY)
        {
            if (Pixels == null)
            {
                m_intErr = ERR_NO_PATTERN;
                return;
            }
            bool[] mask = (bool[])Mask.Clone();
            using (FvxDialog dlg = Window("マスク設定", "左ドラッグ：マスクする範囲の指定（赤）", true, mask))
            {
                dlg.Dragged += blnDone =>
                {
                    Rectangle r = Rectangle.FromLTRB(Math.Min(dlg.DragStart.X, dlg.DragEnd.X), Math.Min(dlg.DragStart.Y, dlg.DragEnd.Y),
                        Math.Max(dlg.DragStart.X, dlg.DragEnd.X) + 1, Math.Max(dlg.DragStart.Y, dlg.DragEnd.Y) + 1);
                    dlg.View.ClearOverlay();
                    if (blnDone)
                    {
                        for (int y = r.Top; y < r.Bottom; y++)
                        {
                            for (int x = r.Left; x < r.Right; x++)
                            {
                                mask[y * PatternWidth + x] = true;
                            }
                        }
                        dlg.View.ShowBitmap(AxFvxImage.ToBitmap(Pixels, PatternWidth, PatternHeight, 1, mask));
                    }
                    else
                    {
                        dlg.View.DrawData(0, new FvRectangleClass { xs = r.Left, ys = r.Top, xe = r.Right, ye = r.Bottom });
                    }
                };
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Mask = mask;
                }
            }
            m_intErr = 0;
        }

        // A window with the pattern, its mask in red and its reference point.
        public void Disp()
        {
            if (Pixels == null)
            {
                m_intErr = ERR_NO_PATTERN;
                return;
            }
            FvxDialog dlg = Window("パターン表示", "赤：マスク　＋：基準点", false, Mask);
            dlg.View.PenColor = Color.Blue;
            dlg.View.DrawData(0, new FvSearchResultClass { x = RefX, y = RefY });
            dlg.Show();
            m_intErr = 0;
        }

        public void Save()
        {
            if (Pixels == null)
            {
                Throw(ERR_NO_PATTERN, "Save: no pattern");
            }
            try
            {
                using (BinaryWriter w = new BinaryWriter(File.Create(SavePattrenFileName)))
                {
                    w.Write(FILE_MAGIC);
                    w.Write(PatternWidth);
                    w.Write(PatternHeight);
                    w.Write(RefX);
                    w.Write(RefY);
                    w.Write(Pixels);
                    foreach (bool blnMasked in Mask)
                    {
                        w.Write(blnMasked);
                    }
                }
            }
            catch (Exception ex)
            {
                Throw(ERR_FILE, "Save: " + ex.Message);
            }
            m_intErr = 0;
        }

        // A file that is missing, of another format or cut short leaves the pattern as it was.
        public void Load()
        {
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(LoadPattrenFileName)))
                {
                    if (r.ReadString() != FILE_MAGIC)
                    {
                        throw new InvalidDataException("not a pattern file");
                    }
                    int intWidth = r.ReadInt32();
                    int intHeight = r.ReadInt32();
                    double dblRefX = r.ReadDouble();
                    double dblRefY = r.ReadDouble();
                    byte[] pixels = r.ReadBytes(intWidth * intHeight);
                    byte[] mask = r.ReadBytes(pixels.Length);
                    if (intWidth < 2 || intHeight < 2 || mask.Length != intWidth * intHeight)
                    {
                        throw new InvalidDataException("the pattern file is cut short");
                    }
                    PatternWidth = intWidth;
                    PatternHeight = intHeight;
                    RefX = dblRefX;
                    RefY = dblRefY;
                    Pixels = pixels;
                    Mask = Array.ConvertAll(mask, b => b != 0);
                }
            }
            catch (Exception ex)
            {
                Throw(ERR_FILE, "Load: " + ex.Message);
            }
            m_intErr = 0;
        }

        // The pattern enlarged so that a small one can be seen and marked.
        private FvxDialog Window(string strTitle, string strHelp, bool blnButtons, bool[] mask)
        {
            int intZoom = Math.Max(1, 240 / Math.Max(PatternWidth, PatternHeight));
            FvxDialog dlg = new FvxDialog(strTitle, strHelp, new Size(PatternWidth, PatternHeight), intZoom, blnButtons);
            dlg.View.ShowBitmap(AxFvxImage.ToBitmap(Pixels, PatternWidth, PatternHeight, 1, mask));
            return dlg;
        }
    }
}
