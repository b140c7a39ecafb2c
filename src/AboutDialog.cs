/*
 * Builds a fixed-size About box: InitializeComponent creates a bold name label, a version label
 * and a button, then the constructor fills their texts from the executing assembly and
 * XMLResourceManager strings.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DataFileManager.Globals.ResourceManagement;

namespace DataFileManager
{
    /// <summary>
    /// Shows the program's name and version, both taken from the assembly.
    /// </summary>
    public class AboutDialog : Form
    {
        private Label lblProductName;
        private Label lblVersion;
        private Button btnOK;

        public AboutDialog()
        {
            // Must run first; the label and button fields are null until it creates them.
            this.InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // The title attribute names the product when the build sets one; otherwise the
            // assembly's own name does.
            var title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
            string productName = (title != null && !string.IsNullOrEmpty(title.Title)) ? title.Title : assembly.GetName().Name;

            this.Text = productName;
            this.lblProductName.Text = productName;
            // Version.ToString() gives four parts, e.g. 1.2.0.0.
            this.lblVersion.Text = XMLResourceManager.Default.GetMLString("VERSION_0", "Version:") + " " + assembly.GetName().Version.ToString();
            this.btnOK.Text = XMLResourceManager.Default.GetMLString("OK_0", "OK");
        }

        /// <summary>
        /// Enter and Esc both press the OK button, closing with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProductName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();

            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new Font(this.Font.FontFamily, 10F, FontStyle.Bold);
            this.lblProductName.Location = new Point(20, 20);
            this.lblProductName.Name = "lblProductName";

            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(20, 50);
            this.lblVersion.Name = "lblVersion";

            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(200, 85);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(300, 125);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
