/*
 * Runs a two-stage image inspection from the main form. First a gray-scale pattern search finds a
 * registered pattern in the working image. Then a binary blob measurement runs in a region moved
 * by the distance between that match and a stored reference point. Images come into axFvxImage1
 * from a camera opened at load time or from bitmap files, and ApplyChanges copies the form's
 * settings into the search, threshold and blob controls and thresholds axFvxImage1 into
 * axFvxImage2. btnSetStandard_Click must run on a master image before btnExecute_Click, because it
 * records the reference point the shift is measured from, and all drawing goes to the separate
 * display form held in m_frmDisplayEx.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace GSBlob
{
    public partial class frnMain : Form
    {
        /// <summary>
        /// True only after OpenDevice succeeded in frnMain_Load; frnMain_FormClosed calls
        /// CloseDevice only when it is set.
        /// </summary>
        private bool m_blnVideoOpened;
        /// <summary>
        /// Search region for the pattern search, in image coordinates. frnMain_Load sets all four
        /// edges to -1, only btnExeRegion_Click changes it, ApplyChanges passes it to the
        /// correlation control and both runs draw it.
        /// </summary>
        private FVDATASLib.FvRectangle m_ExeRegion = new FVDATASLib.FvRectangleClass();
        private string m_strVideoConfFilePath = "";
        /// <summary>
        /// Where the pattern was found on the master image; written only by btnSetStandard_Click
        /// and subtracted from each later match in btnExecute_Click to get the shift.
        /// </summary>
        private FVDATASLib.FvPoint m_pStandardPoint = new FVDATASLib.FvPointClass();
        /// <summary>
        /// Blob region as placed on the master image. It is never moved in place: btnExecute_Click
        /// builds a shifted copy each run. frnMain_Load sets it to 100..200 on both axes and
        /// btnDoSample_Click overwrites it.
        /// </summary>
        private FVDATASLib.FvRectangle m_pBlobExeRect = new FVDATASLib.FvRectangleClass();
        /// <summary>
        /// Working directory read once at load; the file dialogs open here and the sample run reads
        /// its files from it, whatever the current directory becomes later.
        /// </summary>
        private string m_strDirectory;
        /// <summary>
        /// Display window that every image and overlay is drawn on; created with the form, owned by
        /// it and shown during load.
        /// </summary>
        private frmDisplayEx m_frmDisplayEx = new frmDisplayEx();

        public frnMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the combo boxes and default regions, then requires the license dialog to be
        /// accepted, otherwise the application exits. After that it shows the display and, unless
        /// the camera is opted out, opens the video device and grabs one frame into axFvxImage1.
        /// Either failure shows the error code and returns early, leaving btnGrab disabled and
        /// skipping the final draw.
        /// </summary>
        private void frnMain_Load(object sender, EventArgs e)
        {
            int intErr = 0;
            frmSelectvideoConfFile frmSelectvideoConfFile = new frmSelectvideoConfFile();
            frmLicense frmLicense = new frmLicense();

            //フォーム設定
            m_frmDisplayEx.Owner = this;
            m_blnVideoOpened = false;
            // Grabbing stays off until the camera has opened and delivered one frame.
            btnGrab.Enabled = false;

            //グレイサーチ値初期化
            cmbSearchMode.Items.Add("通常のパターン");
            // Item order matters: ApplyChanges casts the selected index straight to the
            // search-mode enum, so the n-th item becomes enum value n.
            cmbSearchMode.Items.Add("黒い線のパターン");
            cmbSearchMode.Items.Add("白い線のパターン");
            cmbSearchMode.Items.Add("不安定パターン");
            cmbSearchMode.SelectedIndex = 0;
            // Likewise cast by index to the precision enum.
            cmbPrecision.Items.Add("通常精度");
            cmbPrecision.Items.Add("高精度");
            cmbPrecision.Items.Add("超高精度");
            cmbPrecision.SelectedIndex = 0;

            //2値計測初期化
            cmbColor.Items.Add("BLACK");
            // Index 1 is selected by default; ApplyChanges casts the index to the blob color enum.
            cmbColor.Items.Add("WHITE");
            cmbColor.SelectedIndex = 1;
            // Cast by index to the blob arrange enum, so this list must keep the enum's order.
            cmbArrange.Items.Add("UP_TO_LEFT_RIGHT");
            cmbArrange.Items.Add("UP_TO_RIGHT_LEFT");
            cmbArrange.Items.Add("DOWN_TO_LEFT_RIGHT");
            cmbArrange.Items.Add("DOWN_TO_RIGH_LEFT");
            cmbArrange.Items.Add("LEFT_TO_UP_DOWN");
            cmbArrange.Items.Add("LEFT_TO_DOWN_UP");
            cmbArrange.Items.Add("RIGHT_TO_UP_DOWN");
            cmbArrange.Items.Add("RIGHT_TO_DOWN_UP");
            cmbArrange.SelectedIndex = 0;

            //処理領域初期化
            m_ExeRegion.xs = -1;
            m_ExeRegion.xe = -1;
            m_ExeRegion.ys = -1;
            m_ExeRegion.ye = -1;
            m_pBlobExeRect.xs = 100;
            m_pBlobExeRect.xe = 200;
            m_pBlobExeRect.ys = 100;
            m_pBlobExeRect.ye = 200;

            m_strDirectory = System.IO.Directory.GetCurrentDirectory();

            if (frmLicense.ShowDialog() == DialogResult.OK)
            {
                if (frmSelectvideoConfFile.ShowDialog() == DialogResult.OK)
                {
                    // Stays empty when that dialog is not confirmed; the camera branch below
                    // depends only on the checkbox.
                    m_strVideoConfFilePath = frmSelectvideoConfFile.strVideoConfFilePath;
                }

                m_frmDisplayEx.Show();
                // The display is created before the camera is tried, so it also serves the
                // image-file-only mode that a failed open or grab leaves.
                m_frmDisplayEx.axFvxDisplayEx1.CreateDisplay();
                if (frmSelectvideoConfFile.chkNotUseCamera.Checked == false)
                {
                    axFvxVideo1.VideoConfFile = m_strVideoConfFilePath;
                    try
                    {
                        axFvxVideo1.OpenDevice();
                    }
                    catch (Exception ex)
                    {
                        axFvxVideo1.GetErrReport(ref intErr);
                        MessageBox.Show("ビデオデバイスのオープンに失敗しました｡ ErrCode= " + intErr.ToString() + "\r\n画像ファイルのみの利用になります。");
                        return;
                    }
                    // Set once the device is open, so closing the form releases it even when the
                    // first grab fails.
                    m_blnVideoOpened = true;
                    Thread.Sleep(350);
                    // The image is sized to the video format before each grab; btnGrab_Click
                    // repeats the same pair.
                    axFvxVideo1.ChangeImageSize(axFvxImage1.GetOcx());
                    try
                    {
                        axFvxVideo1.GrabSync(axFvxImage1.GetOcx());
                    }
                    catch (Exception ex)
                    {
                        axFvxVideo1.GetErrReport(ref intErr);
                        MessageBox.Show("ビデオの取込に失敗しました｡ ErrCode= " + intErr.ToString() + "\r\n画像ファイルのみの利用になります。");
                        return;
                    }
                    btnGrab.Enabled = true;
                }
                // Reached when the camera is skipped or the first grab worked; draws whatever
                // axFvxImage1 holds.
                m_frmDisplayEx.axFvxDisplayEx1.DrawImage(axFvxImage1.GetOcx());
            }
            else
            {
                Application.Exit();
            }
        }

        private void frnMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a device that actually opened is closed.
            if (m_blnVideoOpened == true)
            {
                axFvxVideo1.CloseDevice();
            }
        }

        private void btnGrab_Click(object sender, EventArgs e)
        {
            int intErr = 0;
            // The frame is drawn even after a failed grab, showing whatever axFvxImage1 then
            // holds.
            axFvxVideo1.ChangeImageSize(axFvxImage1.GetOcx());
            try
            {
                axFvxVideo1.GrabSync(axFvxImage1.GetOcx());
            }
            catch (Exception ex)
            {
                axFvxVideo1.GetErrReport(ref intErr);
                MessageBox.Show("ビデオの取込に失敗しました｡ ErrCode= " + intErr.ToString());
            }
            m_frmDisplayEx.axFvxDisplayEx1.DrawImage(axFvxImage1.GetOcx());
        }

        /// <summary>
        /// Loads a bitmap into axFvxImage1, the image that every search and threshold reads. A load
        /// error shows the file-access error code and leaves the display as it was.
        /// </summary>
        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = m_strDirectory;
            openFileDialog1.Filter = "bitmap file(*.bmp)|*.bmp";
            openFileDialog1.DefaultExt = "*.bmp";
            // Cancel, or an empty file name, means no file was chosen.
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName.Length > 0)
            {
                axFvxFileAccess1.FilePath = openFileDialog1.FileName;
                try
                {
                    axFvxFileAccess1.LoadBitmap(axFvxImage1.GetOcx());
                }
                catch (Exception ex)
                {
                    int intErr = 0;
                    axFvxFileAccess1.GetErrReport(ref intErr);
                    MessageBox.Show("読込みに失敗しました｡ ErrCode= " + intErr.ToString());
                    return;
                }

                // Search and thresholding expect 8-bit gray; any other image is reported and its
                // buffer is reset to 8-bit gray at 512 by 480 before it is drawn.
                if (axFvxImage1.BitPerPixel != 8 || axFvxImage1.ImageType != FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.IMAGE_GRAY)
                {
                    MessageBox.Show("8bitグレイの画像ではありません｡");
                    axFvxImage1.BitPerPixel = 8;
                    axFvxImage1.ImageType = FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.IMAGE_GRAY;
                    axFvxImage1.ImageWidth = 512;
                    axFvxImage1.ImageHeight = 480;
                }

                m_frmDisplayEx.axFvxDisplayEx1.DrawImage(axFvxImage1.GetOcx());
            }
        }

        /// <summary>
        /// Writes axFvxImage1, not the binary axFvxImage2, so a saved file can be loaded back as a
        /// search image.
        /// </summary>
        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = m_strDirectory;
            saveFileDialog1.Filter = "bitmap file(*.bmp)|*.bmp";
            saveFileDialog1.DefaultExt = "*.bmp";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Length > 0)
            {
                axFvxFileAccess1.FilePath = saveFileDialog1.FileName;
                try
                {
                    axFvxFileAccess1.SaveBitmap(axFvxImage1.GetOcx());
                }
                catch (Exception ex)
                {
                    int intErr = 0;
                    axFvxFileAccess1.GetErrReport(ref intErr);
                    MessageBox.Show("保存に失敗しました。　ErrCode= " + intErr.ToString());
                }
            }
        }

        /// <summary>
        /// Lets the user drag the search region over axFvxImage1, starting from the current
        /// m_ExeRegion. The region is updated only when the dialog reports 1 and a rectangle was
        /// drawn; otherwise the old region stays.
        /// </summary>
        private void btnExeRegion_Click(object sender, EventArgs e)
        {
            int intErr = 0;
            double dblTemp = 0;
            axFvxROI1.SetRectangle(m_ExeRegion);
            axFvxROI1.UsePoint = false;
            axFvxROI1.MakeROIDialog(axFvxImage1.GetOcx(), ref intErr);

            if (intErr == 1 && axFvxROI1.CheckRectangle == 1)
            {
                axFvxROI1.GetRectangle(m_ExeRegion);
                // Edges are put in order whichever way the rectangle was dragged: xs 200 and xe
                // 100 become xs 100 and xe 200, and y is handled the same way.
                if (m_ExeRegion.xe < m_ExeRegion.xs)
                {
                    dblTemp = m_ExeRegion.xs;
                    m_ExeRegion.xs = m_ExeRegion.xe;
                    m_ExeRegion.xe = dblTemp;
                }
                if (m_ExeRegion.ye < m_ExeRegion.ys)
                {
                    dblTemp = m_ExeRegion.ys;
                    m_ExeRegion.ys = m_ExeRegion.ye;
                    m_ExeRegion.ye = dblTemp;
                }
            }
        }

        /// <summary>
        /// Same flow as btnExeRegion_Click, but edits the blob region on the master image; both
        /// share axFvxROI1, which is reloaded from the target rectangle first.
        /// </summary>
        private void btnBlobExeRegion_Click(object sender, EventArgs e)
        {
            int intErr = 0;
            double dblTemp = 0;
            axFvxROI1.SetRectangle(m_pBlobExeRect);
            axFvxROI1.UsePoint = false;
            axFvxROI1.MakeROIDialog(axFvxImage1.GetOcx(), ref intErr);

            if (intErr == 1 && axFvxROI1.CheckRectangle == 1)
            {
                axFvxROI1.GetRectangle(m_pBlobExeRect);
                if (m_pBlobExeRect.xe < m_pBlobExeRect.xs)
                {
                    dblTemp = m_pBlobExeRect.xs;
                    m_pBlobExeRect.xs = m_pBlobExeRect.xe;
                    m_pBlobExeRect.xe = dblTemp;
                }
                if (m_pBlobExeRect.ye < m_pBlobExeRect.ys)
                {
                    dblTemp = m_pBlobExeRect.ys;
                    m_pBlobExeRect.ys = m_pBlobExeRect.ye;
                    m_pBlobExeRect.ye = dblTemp;
                }
            }
        }

        /// <summary>
        /// Registers the pattern from a rectangle dragged on axFvxImage1, starting from 100..200 on
        /// both axes. Unlike the region dialogs, UsePoint is not set here. Nothing is registered if
        /// the dialog is cancelled or no rectangle is drawn.
        /// </summary>
        private void btnSetPattern_Click(object sender, EventArgs e)
        {
            FVDATASLib.FvRectangleClass FVRect = new FVDATASLib.FvRectangleClass();
            FVDATASLib.FvPointClass FVPoint = new FVDATASLib.FvPointClass();
            int intErr = 0;
            double dblTemp = 0;

            FVRect.xs = 100;
            FVRect.ys = 100;
            FVRect.xe = 200;
            FVRect.ye = 200;
            axFvxROI2.SetRectangle(FVRect);
            axFvxROI2.MakeROIDialog(axFvxImage1.GetOcx(), ref intErr);

            if (intErr == 1 && axFvxROI2.CheckRectangle == 1)
            {
                axFvxROI2.GetRectangle(FVRect);
                if (FVRect.xe < FVRect.xs)
                {
                    dblTemp = FVRect.xs;
                    FVRect.xs = FVRect.xe;
                    FVRect.xe = dblTemp;
                }
                if (FVRect.ye < FVRect.ys)
                {
                    dblTemp = FVRect.ys;
                    FVRect.ys = FVRect.ye;
                    FVRect.ye = dblTemp;
                }
                // Without a marked point the rectangle's center is used: 100..200 by 100..200
                // gives (150, 150).
                if (axFvxROI2.CheckPoint == 1)
                {
                    axFvxROI2.GetPoint(FVPoint);
                }
                else
                {
                    MessageBox.Show("パターン基準点が指定されませんでした。\r\nパターン矩形の中心を基準点として登録します｡", "パターン登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FVPoint.x = (FVRect.xs + FVRect.xe) / 2;
                    FVPoint.y = (FVRect.ys + FVRect.ye) / 2;
                }
                // Replaces the pattern held by axFvxPattern1, which both searches hand to the
                // correlation control.
                axFvxPattern1.MakePattern(axFvxImage1.GetOcx(), FVRect, FVPoint);
            }
        }

        private void btnSetPatternMask_Click(object sender, EventArgs e)
        {
            axFvxPattern1.DefMask(-1, -1);
        }

        private void btnDispPattern_Click(object sender, EventArgs e)
        {
            axFvxPattern1.Disp();
        }

        /// <summary>
        /// Loads a .pat file into axFvxPattern1, replacing any registered pattern; failures show
        /// the pattern control's error code.
        /// </summary>
        private void btnLoadPattern_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = m_strDirectory;
            openFileDialog1.Filter = "pattern file(*.pat)|*.pat";
            openFileDialog1.DefaultExt = "*.pat";
            int intErr = 0;
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName.Length > 0)
            {
                try
                {
                    axFvxPattern1.LoadPattrenFileName = openFileDialog1.FileName;
                    axFvxPattern1.Load();
                }
                catch (Exception ex)
                {
                    axFvxPattern1.GetErrReport(ref intErr);
                    MessageBox.Show("パターン読込失敗  ErrCode = " + intErr, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Saves the pattern currently held by axFvxPattern1; failures show the control's error
        /// code.
        /// </summary>
        private void btnSavePattern_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = m_strDirectory;
            saveFileDialog1.Filter = "pattern file(*.pat)|*.pat";
            saveFileDialog1.DefaultExt = "*.pat";
            int intErr = 0;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Length > 0)
            {
                try
                {
                    axFvxPattern1.SavePattrenFileName = saveFileDialog1.FileName;
                    axFvxPattern1.Save();
                }
                catch (Exception ex)
                {
                    axFvxPattern1.GetErrReport(ref intErr);
                    MessageBox.Show("パターン保存失敗  ErrCode = " + intErr, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Threshold preview only: thresholds axFvxImage1 into axFvxImage2 and shows it. Empty,
        /// non-numeric or out-of-range text is rejected before anything changes.
        /// </summary>
        private void btnApplyBinLevel_Click(object sender, EventArgs e)
        {
            int intBin = 0;
            if (!int.TryParse(txtBinLevel.Text, out intBin) || intBin < 0 || 255 < intBin)
            {
                MessageBox.Show("2値化閾値は 0～255 の範囲で入力して下さい");
                return;
            }
            axFvxChangeImage1.FixedLevel(axFvxImage1.GetOcx(), axFvxImage2.GetOcx(), intBin);
            m_frmDisplayEx.axFvxDisplayEx1.DrawImage(axFvxImage2.GetOcx());
        }

        /// <summary>
        /// Copies the form's settings into the search, threshold and blob controls and returns
        /// false at the first invalid field, after showing why. Settings written before that field
        /// stay on the controls. It also regenerates axFvxImage2 from axFvxImage1, so both runs
        /// call it before using the binary image.
        /// </summary>
        private bool ApplyChanges()
        {
            int intTemp = 0;
            int intMinSize = 0;
            int intMaxSize = 0;

            //グレイサーチ設定
            axFvxCorrelation1.SetInspectArea(m_ExeRegion);
            axFvxCorrelation1.SearchMode = (FVXCOMCORRELATIONLib.SEARCH_MODE_TYPE)cmbSearchMode.SelectedIndex;
            axFvxCorrelation1.Precision = (FVXCOMCORRELATIONLib.PRECISION_TYPE)cmbPrecision.SelectedIndex;
            // Each numeric field must parse and lie in the checked range; a blank box, 0 or 10 all
            // fail this 1..9 check.
            if (!int.TryParse(txtCondition.Text, out intTemp) || intTemp < 1 || 9 < intTemp)
            {
                MessageBox.Show("状態は 1～9 の間で設定して下さい");
                return false;
            }
            axFvxCorrelation1.Condition = intTemp;
            if (!int.TryParse(txtThreshold.Text, out intTemp) || intTemp < 10 || 99 < intTemp)
            {
                MessageBox.Show("判定スコアは 10～99 の間で入力してください");
                return false;
            }
            axFvxCorrelation1.ScoreThresh = intTemp;
            if (!int.TryParse(txtMiddleThreshold.Text, out intTemp) || intTemp < 10 || 99 < intTemp)
            {
                MessageBox.Show("途中判定スコアは 10～99 の間で入力してください");
                return false;
            }
            axFvxCorrelation1.ScoreThresh2 = intTemp;
            // With one match searched, index 0 in GetResult is the only result the callers read.
            axFvxCorrelation1.SearchNum = 1;	//今回は1個で固定
            if (chkWindowTouchGray.Checked)
            {
                axFvxCorrelation1.WindowTouch = FVXCOMCORRELATIONLib.WINDOW_TOUCH_TYPE.WINDOW_TOUCH_ENABLE;
            }
            else
            {
                axFvxCorrelation1.WindowTouch = FVXCOMCORRELATIONLib.WINDOW_TOUCH_TYPE.WINDOW_TOUCH_DISABLE;
            }

            //2値化
            if (!int.TryParse(txtBinLevel.Text, out intTemp) || intTemp < 0 || 255 < intTemp)
            {
                MessageBox.Show("2値化閾値は 0～255 の間で入力してください");
                return false;
            }
            // Runs on every apply, overwriting any preview made with btnApplyBinLevel_Click.
            axFvxChangeImage1.FixedLevel(axFvxImage1.GetOcx(), axFvxImage2.GetOcx(), intTemp);

            //2値特徴量計測
            if (!int.TryParse(txtMinSize.Text, out intMinSize) || intMinSize < 1)
            {
                MessageBox.Show("最小面積値は 1 以上の数値を設定して下さい");
                return false;
            }
            if (!int.TryParse(txtMaxSize.Text, out intMaxSize) || intMinSize >= intMaxSize)
            {
                MessageBox.Show("最小面積値＜最大面積値となるように設定して下さい");
                return false;
            }
            // Areas are written only after both checks pass.
            axFvxBlob1.MinSize = intMinSize;
            axFvxBlob1.MaxSize = intMaxSize;
            axFvxBlob1.Color = (FVXCOMBLOBLib.COLOR_TYPE)cmbColor.SelectedIndex;
            axFvxBlob1.Arrange = (FVXCOMBLOBLib.ARRANGE_TYPE)cmbArrange.SelectedIndex;
            if (chkWindowTouchBin.Checked)
            {
                axFvxBlob1.WindowTouch = FVXCOMBLOBLib.WINDOW_TOUCH_TYPE.WINDOW_TOUCH_ENABLE;
            }
            else
            {
                axFvxBlob1.WindowTouch = FVXCOMBLOBLib.WINDOW_TOUCH_TYPE.WINDOW_TOUCH_DISABLE;
            }

            return true;
        }
        /// <summary>
        /// Measures the reference on the current image: applies the settings, searches for the
        /// pattern and, on a match, stores its position in m_pStandardPoint. With no match the old
        /// reference point is kept.
        /// </summary>
        private void btnSetStandard_Click(object sender, EventArgs e)
        {
            FVDATASLib.FvSearchResult sr = new FVDATASLib.FvSearchResultClass();

            // The overlay is cleared and the gray image redrawn before the settings are checked,
            // so an invalid field still leaves a plain image.
            m_frmDisplayEx.axFvxDisplayEx1.ClearOverlay();
            m_frmDisplayEx.axFvxDisplayEx1.DrawImage(axFvxImage1.GetOcx());

            if (!ApplyChanges()) return;

            int intNum = 0;
            int intErr = 0;

            try
            {
                // The current pattern is handed to the search on every run, so a newly registered
                // or loaded pattern takes effect at once.
                axFvxCorrelation1.SetPattern(axFvxPattern1.GetOcx());
                axFvxCorrelation1.Execute(axFvxImage1.GetOcx(), ref intNum);
                m_frmDisplayEx.axFvxDisplayEx1.PenColor = System.Drawing.Color.Blue;
                // The search region is drawn in blue even when nothing is found.
                m_frmDisplayEx.axFvxDisplayEx1.DrawData(0, m_ExeRegion);
                if (intNum > 0)
                {
                    axFvxCorrelation1.GetResult(0, sr);
                    m_frmDisplayEx.axFvxDisplayEx1.PenColor = System.Drawing.Color.Red;
                    m_frmDisplayEx.axFvxDisplayEx1.DrawData(0, sr);
                    m_pStandardPoint.x = sr.x;
                    m_pStandardPoint.y = sr.y;
                    m_frmDisplayEx.axFvxDisplayEx1.PenColor = System.Drawing.Color.Red;
                    // The blob region is drawn at its stored position, because on the master image
                    // the shift is zero.
                    m_frmDisplayEx.axFvxDisplayEx1.DrawData(0, m_pBlobExeRect);
                }
                else
                {
                    MessageBox.Show("サーチパタンが見つかりませんでした", "サーチ失敗");
                }
            }
            catch (System.Runtime.InteropServices.COMException comex)
            {
                // Only COM failures from the search are caught here; the correlation error code
                // selects the message.
                axFvxCorrelation1.GetErrReport(ref intErr);
                MessageBox.Show(GetCorrelationErrMesg(intErr), "サーチエラー");
            }
        }

        /// <summary>
        /// Runs the full inspection on axFvxImage1 and times it. The pattern search must find a
        /// match; the match's offset from m_pStandardPoint moves the blob region, and blobs are
        /// then measured on the binary axFvxImage2 that ApplyChanges has just produced. The result
        /// box gets the processing time, then the shift and the blob count when the blob step
        /// succeeded.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            FVDATASLib.FvSearchResult sr = new FVDATASLib.FvSearchResultClass();
            FVDATASLib.FvRectangle rect = new FVDATASLib.FvRectangleClass();
            FVDATASLib.FvBlobResultGroup bg = new FVDATASLib.FvBlobResultGroupClass();
            int intDetectNum = 0;
            int intErr = 0;
            double dblMoveX = 0;
            double dblMoveY = 0;
            double dblProcTime = 0;

            m_frmDisplayEx.axFvxDisplayEx1.ClearOverlay();
            if (!ApplyChanges()) return;
            txtResult.Text = "";

            axFvxPerformanceCounter1.StartCount();

            axFvxCorrelation1.SetPattern(axFvxPattern1.GetOcx());
            axFvxCorrelation1.Execute(axFvxImage1.GetOcx(), ref intDetectNum);
            // Success is judged from the error report; any nonzero code shows the search error
            // message.
            axFvxCorrelation1.GetErrReport(ref intErr);
            if (intErr == 0)
            {
                m_frmDisplayEx.axFvxDisplayEx1.PenColor = System.Drawing.Color.Purple;
                m_frmDisplayEx.axFvxDisplayEx1.DrawData(0, m_ExeRegion);
                m_frmDisplayEx.axFvxDisplayEx1.PenColor = System.Drawing.Color.Red;
                if (intDetectNum > 0)
                {
                    axFvxCorrelation1.GetResult(0, sr);
                    m_frmDisplayEx.axFvxDisplayEx1.DrawData(0, sr);
                    // Example: reference (300, 200) and match (310, 195) give a shift of (10, -5),
                    // so the sample blob region 120..250 by 270..303 becomes 130..260 by 265..298.
                    dblMoveX = sr.x - m_pStandardPoint.x;
                    dblMoveY = sr.y - m_pStandardPoint.y;
                    rect.xs = m_pBlobExeRect.xs + dblMoveX;
                    rect.ys = m_pBlobExeRect.ys + dblMoveY;
                    rect.xe = m_pBlobExeRect.xe + dblMoveX;
                    rect.ye = m_pBlobExeRect.ye + dblMoveY;
                    axFvxBlob1.SetInspectArea(rect);
                    m_frmDisplayEx.axFvxDisplayEx1.DrawData(0, rect);
                    // The display switches to the binary image before the blob results are drawn
                    // on it.
                    m_frmDisplayEx.axFvxDisplayEx1.DrawImage(axFvxImage2.GetOcx());
                    // intDetectNum is reused: from here on it holds the blob count shown in the
                    // result text, not the search count.
                    axFvxBlob1.Execute(axFvxImage2.GetOcx(), ref intDetectNum);
                    axFvxBlob1.GetErrReport(ref intErr);
                    if (intErr == 0)
                    {
                        m_frmDisplayEx.axFvxDisplayEx1.PenColor = System.Drawing.Color.Blue;
                        axFvxBlob1.GetResult(0, bg);
                        m_frmDisplayEx.axFvxDisplayEx1.DrawData(0, bg);
                        txtResult.Text = "ズレＸ：" + dblMoveX.ToString("0.00") + "\r\n" +
                                         "ズレＹ：" + dblMoveY.ToString("0.00") + "\r\n" +
                                         "\r\n" + 
                                         "検出ブローブ数：" + intDetectNum;
                    }
                    else
                    {
                        MessageBox.Show(GetBlobErrMesg(intErr), "2値計測エラー");
                    }
                }
                else
                {
                    MessageBox.Show("サーチパタンが見つかりませんでした", "エラー");
                }
            }
            else
            {
                MessageBox.Show(GetCorrelationErrMesg(intErr), "グレイサーチエラー");
            }

            // Reached on every path that returns normally, so the time covers the search, the blob
            // step, the drawing and any message box shown, since those boxes block until closed.
            axFvxPerformanceCounter1.StopCount(ref dblProcTime);
            // The time goes first, above the shift and the count when this run gave them.
            txtResult.Text = "処理時間：" + dblProcTime.ToString("0.00ms") + "\r\n\r\n" + txtResult.Text;
        }

        /// <summary>
        /// Scripted demo using files in m_strDirectory: loads sample1.bmp as the master and
        /// sample1.pat as the pattern, sets a fixed blob region, measures the reference, then loads
        /// sample2.bmp and runs the inspection. Each step waits on a message box, and a file that
        /// fails to load ends the run.
        /// </summary>
        private void btnDoSample_Click(object sender, EventArgs e)
        {
            int intErr = 0;
            axFvxFileAccess1.FilePath = m_strDirectory + "/sample1.bmp";
            try
            {
                axFvxFileAccess1.LoadBitmap(axFvxImage1.GetOcx());
            }
            catch (Exception ex)
            {
                // The error code is read below.
            }
            // Success is decided from the error code, which GetErrReport rewrites into intErr at
            // each step.
            axFvxFileAccess1.GetErrReport(ref intErr);
            if (intErr != 0)
            {
                MessageBox.Show("sample1.bmpが読み込めませんでした");
                return;
            }

            m_frmDisplayEx.axFvxDisplayEx1.ClearOverlay();
            m_frmDisplayEx.axFvxDisplayEx1.DrawImage(axFvxImage1.GetOcx());
            MessageBox.Show("マスタ画像読込");
            axFvxPattern1.LoadPattrenFileName = m_strDirectory + "/sample1.pat";
            try
            {
                axFvxPattern1.Load();
            }
            catch (Exception ex)
            {
                // The error code is read below.
            }
            axFvxPattern1.GetErrReport(ref intErr);
            if (intErr != 0)
            {
                MessageBox.Show("sample.patが読み込めませんでした");
                return;
            }

            // Blob region for the sample, given in master-image coordinates like any region set by
            // btnBlobExeRegion_Click.
            m_pBlobExeRect.xs = 120;
            m_pBlobExeRect.ys = 270;
            m_pBlobExeRect.xe = 250;
            m_pBlobExeRect.ye = 303;
            // Called directly, so it applies the form's current settings; if they fail or no match
            // is found, the run still continues to the second image.
            btnSetStandard_Click(sender, e);
            MessageBox.Show("パタン設定＆2値計測領域設定＆基準測定");

            axFvxFileAccess1.FilePath = m_strDirectory + "/sample2.bmp";
            try
            {
                axFvxFileAccess1.LoadBitmap(axFvxImage1.GetOcx());
            }
            catch (Exception ex)
            {
                // The error code is read below.
            }
            axFvxFileAccess1.GetErrReport(ref intErr);
            if (intErr != 0)
            {
                MessageBox.Show("sample2.bmpが読み込めませんでした");
                return;
            }
            m_frmDisplayEx.axFvxDisplayEx1.ClearOverlay();
            m_frmDisplayEx.axFvxDisplayEx1.DrawImage(axFvxImage1.GetOcx());
            MessageBox.Show("処理画像読込");
            // Uses m_pStandardPoint from the step above; if that step found no match, the previous
            // reference point is used.
            btnExecute_Click(sender, e);
            MessageBox.Show("アライメント＆2値計測実行");
        }

        /// <summary>
        /// Maps a correlation error code to a message; any code not listed, 0 included, gets the
        /// generic text from the default branch.
        /// </summary>
        private string GetCorrelationErrMesg(int intErr)
        {
            string strErr = "";
            switch(intErr)
            {
                case 5001:
                    strErr = "パタンが存在していません";
                    break;
                case 5005:
                    strErr = "パラメータが違います";
                    break;
                case 5006:
                    strErr = "型が違います";
                    break;
                case 5007:
                    strErr = "パタン画像が一定の為登録できません";
                    break;
                case 5008:
                    strErr = "パタンとマスクのサイズが一致していません。";
                    break;
                case 5009:
                    strErr = "パラメータにNULL値が指定された";
                    break;
                case 5010:
                    strErr = "メモリの確保に失敗しました";
                    break;
                case 5022:
                    strErr = "パタンが指定されていません";
                    break;
                default:
                    strErr = "不明なエラー";
                    break;
            }
            return strErr;
        }

        /// <summary>
        /// Same mapping for the blob control's error codes, with the same fallback for unlisted
        /// codes.
        /// </summary>
        private string GetBlobErrMesg(int intErr)
        {
            string strErr = "";
            switch(intErr)
            {
                case 3001:
                    strErr = "イメージオブジェクトにNULLが指定されています";
                    break;
                case 3005:
                    strErr = "パラメータが違います";
                    break;
                case 3006:
                    strErr = "引数の型が違います";
                    break;
                case 3007:
                    strErr = "引数にNULLが指定されています";
                    break;
                case 3010:
                    strErr = "メモリの確保に失敗しました";
                    break;
                case 3011:
                    strErr = "最大中個数オーバーフロー";
                    break;
                case 3012:
                    strErr = "ブローブが多すぎます";
                    break;
                case 3014:
                    strErr = "ブローブが一つもありません";
                    break;
                default:
                    strErr = "不明なエラー";
                    break;
            }
            return strErr;
        }
    }
}
