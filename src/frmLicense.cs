/*
 * Shows the usage terms in a fixed dialog; Agree or Enter returns OK, while Disagree or Escape
 * returns Cancel.
 */
using System.Windows.Forms;

namespace GSBlob
{
    public partial class frmLicense : Form
    {
        public frmLicense()
        {
            InitializeComponent();
        }
    }
}
