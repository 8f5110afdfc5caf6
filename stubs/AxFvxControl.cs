// Stand-in for what every control of the vision library has, written from GSBlob's calls: the
// designer's ISupportInitialize and OcxState, and the code of the last call for GetErrReport; and the
// inspection area of the search and blob tools.
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FVDATASLib;

namespace FvxStandIn
{
    public class AxFvxControl : Control, ISupportInitialize
    {
        // 0 after a call that worked, else the code of the failure.
        protected int m_intErr;

        public AxFvxControl()
        {
            // The tool controls sit over txtResult in the designer and are not seen at run time.
            Visible = false;
        }

        // Accepted from the designer (null here) and not used.
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void GetErrReport(ref int intErr)
        {
            intErr = m_intErr;
        }

        // Keeps the code and throws as a failed call of the library does.
        protected void Throw(int intErr, string strMessage)
        {
            m_intErr = intErr;
            throw new COMException(strMessage + " (" + intErr + ")", intErr);
        }
    }

    // What the search and blob tools share: the inspection area, the -1 rectangle (the whole image)
    // until it is set.
    public class AxFvxAreaControl : AxFvxControl
    {
        protected FvRectangleClass m_area = new FvRectangleClass { xs = -1, ys = -1, xe = -1, ye = -1 };

        public void SetInspectArea(FvRectangle rect)
        {
            m_area = new FvRectangleClass { xs = rect.xs, ys = rect.ys, xe = rect.xe, ye = rect.ye };
        }
    }
}
