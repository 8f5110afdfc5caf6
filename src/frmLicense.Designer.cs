namespace GSBlob
{
    partial class frmLicense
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
            this.txtLicense = new System.Windows.Forms.TextBox();
            this.btnAgree = new System.Windows.Forms.Button();
            this.btnDisagree = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtLicense
            // 
            this.txtLicense.Location = new System.Drawing.Point(12, 12);
            this.txtLicense.Multiline = true;
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.ReadOnly = true;
            this.txtLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLicense.Size = new System.Drawing.Size(400, 200);
            this.txtLicense.TabIndex = 0;
            this.txtLicense.TabStop = false;
            this.txtLicense.Text = "使用許諾契約\r\n\r\n" +
                "本ソフトウェアをお使いになる前に、この契約をお読みください。\r\n\r\n" +
                "1. 本ソフトウェアは画像処理ライブラリの使い方を示すサンプルです。\r\n" +
                "2. 本ソフトウェアの使用により生じたいかなる損害についても、作成者は責任を負いません。\r\n" +
                "3. 本ソフトウェアを、その一部または全部にかかわらず、無断で再配布することはできません。\r\n\r\n" +
                "この契約に同意する場合は「同意する」を、同意しない場合は「同意しない」を押してください。" +
                "同意しない場合、本ソフトウェアは終了します。";
            // 
            // btnAgree
            // 
            this.btnAgree.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAgree.Location = new System.Drawing.Point(226, 222);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(90, 30);
            this.btnAgree.TabIndex = 1;
            this.btnAgree.Text = "同意する";
            this.btnAgree.UseVisualStyleBackColor = true;
            // 
            // btnDisagree
            // 
            this.btnDisagree.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDisagree.Location = new System.Drawing.Point(322, 222);
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Size = new System.Drawing.Size(90, 30);
            this.btnDisagree.TabIndex = 2;
            this.btnDisagree.Text = "同意しない";
            this.btnDisagree.UseVisualStyleBackColor = true;
            // 
            // frmLicense
            // 
            this.AcceptButton = this.btnAgree;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDisagree;
            this.ClientSize = new System.Drawing.Size(424, 264);
            this.Controls.Add(this.btnDisagree);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.txtLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "使用許諾契約";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtLicense;
        private System.Windows.Forms.Button btnAgree;
        private System.Windows.Forms.Button btnDisagree;
    }
}
