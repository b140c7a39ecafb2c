#pragma warning disable 1591

namespace DataFileManager.ConfigurationManagement {
    
    
    public partial class DSTagRangeList : global::System.Data.DataSet {
        public partial class SpecialInternalRelayRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableSpecialInternalRelay.WordMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableSpecialInternalRelay.LongMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableSpecialInternalRelay.LongMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableSpecialInternalRelay.LongMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableSpecialInternalRelay.LongMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableSpecialInternalRelay.ByteMinimumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableSpecialInternalRelay.ByteMinimumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableSpecialInternalRelay.ByteMaximumColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableSpecialInternalRelay.ByteMaximumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableSpecialInternalRelay.isTalviniaOctetNumberColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableSpecialInternalRelay.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableSpecialInternalRelay.isBitDeviceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableSpecialInternalRelay.isBitDeviceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableSpecialInternalRelay.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableSpecialInternalRelay.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableSpecialInternalRelay.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableSpecialInternalRelay.IDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReadOnlySpecialInternalRelayRow : global::System.Data.DataRow {
            
            private ReadOnlySpecialInternalRelayDataTable tableReadOnlySpecialInternalRelay;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReadOnlySpecialInternalRelayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReadOnlySpecialInternalRelay = ((ReadOnlySpecialInternalRelayDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'ReadOnlySpecialInternalRelay\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.StartRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'ReadOnlySpecialInternalRelay\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.EndRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'ReadOnlySpecialInternalRelay\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'ReadOnlySpecialInternalRelay\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.BitMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'ReadOnlySpecialInternalRelay\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'ReadOnlySpecialInternalRelay\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.WordMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'ReadOnlySpecialInternalRelay\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'ReadOnlySpecialInternalRelay\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.LongMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'ReadOnlySpecialInternalRelay\' " +
                                "is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableReadOnlySpecialInternalRelay.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'ReadOnlySpecialInternalRelay\' " +
                                "is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.ByteMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableReadOnlySpecialInternalRelay.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'ReadOnlySpecialInternalRela" +
                                "y\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableReadOnlySpecialInternalRelay.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'ReadOnlySpecialInternalRelay\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.isBitDeviceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableReadOnlySpecialInternalRelay.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.ResourceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableReadOnlySpecialInternalRelay.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReadOnlySpecialInternalRelay.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.StartRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableReadOnlySpecialInternalRelay.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableReadOnlySpecialInternalRelay.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableReadOnlySpecialInternalRelay.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableReadOnlySpecialInternalRelay.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableReadOnlySpecialInternalRelay.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableReadOnlySpecialInternalRelay.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableReadOnlySpecialInternalRelay.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableReadOnlySpecialInternalRelay.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableReadOnlySpecialInternalRelay.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableReadOnlySpecialInternalRelay.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.isTalviniaOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableReadOnlySpecialInternalRelay.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableReadOnlySpecialInternalRelay.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableReadOnlySpecialInternalRelay.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableReadOnlySpecialInternalRelay.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableReadOnlySpecialInternalRelay.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AsiDataRegisterRow : global::System.Data.DataRow {
            
            private AsiDataRegisterDataTable tableAsiDataRegister;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AsiDataRegisterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAsiDataRegister = ((AsiDataRegisterDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.StartRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.EndRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.BitMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.WordMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.LongMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableAsiDataRegister.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.ByteMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableAsiDataRegister.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'AsiDataRegister\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableAsiDataRegister.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'AsiDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.isBitDeviceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableAsiDataRegister.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.ResourceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableAsiDataRegister.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiDataRegister.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableAsiDataRegister.StartRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableAsiDataRegister.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableAsiDataRegister.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableAsiDataRegister.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableAsiDataRegister.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableAsiDataRegister.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableAsiDataRegister.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableAsiDataRegister.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableAsiDataRegister.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableAsiDataRegister.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableAsiDataRegister.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableAsiDataRegister.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableAsiDataRegister.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableAsiDataRegister.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableAsiDataRegister.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableAsiDataRegister.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableAsiDataRegister.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableAsiDataRegister.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableAsiDataRegister.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableAsiDataRegister.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                return this.IsNull(this.tableAsiDataRegister.isTalviniaOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                this[this.tableAsiDataRegister.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableAsiDataRegister.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableAsiDataRegister.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableAsiDataRegister.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableAsiDataRegister.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableAsiDataRegister.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableAsiDataRegister.IDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ExtendedDataRegisterRow : global::System.Data.DataRow {
            
            private ExtendedDataRegisterDataTable tableExtendedDataRegister;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ExtendedDataRegisterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableExtendedDataRegister = ((ExtendedDataRegisterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.StartRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableExtendedDataRegister.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'ExtendedDataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExtendedDataRegister.EndRangeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
