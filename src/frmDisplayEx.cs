/*
 * A fixed-position window with no control box, filled by one image display control.
 */
using System.Windows.Forms;

namespace GSBlob
{
    public partial class frmDisplayEx : Form
    {
        public frmDisplayEx()
        {
            InitializeComponent();
        }
    }
}
