// Stand-in for the vision library's blob control (AxFVXCOMBLOBLib.AxFvxBlob), written from GSBlob's
// calls: labels the 8-connected object pixels (0 for BLACK, 255 for WHITE) of an 8-bit gray image
// inside the area, keeps the blobs within the size bounds and arranges them by centre of gravity.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AxFVXCOMIMAGELib;
using FVDATASLib;
using FVXCOMBLOBLib;
using FvxStandIn;

namespace FVXCOMBLOBLib
{
    public enum COLOR_TYPE
    {
        BLACK,
        WHITE,
    }

    // Rows (UP, DOWN) or columns (LEFT, RIGHT) in that order, then the order inside each.
    public enum ARRANGE_TYPE
    {
        UP_TO_LEFT_RIGHT,
        UP_TO_RIGHT_LEFT,
        DOWN_TO_LEFT_RIGHT,
        DOWN_TO_RIGHT_LEFT,
        LEFT_TO_UP_DOWN,
        LEFT_TO_DOWN_UP,
        RIGHT_TO_UP_DOWN,
        RIGHT_TO_DOWN_UP,
    }

    public enum WINDOW_TOUCH_TYPE
    {
        WINDOW_TOUCH_DISABLE,
        WINDOW_TOUCH_ENABLE,
    }
}

namespace AxFVXCOMBLOBLib
{
    public class AxFvxBlob : AxFvxAreaControl
    {
        private const int ERR_TYPE = 3006;
        private const int ERR_NO_BLOB = 3014;

        private List<FvBlobResult> m_lstBlobs = new List<FvBlobResult>();

        public COLOR_TYPE Color { get; set; }

        public int MinSize { get; set; }

        public int MaxSize { get; set; }

        // Without touch, a blob that touches the edge of the area is dropped.
        public WINDOW_TOUCH_TYPE WindowTouch { get; set; }

        public ARRANGE_TYPE Arrange { get; set; }

        // Group 0 holds every blob kept.
        public void GetResult(int intGroup, FvBlobResultGroup group)
        {
            ((FvBlobResultGroupClass)group).Blobs = new List<FvBlobResult>(m_lstBlobs);
        }

        // Never throws: a failure leaves its code and count 0.
        public void Execute(object objImage, ref int intNum)
        {
            AxFvxImage image = (AxFvxImage)objImage;
            m_lstBlobs.Clear();
            intNum = 0;
            if (!image.IsGray)
            {
                m_intErr = ERR_TYPE;
                return;
            }
            Rectangle area = image.Clip(m_area);
            byte bytObject = (byte)(Color == COLOR_TYPE.BLACK ? 0 : 255);
            bool[] seen = new bool[image.Data.Length];
            Stack<Point> stack = new Stack<Point>();
            for (int y0 = area.Top; y0 < area.Bottom; y0++)
            {
                for (int x0 = area.Left; x0 < area.Right; x0++)
                {
                    if (seen[y0 * image.ImageWidth + x0] || image.Data[y0 * image.ImageWidth + x0] != bytObject)
                    {
                        continue;
                    }
                    FvBlobResult blob = new FvBlobResult { Xs = x0, Ys = y0, Xe = x0, Ye = y0 };
                    bool blnTouch = false;
                    seen[y0 * image.ImageWidth + x0] = true;
                    stack.Push(new Point(x0, y0));
                    while (stack.Count > 0)
                    {
                        Point p = stack.Pop();
                        blob.Area++;
                        blob.Cx += p.X;
                        blob.Cy += p.Y;
                        blob.Xs = Math.Min(blob.Xs, p.X);
                        blob.Ys = Math.Min(blob.Ys, p.Y);
                        blob.Xe = Math.Max(blob.Xe, p.X);
                        blob.Ye = Math.Max(blob.Ye, p.Y);
                        blnTouch |= p.X == area.Left || p.Y == area.Top || p.X == area.Right - 1 || p.Y == area.Bottom - 1;
                        for (int n = 0; n < 9; n++)
                        {
                            Point q = new Point(p.X + n % 3 - 1, p.Y + n / 3 - 1);
                            int i = q.Y * image.ImageWidth + q.X;
                            if (area.Contains(q) && !seen[i] && image.Data[i] == bytObject)
                            {
                                seen[i] = true;
                                stack.Push(q);
                            }
                        }
                    }
                    blob.Cx /= blob.Area;
                    blob.Cy /= blob.Area;
                    if (blob.Area >= MinSize && blob.Area <= MaxSize && (WindowTouch == WINDOW_TOUCH_TYPE.WINDOW_TOUCH_ENABLE || !blnTouch))
                    {
                        m_lstBlobs.Add(blob);
                    }
                }
            }
            m_lstBlobs = Arranged(m_lstBlobs);
            intNum = m_lstBlobs.Count;
            m_intErr = intNum == 0 ? ERR_NO_BLOB : 0;
        }

        // A row (or column) is the run of blobs, in the first order, whose centres lie within the span
        // of the run's first blob; the second order applies inside it.
        private List<FvBlobResult> Arranged(List<FvBlobResult> lstBlobs)
        {
            int a = (int)Arrange;
            bool blnRows = a < 4;
            int intFirst = a % 4 < 2 ? 1 : -1;
            int intSecond = a % 2 == 0 ? 1 : -1;
            Func<FvBlobResult, double> across = b => blnRows ? b.Cy : b.Cx;
            Func<FvBlobResult, double> along = b => blnRows ? b.Cx : b.Cy;
            List<FvBlobResult> lstSorted = lstBlobs.OrderBy(b => intFirst * across(b)).ToList();
            List<FvBlobResult> lstResult = new List<FvBlobResult>();
            while (lstSorted.Count > 0)
            {
                FvBlobResult first = lstSorted[0];
                int intRun = lstSorted.TakeWhile(b => across(b) >= (blnRows ? first.Ys : first.Xs) && across(b) <= (blnRows ? first.Ye : first.Xe)).Count();
                lstResult.AddRange(lstSorted.Take(intRun).OrderBy(b => intSecond * along(b)));
                lstSorted.RemoveRange(0, intRun);
            }
            return lstResult;
        }
    }
}
