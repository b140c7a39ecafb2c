/*
 * Builds two fixed address lists, plain and zero-padded, by prefixing "AQ" to each entry in the
 * constructor; the getters hand out the resulting arrays.
 */
using DataFileManager.Globals.ResourceManagement;

namespace DataFileManager.Globals.Constants
{
    public class FT1ATouchOutputConfigADaddress
    {
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private string[] addressLabelTouch = { "0", "1" };
        private string[] addressFormattedLabelTouch = { "0000", "0001" };

        /// <summary>
        /// Field initializers run before this body for each new instance, so each instance prefixes
        /// its own arrays exactly once: "0" becomes "AQ0" and "0000" becomes "AQ0000".
        /// </summary>
        public FT1ATouchOutputConfigADaddress()
        {
            string prefix = @"AQ";
            for (int index = 0; index < addressLabelTouch.Length; index++)
            {
                addressLabelTouch[index] = prefix + addressLabelTouch[index];
                addressFormattedLabelTouch[index] = prefix + addressFormattedLabelTouch[index];
            }
        }
        
        /// <summary>
        /// Returns the array itself, so a caller who edits an element changes what later calls on
        /// the same instance return.
        /// </summary>
        public string[] GetAddressList()
        {
            return addressLabelTouch;
        }

        public string[] GetFormattedAddressList()
        {
            return addressFormattedLabelTouch;
        }
    }
}
