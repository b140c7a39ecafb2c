// Stand-in for the DevComponents UI control suite (namespace DevComponents.DotNetBar), written for
// this project on Windows Forms: ButtonX (a button whose sub-items open as a drop-down menu; an
// image-only one shows its tooltip's first word, as the placeholder images are blank),
// ItemPanel (lays out its items), PanelEx, LabelX, RibbonBar and the TabControl with its
// TabItems and TabControlPanels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A button. With sub-items, a click on its arrow (anywhere, with AutoExpandOnClick)
    /// opens them as a drop-down menu; each entry raises its own item's Click.</summary>
    public class ButtonX : Button
    {
        private const int ArrowWidth = 12;
        private bool expandOnClick;
        private ToolTip toolTip;
        private string tooltipText;

        public ButtonX()
        {
            this.SubItems = new SubItemsCollection(null, this);
        }

        public SubItemsCollection SubItems { get; }
        public bool AutoExpandOnClick { get; set; }
        /// <summary>
        /// ColorTable, Style and ThemeAware are only stored in this stub and change nothing on
        /// screen, whereas in DotNetBar they pick the button's color scheme and rendering style.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool ThemeAware { get; set; }

        public string Tooltip
        {
            get { return this.tooltipText; }
            set
            {
                this.tooltipText = value;
                if (this.toolTip == null)
                {
                    this.toolTip = new ToolTip();
                }
                this.toolTip.SetToolTip(this, value);
                this.Invalidate();
            }
        }

        private bool HasDropDown
        {
            get
            {
                foreach (BaseItem item in this.SubItems)
                {
                    if (item.Visible)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Decided at the press: the click that follows opens the menu instead of raising Click.
            this.expandOnClick = mevent.Button == MouseButtons.Left && this.HasDropDown
                && (this.AutoExpandOnClick || mevent.X >= this.Width - ArrowWidth);
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            this.expandOnClick = false;
        }

        protected override void OnClick(EventArgs e)
        {
            if (this.expandOnClick)
            {
                this.expandOnClick = false;
                this.ShowDropDown();
                return;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // DotNetBar's ButtonX shows its Image on an image-only button; drawing the tooltip's
            // first word as a caption happens only in this stub.
            if (this.Text.Length == 0 && !string.IsNullOrEmpty(this.tooltipText))
            {
                // An image-only button: the images here are blank placeholders, so the first word
                // of its tooltip stands in as its caption, in a font small enough to fit.
                string caption = this.tooltipText.Split(' ')[0];
                int room = this.Width - (this.HasDropDown ? ArrowWidth : 0) - 4;
                float size = this.Font.SizeInPoints;
                Font font = new Font(this.Font.FontFamily, size);
                while (size > 5f && pevent.Graphics.MeasureString(caption, font, PointF.Empty, StringFormat.GenericTypographic).Width > room)
                {
                    font.Dispose();
                    size -= 0.5f;
                    font = new Font(this.Font.FontFamily, size);
                }
                using (Brush brush = new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText))
                using (StringFormat format = new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                {
                    pevent.Graphics.DrawString(caption, font, brush, new RectangleF(2, 0, room, this.Height), format);
                }
                font.Dispose();
            }
            if (this.HasDropDown)
            {
                int x = this.Width - ArrowWidth + 2;
                int y = this.Height / 2 - 1;
                using (Brush b = new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText))
                {
                    pevent.Graphics.FillPolygon(b, new[] { new Point(x, y), new Point(x + 6, y), new Point(x + 3, y + 3) });
                }
            }
        }

        private void ShowDropDown()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            AddMenuItems(menu.Items, this.SubItems);
            menu.Closed += (s, e) => this.BeginInvoke((MethodInvoker)menu.Dispose);
            menu.Show(this, new Point(0, this.Height));
        }

        private static void AddMenuItems(ToolStripItemCollection target, SubItemsCollection items)
        {
            foreach (BaseItem item in items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                if (item.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                ToolStripItem entry;
                if (item is ControlContainerItem host && host.Control != null)
                {
                    entry = new ToolStripControlHost(host.Control);
                }
                else
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text);
                    if (item is ButtonItem button)
                    {
                        menuItem.Image = button.Image;
                        menuItem.Checked = button.Checked;
                        foreach (eShortcut key in button.Shortcuts)
                        {
                            menuItem.ShortcutKeyDisplayString = key.ToString();
                        }
                    }
                    AddMenuItems(menuItem.DropDownItems, item.SubItems);
                    BaseItem source = item;
                    if (menuItem.DropDownItems.Count == 0)
                    {
                        menuItem.Click += (s, e) => source.PerformClick();
                    }
                    entry = menuItem;
                }
                entry.Enabled = item.Enabled;
                target.Add(entry);
            }
        }
    }

    /// <summary>A panel that lays out its items one under another (vertical) or side by side.</summary>
    public class ItemPanel : ScrollableControl
    {
        private bool laying;

        public ItemPanel()
        {
            this.Items = new SubItemsCollection(null, this);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public SubItemsCollection Items { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public eOrientation LayoutOrientation { get; set; }
        public string LicenseKey { get; set; }

        internal IEnumerable<BaseItem> AllItems()
        {
            foreach (BaseItem item in this.Items)
            {
                yield return item;
                foreach (BaseItem sub in item.AllItems())
                {
                    yield return sub;
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            ElementStyle s = this.BackgroundStyle;
            Rectangle r = this.ClientRectangle;
            if (!s.BackColor.IsEmpty)
            {
                using (Brush b = new SolidBrush(s.BackColor))
                {
                    e.Graphics.FillRectangle(b, r);
                }
            }
            if (s.BorderTopWidth + s.BorderBottomWidth + s.BorderLeftWidth + s.BorderRightWidth > 0)
            {
                using (Pen p = new Pen(s.BorderColor.IsEmpty ? SystemColors.ControlDark : s.BorderColor))
                {
                    e.Graphics.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (this.laying || this.Items.Count == 0)
            {
                return;
            }
            this.laying = true;
            try
            {
                ElementStyle s = this.BackgroundStyle;
                int left = 2 + s.PaddingLeft;
                int top = 2 + s.PaddingTop;
                int width = this.ClientSize.Width - left - 2 - s.PaddingRight - (this.VScroll ? SystemInformation.VerticalScrollBarWidth : 0);
                Point origin = this.AutoScrollPosition;
                Size used = this.Arrange(this.Items, this.LayoutOrientation == eOrientation.Vertical, true,
                    new Point(left + origin.X, top + origin.Y), width);
                if (this.AutoScroll)
                {
                    this.AutoScrollMinSize = new Size(0, used.Height + top + 2);
                }
            }
            finally
            {
                this.laying = false;
            }
        }

        /// <summary>Places the items from the given corner and returns the space they take.</summary>
        private Size Arrange(SubItemsCollection items, bool vertical, bool shown, Point at, int width)
        {
            int x = at.X;
            int y = at.Y;
            int maxW = 0;
            int maxH = 0;
            foreach (BaseItem item in items)
            {
                bool visible = shown && item.Visible;
                Size size;
                if (item is ItemContainer container)
                {
                    size = this.Arrange(container.SubItems, container.LayoutOrientation == eOrientation.Vertical, visible,
                        new Point(x, y), vertical ? width : width - (x - at.X));
                    if (visible)
                    {
                        size = new Size(Math.Max(size.Width, container.MinimumSize.Width), Math.Max(size.Height, container.MinimumSize.Height));
                    }
                }
                else
                {
                    Control view = item is ControlContainerItem host ? host.Control : item.GetView();
                    if (view == null)
                    {
                        continue;
                    }
                    if (view.Parent != this)
                    {
                        this.Controls.Add(view);
                    }
                    view.Visible = visible;
                    if (!visible)
                    {
                        continue;
                    }
                    size = this.ItemSize(item, view, vertical, vertical ? width : width - (x - at.X));
                    view.Bounds = new Rectangle(x, y, size.Width, size.Height);
                }
                if (!visible)
                {
                    continue;
                }
                if (vertical)
                {
                    y += size.Height + 2;
                    maxW = Math.Max(maxW, size.Width);
                }
                else
                {
                    x += size.Width + 3;
                    maxH = Math.Max(maxH, size.Height);
                }
            }
            return vertical ? new Size(maxW, Math.Max(0, y - at.Y - 2)) : new Size(Math.Max(0, x - at.X - 3), maxH);
        }

        private Size ItemSize(BaseItem item, Control view, bool vertical, int width)
        {
            if (item is ControlContainerItem)
            {
                return view.Size;
            }
            int textHeight = TextRenderer.MeasureText("Ag", view.Font).Height;
            if (item is LabelItem label)
            {
                int w = label.Width > 0 ? label.Width
                    : (label.Stretch || vertical ? width : TextRenderer.MeasureText(label.Text, view.Font).Width + label.PaddingLeft + label.PaddingRight + 4);
                int h = label.Height > 0 ? label.Height : textHeight + label.PaddingTop + label.PaddingBottom + 4;
                return new Size(w, h);
            }
            if (item is ButtonItem button)
            {
                int w = vertical ? width : TextRenderer.MeasureText(button.Text, view.Font).Width + 16 + (button.Image != null ? 20 : 0);
                return new Size(w, Math.Max(22, textHeight + 8));
            }
            Size preferred = view.GetPreferredSize(Size.Empty);
            return new Size(Math.Min(Math.Max(preferred.Width, 20), Math.Max(20, width)), Math.Max(preferred.Height, textHeight + 4));
        }
    }

    /// <summary>A panel painted with its Style (gradient background and border line).</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            this.Style.Paint(e.Graphics, this.ClientRectangle);
        }
    }

    /// <summary>A label with the suite's extra style properties.</summary>
    public class LabelX : Label
    {
        private StringAlignment textAlignment;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// WordWrap and BackgroundStyle are stored but never read here, so the text is never
        /// wrapped and no background style is painted, whereas DotNetBar's LabelX wraps its text
        /// when WordWrap is true and paints the colors and border set in BackgroundStyle.
        /// </summary>
        public bool WordWrap { get; set; }

        public StringAlignment TextAlignment
        {
            get { return this.textAlignment; }
            set
            {
                this.textAlignment = value;
                this.TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    /// <summary>
    /// This stub's RibbonBar keeps its Items but never lays out or paints them, while DotNetBar's
    /// RibbonBar shows its items on the bar.
    /// </summary>
    public class RibbonBar : Control
    {
        public RibbonBar()
        {
            this.Items = new SubItemsCollection(null, this);
        }

        public SubItemsCollection Items { get; }
    }

    /// <summary>The header of a tab; its page is the AttachedControl (a TabControlPanel).</summary>
    public class TabItem : Component
    {
        private string text;

        public TabItem(IContainer container)
        {
            container?.Add(this);
        }

        public string Name { get; set; }
        public Control AttachedControl { get; set; }
        internal TabControl Owner { get; set; }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; this.Owner?.Invalidate(); }
        }
    }

    public class TabsCollection : CollectionBase
    {
        private readonly TabControl owner;

        internal TabsCollection(TabControl owner)
        {
            this.owner = owner;
        }

        internal TabItem this[int index] => (TabItem)this.List[index];

        public void Add(TabItem t)
        {
            this.List.Add(t);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((TabItem)value).Owner = this.owner;
            this.owner.ShowSelected();
        }
    }

    public class TabControlPanel : Panel
    {
        public TabControlPanel()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public TabItem TabItem { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            this.Style.Paint(e.Graphics, this.ClientRectangle);
        }
    }

    /// <summary>Tabs: a row of headers (when TabsVisible) and the selected tab's panel below.</summary>
    public class TabControl : Control, System.ComponentModel.ISupportInitialize
    {
        // The designer brackets its settings with these; nothing waits for them.
        public void BeginInit() { }

        public void EndInit() { }

        private int selectedTabIndex;
        private bool tabsVisible = true;

        public TabControl()
        {
            this.Tabs = new TabsCollection(this);
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public TabsCollection Tabs { get; }
        /// <summary>
        /// CanReorderTabs and TabLayoutType are only stored in this stub, whereas DotNetBar's
        /// TabControl lets the user drag tabs into a new order when CanReorderTabs is true and
        /// arranges its headers according to TabLayoutType.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public bool TabsVisible
        {
            get { return this.tabsVisible; }
            set { this.tabsVisible = value; this.PerformLayout(); this.Invalidate(); }
        }

        public int SelectedTabIndex
        {
            get { return this.selectedTabIndex; }
            set
            {
                this.selectedTabIndex = value;
                this.ShowSelected();
            }
        }

        public TabItem SelectedTab
        {
            get { return this.selectedTabIndex >= 0 && this.selectedTabIndex < this.Tabs.Count ? this.Tabs[this.selectedTabIndex] : null; }
            set { this.SelectedTabIndex = ((IList)this.Tabs).IndexOf(value); }
        }

        private int HeaderHeight => this.tabsVisible ? this.Font.Height + 10 : 0;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = this.ClientRectangle;
                return new Rectangle(r.X, r.Y + this.HeaderHeight, r.Width, Math.Max(0, r.Height - this.HeaderHeight));
            }
        }

        internal void ShowSelected()
        {
            for (int i = 0; i < this.Tabs.Count; i++)
            {
                Control page = this.Tabs[i].AttachedControl;
                if (page != null)
                {
                    page.Visible = i == this.selectedTabIndex;
                    if (i == this.selectedTabIndex)
                    {
                        page.BringToFront();
                    }
                }
            }
            this.Invalidate();
        }

        private Rectangle HeaderBounds(int index, Graphics g)
        {
            int x = 2;
            for (int i = 0; i < this.Tabs.Count; i++)
            {
                Font font = i == this.selectedTabIndex && this.SelectedTabFont != null ? this.SelectedTabFont : this.Font;
                int w = TextRenderer.MeasureText(g, this.Tabs[i].Text ?? string.Empty, font).Width + 16;
                if (i == index)
                {
                    return new Rectangle(x, 2, w, this.HeaderHeight - 2);
                }
                x += w;
            }
            return Rectangle.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.tabsVisible)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.DrawLine(SystemPens.ControlDark, 0, this.HeaderHeight - 1, this.Width, this.HeaderHeight - 1);
            for (int i = 0; i < this.Tabs.Count; i++)
            {
                Rectangle r = this.HeaderBounds(i, g);
                bool selected = i == this.selectedTabIndex;
                using (Brush b = new SolidBrush(selected ? SystemColors.Window : SystemColors.Control))
                {
                    g.FillRectangle(b, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - (selected ? 0 : 1));
                Font font = selected && this.SelectedTabFont != null ? this.SelectedTabFont : this.Font;
                TextRenderer.DrawText(g, this.Tabs[i].Text, font, r, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y >= this.HeaderHeight)
            {
                return;
            }
            using (Graphics g = this.CreateGraphics())
            {
                for (int i = 0; i < this.Tabs.Count; i++)
                {
                    if (this.HeaderBounds(i, g).Contains(e.Location))
                    {
                        this.SelectedTabIndex = i;
                        return;
                    }
                }
            }
        }
    }
}
