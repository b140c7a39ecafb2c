/*
 * Collects the HMI project download options and saves each one as "1" or "0" in the "HMI Download"
 * section of the preference INI when Download is clicked. The caller sets IsDownloadZNX,
 * IsSupportSaveLogDataInZNVFile and currentSeriesID after construction and before showing the
 * dialog, because the Load handler reads them to pick captions, visibility and positions. Checking
 * the runtime-system box forces the keep-devices box on and locks it. When log saving is
 * supported, it does the same to the three log-clear boxes. A CheckedChanged handler attached in
 * Load and detached on close enforces this while the dialog is open.
 */
using Communications;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.ResourceManagement;
using System;
using System.Windows.Forms;

namespace DataFileManager.GUI
{
    public partial class DownloadProjectOptionDialog : Form
    {
        public DownloadProjectOptionDialog()
        {
            // Captions are translated only after InitializeComponent has created the controls that
            // UpdateStrings walks.
            this.InitializeComponent();

            MultiLanguage.Default.UpdateStrings(this);

            // The designer creates this button disabled, and it becomes usable only here.
            this.btnDownload.Enabled = true;

            // Undefined keeps the generic font caption in Load unless the caller picks a Monaco
            // series.
            this.currentSeriesID = PDSeriesID.Undefined;
        }

        /// <summary>
        /// Every key is written whether its box is checked or not, so an unchecked box overwrites
        /// an earlier "1" with "0".
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (this.cbDownloadRuntimeSystem.Checked)
            {
                // The same checkbox is stored under a different key for a ZNX download, and the
                // other key is left untouched.
                if (this.isDownloadZNX == false)
                    GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Download Runtime System", "1");
                else
                    GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Download System Software and OS forcibly", "1");
            }
            else
            {
                if (this.isDownloadZNX == false)
                    GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Download Runtime System", "0");
                else
                    GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Download System Software and OS forcibly", "0");
            }

            if (this.cbDownloadFonts.Checked)
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Download Fonts", "1");
            }
            else
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Download Fonts", "0");
            }

            if (this.cbClearKeepDevices.Checked)
            {
                // A checked keep-devices box is saved as the initialize-address flag, so "checked"
                // means the values get cleared.
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Initialize LK & LKR Address Data", "1");
            }
            else
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Initialize LK & LKR Address Data", "0");
            }

            if (this.cbClearAlarmLogData.Checked)
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Clear Alarm Log Data", "1");
            }
            else
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Clear Alarm Log Data", "0");
            }

            if (this.cbClearDataLogData.Checked)
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Clear Data Log Data", "1");
            }
            else
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Clear Data Log Data", "0");
            }

            if (this.cbClearOperationLogData.Checked)
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Clear Operation Log Data", "1");
            }
            else
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Clear Operation Log Data", "0");
            }

            // The ladder key is written only for inner-PLC series; elsewhere any earlier value
            // stays in the INI.
            if (Helper.IsInnerPLCSeries)
            {
                string val = this.cbExecuteLadder.Checked ? "1" : "0";
                GlobalFunctions.PreferenceIni.WriteValue("HMI Download", "Execute the ladder programs automatically", val);
            }

            // The button also carries DialogResult OK, but setting it here and closing makes the
            // result explicit.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void DownloadProjectOptionDialog_Load(object sender, EventArgs e)
        {
            this.cbDownloadFonts.Visible = true;
            if (Helper.IsLinuxSeries)
            {
                this.cbExecuteLadder.Visible = Helper.IsInnerPLCSeries;
                if (Helper.IsInnerPLCSeries)
                {
                    // For ZNX the OS description label sits at y=32, so the ladder box goes below
                    // it at y=59. Otherwise it moves up to y=32, the slot the hidden font box
                    // would use.
                    this.cbExecuteLadder.Location = this.isDownloadZNX ? new System.Drawing.Point(12, 59) : new System.Drawing.Point(12, 32);
                }

                if (this.isDownloadZNX)
                {
                    this.cbDownloadRuntimeSystem.Text = XMLResourceManager.Default.GetMLString("DOWNLOAD_RUNTIME_SYSTEM_AND_OS_CHK");
                }
                else
                {
                    this.cbDownloadRuntimeSystem.Text = XMLResourceManager.Default.GetMLString("DOWNLOAD_RUNTIME_SYSTEM_CHK");
                }

                // On Linux series the font box is always hidden, overriding the Visible = true set
                // above.
                cbDownloadFonts.Visible = false;

                lblDownloadOSDiscription.Visible = this.isDownloadZNX;
            }
            else
            {
                this.cbDownloadRuntimeSystem.Text = XMLResourceManager.Default.GetMLString("DOWNLOAD_RUNTIME_SYSTEM_CHK");

                cbDownloadFonts.Visible = true;

                lblDownloadOSDiscription.Visible = false;

                this.cbExecuteLadder.Visible = false;
            }

            // Applies the lock rule to the state the box has at load time, before the change
            // handler exists. Unlike the handler, the unchecked branch enables the log boxes
            // unconditionally; they stay hidden below when unsupported.
            if (this.cbDownloadRuntimeSystem.Checked)
            {
                this.cbClearKeepDevices.Checked = true;
                this.cbClearKeepDevices.Enabled = false;

                if (this.isSupportSaveLogDataInZNVFile)
                {
                    this.cbClearAlarmLogData.Checked = true;
                    this.cbClearAlarmLogData.Enabled = false;
                    this.cbClearDataLogData.Checked = true;
                    this.cbClearDataLogData.Enabled = false;
                    this.cbClearOperationLogData.Checked = true;
                    this.cbClearOperationLogData.Enabled = false;
                }
            }
            else
            {
                this.cbClearKeepDevices.Enabled = true;
                this.cbClearAlarmLogData.Enabled = true;
                this.cbClearDataLogData.Enabled = true;
                this.cbClearOperationLogData.Enabled = true;
            }
            // The handler is attached only after the initial sync, so that sync never runs it, and
            // FormClosed detaches it.
            this.cbDownloadRuntimeSystem.CheckedChanged += new System.EventHandler(this.cbDownloadRuntimeSystem_CheckedChanged);

            if (this.isSupportSaveLogDataInZNVFile)
            {
                this.cbClearAlarmLogData.Visible = true;
                this.cbClearDataLogData.Visible = true;
                this.cbClearOperationLogData.Visible = true;
            }
            else
            {
                this.cbClearAlarmLogData.Visible = false;
                this.cbClearDataLogData.Visible = false;
                this.cbClearOperationLogData.Visible = false;
            }

            // Monaco EV and MZ get the dictionary caption. This also runs on Linux series, where
            // the box is hidden.
            this.cbDownloadFonts.Text = (this.currentSeriesID == PDSeriesID.MonacoEV || this.currentSeriesID == PDSeriesID.MonacoMZ)
                ? XMLResourceManager.Default.GetMLString("DOWNLOAD_FONTS_DICTIONARY_CHK")
                : XMLResourceManager.Default.GetMLString("DOWNLOAD_FONTS_CHK");
        }

        /// <summary>
        /// Unchecking re-enables the locked boxes but leaves them checked, so the user has to clear
        /// them by hand.
        /// </summary>
        private void cbDownloadRuntimeSystem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbDownloadRuntimeSystem.Checked)
            {
                this.cbClearKeepDevices.Checked = true;
                this.cbClearKeepDevices.Enabled = false;

                if (this.isSupportSaveLogDataInZNVFile)
                {
                    this.cbClearAlarmLogData.Checked = true;
                    this.cbClearAlarmLogData.Enabled = false;
                    this.cbClearDataLogData.Checked = true;
                    this.cbClearDataLogData.Enabled = false;
                    this.cbClearOperationLogData.Checked = true;
                    this.cbClearOperationLogData.Enabled = false;
                }
            }
            else
            {
                this.cbClearKeepDevices.Enabled = true;
                if (this.isSupportSaveLogDataInZNVFile)
                {
                    this.cbClearAlarmLogData.Enabled = true;
                    this.cbClearDataLogData.Enabled = true;
                    this.cbClearOperationLogData.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Detaches the handler that Load attached, leaving no subscription on the checkbox after
        /// close.
        /// </summary>
        private void DownloadProjectOptionDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.cbDownloadRuntimeSystem.CheckedChanged -= new System.EventHandler(this.cbDownloadRuntimeSystem_CheckedChanged);
        }
    }
}
