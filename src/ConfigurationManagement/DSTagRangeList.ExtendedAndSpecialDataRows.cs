namespace DataFileManager.ConfigurationManagement {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSTagRangeList : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ExtendedDataRegisterRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.BitMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.WordMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.LongMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.ByteMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableExtendedDataRegister.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableExtendedDataRegister.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.isBitDeviceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableExtendedDataRegister.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.ResourceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableExtendedDataRegister.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableExtendedDataRegister.StartRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableExtendedDataRegister.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableExtendedDataRegister.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableExtendedDataRegister.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableExtendedDataRegister.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableExtendedDataRegister.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableExtendedDataRegister.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableExtendedDataRegister.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableExtendedDataRegister.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableExtendedDataRegister.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableExtendedDataRegister.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableExtendedDataRegister.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableExtendedDataRegister.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableExtendedDataRegister.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableExtendedDataRegister.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableExtendedDataRegister.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableExtendedDataRegister.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableExtendedDataRegister.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableExtendedDataRegister.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableExtendedDataRegister.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableExtendedDataRegister.isTalviniaOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableExtendedDataRegister.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableExtendedDataRegister.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableExtendedDataRegister.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableExtendedDataRegister.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableExtendedDataRegister.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableExtendedDataRegister.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableExtendedDataRegister.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SpecialDataRegisterRow : global::System.Data.DataRow {
            
            private SpecialDataRegisterDataTable tableSpecialDataRegister;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpecialDataRegisterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSpecialDataRegister = ((SpecialDataRegisterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.StartRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.EndRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.BitMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.WordMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.LongMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialDataRegister.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.ByteMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableSpecialDataRegister.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableSpecialDataRegister.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'SpecialDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.isBitDeviceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableSpecialDataRegister.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.ResourceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableSpecialDataRegister.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialDataRegister.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableSpecialDataRegister.StartRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableSpecialDataRegister.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableSpecialDataRegister.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableSpecialDataRegister.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableSpecialDataRegister.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableSpecialDataRegister.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableSpecialDataRegister.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableSpecialDataRegister.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableSpecialDataRegister.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableSpecialDataRegister.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableSpecialDataRegister.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableSpecialDataRegister.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableSpecialDataRegister.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableSpecialDataRegister.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableSpecialDataRegister.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableSpecialDataRegister.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableSpecialDataRegister.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableSpecialDataRegister.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableSpecialDataRegister.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableSpecialDataRegister.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableSpecialDataRegister.isTalviniaOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableSpecialDataRegister.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableSpecialDataRegister.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableSpecialDataRegister.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableSpecialDataRegister.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableSpecialDataRegister.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableSpecialDataRegister.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableSpecialDataRegister.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UmacroArgumentRow : global::System.Data.DataRow {
            
            private UmacroArgumentDataTable tableUmacroArgument;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UmacroArgumentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUmacroArgument = ((UmacroArgumentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.StartRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.EndRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.BitMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.WordMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.LongMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroArgument.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.ByteMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableUmacroArgument.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableUmacroArgument.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'UmacroArgument\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.isBitDeviceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableUmacroArgument.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.ResourceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableUmacroArgument.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroArgument.IDColumn] = value;
                }
            }
        }
    }
}
