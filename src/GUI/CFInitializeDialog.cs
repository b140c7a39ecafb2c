/*
 * Presents a modal choice of data categories to clear from the running project's external memory
 * folder and hands that choice back as a list of Communications.PDFolderType values. The
 * constructor builds the controls, applies localized strings and wires every checkbox to
 * InputCheck, which keeps OK enabled only while at least one box is ticked. Clicking OK fills
 * SelectedItems from the ticked boxes. Because btnOk carries DialogResult.OK, the form then closes
 * and the caller reads SelectedItems. Cancel, Escape or closing the window leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataFileManager.Globals.ResourceManagement;

namespace DataFileManager.GUI
{
    public class CFInitializeDialog : Form
    {
        private IContainer components;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        /// <summary>
        /// Filled only by btnOk_Click, in the fixed order of its checks rather than the on-screen
        /// order. For example, ticking Screenshot Data and Alarm Log Files yields ALARM_LOG then
        /// SCREENSHOT.
        /// </summary>
        public List<Communications.PDFolderType> SelectedItems = new List<Communications.PDFolderType>();
        public DevComponents.DotNetBar.Controls.CheckBoxX cdScreenShotData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbAlarmLogData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbDataLogData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbOperationLogData;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbRecipeFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbProject;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbPLCProgram;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbMovieFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbPictureFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX cbSoundFiles;
        public DevComponents.DotNetBar.LabelX lblStatusMessage;
        public DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.ButtonX btnCancel;

        public CFInitializeDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent so every control it updates already exists.
            MultiLanguage.Default.UpdateStrings(this);

            // InputCheck fires only when a box changes, so OK has to start disabled until the
            // first box is ticked.
            this.btnOk.Enabled = false;
            cdScreenShotData.CheckedChanged += InputCheck;
            cbAlarmLogData.CheckedChanged += InputCheck;
            cbDataLogData.CheckedChanged += InputCheck;
            cbOperationLogData.CheckedChanged += InputCheck;
            cbRecipeFiles.CheckedChanged += InputCheck;
            cbProject.CheckedChanged += InputCheck;
            cbPLCProgram.CheckedChanged += InputCheck;
            cbMovieFiles.CheckedChanged += InputCheck;
            cbPictureFiles.CheckedChanged += InputCheck;
            cbSoundFiles.CheckedChanged += InputCheck;
        }

        /// <summary>
        /// Checks all ten boxes rather than just the sender, so unticking one box keeps OK enabled
        /// while any other box stays ticked.
        /// </summary>
        private void InputCheck(object sender, EventArgs e)
        {
            if (cdScreenShotData.Checked ||
                cbAlarmLogData.Checked || 
                cbDataLogData.Checked ||
                cbOperationLogData.Checked ||
                cbRecipeFiles.Checked ||
                cbProject.Checked ||
                cbPLCProgram.Checked ||
                cbMovieFiles.Checked ||
                cbPictureFiles.Checked ||
                cbSoundFiles.Checked )
            {
                this.btnOk.Enabled = true;
            }
            else
            {
                this.btnOk.Enabled = false;
            }
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cbAlarmLogData.Checked)
            {
                this.SelectedItems.Add(Communications.PDFolderType.ALARM_LOG);
            }

            if (cbDataLogData.Checked)
            {
                this.SelectedItems.Add(Communications.PDFolderType.DATA_LOG);
            }

            if (cbMovieFiles.Checked)
            {
                this.SelectedItems.Add(Communications.PDFolderType.MOVIE);
            }

            if (cbOperationLogData.Checked)
            {
                this.SelectedItems.Add(Communications.PDFolderType.OPERATION_LOG);
            }

            if (cbPictureFiles.Checked)
            {
                this.SelectedItems.Add(Communications.PDFolderType.PICTURE);
            }

            if (cbPLCProgram.Checked)
            {
                this.SelectedItems.Add(Communications.PDFolderType.PLC_PROGRAM);
            }

            if (cbRecipeFiles.Checked)
            {
                this.SelectedItems.Add(Communications.PDFolderType.RECIPE);
            }

            if (cdScreenShotData.Checked)
            {
                this.SelectedItems.Add(Communications.PDFolderType.SCREENSHOT);
            }

            if (cbSoundFiles.Checked)
            {
                this.SelectedItems.Add(Communications.PDFolderType.SOUND);
            }

            if (cbProject.Checked)
            {
                // cbProject maps to USBTRANSFER, not to a project-named value. It is one of the
                // boxes created hidden, so it is only checked if code reaches it through its
                // public field.
                this.SelectedItems.Add(Communications.PDFolderType.USBTRANSFER);
            }
        }



        /// <summary>
        /// styleManager1 is created with components as its container, so disposing components here
        /// releases it. The form's child controls are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The five boxes in the left column at x 28 are visible. The five at x 315 are created
        /// with Visible set to false.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.cdScreenShotData = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbAlarmLogData = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDataLogData = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbOperationLogData = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbRecipeFiles = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbProject = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPLCProgram = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbMovieFiles = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPictureFiles = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSoundFiles = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStatusMessage = new global::DevComponents.DotNetBar.LabelX();
            this.btnOk = new global::DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new global::DevComponents.DotNetBar.ButtonX();
            this.styleManager1 = new global::DevComponents.DotNetBar.StyleManager(this.components);
            this.SuspendLayout();
            // 
            // cdScreenShotData
            // 
            this.cdScreenShotData.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cdScreenShotData.Location = new global::System.Drawing.Point(28, 50);
            this.cdScreenShotData.Name = "cdScreenShotData";
            this.cdScreenShotData.Size = new global::System.Drawing.Size(153, 16);
            this.cdScreenShotData.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cdScreenShotData.TabIndex = 0;
            this.cdScreenShotData.Tag = "TXT=WNV_SCREENSHOT_DATA_50";
            this.cdScreenShotData.Text = "&Screenshot Data";
            // 
            // cbAlarmLogData
            // 
            this.cbAlarmLogData.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbAlarmLogData.Location = new global::System.Drawing.Point(28, 72);
            this.cbAlarmLogData.Name = "cbAlarmLogData";
            this.cbAlarmLogData.Size = new global::System.Drawing.Size(165, 16);
            this.cbAlarmLogData.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAlarmLogData.TabIndex = 1;
            this.cbAlarmLogData.Tag = "TXT=WNV_ALARM_LOG_50";
            this.cbAlarmLogData.Text = "&Alarm Log Files";
            // 
            // cbDataLogData
            // 
            this.cbDataLogData.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbDataLogData.Location = new global::System.Drawing.Point(28, 94);
            this.cbDataLogData.Name = "cbDataLogData";
            this.cbDataLogData.Size = new global::System.Drawing.Size(153, 16);
            this.cbDataLogData.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDataLogData.TabIndex = 2;
            this.cbDataLogData.Tag = "TXT=WNV_DATA_LOG_DATA_50";
            this.cbDataLogData.Text = "&Data Log Data Files";
            // 
            // cbOperationLogData
            // 
            this.cbOperationLogData.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbOperationLogData.Location = new global::System.Drawing.Point(28, 116);
            this.cbOperationLogData.Name = "cbOperationLogData";
            this.cbOperationLogData.Size = new global::System.Drawing.Size(143, 16);
            this.cbOperationLogData.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbOperationLogData.TabIndex = 3;
            this.cbOperationLogData.Tag = "TXT=WNV_OPERATION_LOG_DATA_50";
            this.cbOperationLogData.Text = "&Operation Log Data Files";
            // 
            // cbRecipeFiles
            // 
            this.cbRecipeFiles.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbRecipeFiles.Location = new global::System.Drawing.Point(28, 138);
            this.cbRecipeFiles.Name = "cbRecipeFiles";
            this.cbRecipeFiles.Size = new global::System.Drawing.Size(118, 16);
            this.cbRecipeFiles.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbRecipeFiles.TabIndex = 4;
            this.cbRecipeFiles.Tag = "TXT=WNV_RECIPE_FILES_50";
            this.cbRecipeFiles.Text = "&Recipe Files";
            // 
            // cbProject
            // 
            this.cbProject.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbProject.Location = new System.Drawing.Point(315, 50);
            this.cbProject.Name = "cbProject";
            this.cbProject.Size = new global::System.Drawing.Size(170, 16);
            this.cbProject.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbProject.TabIndex = 5;
            this.cbProject.Tag = "TXT=WNV_PROJECT_50";
            this.cbProject.Text = "&Project";
            this.cbProject.Visible = false;
            // 
            // cbPLCProgram
            // 
            this.cbPLCProgram.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbPLCProgram.Location = new global::System.Drawing.Point(315, 72);
            this.cbPLCProgram.Name = "cbPLCProgram";
            this.cbPLCProgram.Size = new global::System.Drawing.Size(170, 16);
            this.cbPLCProgram.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPLCProgram.TabIndex = 6;
            this.cbPLCProgram.Tag = "TXT=WNV_PLC_PROGRAM_DATA_50";
            this.cbPLCProgram.Text = "ZLD &amp;Project Files";
            this.cbPLCProgram.Visible = false;
            // 
            // cbMovieFiles
            // 
            this.cbMovieFiles.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbMovieFiles.Location = new global::System.Drawing.Point(315, 138);
            this.cbMovieFiles.Name = "cbMovieFiles";
            this.cbMovieFiles.Size = new global::System.Drawing.Size(170, 16);
            this.cbMovieFiles.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbMovieFiles.TabIndex = 7;
            this.cbMovieFiles.Tag = "TXT=WNV_MOVIE_FILES_50";
            this.cbMovieFiles.Text = "&Movie Files";
            this.cbMovieFiles.Visible = false;
            // 
            // cbPictureFiles
            // 
            this.cbPictureFiles.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbPictureFiles.Location = new global::System.Drawing.Point(315, 94);
            this.cbPictureFiles.Name = "cbPictureFiles";
            this.cbPictureFiles.Size = new global::System.Drawing.Size(170, 16);
            this.cbPictureFiles.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPictureFiles.TabIndex = 8;
            this.cbPictureFiles.Tag = "TXT=WNV_PICTURE_FILES_50";
            this.cbPictureFiles.Text = "Pi&cture Files";
            this.cbPictureFiles.Visible = false;
            // 
            // cbSoundFiles
            // 
            this.cbSoundFiles.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.cbSoundFiles.Location = new global::System.Drawing.Point(315, 116);
            this.cbSoundFiles.Name = "cbSoundFiles";
            this.cbSoundFiles.Size = new global::System.Drawing.Size(170, 16);
            this.cbSoundFiles.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSoundFiles.TabIndex = 9;
            this.cbSoundFiles.Tag = "TXT=WNV_SOUND_FILES_50";
            this.cbSoundFiles.Text = "Sou&nd Files";
            this.cbSoundFiles.Visible = false;
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.lblStatusMessage.Location = new global::System.Drawing.Point(12, 12);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new global::System.Drawing.Size(473, 19);
            this.lblStatusMessage.TabIndex = 10;
            this.lblStatusMessage.Tag = "TXT=WNV_SELECT_THE_DATA_THAT_YOU_WANT_TO_CLEAR_50";
            this.lblStatusMessage.Text = "Select the data that you want to clear from External Memory Folder of the running project";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = global::DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new global::System.Drawing.Point(319, 176);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new global::System.Drawing.Size(80, 24);
            this.btnOk.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 11;
            this.btnOk.Tag = "TXT=WNV_OK_50";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += this.btnOk_Click;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = global::DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new global::System.Drawing.Point(405, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(80, 24);
            this.btnCancel.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = global::DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new global::DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(global::System.Drawing.Color.White, global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // CFInitializeDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new global::System.Drawing.Size(497, 212);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblStatusMessage);
            this.Controls.Add(this.cbSoundFiles);
            this.Controls.Add(this.cbPictureFiles);
            this.Controls.Add(this.cbMovieFiles);
            this.Controls.Add(this.cbPLCProgram);
            this.Controls.Add(this.cbProject);
            this.Controls.Add(this.cbRecipeFiles);
            this.Controls.Add(this.cbOperationLogData);
            this.Controls.Add(this.cbDataLogData);
            this.Controls.Add(this.cbAlarmLogData);
            this.Controls.Add(this.cdScreenShotData);
            this.Font = new global::System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFInitializeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_CLEAR_DATA_IN_EXTERNAL_MEMORY_50";
            this.Text = "Clear Data in External Memory";
            this.ResumeLayout(false);
        }
    }
}
