/*
 * Lets the user type or browse for a .conf path and tick a no-camera option; callers read
 * strVideoConfFilePath and chkNotUseCamera after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace GSBlob
{
    public partial class frmSelectvideoConfFile : Form
    {
        public string strVideoConfFilePath = "";

        public frmSelectvideoConfFile()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A cancelled browse leaves the typed path unchanged.
                txtVideoConfFilePath.Text = openFileDialog1.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Copied only on OK, so a cancelled dialog keeps the earlier value, which is empty for
            // a new dialog.
            strVideoConfFilePath = txtVideoConfFilePath.Text;
        }
    }
}
