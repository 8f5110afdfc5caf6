// Stand-in for what every control of the vision library has, written from GSBlob's calls: the
// designer's ISupportInitialize and OcxState, and the code of the last call for GetErrReport.
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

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
}
