namespace LAN_802._1x_configurator.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LAN_802._1x_configurator.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up the EAP user credentials template (PEAP with MSCHAPv2).
        /// </summary>
        internal static string EapHostUserCredentials {
            get {
                return ResourceManager.GetString("EapHostUserCredentials");
            }
        }
        
        /// <summary>
        ///   Looks up the wired LAN profile (802.1X, PEAP with MSCHAPv2).
        /// </summary>
        internal static string EthernetProfile {
            get {
                return ResourceManager.GetString("EthernetProfile");
            }
        }
    }
}
