namespace BrowserPasswordChecker.SummaryReport {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class InternalSettings {
    
        private static ResourceManager resourceMan;
    
        private static System.Globalization.CultureInfo resourceCulture;

        internal InternalSettings() {
        }
    
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("BrowserPasswordChecker.SummaryReport.InternalSettings", typeof(InternalSettings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string IDS_ChartChrome {
            get {
                return ResourceManager.GetString("IDS_ChartChrome", resourceCulture);
            }
        }
    
        internal static string IDS_ChartEdge {
            get {
                return ResourceManager.GetString("IDS_ChartEdge", resourceCulture);
            }
        }

        internal static string IDS_ChartFirefox {
            get {
                return ResourceManager.GetString("IDS_ChartFirefox", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_AESKeysMissingColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_AESKeysMissingColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_ClearPasswordColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_ClearPasswordColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_DESEncryptionOnlyColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_DESEncryptionOnlyColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_EmptyPasswordColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_EmptyPasswordColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_LMHashColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_LMHashColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_NonUniquePasswordColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_NonUniquePasswordColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_PasswordNeverExpiresColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_PasswordNeverExpiresColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_PasswordNotRequiredColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_PasswordNotRequiredColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_PreAuthNotRequiredColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_PreAuthNotRequiredColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeaknessType_WeakPasswordColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeaknessType_WeakPasswordColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeakPassword_StrongPasswordColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeakPassword_StrongPasswordColor", resourceCulture);
            }
        }

        internal static string IDS_ChartWeakPassword_WeakPasswordColor {
            get {
                return ResourceManager.GetString("IDS_ChartWeakPassword_WeakPasswordColor", resourceCulture);
            }
        }

        internal static string IDS_Unprocessed {
            get {
                return ResourceManager.GetString("IDS_Unprocessed", resourceCulture);
            }
        }
    }
}
