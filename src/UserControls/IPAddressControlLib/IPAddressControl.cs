using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataFileManager.UserControls.IPAddressControlLib
{
    /// <summary>
    /// An IPv4 address box: four number fields of 0 to 255 with dots between them. The child
    /// controls are, in order, field, dot, field, dot, field, dot, field, so the fields are
    /// Controls[0], [2], [4] and [6]. Text is the dotted address; a blank field stays blank in it.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private const int FieldCount = 4;

        private readonly TextBox[] fields = new TextBox[FieldCount];
        private readonly Label[] dots = new Label[FieldCount - 1];
        private bool readOnly;

        /// <summary>
        /// Raised when the text of one field changes, by typing or through Text/SetAddressBytes.
        /// </summary>
        public event EventHandler<FieldChangedEventArgs> FieldChangedEvent;

        public IPAddressControl()
        {
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.SuspendLayout();
            for (int i = 0; i < FieldCount; i++)
            {
                var field = new TextBox();
                field.BorderStyle = BorderStyle.None;
                field.MaxLength = 3;
                field.TextAlign = HorizontalAlignment.Center;
                field.Tag = i;
                field.KeyPress += this.Field_KeyPress;
                field.KeyDown += this.Field_KeyDown;
                field.TextChanged += this.Field_TextChanged;
                this.fields[i] = field;
                this.Controls.Add(field);

                if (i < FieldCount - 1)
                {
                    var dot = new Label();
                    dot.AutoSize = false;
                    dot.Text = Properties.Resources.FieldSeparator ?? ".";
                    dot.TextAlign = ContentAlignment.MiddleCenter;
                    this.dots[i] = dot;
                    this.Controls.Add(dot);
                }
            }
            this.ResumeLayout(false);
            this.LayoutFields();
        }

        /// <summary>
        /// The dotted address, e.g. "192.168.1.5". Setting it fills the fields from the dotted
        /// parts; parts past the fourth are ignored and missing ones are left blank.
        /// </summary>
        public override string Text
        {
            get
            {
                return string.Join(".", Array.ConvertAll(this.fields, f => f.Text));
            }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                for (int i = 0; i < FieldCount; i++)
                {
                    this.fields[i].Text = i < parts.Length ? ClampField(parts[i].Trim()) : string.Empty;
                }
                base.Text = this.Text;
            }
        }

        /// <summary>
        /// Fields can be read and selected but not edited.
        /// </summary>
        public bool ReadOnly
        {
            get { return this.readOnly; }
            set
            {
                this.readOnly = value;
                foreach (TextBox box in this.fields)
                {
                    box.ReadOnly = value;
                    box.BackColor = this.BackColor;
                }
            }
        }

        /// <summary>
        /// The four fields as bytes; a blank field gives 0.
        /// </summary>
        public byte[] GetAddressBytes()
        {
            var bytes = new byte[FieldCount];
            for (int i = 0; i < FieldCount; i++)
            {
                byte value;
                bytes[i] = byte.TryParse(this.fields[i].Text, out value) ? value : (byte)0;
            }
            return bytes;
        }

        public void SetAddressBytes(byte[] bytes)
        {
            for (int i = 0; i < FieldCount; i++)
            {
                this.fields[i].Text = (bytes != null && i < bytes.Length) ? bytes[i].ToString() : string.Empty;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (Control control in this.Controls)
            {
                control.BackColor = this.BackColor;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.BackColor = this.Enabled ? SystemColors.Window : SystemColors.Control;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.LayoutFields();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.fields[0].Focus();
        }

        /// <summary>
        /// Spreads the fields evenly over the width, each dot as wide as its text.
        /// </summary>
        private void LayoutFields()
        {
            if (this.fields[0] == null)
            {
                return;
            }

            int dotWidth = TextRenderer.MeasureText(Properties.Resources.FieldSeparator ?? ".", this.Font).Width;
            int fieldWidth = Math.Max(10, (this.ClientSize.Width - dotWidth * (FieldCount - 1)) / FieldCount);
            int fieldHeight = this.fields[0].PreferredHeight;
            int top = Math.Max(0, (this.ClientSize.Height - fieldHeight) / 2);
            int x = 0;
            for (int i = 0; i < FieldCount; i++)
            {
                this.fields[i].SetBounds(x, top, fieldWidth, fieldHeight);
                x += fieldWidth;
                if (i < FieldCount - 1)
                {
                    this.dots[i].SetBounds(x, 0, dotWidth, this.ClientSize.Height);
                    x += dotWidth;
                }
            }
        }

        /// <summary>
        /// Keeps a field's text within 0 to 255; anything else becomes blank, a number above 255
        /// becomes 255.
        /// </summary>
        private static string ClampField(string text)
        {
            int value;
            if (!int.TryParse(text, out value) || value < 0)
            {
                return string.Empty;
            }
            return Math.Min(value, 255).ToString();
        }

        /// <summary>
        /// Only digits go into a field. A dot (or a space) moves to the next field, as does a
        /// third digit.
        /// </summary>
        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            var field = (TextBox)sender;
            int index = (int)field.Tag;
            if (e.KeyChar == '.' || e.KeyChar == ' ')
            {
                e.Handled = true;
                if (field.Text.Length > 0 && field.SelectionLength == 0)
                {
                    this.FocusField(index + 1);
                }
                return;
            }
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Left at a field's start and Right at its end move into the neighbouring field; Back
        /// in an empty field moves to the one before.
        /// </summary>
        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            var field = (TextBox)sender;
            int index = (int)field.Tag;
            if (e.KeyCode == Keys.Left && field.SelectionStart == 0 && index > 0)
            {
                e.Handled = true;
                this.FocusField(index - 1, atEnd: true);
            }
            else if (e.KeyCode == Keys.Right && field.SelectionStart == field.Text.Length && index < FieldCount - 1)
            {
                e.Handled = true;
                this.FocusField(index + 1);
            }
            else if (e.KeyCode == Keys.Back && field.Text.Length == 0 && index > 0)
            {
                e.Handled = true;
                this.FocusField(index - 1, atEnd: true);
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            var field = (TextBox)sender;
            int index = (int)field.Tag;

            string clamped = ClampField(field.Text);
            if (field.Text.Length > 0 && clamped != field.Text)
            {
                // Setting the text raises this handler again with the clamped value.
                field.Text = clamped;
                field.SelectionStart = field.Text.Length;
                return;
            }

            if (field.Focused && field.Text.Length == field.MaxLength && index < FieldCount - 1)
            {
                this.FocusField(index + 1);
            }

            this.FieldChangedEvent?.Invoke(this, new FieldChangedEventArgs(index, field.Text));
            this.OnTextChanged(EventArgs.Empty);
        }

        private void FocusField(int index, bool atEnd = false)
        {
            if (index < 0 || index >= FieldCount)
            {
                return;
            }
            TextBox field = this.fields[index];
            field.Focus();
            if (atEnd)
            {
                field.SelectionStart = field.Text.Length;
            }
            else
            {
                field.SelectAll();
            }
        }
    }
}
