namespace DataFileManager.ConfigurationManagement {
    public partial class DSTagRangeList : global::System.Data.DataSet {
        public partial class UmacroArgumentRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableUmacroArgument.StartRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableUmacroArgument.StartRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableUmacroArgument.EndRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableUmacroArgument.EndRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableUmacroArgument.BitMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableUmacroArgument.BitMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableUmacroArgument.BitMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableUmacroArgument.BitMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableUmacroArgument.WordMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableUmacroArgument.WordMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableUmacroArgument.WordMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableUmacroArgument.WordMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableUmacroArgument.LongMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableUmacroArgument.LongMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableUmacroArgument.LongMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableUmacroArgument.LongMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableUmacroArgument.ByteMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableUmacroArgument.ByteMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableUmacroArgument.ByteMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableUmacroArgument.ByteMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableUmacroArgument.isTalviniaOctetNumberColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableUmacroArgument.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableUmacroArgument.isBitDeviceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableUmacroArgument.isBitDeviceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableUmacroArgument.ResourceIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableUmacroArgument.ResourceIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableUmacroArgument.IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableUmacroArgument.IDColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UmacroLocalDeviceRow : global::System.Data.DataRow {
            private UmacroLocalDeviceDataTable tableUmacroLocalDevice;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UmacroLocalDeviceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUmacroLocalDevice = ((UmacroLocalDeviceDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.StartRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.EndRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.BitMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.BitMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.WordMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.WordMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.LongMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.LongMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.ByteMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableUmacroLocalDevice.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.ByteMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableUmacroLocalDevice.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.isTalviniaOctetNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableUmacroLocalDevice.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.isBitDeviceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableUmacroLocalDevice.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.ResourceIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableUmacroLocalDevice.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'UmacroLocalDevice\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUmacroLocalDevice.IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableUmacroLocalDevice.StartRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableUmacroLocalDevice.StartRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableUmacroLocalDevice.EndRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableUmacroLocalDevice.EndRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableUmacroLocalDevice.BitMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableUmacroLocalDevice.BitMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableUmacroLocalDevice.BitMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableUmacroLocalDevice.BitMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableUmacroLocalDevice.WordMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableUmacroLocalDevice.WordMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableUmacroLocalDevice.WordMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableUmacroLocalDevice.WordMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableUmacroLocalDevice.LongMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableUmacroLocalDevice.LongMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableUmacroLocalDevice.LongMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableUmacroLocalDevice.LongMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableUmacroLocalDevice.ByteMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableUmacroLocalDevice.ByteMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableUmacroLocalDevice.ByteMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableUmacroLocalDevice.ByteMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableUmacroLocalDevice.isTalviniaOctetNumberColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableUmacroLocalDevice.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableUmacroLocalDevice.isBitDeviceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableUmacroLocalDevice.isBitDeviceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableUmacroLocalDevice.ResourceIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableUmacroLocalDevice.ResourceIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableUmacroLocalDevice.IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableUmacroLocalDevice.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ExtraDataRegisterRow : global::System.Data.DataRow {
            private ExtraDataRegisterDataTable tableExtraDataRegister;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ExtraDataRegisterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableExtraDataRegister = ((ExtraDataRegisterDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float StartRange {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.StartRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float EndRange {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.EndRangeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BitMinimum {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.BitMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float BitMaximum {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.BitMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float WordMinimum {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.WordMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float WordMaximum {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.WordMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float LongMinimum {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.LongMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float LongMaximum {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.LongMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ByteMinimum {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.ByteMinimumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ByteMaximum {
                get {
                    try {
                        return ((float)(this[this.tableExtraDataRegister.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.ByteMaximumColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableExtraDataRegister.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.isTalviniaOctetNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableExtraDataRegister.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'ExtraDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.isBitDeviceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableExtraDataRegister.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.ResourceIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableExtraDataRegister.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtraDataRegister.IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableExtraDataRegister.StartRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableExtraDataRegister.StartRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableExtraDataRegister.EndRangeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableExtraDataRegister.EndRangeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableExtraDataRegister.BitMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableExtraDataRegister.BitMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableExtraDataRegister.BitMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableExtraDataRegister.BitMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableExtraDataRegister.WordMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableExtraDataRegister.WordMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableExtraDataRegister.WordMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableExtraDataRegister.WordMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableExtraDataRegister.LongMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableExtraDataRegister.LongMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableExtraDataRegister.LongMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableExtraDataRegister.LongMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableExtraDataRegister.ByteMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableExtraDataRegister.ByteMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableExtraDataRegister.ByteMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableExtraDataRegister.ByteMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableExtraDataRegister.isTalviniaOctetNumberColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableExtraDataRegister.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableExtraDataRegister.isBitDeviceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableExtraDataRegister.isBitDeviceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableExtraDataRegister.ResourceIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableExtraDataRegister.ResourceIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableExtraDataRegister.IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableExtraDataRegister.IDColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FunctionBlockRow : global::System.Data.DataRow {
            private FunctionBlockDataTable tableFunctionBlock;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FunctionBlockRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFunctionBlock = ((FunctionBlockDataTable)(this.Table));
            }
        }
    }
}

#pragma warning restore 1591
