namespace DataFileManager.GUI
{
    partial class DataFileProgressList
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
            this.components = new System.ComponentModel.Container();
            this.lstProgress = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.progressBarX = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.progressBarFiles = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.SuspendLayout();
            // 
            // lstProgress
            // 
            this.lstProgress.Border.Class = "ListViewBorder";
            this.lstProgress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstProgress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstProgress.Location = new System.Drawing.Point(12, 12);
            this.lstProgress.Name = "lstProgress";
            this.lstProgress.Size = new System.Drawing.Size(460, 149);
            this.lstProgress.TabIndex = 0;
            this.lstProgress.UseCompatibleStateImageBehavior = false;
            this.lstProgress.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "TXT=WNV_PROCESS_50";
            this.columnHeader1.Text = "WNV_PROCESS_50";
            this.columnHeader1.Width = 301;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "TXT=WNV_STATUS_50";
            this.columnHeader2.Text = "WNV_STATUS_50";
            this.columnHeader2.Width = 134;
            // 
            // progressBarX
            // 
            this.progressBarX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX.Location = new System.Drawing.Point(12, 167);
            this.progressBarX.Name = "progressBarX";
            this.progressBarX.Size = new System.Drawing.Size(460, 22);
            this.progressBarX.TabIndex = 1;
            this.progressBarX.TextVisible = true;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnClose.Location = new System.Drawing.Point(210, 223);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 2;
            this.btnClose.Tag = "TXT=WNV_CANCEL_50";
            this.btnClose.Text = "Cancel";
            this.btnClose.ThemeAware = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progressBarFiles
            // 
            this.progressBarFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarFiles.Location = new System.Drawing.Point(12, 195);
            this.progressBarFiles.Name = "progressBarFiles";
            this.progressBarFiles.Size = new System.Drawing.Size(460, 22);
            this.progressBarFiles.TabIndex = 4;
            this.progressBarFiles.TextVisible = true;
            this.progressBarFiles.Visible = false;
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(255, 163, 26));
            // 
            // DataFileProgressList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 255);
            this.Controls.Add(this.progressBarFiles);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.progressBarX);
            this.Controls.Add(this.lstProgress);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataFileProgressList";
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_DOWNLOAD_PROJECT_50";
            this.Text = "Progress";
            this.ResumeLayout(false);
        }

        public DevComponents.DotNetBar.Controls.ListViewEx lstProgress;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        public DevComponents.DotNetBar.Controls.ProgressBarX progressBarX;
        public DevComponents.DotNetBar.ButtonX btnClose;
        public DevComponents.DotNetBar.Controls.ProgressBarX progressBarFiles;
        private DevComponents.DotNetBar.StyleManager styleManager1;
    }
}
