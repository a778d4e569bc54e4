namespace DataSets {
  using System;
  using System.Data;
  using System.Xml;
  using System.Xml.Serialization;
  using System.Collections;
  using System.Diagnostics;
  using System.Runtime.Serialization;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.CodeDom.Compiler;
  
  
  /// <summary>
  ///Represents a strongly typed in-memory cache of data.
  ///</summary>
  [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
  [SerializableAttribute()]
  [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
  [XmlRootAttribute("UserInformationDataSet")]
  [ToolboxItem(true)]
  [DesignerCategoryAttribute("code")]
  [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
  public class UserInformationDataSet : DataSet {
    
    private UserInformationDataTable tableUserInformation;

    private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
    
    [DebuggerNonUserCodeAttribute()]
    public UserInformationDataSet() {
      this.BeginInit();
      this.InitClass();
      CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
      base.Tables.CollectionChanged += schemaChangedHandler1;
      base.Relations.CollectionChanged += schemaChangedHandler1;
      this.EndInit();
    }
    
    [DebuggerNonUserCodeAttribute()]
    protected UserInformationDataSet(SerializationInfo info, StreamingContext context) : 
            base(info, context, false) {
      if ((this.IsBinarySerialized(info, context) == true)) {
        this.InitVars(false);
        CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
        this.Tables.CollectionChanged += schemaChangedHandler1;
        this.Relations.CollectionChanged += schemaChangedHandler1;
        return;
      }
      string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
      if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
        DataSet ds = new DataSet();
        ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
        if ((ds.Tables["UserInformation"] != null)) {
          base.Tables.Add(new UserInformationDataTable(ds.Tables["UserInformation"]));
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
        this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
      }
      this.GetSerializationData(info, context);
      CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
      base.Tables.CollectionChanged += schemaChangedHandler;
      this.Relations.CollectionChanged += schemaChangedHandler;
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [DebuggerNonUserCodeAttribute()]
    public UserInformationDataTable UserInformation {
      get {
        return this.tableUserInformation;
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [DebuggerNonUserCodeAttribute()]
    public override System.Data.SchemaSerializationMode SchemaSerializationMode {
      get {
        return this._schemaSerializationMode;
      }
      set {
        this._schemaSerializationMode = value;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DebuggerNonUserCodeAttribute()]
    public new DataTableCollection Tables {
      get {
        return base.Tables;
      }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DebuggerNonUserCodeAttribute()]
    public new DataRelationCollection Relations {
      get {
        return base.Relations;
      }
    }

    [DebuggerNonUserCodeAttribute()]
    protected override void InitializeDerivedDataSet() {
      this.BeginInit();
      this.InitClass();
      this.EndInit();
    }
    
    [DebuggerNonUserCodeAttribute()]
    public override DataSet Clone() {
      UserInformationDataSet cln = ((UserInformationDataSet)(base.Clone()));
      cln.InitVars();
      cln.SchemaSerializationMode = this.SchemaSerializationMode;
      return cln;
    }
    
    [DebuggerNonUserCodeAttribute()]
    protected override bool ShouldSerializeTables() {
      return false;
    }
    
    [DebuggerNonUserCodeAttribute()]
    protected override bool ShouldSerializeRelations() {
      return false;
    }
    
    [DebuggerNonUserCodeAttribute()]
    protected override void ReadXmlSerializable(XmlReader reader) {
      if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
        this.Reset();
        DataSet ds = new DataSet();
        ds.ReadXml(reader);
        if ((ds.Tables["UserInformation"] != null)) {
          base.Tables.Add(new UserInformationDataTable(ds.Tables["UserInformation"]));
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
        this.ReadXml(reader);
        this.InitVars();
      }
    }

    [DebuggerNonUserCodeAttribute()]
    protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
      System.IO.MemoryStream stream = new System.IO.MemoryStream();
      this.WriteXmlSchema(new XmlTextWriter(stream, null));
      stream.Position = 0;
      return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
    }
    
    [DebuggerNonUserCodeAttribute()]
    internal void InitVars() {
      this.InitVars(true);
    }
    
    [DebuggerNonUserCodeAttribute()]
    internal void InitVars(bool initTable) {
      this.tableUserInformation = ((UserInformationDataTable)(base.Tables["UserInformation"]));
      if ((initTable == true)) {
        if ((this.tableUserInformation != null)) {
          this.tableUserInformation.InitVars();
        }
      }
    }

    [DebuggerNonUserCodeAttribute()]
    private void InitClass() {
      this.DataSetName = "UserInformationDataSet";
      this.Prefix = "";
      this.Namespace = "http://tempuri.org/UserInformationDataSet.xsd";
      this.EnforceConstraints = true;
      this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      this.tableUserInformation = new UserInformationDataTable();
      base.Tables.Add(this.tableUserInformation);
    }
    
    [DebuggerNonUserCodeAttribute()]
    private bool ShouldSerializeUserInformation() {
      return false;
    }

    [DebuggerNonUserCodeAttribute()]
    private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
      if ((e.Action == CollectionChangeAction.Remove)) {
        this.InitVars();
      }
    }
    
    [DebuggerNonUserCodeAttribute()]
    public static System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(System.Xml.Schema.XmlSchemaSet xs) {
      UserInformationDataSet ds = new UserInformationDataSet();
      System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
      System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
      xs.Add(ds.GetSchemaSerializable());
      System.Xml.Schema.XmlSchemaAny any = new System.Xml.Schema.XmlSchemaAny();
      any.Namespace = ds.Namespace;
      sequence.Items.Add(any);
      type.Particle = sequence;
      return type;
    }
    
    public delegate void UserInformationRowChangeEventHandler(object sender, UserInformationRowChangeEvent e);
    
    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
    public class UserInformationDataTable : DataTable, System.Collections.IEnumerable {
      
      private DataColumn columnstrUserName;
      
      private DataColumn columnstrSid;
      
      private DataColumn columnbEnrolled;
      
      private DataColumn columnLockOutTime;
      
      private DataColumn columnLockoutCount;
      
      private DataColumn columnEmail;
      
      private DataColumn columnEnrollmentByPassCount;
      
      private DataColumn columnLanguage;
      
      private DataColumn columnConnectorUsername;
      
      [DebuggerNonUserCodeAttribute()]
      public UserInformationDataTable() {
        this.TableName = "UserInformation";
        this.BeginInit();
        this.InitClass();
        this.EndInit();
      }
      
      [DebuggerNonUserCodeAttribute()]
      internal UserInformationDataTable(DataTable table) {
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
      
      [DebuggerNonUserCodeAttribute()]
      protected UserInformationDataTable(SerializationInfo info, StreamingContext context) : 
              base(info, context) {
        this.InitVars();
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataColumn strUserNameColumn {
        get {
          return this.columnstrUserName;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataColumn strSidColumn {
        get {
          return this.columnstrSid;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataColumn bEnrolledColumn {
        get {
          return this.columnbEnrolled;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataColumn LockOutTimeColumn {
        get {
          return this.columnLockOutTime;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataColumn LockoutCountColumn {
        get {
          return this.columnLockoutCount;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataColumn EmailColumn {
        get {
          return this.columnEmail;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataColumn EnrollmentByPassCountColumn {
        get {
          return this.columnEnrollmentByPassCount;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataColumn LanguageColumn {
        get {
          return this.columnLanguage;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataColumn ConnectorUsernameColumn {
        get {
          return this.columnConnectorUsername;
        }
      }
      
      [Browsable(false)]
      [DebuggerNonUserCodeAttribute()]
      public int Count {
        get {
          return this.Rows.Count;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public UserInformationRow this[int index] {
        get {
          return ((UserInformationRow)(this.Rows[index]));
        }
      }
      
      public event UserInformationRowChangeEventHandler UserInformationRowChanging;
      
      public event UserInformationRowChangeEventHandler UserInformationRowChanged;
      
      public event UserInformationRowChangeEventHandler UserInformationRowDeleting;
      
      public event UserInformationRowChangeEventHandler UserInformationRowDeleted;
      
      [DebuggerNonUserCodeAttribute()]
      public void AddUserInformationRow(UserInformationRow row) {
        this.Rows.Add(row);
      }

      [DebuggerNonUserCodeAttribute()]
      public UserInformationRow AddUserInformationRow(string strUserName, string strSid, bool bEnrolled, System.DateTime LockOutTime, int LockoutCount, string Email, int EnrollmentByPassCount, string Language, string ConnectorUsername) {
        UserInformationRow rowUserInformationRow = ((UserInformationRow)(this.NewRow()));
        object[] columnValuesArray = new object[] {
                strUserName,
                strSid,
                bEnrolled,
                LockOutTime,
                LockoutCount,
                Email,
                EnrollmentByPassCount,
                Language,
                ConnectorUsername};
        rowUserInformationRow.ItemArray = columnValuesArray;
        this.Rows.Add(rowUserInformationRow);
        return rowUserInformationRow;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public virtual System.Collections.IEnumerator GetEnumerator() {
        return this.Rows.GetEnumerator();
      }
      
      [DebuggerNonUserCodeAttribute()]
      public override DataTable Clone() {
        UserInformationDataTable cln = ((UserInformationDataTable)(base.Clone()));
        cln.InitVars();
        return cln;
      }
      
      [DebuggerNonUserCodeAttribute()]
      protected override DataTable CreateInstance() {
        return new UserInformationDataTable();
      }
      
      [DebuggerNonUserCodeAttribute()]
      internal void InitVars() {
        this.columnstrUserName = base.Columns["strUserName"];
        this.columnstrSid = base.Columns["strSid"];
        this.columnbEnrolled = base.Columns["bEnrolled"];
        this.columnLockOutTime = base.Columns["LockOutTime"];
        this.columnLockoutCount = base.Columns["LockoutCount"];
        this.columnEmail = base.Columns["Email"];
        this.columnEnrollmentByPassCount = base.Columns["EnrollmentByPassCount"];
        this.columnLanguage = base.Columns["Language"];
        this.columnConnectorUsername = base.Columns["ConnectorUsername"];
      }
      
      [DebuggerNonUserCodeAttribute()]
      private void InitClass() {
        this.columnstrUserName = new DataColumn("strUserName", typeof(string), null, MappingType.Attribute);
        base.Columns.Add(this.columnstrUserName);
        this.columnstrSid = new DataColumn("strSid", typeof(string), null, MappingType.Attribute);
        base.Columns.Add(this.columnstrSid);
        this.columnbEnrolled = new DataColumn("bEnrolled", typeof(bool), null, MappingType.Attribute);
        base.Columns.Add(this.columnbEnrolled);
        this.columnLockOutTime = new DataColumn("LockOutTime", typeof(System.DateTime), null, MappingType.Attribute);
        base.Columns.Add(this.columnLockOutTime);
        this.columnLockoutCount = new DataColumn("LockoutCount", typeof(int), null, MappingType.Attribute);
        base.Columns.Add(this.columnLockoutCount);
        this.columnEmail = new DataColumn("Email", typeof(string), null, MappingType.Attribute);
        base.Columns.Add(this.columnEmail);
        this.columnEnrollmentByPassCount = new DataColumn("EnrollmentByPassCount", typeof(int), null, MappingType.Attribute);
        base.Columns.Add(this.columnEnrollmentByPassCount);
        this.columnLanguage = new DataColumn("Language", typeof(string), null, MappingType.Element);
        base.Columns.Add(this.columnLanguage);
        this.columnConnectorUsername = new DataColumn("ConnectorUsername", typeof(string), null, MappingType.Element);
        base.Columns.Add(this.columnConnectorUsername);
        this.columnstrUserName.Namespace = "http://tempuri.org/UserInformationDataSet.xsd";
        this.columnstrSid.Namespace = "http://tempuri.org/UserInformationDataSet.xsd";
        this.columnbEnrolled.Namespace = "http://tempuri.org/UserInformationDataSet.xsd";
        this.columnLockOutTime.Namespace = "http://tempuri.org/UserInformationDataSet.xsd";
        this.columnLockoutCount.Namespace = "http://tempuri.org/UserInformationDataSet.xsd";
        this.columnEmail.Namespace = "http://tempuri.org/UserInformationDataSet.xsd";
        this.columnEnrollmentByPassCount.Namespace = "http://tempuri.org/UserInformationDataSet.xsd";
      }
      
      [DebuggerNonUserCodeAttribute()]
      public UserInformationRow NewUserInformationRow() {
        return ((UserInformationRow)(this.NewRow()));
      }
      
      [DebuggerNonUserCodeAttribute()]
      protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
        return new UserInformationRow(builder);
      }
      
      [DebuggerNonUserCodeAttribute()]
      protected override System.Type GetRowType() {
        return typeof(UserInformationRow);
      }
      
      [DebuggerNonUserCodeAttribute()]
      protected override void OnRowChanged(DataRowChangeEventArgs e) {
        base.OnRowChanged(e);
        if ((this.UserInformationRowChanged != null)) {
          this.UserInformationRowChanged(this, new UserInformationRowChangeEvent(((UserInformationRow)(e.Row)), e.Action));
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      protected override void OnRowChanging(DataRowChangeEventArgs e) {
        base.OnRowChanging(e);
        if ((this.UserInformationRowChanging != null)) {
          this.UserInformationRowChanging(this, new UserInformationRowChangeEvent(((UserInformationRow)(e.Row)), e.Action));
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      protected override void OnRowDeleted(DataRowChangeEventArgs e) {
        base.OnRowDeleted(e);
        if ((this.UserInformationRowDeleted != null)) {
          this.UserInformationRowDeleted(this, new UserInformationRowChangeEvent(((UserInformationRow)(e.Row)), e.Action));
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      protected override void OnRowDeleting(DataRowChangeEventArgs e) {
        base.OnRowDeleting(e);
        if ((this.UserInformationRowDeleting != null)) {
          this.UserInformationRowDeleting(this, new UserInformationRowChangeEvent(((UserInformationRow)(e.Row)), e.Action));
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void RemoveUserInformationRow(UserInformationRow row) {
        this.Rows.Remove(row);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
        System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
        System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
        UserInformationDataSet ds = new UserInformationDataSet();
        xs.Add(ds.GetSchemaSerializable());
        System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
        any1.Namespace = "http://www.w3.org/2001/XMLSchema";
        any1.MinOccurs = new decimal(0);
        any1.MaxOccurs = decimal.MaxValue;
        any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
        sequence.Items.Add(any1);
        System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
        any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
        any2.MinOccurs = new decimal(1);
        any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
        sequence.Items.Add(any2);
        System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
        attribute1.Name = "namespace";
        attribute1.FixedValue = ds.Namespace;
        type.Attributes.Add(attribute1);
        System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
        attribute2.Name = "tableTypeName";
        attribute2.FixedValue = "UserInformationDataTable";
        type.Attributes.Add(attribute2);
        type.Particle = sequence;
        return type;
      }
    }
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class UserInformationRow : DataRow {
      
      private UserInformationDataTable tableUserInformation;
      
      [DebuggerNonUserCodeAttribute()]
      internal UserInformationRow(DataRowBuilder rb) : 
              base(rb) {
        this.tableUserInformation = ((UserInformationDataTable)(this.Table));
      }
      
      [DebuggerNonUserCodeAttribute()]
      public string strUserName {
        get {
          try {
            return ((string)(this[this.tableUserInformation.strUserNameColumn]));
          }
          catch (InvalidCastException e) {
            throw new StrongTypingException("The value for column \'strUserName\' in table \'UserInformation\' is DBNull.", e);
          }
        }
        set {
          this[this.tableUserInformation.strUserNameColumn] = value;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public string strSid {
        get {
          try {
            return ((string)(this[this.tableUserInformation.strSidColumn]));
          }
          catch (InvalidCastException e) {
            throw new StrongTypingException("The value for column \'strSid\' in table \'UserInformation\' is DBNull.", e);
          }
        }
        set {
          this[this.tableUserInformation.strSidColumn] = value;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool bEnrolled {
        get {
          try {
            return ((bool)(this[this.tableUserInformation.bEnrolledColumn]));
          }
          catch (InvalidCastException e) {
            throw new StrongTypingException("The value for column \'bEnrolled\' in table \'UserInformation\' is DBNull.", e);
          }
        }
        set {
          this[this.tableUserInformation.bEnrolledColumn] = value;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public System.DateTime LockOutTime {
        get {
          try {
            return ((System.DateTime)(this[this.tableUserInformation.LockOutTimeColumn]));
          }
          catch (InvalidCastException e) {
            throw new StrongTypingException("The value for column \'LockOutTime\' in table \'UserInformation\' is DBNull.", e);
          }
        }
        set {
          this[this.tableUserInformation.LockOutTimeColumn] = value;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public int LockoutCount {
        get {
          try {
            return ((int)(this[this.tableUserInformation.LockoutCountColumn]));
          }
          catch (InvalidCastException e) {
            throw new StrongTypingException("The value for column \'LockoutCount\' in table \'UserInformation\' is DBNull.", e);
          }
        }
        set {
          this[this.tableUserInformation.LockoutCountColumn] = value;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public string Email {
        get {
          try {
            return ((string)(this[this.tableUserInformation.EmailColumn]));
          }
          catch (InvalidCastException e) {
            throw new StrongTypingException("The value for column \'Email\' in table \'UserInformation\' is DBNull.", e);
          }
        }
        set {
          this[this.tableUserInformation.EmailColumn] = value;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public int EnrollmentByPassCount {
        get {
          try {
            return ((int)(this[this.tableUserInformation.EnrollmentByPassCountColumn]));
          }
          catch (InvalidCastException e) {
            throw new StrongTypingException("The value for column \'EnrollmentByPassCount\' in table \'UserInformation\' is DBNul" +
                    "l.", e);
          }
        }
        set {
          this[this.tableUserInformation.EnrollmentByPassCountColumn] = value;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public string Language {
        get {
          try {
            return ((string)(this[this.tableUserInformation.LanguageColumn]));
          }
          catch (InvalidCastException e) {
            throw new StrongTypingException("The value for column \'Language\' in table \'UserInformation\' is DBNull.", e);
          }
        }
        set {
          this[this.tableUserInformation.LanguageColumn] = value;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public string ConnectorUsername {
        get {
          try {
            return ((string)(this[this.tableUserInformation.ConnectorUsernameColumn]));
          }
          catch (InvalidCastException e) {
            throw new StrongTypingException("The value for column \'ConnectorUsername\' in table \'UserInformation\' is DBNull.", e);
          }
        }
        set {
          this[this.tableUserInformation.ConnectorUsernameColumn] = value;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool IsstrUserNameNull() {
        return this.IsNull(this.tableUserInformation.strUserNameColumn);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void SetstrUserNameNull() {
        this[this.tableUserInformation.strUserNameColumn] = global::System.Convert.DBNull;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool IsstrSidNull() {
        return this.IsNull(this.tableUserInformation.strSidColumn);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void SetstrSidNull() {
        this[this.tableUserInformation.strSidColumn] = global::System.Convert.DBNull;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool IsbEnrolledNull() {
        return this.IsNull(this.tableUserInformation.bEnrolledColumn);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void SetbEnrolledNull() {
        this[this.tableUserInformation.bEnrolledColumn] = global::System.Convert.DBNull;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool IsLockOutTimeNull() {
        return this.IsNull(this.tableUserInformation.LockOutTimeColumn);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void SetLockOutTimeNull() {
        this[this.tableUserInformation.LockOutTimeColumn] = global::System.Convert.DBNull;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool IsLockoutCountNull() {
        return this.IsNull(this.tableUserInformation.LockoutCountColumn);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void SetLockoutCountNull() {
        this[this.tableUserInformation.LockoutCountColumn] = global::System.Convert.DBNull;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool IsEmailNull() {
        return this.IsNull(this.tableUserInformation.EmailColumn);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void SetEmailNull() {
        this[this.tableUserInformation.EmailColumn] = global::System.Convert.DBNull;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool IsEnrollmentByPassCountNull() {
        return this.IsNull(this.tableUserInformation.EnrollmentByPassCountColumn);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void SetEnrollmentByPassCountNull() {
        this[this.tableUserInformation.EnrollmentByPassCountColumn] = global::System.Convert.DBNull;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool IsLanguageNull() {
        return this.IsNull(this.tableUserInformation.LanguageColumn);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void SetLanguageNull() {
        this[this.tableUserInformation.LanguageColumn] = global::System.Convert.DBNull;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public bool IsConnectorUsernameNull() {
        return this.IsNull(this.tableUserInformation.ConnectorUsernameColumn);
      }
      
      [DebuggerNonUserCodeAttribute()]
      public void SetConnectorUsernameNull() {
        this[this.tableUserInformation.ConnectorUsernameColumn] = global::System.Convert.DBNull;
      }
    }
    
    /// <summary>
    ///Row event argument class
    ///</summary>
    [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class UserInformationRowChangeEvent : EventArgs {
      
      private UserInformationRow eventRow;
      
      private DataRowAction eventAction;
      
      [DebuggerNonUserCodeAttribute()]
      public UserInformationRowChangeEvent(UserInformationRow row, DataRowAction action) {
        this.eventRow = row;
        this.eventAction = action;
      }
      
      [DebuggerNonUserCodeAttribute()]
      public UserInformationRow Row {
        get {
          return this.eventRow;
        }
      }
      
      [DebuggerNonUserCodeAttribute()]
      public DataRowAction Action {
        get {
          return this.eventAction;
        }
      }
    }
  }
}
