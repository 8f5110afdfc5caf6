// Stand-in for the vision library's region control (AxFVXCOMROILib.AxFvxROI), written from GSBlob's
// calls: a dialog on the image where the user drags a rectangle and, with UsePoint, right-clicks a
// reference point.
using System.Drawing;
using System.Windows.Forms;
using AxFVXCOMIMAGELib;
using FVDATASLib;
using FvxStandIn;

namespace AxFVXCOMROILib
{
    public class AxFvxROI : AxFvxControl
    {
        private FvRectangleClass m_rect = new FvRectangleClass { xs = -1, ys = -1, xe = -1, ye = -1 };
        // The point picked in the last dialog; null when none was.
        private FvSearchResultClass m_point;

        public AxFvxROI()
        {
            UsePoint = true;
        }

        public bool UsePoint { get; set; }

        // 1 when a rectangle is held: dragged, or given by SetRectangle with no negative corner.
        public int CheckRectangle
        {
            get { return m_rect.xs >= 0 && m_rect.ys >= 0 && m_rect.xe >= 0 && m_rect.ye >= 0 ? 1 : 0; }
        }

        public int CheckPoint
        {
            get { return m_point != null ? 1 : 0; }
        }

        public void SetRectangle(FvRectangle rect)
        {
            m_rect = new FvRectangleClass { xs = rect.xs, ys = rect.ys, xe = rect.xe, ye = rect.ye };
        }

        public void GetRectangle(FvRectangle rect)
        {
            rect.xs = m_rect.xs;
            rect.ys = m_rect.ys;
            rect.xe = m_rect.xe;
            rect.ye = m_rect.ye;
        }

        public void GetPoint(FvPoint point)
        {
            point.x = m_point.x;
            point.y = m_point.y;
        }

        // Result 1 for OK, 2 for Cancel. A rectangle comes out as dragged: from the pixel where the
        // button went down to the one where it came up.
        public void MakeROIDialog(object objImage, ref int intResult)
        {
            AxFvxImage image = (AxFvxImage)objImage;
            FvRectangleClass rect = m_rect;
            FvSearchResultClass point = null;
            string strHelp = UsePoint ? "左ドラッグ：矩形の指定　　右クリック：基準点の指定" : "左ドラッグ：矩形の指定";
            using (FvxDialog dlg = new FvxDialog("処理範囲設定", strHelp, new Size(image.ImageWidth, image.ImageHeight), 1, true))
            {
                dlg.View.CreateDisplay();
                dlg.View.DrawImage(image);
                MethodInvoker redraw = () =>
                {
                    dlg.View.ClearOverlay();
                    dlg.View.PenColor = Color.Lime;
                    dlg.View.DrawData(0, rect);
                    if (point != null)
                    {
                        dlg.View.PenColor = Color.Red;
                        dlg.View.DrawData(0, point);
                    }
                };
                dlg.Dragged += blnDone =>
                {
                    if (dlg.DragStart != dlg.DragEnd)
                    {
                        rect = new FvRectangleClass { xs = dlg.DragStart.X, ys = dlg.DragStart.Y, xe = dlg.DragEnd.X, ye = dlg.DragEnd.Y };
                        redraw();
                    }
                };
                if (UsePoint)
                {
                    dlg.RightClicked += pt =>
                    {
                        point = new FvSearchResultClass { x = pt.X, y = pt.Y };
                        redraw();
                    };
                }
                redraw();
                intResult = dlg.ShowDialog() == DialogResult.OK ? 1 : 2;
            }
            m_point = null;
            if (intResult == 1)
            {
                m_rect = rect;
                m_point = point;
            }
            m_intErr = 0;
        }
    }
}
