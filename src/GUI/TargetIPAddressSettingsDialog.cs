using System;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Globals;
using System.Linq;
using System.Collections.Generic;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.WindLDROptions;
using System.Net;
using System.Drawing;
using System.Windows.Forms;
using DataFileManager.Globals.Communication;

namespace DataFileManager.GUI
{
    /// <summary>
    /// Shows the set up dialog for target IP Address and port number.
    /// </summary>
    public partial class TargetIPAddressSettingsDialog : Form
    {
        /// <summary>
        /// Gets or sets the selected IP.
        /// </summary>
        /// <value>The selected IP.</value>
        public string SelectedIP { get; set; }

        /// <summary>
        /// Gets or sets the selected port no.
        /// </summary>
        /// <value>The selected port no.</value>
        public string SelectedPortNo { get; set; }

        /// <summary>
        /// Selected Set IP by this dialog
        /// </summary>
        public string SelectedSetIP { get; set; }

        /// <summary>
        /// Selected Set Subnet Mask by this dialog
        /// </summary>
        public string SelectedSetSubnetMask { get; set; }

        /// <summary>
        /// Selected Set Default Gateway by this dialog
        /// </summary>
        public string SelectedSetDefaultGateway { get; set; }

        /// <summary>
        /// Selected Set Port No by this dialog
        /// </summary>
        public string SelectedSetPortNo { get; set; }

        /// <summary>
        /// Selected Change IP Checkbox checked or not
        /// </summary>
        public bool SelectedChangeIP { get; set; }

        /// <summary>
        /// Selected Change Subnet Mask Checkbox checked or not
        /// </summary>
        public bool SelectedChangeSubnetMask { get; set; }

        /// <summary>
        /// Selected Change Default Gateway Checkbox checked or not
        /// </summary>
        public bool SelectedChangeDefaultGateway { get; set; }

        /// <summary>
        /// Selected Change Port No Checkbox checked or not
        /// </summary>
        public bool SelectedChangePortNo { get; set; }

        /// <summary>
        /// Gets or sets the IP Setting Type.
        /// </summary>
        /// <value>The setting value for IP update .</value>
        public string IpSettingType { get; set; }

        /// <summary>
        /// Gets or sets the list of used IP addresses.
        /// </summary>
        /// <value>the used IP address lists.</value>
        public List<string> UsedIPAddressList = new List<string>();

        /// <summary>
        /// Gets or sets to edit the ip address dialog.
        /// </summary>
        /// <value>The is edit.</value>
        public bool IsEdit = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetIPAddressSettingsDialog" /> class.
        /// </summary>
        public TargetIPAddressSettingsDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);

            //Assigning Default Value ot the Screen
            SelectedIP = "192.168.1.6";
            SelectedPortNo = "2537";
            SelectedSetSubnetMask = "255.255.255.0";
            SelectedSetIP = "192.168.0.1";
            SelectedSetDefaultGateway = "0.0.0.0";
            SelectedSetPortNo = "2537";
            SelectedChangeIP = false;
            SelectedChangeSubnetMask = false;
            SelectedChangeDefaultGateway = false;
            SelectedChangePortNo = false;
            IpSettingType = "Project Settings";
        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                IPAddress result;
                // if the IP addresses entered invalid, the dialog box will not close
                if (!IPAddress.TryParse(ipTargetIPAddress.Text, out result) || !IPAddress.TryParse(ipAddress.Text, out result)
                    || !IPAddress.TryParse(ipSubNetMask.Text, out result) || !IPAddress.TryParse(ipDefaultGateway.Text, out result)
                    || ipTargetIPAddress.Text == "0.0.0.0" || (checkIPAddress.Checked && ipAddress.Text == "0.0.0.0"))                
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_IPADDRESSMGR_IPADDRSBLANK_ERR_50", "Please set value between 0 and 255.&#xA;But in case of IP Address, 0 0 0 0 is invalid."), XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50", "Target IP Address Settings"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // btnOK carries DialogResult.OK, so the form closes after this handler unless
                    // the result is reset to None here.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Same as "!IsEdit || SelectedIP != target text". In edit mode, confirming the
                // address the dialog opened with is never reported as a duplicate.
                if (((IsEdit) && (!SelectedIP.Equals(ipTargetIPAddress.Text))) || !IsEdit) // If IsEdit is true and SelectedIP is not equal to Target IP Address then only it needs to validate or If IsEdit is false, it needs to validate
                {
                    // if the entered IP address has already registered, the dialog box will not close
                    if (UsedIPAddressList.Any(item => item.Equals(ipTargetIPAddress.Text)))
                    {
                        MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("IPADDRESSMGR_ALREADY_REGISTERED_50", "IP Address {0} has already registered."), ipTargetIPAddress.Text), XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50", "Target IP Address Settings"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }

                // These properties are written before the reserved-port check. If that check keeps
                // the dialog open, they already hold the new values.
                SelectedIP = ipTargetIPAddress.Text;
                SelectedPortNo = nudTargetPortNo.Text;

                SelectedSetIP = ipAddress.Text;
                SelectedSetSubnetMask = ipSubNetMask.Text;
                SelectedSetDefaultGateway = ipDefaultGateway.Text;
                SelectedSetPortNo = nudPortNo.Text;
                // Only these two strings are produced, and Load treats anything other than
                // "Project Settings" as "use the following settings", so the literals must stay in
                // step with Load.
                IpSettingType = rdUseCommunication.Checked ? "Project Settings" : "Do not change";
                if (rdUseSetting.Checked && checkPortNo.Checked)
                {
                    // Only the new port is tested, and only when it will be changed. The target
                    // port in nudTargetPortNo is never checked against these numbers. The
                    // comparison is on the control's text, not a parsed integer.
                    if ((SelectedSetPortNo == "2539") || (SelectedSetPortNo == "2541") || (SelectedSetPortNo == "2101") || (SelectedSetPortNo == CommunicationSettings.Ethernet.PassthruPortNo.ToString()) || (SelectedSetPortNo == "2540"))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_UNAVAIABLE_NUMBER_50", "Unavailable number (2539 and 2541: Maintenance Communication (Transferring Data),2540: Maintenance Communication (Control Function), 2538: Path-Through function,2101: FC4A direct Path-Through function) is configured."), XMLResourceManager.Default.GetMLString("WNV_TARGETIPSETTING_TITLE_50", "Target IP Address Settings"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
                // With the project-settings option chosen, every change flag is forced to false
                // whatever the boxes show, so callers can rely on the flags alone.
                if (rdUseSetting.Checked)
                {
                    SelectedChangeIP = checkIPAddress.Checked;
                    SelectedChangeSubnetMask = checkSubnetMask.Checked;
                    SelectedChangeDefaultGateway = checkDefaultGateway.Checked;
                    SelectedChangePortNo = checkPortNo.Checked;
                }
                else
                {
                    SelectedChangeIP = false;
                    SelectedChangeSubnetMask = false;
                    SelectedChangeDefaultGateway = false;
                    SelectedChangePortNo = false;
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the Load event of the TargetIPAddressSettingsDialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TargetIPAddressSettingsDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // The separator is moved left and widened so its right edge stays near the
                // dialog's edge: 229 + 238 = 467 and 209 + 258 = 467, against the designer's 277 +
                // 188 = 465.
                if (WindLDROptionsData.Instance.SelectedLanguage.Equals(Languages.Japanese.ToString()))
                {
                    lblLine1.Location = new Point(229, 76);
                    lblLine1.Width = 238;
                }
                else if (WindLDROptionsData.Instance.SelectedLanguage.Equals(Languages.Chinese.ToString()))
                {
                    lblLine1.Location = new Point(209, 76);
                    lblLine1.Width = 258;
                }

                // Values are copied from the properties, so callers must set them between
                // construction and ShowDialog.
                ipTargetIPAddress.Text = SelectedIP;
                this.nudTargetPortNo.Text = SelectedPortNo;

                ipAddress.Text = SelectedSetIP;
                ipSubNetMask.Text = SelectedSetSubnetMask;
                ipDefaultGateway.Text = SelectedSetDefaultGateway;
                this.nudPortNo.Text = SelectedSetPortNo;
                // Checkboxes are set before the option buttons on purpose. Their handlers run only
                // on an actual change and ignore the option buttons, so the enable state is
                // settled afterwards by the option-button handler.
                checkIPAddress.Checked = SelectedChangeIP;
                checkSubnetMask.Checked = SelectedChangeSubnetMask;
                checkDefaultGateway.Checked = SelectedChangeDefaultGateway;
                checkPortNo.Checked = SelectedChangePortNo;
                // Any value other than "Project Settings", including null, selects the explicit
                // settings option.
                if (IpSettingType == "Project Settings")
                {
                    rdUseCommunication.Checked = true;
                }
                else
                {
                    rdUseSetting.Checked = true;
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Update ipAddress automatically if Change IP doesn't check
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Arg for Field Change Event</param>
        private void ipTargetIPAddress_FieldChangedEvent(object sender, UserControls.IPAddressControlLib.FieldChangedEventArgs e)
        {
            try
            {
                // The target address is mirrored into the new-address field only while its change
                // box is clear. Once the box is checked, the two fields are edited independently.
                if (checkIPAddress.Checked == false)
                {
                    ipAddress.SetAddressBytes(ipTargetIPAddress.GetAddressBytes());
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Enables the field from this box alone; this is consistent only because the box itself is
        /// disabled while the project-settings option is chosen.
        /// </summary>
        private void checkIPAddress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkIPAddress.Checked)
                {
                    ipAddress.Enabled = true;
                }
                else
                {
                    ipAddress.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void checkSubnetMask_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkSubnetMask.Checked)
                {
                    ipSubNetMask.Enabled = true;
                }
                else
                {
                    ipSubNetMask.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void checkDefaultGateway_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkDefaultGateway.Checked)
                {
                    ipDefaultGateway.Enabled = true;
                }
                else
                {
                    ipDefaultGateway.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void checkPortNo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkPortNo.Checked)
                {
                    nudPortNo.Enabled = true;
                }
                else
                {
                    nudPortNo.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// Shared by both option buttons; the state is always derived from rdUseSetting, so it does
        /// not matter which button raised the event.
        /// </summary>
        private void RdIPSetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableIPControls(this.rdUseSetting.Checked);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// Each field is enabled only when explicit settings are chosen and its own change box is
        /// checked; the boxes and the hint label follow the option alone.
        /// </summary>
        private void EnableDisableIPControls(bool isNetworkSetting)
        {
            checkIPAddress.Enabled = checkSubnetMask.Enabled = checkDefaultGateway.Enabled = checkPortNo.Enabled = this.lblComm.Enabled = isNetworkSetting;
            ipAddress.Enabled = isNetworkSetting && checkIPAddress.Checked;
            ipSubNetMask.Enabled = isNetworkSetting && checkSubnetMask.Checked;
            ipDefaultGateway.Enabled = isNetworkSetting && checkDefaultGateway.Checked;
            nudPortNo.Enabled = isNetworkSetting && checkPortNo.Checked;
        }
    }
}
