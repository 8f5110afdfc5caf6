// Stand-in for the vision library's gray search control (AxFVXCOMCORRELATIONLib.AxFvxCorrelation),
// written from GSBlob's calls: normalized gray correlation (score = correlation x 100) of a pattern,
// its masked pixels left out, in two passes: a reduced image first, where candidates must reach
// ScoreThresh2, then full resolution around them, where a match must reach ScoreThresh.
// SearchMode and Condition are kept but do not change this stand-in's search. High and super-high
// precision both refine a match to sub-pixels by a parabola through the scores beside it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AxFVXCOMIMAGELib;
using AxFVXCOMPATTERNLib;
using FVDATASLib;
using FVXCOMCORRELATIONLib;
using FvxStandIn;

namespace FVXCOMCORRELATIONLib
{
    public enum SEARCH_MODE_TYPE
    {
        SEARCH_MODE_NORMAL,
        SEARCH_MODE_BLACK_LINE,
        SEARCH_MODE_WHITE_LINE,
        SEARCH_MODE_UNSTABLE,
    }

    public enum PRECISION_TYPE
    {
        PRECISION_NORMAL,
        PRECISION_HIGH,
        PRECISION_SUPER_HIGH,
    }

    public enum WINDOW_TOUCH_TYPE
    {
        WINDOW_TOUCH_DISABLE,
        WINDOW_TOUCH_ENABLE,
    }
}

namespace AxFVXCOMCORRELATIONLib
{
    public class AxFvxCorrelation : AxFvxAreaControl
    {
        private const int ERR_NO_PATTERN = 5001;
        private const int ERR_TYPE = 5006;
        private const int ERR_FLAT_PATTERN = 5007;
        private const int ERR_PATTERN_NOT_SET = 5022;

        private AxFvxPattern m_pattern;
        private List<FvSearchResultClass> m_lstResults = new List<FvSearchResultClass>();

        public SEARCH_MODE_TYPE SearchMode { get; set; }

        public PRECISION_TYPE Precision { get; set; }

        public int Condition { get; set; }

        public int ScoreThresh { get; set; }

        public int ScoreThresh2 { get; set; }

        public int SearchNum { get; set; }

        // Without touch, a match whose pattern box touches the edge of the area is dropped.
        public WINDOW_TOUCH_TYPE WindowTouch { get; set; }

        public void SetPattern(object objPattern)
        {
            m_pattern = (AxFvxPattern)objPattern;
        }

        // Where the pattern's reference point lies in the image, best match first.
        public void GetResult(int intIndex, FvSearchResult sr)
        {
            sr.x = m_lstResults[intIndex].x;
            sr.y = m_lstResults[intIndex].y;
        }

        // Never throws: a failure leaves its code and no result.
        public void Execute(object objImage, ref int intNum)
        {
            AxFvxImage image = (AxFvxImage)objImage;
            m_lstResults.Clear();
            intNum = 0;
            m_intErr = m_pattern == null ? ERR_PATTERN_NOT_SET : m_pattern.Pixels == null ? ERR_NO_PATTERN : !image.IsGray ? ERR_TYPE : 0;
            if (m_intErr != 0)
            {
                return;
            }
            int w = image.ImageWidth;
            Template full = new Template(m_pattern, 1, w);
            if (full.Norm == 0)
            {
                m_intErr = ERR_FLAT_PATTERN;
                return;
            }

            // Top-left corners that keep the pattern box inside the area (off its edge without touch).
            Rectangle area = image.Clip(m_area);
            int t = WindowTouch == WINDOW_TOUCH_TYPE.WINDOW_TOUCH_ENABLE ? 0 : 1;
            Rectangle corners = Rectangle.FromLTRB(area.Left + t, area.Top + t,
                area.Right - m_pattern.PatternWidth + 1 - t, area.Bottom - m_pattern.PatternHeight + 1 - t);
            if (corners.Width <= 0 || corners.Height <= 0)
            {
                return;
            }

            // First pass: every k-th corner on the image reduced k times; local best scores are candidates.
            int k = Math.Max(1, Math.Min(4, Math.Min(m_pattern.PatternWidth, m_pattern.PatternHeight) / 8));
            Template coarse = new Template(m_pattern, k, w / k);
            if (coarse.Norm == 0)
            {
                k = 1;
                coarse = full;
            }
            byte[] small = Reduce(image.Data, w, image.ImageHeight, k);
            double[,] map = new double[(corners.Height - 1) / k + 3, (corners.Width - 1) / k + 3];
            for (int gy = 0; gy < map.GetLength(0); gy++)
            {
                for (int gx = 0; gx < map.GetLength(1); gx++)
                {
                    bool blnInside = gy > 0 && gx > 0 && gy < map.GetLength(0) - 1 && gx < map.GetLength(1) - 1;
                    map[gy, gx] = blnInside ? coarse.Score(small, (corners.Left + (gx - 1) * k) / k, (corners.Top + (gy - 1) * k) / k) : double.MinValue;
                }
            }
            List<double[]> lstFound = new List<double[]>();
            for (int gy = 1; gy < map.GetLength(0) - 1; gy++)
            {
                for (int gx = 1; gx < map.GetLength(1) - 1; gx++)
                {
                    bool blnPeak = map[gy, gx] >= ScoreThresh2;
                    for (int n = 0; n < 9; n++)
                    {
                        blnPeak &= map[gy, gx] >= map[gy + n / 3 - 1, gx + n % 3 - 1];
                    }
                    if (blnPeak)
                    {
                        lstFound.Add(Refine(full, image.Data, corners, corners.Left + (gx - 1) * k, corners.Top + (gy - 1) * k, k));
                    }
                }
            }

            // Matches that reach ScoreThresh, best first, one for each place.
            foreach (double[] m in lstFound.Where(m => m[0] >= ScoreThresh).OrderByDescending(m => m[0]))
            {
                double x = m[1] + m_pattern.RefX;
                double y = m[2] + m_pattern.RefY;
                if (m_lstResults.Count < SearchNum && m_lstResults.All(r => Math.Abs(r.x - x) >= m_pattern.PatternWidth / 2.0 || Math.Abs(r.y - y) >= m_pattern.PatternHeight / 2.0))
                {
                    m_lstResults.Add(new FvSearchResultClass { x = x, y = y });
                }
            }
            intNum = m_lstResults.Count;
        }

        // Second pass: the best full-resolution corner within k of a candidate, as { score, x, y }.
        private double[] Refine(Template full, byte[] data, Rectangle corners, int intX, int intY, int k)
        {
            double[] best = { double.MinValue, 0, 0 };
            for (int y = Math.Max(corners.Top, intY - k); y <= Math.Min(corners.Bottom - 1, intY + k); y++)
            {
                for (int x = Math.Max(corners.Left, intX - k); x <= Math.Min(corners.Right - 1, intX + k); x++)
                {
                    double dblScore = full.Score(data, x, y);
                    if (dblScore > best[0])
                    {
                        best = new double[] { dblScore, x, y };
                    }
                }
            }
            if (Precision != PRECISION_TYPE.PRECISION_NORMAL)
            {
                int x = (int)best[1];
                int y = (int)best[2];
                best[1] += Parabola(corners, full, data, x - 1, y, best[0], x + 1, y);
                best[2] += Parabola(corners, full, data, x, y - 1, best[0], x, y + 1);
            }
            return best;
        }

        // The offset of a parabola's top through the scores before, at and after a corner.
        private static double Parabola(Rectangle corners, Template full, byte[] data, int x1, int y1, double dblScore, int x2, int y2)
        {
            if (!corners.Contains(x1, y1) || !corners.Contains(x2, y2))
            {
                return 0;
            }
            double a = full.Score(data, x1, y1);
            double c = full.Score(data, x2, y2);
            double dblCurve = a - 2 * dblScore + c;
            return dblCurve < 0 ? Math.Max(-0.5, Math.Min(0.5, (a - c) / (2 * dblCurve))) : 0;
        }

        // Each k by k block of a w by h image becomes its mean.
        private static byte[] Reduce(byte[] data, int w, int h, int k)
        {
            byte[] small = new byte[(w / k) * (h / k)];
            for (int i = 0; i < small.Length; i++)
            {
                int x = i % (w / k) * k;
                int y = i / (w / k) * k;
                int intSum = 0;
                for (int n = 0; n < k * k; n++)
                {
                    intSum += data[(y + n / k) * w + x + n % k];
                }
                small[i] = (byte)(intSum / (k * k));
            }
            return small;
        }

        // The pattern's unmasked pixels, reduced k times, less their mean, as offsets in an image of
        // the given width.
        private class Template
        {
            private int[] m_offsets;
            private double[] m_values;
            private int m_intImageWidth;
            internal double Norm;

            internal Template(AxFvxPattern pattern, int k, int intImageWidth)
            {
                int w = pattern.PatternWidth / k;
                byte[] pixels = Reduce(pattern.Pixels, pattern.PatternWidth, pattern.PatternHeight, k);
                byte[] mask = Reduce(Array.ConvertAll(pattern.Mask, b => (byte)(b ? 255 : 0)), pattern.PatternWidth, pattern.PatternHeight, k);
                int[] used = Enumerable.Range(0, pixels.Length).Where(i => mask[i] < 128).ToArray();
                double dblMean = used.Length == 0 ? 0 : used.Average(i => (double)pixels[i]);
                m_offsets = used.Select(i => i / w * intImageWidth + i % w).ToArray();
                m_values = used.Select(i => pixels[i] - dblMean).ToArray();
                Norm = Math.Sqrt(m_values.Sum(v => v * v));
                m_intImageWidth = intImageWidth;
            }

            // Correlation x 100 with the pattern's top left at (x, y); 0 where the image is flat.
            internal double Score(byte[] data, int x, int y)
            {
                int intBase = y * m_intImageWidth + x;
                double dblSum = 0, dblSquares = 0, dblProduct = 0;
                for (int j = 0; j < m_offsets.Length; j++)
                {
                    int v = data[intBase + m_offsets[j]];
                    dblSum += v;
                    dblSquares += v * v;
                    dblProduct += m_values[j] * v;
                }
                double dblVariance = dblSquares - dblSum * dblSum / m_offsets.Length;
                return dblVariance <= 1e-9 ? 0 : 100 * dblProduct / (Norm * Math.Sqrt(dblVariance));
            }
        }
    }
}
