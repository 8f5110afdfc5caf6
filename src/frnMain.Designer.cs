namespace GSBlob
{
    partial class frnMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frnMain));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExeRegion = new System.Windows.Forms.Button();
            this.chkWindowTouchGray = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMiddleThreshold = new System.Windows.Forms.TextBox();
            this.txtThreshold = new System.Windows.Forms.TextBox();
            this.txtCondition = new System.Windows.Forms.TextBox();
            this.cmbPrecision = new System.Windows.Forms.ComboBox();
            this.cmbSearchMode = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnApplyBinLevel = new System.Windows.Forms.Button();
            this.btnBlobExeRegion = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbArrange = new System.Windows.Forms.ComboBox();
            this.chkWindowTouchBin = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMinSize = new System.Windows.Forms.TextBox();
            this.txtMaxSize = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBinLevel = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSavePattern = new System.Windows.Forms.Button();
            this.btnLoadPattern = new System.Windows.Forms.Button();
            this.btnDispPattern = new System.Windows.Forms.Button();
            this.btnSetPatternMask = new System.Windows.Forms.Button();
            this.btnSetPattern = new System.Windows.Forms.Button();
            this.btnDoSample = new System.Windows.Forms.Button();
            this.btnGrab = new System.Windows.Forms.Button();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.btnSetStandard = new System.Windows.Forms.Button();
            this.btnSaveImage = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.axFvxChangeImage1 = new AxFVXCOMCHANGEIMAGELib.AxFvxChangeImage();
            this.axFvxBlob1 = new AxFVXCOMBLOBLib.AxFvxBlob();
            this.axFvxPattern1 = new AxFVXCOMPATTERNLib.AxFvxPattern();
            this.axFvxCorrelation1 = new AxFVXCOMCORRELATIONLib.AxFvxCorrelation();
            this.axFvxROI2 = new AxFVXCOMROILib.AxFvxROI();
            this.axFvxROI1 = new AxFVXCOMROILib.AxFvxROI();
            this.axFvxFileAccess1 = new AxFVXCOMFILEACCESSLib.AxFvxFileAccess();
            this.axFvxImage2 = new AxFVXCOMIMAGELib.AxFvxImage();
            this.axFvxImage1 = new AxFVXCOMIMAGELib.AxFvxImage();
            this.axFvxVideo1 = new AxFVXCOMVIDEOLib.AxFvxVideo();
            this.axFvxPerformanceCounter1 = new AxFVXCOMPERFORMANCECOUNTERLib.AxFvxPerformanceCounter();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxChangeImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxBlob1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxPattern1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxCorrelation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxROI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxROI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxFileAccess1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxVideo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxPerformanceCounter1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnExeRegion);
            this.groupBox1.Controls.Add(this.chkWindowTouchGray);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtMiddleThreshold);
            this.groupBox1.Controls.Add(this.txtThreshold);
            this.groupBox1.Controls.Add(this.txtCondition);
            this.groupBox1.Controls.Add(this.cmbPrecision);
            this.groupBox1.Controls.Add(this.cmbSearchMode);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 225);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "グレイサーチ設定";
            // 
            // btnExeRegion
            // 
            this.btnExeRegion.Location = new System.Drawing.Point(98, 184);
            this.btnExeRegion.Name = "btnExeRegion";
            this.btnExeRegion.Size = new System.Drawing.Size(122, 35);
            this.btnExeRegion.TabIndex = 11;
            this.btnExeRegion.Text = "処理範囲設定";
            this.btnExeRegion.UseVisualStyleBackColor = true;
            this.btnExeRegion.Click += new System.EventHandler(this.btnExeRegion_Click);
            // 
            // chkWindowTouchGray
            // 
            this.chkWindowTouchGray.AutoSize = true;
            this.chkWindowTouchGray.Location = new System.Drawing.Point(28, 162);
            this.chkWindowTouchGray.Name = "chkWindowTouchGray";
            this.chkWindowTouchGray.Size = new System.Drawing.Size(96, 16);
            this.chkWindowTouchGray.TabIndex = 10;
            this.chkWindowTouchGray.Text = "範囲接触許可";
            this.chkWindowTouchGray.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "途中判定スコア(10～99)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "判定スコア(10～99)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "状態(1～9)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "サーチ精度";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "サーチモード";
            // 
            // txtMiddleThreshold
            // 
            this.txtMiddleThreshold.Location = new System.Drawing.Point(168, 127);
            this.txtMiddleThreshold.Name = "txtMiddleThreshold";
            this.txtMiddleThreshold.Size = new System.Drawing.Size(52, 19);
            this.txtMiddleThreshold.TabIndex = 4;
            this.txtMiddleThreshold.Text = "50";
            this.txtMiddleThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtThreshold
            // 
            this.txtThreshold.Location = new System.Drawing.Point(168, 102);
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Size = new System.Drawing.Size(52, 19);
            this.txtThreshold.TabIndex = 3;
            this.txtThreshold.Text = "60";
            this.txtThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCondition
            // 
            this.txtCondition.Location = new System.Drawing.Point(168, 77);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(52, 19);
            this.txtCondition.TabIndex = 2;
            this.txtCondition.Text = "5";
            this.txtCondition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbPrecision
            // 
            this.cmbPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrecision.FormattingEnabled = true;
            this.cmbPrecision.Location = new System.Drawing.Point(84, 49);
            this.cmbPrecision.Name = "cmbPrecision";
            this.cmbPrecision.Size = new System.Drawing.Size(137, 20);
            this.cmbPrecision.TabIndex = 1;
            // 
            // cmbSearchMode
            // 
            this.cmbSearchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchMode.FormattingEnabled = true;
            this.cmbSearchMode.Location = new System.Drawing.Point(84, 23);
            this.cmbSearchMode.Name = "cmbSearchMode";
            this.cmbSearchMode.Size = new System.Drawing.Size(137, 20);
            this.cmbSearchMode.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnApplyBinLevel);
            this.groupBox2.Controls.Add(this.btnBlobExeRegion);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cmbArrange);
            this.groupBox2.Controls.Add(this.chkWindowTouchBin);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cmbColor);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtMinSize);
            this.groupBox2.Controls.Add(this.txtMaxSize);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtBinLevel);
            this.groupBox2.Location = new System.Drawing.Point(252, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(234, 225);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2値特徴量計測";
            // 
            // btnApplyBinLevel
            // 
            this.btnApplyBinLevel.Location = new System.Drawing.Point(179, 24);
            this.btnApplyBinLevel.Name = "btnApplyBinLevel";
            this.btnApplyBinLevel.Size = new System.Drawing.Size(43, 20);
            this.btnApplyBinLevel.TabIndex = 2;
            this.btnApplyBinLevel.Text = "試行";
            this.btnApplyBinLevel.UseVisualStyleBackColor = true;
            this.btnApplyBinLevel.Click += new System.EventHandler(this.btnApplyBinLevel_Click);
            // 
            // btnBlobExeRegion
            // 
            this.btnBlobExeRegion.Location = new System.Drawing.Point(100, 184);
            this.btnBlobExeRegion.Name = "btnBlobExeRegion";
            this.btnBlobExeRegion.Size = new System.Drawing.Size(122, 35);
            this.btnBlobExeRegion.TabIndex = 18;
            this.btnBlobExeRegion.Text = "処理範囲設定";
            this.btnBlobExeRegion.UseVisualStyleBackColor = true;
            this.btnBlobExeRegion.Click += new System.EventHandler(this.btnBlobExeRegion_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 17;
            this.label11.Text = "対象色";
            // 
            // cmbArrange
            // 
            this.cmbArrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArrange.FormattingEnabled = true;
            this.cmbArrange.Location = new System.Drawing.Point(91, 126);
            this.cmbArrange.Name = "cmbArrange";
            this.cmbArrange.Size = new System.Drawing.Size(131, 20);
            this.cmbArrange.TabIndex = 16;
            // 
            // chkWindowTouchBin
            // 
            this.chkWindowTouchBin.AutoSize = true;
            this.chkWindowTouchBin.Location = new System.Drawing.Point(35, 162);
            this.chkWindowTouchBin.Name = "chkWindowTouchBin";
            this.chkWindowTouchBin.Size = new System.Drawing.Size(96, 16);
            this.chkWindowTouchBin.TabIndex = 15;
            this.chkWindowTouchBin.Text = "範囲接触許可";
            this.chkWindowTouchBin.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 129);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 12);
            this.label10.TabIndex = 14;
            this.label10.Text = "ラベリング";
            // 
            // cmbColor
            // 
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.Location = new System.Drawing.Point(91, 100);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(131, 20);
            this.cmbColor.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "面積下限値";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 11;
            this.label8.Text = "面積上限値";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "2値化閾値(0～255)";
            // 
            // txtMinSize
            // 
            this.txtMinSize.Location = new System.Drawing.Point(104, 75);
            this.txtMinSize.Name = "txtMinSize";
            this.txtMinSize.Size = new System.Drawing.Size(71, 19);
            this.txtMinSize.TabIndex = 9;
            this.txtMinSize.Text = "5";
            this.txtMinSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMaxSize
            // 
            this.txtMaxSize.Location = new System.Drawing.Point(104, 50);
            this.txtMaxSize.Name = "txtMaxSize";
            this.txtMaxSize.Size = new System.Drawing.Size(71, 19);
            this.txtMaxSize.TabIndex = 8;
            this.txtMaxSize.Text = "245760";
            this.txtMaxSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 12);
            this.label6.TabIndex = 7;
            // 
            // txtBinLevel
            // 
            this.txtBinLevel.Location = new System.Drawing.Point(129, 25);
            this.txtBinLevel.Name = "txtBinLevel";
            this.txtBinLevel.Size = new System.Drawing.Size(46, 19);
            this.txtBinLevel.TabIndex = 5;
            this.txtBinLevel.Text = "128";
            this.txtBinLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSavePattern);
            this.groupBox3.Controls.Add(this.btnLoadPattern);
            this.groupBox3.Controls.Add(this.btnDispPattern);
            this.groupBox3.Controls.Add(this.btnSetPatternMask);
            this.groupBox3.Controls.Add(this.btnSetPattern);
            this.groupBox3.Location = new System.Drawing.Point(14, 247);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(231, 145);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "パターン";
            // 
            // btnSavePattern
            // 
            this.btnSavePattern.Location = new System.Drawing.Point(115, 102);
            this.btnSavePattern.Name = "btnSavePattern";
            this.btnSavePattern.Size = new System.Drawing.Size(103, 36);
            this.btnSavePattern.TabIndex = 4;
            this.btnSavePattern.Text = "保存";
            this.btnSavePattern.UseVisualStyleBackColor = true;
            this.btnSavePattern.Click += new System.EventHandler(this.btnSavePattern_Click);
            // 
            // btnLoadPattern
            // 
            this.btnLoadPattern.Location = new System.Drawing.Point(115, 60);
            this.btnLoadPattern.Name = "btnLoadPattern";
            this.btnLoadPattern.Size = new System.Drawing.Size(103, 36);
            this.btnLoadPattern.TabIndex = 3;
            this.btnLoadPattern.Text = "読込";
            this.btnLoadPattern.UseVisualStyleBackColor = true;
            this.btnLoadPattern.Click += new System.EventHandler(this.btnLoadPattern_Click);
            // 
            // btnDispPattern
            // 
            this.btnDispPattern.Location = new System.Drawing.Point(9, 102);
            this.btnDispPattern.Name = "btnDispPattern";
            this.btnDispPattern.Size = new System.Drawing.Size(103, 36);
            this.btnDispPattern.TabIndex = 2;
            this.btnDispPattern.Text = "表示";
            this.btnDispPattern.UseVisualStyleBackColor = true;
            this.btnDispPattern.Click += new System.EventHandler(this.btnDispPattern_Click);
            // 
            // btnSetPatternMask
            // 
            this.btnSetPatternMask.Location = new System.Drawing.Point(9, 60);
            this.btnSetPatternMask.Name = "btnSetPatternMask";
            this.btnSetPatternMask.Size = new System.Drawing.Size(103, 36);
            this.btnSetPatternMask.TabIndex = 1;
            this.btnSetPatternMask.Text = "マスク設定";
            this.btnSetPatternMask.UseVisualStyleBackColor = true;
            this.btnSetPatternMask.Click += new System.EventHandler(this.btnSetPatternMask_Click);
            // 
            // btnSetPattern
            // 
            this.btnSetPattern.Location = new System.Drawing.Point(9, 18);
            this.btnSetPattern.Name = "btnSetPattern";
            this.btnSetPattern.Size = new System.Drawing.Size(103, 36);
            this.btnSetPattern.TabIndex = 0;
            this.btnSetPattern.Text = "登録";
            this.btnSetPattern.UseVisualStyleBackColor = true;
            this.btnSetPattern.Click += new System.EventHandler(this.btnSetPattern_Click);
            // 
            // btnDoSample
            // 
            this.btnDoSample.Location = new System.Drawing.Point(252, 247);
            this.btnDoSample.Name = "btnDoSample";
            this.btnDoSample.Size = new System.Drawing.Size(108, 43);
            this.btnDoSample.TabIndex = 3;
            this.btnDoSample.Text = "サンプル実行";
            this.btnDoSample.UseVisualStyleBackColor = true;
            this.btnDoSample.Click += new System.EventHandler(this.btnDoSample_Click);
            // 
            // btnGrab
            // 
            this.btnGrab.Location = new System.Drawing.Point(376, 247);
            this.btnGrab.Name = "btnGrab";
            this.btnGrab.Size = new System.Drawing.Size(108, 43);
            this.btnGrab.TabIndex = 4;
            this.btnGrab.Text = "取り込み";
            this.btnGrab.UseVisualStyleBackColor = true;
            this.btnGrab.Click += new System.EventHandler(this.btnGrab_Click);
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Location = new System.Drawing.Point(252, 296);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(108, 43);
            this.btnLoadImage.TabIndex = 5;
            this.btnLoadImage.Text = "画像ファイル読込";
            this.btnLoadImage.UseVisualStyleBackColor = true;
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // btnSetStandard
            // 
            this.btnSetStandard.Location = new System.Drawing.Point(376, 296);
            this.btnSetStandard.Name = "btnSetStandard";
            this.btnSetStandard.Size = new System.Drawing.Size(108, 43);
            this.btnSetStandard.TabIndex = 6;
            this.btnSetStandard.Text = "基準位置計測";
            this.btnSetStandard.UseVisualStyleBackColor = true;
            this.btnSetStandard.Click += new System.EventHandler(this.btnSetStandard_Click);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Location = new System.Drawing.Point(252, 346);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(108, 43);
            this.btnSaveImage.TabIndex = 7;
            this.btnSaveImage.Text = "画像ファイル保存";
            this.btnSaveImage.UseVisualStyleBackColor = true;
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(376, 345);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(108, 43);
            this.btnExecute.TabIndex = 8;
            this.btnExecute.Text = "実行";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(14, 399);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(471, 123);
            this.txtResult.TabIndex = 9;
            // 
            // axFvxChangeImage1
            // 
            this.axFvxChangeImage1.Enabled = true;
            this.axFvxChangeImage1.Location = new System.Drawing.Point(91, 501);
            this.axFvxChangeImage1.Name = "axFvxChangeImage1";
            this.axFvxChangeImage1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxChangeImage1.OcxState")));
            this.axFvxChangeImage1.Size = new System.Drawing.Size(32, 32);
            this.axFvxChangeImage1.TabIndex = 20;
            // 
            // axFvxBlob1
            // 
            this.axFvxBlob1.Enabled = true;
            this.axFvxBlob1.Location = new System.Drawing.Point(129, 501);
            this.axFvxBlob1.Name = "axFvxBlob1";
            this.axFvxBlob1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxBlob1.OcxState")));
            this.axFvxBlob1.Size = new System.Drawing.Size(32, 32);
            this.axFvxBlob1.TabIndex = 19;
            // 
            // axFvxPattern1
            // 
            this.axFvxPattern1.Enabled = true;
            this.axFvxPattern1.Location = new System.Drawing.Point(167, 501);
            this.axFvxPattern1.Name = "axFvxPattern1";
            this.axFvxPattern1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxPattern1.OcxState")));
            this.axFvxPattern1.Size = new System.Drawing.Size(32, 32);
            this.axFvxPattern1.TabIndex = 18;
            // 
            // axFvxCorrelation1
            // 
            this.axFvxCorrelation1.Enabled = true;
            this.axFvxCorrelation1.Location = new System.Drawing.Point(205, 501);
            this.axFvxCorrelation1.Name = "axFvxCorrelation1";
            this.axFvxCorrelation1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxCorrelation1.OcxState")));
            this.axFvxCorrelation1.Size = new System.Drawing.Size(32, 32);
            this.axFvxCorrelation1.TabIndex = 17;
            // 
            // axFvxROI2
            // 
            this.axFvxROI2.Enabled = true;
            this.axFvxROI2.Location = new System.Drawing.Point(243, 501);
            this.axFvxROI2.Name = "axFvxROI2";
            this.axFvxROI2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxROI2.OcxState")));
            this.axFvxROI2.Size = new System.Drawing.Size(32, 32);
            this.axFvxROI2.TabIndex = 16;
            // 
            // axFvxROI1
            // 
            this.axFvxROI1.Enabled = true;
            this.axFvxROI1.Location = new System.Drawing.Point(281, 501);
            this.axFvxROI1.Name = "axFvxROI1";
            this.axFvxROI1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxROI1.OcxState")));
            this.axFvxROI1.Size = new System.Drawing.Size(32, 32);
            this.axFvxROI1.TabIndex = 15;
            // 
            // axFvxFileAccess1
            // 
            this.axFvxFileAccess1.Enabled = true;
            this.axFvxFileAccess1.Location = new System.Drawing.Point(318, 501);
            this.axFvxFileAccess1.Name = "axFvxFileAccess1";
            this.axFvxFileAccess1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxFileAccess1.OcxState")));
            this.axFvxFileAccess1.Size = new System.Drawing.Size(32, 32);
            this.axFvxFileAccess1.TabIndex = 14;
            // 
            // axFvxImage2
            // 
            this.axFvxImage2.Enabled = true;
            this.axFvxImage2.Location = new System.Drawing.Point(356, 501);
            this.axFvxImage2.Name = "axFvxImage2";
            this.axFvxImage2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxImage2.OcxState")));
            this.axFvxImage2.Size = new System.Drawing.Size(32, 32);
            this.axFvxImage2.TabIndex = 13;
            // 
            // axFvxImage1
            // 
            this.axFvxImage1.Enabled = true;
            this.axFvxImage1.Location = new System.Drawing.Point(393, 501);
            this.axFvxImage1.Name = "axFvxImage1";
            this.axFvxImage1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxImage1.OcxState")));
            this.axFvxImage1.Size = new System.Drawing.Size(32, 32);
            this.axFvxImage1.TabIndex = 12;
            // 
            // axFvxVideo1
            // 
            this.axFvxVideo1.Enabled = true;
            this.axFvxVideo1.Location = new System.Drawing.Point(431, 501);
            this.axFvxVideo1.Name = "axFvxVideo1";
            this.axFvxVideo1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxVideo1.OcxState")));
            this.axFvxVideo1.Size = new System.Drawing.Size(32, 32);
            this.axFvxVideo1.TabIndex = 11;
            // 
            // axFvxPerformanceCounter1
            // 
            this.axFvxPerformanceCounter1.Enabled = true;
            this.axFvxPerformanceCounter1.Location = new System.Drawing.Point(466, 501);
            this.axFvxPerformanceCounter1.Name = "axFvxPerformanceCounter1";
            this.axFvxPerformanceCounter1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxPerformanceCounter1.OcxState")));
            this.axFvxPerformanceCounter1.Size = new System.Drawing.Size(32, 32);
            this.axFvxPerformanceCounter1.TabIndex = 10;
            // 
            // frnMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 536);
            this.Controls.Add(this.axFvxChangeImage1);
            this.Controls.Add(this.axFvxBlob1);
            this.Controls.Add(this.axFvxPattern1);
            this.Controls.Add(this.axFvxCorrelation1);
            this.Controls.Add(this.axFvxROI2);
            this.Controls.Add(this.axFvxROI1);
            this.Controls.Add(this.axFvxFileAccess1);
            this.Controls.Add(this.axFvxImage2);
            this.Controls.Add(this.axFvxImage1);
            this.Controls.Add(this.axFvxVideo1);
            this.Controls.Add(this.axFvxPerformanceCounter1);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnSaveImage);
            this.Controls.Add(this.btnSetStandard);
            this.Controls.Add(this.btnLoadImage);
            this.Controls.Add(this.btnGrab);
            this.Controls.Add(this.btnDoSample);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Location = new System.Drawing.Point(100, 0);
            this.MaximizeBox = false;
            this.Name = "frnMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FVXサンプル - グレイサーチ＆2値計測";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frnMain_FormClosed);
            this.Load += new System.EventHandler(this.frnMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axFvxChangeImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxBlob1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxPattern1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxCorrelation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxROI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxROI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxFileAccess1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxVideo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxPerformanceCounter1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMiddleThreshold;
        private System.Windows.Forms.TextBox txtThreshold;
        private System.Windows.Forms.TextBox txtCondition;
        private System.Windows.Forms.ComboBox cmbPrecision;
        private System.Windows.Forms.ComboBox cmbSearchMode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnExeRegion;
        private System.Windows.Forms.CheckBox chkWindowTouchGray;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBinLevel;
        private System.Windows.Forms.ComboBox cmbColor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMinSize;
        private System.Windows.Forms.TextBox txtMaxSize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbArrange;
        private System.Windows.Forms.CheckBox chkWindowTouchBin;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnBlobExeRegion;
        private System.Windows.Forms.Button btnApplyBinLevel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSavePattern;
        private System.Windows.Forms.Button btnLoadPattern;
        private System.Windows.Forms.Button btnDispPattern;
        private System.Windows.Forms.Button btnSetPatternMask;
        private System.Windows.Forms.Button btnSetPattern;
        private System.Windows.Forms.Button btnDoSample;
        private System.Windows.Forms.Button btnGrab;
        private System.Windows.Forms.Button btnLoadImage;
        private System.Windows.Forms.Button btnSetStandard;
        private System.Windows.Forms.Button btnSaveImage;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private AxFVXCOMPERFORMANCECOUNTERLib.AxFvxPerformanceCounter axFvxPerformanceCounter1;
        private AxFVXCOMVIDEOLib.AxFvxVideo axFvxVideo1;
        private AxFVXCOMIMAGELib.AxFvxImage axFvxImage1;
        private AxFVXCOMIMAGELib.AxFvxImage axFvxImage2;
        private AxFVXCOMFILEACCESSLib.AxFvxFileAccess axFvxFileAccess1;
        private AxFVXCOMROILib.AxFvxROI axFvxROI1;
        private AxFVXCOMROILib.AxFvxROI axFvxROI2;
        private AxFVXCOMCORRELATIONLib.AxFvxCorrelation axFvxCorrelation1;
        private AxFVXCOMPATTERNLib.AxFvxPattern axFvxPattern1;
        private AxFVXCOMBLOBLib.AxFvxBlob axFvxBlob1;
        private AxFVXCOMCHANGEIMAGELib.AxFvxChangeImage axFvxChangeImage1;
    }
}
