/*
 * Pushes localized text onto a Windows Forms window and its child controls. UpdateStrings first
 * asks the shared XMLResourceManager to reload its main string table when needed, then sets the
 * form caption and walks every control tree recursively through UpdateControlText. For each
 * element, the display-text part of its Tag, as extracted by GlobalFunctions.GetTextPart, is the
 * lookup key, and its Text is replaced with what GetMLString returns. An element without a usable
 * Tag keeps its current text. DotNetBar ribbon bars and items and ToolStrip items each have a
 * helper that applies the same Tag-to-key rule, and BaseItem sub-items are handled recursively.
 */
using System;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataFileManager.Globals.Functions;

namespace DataFileManager.Globals.ResourceManagement
{
    /// <summary>
    /// class for the multilingual
    /// </summary>
    public sealed partial class MultiLanguage
    {
        //xml resource manager object
        private XMLResourceManager xmlResourceManager;

        // default instance of the MultiLanguage
        private static MultiLanguage _MultiLangInst = null;

        /// <summary>
        /// private constructor
        /// </summary>
        private MultiLanguage()
        {
            this.xmlResourceManager = XMLResourceManager.Default;
        }

        /// <summary>
        /// default property implementation
        /// </summary>
        public static MultiLanguage Default
        {
            get
            {
                if (_MultiLangInst == null)
                {
                    _MultiLangInst = new MultiLanguage();
                }

                return _MultiLangInst;
            }
        }

        /// <summary>
        /// function to update the language strings
        /// </summary>
        /// <param name="MainForm"></param>
        public void UpdateStrings(System.Windows.Forms.Form MainForm)
        {
            try
            {
                // Reloads the main table only when the language was changed or it was never
                // loaded, so the lookups below use the current language; the secondary table is
                // not refreshed here.
                this.xmlResourceManager.InitializeWindLDRResources();
                // The caption changes only when the Tag yields a non-empty display part; otherwise
                // the form keeps its existing title.
                if (MainForm.Tag != null && !string.IsNullOrEmpty(GlobalFunctions.GetTextPart(MainForm.Tag.ToString(), Enums.TextPart.DISPLAY_TEXT)))
                {
                    MainForm.Text = this.xmlResourceManager.GetMLString(GlobalFunctions.GetTextPart(MainForm.Tag.ToString(), Enums.TextPart.DISPLAY_TEXT));
                }

                // Only direct children are iterated here, because UpdateControlText recurses into
                // nested containers. An exception anywhere in this method ends the update without
                // propagating, so later controls keep their old text.
                foreach (Control ctrl in MainForm.Controls)
                {
                    this.UpdateControlText(ctrl);
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// function to update the control text
        /// </summary>
        /// <param name="Ctrl"></param>
        public void UpdateControlText(Control Ctrl)
        {
            try
            {
                // The control itself is handed to UpdateDevControlsText before its children, so a
                // parent is translated ahead of its nested controls.
                this.UpdateDevControlsText(Ctrl);
                if (Ctrl.Controls.Count > 0)
                {
                    foreach (Control ctrl in Ctrl.Controls)
                    {
                        this.UpdateControlText(ctrl);
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// function to update the base items
        /// </summary>
        /// <param name="baseItem"></param>
        private void UpdateBaseItems(DevComponents.DotNetBar.BaseItem baseItem)
        {
            string sTagField = string.Empty;
            try
            {
                // Empty and missing Tags are skipped, but the sub-item walk below still runs, so
                // an untagged group item can still have tagged children translated.
                if (baseItem.Tag != null && !baseItem.Tag.ToString().Equals(string.Empty))
                {
                    sTagField = GlobalFunctions.GetTextPart(baseItem.Tag.ToString(), Enums.TextPart.DISPLAY_TEXT);
                    
                    if (!string.IsNullOrEmpty(sTagField))
                    {
                        baseItem.Text = this.xmlResourceManager.GetMLString(sTagField);
                        // Redraws the item so the new text shows without waiting for a repaint.
                        baseItem.Refresh();
                    }
                }

                if (baseItem.SubItems.Count > 0)
                {
                    foreach (DevComponents.DotNetBar.BaseItem baseItemTemp in baseItem.SubItems)
                    {
                        this.UpdateBaseItems(baseItemTemp);
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// function to update the ribbon bar
        /// </summary>
        /// <param name="ribbonBar"></param>
        private void UpdateRibbonBar(DevComponents.DotNetBar.RibbonBar ribbonBar)
        {
            try
            {
                // Unlike the item helpers, any non-null Tag triggers the assignment; if the
                // extracted display part is empty, GetMLString returns an empty string and the
                // bar's text becomes empty.
                if (ribbonBar.Tag != null)
                {
                    ribbonBar.Text = this.xmlResourceManager.GetMLString(GlobalFunctions.GetTextPart(ribbonBar.Tag.ToString(), Enums.TextPart.DISPLAY_TEXT));
                    ribbonBar.Refresh();
                }
                
                if (ribbonBar.Items.Count > 0)
                {
                    foreach (DevComponents.DotNetBar.BaseItem baseItem in ribbonBar.Items)
                    {
                        this.UpdateBaseItems(baseItem);
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// function to update the base items
        /// </summary>
        /// <param name="baseItem"></param>
        private void UpdateBaseItemsForToolStrip(System.Windows.Forms.ToolStripItem baseItem)
        {
            string sTagField = string.Empty;
            try
            {
                // Same key rule as UpdateBaseItems, but ToolStrip items are not recursed into and
                // no refresh is requested.
                if (baseItem.Tag != null && !baseItem.Tag.ToString().Equals(string.Empty))
                {
                    sTagField = GlobalFunctions.GetTextPart(baseItem.Tag.ToString(), Enums.TextPart.DISPLAY_TEXT);
                
                    if (!string.IsNullOrEmpty(sTagField))
                    {
                        baseItem.Text = this.xmlResourceManager.GetMLString(sTagField);
                    }
                }
            }
            catch (Exception )
            {
            }
        }
    }
}
