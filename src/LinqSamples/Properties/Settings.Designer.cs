namespace LinqSamples.Properties {
    
    
    /// <summary>
    /// Application settings; LinqSamplesConnectionString is read from app.config's connectionStrings.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// SQL Server on this machine and its login, in the server's default database: CreateDB makes
        /// LinqSamples there, and the samples use it with AdventureWorks as their catalog.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=localhost;User ID=sa")]
        public string LinqSamplesConnectionString {
            get {
                return ((string)(this["LinqSamplesConnectionString"]));
            }
        }
    }
}
