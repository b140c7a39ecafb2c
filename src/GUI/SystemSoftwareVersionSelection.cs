using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.ResourceManagement;

namespace DataFileManager.GUI
{
    /// <summary>
    /// The "Custom" choice of the system program download: which version of each module's system
    /// program to send, and, when all modules are the target, which modules take part. The choice
    /// is kept in the preference INI, section "System Version Selection": "&lt;module&gt;" (take
    /// part) and "&lt;module&gt; Version", where DownloadSystemProgramDialog reads it back.
    /// </summary>
    public class SystemSoftwareVersionSelection : Form
    {
        private const string Section = "System Version Selection";

        /// <summary>
        /// One module: its INI key, its item text in the target list, and its module type.
        /// </summary>
        private class ModuleRow
        {
            public string IniKey;
            public string Caption;
            public EnumModuleType ModuleType;
            public CheckBox Check;
            public ComboBox Versions;
        }

        private readonly List<ModuleRow> rows = new List<ModuleRow>();
        private TableLayoutPanel table;
        private Button btnOK;
        private Button btnCancel;

        public SystemSoftwareVersionSelection()
        {
            this.InitializeComponent();
            XMLResourceManager res = XMLResourceManager.Default;
            this.Text = res.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom");
            this.btnOK.Text = res.GetMLString("OK_0", "OK");
            this.btnCancel.Text = res.GetMLString("CANCEL_0", "Cancel");
        }

        /// <summary>
        /// The PLC whose system programs are offered.
        /// </summary>
        public EnumPLCTypes PLCType { get; set; }

        /// <summary>
        /// The item text chosen in the dialog's target list: one module's caption, or "All
        /// modules/cartridges".
        /// </summary>
        public string TargetModuleType { get; set; }

        /// <summary>
        /// Builds the rows when the dialog opens, once PLCType and TargetModuleType are set. The
        /// modules offered follow the ones the target list offers for this PLC.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            XMLResourceManager res = XMLResourceManager.Default;
            EnumPLCTypes plc = this.PLCType;
            bool hasHMI = !GlobalFunctions.IsFC6ABrickCutDown(plc) && !GlobalFunctions.IsFC6ABookCutDown(plc);
            bool hasExpansion = !GlobalFunctions.IsFC6ABrick(plc) && !GlobalFunctions.IsFC6ABookCutDown(plc);

            var modules = new List<ModuleRow>();
            modules.Add(new ModuleRow { IniKey = "CPU Module", Caption = res.GetMLString("SYSTEM_DOWNLOAD_TARGERT_CPU_0", "CPU module"), ModuleType = EnumModuleType.CPU });
            modules.Add(new ModuleRow { IniKey = "Digital I/O Module", Caption = res.GetMLString("SYSTEM_DOWNLOAD_TARGERT_DIO_0", "Digital I/O module"), ModuleType = EnumModuleType.Digital });
            modules.Add(new ModuleRow { IniKey = "Analog I/O Module", Caption = res.GetMLString("SYSTEM_DOWNLOAD_TARGERT_AIO_0", "Analog I/O module"), ModuleType = EnumModuleType.Analog });
            modules.Add(new ModuleRow { IniKey = "PID Module", Caption = res.GetMLString("SYSTEM_DOWNLOAD_TARGERT_PID_0", "PID module"), ModuleType = EnumModuleType.PID });
            if (hasHMI)
            {
                modules.Add(new ModuleRow { IniKey = "HMI Module", Caption = res.GetMLString("SYSTEM_DOWNLOAD_TARGERT_HMI_0", "HMI module"), ModuleType = EnumModuleType.HMI });
            }
            modules.Add(new ModuleRow { IniKey = "Communication Module", Caption = res.GetMLString("SYSTEM_DOWNLOAD_TARGERT_SIF_0", "Communication Module"), ModuleType = EnumModuleType.Communication });
            if (hasExpansion)
            {
                modules.Add(new ModuleRow { IniKey = "Expansion Interface Module Master", Caption = res.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_MASTER_0", "Expansion Interface Module (Master)"), ModuleType = EnumModuleType.ExpansionMaster });
                modules.Add(new ModuleRow { IniKey = "Expansion Interface Module Slave", Caption = res.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_SLAVE_0", "Expansion Interface Module (Slave)"), ModuleType = EnumModuleType.ExpansionSlave });
            }
            modules.Add(new ModuleRow { IniKey = "Bluetooth Cartridge", Caption = res.GetMLString("SYSTEM_DOWNLOAD_TARGERT_BLUETOOTH_0", "Bluetooth Communication Cartridge"), ModuleType = EnumModuleType.BluetoothCartridge });

            // One named module shows only its own version; otherwise every module is listed with
            // its take-part box.
            ModuleRow single = modules.Find(m => m.Caption == this.TargetModuleType);
            bool allModules = single == null;
            if (!allModules)
            {
                modules = new List<ModuleRow> { single };
            }

            this.table.SuspendLayout();
            foreach (ModuleRow row in modules)
            {
                row.Check = new CheckBox();
                row.Check.AutoSize = true;
                row.Check.Text = row.Caption;
                row.Check.Checked = !allModules || GlobalFunctions.PreferenceIni.ReadValue(Section, row.IniKey, true);
                row.Check.Enabled = allModules;

                row.Versions = new ComboBox();
                row.Versions.DropDownStyle = ComboBoxStyle.DropDownList;
                row.Versions.Width = 160;
                List<string> versions = this.GetVersionList(row.ModuleType);
                if (versions != null && versions.Count > 0)
                {
                    row.Versions.Items.AddRange(versions.ToArray());
                    // The saved version is chosen again; the newest (last) is the default.
                    string saved = GlobalFunctions.PreferenceIni.ReadValue(Section, row.IniKey + " Version", versions[versions.Count - 1]);
                    int index = row.Versions.Items.IndexOf(saved);
                    row.Versions.SelectedIndex = index >= 0 ? index : row.Versions.Items.Count - 1;
                }
                else
                {
                    row.Versions.Enabled = false;
                }

                this.table.Controls.Add(row.Check);
                this.table.Controls.Add(row.Versions);
                this.rows.Add(row);
            }
            this.table.ResumeLayout(true);
            this.ClientSize = new Size(Math.Max(this.ClientSize.Width, this.table.PreferredSize.Width), this.ClientSize.Height);
        }

        /// <summary>
        /// The versions on offer for one module, oldest first, as the download dialog lists them.
        /// </summary>
        private List<string> GetVersionList(EnumModuleType moduleType)
        {
            var info = Globals.SystemUpdateInfo.SystemUpdateInfo.Instance;
            if (!info.SystemInfoValid)
            {
                return null;
            }
            if (moduleType == EnumModuleType.CPU)
            {
                return info.GetSystemProgramsList(this.PLCType);
            }
            return info.GetExModuleSystemProgramList(this.PLCType, moduleType);
        }

        /// <summary>
        /// Writes each listed module's version, and its take-part box when all modules are the
        /// target.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (ModuleRow row in this.rows)
            {
                if (row.Check.Enabled)
                {
                    GlobalFunctions.PreferenceIni.WriteValue(Section, row.IniKey, row.Check.Checked.ToString());
                }
                if (row.Versions.SelectedItem != null)
                {
                    GlobalFunctions.PreferenceIni.WriteValue(Section, row.IniKey + " Version", row.Versions.SelectedItem.ToString());
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.table = new TableLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.table.AutoSize = true;
            this.table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.table.ColumnCount = 2;
            this.table.Dock = DockStyle.Top;
            this.table.Name = "table";
            this.table.Padding = new Padding(10);

            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(214, 290);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(300, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(392, 326);
            this.Controls.Add(this.table);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemSoftwareVersionSelection";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
