// Stand-in for the DevComponents UI control suite (namespaces DevComponents.DotNetBar.Controls and
// DevComponents.Editors), written for this project on Windows Forms: the plain controls with the
// suite's extra properties (kept as given), a check box that can be a radio button, a donut
// progress indicator, an owner-drawn combo box and an integer input box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A check box; with CheckBoxStyle RadioButton it is drawn and behaves as a radio
    /// button that unchecks the other radio CheckBoxX of the same parent.</summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle checkBoxStyle;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return this.checkBoxStyle; }
            set
            {
                this.checkBoxStyle = value;
                this.AutoCheck = value != eCheckBoxStyle.RadioButton;
                this.Invalidate();
            }
        }

        private bool IsRadio => this.checkBoxStyle == eCheckBoxStyle.RadioButton;

        protected override void OnClick(EventArgs e)
        {
            if (this.IsRadio && !this.Checked)
            {
                this.Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (this.IsRadio && this.Checked && this.Parent != null)
            {
                foreach (Control c in this.Parent.Controls)
                {
                    if (c != this && c is CheckBoxX other && other.IsRadio)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (!this.IsRadio)
            {
                base.OnPaint(pevent);
                return;
            }
            Graphics g = pevent.Graphics;
            using (Brush b = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(b, this.ClientRectangle);
            }
            ButtonState state = (this.Checked ? ButtonState.Checked : ButtonState.Normal) | (this.Enabled ? 0 : ButtonState.Inactive);
            ControlPaint.DrawRadioButton(g, new Rectangle(0, (this.Height - 13) / 2, 13, 13), state);
            TextRenderer.DrawText(g, this.Text, this.Font, new Rectangle(17, 0, Math.Max(0, this.Width - 17), this.Height),
                this.Enabled ? this.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A donut showing Value (0-100) as an arc.</summary>
    public class CircularProgress : Control
    {
        private int value;

        public CircularProgress()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// ProgressBarType is never read: every type is drawn as the donut below, whereas
        /// DotNetBar's CircularProgress draws each type in its own shape.
        /// </summary>
        public eCircularProgressType ProgressBarType { get; set; }
        public Color ProgressColor { get; set; } = Color.SteelBlue;
        public bool ProgressTextVisible { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public int Value
        {
            get { return this.value; }
            set { this.value = Math.Max(0, Math.Min(100, value)); this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(this.Width, this.Height) - 8;
            if (size <= 0)
            {
                return;
            }
            Rectangle r = new Rectangle((this.Width - size) / 2, (this.Height - size) / 2, size, size);
            float thickness = Math.Max(3, size / 6f);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Pen back = new Pen(Color.Gainsboro, thickness))
            using (Pen fore = new Pen(this.ProgressColor, thickness))
            {
                e.Graphics.DrawEllipse(back, r);
                if (this.value > 0)
                {
                    e.Graphics.DrawArc(fore, r, -90, this.value * 3.6f);
                }
            }
            if (this.ProgressTextVisible)
            {
                TextRenderer.DrawText(e.Graphics, this.value + "%", this.Font, r, this.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>A combo box; when owner-drawn it draws each item's display text itself.</summary>
    public class ComboBoxEx : ComboBox
    {
        // Searches from the item after startIndex and wraps once; -1 when nothing matches.
        // (Mono's own search does not end on a list where nothing matches.)
        public new int FindString(string s, int startIndex) { return Find(s, startIndex, false); }

        public new int FindStringExact(string s) { return Find(s, -1, true); }

        public new int FindStringExact(string s, int startIndex) { return Find(s, startIndex, true); }

        private int Find(string s, int startIndex, bool exact)
        {
            for (int n = 1; s != null && n <= this.Items.Count; n++)
            {
                int i = (startIndex + n) % this.Items.Count;
                string text = this.GetItemText(this.Items[i]);
                if (exact ? string.Equals(text, s, StringComparison.OrdinalIgnoreCase) : text.StartsWith(s, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                e.DrawBackground();
                bool selected = (e.State & DrawItemState.Selected) != 0;
                TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font ?? this.Font, e.Bounds,
                    selected ? SystemColors.HighlightText : this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
                e.DrawFocusRectangle();
            }
            base.OnDrawItem(e);
        }
    }

    public class DataGridViewX : DataGridView
    {
        public eScrollBarAppearance ScrollBarAppearance { get; set; }

        /// <summary>A click on the check box of a DataGridViewCheckBoxXColumn sets the cell's value
        /// at once (CellValueChanged), and the cell then shows its value again.</summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.ColumnIndex >= 0 && this.Columns[e.ColumnIndex] is DataGridViewCheckBoxXColumn)
            {
                this.EndEdit();
            }
        }
    }

    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn
    {
        /// <summary>
        /// These images are never drawn, because the column's cells are the plain
        /// DataGridViewCheckBoxColumn cells; DotNetBar paints the check box with the images set
        /// here.
        /// </summary>
        public Image CheckBoxImageChecked { get; set; }
        public Image CheckBoxImageIndeterminate { get; set; }
        public Image CheckBoxImageUnChecked { get; set; }
        public CheckState CheckState { get; set; }
        public object CheckValue { get; set; }
        public bool Checked { get; set; }
    }

    /// <summary>
    /// Cells are plain text-box cells with no IP address editor, and the properties below are only
    /// kept; DotNetBar's column edits each cell with an IP address input box.
    /// </summary>
    public class DataGridViewIpAddressInputColumn : DataGridViewTextBoxColumn
    {
        public bool AutoOverwrite { get; set; }
        public Color BackColor { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Color ForeColor { get; set; }
        public ImeMode ImeMode { get; set; }
        public RightToLeft RightToLeft { get; set; }
        public string Text { get; set; }
    }

    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
    }

    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// TextVisible is only kept and no text is drawn on the bar, whereas DotNetBar's
        /// ProgressBarX shows its text when this is set.
        /// </summary>
        public bool TextVisible { get; set; }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }
}

namespace DevComponents.Editors
{
    public enum eHorizontalAlignment { Left, Center, Right }

    /// <summary>An entry of a ComboBoxEx; the combo box shows its Text.</summary>
    public class ComboItem : Component
    {
        public string Text { get; set; }

        public override string ToString() => this.Text ?? string.Empty;
    }

    /// <summary>A whole-number box (an up-down box) kept between MinValue and MaxValue.</summary>
    public class IntegerInput : NumericUpDown
    {
        private eHorizontalAlignment alignment;

        public IntegerInput()
        {
            this.Minimum = int.MinValue;
            this.Maximum = int.MaxValue;
            // Typing marks the value as edited, so that the typed text counts when it is read.
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    control.KeyPress += (sender, e) => this.UserEdit = true;
                }
            }
        }

        /// <summary>
        /// AllowEmptyState is only kept: NumericUpDown always holds a number, whereas DotNetBar's
        /// IntegerInput can then be left empty.
        /// </summary>
        public bool AllowEmptyState { get; set; }
        public bool AutoOverwrite { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// ShowUpDown is only kept: NumericUpDown always shows its arrows, whereas DotNetBar shows
        /// the up-down buttons only when this is true.
        /// </summary>
        public bool ShowUpDown { get; set; }

        public int MinValue
        {
            get { return (int)this.Minimum; }
            set { this.Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)this.Maximum; }
            set { this.Maximum = value; }
        }

        public new int Value
        {
            get
            {
                if (this.UserEdit)
                {
                    this.ValidateEditText();
                }
                return (int)base.Value;
            }
            set { base.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, value)); }
        }

        public bool IsInputReadOnly
        {
            get { return this.ReadOnly; }
            set { this.ReadOnly = value; }
        }

        public eHorizontalAlignment InputHorizontalAlignment
        {
            get { return this.alignment; }
            set
            {
                this.alignment = value;
                this.TextAlign = value == eHorizontalAlignment.Center ? HorizontalAlignment.Center
                    : value == eHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }
    }
}
