// Stand-in for the DevComponents UI control suite (namespace DevComponents.DotNetBar), written for
// this project on Windows Forms: the items (BaseItem and its kinds). Inside an ItemPanel each item
// is shown by a plain control that the panel lays out; under a ButtonX they become the entries of
// its drop-down menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class CheckBoxChangeEventArgs : EventArgs
    {
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public class SubItemsCollection : CollectionBase
    {
        private readonly BaseItem owner;
        private readonly Control ownerControl;

        internal SubItemsCollection(BaseItem owner, Control ownerControl)
        {
            this.owner = owner;
            this.ownerControl = ownerControl;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                this.List.Add(item);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            BaseItem item = (BaseItem)value;
            item.ParentItem = this.owner;
            item.HostControl = this.ownerControl;
            this.owner?.Changed();
            this.ownerControl?.PerformLayout();
        }
    }

    public class ShortcutsCollection : CollectionBase
    {
        public void Add(eShortcut key)
        {
            this.List.Add(key);
        }
    }

    /// <summary>Base of all items: text, enabled/visible state, sub-items and a Click event.</summary>
    public class BaseItem : Component
    {
        private string text = string.Empty;
        private bool enabled = true;
        private bool visible = true;

        public BaseItem()
        {
            this.SubItems = new SubItemsCollection(this, null);
        }

        public event EventHandler Click;

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }
        public bool GlobalItem { get; set; }
        public SubItemsCollection SubItems { get; }
        internal BaseItem ParentItem { get; set; }
        internal Control HostControl { get; set; }

        public string Text
        {
            get { return this.text; }
            set { this.text = value ?? string.Empty; this.Changed(); }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.Changed(); }
        }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                bool was = this.visible;
                this.visible = value;
                this.Changed();
                if (was != value)
                {
                    this.Host?.PerformLayout();
                }
            }
        }

        /// <summary>The panel (or other control) that shows this item or its top item.</summary>
        internal Control Host => this.HostControl ?? this.ParentItem?.Host;

        /// <summary>The control that shows the item inside an ItemPanel (null for containers).</summary>
        internal Control View { get; private set; }

        public void Refresh()
        {
            this.Changed();
        }

        internal Control GetView()
        {
            if (this.View == null)
            {
                this.View = this.CreateView();
                this.Changed();
            }
            return this.View;
        }

        protected virtual Control CreateView() => null;

        internal virtual void Changed()
        {
            Control v = this.View;
            if (v != null && !(this is ControlContainerItem))
            {
                if (v.InvokeRequired)
                {
                    v.BeginInvoke((MethodInvoker)this.Changed);
                    return;
                }
                v.Text = this.text;
                v.Enabled = this.enabled;
            }
        }

        internal virtual void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            this.Click?.Invoke(this, e);
        }

        internal IEnumerable<BaseItem> AllItems()
        {
            foreach (BaseItem item in this.SubItems)
            {
                yield return item;
                foreach (BaseItem sub in item.AllItems())
                {
                    yield return sub;
                }
            }
        }
    }

    /// <summary>A button; in an ItemPanel a flat toggle button (one per OptionGroup is checked).</summary>
    public class ButtonItem : BaseItem
    {
        private bool isChecked;
        private Image image;

        public eButtonStyle ButtonStyle { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public string OptionGroup { get; set; }
        /// <summary>
        /// Shortcuts are only collected here, so pressing the key does not click the item as it
        /// does in DotNetBar.
        /// </summary>
        public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();

        public bool Checked
        {
            get { return this.isChecked; }
            set { this.isChecked = value; this.Changed(); }
        }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.Changed(); }
        }

        protected override Control CreateView()
        {
            CheckBox box = new CheckBox
            {
                Appearance = Appearance.Button,
                AutoCheck = false,
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                ImageAlign = ContentAlignment.MiddleLeft,
            };
            box.FlatAppearance.BorderSize = 0;
            box.Click += (s, e) => this.PerformClick();
            return box;
        }

        internal override void Changed()
        {
            base.Changed();
            if (this.View is CheckBox box && !box.InvokeRequired)
            {
                box.Checked = this.isChecked;
                box.Image = this.image;
                box.BackColor = this.isChecked ? Color.FromArgb(255, 213, 141) : Color.Transparent;
            }
        }

        internal override void PerformClick()
        {
            if (!this.Enabled)
            {
                return;
            }
            if (!string.IsNullOrEmpty(this.OptionGroup))
            {
                BaseItem top = this;
                while (top.ParentItem != null)
                {
                    top = top.ParentItem;
                }
                IEnumerable siblings = top.HostControl is ItemPanel panel ? panel.AllItems() : top.AllItems();
                foreach (BaseItem other in siblings)
                {
                    if (other is ButtonItem b && b != this && b.OptionGroup == this.OptionGroup)
                    {
                        b.Checked = false;
                    }
                }
                this.Checked = true;
            }
            base.PerformClick();
        }
    }

    /// <summary>A text line; with a border side it draws a single line there (a section header).</summary>
    public class LabelItem : BaseItem
    {
        public Color BackColor { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public Font Font { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public Color SingleLineColor { get; set; }
        public bool Stretch { get; set; }

        protected override Control CreateView()
        {
            // BackColor, Font and the paddings are copied once, when the label is made, and
            // Changed copies only text and enabled state. Later changes to them never reach the
            // label, whereas DotNetBar draws the item with the new values.
            Label label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, UseMnemonic = false };
            if (!this.BackColor.IsEmpty)
            {
                label.BackColor = this.BackColor;
            }
            if (this.Font != null)
            {
                label.Font = this.Font;
            }
            label.Padding = new Padding(this.PaddingLeft, this.PaddingTop, this.PaddingRight, this.PaddingBottom);
            label.Paint += (s, e) =>
            {
                if (this.BorderType != eBorderType.SingleLine)
                {
                    return;
                }
                Rectangle r = label.ClientRectangle;
                using (Pen p = new Pen(this.SingleLineColor.IsEmpty ? SystemColors.ControlDark : this.SingleLineColor))
                {
                    if ((this.BorderSide & eBorderSide.Bottom) != 0) e.Graphics.DrawLine(p, 0, r.Bottom - 1, r.Right, r.Bottom - 1);
                    if ((this.BorderSide & eBorderSide.Top) != 0) e.Graphics.DrawLine(p, 0, 0, r.Right, 0);
                    if ((this.BorderSide & eBorderSide.Left) != 0) e.Graphics.DrawLine(p, 0, 0, 0, r.Bottom);
                    if ((this.BorderSide & eBorderSide.Right) != 0) e.Graphics.DrawLine(p, r.Right - 1, 0, r.Right - 1, r.Bottom);
                }
            };
            return label;
        }
    }

    /// <summary>A check box, or a radio button (a checked radio item stays checked when clicked).</summary>
    public class CheckBoxItem : BaseItem
    {
        private bool isChecked;

        public event CheckBoxChangeEventHandler CheckedChanged;

        public eCheckBoxStyle CheckBoxStyle { get; set; }

        public bool Checked
        {
            get { return this.isChecked; }
            set
            {
                if (this.isChecked == value)
                {
                    return;
                }
                this.isChecked = value;
                this.Changed();
                this.CheckedChanged?.Invoke(this, new CheckBoxChangeEventArgs());
            }
        }

        /// <summary>
        /// Indeterminate is stored as checked and reads back as Checked, unlike DotNetBar's
        /// CheckBoxItem, which can keep a third state.
        /// </summary>
        public CheckState CheckState
        {
            get { return this.isChecked ? CheckState.Checked : CheckState.Unchecked; }
            set { this.Checked = value != CheckState.Unchecked; }
        }

        protected override Control CreateView()
        {
            ButtonBase box = this.CheckBoxStyle == eCheckBoxStyle.RadioButton
                ? (ButtonBase)new RadioButton { AutoCheck = false, AutoSize = true }
                : new CheckBox { AutoCheck = false, AutoSize = true };
            box.Click += (s, e) =>
            {
                if (this.Enabled)
                {
                    this.Checked = this.CheckBoxStyle == eCheckBoxStyle.RadioButton || !this.Checked;
                    this.PerformClick();
                }
            };
            return box;
        }

        internal override void Changed()
        {
            base.Changed();
            if (this.View != null && !this.View.InvokeRequired)
            {
                if (this.View is RadioButton r)
                {
                    r.Checked = this.isChecked;
                }
                else if (this.View is CheckBox c)
                {
                    c.Checked = this.isChecked;
                }
            }
        }
    }

    /// <summary>Hosts an ordinary control among the items.</summary>
    public class ControlContainerItem : BaseItem
    {
        private Control control;

        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }

        public Control Control
        {
            get { return this.control; }
            set { this.control = value; this.Host?.PerformLayout(); }
        }

        protected override Control CreateView() => this.control;
    }

    /// <summary>A row (or, vertical, a column) of items inside an ItemPanel.</summary>
    public class ItemContainer : BaseItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eOrientation LayoutOrientation { get; set; }
        public Size MinimumSize { get; set; }
        public bool MultiLine { get; set; }
        public bool ResizeItemsToFit { get; set; }
    }

    /// <summary>
    /// CreateView is not overridden here, so this item gets no control of its own and has no list
    /// of entries. DotNetBar's ComboBoxItem shows a combo box with its own items.
    /// </summary>
    public class ComboBoxItem : BaseItem
    {
        public int ComboWidth { get; set; }
        public int DropDownHeight { get; set; }
        public int ItemHeight { get; set; }
    }
}
