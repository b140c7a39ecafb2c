/*
 * Runs a modal prompt for a new folder name, checks the input in the OK click handler and exposes
 * the accepted, trimmed name through FolderName. Each failed check shows an error, sets
 * DialogResult to Retry and refocuses the text box. The FormClosing handler cancels any close
 * while the result is Retry, so the dialog stays open until the input passes or the user cancels.
 * FolderPath is read only for the length check, so it must be set before OK is pressed. On
 * Linux-series targets the TextChanged handler also strips characters as they are typed.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Text;
using System.IO;
using DataFileManager.Globals.ResourceManagement;
using System.Data;
using DevComponents.DotNetBar.Controls;
using Communications;

namespace DataFileManager.GUI
{
    public partial class InputFolderName : Form
    {
        public InputFolderName()
        {
            this.InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);             
            // OK starts disabled because the box starts empty; the TextChanged handler enables it
            // once the trimmed text is non-empty.
            this.btnOK.Enabled = false;
        }

        /// <summary>
        /// Stays null until an OK click passes every check; failed attempts leave it unchanged.
        /// </summary>
        public string FolderName
        {
            set;
            get;
        }

        public string FolderPath
        {
            set;
            get;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            char[] invalidFileChars = Path.GetInvalidFileNameChars();            
            if (txtFolderName.Text.Trim().Length == 0)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("FOLDER_NAME_VALIDATION_ERROR_0", "Enter the folder name."),
                  XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                this.ActiveControl = this.txtFolderName;
            }
            else if (Helper.IsLinuxSeries && !Helper.IsVaildFileOrFolderName(this.txtFolderName.Text.Trim()))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_TWO_OR_MORE_PERIOD_CANT_BE_USED_CONTINUOSLY_50", "Two or more . (period) cannot be used continuously."),
               XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                this.ActiveControl = this.txtFolderName;
            }
            else if(!Helper.IsLinuxSeries && txtFolderName.Text.IndexOfAny(invalidFileChars) >= 0)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("INVALID_FOLDER_NAME", "The folder name is invalid."),
               XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                this.ActiveControl = this.txtFolderName;
            }
            else if (System.Text.Encoding.ASCII.GetBytes(this.FolderPath + "/" + this.txtFolderName.Text).Length >  4095)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("NEW_FOLDER_CANNOT BE_CREATED_0", "New folder cannot be created because the length of folder path is greater than or equal to 4095 bytes."),
              XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                this.ActiveControl = this.txtFolderName;
            }
            else
                this.FolderName = txtFolderName.Text.Trim();
        }

        /// <summary>
        /// Retry is set only by failed validation, so cancelling here keeps the dialog open after
        /// an error message.
        /// </summary>
        private void InputFolderName_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Retry)
            {
                e.Cancel = true;
            }
        }

        private void InputFolderName_Load(object sender, EventArgs e)
        {
            this.ActiveControl = this.txtFolderName;
        }

        private void txtFolderName_TextChanged(object sender, EventArgs e)
        {
            int length = 0;
            int selectionStart = 0;
            String changeText = String.Empty;
            if (Helper.IsLinuxSeries)
            {
                TextBoxX txtBoxX = sender as TextBoxX;
                // Builds a copy that keeps only the characters passing the Helper check one at a
                // time.
                for (int i = 0; i < txtBoxX.Text.Length; i++)
                {
                    if (Helper.IsVaildFileOrFolderName(txtBoxX.Text[i].ToString()))
                    {
                        changeText = changeText + txtBoxX.Text[i].ToString();
                    }
                }
                //RemoveText
                if (changeText != txtBoxX.Text && txtBoxX.Focused)
                {
                    length = txtBoxX.Text.Length - changeText.Length;
                    // Moves the caret back by the number of removed characters: one character
                    // dropped with the caret at 3 leaves it at 2.
                    selectionStart = txtBoxX.SelectionStart - length;
                    txtBoxX.Text = changeText;
                    txtBoxX.SelectionStart = selectionStart;

                }
            }
            if (txtFolderName.Text.Trim().Length == 0)
                this.btnOK.Enabled = false;
            else
                this.btnOK.Enabled = true;
        }

    }
}
