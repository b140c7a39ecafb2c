/*
 * Lets the user choose which kinds of data to upload from external memory and a destination
 * folder, and hands them back as a list of folder types plus a path. The caller may fill
 * SelectedItems before showing the form to pre-tick boxes; the Load handler ticks the matching
 * boxes and then empties the list. Every checkbox and path change runs InputCheck, which keeps OK
 * disabled until at least one box is ticked and the path names an existing directory. Clicking OK
 * rebuilds SelectedItems from the ticked boxes and copies the path for the caller to read.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Communications;

namespace DataFileManager.GUI
{
    public partial class CFUploadDialog : Form
    {
        public string SelectedPath { get; set; }
        public PDSeriesID SeriesID { get; set; }
        /// <summary>
        /// Serves two roles: on entry it holds the types to pre-tick, which the Load handler
        /// consumes and clears; after OK it holds the types the user ticked. After Cancel it is
        /// empty, because Load already cleared it.
        /// </summary>
        public List<PDFolderType> SelectedItems = new List<PDFolderType>();

        public CFUploadDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every control exists when the language
            // strings are applied.
            Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);
            btnOK.Enabled = false;
            // All ten boxes and the path box share one validation handler, so any change
            // re-evaluates whether OK is allowed.
            cbAlarmLog.CheckedChanged += new EventHandler(InputCheck);
            cbDataLog.CheckedChanged += new EventHandler(InputCheck);
            cbMediaFileList.CheckedChanged += new EventHandler(InputCheck);
            cbMovieFileList.CheckedChanged += new EventHandler(InputCheck);
            cbOperationLogData.CheckedChanged += new EventHandler(InputCheck);
            cbPictureFiles.CheckedChanged += new EventHandler(InputCheck);
            cbPLCProgramData.CheckedChanged += new EventHandler(InputCheck);
            cbRecipeFiles.CheckedChanged += new EventHandler(InputCheck);
            cbScreenHardCopyData.CheckedChanged += new EventHandler(InputCheck);
            cbSoundData.CheckedChanged += new EventHandler(InputCheck);
            txtPath.TextChanged += new EventHandler(InputCheck);
        }

        private void InputCheck(object sender, EventArgs e)
        {
            // For example, if Sound Files is ticked but the path is "C:\missing" and that is not
            // an existing directory, control falls through and OK is disabled.
            if (cbAlarmLog.Checked || cbDataLog.Checked || cbMediaFileList.Checked || cbMovieFileList.Checked ||
                cbOperationLogData.Checked || cbPictureFiles.Checked || cbPLCProgramData.Checked || cbRecipeFiles.Checked ||
                cbScreenHardCopyData.Checked || cbSoundData.Checked)
            {
                if (System.IO.Directory.Exists(txtPath.Text))
                {
                    btnOK.Enabled = true;
                    return;
                }
            }
            btnOK.Enabled = false;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Assigning the chosen folder raises TextChanged, so InputCheck runs without a
            // separate call.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = fbd.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cleared first so that the list reflects only the boxes ticked at this click.
            SelectedItems.Clear();

            // The caller reads these values after ShowDialog returns OK, which btnOK's
            // DialogResult supplies once this handler finishes.
            SelectedPath = txtPath.Text;
            if (cbAlarmLog.Checked)
            {
                SelectedItems.Add(PDFolderType.AlarmLogData);
            }
            if (cbDataLog.Checked)
            {
                SelectedItems.Add(PDFolderType.DataLogData);
            }
            if (cbMediaFileList.Checked)
            {
                SelectedItems.Add(PDFolderType.MediaFileList);
            }
            if (cbMovieFileList.Checked)
            {
                SelectedItems.Add(PDFolderType.MovieFileList);
            }
            if (cbOperationLogData.Checked)
            {
                SelectedItems.Add(PDFolderType.OperationLogData);
            }
            if (cbPictureFiles.Checked)
            {
                SelectedItems.Add(PDFolderType.PictureFilesData);
            }
            if (cbPLCProgramData.Checked)
            {
                SelectedItems.Add(PDFolderType.PLCProjectData);
            }
            if (cbRecipeFiles.Checked)
            {
                SelectedItems.Add(PDFolderType.RecipeFilesData);
            }
            if (cbScreenHardCopyData.Checked)
            {
                SelectedItems.Add(PDFolderType.ScreenHardCopyData);
            }
            if (cbSoundData.Checked)
            {
                SelectedItems.Add(PDFolderType.SoundData);
            }
        }

        private void CFUploadDialog_Load(object sender, EventArgs e)
        {
            // Ticking a box here raises CheckedChanged, so InputCheck runs for each one; OK still
            // stays disabled unless txtPath already holds an existing directory.
            foreach (PDFolderType pfdtype in SelectedItems)
            {
                switch (pfdtype)
                {
                    case PDFolderType.AlarmLogData:
                        { cbAlarmLog.Checked = true; break; }
                    case PDFolderType.DataLogData:
                        { cbDataLog.Checked = true; break; }
                    case PDFolderType.MediaFileList:
                        { cbMediaFileList.Checked = true; break; }
                    case PDFolderType.MovieFileList:
                        { cbMovieFileList.Checked = true; break; }
                    case PDFolderType.OperationLogData:
                        { cbOperationLogData.Checked = true; break; }
                    case PDFolderType.PictureFilesData:
                        { cbPictureFiles.Checked = true; break; }
                    case PDFolderType.PLCProjectData:
                        { cbPLCProgramData.Checked = true; break; }
                    case PDFolderType.RecipeFilesData:
                        { cbRecipeFiles.Checked = true; break; }
                    case PDFolderType.ScreenHardCopyData:
                        { cbScreenHardCopyData.Checked = true; break; }
                    case PDFolderType.SoundData:
                        { cbSoundData.Checked = true; break; }
                    // These types have no checkbox, so they are dropped without effect.
                    case PDFolderType.ExtendedFileAttributes:
                    case PDFolderType.MIsecShareData:
                        { break; }
                    default:
                        break;
                }
            }
            // Emptying the list means a cancelled dialog returns no selection.
            SelectedItems.Clear();
        }
    }
}
