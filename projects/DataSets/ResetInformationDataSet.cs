/*
 * Holds records in one in-memory table named "ResetInformation" whose seven columns are StartTime
 * and EndTime (DateTime), Weight (int), Activity (long), State (int), and UserNameSelect and
 * HostAddress (string), with typed wrappers for the data set, the table, its rows and its row
 * events. The data set builds the table in InitClass and keeps a reference to it in a field, and
 * the table keeps references to its columns. Each typed row reads its values through those column
 * references. Any step that rebuilds the schema (cloning, binary or XML deserialization, reading
 * XML, removing a table) must be followed by InitVars so those references point at the live
 * objects again. XML serialization either embeds the schema or reads data into the schema that is
 * already present, depending on the schema serialization mode.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ResetInformationDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public class ResetInformationDataSet : DataSet {
        
        /// <summary>
        /// Reference to the entry in Tables named "ResetInformation". InitClass sets it and
        /// InitVars refreshes it. It is null whenever no table by that name is present, for example
        /// right after Reset.
        /// </summary>
        private ResetInformationDataTable tableResetInformation;

        /// <summary>
        /// Starts as IncludeSchema, so serialized forms carry the full schema unless a caller
        /// changes the SchemaSerializationMode property.
        /// </summary>
        private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// Builds the fixed schema between BeginInit and EndInit, then hooks SchemaChanged. Hooking
        /// after InitClass means the initial table Add is never seen by the handler.
        /// </summary>
        public ResetInformationDataSet() {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        /// <summary>
        /// Passes false as the base's schema-construction flag, so this constructor restores the
        /// schema itself in one of three ways chosen below.
        /// </summary>
        protected ResetInformationDataSet(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            // Binary payload: the base has already restored the contents, so only the table field
            // is re-read. false skips re-reading the table's column fields.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // Any other payload carries the schema as an XML string stored under the key
            // "XmlSchema".
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // The schema is read into a throwaway plain DataSet. The copy constructor then makes
            // an empty typed table that takes only the name and settings, and Merge with
            // MissingSchemaAction.Add adds the columns to that typed table.
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["ResetInformation"] != null)) {
                    this.Tables.Add(new ResetInformationDataTable(ds.Tables["ResetInformation"]));
                }
                // These settings come from the serialized schema, because InitClass never runs on
                // this path and nothing else sets them.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // false means preserveChanges is off. MissingSchemaAction.Add is what gives the
                // column-less typed table its seven columns.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                // Must follow Merge: the columns only exist once the merge has added them, and
                // InitVars looks them up by name.
                this.InitVars();
            }
            else {
                // Non-IncludeSchema payload: the schema string is read directly into this
                // instance.
                this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            // Row data is loaded only after the schema is in place, so the values have columns to
            // land in.
            this.GetSerializationData(info, context);
            // Hooked last, so tables added during deserialization are not seen by the handler.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Returns the cached field without a lookup, so the result is null if the table is absent
        /// or the field has not been refreshed.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ResetInformationDataTable ResetInformation {
            get {
                return this.tableResetInformation;
            }
        }

        /// <summary>
        /// Backed by a field so the mode a caller picks is the one used the next time the set is
        /// serialized.
        /// </summary>
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        /// <summary>
        /// Hidden from designer serialization; the table's content is exposed through the typed
        /// ResetInformation property instead.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        /// <summary>
        /// Hidden from designer serialization like Tables. The schema here defines no relations.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        // Summary:
        //     Gets or sets a value indicating whether constraint rules are to be followed.
        //
        // Returns:
        //     true if the rules are followed when attempting any update operation; otherwise,
        //     false. The default is true.
        [global::System.ComponentModel.DefaultValue(true)]
        public new bool EnforceConstraints {
            get {
                return base.EnforceConstraints;
            }
            set {
                base.EnforceConstraints = value;
            }
        }

        /// <summary>
        /// Runs the same InitClass as the public constructor when the base asks a derived set to
        /// build its schema. No SchemaChanged hook is added here.
        /// </summary>
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// base.Clone returns an instance of this type holding copies of the schema. InitVars then
        /// points the table and column fields at the clone's own objects instead of leaving them
        /// stale.
        /// </summary>
        public override DataSet Clone() {
            ResetInformationDataSet cln = ((ResetInformationDataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Returning false keeps Tables out of this kind of serialization; the schema is fixed by
        /// InitClass.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }

        /// <summary>
        /// Returning false keeps Relations out of serialization, as with Tables.
        /// </summary>
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        /// <summary>
        /// Read path used for XML serialization, choosing the branch by the schema mode detected in
        /// the incoming XML.
        /// </summary>
        protected override void ReadXmlSerializable(XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset removes every table. SchemaChanged sees that Remove and runs InitVars,
                // which leaves the table field null until the InitVars call at the end of this
                // branch.
                this.Reset();
                DataSet ds = new DataSet();
                // Reads both the embedded schema and the data into a plain DataSet first, so the
                // typed table can be rebuilt from it the same way as in the deserialization
                // constructor.
                ds.ReadXml(reader);
                if ((ds.Tables["ResetInformation"] != null)) {
                    this.Tables.Add(new ResetInformationDataTable(ds.Tables["ResetInformation"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // The schema is not embedded here, so the XML is read into the existing typed
                // schema and InitVars rebinds the fields afterwards.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Writes this set's schema into a memory stream and parses it back as an XmlSchema object.
        /// </summary>
        protected override XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            // Rewinds to 0 because writing leaves the position at the end, where XmlSchema.Read
            // would find no content.
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        /// <summary>
        /// Rebinds both the table field and the table's column fields.
        /// </summary>
        internal void InitVars() {
            this.InitVars(true);
        }

        /// <summary>
        /// Looks up the table by name. If it is missing the field becomes null and column rebinding
        /// is skipped; initTable false leaves the column fields untouched.
        /// </summary>
        internal void InitVars(bool initTable) {
            this.tableResetInformation = ((ResetInformationDataTable)(base.Tables["ResetInformation"]));
            if ((initTable == true)) {
                if ((this.tableResetInformation != null)) {
                    this.tableResetInformation.InitVars();
                }
            }
        }

        /// <summary>
        /// Sets the fixed name, an empty prefix, the namespace and constraint enforcement, then
        /// creates and adds the single table. It must run once per instance: a second call would
        /// add a second table named "ResetInformation", which Tables rejects with
        /// DuplicateNameException.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "ResetInformationDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ResetInformationDataSet.xsd";
            this.EnforceConstraints = true;
            this.tableResetInformation = new ResetInformationDataTable();
            this.Tables.Add(this.tableResetInformation);
        }

        /// <summary>
        /// Returning false keeps the typed table property from being written out by component-model
        /// serialization.
        /// </summary>
        private bool ShouldSerializeResetInformation() {
            return false;
        }

        /// <summary>
        /// Only removals matter. Adding or refreshing leaves the field valid, but removing
        /// "ResetInformation" from Tables must turn the field into null so it no longer points at a
        /// detached table.
        /// </summary>
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>
        /// Schema provider named in the class attributes. Each call builds a fresh data set, adds
        /// its full schema to xs, and returns a type whose sequence holds one wildcard element in
        /// the data set's namespace.
        /// </summary>
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            ResetInformationDataSet ds = new ResetInformationDataSet();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        /// <summary>
        /// Signature shared by the table's four typed row events.
        /// </summary>
        public delegate void ResetInformationRowChangeEventHandler(object sender, ResetInformationRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class ResetInformationDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Column references below are all filled by InitClass and re-read by name in InitVars.
            /// A column missing after loading leaves its field null.
            /// </summary>
            private DataColumn columnStartTime;

            private DataColumn columnEndTime;
            
            private DataColumn columnWeight;
            
            private DataColumn columnActivity;
            
            private DataColumn columnState;
            
            private DataColumn columnUserNameSelect;
            
            private DataColumn columnHostAddress;

            /// <summary>
            /// TableName is set before InitClass so the columns are added to a table that already
            /// has its final name.
            /// </summary>
            public ResetInformationDataTable() {
                this.TableName = "ResetInformation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only the name and the settings that differ from the parent set; the locale is
            /// compared by its string form. No columns or rows are copied, so the caller must merge
            /// them in. The source table must belong to a DataSet, because table.DataSet is
            /// dereferenced.
            /// </summary>
            internal ResetInformationDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// The base restores columns and rows; InitVars then re-points the column fields at
            /// them.
            /// </summary>
            protected ResetInformationDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            /// <summary>
            /// Column accessors return the cached fields, so they are null until InitClass or
            /// InitVars has run.
            /// </summary>
            public DataColumn StartTimeColumn {
                get {
                    return this.columnStartTime;
                }
            }

            public DataColumn EndTimeColumn {
                get {
                    return this.columnEndTime;
                }
            }

            public DataColumn WeightColumn {
                get {
                    return this.columnWeight;
                }
            }
            
            public DataColumn ActivityColumn {
                get {
                    return this.columnActivity;
                }
            }

            public DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }
            
            public DataColumn UserNameSelectColumn {
                get {
                    return this.columnUserNameSelect;
                }
            }

            public DataColumn HostAddressColumn {
                get {
                    return this.columnHostAddress;
                }
            }

            /// <summary>
            /// Same value as Rows.Count, hidden from property browsers.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the stored row, which holds because NewRowFromBuilder builds every row as
            /// ResetInformationRow. The row collection throws for an index outside 0 to Count minus
            /// 1.
            /// </summary>
            public ResetInformationRow this[int index] {
                get {
                    return ((ResetInformationRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The four typed events are raised from the On* overrides below, after the base has
            /// raised its untyped event.
            /// </summary>
            public event ResetInformationRowChangeEventHandler ResetInformationRowChanged;

            public event ResetInformationRowChangeEventHandler ResetInformationRowChanging;
            
            public event ResetInformationRowChangeEventHandler ResetInformationRowDeleted;
            
            public event ResetInformationRowChangeEventHandler ResetInformationRowDeleting;

            /// <summary>
            /// The row must come from this table, for example from NewResetInformationRow, and must
            /// not already be attached.
            /// </summary>
            public void AddResetInformationRow(ResetInformationRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Fills the new row through ItemArray, whose order must match the column order in
            /// InitClass. For example, Weight 3 and Activity 10 land in column 2 and column 3;
            /// reordering the columns would put values in the wrong column or fail type conversion.
            /// </summary>
            public ResetInformationRow AddResetInformationRow(System.DateTime StartTime, System.DateTime EndTime, int Weight, long Activity, int State, string UserNameSelect, string HostAddress) {
                ResetInformationRow rowResetInformationRow = ((ResetInformationRow)(this.NewRow()));
                rowResetInformationRow.ItemArray = new object[7] {
                        StartTime,
                        EndTime,
                        Weight,
                        Activity,
                        State,
                        UserNameSelect,
                        HostAddress
                };
                this.Rows.Add(rowResetInformationRow);
                return rowResetInformationRow;
            }

            /// <summary>
            /// Enumerates the rows directly, so each item can be cast to ResetInformationRow.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The copy needs InitVars so its column fields point at its own columns rather than
            /// staying unset.
            /// </summary>
            public override DataTable Clone() {
                ResetInformationDataTable cln = ((ResetInformationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base create copies as this typed table rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() {
                return new ResetInformationDataTable();
            }
            
            /// <summary>
            /// Looks up each column by its fixed name, which must stay in step with the names used
            /// in InitClass.
            /// </summary>
            internal void InitVars() {
                this.columnStartTime = base.Columns["StartTime"];
                this.columnEndTime = base.Columns["EndTime"];
                this.columnWeight = base.Columns["Weight"];
                this.columnActivity = base.Columns["Activity"];
                this.columnState = base.Columns["State"];
                this.columnUserNameSelect = base.Columns["UserNameSelect"];
                this.columnHostAddress = base.Columns["HostAddress"];
            }

            /// <summary>
            /// Each column has no default and no expression, and is mapped as an XML attribute, so
            /// each value is written as an attribute of its row element. Every column gets the data
            /// set's namespace.
            /// </summary>
            private void InitClass() {
                this.columnStartTime = new DataColumn("StartTime", typeof(System.DateTime), null, System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnStartTime);
                this.columnEndTime = new DataColumn("EndTime", typeof(System.DateTime), null, System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnEndTime);
                this.columnWeight = new DataColumn("Weight", typeof(int), null, System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnWeight);
                this.columnActivity = new DataColumn("Activity", typeof(long), null, System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnActivity);
                this.columnState = new DataColumn("State", typeof(int), null, System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnState);
                this.columnUserNameSelect = new DataColumn("UserNameSelect", typeof(string), null, System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnUserNameSelect);
                this.columnHostAddress = new DataColumn("HostAddress", typeof(string), null, System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnHostAddress);
                this.columnStartTime.Namespace = "http://tempuri.org/ResetInformationDataSet.xsd";
                this.columnEndTime.Namespace = "http://tempuri.org/ResetInformationDataSet.xsd";
                this.columnWeight.Namespace = "http://tempuri.org/ResetInformationDataSet.xsd";
                this.columnActivity.Namespace = "http://tempuri.org/ResetInformationDataSet.xsd";
                this.columnState.Namespace = "http://tempuri.org/ResetInformationDataSet.xsd";
                this.columnUserNameSelect.Namespace = "http://tempuri.org/ResetInformationDataSet.xsd";
                this.columnHostAddress.Namespace = "http://tempuri.org/ResetInformationDataSet.xsd";
            }

            /// <summary>
            /// Returns a detached row; it joins the table only after AddResetInformationRow.
            /// </summary>
            public ResetInformationRow NewResetInformationRow() {
                return ((ResetInformationRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes NewRow produce ResetInformationRow instances; every cast to that type in this
            /// file relies on it.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ResetInformationRow(builder);
            }

            /// <summary>
            /// Tells the base which row type this table holds, matching NewRowFromBuilder.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(ResetInformationRow);
            }

            /// <summary>
            /// Base handlers run first. The typed event fires only when it has subscribers,
            /// carrying the row cast to the typed class.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ResetInformationRowChanged != null)) {
                    this.ResetInformationRowChanged(this, new ResetInformationRowChangeEvent(((ResetInformationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before a change is committed, after the base's own RowChanging.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ResetInformationRowChanging != null)) {
                    this.ResetInformationRowChanging(this, new ResetInformationRowChangeEvent(((ResetInformationRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Fires after deletion, following the base's RowDeleted.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ResetInformationRowDeleted != null)) {
                    this.ResetInformationRowDeleted(this, new ResetInformationRowChangeEvent(((ResetInformationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before deletion, following the base's RowDeleting.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ResetInformationRowDeleting != null)) {
                    this.ResetInformationRowDeleting(this, new ResetInformationRowChangeEvent(((ResetInformationRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row from the collection outright, unlike DataRow.Delete, which only
            /// marks it.
            /// </summary>
            public void RemoveResetInformationRow(ResetInformationRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Schema for the table alone. It is a sequence of any number of XML Schema elements
            /// followed by at least one DiffGram element, both processed laxly, plus fixed
            /// namespace and tableTypeName attributes that identify the typed table.
            /// </summary>
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                ResetInformationDataSet ds = new ResetInformationDataSet();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // MaxOccurs of decimal.MaxValue stands for an unbounded count.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ResetInformationDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ResetInformationRow : DataRow {
            /// <summary>
            /// Parent table, cached once so each typed accessor reaches its column without a
            /// lookup.
            /// </summary>
            private ResetInformationDataTable tableResetInformation;

            internal ResetInformationRow(DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds because only this table type's NewRowFromBuilder creates these
                // rows.
                this.tableResetInformation = ((ResetInformationDataTable)(this.Table));
            }
            
            /// <summary>
            /// A DBNull value fails the unboxing cast with InvalidCastException, which is rethrown
            /// as StrongTypingException. Check IsStartTimeNull before reading; DateTime cannot
            /// represent a missing value.
            /// </summary>
            public System.DateTime StartTime {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableResetInformation.StartTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'StartTime\' in table \'ResetInformation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableResetInformation.StartTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Same DBNull rule as StartTime; it is independent of StartTime, and no order between
            /// the two is enforced here.
            /// </summary>
            public System.DateTime EndTime {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableResetInformation.EndTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'EndTime\' in table \'ResetInformation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableResetInformation.EndTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// int column; reading DBNull throws StrongTypingException, so test IsWeightNull first.
            /// </summary>
            public int Weight {
                get {
                    try {
                        return ((int)(this[this.tableResetInformation.WeightColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Weight\' in table \'ResetInformation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableResetInformation.WeightColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing needs the stored value to be exactly a long, which the column type
            /// guarantees for non-null values.
            /// </summary>
            public long Activity {
                get {
                    try {
                        return ((long)(this[this.tableResetInformation.ActivityColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Activity\' in table \'ResetInformation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableResetInformation.ActivityColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as int; this code places no limit on which values are valid.
            /// </summary>
            public int State {
                get {
                    try {
                        return ((int)(this[this.tableResetInformation.StateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'State\' in table \'ResetInformation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableResetInformation.StateColumn] = value;
                }
            }
            
            /// <summary>
            /// Casting DBNull to string also throws, so a missing value never comes back as null;
            /// IsUserNameSelectNull is the only way to test for it.
            /// </summary>
            public string UserNameSelect {
                get {
                    try {
                        return ((string)(this[this.tableResetInformation.UserNameSelectColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'UserNameSelect\' in table \'ResetInformation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableResetInformation.UserNameSelectColumn] = value;
                }
            }
            
            /// <summary>
            /// Same rule as UserNameSelect: a missing value throws rather than returning null.
            /// </summary>
            public string HostAddress {
                get {
                    try {
                        return ((string)(this[this.tableResetInformation.HostAddressColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'HostAddress\' in table \'ResetInformation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableResetInformation.HostAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests for DBNull without the exception the typed getter would throw.
            /// </summary>
            public bool IsStartTimeNull() {
                return this.IsNull(this.tableResetInformation.StartTimeColumn);
            }
            
            /// <summary>
            /// Stores DBNull, after which the typed getter throws until a value is set again.
            /// </summary>
            public void SetStartTimeNull() {
                this[this.tableResetInformation.StartTimeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEndTimeNull() {
                return this.IsNull(this.tableResetInformation.EndTimeColumn);
            }
            
            public void SetEndTimeNull() {
                this[this.tableResetInformation.EndTimeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsWeightNull() {
                return this.IsNull(this.tableResetInformation.WeightColumn);
            }
            
            public void SetWeightNull() {
                this[this.tableResetInformation.WeightColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsActivityNull() {
                return this.IsNull(this.tableResetInformation.ActivityColumn);
            }
            
            public void SetActivityNull() {
                this[this.tableResetInformation.ActivityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsStateNull() {
                return this.IsNull(this.tableResetInformation.StateColumn);
            }
            
            public void SetStateNull() {
                this[this.tableResetInformation.StateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsUserNameSelectNull() {
                return this.IsNull(this.tableResetInformation.UserNameSelectColumn);
            }
            
            public void SetUserNameSelectNull() {
                this[this.tableResetInformation.UserNameSelectColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsHostAddressNull() {
                return this.IsNull(this.tableResetInformation.HostAddressColumn);
            }
            
            public void SetHostAddressNull() {
                this[this.tableResetInformation.HostAddressColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ResetInformationRowChangeEvent : EventArgs {
            
            /// <summary>
            /// Row the event refers to, as passed by the table's On* overrides.
            /// </summary>
            private ResetInformationRow eventRow;

            /// <summary>
            /// Action copied from the base event arguments, such as Add, Change or Delete.
            /// </summary>
            private DataRowAction eventAction;

            /// <summary>
            /// Stores both values unchanged; the table passes e.Row cast to the typed row.
            /// </summary>
            public ResetInformationRowChangeEvent(ResetInformationRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ResetInformationRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
