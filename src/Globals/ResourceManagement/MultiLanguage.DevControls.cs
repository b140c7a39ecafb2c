using System.Windows.Forms;
using DataFileManager.Globals.Functions;

namespace DataFileManager.Globals.ResourceManagement
{
    public sealed partial class MultiLanguage
    {
        /// <summary>
        /// Puts the text of one control in the current language: a ribbon bar and its items, a tool
        /// strip's items, an item panel's items, list and grid column headers, or a control whose
        /// Tag names a display text key (see GetTextPart).
        /// </summary>
        private void UpdateDevControlsText(Control ctrl)
        {
            if (ctrl is DevComponents.DotNetBar.RibbonBar)
            {
                this.UpdateRibbonBar((DevComponents.DotNetBar.RibbonBar)ctrl);
                return;
            }

            if (ctrl is ToolStrip)
            {
                foreach (ToolStripItem item in ((ToolStrip)ctrl).Items)
                {
                    this.UpdateBaseItemsForToolStrip(item);
                }
                return;
            }

            if (ctrl is DevComponents.DotNetBar.ItemPanel)
            {
                foreach (DevComponents.DotNetBar.BaseItem item in ((DevComponents.DotNetBar.ItemPanel)ctrl).Items)
                {
                    this.UpdateBaseItems(item);
                }
            }

            // Column headers are not controls; their Tags name their keys as a control's does.
            if (ctrl is ListView)
            {
                foreach (ColumnHeader column in ((ListView)ctrl).Columns)
                {
                    string columnKey = GlobalFunctions.GetTextPart(System.Convert.ToString(column.Tag), Enums.TextPart.DISPLAY_TEXT);
                    if (!string.IsNullOrEmpty(columnKey))
                    {
                        column.Text = this.xmlResourceManager.GetMLString(columnKey);
                    }
                }
            }

            if (ctrl is DataGridView)
            {
                foreach (DataGridViewColumn column in ((DataGridView)ctrl).Columns)
                {
                    string columnKey = GlobalFunctions.GetTextPart(System.Convert.ToString(column.Tag), Enums.TextPart.DISPLAY_TEXT);
                    if (!string.IsNullOrEmpty(columnKey))
                    {
                        column.HeaderText = this.xmlResourceManager.GetMLString(columnKey);
                    }
                }
            }

            if (ctrl.Tag != null)
            {
                string key = GlobalFunctions.GetTextPart(ctrl.Tag.ToString(), Enums.TextPart.DISPLAY_TEXT);
                if (!string.IsNullOrEmpty(key))
                {
                    ctrl.Text = this.xmlResourceManager.GetMLString(key);
                }
            }
        }
    }
}
