/*
 * Nested typed row classes give named, typed access to the cells of register-range tables held in
 * a DataSet-derived container, each one wrapping DataRow's object indexer. Every accessor reaches
 * its DataColumn through the row's typed-table field (tableLinkRegister, tableAsiInternalRelay,
 * tableSpecialInternalRelay). Getters unbox the stored object and turn the InvalidCastException
 * from an empty (DBNull) cell into a StrongTypingException, so callers test the matching IsXNull
 * method before reading. SetXNull writes DBNull.Value to empty a cell, and setters pass values to
 * the indexer, which applies the column's type and constraints. All three row classes reference
 * the same column names: a start and end range, a minimum and maximum for bit, word, long and
 * byte, two flags, ResourceID and ID.
 */
namespace DataFileManager.ConfigurationManagement {
    
    
    public partial class DSTagRangeList : global::System.Data.DataSet {
        
        public partial class LinkRegisterRow : global::System.Data.DataRow {

            /// <summary>
            /// LongMinimum on this row is read as float, so its cell must hold a boxed float, while
            /// the other two row classes read a column of the same name as int. DebuggerNonUserCode
            /// on this and every other member makes a debugger running with Just My Code step over
            /// the accessor instead of into it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float LongMinimum {
                // The getter goes through the DataRow indexer, which returns the row's default
                // version: the current value normally, or the proposed value while an edit begun
                // with BeginEdit is still open.
                get {
                    try {
                        // This cast unboxes and does not convert numbers. A boxed 2.5f returns
                        // 2.5. A boxed double, a boxed int or DBNull.Value each throws
                        // InvalidCastException and lands in the catch below.
                        return ((float)(this[this.tableLinkRegister.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The caller gets the same StrongTypingException text whatever made the
                        // cast fail, and the original InvalidCastException is kept as the inner
                        // exception. Calling IsLongMinimumNull first avoids the exception for
                        // empty cells.
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'LinkRegister\' is DBNull.", e);
                    }
                }
                set {
                    // The indexer converts the value to the column's DataType, stores it and
                    // raises the table's ColumnChanging and ColumnChanged events. It throws
                    // instead if the row has been deleted or the column is read-only.
                    this[this.tableLinkRegister.LongMinimumColumn] = value;
                }
            }
            
            /// <summary>
            /// LongMaximum is also float. These accessors never compare it with LongMinimum, so
            /// LongMinimum 10 with LongMaximum 5 is stored exactly as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float LongMaximum {
                get {
                    try {
                        return ((float)(this[this.tableLinkRegister.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'LinkRegister\' is DBNull.", e);
                    }
                }
                set {
                    // Writing any float here replaces a DBNull in the cell, and IsLongMaximumNull
                    // returns false from then on.
                    this[this.tableLinkRegister.LongMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// ByteMinimum is an int property and its accessor sets no bounds. A value such as 300
            /// or -1 reaches the indexer unchanged, and only the column's own type decides whether
            /// it is accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        // An int cell reads back as written. A cell holding a boxed byte or short
                        // fails this unboxing cast even when the number would fit in an int.
                        return ((int)(this[this.tableLinkRegister.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'LinkRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLinkRegister.ByteMinimumColumn] = value;
                }
            }
            
            /// <summary>
            /// ByteMaximum works like ByteMinimum: it is int-typed, it is not checked against its
            /// minimum, and it throws StrongTypingException when its cell is empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableLinkRegister.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'LinkRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLinkRegister.ByteMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// The flag has three states: true, false and DBNull. Only the first two can be read
            /// through this property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        // Only a boxed bool unboxes here. A stored integer 0 or 1 throws instead
                        // of mapping to false or true.
                        return ((bool)(this[this.tableLinkRegister.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'LinkRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLinkRegister.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// isBitDevice behaves like isTalviniaOctetNumber. An empty cell makes this getter
            /// throw, and IsisBitDeviceNull is the test that does not throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableLinkRegister.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'LinkRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLinkRegister.isBitDeviceColumn] = value;
                }
            }
            
            /// <summary>
            /// ResourceID is read with a reference cast. DBNull.Value is not a string, so an empty
            /// cell throws instead of returning null, and a caller that wants null has to test
            /// IsResourceIDNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableLinkRegister.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    // Any non-null string is stored as a value. SetResourceIDNull is the way to
                    // put the cell back to DBNull.
                    this[this.tableLinkRegister.ResourceIDColumn] = value;
                }
            }
            
            /// <summary>
            /// ID is read the same way as ResourceID: an empty cell raises StrongTypingException
            /// instead of yielding null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableLinkRegister.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    // Nothing here checks ID for uniqueness. A duplicate is rejected only if the
                    // table defines a unique constraint or key on the column, and in that case the
                    // indexer throws ConstraintException when constraints are enforced.
                    this[this.tableLinkRegister.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// IsNull tests the default version of the cell and returns true only for DBNull.Value.
            /// A stored 0 counts as a value, so IsStartRangeNull returns false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableLinkRegister.StartRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                // Convert.DBNull is DBNull.Value, and writing it empties the cell. If the column
                // disallows nulls, the indexer throws NoNullAllowedException instead.
                this[this.tableLinkRegister.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                // Like the other IsXNull checks, this one reads the cell without unboxing it, so
                // it cannot raise the StrongTypingException that the typed getters raise.
                return this.IsNull(this.tableLinkRegister.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                // Each SetXNull pairs with an IsXNull. After SetEndRangeNull, IsEndRangeNull
                // returns true until a new value is written.
                this[this.tableLinkRegister.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                // The minimum and maximum checks let a caller use a range limit only when one is
                // present, for example by falling back to a default whenever IsBitMinimumNull
                // returns true.
                return this.IsNull(this.tableLinkRegister.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                // Inside an open edit, clearing a value changes only the proposed version. The
                // earlier value stays in place until EndEdit, and CancelEdit restores it.
                this[this.tableLinkRegister.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableLinkRegister.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                // SetBitMaximumNull touches only BitMaximum and leaves BitMinimum as it was, so a
                // row can hold one limit of a pair without the other.
                this[this.tableLinkRegister.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableLinkRegister.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                // When an unchanged row attached to its table is emptied this way, its RowState
                // becomes Modified, and GetChanges picks it up like any other write.
                this[this.tableLinkRegister.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableLinkRegister.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableLinkRegister.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                // Test IsLongMinimumNull before reading LongMinimum above, because on this row the
                // value it guards is a float that throws when missing.
                return this.IsNull(this.tableLinkRegister.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableLinkRegister.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableLinkRegister.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                // After SetLongMaximumNull, reading LongMaximum throws StrongTypingException until
                // a float is written back.
                this[this.tableLinkRegister.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                // For an empty ByteMinimum this returns true. For a stored 0 it returns false,
                // because zero is a real lower limit.
                return this.IsNull(this.tableLinkRegister.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableLinkRegister.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableLinkRegister.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                // Emptying ByteMaximum does not affect ByteMinimum or any other column of the row.
                this[this.tableLinkRegister.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                // The doubled "Isis" comes from prefixing "Is" to the column name
                // isTalviniaOctetNumber. It tests for DBNull, not for a true value.
                return this.IsNull(this.tableLinkRegister.isTalviniaOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                // After this, isTalviniaOctetNumber throws on read instead of returning false.
                // Write false explicitly if a definite answer is needed.
                this[this.tableLinkRegister.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                // IsisBitDeviceNull tells an empty isBitDevice cell apart from one holding false
                // without the need to catch an exception.
                return this.IsNull(this.tableLinkRegister.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                // Once cleared, isBitDevice is neither true nor false, and its getter throws until
                // a bool is written.
                this[this.tableLinkRegister.isBitDeviceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                // IsResourceIDNull returns true only for DBNull.Value, so a missing ResourceID can
                // be detected before the string getter is called.
                return this.IsNull(this.tableLinkRegister.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableLinkRegister.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                // IsIDNull guards the ID getter in the same way and does not look at the string's
                // content.
                return this.IsNull(this.tableLinkRegister.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                // If ID belongs to a primary key, the column disallows nulls and this call throws.
                // Whether it does depends on how the table defines the column.
                this[this.tableLinkRegister.IDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AsiInternalRelayRow : global::System.Data.DataRow {
            /// <summary>
            /// The typed table is cast once from this.Table in the constructor and then used by
            /// every accessor to reach its columns. A row's table never changes, so the cached
            /// reference stays valid for the row's lifetime.
            /// </summary>
            private AsiInternalRelayDataTable tableAsiInternalRelay;
            
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, which user code cannot
            /// create. These rows therefore come into being through their owning table, for example
            /// when it creates a new row or loads data.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AsiInternalRelayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // This cast throws InvalidCastException if the builder belongs to a table of
                // another type, which ties this row class to AsiInternalRelayDataTable.
                this.tableAsiInternalRelay = ((AsiInternalRelayDataTable)(this.Table));
            }
            
            /// <summary>
            /// StartRange on this row is an int read by unboxing. A guarded read looks like: int
            /// start = row.IsStartRangeNull() ? 0 : row.StartRange.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.StartRangeColumn] = value;
                }
            }
            
            /// <summary>
            /// No relation between StartRange and EndRange is enforced here. StartRange 10 with
            /// EndRange 5 is stored as given, and callers that work with the range must allow for
            /// that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.EndRangeColumn] = value;
                }
            }
            
            /// <summary>
            /// The bit, word, long and byte limits on this row are all int. LinkRegisterRow's
            /// LongMinimum and LongMaximum are float, so moving those values between the two row
            /// types needs an explicit conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                // The int is boxed for the indexer call and converted to the column's DataType
                // when it is stored.
                set {
                    this[this.tableAsiInternalRelay.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.BitMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// A missing WordMinimum makes this getter throw, and IsWordMinimumNull is the matching
            /// test.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.WordMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// LongMinimum here unboxes an int, so its cell must hold a boxed int.
            /// LinkRegisterRow's column of the same name must hold a float instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.LongMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// ByteMinimum is int-typed with no range check, the same as on LinkRegisterRow, so
            /// values outside 0 to 255 reach the column unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableAsiInternalRelay.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.ByteMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        // An empty cell throws here rather than reading as false;
                        // IsisTalviniaOctetNumberNull tells the two cases apart.
                        return ((bool)(this[this.tableAsiInternalRelay.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// On this row, isBitDevice follows the same three-state rule as isTalviniaOctetNumber,
            /// with IsisBitDeviceNull as its test.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        // Reading a new row's flag before a value is written throws, unless the
                        // column has a DefaultValue that the table copies into new rows.
                        return ((bool)(this[this.tableAsiInternalRelay.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'AsiInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAsiInternalRelay.isBitDeviceColumn] = value;
                }
            }
            
            /// <summary>
            /// Like the other string getters, ResourceID throws on an empty cell instead of
            /// returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableAsiInternalRelay.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    // Assigning a string marks the cell as present, so IsResourceIDNull returns
                    // false afterward.
                    this[this.tableAsiInternalRelay.ResourceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableAsiInternalRelay.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    // As with LinkRegisterRow, whether a duplicate ID is rejected depends only on
                    // constraints defined on the table's column.
                    this[this.tableAsiInternalRelay.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// IsStartRangeNull and StartRange form the usual pair: check the first, then read the
            /// second only when it returned false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableAsiInternalRelay.StartRangeColumn);
            }
            
            /// <summary>
            /// This empties only StartRange. EndRange and the limits keep their values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableAsiInternalRelay.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableAsiInternalRelay.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableAsiInternalRelay.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A stored BitMinimum of 0 is a value, not a null, so this returns false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableAsiInternalRelay.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableAsiInternalRelay.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableAsiInternalRelay.BitMaximumColumn);
            }
            
            /// <summary>
            /// After this call, reading BitMaximum throws StrongTypingException until an int is
            /// written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableAsiInternalRelay.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableAsiInternalRelay.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableAsiInternalRelay.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// WordMaximum can be present while WordMinimum is empty, and each has its own test.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableAsiInternalRelay.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableAsiInternalRelay.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableAsiInternalRelay.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                // Writing DBNull through the indexer raises the same column-change events as
                // writing a number.
                this[this.tableAsiInternalRelay.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableAsiInternalRelay.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableAsiInternalRelay.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                // Returns true only when ByteMinimum holds DBNull.Value in the row's default
                // version.
                return this.IsNull(this.tableAsiInternalRelay.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableAsiInternalRelay.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableAsiInternalRelay.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableAsiInternalRelay.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisTalviniaOctetNumberNull() {
                // The doubled "Isis" comes from the column name isTalviniaOctetNumber. Returns
                // true only when the cell is DBNull.
                return this.IsNull(this.tableAsiInternalRelay.isTalviniaOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisTalviniaOctetNumberNull() {
                // Clearing the flag does not mean false; readers of isTalviniaOctetNumber get an
                // exception until a value is written again.
                this[this.tableAsiInternalRelay.isTalviniaOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The test reads the raw cell, so it works whether the flag holds true, false or
            /// nothing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableAsiInternalRelay.isBitDeviceColumn);
            }
            
            /// <summary>
            /// Clearing isBitDevice leaves the row's other columns as they were. The getter throws
            /// until a new bool is written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableAsiInternalRelay.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test this before reading ResourceID so that an empty cell does not surface as a
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableAsiInternalRelay.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableAsiInternalRelay.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsIDNull inspects the cell without unboxing and returns true only for DBNull.Value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableAsiInternalRelay.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                // This throws NoNullAllowedException instead of emptying the cell when the ID
                // column disallows nulls.
                this[this.tableAsiInternalRelay.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SpecialInternalRelayRow : global::System.Data.DataRow {
            /// <summary>
            /// The typed table is cached once from this.Table and used by every accessor below to
            /// reach its DataColumn members.
            /// </summary>
            private SpecialInternalRelayDataTable tableSpecialInternalRelay;
            
            /// <summary>
            /// The DataRowBuilder argument can only come from the framework, so these rows are
            /// created through their owning table and not constructed directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpecialInternalRelayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // If the builder's table is not a SpecialInternalRelayDataTable, this cast throws
                // and no row is created.
                this.tableSpecialInternalRelay = ((SpecialInternalRelayDataTable)(this.Table));
            }
            
            /// <summary>
            /// StartRange unboxes an int. An empty cell throws StrongTypingException, so test
            /// IsStartRangeNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.StartRangeColumn] = value;
                }
            }
            
            /// <summary>
            /// EndRange is not checked against StartRange. A pair such as 20 and 4 is stored and
            /// read back unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.EndRangeColumn] = value;
                }
            }
            
            /// <summary>
            /// The bit, word, long and byte limits on this row are int, as on AsiInternalRelayRow,
            /// so values can be copied between those two row types without conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.BitMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.WordMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// LongMinimum here is int, so its cell must hold a boxed int. A boxed float fails the
            /// unboxing cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.LongMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableSpecialInternalRelay.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.ByteMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// The flag can be true, false or empty. Reading an empty cell throws, and
            /// IsisTalviniaOctetNumberNull tells an empty cell apart from false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isTalviniaOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableSpecialInternalRelay.isTalviniaOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isTalviniaOctetNumber\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.isTalviniaOctetNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableSpecialInternalRelay.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'SpecialInternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.isBitDeviceColumn] = value;
                }
            }
            
            /// <summary>
            /// ResourceID throws on an empty cell instead of returning null, and IsResourceIDNull
            /// is the test to make first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableSpecialInternalRelay.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'DataRegister\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.ResourceIDColumn] = value;
                }
            }
            
            /// <summary>
            /// ID is read with a reference cast, so DBNull.Value raises StrongTypingException here
            /// as well.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableSpecialInternalRelay.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpecialInternalRelay.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true only for DBNull.Value. A stored StartRange of 0 is a present value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableSpecialInternalRelay.StartRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableSpecialInternalRelay.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableSpecialInternalRelay.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                // After SetEndRangeNull, reading EndRange throws until an int is assigned.
                this[this.tableSpecialInternalRelay.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableSpecialInternalRelay.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableSpecialInternalRelay.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                // Each maximum has its own null test, separate from the matching minimum.
                return this.IsNull(this.tableSpecialInternalRelay.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableSpecialInternalRelay.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsWordMinimumNull reads the raw cell, so it does not throw on an empty cell, unlike
            /// the WordMinimum getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableSpecialInternalRelay.WordMinimumColumn);
            }
            
            /// <summary>
            /// This empties only WordMinimum, and WordMaximum keeps whatever it holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableSpecialInternalRelay.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsWordMaximumNull tells an empty WordMaximum apart from a stored value before
            /// WordMaximum is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                // The check uses the row's default version, so inside an open edit it reflects the
                // proposed value, not the original one.
                return this.IsNull(this.tableSpecialInternalRelay.WordMaximumColumn);
            }
        }
    }
}
#pragma warning restore 1591
