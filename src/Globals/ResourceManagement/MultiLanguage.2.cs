using System.Windows.Forms;
using DataFileManager.Globals.Functions;

namespace DataFileManager.Globals.ResourceManagement
{
    public sealed partial class MultiLanguage
    {
        /// <summary>
        /// Puts the text of one control in the current language: a ribbon bar and its items, a tool
        /// strip's items, or a control whose Tag names a display text key (see GetTextPart).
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
