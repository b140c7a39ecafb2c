using System;
using System.Text;
using System.Windows.Forms;

namespace DataFileManager.UserControls.IPAddressControlLib
{
    /// <summary>
    /// A TextBox whose limit counts bytes in the system's default encoding instead of characters,
    /// so text that the device stores as bytes cannot grow past its field.
    /// </summary>
    public class MaxByteLengthTextBox : TextBox
    {
        private int maxLengthByte;

        /// <summary>
        /// The most bytes the text may take; 0 means no limit.
        /// </summary>
        public int MaxLengthByte
        {
            get { return this.maxLengthByte; }
            set
            {
                this.maxLengthByte = value < 0 ? 0 : value;
                this.TrimToLimit();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Trimming sets Text again, which raises this event once more with text that fits.
            if (this.TrimToLimit())
            {
                return;
            }
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Drops characters from the end until the text fits. Returns true when it changed the
        /// text.
        /// </summary>
        private bool TrimToLimit()
        {
            if (this.maxLengthByte == 0)
            {
                return false;
            }

            string text = this.Text;
            if (Encoding.Default.GetByteCount(text) <= this.maxLengthByte)
            {
                return false;
            }

            int selectionStart = this.SelectionStart;
            while (text.Length > 0 && Encoding.Default.GetByteCount(text) > this.maxLengthByte)
            {
                text = text.Substring(0, text.Length - 1);
            }
            this.Text = text;
            this.SelectionStart = Math.Min(selectionStart, text.Length);
            return true;
        }
    }
}
