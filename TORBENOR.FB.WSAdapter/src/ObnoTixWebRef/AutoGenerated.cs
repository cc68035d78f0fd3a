namespace TORBENOR.FB.WSAdapter.ObnoTixWebRef {
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class DtClientAppInfo {

        private string clientAppIdField;

        private string clientAppVersionField;

        private string clientHostNameField;

        private string clientOSVersionField;

        private System.Guid clientIdField;

        public string ClientAppId {
            get {
                return this.clientAppIdField;
            }
            set {
                this.clientAppIdField = value;
            }
        }

        public string ClientAppVersion {
            get {
                return this.clientAppVersionField;
            }
            set {
                this.clientAppVersionField = value;
            }
        }

        public string ClientHostName {
            get {
                return this.clientHostNameField;
            }
            set {
                this.clientHostNameField = value;
            }
        }

        public string ClientOSVersion {
            get {
                return this.clientOSVersionField;
            }
            set {
                this.clientOSVersionField = value;
            }
        }

        public System.Guid ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class KeyTextOfArrayOfByte {

        private byte[] keyField;

        private string textField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class DtUserReg {

        private string keyField;

        private string usernoField;

        private string emailField;

        private string realnameField;

        private string schoolnameField;

        private string addressField;

        private string tjcodeField;

        private int provinceidField;

        private int cityidField;

        private int districtidField;

        private string psdlkField;

        private string qqField;

        private string telField;

        private string telSmsField;

        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        public string userno {
            get {
                return this.usernoField;
            }
            set {
                this.usernoField = value;
            }
        }

        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        public string realname {
            get {
                return this.realnameField;
            }
            set {
                this.realnameField = value;
            }
        }

        public string schoolname {
            get {
                return this.schoolnameField;
            }
            set {
                this.schoolnameField = value;
            }
        }

        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        public string tjcode {
            get {
                return this.tjcodeField;
            }
            set {
                this.tjcodeField = value;
            }
        }

        public int provinceid {
            get {
                return this.provinceidField;
            }
            set {
                this.provinceidField = value;
            }
        }

        public int cityid {
            get {
                return this.cityidField;
            }
            set {
                this.cityidField = value;
            }
        }

        public int districtid {
            get {
                return this.districtidField;
            }
            set {
                this.districtidField = value;
            }
        }

        public string psdlk {
            get {
                return this.psdlkField;
            }
            set {
                this.psdlkField = value;
            }
        }

        public string qq {
            get {
                return this.qqField;
            }
            set {
                this.qqField = value;
            }
        }

        public string tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
            }
        }

        public string telSms {
            get {
                return this.telSmsField;
            }
            set {
                this.telSmsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class KeyTextOfEnFBCustomerConfig {

        private EnFBCustomerConfig keyField;

        private string textField;

        public EnFBCustomerConfig Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnFBCustomerConfig {

        private System.Guid idField;

        private int madfbIdField;

        private string customerNameField;

        private bool isFreeField;

        private string wXPublishField;

        private string wXScoreField;

        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public int MadfbId {
            get {
                return this.madfbIdField;
            }
            set {
                this.madfbIdField = value;
            }
        }

        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }

        public bool IsFree {
            get {
                return this.isFreeField;
            }
            set {
                this.isFreeField = value;
            }
        }

        public string WXPublish {
            get {
                return this.wXPublishField;
            }
            set {
                this.wXPublishField = value;
            }
        }

        public string WXScore {
            get {
                return this.wXScoreField;
            }
            set {
                this.wXScoreField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class KeyTextOfEnFbmaster {

        private EnFbmaster keyField;

        private string textField;

        public EnFbmaster Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnFbmaster {

        private bool exIsCloudSlnField;

        private int idField;

        private string snameField;

        private int createrField;

        private bool isFreeField;

        private int numField;

        private System.DateTime dcreateField;

        private bool bexportField;

        private System.DateTime dexportField;

        private string dataStatusStrField;

        public bool ExIsCloudSln {
            get {
                return this.exIsCloudSlnField;
            }
            set {
                this.exIsCloudSlnField = value;
            }
        }

        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string sname {
            get {
                return this.snameField;
            }
            set {
                this.snameField = value;
            }
        }

        public int creater {
            get {
                return this.createrField;
            }
            set {
                this.createrField = value;
            }
        }

        public bool IsFree {
            get {
                return this.isFreeField;
            }
            set {
                this.isFreeField = value;
            }
        }

        public int num {
            get {
                return this.numField;
            }
            set {
                this.numField = value;
            }
        }

        public System.DateTime dcreate {
            get {
                return this.dcreateField;
            }
            set {
                this.dcreateField = value;
            }
        }

        public bool bexport {
            get {
                return this.bexportField;
            }
            set {
                this.bexportField = value;
            }
        }

        public System.DateTime dexport {
            get {
                return this.dexportField;
            }
            set {
                this.dexportField = value;
            }
        }

        public string DataStatusStr {
            get {
                return this.dataStatusStrField;
            }
            set {
                this.dataStatusStrField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnTableValue {

        private System.Guid idField;

        private System.Guid solutionIdField;

        private System.Guid columnIdField;

        private string columnNameField;

        private string columnKindField;

        private int columnIndexField;

        private int rowIndexField;

        private string valueField;

        private string valueStringField;

        private int valueIntField;

        private double valueDoubleField;

        private bool valueBooleanField;

        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public System.Guid SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }

        public System.Guid ColumnId {
            get {
                return this.columnIdField;
            }
            set {
                this.columnIdField = value;
            }
        }

        public string ColumnName {
            get {
                return this.columnNameField;
            }
            set {
                this.columnNameField = value;
            }
        }

        public string ColumnKind {
            get {
                return this.columnKindField;
            }
            set {
                this.columnKindField = value;
            }
        }

        public int ColumnIndex {
            get {
                return this.columnIndexField;
            }
            set {
                this.columnIndexField = value;
            }
        }

        public int RowIndex {
            get {
                return this.rowIndexField;
            }
            set {
                this.rowIndexField = value;
            }
        }

        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        public string ValueString {
            get {
                return this.valueStringField;
            }
            set {
                this.valueStringField = value;
            }
        }

        public int ValueInt {
            get {
                return this.valueIntField;
            }
            set {
                this.valueIntField = value;
            }
        }

        public double ValueDouble {
            get {
                return this.valueDoubleField;
            }
            set {
                this.valueDoubleField = value;
            }
        }

        public bool ValueBoolean {
            get {
                return this.valueBooleanField;
            }
            set {
                this.valueBooleanField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnTableColumn {

        private System.Guid idField;

        private System.Guid solutionIdField;

        private int columnIndexField;

        private string columnNameField;

        private string columnKindField;

        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public System.Guid SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }

        public int ColumnIndex {
            get {
                return this.columnIndexField;
            }
            set {
                this.columnIndexField = value;
            }
        }

        public string ColumnName {
            get {
                return this.columnNameField;
            }
            set {
                this.columnNameField = value;
            }
        }

        public string ColumnKind {
            get {
                return this.columnKindField;
            }
            set {
                this.columnKindField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class KeyTextOfDtTSFBSolution {

        private DtTSFBSolution keyField;

        private string textField;

        public DtTSFBSolution Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class DtTSFBSolution {

        private EnFBSolution solutionField;

        private EnFBValueSchema[] schemaListField;

        private EnFBStudent[] studentListField;

        private EnFBStudentValue[] valueListField;

        public EnFBSolution Solution {
            get {
                return this.solutionField;
            }
            set {
                this.solutionField = value;
            }
        }

        public EnFBValueSchema[] SchemaList {
            get {
                return this.schemaListField;
            }
            set {
                this.schemaListField = value;
            }
        }

        public EnFBStudent[] StudentList {
            get {
                return this.studentListField;
            }
            set {
                this.studentListField = value;
            }
        }

        public EnFBStudentValue[] ValueList {
            get {
                return this.valueListField;
            }
            set {
                this.valueListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnFBSolution {

        private string madfbSchoolnameField;

        private System.Guid idField;

        private int madfbIdField;

        private string subSchoolField;

        private string clientHostNameField;

        private bool isCloudSlnField;

        private string filePathField;

        private string userNoField;

        private string solutionNameField;

        private string enabledPropertiesField;

        private System.DateTime timeOfCreateField;

        private int studentCountField;

        private System.DateTime timeOfUploadField;

        private int fbmasterIdField;

        private bool isWXPublishField;

        private bool squadNameByCodeField;

        private string squadNameMappingField;

        private string properties4PublishField;

        private string wXCollectKeyField;

        private int uniqueVisitorField;

        private string dataStatusStrField;

        private string dataStatusToMySqlField;

        public string MadfbSchoolname {
            get {
                return this.madfbSchoolnameField;
            }
            set {
                this.madfbSchoolnameField = value;
            }
        }

        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public int MadfbId {
            get {
                return this.madfbIdField;
            }
            set {
                this.madfbIdField = value;
            }
        }

        public string SubSchool {
            get {
                return this.subSchoolField;
            }
            set {
                this.subSchoolField = value;
            }
        }

        public string ClientHostName {
            get {
                return this.clientHostNameField;
            }
            set {
                this.clientHostNameField = value;
            }
        }

        public bool IsCloudSln {
            get {
                return this.isCloudSlnField;
            }
            set {
                this.isCloudSlnField = value;
            }
        }

        public string FilePath {
            get {
                return this.filePathField;
            }
            set {
                this.filePathField = value;
            }
        }

        public string UserNo {
            get {
                return this.userNoField;
            }
            set {
                this.userNoField = value;
            }
        }

        public string SolutionName {
            get {
                return this.solutionNameField;
            }
            set {
                this.solutionNameField = value;
            }
        }

        public string EnabledProperties {
            get {
                return this.enabledPropertiesField;
            }
            set {
                this.enabledPropertiesField = value;
            }
        }

        public System.DateTime TimeOfCreate {
            get {
                return this.timeOfCreateField;
            }
            set {
                this.timeOfCreateField = value;
            }
        }

        public int StudentCount {
            get {
                return this.studentCountField;
            }
            set {
                this.studentCountField = value;
            }
        }

        public System.DateTime TimeOfUpload {
            get {
                return this.timeOfUploadField;
            }
            set {
                this.timeOfUploadField = value;
            }
        }

        public int FbmasterId {
            get {
                return this.fbmasterIdField;
            }
            set {
                this.fbmasterIdField = value;
            }
        }

        public bool IsWXPublish {
            get {
                return this.isWXPublishField;
            }
            set {
                this.isWXPublishField = value;
            }
        }

        public bool SquadNameByCode {
            get {
                return this.squadNameByCodeField;
            }
            set {
                this.squadNameByCodeField = value;
            }
        }

        public string SquadNameMapping {
            get {
                return this.squadNameMappingField;
            }
            set {
                this.squadNameMappingField = value;
            }
        }

        public string Properties4Publish {
            get {
                return this.properties4PublishField;
            }
            set {
                this.properties4PublishField = value;
            }
        }

        public string WXCollectKey {
            get {
                return this.wXCollectKeyField;
            }
            set {
                this.wXCollectKeyField = value;
            }
        }

        public int UniqueVisitor {
            get {
                return this.uniqueVisitorField;
            }
            set {
                this.uniqueVisitorField = value;
            }
        }

        public string DataStatusStr {
            get {
                return this.dataStatusStrField;
            }
            set {
                this.dataStatusStrField = value;
            }
        }

        public string DataStatusToMySql {
            get {
                return this.dataStatusToMySqlField;
            }
            set {
                this.dataStatusToMySqlField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnFBValueSchema {

        private System.Guid idField;

        private System.Guid solutionIdField;

        private System.DateTime timeOfCreateField;

        private string propertyNameField;

        private int propertyKindField;

        private string propertyKindTextField;

        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public System.Guid SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }

        public System.DateTime TimeOfCreate {
            get {
                return this.timeOfCreateField;
            }
            set {
                this.timeOfCreateField = value;
            }
        }

        public string PropertyName {
            get {
                return this.propertyNameField;
            }
            set {
                this.propertyNameField = value;
            }
        }

        public int PropertyKind {
            get {
                return this.propertyKindField;
            }
            set {
                this.propertyKindField = value;
            }
        }

        public string PropertyKindText {
            get {
                return this.propertyKindTextField;
            }
            set {
                this.propertyKindTextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnFBStudent {

        private System.Guid idField;

        private System.Guid solutionIdField;

        private System.DateTime timeOfCreateField;

        private int rowOrderField;

        private string studentNameField;

        private string registerIdField;

        private string newSquadField;

        private double scoreTotalField;

        private int scoreTotalOrderField;

        private string genderField;

        private string oldSquadField;

        private string appointSquadField;

        private string mutexGroupField;

        private string collectGroupField;

        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public System.Guid SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }

        public System.DateTime TimeOfCreate {
            get {
                return this.timeOfCreateField;
            }
            set {
                this.timeOfCreateField = value;
            }
        }

        public int RowOrder {
            get {
                return this.rowOrderField;
            }
            set {
                this.rowOrderField = value;
            }
        }

        public string StudentName {
            get {
                return this.studentNameField;
            }
            set {
                this.studentNameField = value;
            }
        }

        public string RegisterId {
            get {
                return this.registerIdField;
            }
            set {
                this.registerIdField = value;
            }
        }

        public string NewSquad {
            get {
                return this.newSquadField;
            }
            set {
                this.newSquadField = value;
            }
        }

        public double ScoreTotal {
            get {
                return this.scoreTotalField;
            }
            set {
                this.scoreTotalField = value;
            }
        }

        public int ScoreTotalOrder {
            get {
                return this.scoreTotalOrderField;
            }
            set {
                this.scoreTotalOrderField = value;
            }
        }

        public string Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }

        public string OldSquad {
            get {
                return this.oldSquadField;
            }
            set {
                this.oldSquadField = value;
            }
        }

        public string AppointSquad {
            get {
                return this.appointSquadField;
            }
            set {
                this.appointSquadField = value;
            }
        }

        public string MutexGroup {
            get {
                return this.mutexGroupField;
            }
            set {
                this.mutexGroupField = value;
            }
        }

        public string CollectGroup {
            get {
                return this.collectGroupField;
            }
            set {
                this.collectGroupField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnFBStudentValue {

        private System.Guid idField;

        private System.Guid solutionIdField;

        private System.DateTime timeOfCreateField;

        private System.Guid studentIdField;

        private System.Guid valueSchemaIdField;

        private double scoreValueField;

        private string stateValueField;

        private string textValueField;

        private int scoreValueOrderField;

        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public System.Guid SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }

        public System.DateTime TimeOfCreate {
            get {
                return this.timeOfCreateField;
            }
            set {
                this.timeOfCreateField = value;
            }
        }

        public System.Guid StudentId {
            get {
                return this.studentIdField;
            }
            set {
                this.studentIdField = value;
            }
        }

        public System.Guid ValueSchemaId {
            get {
                return this.valueSchemaIdField;
            }
            set {
                this.valueSchemaIdField = value;
            }
        }

        public double ScoreValue {
            get {
                return this.scoreValueField;
            }
            set {
                this.scoreValueField = value;
            }
        }

        public string StateValue {
            get {
                return this.stateValueField;
            }
            set {
                this.stateValueField = value;
            }
        }

        public string TextValue {
            get {
                return this.textValueField;
            }
            set {
                this.textValueField = value;
            }
        }

        public int ScoreValueOrder {
            get {
                return this.scoreValueOrderField;
            }
            set {
                this.scoreValueOrderField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class KeyTextOfEnFBSolution {

        private EnFBSolution keyField;

        private string textField;

        public EnFBSolution Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnMadfb {

        private EnFBCustomerConfig exCustomerConfigField;

        private int idField;

        private string usernoField;

        private string realnameField;

        private string nicknameField;

        private string sexField;

        private System.DateTime birthdateField;

        private string headimgField;

        private string qqField;

        private string telField;

        private string faxField;

        private string msnField;

        private string addressField;

        private string postcodeField;

        private string emailField;

        private string personalwebField;

        private int kindField;

        private string contentField;

        private int certypeField;

        private string cernoField;

        private string psdlkField;

        private int countryidField;

        private int provinceidField;

        private int cityidField;

        private int districtidField;

        private int lognumField;

        private System.DateTime addtimeField;

        private string othLinkManField;

        private string othTelField;

        private int paywayField;

        private int deliverwayField;

        private string dlvremarkField;

        private System.DateTime lasttimeField;

        private string mcodeField;

        private string tjcodeField;

        private string schoolnameField;

        private bool ispayedField;

        private double integralField;

        private int isdeleteField;

        private bool isshowField;

        private bool isplayField;

        private bool wxhideField;

        private bool isEducationBureauField;

        private bool isOpenFreeField;

        private int pubDataField;

        private string weiXinunionidField;

        private string weiXinopenidField;

        private string weiXinnicknameField;

        public EnFBCustomerConfig ExCustomerConfig {
            get {
                return this.exCustomerConfigField;
            }
            set {
                this.exCustomerConfigField = value;
            }
        }

        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string userno {
            get {
                return this.usernoField;
            }
            set {
                this.usernoField = value;
            }
        }

        public string realname {
            get {
                return this.realnameField;
            }
            set {
                this.realnameField = value;
            }
        }

        public string nickname {
            get {
                return this.nicknameField;
            }
            set {
                this.nicknameField = value;
            }
        }

        public string sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }

        public System.DateTime birthdate {
            get {
                return this.birthdateField;
            }
            set {
                this.birthdateField = value;
            }
        }

        public string headimg {
            get {
                return this.headimgField;
            }
            set {
                this.headimgField = value;
            }
        }

        public string qq {
            get {
                return this.qqField;
            }
            set {
                this.qqField = value;
            }
        }

        public string tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
            }
        }

        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }

        public string msn {
            get {
                return this.msnField;
            }
            set {
                this.msnField = value;
            }
        }

        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        public string postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }

        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        public string personalweb {
            get {
                return this.personalwebField;
            }
            set {
                this.personalwebField = value;
            }
        }

        public int kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }

        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }

        public int certype {
            get {
                return this.certypeField;
            }
            set {
                this.certypeField = value;
            }
        }

        public string cerno {
            get {
                return this.cernoField;
            }
            set {
                this.cernoField = value;
            }
        }

        public string psdlk {
            get {
                return this.psdlkField;
            }
            set {
                this.psdlkField = value;
            }
        }

        public int countryid {
            get {
                return this.countryidField;
            }
            set {
                this.countryidField = value;
            }
        }

        public int provinceid {
            get {
                return this.provinceidField;
            }
            set {
                this.provinceidField = value;
            }
        }

        public int cityid {
            get {
                return this.cityidField;
            }
            set {
                this.cityidField = value;
            }
        }

        public int districtid {
            get {
                return this.districtidField;
            }
            set {
                this.districtidField = value;
            }
        }

        public int lognum {
            get {
                return this.lognumField;
            }
            set {
                this.lognumField = value;
            }
        }

        public System.DateTime addtime {
            get {
                return this.addtimeField;
            }
            set {
                this.addtimeField = value;
            }
        }

        public string OthLinkMan {
            get {
                return this.othLinkManField;
            }
            set {
                this.othLinkManField = value;
            }
        }

        public string OthTel {
            get {
                return this.othTelField;
            }
            set {
                this.othTelField = value;
            }
        }

        public int payway {
            get {
                return this.paywayField;
            }
            set {
                this.paywayField = value;
            }
        }

        public int deliverway {
            get {
                return this.deliverwayField;
            }
            set {
                this.deliverwayField = value;
            }
        }

        public string dlvremark {
            get {
                return this.dlvremarkField;
            }
            set {
                this.dlvremarkField = value;
            }
        }

        public System.DateTime lasttime {
            get {
                return this.lasttimeField;
            }
            set {
                this.lasttimeField = value;
            }
        }

        public string mcode {
            get {
                return this.mcodeField;
            }
            set {
                this.mcodeField = value;
            }
        }

        public string tjcode {
            get {
                return this.tjcodeField;
            }
            set {
                this.tjcodeField = value;
            }
        }

        public string schoolname {
            get {
                return this.schoolnameField;
            }
            set {
                this.schoolnameField = value;
            }
        }

        public bool ispayed {
            get {
                return this.ispayedField;
            }
            set {
                this.ispayedField = value;
            }
        }

        public double integral {
            get {
                return this.integralField;
            }
            set {
                this.integralField = value;
            }
        }

        public int isdelete {
            get {
                return this.isdeleteField;
            }
            set {
                this.isdeleteField = value;
            }
        }

        public bool isshow {
            get {
                return this.isshowField;
            }
            set {
                this.isshowField = value;
            }
        }

        public bool isplay {
            get {
                return this.isplayField;
            }
            set {
                this.isplayField = value;
            }
        }

        public bool wxhide {
            get {
                return this.wxhideField;
            }
            set {
                this.wxhideField = value;
            }
        }

        public bool IsEducationBureau {
            get {
                return this.isEducationBureauField;
            }
            set {
                this.isEducationBureauField = value;
            }
        }

        public bool IsOpenFree {
            get {
                return this.isOpenFreeField;
            }
            set {
                this.isOpenFreeField = value;
            }
        }

        public int PubData {
            get {
                return this.pubDataField;
            }
            set {
                this.pubDataField = value;
            }
        }

        public string WeiXinunionid {
            get {
                return this.weiXinunionidField;
            }
            set {
                this.weiXinunionidField = value;
            }
        }

        public string WeiXinopenid {
            get {
                return this.weiXinopenidField;
            }
            set {
                this.weiXinopenidField = value;
            }
        }

        public string WeiXinnickname {
            get {
                return this.weiXinnicknameField;
            }
            set {
                this.weiXinnicknameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class EnPFConfig {

        private string configKeyField;

        private bool value_BooleanField;

        private int value_Int32Field;

        private string value_StringField;

        private string remarkField;

        public string ConfigKey {
            get {
                return this.configKeyField;
            }
            set {
                this.configKeyField = value;
            }
        }

        public bool Value_Boolean {
            get {
                return this.value_BooleanField;
            }
            set {
                this.value_BooleanField = value;
            }
        }

        public int Value_Int32 {
            get {
                return this.value_Int32Field;
            }
            set {
                this.value_Int32Field = value;
            }
        }

        public string Value_String {
            get {
                return this.value_StringField;
            }
            set {
                this.value_StringField = value;
            }
        }

        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
    }
}
