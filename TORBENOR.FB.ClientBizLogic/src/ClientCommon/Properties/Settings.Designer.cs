namespace TORBENOR.FB.ClientCommon.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.11.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/TORBENOR.Web.WS_13/TORBENORServiceInfoQuerySvc.asmx")]
        public string TORBENOR_FB_ClientCommon_TORBENORServiceInfoQueryRef_TORBENORServiceInfoQuerySvc {
            get {
                return ((string)(this["TORBENOR_FB_ClientCommon_TORBENORServiceInfoQueryRef_TORBENORServiceInfoQuerySvc"]));
            }
        }
    }
}
