// Stand-in for the vision library's display control (AxFVXCOMDISPLAYEXLib.AxFvxDisplayEx), written from
// GSBlob's calls: the last image drawn, at full size, under overlays that stay until ClearOverlay.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using AxFVXCOMIMAGELib;
using FVDATASLib;
using FvxStandIn;

namespace AxFVXCOMDISPLAYEXLib
{
    public class AxFvxDisplayEx : AxFvxControl
    {
        private Bitmap m_bmpImage;
        private bool m_blnCreated;
        private List<Action<Graphics>> m_lstOverlay = new List<Action<Graphics>>();

        // Pixels of the screen a pixel of the image takes (the pattern windows enlarge).
        internal int Zoom = 1;

        public AxFvxDisplayEx()
        {
            Visible = true;
            PenColor = Color.Red;
        }

        // Colour of the next DrawData.
        public Color PenColor { get; set; }

        // An image drawn before the display is created is not shown.
        public void CreateDisplay()
        {
            m_blnCreated = true;
        }

        public void DrawImage(object objImage)
        {
            if (m_blnCreated)
            {
                ShowBitmap(((AxFvxImage)objImage).ToBitmap());
            }
        }

        public void ClearOverlay()
        {
            m_lstOverlay.Clear();
            Invalidate();
        }

        // Draws a rectangle, a search result (a cross) or each blob's box of a group, with the values
        // they hold now.
        public void DrawData(int intLayer, object objData)
        {
            Pen pen = new Pen(PenColor, 1f / Zoom);
            FvRectangle rect = objData as FvRectangle;
            FvSearchResult sr = objData as FvSearchResult;
            FvBlobResultGroupClass bg = objData as FvBlobResultGroupClass;
            if (rect != null)
            {
                RectangleF r = RectangleF.FromLTRB((float)Math.Min(rect.xs, rect.xe), (float)Math.Min(rect.ys, rect.ye),
                    (float)Math.Max(rect.xs, rect.xe), (float)Math.Max(rect.ys, rect.ye));
                m_lstOverlay.Add(g => g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height));
            }
            else if (sr != null)
            {
                float x = (float)sr.x;
                float y = (float)sr.y;
                m_lstOverlay.Add(g =>
                {
                    g.DrawLine(pen, x - 8, y, x + 8, y);
                    g.DrawLine(pen, x, y - 8, x, y + 8);
                });
            }
            else if (bg != null)
            {
                Rectangle[] boxes = bg.Blobs.Select(b => Rectangle.FromLTRB(b.Xs, b.Ys, b.Xe, b.Ye)).ToArray();
                m_lstOverlay.Add(g => Array.ForEach(boxes, b => g.DrawRectangle(pen, b)));
            }
            Invalidate();
        }

        internal void ShowBitmap(Bitmap bmp)
        {
            if (m_bmpImage != null)
            {
                m_bmpImage.Dispose();
            }
            m_bmpImage = bmp;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.ScaleTransform(Zoom, Zoom);
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            if (m_bmpImage != null)
            {
                e.Graphics.DrawImage(m_bmpImage, 0, 0, m_bmpImage.Width, m_bmpImage.Height);
            }
            foreach (Action<Graphics> draw in m_lstOverlay)
            {
                draw(e.Graphics);
            }
        }
    }
}
