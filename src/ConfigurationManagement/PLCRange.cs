/*
 * Holds one operand's address range, its bit, word, long and byte minimum and maximum limits (all
 * doubles), a bit-device flag, an octet flag and a resource ID. Values are either set one by one
 * through the properties or filled from a DataRow by GetPLCRangeForSingleOperand, which the
 * DataRow constructor calls. That parse never sets OperandType, so it has to be assigned
 * separately.
 */
using System;
using System.Data;

namespace DataFileManager.ConfigurationManagement
{
    public class PLCRange
    {
        private double startRange;
        private double endRange;
        private double bitMinimum;
        private double bitMaximum;
        private double wordMinimum;
        private double wordMaximum;
        private double longMinimum;
        private double longMaximum;
        private double byteMinimum;
        private double byteMaximum;

        private bool isBitDevice;
        private bool isTalviniaOctet;

        private string resourceID;
        private global::DataFileManager.Globals.Enums.EnumOperandTypes enumOperandTypes;
        
        /// <summary>
        /// Leaves every limit at 0, both flags false and ResourceID null until the properties are
        /// set.
        /// </summary>
        public PLCRange()
        {
        }
        /// <summary>
        /// Any parse error in the row propagates out of the constructor, so a malformed row
        /// produces no instance.
        /// </summary>
        public PLCRange(DataRow datarow)
        {            
            GetPLCRangeForSingleOperand(datarow);
        }
        
        public global::DataFileManager.Globals.Enums.EnumOperandTypes OperandType
        {
            set { enumOperandTypes = value; }
            get { return enumOperandTypes; }
        }
        public double StartRange
        {
            set { startRange = value; }
            get { return startRange; }
        }

        public double EndRange
        {
            set { endRange = value; }
            get { return endRange; }
        }


        public double BitMinimum
        {
            set { bitMinimum = value; }
            get { return bitMinimum; }
        }

        public double BitMaximum
        {
            set { bitMaximum = value; }
            get { return bitMaximum; }
        }

        public double WordMinimum
        {
            set { wordMinimum = value; }
            get { return wordMinimum; }
        }

        public double WordMaximum
        {
            set { wordMaximum = value; }
            get { return wordMaximum; }
        }


        public double LongMinimum
        {
            set { longMinimum = value; }
            get { return longMinimum; }
        }

        public double LongMaximum
        {
            set { longMaximum = value; }
            get { return longMaximum; }
        }

        public double ByteMinimum
        {
            set { byteMinimum = value; }
            get { return byteMinimum; }
        }

        public double ByteMaximum
        {
            set { byteMaximum = value; }
            get { return byteMaximum; }
        }

        public bool IsBitDevice
        {
            set { isBitDevice = value; }
            get { return isBitDevice; }
        }

        public bool IsTalviniaOctet
        {
            set { isTalviniaOctet = value; }
            get { return isTalviniaOctet; }
        }

        public string ResourceID
        {
            set { resourceID = value; }
            get { return resourceID; }
        }

        /// <summary>
        /// Columns are parsed in order and parsing stops at the first failure. Calling this on an
        /// existing instance can therefore leave the earlier properties updated and the later ones
        /// unchanged.
        /// </summary>
        public void GetPLCRangeForSingleOperand(DataRow drPLcInstruction)
        {

            // double.Parse uses the current culture and throws on an empty or null-valued cell,
            // because DBNull converts to an empty string. These eight range columns are therefore
            // required.
            StartRange = double.Parse(drPLcInstruction["StartRange"].ToString());
            EndRange = double.Parse(drPLcInstruction["EndRange"].ToString());

            BitMinimum = double.Parse(drPLcInstruction["BitMinimum"].ToString());
            BitMaximum = double.Parse(drPLcInstruction["BitMaximum"].ToString());

            WordMinimum = double.Parse(drPLcInstruction["WordMinimum"].ToString());
            WordMaximum = double.Parse(drPLcInstruction["WordMaximum"].ToString());

            LongMinimum = double.Parse(drPLcInstruction["LongMinimum"].ToString());
            LongMaximum = double.Parse(drPLcInstruction["LongMaximum"].ToString());
            // Byte limits are optional: an empty cell is skipped, and any exception here,
            // including a parse error or a missing column, is swallowed. The previous value is
            // kept, which is 0 on a new instance. If ByteMinimum fails, ByteMaximum is not read at
            // all.
            try
            {
                if (!string.IsNullOrEmpty(drPLcInstruction["ByteMinimum"].ToString()))
                {
                    ByteMinimum = double.Parse(drPLcInstruction["ByteMinimum"].ToString());
                }
                if (!string.IsNullOrEmpty(drPLcInstruction["ByteMaximum"].ToString()))
                {
                    ByteMaximum = double.Parse(drPLcInstruction["ByteMaximum"].ToString());
                }
            }
            catch
            { }

            // Convert.ToBoolean on the text accepts only "True" or "False" in any letter case and
            // throws on anything else, including an empty cell.
            IsTalviniaOctet = Convert.ToBoolean(drPLcInstruction["isTalviniaOctetNumber"].ToString());
            IsBitDevice = Convert.ToBoolean(drPLcInstruction["isBitDevice"]);
            // A null-valued cell gives an empty string here rather than null.
            ResourceID = drPLcInstruction["ResourceID"].ToString();
        }
    }
}
