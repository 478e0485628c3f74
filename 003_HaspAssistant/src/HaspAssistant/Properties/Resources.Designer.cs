namespace HaspAssistant.Properties {
    using System.Reflection;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HaspAssistant.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string sActivateCompany {
            get {
                return ResourceManager.GetString("sActivateCompany", resourceCulture);
            }
        }
        
        internal static string sActivateUser {
            get {
                return ResourceManager.GetString("sActivateUser", resourceCulture);
            }
        }
        
        internal static string sAuthorizeError {
            get {
                return ResourceManager.GetString("sAuthorizeError", resourceCulture);
            }
        }
        
        internal static string sConnectingElvoraId {
            get {
                return ResourceManager.GetString("sConnectingElvoraId", resourceCulture);
            }
        }
        
        internal static string sConnectingElvoraIdRequire {
            get {
                return ResourceManager.GetString("sConnectingElvoraIdRequire", resourceCulture);
            }
        }
        
        internal static string sConnectingLocalManager {
            get {
                return ResourceManager.GetString("sConnectingLocalManager", resourceCulture);
            }
        }
        
        internal static string sEnter {
            get {
                return ResourceManager.GetString("sEnter", resourceCulture);
            }
        }
        
        internal static string sEnterServerAddress {
            get {
                return ResourceManager.GetString("sEnterServerAddress", resourceCulture);
            }
        }
        
        internal static string sError {
            get {
                return ResourceManager.GetString("sError", resourceCulture);
            }
        }
        
        internal static string sExit {
            get {
                return ResourceManager.GetString("sExit", resourceCulture);
            }
        }
        
        internal static string sNotLocalLicences {
            get {
                return ResourceManager.GetString("sNotLocalLicences", resourceCulture);
            }
        }
        
        internal static string sPersonal {
            get {
                return ResourceManager.GetString("sPersonal", resourceCulture);
            }
        }
        
        internal static string sRequireLocalManager {
            get {
                return ResourceManager.GetString("sRequireLocalManager", resourceCulture);
            }
        }
    }
}
