using System;

namespace DataFileManager.UserControls.IPAddressControlLib
{
    /// <summary>
    /// Raised by IPAddressControl when the text of one of its four fields changes.
    /// </summary>
    public class FieldChangedEventArgs : EventArgs
    {
        public FieldChangedEventArgs(int fieldIndex, string text)
        {
            this.FieldIndex = fieldIndex;
            this.Text = text;
        }

        /// <summary>The field that changed, 0 to 3 from the left.</summary>
        public int FieldIndex { get; private set; }

        /// <summary>The field's new text.</summary>
        public string Text { get; private set; }
    }
}
