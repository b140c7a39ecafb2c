#pragma warning disable 1591

namespace DataFileManager.ConfigurationManagement {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSTagRangeList : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FunctionBlockRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StartRange {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.StartRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EndRange {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.EndRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BitMinimum {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.BitMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BitMaximum {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.BitMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WordMinimum {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.WordMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WordMaximum {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.WordMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LongMinimum {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.LongMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LongMaximum {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.LongMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string isBitDevice {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.isBitDeviceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string isIdecOctetNumber {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.isIdecOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isIdecOctetNumber\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.isIdecOctetNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.ResourceIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableFunctionBlock.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'FunctionBlock\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFunctionBlock.IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableFunctionBlock.StartRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableFunctionBlock.StartRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableFunctionBlock.EndRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableFunctionBlock.EndRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableFunctionBlock.BitMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableFunctionBlock.BitMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableFunctionBlock.BitMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableFunctionBlock.BitMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableFunctionBlock.WordMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableFunctionBlock.WordMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableFunctionBlock.WordMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableFunctionBlock.WordMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableFunctionBlock.LongMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableFunctionBlock.LongMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableFunctionBlock.LongMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableFunctionBlock.LongMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableFunctionBlock.isBitDeviceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableFunctionBlock.isBitDeviceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisIdecOctetNumberNull() {
                return this.IsNull(this.tableFunctionBlock.isIdecOctetNumberColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisIdecOctetNumberNull() {
                this[this.tableFunctionBlock.isIdecOctetNumberColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableFunctionBlock.ResourceIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableFunctionBlock.ResourceIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableFunctionBlock.IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableFunctionBlock.IDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AnalogInputRow : global::System.Data.DataRow {
            private AnalogInputDataTable tableAnalogInput;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AnalogInputRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAnalogInput = ((AnalogInputDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StartRange {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.StartRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EndRange {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.EndRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BitMinimum {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.BitMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BitMaximum {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.BitMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WordMinimum {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.WordMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WordMaximum {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.WordMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LongMinimum {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.LongMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LongMaximum {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.LongMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string isBitDevice {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.isBitDeviceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string isIdecOctetNumber {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.isIdecOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isIdecOctetNumber\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.isIdecOctetNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.ResourceIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableAnalogInput.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'AnalogInput\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalogInput.IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableAnalogInput.StartRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableAnalogInput.StartRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableAnalogInput.EndRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableAnalogInput.EndRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableAnalogInput.BitMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableAnalogInput.BitMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableAnalogInput.BitMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableAnalogInput.BitMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableAnalogInput.WordMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableAnalogInput.WordMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableAnalogInput.WordMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableAnalogInput.WordMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableAnalogInput.LongMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableAnalogInput.LongMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableAnalogInput.LongMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableAnalogInput.LongMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableAnalogInput.isBitDeviceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableAnalogInput.isBitDeviceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisIdecOctetNumberNull() {
                return this.IsNull(this.tableAnalogInput.isIdecOctetNumberColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisIdecOctetNumberNull() {
                this[this.tableAnalogInput.isIdecOctetNumberColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableAnalogInput.ResourceIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableAnalogInput.ResourceIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableAnalogInput.IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableAnalogInput.IDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IndexRegisterRow : global::System.Data.DataRow {
            private IndexRegisterDataTable tableIndexRegister;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IndexRegisterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIndexRegister = ((IndexRegisterDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.StartRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.EndRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.BitMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.BitMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.WordMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.WordMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.LongMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.LongMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.ByteMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableIndexRegister.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.ByteMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isIdecOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableIndexRegister.isIdecOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isIdecOctetNumber\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.isIdecOctetNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableIndexRegister.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.isBitDeviceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableIndexRegister.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'IndexRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.ResourceIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableIndexRegister.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIndexRegister.IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableIndexRegister.StartRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableIndexRegister.StartRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableIndexRegister.EndRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableIndexRegister.EndRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableIndexRegister.BitMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableIndexRegister.BitMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableIndexRegister.BitMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableIndexRegister.BitMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableIndexRegister.WordMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableIndexRegister.WordMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableIndexRegister.WordMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableIndexRegister.WordMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableIndexRegister.LongMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableIndexRegister.LongMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableIndexRegister.LongMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableIndexRegister.LongMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableIndexRegister.ByteMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableIndexRegister.ByteMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableIndexRegister.ByteMaximumColumn);
            }
        }
    }
}

#pragma warning restore 1591
