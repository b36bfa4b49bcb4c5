/*
 * Exposes one application-scoped setting, a web service URL, through a shared settings instance,
 * reading it from the application's configuration or falling back to the declared default value
 * when none is configured.
 */
namespace CalsaDex.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        
        /// <summary>
        /// Synchronized wraps the new instance so reads from several threads go through one
        /// thread-safe object, created once when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default
        {
            get { Settings expr = defaultInstance; return expr; }
        }

        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/idsecureupdator/service.asmx")]
        public string IdentitySecure_IdSecureUpdater_IdSecureUpdaterService
        {
            get {
                // The indexer looks the value up by the property's own name, and the cast assumes
                // the stored value is a string.
                string expr = ((string)(this["IdentitySecure_IdSecureUpdater_IdSecureUpdaterService"]));
                return expr;
            }
        }
    }
}
