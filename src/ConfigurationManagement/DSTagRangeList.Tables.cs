/*
 * Holds tag range tables read from an XML document whose root element is TagRangeList, with one
 * DataTable per device kind and a StartRange-to-ID set of columns in each. The DataSet constructor
 * runs InitClass between BeginInit and EndInit. InitClass creates the tables in a fixed order and
 * keeps some of them in fields behind read-only properties. Most tables derive from
 * TagRangeDataTable, which builds the shared columns and types them from three Type arguments, so
 * the same element text becomes an int, float, bool or string depending on the table. Each table
 * class is tied to its row class through NewRowFromBuilder and GetRowType.
 */
#pragma warning disable 1591

namespace DataFileManager.ConfigurationManagement {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    /// <remarks>
    /// The rest of the typed DataSet: its constructor, the tables the code reads, and one table class
    /// per XML element. ReadXml fills a table from each element of the same name under the root
    /// element; its child elements are the columns (see TagRangeDataTable).
    /// </remarks>
    public partial class DSTagRangeList : global::System.Data.DataSet {
        
        /// <summary>
        /// Assigned once in InitClass before the table is added, so the InternalRelay property and
        /// Tables["InternalRelay"] give the same object; null until InitClass runs.
        /// </summary>
        private InternalRelayDataTable tableInternalRelay;
        
        /// <summary>
        /// Set in InitClass just before its Add; the ShiftRegister property returns this reference.
        /// </summary>
        private ShiftRegisterDataTable tableShiftRegister;
        
        /// <summary>
        /// Holds the Timer table; InitClass adds it at index 4 of Tables.
        /// </summary>
        private TimerDataTable tableTimer;
        
        /// <summary>
        /// Holds the Counter table, whose rows are CounterRow objects.
        /// </summary>
        private CounterDataTable tableCounter;
        
        /// <summary>
        /// Holds the DataRegister table, whose rows are DataRegisterRow objects.
        /// </summary>
        private DataRegisterDataTable tableDataRegister;
        
        /// <summary>
        /// Added after AsiDataRegister, at index 12, although declared here among the earlier
        /// fields; declaration order has no effect on the index.
        /// </summary>
        private ExtendedDataRegisterDataTable tableExtendedDataRegister;
        
        /// <summary>
        /// Holds the SpecialDataRegister table, index 13 in Tables.
        /// </summary>
        private SpecialDataRegisterDataTable tableSpecialDataRegister;
        
        /// <summary>
        /// Its table types all ten number columns as float, unlike the int-typed tables beside it.
        /// </summary>
        private ExtraDataRegisterDataTable tableExtraDataRegister;
        
        /// <summary>
        /// Holds the NonRetentiveDataRegister table, index 15 in Tables.
        /// </summary>
        private NonRetentiveDataRegisterDataTable tableNonRetentiveDataRegister;
        
        /// <summary>
        /// Declared after the data register fields but added earlier, at index 9, right after
        /// AsiInternalRelay.
        /// </summary>
        private SpecialInternalRelayDataTable tableSpecialInternalRelay;
        
        /// <summary>
        /// Holds the Unknown table, which InitClass creates with its own constructor rather than
        /// through TagRangeDataTable and adds last.
        /// </summary>
        private UnknownDataTable tableUnknown;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DSTagRangeList() {
            // Opens the initialization bracket that EndInit closes; InitClass must run between the
            // two so every table it creates is in place when EndInit completes the DataSet.
            this.BeginInit();
            this.InitClass();
            // The tables InitClass created start empty; rows come later from ReadXml or NewRow.
            this.EndInit();
        }
        
        /// <summary>
        /// Read-only; returns the instance InitClass created, also reachable as
        /// Tables["InternalRelay"].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InternalRelayDataTable InternalRelay {
            get {
                return this.tableInternalRelay;
            }
        }
        
        /// <summary>
        /// Returns the table InitClass built for ShiftRegister elements, or null if read before
        /// InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ShiftRegisterDataTable ShiftRegister {
            get {
                return this.tableShiftRegister;
            }
        }
        
        /// <summary>
        /// Gives the Timer table; its number columns are int and its flags bool.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TimerDataTable Timer {
            get {
                return this.tableTimer;
            }
        }
        
        /// <summary>
        /// Gives the Counter table, typed the same way as Timer: int numbers, bool flags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CounterDataTable Counter {
            get {
                return this.tableCounter;
            }
        }
        
        /// <summary>
        /// Gives the DataRegister table, index 6 in Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataRegisterDataTable DataRegister {
            get {
                return this.tableDataRegister;
            }
        }
        
        /// <summary>
        /// Gives the ExtendedDataRegister table; its columns are typed like DataRegister's.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ExtendedDataRegisterDataTable ExtendedDataRegister {
            get {
                return this.tableExtendedDataRegister;
            }
        }
        
        /// <summary>
        /// Gives the SpecialDataRegister table, typed int and bool like the other register tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SpecialDataRegisterDataTable SpecialDataRegister {
            get {
                return this.tableSpecialDataRegister;
            }
        }
        
        /// <summary>
        /// Gives the ExtraDataRegister table; reading a number column from its rows yields a float,
        /// not an int.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ExtraDataRegisterDataTable ExtraDataRegister {
            get {
                return this.tableExtraDataRegister;
            }
        }
        
        /// <summary>
        /// Gives the NonRetentiveDataRegister table, typed int and bool.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public NonRetentiveDataRegisterDataTable NonRetentiveDataRegister {
            get {
                return this.tableNonRetentiveDataRegister;
            }
        }
        
        /// <summary>
        /// Gives the SpecialInternalRelay table, index 9 in Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SpecialInternalRelayDataTable SpecialInternalRelay {
            get {
                return this.tableSpecialInternalRelay;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // The root element is TagRangeList in namespace xsdTagRange; the table elements
            // under it are unqualified (no namespace), as each table's Namespace is "".
            this.DataSetName = "TagRangeList";
            // With no prefix, the root element carries xsdTagRange as its default namespace
            // instead of a prefixed name.
            this.Prefix = "";
            this.Namespace = "xsdTagRange";
            // Constraint checks stay on; InitClass adds no keys or unique constraints, so in these
            // tables they have nothing to check.
            this.EnforceConstraints = true;
            // Input and Output get no field; the Tables collection holds them, so they are reached
            // by name, e.g. Tables["Input"].
            base.Tables.Add(new InputDataTable());
            // The Add order fixes each table's index in Tables: Input is 0, Output 1,
            // InternalRelay 2, and so on up to Unknown at 21.
            base.Tables.Add(new OutputDataTable());
            // Each field is assigned before its Add, so the property and the Tables entry refer to
            // one object.
            this.tableInternalRelay = new InternalRelayDataTable();
            base.Tables.Add(this.tableInternalRelay);
            this.tableShiftRegister = new ShiftRegisterDataTable();
            base.Tables.Add(this.tableShiftRegister);
            // Timer and Counter come next, at indexes 4 and 5.
            this.tableTimer = new TimerDataTable();
            base.Tables.Add(this.tableTimer);
            this.tableCounter = new CounterDataTable();
            base.Tables.Add(this.tableCounter);
            // DataRegister lands at index 6, just before LinkRegister.
            this.tableDataRegister = new DataRegisterDataTable();
            base.Tables.Add(this.tableDataRegister);
            // LinkRegister, index 7, has float Long columns while its other number columns are
            // int.
            base.Tables.Add(new LinkRegisterDataTable());
            // AsiInternalRelay, index 8, is held only by Tables.
            base.Tables.Add(new AsiInternalRelayDataTable());
            // SpecialInternalRelay gets index 9, ahead of the field-backed data register tables
            // added later.
            this.tableSpecialInternalRelay = new SpecialInternalRelayDataTable();
            base.Tables.Add(this.tableSpecialInternalRelay);
            // ReadOnlySpecialInternalRelay and AsiDataRegister take indexes 10 and 11 and have no
            // field.
            base.Tables.Add(new ReadOnlySpecialInternalRelayDataTable());
            base.Tables.Add(new AsiDataRegisterDataTable());
            // The four field-backed register tables fill indexes 12 to 15 in this order:
            // ExtendedDataRegister, SpecialDataRegister, ExtraDataRegister,
            // NonRetentiveDataRegister.
            this.tableExtendedDataRegister = new ExtendedDataRegisterDataTable();
            base.Tables.Add(this.tableExtendedDataRegister);
            this.tableSpecialDataRegister = new SpecialDataRegisterDataTable();
            base.Tables.Add(this.tableSpecialDataRegister);
            this.tableExtraDataRegister = new ExtraDataRegisterDataTable();
            base.Tables.Add(this.tableExtraDataRegister);
            this.tableNonRetentiveDataRegister = new NonRetentiveDataRegisterDataTable();
            base.Tables.Add(this.tableNonRetentiveDataRegister);
            // FunctionBlock and AnalogInput, indexes 16 and 17, type every column as string, so
            // their number and flag values stay as element text.
            base.Tables.Add(new FunctionBlockDataTable());
            base.Tables.Add(new AnalogInputDataTable());
            // IndexRegister, UmacroArgument and UmacroLocalDevice take indexes 18 to 20, all with
            // int numbers and bool flags.
            base.Tables.Add(new IndexRegisterDataTable());
            base.Tables.Add(new UmacroArgumentDataTable());
            base.Tables.Add(new UmacroLocalDeviceDataTable());
            // Unknown is built by its own constructor, not TagRangeDataTable's, and is added last,
            // at index 21.
            this.tableUnknown = new UnknownDataTable();
            base.Tables.Add(this.tableUnknown);
        }
        
        /// <summary>
        /// Signature for the Unknown table's four row events; the second argument carries the
        /// affected row and its DataRowAction.
        /// </summary>
        public delegate void UnknownRowChangeEventHandler(object sender, UnknownRowChangeEvent e);
        
        /// <summary>
        /// Columns shared by every range table: StartRange, EndRange, the Bit/Word/Long/Byte
        /// minimum and maximum, isTalviniaOctetNumber, isBitDevice, ResourceID and ID, in this
        /// order. The number columns are typed as the table's rows read them.
        /// </summary>
        public abstract class TagRangeDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// Each column field is assigned once, in InitClass, from the constructor, and holds
            /// the column object that InitClass adds to Columns.
            /// </summary>
            private global::System.Data.DataColumn columnStartRange;
            
            private global::System.Data.DataColumn columnEndRange;
            
            /// <summary>
            /// The Bit, Word and Byte pairs use numberType; only the Long pair is typed separately.
            /// </summary>
            private global::System.Data.DataColumn columnBitMinimum;
            
            private global::System.Data.DataColumn columnBitMaximum;
            
            private global::System.Data.DataColumn columnWordMinimum;
            
            private global::System.Data.DataColumn columnWordMaximum;
            
            /// <summary>
            /// The Long pair takes longType, e.g. float in LinkRegister while that table's other
            /// number columns are int.
            /// </summary>
            private global::System.Data.DataColumn columnLongMinimum;
            
            private global::System.Data.DataColumn columnLongMaximum;
            
            private global::System.Data.DataColumn columnByteMinimum;
            
            private global::System.Data.DataColumn columnByteMaximum;
            
            /// <summary>
            /// Holds the column named isTalviniaOctetNumber; two properties, under that name and
            /// under isIdecOctetNumber, return it.
            /// </summary>
            private global::System.Data.DataColumn columnisTalviniaOctetNumber;
            
            /// <summary>
            /// Typed by flagType like the octet column: bool in most tables, string in
            /// FunctionBlock and AnalogInput.
            /// </summary>
            private global::System.Data.DataColumn columnisBitDevice;
            
            /// <summary>
            /// ResourceID and ID are string in every table built by this class, whatever types its
            /// constructor receives.
            /// </summary>
            private global::System.Data.DataColumn columnResourceID;
            
            private global::System.Data.DataColumn columnID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected TagRangeDataTable(string tableName, global::System.Type numberType, global::System.Type longType, global::System.Type flagType) {
                // The name is the XML element that ReadXml matches and the key for Tables[...];
                // adding a second table of the same name and namespace to one DataSet throws.
                this.TableName = tableName;
                // Brackets column creation so the table completes its initialization once, at
                // EndInit.
                this.BeginInit();
                // Example: TimerDataTable passes int, int, bool, giving ten int number columns,
                // two bool flag columns and two string columns.
                this.InitClass(numberType, longType, flagType);
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Same as Rows.Count, so 0 for an empty table; Browsable(false) keeps it out
                    // of property grids.
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn StartRangeColumn {
                // Internal, so only this assembly reaches the typed column accessors; StartRange
                // is column 0, so row[0] reads the same value.
                get {
                    return this.columnStartRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn EndRangeColumn {
                // EndRange is column 1 and has the same type as StartRange.
                get {
                    return this.columnEndRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn BitMinimumColumn {
                // BitMinimum is column 2, typed by numberType.
                get {
                    return this.columnBitMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn BitMaximumColumn {
                // BitMaximum is column 3, paired with BitMinimum.
                get {
                    return this.columnBitMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn WordMinimumColumn {
                // WordMinimum is column 4.
                get {
                    return this.columnWordMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn WordMaximumColumn {
                // WordMaximum is column 5.
                get {
                    return this.columnWordMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn LongMinimumColumn {
                // LongMinimum is column 6, typed by longType rather than numberType.
                get {
                    return this.columnLongMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn LongMaximumColumn {
                // LongMaximum is column 7, with the same type as LongMinimum.
                get {
                    return this.columnLongMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn ByteMinimumColumn {
                // ByteMinimum is column 8, typed by numberType.
                get {
                    return this.columnByteMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn ByteMaximumColumn {
                // ByteMaximum is column 9.
                get {
                    return this.columnByteMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn isTalviniaOctetNumberColumn {
                // The octet-number flag is column 10, typed by flagType.
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn isBitDeviceColumn {
                // isBitDevice is column 11, typed by flagType.
                get {
                    return this.columnisBitDevice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn ResourceIDColumn {
                // ResourceID is column 12, always string.
                get {
                    return this.columnResourceID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn IDColumn {
                // ID is column 13, the last column, always string.
                get {
                    return this.columnID;
                }
            }
            
            // Some row classes name the octet-number column by this older name.
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn isIdecOctetNumberColumn {
                // Returns the same DataColumn as isTalviniaOctetNumberColumn, so both names read
                // and write one value, column 10.
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass(global::System.Type numberType, global::System.Type longType, global::System.Type flagType) {
                // Element mapping reads and writes each column as a child element of the table
                // element, e.g. <StartRange>0</StartRange>, whose text ReadXml converts to the
                // column's type.
                this.columnStartRange = new global::System.Data.DataColumn("StartRange", numberType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartRange);
                this.columnEndRange = new global::System.Data.DataColumn("EndRange", numberType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndRange);
                this.columnBitMinimum = new global::System.Data.DataColumn("BitMinimum", numberType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMinimum);
                this.columnBitMaximum = new global::System.Data.DataColumn("BitMaximum", numberType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMaximum);
                this.columnWordMinimum = new global::System.Data.DataColumn("WordMinimum", numberType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMinimum);
                this.columnWordMaximum = new global::System.Data.DataColumn("WordMaximum", numberType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMaximum);
                // The only columns that can differ in type from numberType; for ExtraDataRegister
                // both types are float anyway.
                this.columnLongMinimum = new global::System.Data.DataColumn("LongMinimum", longType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMinimum);
                this.columnLongMaximum = new global::System.Data.DataColumn("LongMaximum", longType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMaximum);
                this.columnByteMinimum = new global::System.Data.DataColumn("ByteMinimum", numberType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMinimum);
                this.columnByteMaximum = new global::System.Data.DataColumn("ByteMaximum", numberType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMaximum);
                // Both flag columns share flagType, bool or string depending on the table.
                this.columnisTalviniaOctetNumber = new global::System.Data.DataColumn("isTalviniaOctetNumber", flagType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisTalviniaOctetNumber);
                this.columnisBitDevice = new global::System.Data.DataColumn("isBitDevice", flagType, null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisBitDevice);
                // The two string columns close the column list as indexes 12 and 13.
                this.columnResourceID = new global::System.Data.DataColumn("ResourceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                // Columns with no namespace of their own take the table's, so their elements are
                // unqualified like the table element.
                this.Namespace = "";
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class InputDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Internal, so only code in this assembly can create one; the element name is Input,
            /// with int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InputDataTable() : 
                    base("Input", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // DataTable calls this for every new row, including rows ReadXml creates, so each
                // row in this table is an InputRow.
                return new InputRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Must name the type that NewRowFromBuilder returns; DataTable uses it as the
                // element type of row arrays it builds, such as Select results.
                return typeof(InputRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OutputDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name Output; typed like Input: int numbers, int Long pair, bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OutputDataTable() : 
                    base("Output", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows created for this table, by NewRow or ReadXml, are OutputRow objects.
                return new OutputRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Matches NewRowFromBuilder's type, so row arrays from this table hold OutputRow.
                return typeof(OutputRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class InternalRelayDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name InternalRelay, the first table with a field in DSTagRangeList.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InternalRelayDataTable() : 
                    base("InternalRelay", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row of this table is an InternalRelayRow.
                return new InternalRelayRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(InternalRelayRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ShiftRegisterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name ShiftRegister; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShiftRegisterDataTable() : 
                    base("ShiftRegister", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows created here are ShiftRegisterRow objects.
                return new ShiftRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ShiftRegisterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TimerDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name Timer; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TimerDataTable() : 
                    base("Timer", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of the Timer table are TimerRow objects.
                return new TimerRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TimerRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class CounterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name Counter; its rows are CounterRow, which adds no members to DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CounterDataTable() : 
                    base("Counter", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Builds a CounterRow, whose internal constructor only this assembly can call.
                return new CounterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CounterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DataRegisterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name DataRegister; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataRegisterDataTable() : 
                    base("DataRegister", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Builds a DataRegisterRow, which has no members of its own.
                return new DataRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DataRegisterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class LinkRegisterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name LinkRegister; numberType int and longType float, so LongMinimum and
            /// LongMaximum hold floats such as 1.5 while StartRange holds ints.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LinkRegisterDataTable() : 
                    base("LinkRegister", typeof(int), typeof(float), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Builds a LinkRegisterRow, whose constructor casts its Table to this class.
                return new LinkRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Must stay LinkRegisterRow, matching NewRowFromBuilder.
                return typeof(LinkRegisterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class AsiInternalRelayDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name AsiInternalRelay; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AsiInternalRelayDataTable() : 
                    base("AsiInternalRelay", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are AsiInternalRelayRow objects.
                return new AsiInternalRelayRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AsiInternalRelayRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SpecialInternalRelayDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name SpecialInternalRelay; typed like InternalRelay.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpecialInternalRelayDataTable() : 
                    base("SpecialInternalRelay", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are SpecialInternalRelayRow objects.
                return new SpecialInternalRelayRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SpecialInternalRelayRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ReadOnlySpecialInternalRelayDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name ReadOnlySpecialInternalRelay; a table of its own, separate from
            /// SpecialInternalRelay, with the same column types.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReadOnlySpecialInternalRelayDataTable() : 
                    base("ReadOnlySpecialInternalRelay", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are ReadOnlySpecialInternalRelayRow objects.
                return new ReadOnlySpecialInternalRelayRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReadOnlySpecialInternalRelayRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class AsiDataRegisterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name AsiDataRegister; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AsiDataRegisterDataTable() : 
                    base("AsiDataRegister", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are AsiDataRegisterRow objects.
                return new AsiDataRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AsiDataRegisterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ExtendedDataRegisterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name ExtendedDataRegister; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ExtendedDataRegisterDataTable() : 
                    base("ExtendedDataRegister", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are ExtendedDataRegisterRow objects.
                return new ExtendedDataRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ExtendedDataRegisterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SpecialDataRegisterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name SpecialDataRegister; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpecialDataRegisterDataTable() : 
                    base("SpecialDataRegister", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are SpecialDataRegisterRow objects.
                return new SpecialDataRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SpecialDataRegisterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ExtraDataRegisterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name ExtraDataRegister; numberType and longType are both float, so all ten
            /// number columns hold floats, e.g. &lt;StartRange&gt;0&lt;/StartRange&gt; reads as
            /// 0.0f.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ExtraDataRegisterDataTable() : 
                    base("ExtraDataRegister", typeof(float), typeof(float), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are ExtraDataRegisterRow objects.
                return new ExtraDataRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ExtraDataRegisterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class NonRetentiveDataRegisterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name NonRetentiveDataRegister; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal NonRetentiveDataRegisterDataTable() : 
                    base("NonRetentiveDataRegister", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are NonRetentiveDataRegisterRow objects.
                return new NonRetentiveDataRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(NonRetentiveDataRegisterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FunctionBlockDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name FunctionBlock; all three types are string, so every column, flags
            /// included, holds the element text as written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FunctionBlockDataTable() : 
                    base("FunctionBlock", typeof(string), typeof(string), typeof(string)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are FunctionBlockRow objects.
                return new FunctionBlockRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FunctionBlockRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class AnalogInputDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name AnalogInput; typed all-string like FunctionBlock.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AnalogInputDataTable() : 
                    base("AnalogInput", typeof(string), typeof(string), typeof(string)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are AnalogInputRow objects.
                return new AnalogInputRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AnalogInputRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class IndexRegisterDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name IndexRegister; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IndexRegisterDataTable() : 
                    base("IndexRegister", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are IndexRegisterRow objects.
                return new IndexRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IndexRegisterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UmacroArgumentDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name UmacroArgument; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UmacroArgumentDataTable() : 
                    base("UmacroArgument", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are UmacroArgumentRow objects.
                return new UmacroArgumentRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UmacroArgumentRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UmacroLocalDeviceDataTable : TagRangeDataTable {
            
            /// <summary>
            /// Element name UmacroLocalDevice; int numbers and bool flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UmacroLocalDeviceDataTable() : 
                    base("UmacroLocalDevice", typeof(int), typeof(int), typeof(bool)) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are UmacroLocalDeviceRow objects.
                return new UmacroLocalDeviceRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UmacroLocalDeviceRow);
            }
        }
        
        public partial class UnknownDataTable {
            
            /// <summary>
            /// These fields mirror TagRangeDataTable's columns but belong to the Unknown table
            /// itself; the octet column field carries the isIdecOctetNumber name.
            /// </summary>
            private global::System.Data.DataColumn columnStartRange;
            
            private global::System.Data.DataColumn columnEndRange;
            
            private global::System.Data.DataColumn columnBitMinimum;
            
            private global::System.Data.DataColumn columnBitMaximum;
            
            private global::System.Data.DataColumn columnWordMinimum;
            
            private global::System.Data.DataColumn columnWordMaximum;
            
            private global::System.Data.DataColumn columnLongMinimum;
            
            private global::System.Data.DataColumn columnLongMaximum;
            
            private global::System.Data.DataColumn columnByteMinimum;
            
            private global::System.Data.DataColumn columnByteMaximum;
            
            private global::System.Data.DataColumn columnisIdecOctetNumber;
            
            private global::System.Data.DataColumn columnisBitDevice;
            
            private global::System.Data.DataColumn columnResourceID;
            
            private global::System.Data.DataColumn columnID;
            
            /// <summary>
            /// Same sequence as TagRangeDataTable's constructor: name, BeginInit, InitClass,
            /// EndInit, with the name fixed to Unknown.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UnknownDataTable() {
                this.TableName = "Unknown";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Rows.Count, 0 for an empty table.
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn StartRangeColumn {
                get {
                    // Same internal accessors as TagRangeDataTable, so code reads StartRange and
                    // the rest the same way on Unknown.
                    return this.columnStartRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn EndRangeColumn {
                get {
                    return this.columnEndRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn BitMinimumColumn {
                get {
                    return this.columnBitMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn BitMaximumColumn {
                get {
                    return this.columnBitMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn WordMinimumColumn {
                get {
                    return this.columnWordMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn WordMaximumColumn {
                get {
                    return this.columnWordMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn LongMinimumColumn {
                get {
                    return this.columnLongMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn LongMaximumColumn {
                get {
                    return this.columnLongMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn ByteMinimumColumn {
                get {
                    return this.columnByteMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn ByteMaximumColumn {
                get {
                    return this.columnByteMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn isTalviniaOctetNumberColumn {
                get {
                    // The newer property name returns the isIdecOctetNumber field here, the
                    // reverse of TagRangeDataTable, so both table kinds offer
                    // isTalviniaOctetNumberColumn.
                    return this.columnisIdecOctetNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn isBitDeviceColumn {
                get {
                    // Returns the Unknown table's own isBitDevice column, not TagRangeDataTable's.
                    return this.columnisBitDevice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn ResourceIDColumn {
                get {
                    return this.columnResourceID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn IDColumn {
                get {
                    // Returns the Unknown table's own ID column.
                    return this.columnID;
                }
            }
            
            /// <summary>
            /// Four events share one handler type; each handler gets the sender and an
            /// UnknownRowChangeEvent.
            /// </summary>
            public event UnknownRowChangeEventHandler UnknownRowChanging;
            
            public event UnknownRowChangeEventHandler UnknownRowChanged;
            
            public event UnknownRowChangeEventHandler UnknownRowDeleting;
            
            public event UnknownRowChangeEventHandler UnknownRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // Lets foreach walk Rows in collection order; items come as object and need a cast
                // to a row type.
                return this.Rows.GetEnumerator();
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LinkRegisterRow {
            
            /// <summary>
            /// Typed owner of this row, cast once in the constructor.
            /// </summary>
            private LinkRegisterDataTable tableLinkRegister;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LinkRegisterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // base(rb) has already attached the row to its table, so Table is set here; the
                // cast throws InvalidCastException if the builder belongs to another table type.
                this.tableLinkRegister = ((LinkRegisterDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CounterRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Adds only a type; values are read through the DataRow indexer, e.g.
            /// row[table.StartRangeColumn].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CounterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class DataRegisterRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Like CounterRow, carries no state beyond DataRow; columns are read by name, index or
            /// DataColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataRegisterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class UnknownRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Set once in the constructor and exposed only through read-only properties.
            /// </summary>
            private UnknownRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UnknownRowChangeEvent(UnknownRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UnknownRow Row {
                get {
                    // The row the event concerns, exactly as passed in.
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    // The DataRowAction given at construction, e.g. Add, Change or Delete.
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
