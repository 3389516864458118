namespace Service.Properties {
    /// <summary>
    /// 服务地址,程序的App.config中applicationSettings可改写
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSetting()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValue("http://127.0.0.1:18088/WebServiceForEight.asmx")]
        public string Service_ww_WebServiceForEight {
            get {
                return ((string)(this["Service_ww_WebServiceForEight"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSetting()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValue("http://127.0.0.1:18088/QuestionWebService.asmx")]
        public string Service_oqs_QuestionWebService {
            get {
                return ((string)(this["Service_oqs_QuestionWebService"]));
            }
        }
    }
}
