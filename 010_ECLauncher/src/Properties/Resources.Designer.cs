namespace ECLauncher.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ECLauncher.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string LAUNCHER_TITLE {
            get {
                return ResourceManager.GetString("LAUNCHER_TITLE", resourceCulture);
            }
        }

        internal static string HELP_WHATS_NEW {
            get {
                return ResourceManager.GetString("HELP_WHATS_NEW", resourceCulture);
            }
        }

        internal static string HELP_OBTAVEX_TUTORIAL {
            get {
                return ResourceManager.GetString("HELP_OBTAVEX_TUTORIAL", resourceCulture);
            }
        }

        internal static string HELP_OBTAVEX {
            get {
                return ResourceManager.GetString("HELP_OBTAVEX", resourceCulture);
            }
        }

        internal static string HELP_LAUNCHER {
            get {
                return ResourceManager.GetString("HELP_LAUNCHER", resourceCulture);
            }
        }

        internal static string HELP_INSTALLATION {
            get {
                return ResourceManager.GetString("HELP_INSTALLATION", resourceCulture);
            }
        }

        internal static string HELP_PARTMODELER_TUTORIAL {
            get {
                return ResourceManager.GetString("HELP_PARTMODELER_TUTORIAL", resourceCulture);
            }
        }

        internal static string HELP_PARTMODELER {
            get {
                return ResourceManager.GetString("HELP_PARTMODELER", resourceCulture);
            }
        }

        internal static string HELP_LICENSING {
            get {
                return ResourceManager.GetString("HELP_LICENSING", resourceCulture);
            }
        }
    }
}
