namespace GSBlob
{
    partial class frmDisplayEx
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.axFvxDisplayEx1 = new AxFVXCOMDISPLAYEXLib.AxFvxDisplayEx();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxDisplayEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // axFvxDisplayEx1
            // 
            this.axFvxDisplayEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axFvxDisplayEx1.Enabled = true;
            this.axFvxDisplayEx1.Location = new System.Drawing.Point(0, 0);
            this.axFvxDisplayEx1.Name = "axFvxDisplayEx1";
            this.axFvxDisplayEx1.Size = new System.Drawing.Size(512, 480);
            this.axFvxDisplayEx1.TabIndex = 0;
            // 
            // frmDisplayEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(512, 480);
            this.ControlBox = false;
            this.Controls.Add(this.axFvxDisplayEx1);
            this.Location = new System.Drawing.Point(700, 0);
            this.Name = "frmDisplayEx";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "画像表示";
            ((System.ComponentModel.ISupportInitialize)(this.axFvxDisplayEx1)).EndInit();
            this.ResumeLayout(false);
        }

        public AxFVXCOMDISPLAYEXLib.AxFvxDisplayEx axFvxDisplayEx1;
    }
}
