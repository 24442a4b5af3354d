namespace TormeRa.Properties {
    
    
    /// <summary>
    /// Preferencias del usuario que se recuerdan entre sesiones: carpetas y archivos de los
    /// reportes y la fuente de alimentos elegida en las búsquedas.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\")]
        public string RutaGuardadoReporte {
            get {
                return ((string)(this["RutaGuardadoReporte"]));
            }
            set {
                this["RutaGuardadoReporte"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\")]
        public string RutaReportesBloque {
            get {
                return ((string)(this["RutaReportesBloque"]));
            }
            set {
                this["RutaReportesBloque"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FuenteAlimentos {
            get {
                return ((string)(this["FuenteAlimentos"]));
            }
            set {
                this["FuenteAlimentos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ArchivoRemision {
            get {
                return ((string)(this["ArchivoRemision"]));
            }
            set {
                this["ArchivoRemision"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ArchivoConsolidado {
            get {
                return ((string)(this["ArchivoConsolidado"]));
            }
            set {
                this["ArchivoConsolidado"] = value;
            }
        }
    }
}
