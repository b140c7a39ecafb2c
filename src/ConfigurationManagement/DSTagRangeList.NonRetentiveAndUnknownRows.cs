namespace DataFileManager.ConfigurationManagement {
    public partial class DSTagRangeList : global::System.Data.DataSet {
        public partial class IndexRegisterRow : global::System.Data.DataRow {
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableIndexRegister.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableIndexRegister.isTalviniaOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableIndexRegister.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableIndexRegister.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableIndexRegister.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableIndexRegister.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableIndexRegister.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableIndexRegister.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableIndexRegister.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class NonRetentiveDataRegisterRow : global::System.Data.DataRow {
            
            private NonRetentiveDataRegisterDataTable tableNonRetentiveDataRegister;
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal NonRetentiveDataRegisterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableNonRetentiveDataRegister = ((NonRetentiveDataRegisterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'NonRetentiveDataRegister\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.StartRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'NonRetentiveDataRegister\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.EndRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'NonRetentiveDataRegister\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'NonRetentiveDataRegister\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.BitMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'NonRetentiveDataRegister\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'NonRetentiveDataRegister\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.WordMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'NonRetentiveDataRegister\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'NonRetentiveDataRegister\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.LongMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'NonRetentiveDataRegister\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableNonRetentiveDataRegister.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'NonRetentiveDataRegister\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.ByteMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableNonRetentiveDataRegister.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'NonRetentiveDataRegister\' " +
                                "is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableNonRetentiveDataRegister.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'NonRetentiveDataRegister\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.isBitDeviceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableNonRetentiveDataRegister.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'NonRetentiveDataRegister\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.ResourceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableNonRetentiveDataRegister.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'NonRetentiveDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNonRetentiveDataRegister.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.StartRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableNonRetentiveDataRegister.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableNonRetentiveDataRegister.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableNonRetentiveDataRegister.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableNonRetentiveDataRegister.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableNonRetentiveDataRegister.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableNonRetentiveDataRegister.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableNonRetentiveDataRegister.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableNonRetentiveDataRegister.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableNonRetentiveDataRegister.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableNonRetentiveDataRegister.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.isTalviniaOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableNonRetentiveDataRegister.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableNonRetentiveDataRegister.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableNonRetentiveDataRegister.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableNonRetentiveDataRegister.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableNonRetentiveDataRegister.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class UnknownRow : global::System.Data.DataRow {
            
            private UnknownDataTable tableUnknown;
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UnknownRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUnknown = ((UnknownDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.StartRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.EndRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.BitMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.WordMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.LongMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUnknown.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.ByteMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableUnknown.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableUnknown.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'Unknown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.isBitDeviceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableUnknown.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.ResourceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableUnknown.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnknown.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableUnknown.StartRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableUnknown.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableUnknown.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableUnknown.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableUnknown.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableUnknown.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableUnknown.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableUnknown.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableUnknown.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableUnknown.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableUnknown.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableUnknown.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableUnknown.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableUnknown.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableUnknown.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableUnknown.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableUnknown.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableUnknown.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableUnknown.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableUnknown.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableUnknown.isTalviniaOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableUnknown.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableUnknown.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableUnknown.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableUnknown.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableUnknown.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableUnknown.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableUnknown.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InputRowChangeEvent : global::System.EventArgs {
            
            private InputRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputRowChangeEvent(InputRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OutputRowChangeEvent : global::System.EventArgs {
            
            private OutputRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OutputRowChangeEvent(OutputRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OutputRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InternalRelayRowChangeEvent : global::System.EventArgs {
            
            private InternalRelayRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InternalRelayRowChangeEvent(InternalRelayRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InternalRelayRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ShiftRegisterRowChangeEvent : global::System.EventArgs {
            
            private ShiftRegisterRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShiftRegisterRowChangeEvent(ShiftRegisterRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShiftRegisterRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TimerRowChangeEvent : global::System.EventArgs {
            
            private TimerRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimerRowChangeEvent(TimerRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TimerRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CounterRowChangeEvent : global::System.EventArgs {
            
            private CounterRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
        }
    }
}

#pragma warning restore 1591
