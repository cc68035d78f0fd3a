namespace TORBENOR.FB.WSAdapter.ObnoTixWebRef {
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class KeyTextOfString {

        private string keyField;

        private string textField;

        public string Key {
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
    public partial class KeyTextOfBoolean {

        private bool keyField;

        private string textField;

        public bool Key {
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
    public partial class KeyTextOfDtUserInfo {

        private DtUserInfo keyField;

        private string textField;

        public DtUserInfo Key {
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
    public partial class DtLoginResult {

        private DtUserInfo userInfoField;

        private string errInfoField;

        private DtClientUpdateInfo clientUpdateInfoField;

        public DtUserInfo UserInfo {
            get {
                return this.userInfoField;
            }
            set {
                this.userInfoField = value;
            }
        }

        public string ErrInfo {
            get {
                return this.errInfoField;
            }
            set {
                this.errInfoField = value;
            }
        }

        public DtClientUpdateInfo ClientUpdateInfo {
            get {
                return this.clientUpdateInfoField;
            }
            set {
                this.clientUpdateInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class DtClientUpdateInfo {

        private UpdateState updateStateField;

        private string contentField;

        public UpdateState UpdateState {
            get {
                return this.updateStateField;
            }
            set {
                this.updateStateField = value;
            }
        }

        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public partial class DtUserInfo {

        private string userNoField;

        private string subSchoolField;

        private string schoolNameField;

        private int madfbIdField;

        private UserType userTypeField;

        private bool isLimitedField;

        private int leaveNumField;

        private bool isplayField;

        private string weiXinnicknameField;

        public string UserNo {
            get {
                return this.userNoField;
            }
            set {
                this.userNoField = value;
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

        public string SchoolName {
            get {
                return this.schoolNameField;
            }
            set {
                this.schoolNameField = value;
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

        public UserType UserType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }

        public bool IsLimited {
            get {
                return this.isLimitedField;
            }
            set {
                this.isLimitedField = value;
            }
        }

        public int LeaveNum {
            get {
                return this.leaveNumField;
            }
            set {
                this.leaveNumField = value;
            }
        }

        public bool Isplay {
            get {
                return this.isplayField;
            }
            set {
                this.isplayField = value;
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
    public partial class EnUserschools {

        private string subschoolField;

        private string contacterField;

        private string contacterTelephoneField;

        private string machineNamesField;

        public string subschool {
            get {
                return this.subschoolField;
            }
            set {
                this.subschoolField = value;
            }
        }

        public string Contacter {
            get {
                return this.contacterField;
            }
            set {
                this.contacterField = value;
            }
        }

        public string ContacterTelephone {
            get {
                return this.contacterTelephoneField;
            }
            set {
                this.contacterTelephoneField = value;
            }
        }

        public string MachineNames {
            get {
                return this.machineNamesField;
            }
            set {
                this.machineNamesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public enum UpdateState {

        None,

        Suggest,

        Force,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obnotix.cn")]
    public enum UserType {

        ExperienceUser,

        normal,

        member,

        vip,
    }
}
