namespace DataFileManager.ConfigurationManagement {
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSTagRangeList : System.Data.DataSet {
        public partial class UnknownDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Builds the fourteen columns in a fixed order, which becomes their ordinal positions:
            /// StartRange is 0, EndRange 1, the Bit, Word, Long and Byte pairs 2 to 9, the two
            /// flags 10 and 11, ResourceID 12 and ID 13. Positional APIs such as ItemArray or an
            /// object array passed to Rows.Add follow this order, so reordering these statements
            /// shifts every value. The column fields assigned here stay null until this method has
            /// run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // A null expression makes the column hold stored values rather than computed ones,
                // and MappingType.Element writes each value as a child element of the row in XML,
                // not as an attribute.
                this.columnStartRange = new global::System.Data.DataColumn("StartRange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartRange);
                // EndRange is a separate column with no constraint linking it to StartRange, so a
                // row with StartRange 100 and EndRange 50 is accepted here as it stands.
                this.columnEndRange = new global::System.Data.DataColumn("EndRange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndRange);
                // The minimum and maximum columns come in pairs, minimum first; no constraint ties
                // a minimum to its maximum or to the StartRange and EndRange values.
                this.columnBitMinimum = new global::System.Data.DataColumn("BitMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMinimum);
                this.columnBitMaximum = new global::System.Data.DataColumn("BitMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMaximum);
                this.columnWordMinimum = new global::System.Data.DataColumn("WordMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMinimum);
                this.columnWordMaximum = new global::System.Data.DataColumn("WordMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMaximum);
                // LongMinimum and LongMaximum are declared as int like every other range column,
                // so they hold 32-bit values and a value outside the int range cannot be stored in
                // them.
                this.columnLongMinimum = new global::System.Data.DataColumn("LongMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMinimum);
                this.columnLongMaximum = new global::System.Data.DataColumn("LongMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMaximum);
                this.columnByteMinimum = new global::System.Data.DataColumn("ByteMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMinimum);
                this.columnByteMaximum = new global::System.Data.DataColumn("ByteMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMaximum);
                // The two flag columns are typed bool; a cell in either can still be DBNull, which
                // is separate from false.
                this.columnisIdecOctetNumber = new global::System.Data.DataColumn("isIdecOctetNumber", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisIdecOctetNumber);
                this.columnisBitDevice = new global::System.Data.DataColumn("isBitDevice", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisBitDevice);
                // ResourceID and ID are plain string columns; nothing in this method marks ID as
                // unique or as a primary key, so duplicate ID values are accepted.
                this.columnResourceID = new global::System.Data.DataColumn("ResourceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.Namespace = "";
            }
            
            /// <summary>
            /// Returns a new detached row of this table's type, already typed as UnknownRow. The
            /// row is not in Rows until it is added there, so the change events below do not fire
            /// for it before that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UnknownRow NewUnknownRow() {
                // The cast succeeds because NewRow creates its row through the NewRowFromBuilder
                // override below; if that override returned another class, this line would throw
                // InvalidCastException.
                return ((UnknownRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base DataTable calls this when it needs a new row object, as in NewRow, so rows
            /// created through those paths are UnknownRow instances. The casts in NewUnknownRow and
            /// in the four event handlers depend on this override.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UnknownRow(builder);
            }
            
            /// <summary>
            /// Reports UnknownRow as the row class to the DataTable base; it has to name the same
            /// class that NewRowFromBuilder creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UnknownRow);
            }
            
            /// <summary>
            /// Runs after a row in this table has been added, changed or committed. The base call
            /// comes first so the plain DataTable RowChanged event fires before the typed one, and
            /// the typed event receives the row already cast together with the same DataRowAction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // With no subscribers the typed event is not raised; invoking a null delegate
                // would throw NullReferenceException.
                if ((this.UnknownRowChanged != null)) {
                    this.UnknownRowChanged(this, new UnknownRowChangeEvent(((UnknownRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a row change is applied. The base DataTable RowChanging handlers run
            /// first; an exception thrown by a handler of either event propagates out of the call
            /// that was changing the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UnknownRowChanging != null)) {
                    this.UnknownRowChanging(this, new UnknownRowChangeEvent(((UnknownRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs after a row has been deleted. By then the row's current values are no longer
            /// available, so reading e.Row through the typed getters, which use the default
            /// version, throws DeletedRowInaccessibleException; a handler has to read the Original
            /// version through the DataRow indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UnknownRowDeleted != null)) {
                    this.UnknownRowDeleted(this, new UnknownRowChangeEvent(((UnknownRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a deletion takes effect, while the row's current values can still be
            /// read through the typed getters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UnknownRowDeleting != null)) {
                    this.UnknownRowDeleting(this, new UnknownRowChangeEvent(((UnknownRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Takes the row out of Rows at once. DataRowCollection.Remove does not leave the row
            /// in the Deleted state, so the removal is not kept as a pending change; calling Delete
            /// on the row instead keeps it marked Deleted until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUnknownRow(UnknownRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the XML schema type that stands for this table when it is serialized as a
            /// typed table: a sequence of an XML Schema section followed by a diffgram section,
            /// plus two fixed attributes that identify the DataSet namespace and the table class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh DSTagRangeList is created only to supply its schema and Namespace value;
                // its whole schema is added to the caller's schema set, so the set describes every
                // table of the DataSet, not only this one.
                DSTagRangeList ds = new DSTagRangeList();
                xs.Add(ds.GetSchemaSerializable());
                // The first wildcard admits any elements from the XML Schema namespace, that is
                // the inline schema of the serialized table. Lax processing validates such an
                // element when a declaration for it is known and skips it otherwise.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // In the System.Xml.Schema object model decimal.MaxValue is the value that stands
                // for maxOccurs="unbounded", so any number of schema elements, including none, are
                // allowed.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard admits elements from the diffgram namespace. MinOccurs is 1
                // and MaxOccurs keeps its default of 1, so exactly one diffgram element must
                // follow the schema part; the order in which the two wildcards are added is the
                // order required in the XML.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The namespace attribute is fixed to the Namespace of the DataSet instance
                // created above, so a document carrying another value does not match this type.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                // The tableTypeName attribute is fixed to the class name UnknownDataTable, which
                // lets a reader of the schema tell which typed table the element carries.
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "UnknownDataTable";
                type.Attributes.Add(attribute2);
                // The sequence is attached last, after both wildcards and both attributes have
                // been added to their collections.
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InputRow : System.Data.DataRow {
            /// <summary>
            /// Typed reference to the owning table, set once in the constructor; every accessor
            /// below reaches its DataColumn through it instead of casting Table again on each call.
            /// </summary>
            private InputDataTable tableInput;
            
            /// <summary>
            /// Only code in the same assembly can call this constructor, and a DataRowBuilder is
            /// supplied by a DataTable when it creates a row, so InputRow objects come from the
            /// table rather than from callers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InputRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // If the row were built for a table that is not an InputDataTable this cast throws
                // InvalidCastException, so an InputRow always refers to its InputDataTable through
                // tableInput.
                this.tableInput = ((InputDataTable)(this.Table));
            }
            
            /// <summary>
            /// The getter unboxes the stored object to int. When the cell holds DBNull, for
            /// instance after SetStartRangeNull, the unboxing throws InvalidCastException, which is
            /// rethrown as StrongTypingException with the original as inner exception;
            /// IsStartRangeNull is the check that avoids it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableInput.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'Input\' is DBNull.", e);
                    }
                }
                // Writing through the DataRow indexer raises the table's column and row change
                // events, and an Unchanged row that is in a table becomes Modified; outside
                // BeginEdit the new value is in place as soon as this line returns.
                set {
                    this[this.tableInput.StartRangeColumn] = value;
                }
            }
            
            /// <summary>
            /// EndRange is read and written on its own; nothing in the row compares it with
            /// StartRange, so a caller that needs StartRange not to exceed EndRange has to check it
            /// before assigning.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableInput.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.EndRangeColumn] = value;
                }
            }
            
            /// <summary>
            /// BitMinimum and BitMaximum are separate cells, each of which can be DBNull on its
            /// own, so a row can have a minimum set while its maximum is still empty; each getter
            /// throws only for its own cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableInput.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.BitMinimumColumn] = value;
                }
            }
            
            /// <summary>
            /// Same unbox and rethrow pattern as BitMinimum; the StrongTypingException message
            /// names BitMaximum and the Input table, which tells which cell was empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableInput.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.BitMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// WordMinimum reads column ordinal-independent through the cached column object, so it
            /// keeps working if columns are reordered in the table definition.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableInput.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableInput.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.WordMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// LongMinimum stores a 32-bit int like the other range values; the property type is
            /// int, so a value wider than int cannot be passed to this setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableInput.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableInput.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.LongMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// ByteMinimum is typed int, not byte, so it accepts any int value, for example 300 or
            /// -1; nothing here limits it to 0 through 255.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableInput.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableInput.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.ByteMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter unboxes to bool; a DBNull cell throws StrongTypingException instead of
            /// being read as false, so IsisIdecOctetNumberNull has to be checked first when the
            /// flag may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isIdecOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableInput.isIdecOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isIdecOctetNumber\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.isIdecOctetNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// Same rule as the other flag: DBNull is not false, and reading it through this getter
            /// throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableInput.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.isBitDeviceColumn] = value;
                }
            }
            
            /// <summary>
            /// Even for this string column a DBNull cell does not come back as null: casting DBNull
            /// to string throws InvalidCastException, which is rethrown as StrongTypingException,
            /// so a caller wanting to know whether the value is empty calls IsResourceIDNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableInput.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.ResourceIDColumn] = value;
                }
            }
            
            /// <summary>
            /// ID follows the same string rule as ResourceID; the setter accepts duplicate values
            /// because no uniqueness is enforced through this property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableInput.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull reads the current version of the cell; it is the guard to call before
            /// the StartRange getter, which throws on the same DBNull that makes this method return
            /// true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableInput.StartRangeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the cell, which is the only way to empty it through this class
            /// because the int setter cannot take a null; like the setter it raises the table's
            /// change events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableInput.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when EndRange holds DBNull; pair it with the EndRange getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableInput.EndRangeColumn);
            }
            
            /// <summary>
            /// Empties EndRange by storing DBNull; StartRange is left as it is.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableInput.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when BitMinimum holds DBNull, the case in which the BitMinimum getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableInput.BitMinimumColumn);
            }
            
            /// <summary>
            /// Empties BitMinimum only; BitMaximum keeps its value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableInput.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableInput.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableInput.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Same guard pattern for WordMinimum: returns true exactly when reading WordMinimum
            /// would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableInput.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableInput.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableInput.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableInput.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for LongMinimum; checks only this cell, not LongMaximum.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableInput.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableInput.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableInput.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableInput.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ByteMinimum, matching the getter's DBNull case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableInput.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableInput.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableInput.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableInput.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the flag cell is DBNull; a false result means the cell holds either true
            /// or false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisIdecOctetNumberNull() {
                return this.IsNull(this.tableInput.isIdecOctetNumberColumn);
            }
            
            /// <summary>
            /// Clears the flag to DBNull, which is a third state distinct from both true and false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisIdecOctetNumberNull() {
                this[this.tableInput.isIdecOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableInput.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableInput.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ResourceID; an empty string is a value and returns false here, only DBNull
            /// returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableInput.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableInput.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ID; returns true only for DBNull, not for an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableInput.IDColumn);
            }
            
            /// <summary>
            /// Empties ID by storing DBNull, after which the ID getter throws until a new value is
            /// assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableInput.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OutputRow : System.Data.DataRow {
            /// <summary>
            /// Typed reference to the owning OutputDataTable, set once in the constructor and used
            /// by every accessor of this row to reach its columns.
            /// </summary>
            private OutputDataTable tableOutput;
            
            /// <summary>
            /// Reached through the table's row builder, like InputRow; code outside the assembly
            /// cannot construct an OutputRow directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OutputRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast throws InvalidCastException if the builder belongs to a table that is
                // not an OutputDataTable.
                this.tableOutput = ((OutputDataTable)(this.Table));
            }
            
            /// <summary>
            /// Same unbox and rethrow pattern as InputRow.StartRange, but the message names the
            /// Output table, so an exception shows which of the tables held the empty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableOutput.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'Output\' is DBNull.", e);
                    }
                }
                // Assigning raises the Output table's change events and marks an Unchanged
                // attached row as Modified.
                set {
                    this[this.tableOutput.StartRangeColumn] = value;
                }
            }
            
            /// <summary>
            /// EndRange is independent of StartRange here as well; no ordering between them is
            /// checked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndRange {
                get {
                    try {
                        return ((int)(this[this.tableOutput.EndRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndRange\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.EndRangeColumn] = value;
                }
            }
            
            /// <summary>
            /// BitMinimum on an Output row; DBNull in the cell makes the getter throw
            /// StrongTypingException naming Output.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMinimum {
                get {
                    try {
                        return ((int)(this[this.tableOutput.BitMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMinimum\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.BitMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BitMaximum {
                get {
                    try {
                        return ((int)(this[this.tableOutput.BitMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BitMaximum\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.BitMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMinimum {
                get {
                    try {
                        return ((int)(this[this.tableOutput.WordMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMinimum\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.WordMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WordMaximum {
                get {
                    try {
                        return ((int)(this[this.tableOutput.WordMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WordMaximum\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.WordMaximumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMinimum {
                get {
                    try {
                        return ((int)(this[this.tableOutput.LongMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMinimum\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.LongMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LongMaximum {
                get {
                    try {
                        return ((int)(this[this.tableOutput.LongMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LongMaximum\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.LongMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// Typed int, so any int value is accepted, for example 300; nothing here narrows it to
            /// a byte range.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMinimum {
                get {
                    try {
                        return ((int)(this[this.tableOutput.ByteMinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMinimum\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.ByteMinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByteMaximum {
                get {
                    try {
                        return ((int)(this[this.tableOutput.ByteMaximumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByteMaximum\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.ByteMaximumColumn] = value;
                }
            }
            
            /// <summary>
            /// DBNull in this flag makes the getter throw instead of returning false; check
            /// IsisIdecOctetNumberNull first when the flag may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isIdecOctetNumber {
                get {
                    try {
                        return ((bool)(this[this.tableOutput.isIdecOctetNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isIdecOctetNumber\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.isIdecOctetNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isBitDevice {
                get {
                    try {
                        return ((bool)(this[this.tableOutput.isBitDeviceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isBitDevice\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.isBitDeviceColumn] = value;
                }
            }
            
            /// <summary>
            /// As with the Input row, a DBNull cell throws rather than returning null for this
            /// string property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceID {
                get {
                    try {
                        return ((string)(this[this.tableOutput.ResourceIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceID\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.ResourceIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableOutput.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Output\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutput.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Guard for the StartRange getter on an Output row; true exactly when that getter
            /// would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartRangeNull() {
                return this.IsNull(this.tableOutput.StartRangeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in StartRange; the int setter cannot express an empty cell, so this is
            /// the way to clear it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartRangeNull() {
                this[this.tableOutput.StartRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndRangeNull() {
                return this.IsNull(this.tableOutput.EndRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndRangeNull() {
                this[this.tableOutput.EndRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMinimumNull() {
                return this.IsNull(this.tableOutput.BitMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMinimumNull() {
                this[this.tableOutput.BitMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBitMaximumNull() {
                return this.IsNull(this.tableOutput.BitMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBitMaximumNull() {
                this[this.tableOutput.BitMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMinimumNull() {
                return this.IsNull(this.tableOutput.WordMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMinimumNull() {
                this[this.tableOutput.WordMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWordMaximumNull() {
                return this.IsNull(this.tableOutput.WordMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWordMaximumNull() {
                this[this.tableOutput.WordMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMinimumNull() {
                return this.IsNull(this.tableOutput.LongMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMinimumNull() {
                this[this.tableOutput.LongMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongMaximumNull() {
                return this.IsNull(this.tableOutput.LongMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongMaximumNull() {
                this[this.tableOutput.LongMaximumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMinimumNull() {
                return this.IsNull(this.tableOutput.ByteMinimumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMinimumNull() {
                this[this.tableOutput.ByteMinimumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByteMaximumNull() {
                return this.IsNull(this.tableOutput.ByteMaximumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByteMaximumNull() {
                this[this.tableOutput.ByteMaximumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the flag cell is DBNull rather than holding true or false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisIdecOctetNumberNull() {
                return this.IsNull(this.tableOutput.isIdecOctetNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisIdecOctetNumberNull() {
                this[this.tableOutput.isIdecOctetNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisBitDeviceNull() {
                return this.IsNull(this.tableOutput.isBitDeviceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisBitDeviceNull() {
                this[this.tableOutput.isBitDeviceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIDNull() {
                return this.IsNull(this.tableOutput.ResourceIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIDNull() {
                this[this.tableOutput.ResourceIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ID on an Output row; only DBNull counts, an empty string does not.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableOutput.IDColumn);
            }
            
            /// <summary>
            /// Empties ID to DBNull; reading ID afterwards throws until a new value is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableOutput.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class InternalRelayRow : System.Data.DataRow {
            /// <summary>
            /// Typed reference to the owning InternalRelayDataTable, set once when the row is
            /// constructed and used to reach the StartRange column.
            /// </summary>
            private InternalRelayDataTable tableInternalRelay;
            
            /// <summary>
            /// Like the other row classes, created by the table from a DataRowBuilder, not
            /// constructed directly by callers outside the assembly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InternalRelayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if the row's table is not an InternalRelayDataTable.
                this.tableInternalRelay = ((InternalRelayDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads StartRange from an InternalRelay row with the same rule as the other tables:
            /// DBNull makes the getter throw StrongTypingException, here with the InternalRelay
            /// table named in the message, and assigning a value raises that table's change events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartRange {
                get {
                    try {
                        return ((int)(this[this.tableInternalRelay.StartRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartRange\' in table \'InternalRelay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInternalRelay.StartRangeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
