namespace FlexGuiLauncher.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()] [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")] internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
    
        public Settings() {
        }

        public static Settings Default {
            get { return defaultInstance; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute("")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public string strFlexPath {
            get { return ((string)(this["strFlexPath"])); } set { this["strFlexPath"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute("")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public string strProjectPath {
            get { return ((string)(this["strProjectPath"])); } set { this["strProjectPath"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute("")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public string strTargetFile {
            get { return ((string)(this["strTargetFile"])); } set { this["strTargetFile"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute("-benchmark")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public string strFlexOption {
            get { return ((string)(this["strFlexOption"])); } set { this["strFlexOption"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute("")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public string strAsOpenExe {
            get { return ((string)(this["strAsOpenExe"])); } set { this["strAsOpenExe"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute("%fname")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public string strAsOpenParam {
            get { return ((string)(this["strAsOpenParam"])); } set { this["strAsOpenParam"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public global::System.Collections.Specialized.StringCollection pathHistory {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["pathHistory"])); } set { this["pathHistory"] = value; }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute(".\\template")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public string pathTemplate {
            get { return ((string)(this["pathTemplate"])); } 
        }

        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute("0, 0")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public global::System.Drawing.Size Size {
            get { return ((global::System.Drawing.Size)(this["Size"])); } set { this["Size"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute("0, 0")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public global::System.Drawing.Point Pos {
            get { return ((global::System.Drawing.Point)(this["Pos"])); } set { this["Pos"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()] [global::System.Configuration.DefaultSettingValueAttribute("0")] [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] public int SplitDistance {
            get { return ((int)(this["SplitDistance"])); } set { this["SplitDistance"] = value; }
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
