namespace TORBENOR.FB.ClientUI.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.11.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/TORBENOR.FB.Site.Service_EaseOKFB/WS/TSSSOSvc.asmx")]
        public string TORBENOR_FB_ClientUI_TSSSORef_TSSSOSvc
        {
            get
            {
                return ((string)(this["TORBENOR_FB_ClientUI_TSSSORef_TSSSOSvc"]));
            }
        }
    }
}
