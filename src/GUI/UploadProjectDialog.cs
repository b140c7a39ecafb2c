/*
 * A Windows Forms dialog asks for a folder and which kinds of project files to upload, then hands
 * the choices back through public members once it closes. The caller sets SeriesID before showing
 * it, and the Load handler uses that value to show or hide the sound checkbox. The Upload button
 * is enabled only while the path text names an existing directory. Clicking Upload either keeps
 * the dialog open, when the user declines to replace an existing file, or fills SelectedItems and
 * SelectedPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DataFileManager.Globals.ResourceManagement;
using Communications;

namespace DataFileManager.GUI
{
    public class UploadProjectDialog : Form
    {
        /// <summary>
        /// Cleared and refilled on each accepted Upload click, in recipe, picture, sound order;
        /// empty if no box is checked.
        /// </summary>
        public List<PDFolderType> SelectedItems = new List<PDFolderType>();
        public string SelectedPath { get; set; }
        public PDSeriesID SeriesID { get; set; }

        public UploadProjectDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every control already exists when its strings
            // are updated.
            MultiLanguage.Default.UpdateStrings(this);
            // The path starts empty, so Upload starts disabled until txtPath_TextChanged sees an
            // existing directory.
            btnUpload.Enabled = false;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = folder.SelectedPath;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            string path = txtPath.Text;
            // Adding the separator lets the project name be appended directly: "C:\Out" and "Proj"
            // give "C:\Out\Proj.ZNV".
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;
            if (File.Exists(path + txtProjectName.Text + ".ZNV"))
            {
                 if (DialogResult.Cancel == MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PM_REPLACE_PIC_ERRMSG_50", "{0} already exists. Do you want to replace the existing file?"), txtProjectName.Text + ".ZNV"), XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                 {
                     // btnUpload carries DialogResult.OK, so without resetting to None the form
                     // would still close as accepted.
                     this.DialogResult = DialogResult.None;
                     return ;
                 }
            }

            SelectedItems.Clear();
            // Keeps the text as typed, without the separator added above.
            SelectedPath = txtPath.Text;
            if (chkUploadRecipeFiles.Checked)
                SelectedItems.Add(PDFolderType.FOLDER_SET_FILE);
            if (chkUploadPictureFiles.Checked)
                SelectedItems.Add(PDFolderType.FOLDER_PICTURE);
            if (chkUploadSoundFiles.Checked)
                SelectedItems.Add(PDFolderType.FOLDER_ALARM);
        }

        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            // Fires on typing and when Browse writes the chosen folder, so Upload is enabled only
            // for a folder that exists.
            if (Directory.Exists(txtPath.Text))
                btnUpload.Enabled = true;
            else
                btnUpload.Enabled = false;
        }

        private void UploadProjectDialog_Load(object sender, EventArgs e)
        {
            // Only these seven series show the sound checkbox; any other series hides it.
            if ((SeriesID == PDSeriesID.MODEL_GP_PRECISION) ||
                (SeriesID == PDSeriesID.MODEL_GS) ||
                (SeriesID == PDSeriesID.MODEL_GP_WIN) ||
                (SeriesID == PDSeriesID.MODEL_LT_WIN) ||
                (SeriesID == PDSeriesID.MODEL_GP_PRECISION_64BIT) ||
                (SeriesID == PDSeriesID.MODEL_GP_WIN_64BIT) ||
                (SeriesID == PDSeriesID.MODEL_LT_WIN_64BIT))
                chkUploadSoundFiles.Visible = true;
            else
                chkUploadSoundFiles.Visible = false;
        }

        private IContainer components;
        public DevComponents.DotNetBar.LabelX lblProjectName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtProjectName;
        public DevComponents.DotNetBar.ButtonX btnBrowse;
        public DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        public DevComponents.DotNetBar.Controls.TextBoxX txtModifiedDate;
        public DevComponents.DotNetBar.Controls.TextBoxX txtOIType;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnUpload;
        public DevComponents.DotNetBar.LabelX lblUploadSelection;
        public DevComponents.DotNetBar.LabelX lblModifiedData;
        public DevComponents.DotNetBar.LabelX lblPath;
        public DevComponents.DotNetBar.LabelX lblOIType;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUploadRecipeFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUploadPictureFiles;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkUploadSoundFiles;
        private DevComponents.DotNetBar.StyleManager styleManager1;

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
            this.components = new Container();
            this.chkUploadRecipeFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblProjectName = new DevComponents.DotNetBar.LabelX();
            this.txtProjectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtModifiedDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtOIType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnUpload = new DevComponents.DotNetBar.ButtonX();
            this.lblUploadSelection = new DevComponents.DotNetBar.LabelX();
            this.lblModifiedData = new DevComponents.DotNetBar.LabelX();
            this.lblPath = new DevComponents.DotNetBar.LabelX();
            this.lblOIType = new DevComponents.DotNetBar.LabelX();
            this.chkUploadPictureFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUploadSoundFiles = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.SuspendLayout();
            // 
            // chkUploadRecipeFiles
            // 
            this.chkUploadRecipeFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUploadRecipeFiles.Location = new Point(28, 139);
            this.chkUploadRecipeFiles.Name = "chkUploadRecipeFiles";
            this.chkUploadRecipeFiles.Size = new Size(186, 16);
            this.chkUploadRecipeFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUploadRecipeFiles.TabIndex = 2;
            this.chkUploadRecipeFiles.Tag = "TXT=WNV_RECIPE_FILES_50";
            this.chkUploadRecipeFiles.Text = "&Recipe Files";
            // 
            // lblProjectName
            // 
            this.lblProjectName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProjectName.Location = new Point(12, 12);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new Size(115, 19);
            this.lblProjectName.TabIndex = 7;
            this.lblProjectName.Tag = "TXT=WNV_PROJECT_NAME_1_50";
            this.lblProjectName.Text = "Project &Name:";
            // 
            // txtProjectName
            // 
            this.txtProjectName.Border.Class = "TextBoxBorder";
            this.txtProjectName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProjectName.Enabled = false;
            this.txtProjectName.Location = new Point(141, 12);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.ReadOnly = true;
            this.txtProjectName.Size = new Size(240, 21);
            this.txtProjectName.TabIndex = 8;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.Location = new Point(380, 87);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(20, 21);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.ThemeAware = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // txtPath
            // 
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPath.Location = new Point(141, 87);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(240, 21);
            this.txtPath.TabIndex = 0;
            this.txtPath.TextChanged += new EventHandler(this.txtPath_TextChanged);
            // 
            // txtModifiedDate
            // 
            this.txtModifiedDate.Border.Class = "TextBoxBorder";
            this.txtModifiedDate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtModifiedDate.Enabled = false;
            this.txtModifiedDate.Location = new Point(141, 62);
            this.txtModifiedDate.Name = "txtModifiedDate";
            this.txtModifiedDate.ReadOnly = true;
            this.txtModifiedDate.Size = new Size(240, 21);
            this.txtModifiedDate.TabIndex = 14;
            // 
            // txtOIType
            // 
            this.txtOIType.Border.Class = "TextBoxBorder";
            this.txtOIType.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOIType.Enabled = false;
            this.txtOIType.Location = new Point(141, 37);
            this.txtOIType.Name = "txtOIType";
            this.txtOIType.ReadOnly = true;
            this.txtOIType.Size = new Size(240, 21);
            this.txtOIType.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(320, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleRole = AccessibleRole.PushButton;
            this.btnUpload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUpload.DialogResult = DialogResult.OK;
            this.btnUpload.Location = new Point(234, 202);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(80, 24);
            this.btnUpload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUpload.TabIndex = 5;
            this.btnUpload.Tag = "TXT=WNV_UPLOAD_BUTTON_50";
            this.btnUpload.Text = "Upload";
            this.btnUpload.ThemeAware = true;
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            // 
            // lblUploadSelection
            // 
            this.lblUploadSelection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUploadSelection.Location = new Point(12, 114);
            this.lblUploadSelection.Name = "lblUploadSelection";
            this.lblUploadSelection.Size = new Size(403, 19);
            this.lblUploadSelection.TabIndex = 16;
            this.lblUploadSelection.Tag = "TXT=WNV_UPLOAD_USED_FILES_IN_THE_PROJECT_50";
            this.lblUploadSelection.Text = "Upload used files in the project from the External Memory";
            // 
            // lblModifiedData
            // 
            this.lblModifiedData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModifiedData.Location = new Point(12, 62);
            this.lblModifiedData.Name = "lblModifiedData";
            this.lblModifiedData.Size = new Size(92, 19);
            this.lblModifiedData.TabIndex = 13;
            this.lblModifiedData.Tag = "TXT=WNV_MODIFIED_DATE_50";
            this.lblModifiedData.Text = "Modified Date:";
            // 
            // lblPath
            // 
            this.lblPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPath.Location = new Point(12, 87);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(62, 19);
            this.lblPath.TabIndex = 15;
            this.lblPath.Tag = "TXT=WNV_PATH_50";
            this.lblPath.Text = "&Path:";
            // 
            // lblOIType
            // 
            this.lblOIType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOIType.Location = new Point(12, 37);
            this.lblOIType.Name = "lblOIType";
            this.lblOIType.Size = new Size(92, 19);
            this.lblOIType.TabIndex = 11;
            this.lblOIType.Tag = "TXT=WNV_UPLOAD_OI_TYPE_50";
            this.lblOIType.Text = "O/I Type:";
            // 
            // chkUploadPictureFiles
            // 
            this.chkUploadPictureFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUploadPictureFiles.Location = new Point(28, 161);
            this.chkUploadPictureFiles.Name = "chkUploadPictureFiles";
            this.chkUploadPictureFiles.Size = new Size(186, 16);
            this.chkUploadPictureFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUploadPictureFiles.TabIndex = 3;
            this.chkUploadPictureFiles.Tag = "TXT=WNV_PICTURE_FILES_50";
            this.chkUploadPictureFiles.Text = "Pi&cture Files";
            // 
            // chkUploadSoundFiles
            // 
            this.chkUploadSoundFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUploadSoundFiles.Location = new Point(28, 183);
            this.chkUploadSoundFiles.Name = "chkUploadSoundFiles";
            this.chkUploadSoundFiles.Size = new Size(186, 16);
            this.chkUploadSoundFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUploadSoundFiles.TabIndex = 4;
            this.chkUploadSoundFiles.Tag = "TXT=WNV_SOUND_FILES_50";
            this.chkUploadSoundFiles.Text = "Sou&nd Files";
            this.chkUploadSoundFiles.Visible = false;
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.White, Color.FromArgb(255, 163, 26));
            // 
            // UploadProjectDialog
            // 
            this.AcceptButton = this.btnUpload;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(412, 240);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtModifiedDate);
            this.Controls.Add(this.txtOIType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.lblUploadSelection);
            this.Controls.Add(this.lblModifiedData);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblOIType);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.lblProjectName);
            this.Controls.Add(this.chkUploadSoundFiles);
            this.Controls.Add(this.chkUploadPictureFiles);
            this.Controls.Add(this.chkUploadRecipeFiles);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadProjectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_UPLOAD_50";
            this.Text = "Upload";
            this.Load += new EventHandler(this.UploadProjectDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
