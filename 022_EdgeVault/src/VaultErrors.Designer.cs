namespace EdgeVault {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class VaultErrors {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VaultErrors() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EdgeVault.VaultErrors", typeof(VaultErrors).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string error0 {
            get {
                return ResourceManager.GetString("error0", resourceCulture);
            }
        }
        
        internal static string error100 {
            get {
                return ResourceManager.GetString("error100", resourceCulture);
            }
        }
        
        internal static string error1000 {
            get {
                return ResourceManager.GetString("error1000", resourceCulture);
            }
        }
        
        internal static string error1001 {
            get {
                return ResourceManager.GetString("error1001", resourceCulture);
            }
        }
        
        internal static string error1002 {
            get {
                return ResourceManager.GetString("error1002", resourceCulture);
            }
        }
        
        internal static string error1003 {
            get {
                return ResourceManager.GetString("error1003", resourceCulture);
            }
        }
        
        internal static string error1004 {
            get {
                return ResourceManager.GetString("error1004", resourceCulture);
            }
        }
        
        internal static string error1005 {
            get {
                return ResourceManager.GetString("error1005", resourceCulture);
            }
        }
        
        internal static string error1006 {
            get {
                return ResourceManager.GetString("error1006", resourceCulture);
            }
        }
        
        internal static string error1007 {
            get {
                return ResourceManager.GetString("error1007", resourceCulture);
            }
        }
        
        internal static string error1008 {
            get {
                return ResourceManager.GetString("error1008", resourceCulture);
            }
        }
        
        internal static string error1009 {
            get {
                return ResourceManager.GetString("error1009", resourceCulture);
            }
        }
        
        internal static string error1010 {
            get {
                return ResourceManager.GetString("error1010", resourceCulture);
            }
        }
        
        internal static string error1011 {
            get {
                return ResourceManager.GetString("error1011", resourceCulture);
            }
        }
        
        internal static string error1012 {
            get {
                return ResourceManager.GetString("error1012", resourceCulture);
            }
        }
        
        internal static string error1013 {
            get {
                return ResourceManager.GetString("error1013", resourceCulture);
            }
        }
        
        internal static string error1014 {
            get {
                return ResourceManager.GetString("error1014", resourceCulture);
            }
        }
        
        internal static string error1015 {
            get {
                return ResourceManager.GetString("error1015", resourceCulture);
            }
        }
        
        internal static string error1016 {
            get {
                return ResourceManager.GetString("error1016", resourceCulture);
            }
        }
        
        internal static string error1017 {
            get {
                return ResourceManager.GetString("error1017", resourceCulture);
            }
        }
        
        internal static string error1018 {
            get {
                return ResourceManager.GetString("error1018", resourceCulture);
            }
        }
        
        internal static string error1019 {
            get {
                return ResourceManager.GetString("error1019", resourceCulture);
            }
        }
        
        internal static string error102 {
            get {
                return ResourceManager.GetString("error102", resourceCulture);
            }
        }
        
        internal static string error1020 {
            get {
                return ResourceManager.GetString("error1020", resourceCulture);
            }
        }
        
        internal static string error1021 {
            get {
                return ResourceManager.GetString("error1021", resourceCulture);
            }
        }
        
        internal static string error1022 {
            get {
                return ResourceManager.GetString("error1022", resourceCulture);
            }
        }
        
        internal static string error1023 {
            get {
                return ResourceManager.GetString("error1023", resourceCulture);
            }
        }
        
        internal static string error1024 {
            get {
                return ResourceManager.GetString("error1024", resourceCulture);
            }
        }
        
        internal static string error1025 {
            get {
                return ResourceManager.GetString("error1025", resourceCulture);
            }
        }
        
        internal static string error1026 {
            get {
                return ResourceManager.GetString("error1026", resourceCulture);
            }
        }
        
        internal static string error1027 {
            get {
                return ResourceManager.GetString("error1027", resourceCulture);
            }
        }
        
        internal static string error1028 {
            get {
                return ResourceManager.GetString("error1028", resourceCulture);
            }
        }
        
        internal static string error1029 {
            get {
                return ResourceManager.GetString("error1029", resourceCulture);
            }
        }
        
        internal static string error1030 {
            get {
                return ResourceManager.GetString("error1030", resourceCulture);
            }
        }
        
        internal static string error1031 {
            get {
                return ResourceManager.GetString("error1031", resourceCulture);
            }
        }
        
        internal static string error1034 {
            get {
                return ResourceManager.GetString("error1034", resourceCulture);
            }
        }
        
        internal static string error1035 {
            get {
                return ResourceManager.GetString("error1035", resourceCulture);
            }
        }
        
        internal static string error1036 {
            get {
                return ResourceManager.GetString("error1036", resourceCulture);
            }
        }
        
        internal static string error1037 {
            get {
                return ResourceManager.GetString("error1037", resourceCulture);
            }
        }
        
        internal static string error1038 {
            get {
                return ResourceManager.GetString("error1038", resourceCulture);
            }
        }
        
        internal static string error1041 {
            get {
                return ResourceManager.GetString("error1041", resourceCulture);
            }
        }
        
        internal static string error1042 {
            get {
                return ResourceManager.GetString("error1042", resourceCulture);
            }
        }
        
        internal static string error1043 {
            get {
                return ResourceManager.GetString("error1043", resourceCulture);
            }
        }
        
        internal static string error1044 {
            get {
                return ResourceManager.GetString("error1044", resourceCulture);
            }
        }
        
        internal static string error1045 {
            get {
                return ResourceManager.GetString("error1045", resourceCulture);
            }
        }
        
        internal static string error1046 {
            get {
                return ResourceManager.GetString("error1046", resourceCulture);
            }
        }
        
        internal static string error1047 {
            get {
                return ResourceManager.GetString("error1047", resourceCulture);
            }
        }
        
        internal static string error1048 {
            get {
                return ResourceManager.GetString("error1048", resourceCulture);
            }
        }
        
        internal static string error1049 {
            get {
                return ResourceManager.GetString("error1049", resourceCulture);
            }
        }
        
        internal static string error1050 {
            get {
                return ResourceManager.GetString("error1050", resourceCulture);
            }
        }
        
        internal static string error1051 {
            get {
                return ResourceManager.GetString("error1051", resourceCulture);
            }
        }
        
        internal static string error1052 {
            get {
                return ResourceManager.GetString("error1052", resourceCulture);
            }
        }
        
        internal static string error1053 {
            get {
                return ResourceManager.GetString("error1053", resourceCulture);
            }
        }
        
        internal static string error1054 {
            get {
                return ResourceManager.GetString("error1054", resourceCulture);
            }
        }
        
        internal static string error1055 {
            get {
                return ResourceManager.GetString("error1055", resourceCulture);
            }
        }
        
        internal static string error1056 {
            get {
                return ResourceManager.GetString("error1056", resourceCulture);
            }
        }
        
        internal static string error1057 {
            get {
                return ResourceManager.GetString("error1057", resourceCulture);
            }
        }
        
        internal static string error1058 {
            get {
                return ResourceManager.GetString("error1058", resourceCulture);
            }
        }
        
        internal static string error1059 {
            get {
                return ResourceManager.GetString("error1059", resourceCulture);
            }
        }
        
        internal static string error106 {
            get {
                return ResourceManager.GetString("error106", resourceCulture);
            }
        }
        
        internal static string error1060 {
            get {
                return ResourceManager.GetString("error1060", resourceCulture);
            }
        }
        
        internal static string error1061 {
            get {
                return ResourceManager.GetString("error1061", resourceCulture);
            }
        }
        
        internal static string error1062 {
            get {
                return ResourceManager.GetString("error1062", resourceCulture);
            }
        }
        
        internal static string error1063 {
            get {
                return ResourceManager.GetString("error1063", resourceCulture);
            }
        }
        
        internal static string error1064 {
            get {
                return ResourceManager.GetString("error1064", resourceCulture);
            }
        }
        
        internal static string error1065 {
            get {
                return ResourceManager.GetString("error1065", resourceCulture);
            }
        }
        
        internal static string error1066 {
            get {
                return ResourceManager.GetString("error1066", resourceCulture);
            }
        }
        
        internal static string error1067 {
            get {
                return ResourceManager.GetString("error1067", resourceCulture);
            }
        }
        
        internal static string error1069 {
            get {
                return ResourceManager.GetString("error1069", resourceCulture);
            }
        }
        
        internal static string error1072 {
            get {
                return ResourceManager.GetString("error1072", resourceCulture);
            }
        }
        
        internal static string error1073 {
            get {
                return ResourceManager.GetString("error1073", resourceCulture);
            }
        }
        
        internal static string error1074 {
            get {
                return ResourceManager.GetString("error1074", resourceCulture);
            }
        }
        
        internal static string error1075 {
            get {
                return ResourceManager.GetString("error1075", resourceCulture);
            }
        }
        
        internal static string error1076 {
            get {
                return ResourceManager.GetString("error1076", resourceCulture);
            }
        }
        
        internal static string error1077 {
            get {
                return ResourceManager.GetString("error1077", resourceCulture);
            }
        }
        
        internal static string error1078 {
            get {
                return ResourceManager.GetString("error1078", resourceCulture);
            }
        }
        
        internal static string error1079 {
            get {
                return ResourceManager.GetString("error1079", resourceCulture);
            }
        }
        
        internal static string error108 {
            get {
                return ResourceManager.GetString("error108", resourceCulture);
            }
        }
        
        internal static string error1080 {
            get {
                return ResourceManager.GetString("error1080", resourceCulture);
            }
        }
        
        internal static string error1081 {
            get {
                return ResourceManager.GetString("error1081", resourceCulture);
            }
        }
        
        internal static string error1082 {
            get {
                return ResourceManager.GetString("error1082", resourceCulture);
            }
        }
        
        internal static string error1083 {
            get {
                return ResourceManager.GetString("error1083", resourceCulture);
            }
        }
        
        internal static string error1084 {
            get {
                return ResourceManager.GetString("error1084", resourceCulture);
            }
        }
        
        internal static string error1085 {
            get {
                return ResourceManager.GetString("error1085", resourceCulture);
            }
        }
        
        internal static string error1086 {
            get {
                return ResourceManager.GetString("error1086", resourceCulture);
            }
        }
        
        internal static string error1087 {
            get {
                return ResourceManager.GetString("error1087", resourceCulture);
            }
        }
        
        internal static string error1088 {
            get {
                return ResourceManager.GetString("error1088", resourceCulture);
            }
        }
        
        internal static string error1089 {
            get {
                return ResourceManager.GetString("error1089", resourceCulture);
            }
        }
        
        internal static string error109 {
            get {
                return ResourceManager.GetString("error109", resourceCulture);
            }
        }
        
        internal static string error1090 {
            get {
                return ResourceManager.GetString("error1090", resourceCulture);
            }
        }
        
        internal static string error1091 {
            get {
                return ResourceManager.GetString("error1091", resourceCulture);
            }
        }
        
        internal static string error1092 {
            get {
                return ResourceManager.GetString("error1092", resourceCulture);
            }
        }
        
        internal static string error1093 {
            get {
                return ResourceManager.GetString("error1093", resourceCulture);
            }
        }
        
        internal static string error1094 {
            get {
                return ResourceManager.GetString("error1094", resourceCulture);
            }
        }
        
        internal static string error1098 {
            get {
                return ResourceManager.GetString("error1098", resourceCulture);
            }
        }
        
        internal static string error1099 {
            get {
                return ResourceManager.GetString("error1099", resourceCulture);
            }
        }
        
        internal static string error1100 {
            get {
                return ResourceManager.GetString("error1100", resourceCulture);
            }
        }
        
        internal static string error1101 {
            get {
                return ResourceManager.GetString("error1101", resourceCulture);
            }
        }
        
        internal static string error1102 {
            get {
                return ResourceManager.GetString("error1102", resourceCulture);
            }
        }
        
        internal static string error1103 {
            get {
                return ResourceManager.GetString("error1103", resourceCulture);
            }
        }
        
        internal static string error1104 {
            get {
                return ResourceManager.GetString("error1104", resourceCulture);
            }
        }
        
        internal static string error1106 {
            get {
                return ResourceManager.GetString("error1106", resourceCulture);
            }
        }
        
        internal static string error1107 {
            get {
                return ResourceManager.GetString("error1107", resourceCulture);
            }
        }
        
        internal static string error1108 {
            get {
                return ResourceManager.GetString("error1108", resourceCulture);
            }
        }
        
        internal static string error1109 {
            get {
                return ResourceManager.GetString("error1109", resourceCulture);
            }
        }
        
        internal static string error111 {
            get {
                return ResourceManager.GetString("error111", resourceCulture);
            }
        }
        
        internal static string error1110 {
            get {
                return ResourceManager.GetString("error1110", resourceCulture);
            }
        }
        
        internal static string error1111 {
            get {
                return ResourceManager.GetString("error1111", resourceCulture);
            }
        }
        
        internal static string error1112 {
            get {
                return ResourceManager.GetString("error1112", resourceCulture);
            }
        }
        
        internal static string error1113 {
            get {
                return ResourceManager.GetString("error1113", resourceCulture);
            }
        }
        
        internal static string error1114 {
            get {
                return ResourceManager.GetString("error1114", resourceCulture);
            }
        }
        
        internal static string error1115 {
            get {
                return ResourceManager.GetString("error1115", resourceCulture);
            }
        }
        
        internal static string error1116 {
            get {
                return ResourceManager.GetString("error1116", resourceCulture);
            }
        }
        
        internal static string error1117 {
            get {
                return ResourceManager.GetString("error1117", resourceCulture);
            }
        }
        
        internal static string error1118 {
            get {
                return ResourceManager.GetString("error1118", resourceCulture);
            }
        }
        
        internal static string error1119 {
            get {
                return ResourceManager.GetString("error1119", resourceCulture);
            }
        }
        
        internal static string error1120 {
            get {
                return ResourceManager.GetString("error1120", resourceCulture);
            }
        }
        
        internal static string error1121 {
            get {
                return ResourceManager.GetString("error1121", resourceCulture);
            }
        }
        
        internal static string error1122 {
            get {
                return ResourceManager.GetString("error1122", resourceCulture);
            }
        }
        
        internal static string error1123 {
            get {
                return ResourceManager.GetString("error1123", resourceCulture);
            }
        }
        
        internal static string error1124 {
            get {
                return ResourceManager.GetString("error1124", resourceCulture);
            }
        }
        
        internal static string error1125 {
            get {
                return ResourceManager.GetString("error1125", resourceCulture);
            }
        }
        
        internal static string error1126 {
            get {
                return ResourceManager.GetString("error1126", resourceCulture);
            }
        }
        
        internal static string error1127 {
            get {
                return ResourceManager.GetString("error1127", resourceCulture);
            }
        }
        
        internal static string error1128 {
            get {
                return ResourceManager.GetString("error1128", resourceCulture);
            }
        }
        
        internal static string error1129 {
            get {
                return ResourceManager.GetString("error1129", resourceCulture);
            }
        }
        
        internal static string error1130 {
            get {
                return ResourceManager.GetString("error1130", resourceCulture);
            }
        }
        
        internal static string error1131 {
            get {
                return ResourceManager.GetString("error1131", resourceCulture);
            }
        }
        
        internal static string error1132 {
            get {
                return ResourceManager.GetString("error1132", resourceCulture);
            }
        }
        
        internal static string error1133 {
            get {
                return ResourceManager.GetString("error1133", resourceCulture);
            }
        }
        
        internal static string error1134 {
            get {
                return ResourceManager.GetString("error1134", resourceCulture);
            }
        }
        
        internal static string error1135 {
            get {
                return ResourceManager.GetString("error1135", resourceCulture);
            }
        }
        
        internal static string error1136 {
            get {
                return ResourceManager.GetString("error1136", resourceCulture);
            }
        }
        
        internal static string error114 {
            get {
                return ResourceManager.GetString("error114", resourceCulture);
            }
        }
        
        internal static string error1200 {
            get {
                return ResourceManager.GetString("error1200", resourceCulture);
            }
        }
        
        internal static string error130 {
            get {
                return ResourceManager.GetString("error130", resourceCulture);
            }
        }
        
        internal static string error1300 {
            get {
                return ResourceManager.GetString("error1300", resourceCulture);
            }
        }
        
        internal static string error1301 {
            get {
                return ResourceManager.GetString("error1301", resourceCulture);
            }
        }
        
        internal static string error1302 {
            get {
                return ResourceManager.GetString("error1302", resourceCulture);
            }
        }
        
        internal static string error1303 {
            get {
                return ResourceManager.GetString("error1303", resourceCulture);
            }
        }
        
        internal static string error1304 {
            get {
                return ResourceManager.GetString("error1304", resourceCulture);
            }
        }
        
        internal static string error1305 {
            get {
                return ResourceManager.GetString("error1305", resourceCulture);
            }
        }
        
        internal static string error1306 {
            get {
                return ResourceManager.GetString("error1306", resourceCulture);
            }
        }
        
        internal static string error1307 {
            get {
                return ResourceManager.GetString("error1307", resourceCulture);
            }
        }
        
        internal static string error1308 {
            get {
                return ResourceManager.GetString("error1308", resourceCulture);
            }
        }
        
        internal static string error1309 {
            get {
                return ResourceManager.GetString("error1309", resourceCulture);
            }
        }
        
        internal static string error131 {
            get {
                return ResourceManager.GetString("error131", resourceCulture);
            }
        }
        
        internal static string error1310 {
            get {
                return ResourceManager.GetString("error1310", resourceCulture);
            }
        }
        
        internal static string error1311 {
            get {
                return ResourceManager.GetString("error1311", resourceCulture);
            }
        }
        
        internal static string error1312 {
            get {
                return ResourceManager.GetString("error1312", resourceCulture);
            }
        }
        
        internal static string error1313 {
            get {
                return ResourceManager.GetString("error1313", resourceCulture);
            }
        }
        
        internal static string error1314 {
            get {
                return ResourceManager.GetString("error1314", resourceCulture);
            }
        }
        
        internal static string error1315 {
            get {
                return ResourceManager.GetString("error1315", resourceCulture);
            }
        }
        
        internal static string error1316 {
            get {
                return ResourceManager.GetString("error1316", resourceCulture);
            }
        }
        
        internal static string error1317 {
            get {
                return ResourceManager.GetString("error1317", resourceCulture);
            }
        }
        
        internal static string error1318 {
            get {
                return ResourceManager.GetString("error1318", resourceCulture);
            }
        }
        
        internal static string error1319 {
            get {
                return ResourceManager.GetString("error1319", resourceCulture);
            }
        }
        
        internal static string error132 {
            get {
                return ResourceManager.GetString("error132", resourceCulture);
            }
        }
        
        internal static string error1320 {
            get {
                return ResourceManager.GetString("error1320", resourceCulture);
            }
        }
        
        internal static string error1321 {
            get {
                return ResourceManager.GetString("error1321", resourceCulture);
            }
        }
        
        internal static string error1322 {
            get {
                return ResourceManager.GetString("error1322", resourceCulture);
            }
        }
        
        internal static string error1323 {
            get {
                return ResourceManager.GetString("error1323", resourceCulture);
            }
        }
        
        internal static string error1324 {
            get {
                return ResourceManager.GetString("error1324", resourceCulture);
            }
        }
        
        internal static string error1325 {
            get {
                return ResourceManager.GetString("error1325", resourceCulture);
            }
        }
        
        internal static string error1326 {
            get {
                return ResourceManager.GetString("error1326", resourceCulture);
            }
        }
        
        internal static string error1327 {
            get {
                return ResourceManager.GetString("error1327", resourceCulture);
            }
        }
        
        internal static string error1328 {
            get {
                return ResourceManager.GetString("error1328", resourceCulture);
            }
        }
        
        internal static string error1329 {
            get {
                return ResourceManager.GetString("error1329", resourceCulture);
            }
        }
        
        internal static string error133 {
            get {
                return ResourceManager.GetString("error133", resourceCulture);
            }
        }
        
        internal static string error1330 {
            get {
                return ResourceManager.GetString("error1330", resourceCulture);
            }
        }
        
        internal static string error1333 {
            get {
                return ResourceManager.GetString("error1333", resourceCulture);
            }
        }
        
        internal static string error1334 {
            get {
                return ResourceManager.GetString("error1334", resourceCulture);
            }
        }
        
        internal static string error1335 {
            get {
                return ResourceManager.GetString("error1335", resourceCulture);
            }
        }
        
        internal static string error1336 {
            get {
                return ResourceManager.GetString("error1336", resourceCulture);
            }
        }
        
        internal static string error1337 {
            get {
                return ResourceManager.GetString("error1337", resourceCulture);
            }
        }
        
        internal static string error1338 {
            get {
                return ResourceManager.GetString("error1338", resourceCulture);
            }
        }
        
        internal static string error1339 {
            get {
                return ResourceManager.GetString("error1339", resourceCulture);
            }
        }
        
        internal static string error134 {
            get {
                return ResourceManager.GetString("error134", resourceCulture);
            }
        }
        
        internal static string error1341 {
            get {
                return ResourceManager.GetString("error1341", resourceCulture);
            }
        }
        
        internal static string error1344 {
            get {
                return ResourceManager.GetString("error1344", resourceCulture);
            }
        }
        
        internal static string error1349 {
            get {
                return ResourceManager.GetString("error1349", resourceCulture);
            }
        }
        
        internal static string error1350 {
            get {
                return ResourceManager.GetString("error1350", resourceCulture);
            }
        }
        
        internal static string error1351 {
            get {
                return ResourceManager.GetString("error1351", resourceCulture);
            }
        }
        
        internal static string error1352 {
            get {
                return ResourceManager.GetString("error1352", resourceCulture);
            }
        }
        
        internal static string error1353 {
            get {
                return ResourceManager.GetString("error1353", resourceCulture);
            }
        }
        
        internal static string error1354 {
            get {
                return ResourceManager.GetString("error1354", resourceCulture);
            }
        }
        
        internal static string error1355 {
            get {
                return ResourceManager.GetString("error1355", resourceCulture);
            }
        }
        
        internal static string error1356 {
            get {
                return ResourceManager.GetString("error1356", resourceCulture);
            }
        }
        
        internal static string error1357 {
            get {
                return ResourceManager.GetString("error1357", resourceCulture);
            }
        }
        
        internal static string error1358 {
            get {
                return ResourceManager.GetString("error1358", resourceCulture);
            }
        }
        
        internal static string error1359 {
            get {
                return ResourceManager.GetString("error1359", resourceCulture);
            }
        }
        
        internal static string error1360 {
            get {
                return ResourceManager.GetString("error1360", resourceCulture);
            }
        }
        
        internal static string error1361 {
            get {
                return ResourceManager.GetString("error1361", resourceCulture);
            }
        }
        
        internal static string error1362 {
            get {
                return ResourceManager.GetString("error1362", resourceCulture);
            }
        }
        
        internal static string error1364 {
            get {
                return ResourceManager.GetString("error1364", resourceCulture);
            }
        }
        
        internal static string error1365 {
            get {
                return ResourceManager.GetString("error1365", resourceCulture);
            }
        }
        
        internal static string error1366 {
            get {
                return ResourceManager.GetString("error1366", resourceCulture);
            }
        }
        
        internal static string error1367 {
            get {
                return ResourceManager.GetString("error1367", resourceCulture);
            }
        }
        
        internal static string error1368 {
            get {
                return ResourceManager.GetString("error1368", resourceCulture);
            }
        }
        
        internal static string error1369 {
            get {
                return ResourceManager.GetString("error1369", resourceCulture);
            }
        }
        
        internal static string error137 {
            get {
                return ResourceManager.GetString("error137", resourceCulture);
            }
        }
        
        internal static string error1370 {
            get {
                return ResourceManager.GetString("error1370", resourceCulture);
            }
        }
        
        internal static string error1371 {
            get {
                return ResourceManager.GetString("error1371", resourceCulture);
            }
        }
        
        internal static string error1372 {
            get {
                return ResourceManager.GetString("error1372", resourceCulture);
            }
        }
        
        internal static string error1373 {
            get {
                return ResourceManager.GetString("error1373", resourceCulture);
            }
        }
        
        internal static string error1374 {
            get {
                return ResourceManager.GetString("error1374", resourceCulture);
            }
        }
        
        internal static string error1375 {
            get {
                return ResourceManager.GetString("error1375", resourceCulture);
            }
        }
        
        internal static string error1376 {
            get {
                return ResourceManager.GetString("error1376", resourceCulture);
            }
        }
        
        internal static string error1377 {
            get {
                return ResourceManager.GetString("error1377", resourceCulture);
            }
        }
        
        internal static string error1378 {
            get {
                return ResourceManager.GetString("error1378", resourceCulture);
            }
        }
        
        internal static string error1379 {
            get {
                return ResourceManager.GetString("error1379", resourceCulture);
            }
        }
        
        internal static string error138 {
            get {
                return ResourceManager.GetString("error138", resourceCulture);
            }
        }
        
        internal static string error1380 {
            get {
                return ResourceManager.GetString("error1380", resourceCulture);
            }
        }
        
        internal static string error1381 {
            get {
                return ResourceManager.GetString("error1381", resourceCulture);
            }
        }
        
        internal static string error1382 {
            get {
                return ResourceManager.GetString("error1382", resourceCulture);
            }
        }
        
        internal static string error1383 {
            get {
                return ResourceManager.GetString("error1383", resourceCulture);
            }
        }
        
        internal static string error1384 {
            get {
                return ResourceManager.GetString("error1384", resourceCulture);
            }
        }
        
        internal static string error1385 {
            get {
                return ResourceManager.GetString("error1385", resourceCulture);
            }
        }
        
        internal static string error1386 {
            get {
                return ResourceManager.GetString("error1386", resourceCulture);
            }
        }
        
        internal static string error1387 {
            get {
                return ResourceManager.GetString("error1387", resourceCulture);
            }
        }
        
        internal static string error1388 {
            get {
                return ResourceManager.GetString("error1388", resourceCulture);
            }
        }
        
        internal static string error1389 {
            get {
                return ResourceManager.GetString("error1389", resourceCulture);
            }
        }
        
        internal static string error139 {
            get {
                return ResourceManager.GetString("error139", resourceCulture);
            }
        }
        
        internal static string error1390 {
            get {
                return ResourceManager.GetString("error1390", resourceCulture);
            }
        }
        
        internal static string error1391 {
            get {
                return ResourceManager.GetString("error1391", resourceCulture);
            }
        }
        
        internal static string error1392 {
            get {
                return ResourceManager.GetString("error1392", resourceCulture);
            }
        }
        
        internal static string error1393 {
            get {
                return ResourceManager.GetString("error1393", resourceCulture);
            }
        }
        
        internal static string error1394 {
            get {
                return ResourceManager.GetString("error1394", resourceCulture);
            }
        }
        
        internal static string error1396 {
            get {
                return ResourceManager.GetString("error1396", resourceCulture);
            }
        }
        
        internal static string error1398 {
            get {
                return ResourceManager.GetString("error1398", resourceCulture);
            }
        }
        
        internal static string error1399 {
            get {
                return ResourceManager.GetString("error1399", resourceCulture);
            }
        }
        
        internal static string error140 {
            get {
                return ResourceManager.GetString("error140", resourceCulture);
            }
        }
        
        internal static string error1400 {
            get {
                return ResourceManager.GetString("error1400", resourceCulture);
            }
        }
        
        internal static string error1401 {
            get {
                return ResourceManager.GetString("error1401", resourceCulture);
            }
        }
        
        internal static string error1402 {
            get {
                return ResourceManager.GetString("error1402", resourceCulture);
            }
        }
        
        internal static string error1403 {
            get {
                return ResourceManager.GetString("error1403", resourceCulture);
            }
        }
        
        internal static string error1404 {
            get {
                return ResourceManager.GetString("error1404", resourceCulture);
            }
        }
        
        internal static string error1405 {
            get {
                return ResourceManager.GetString("error1405", resourceCulture);
            }
        }
        
        internal static string error1406 {
            get {
                return ResourceManager.GetString("error1406", resourceCulture);
            }
        }
        
        internal static string error1407 {
            get {
                return ResourceManager.GetString("error1407", resourceCulture);
            }
        }
        
        internal static string error1408 {
            get {
                return ResourceManager.GetString("error1408", resourceCulture);
            }
        }
        
        internal static string error1409 {
            get {
                return ResourceManager.GetString("error1409", resourceCulture);
            }
        }
        
        internal static string error1410 {
            get {
                return ResourceManager.GetString("error1410", resourceCulture);
            }
        }
        
        internal static string error1411 {
            get {
                return ResourceManager.GetString("error1411", resourceCulture);
            }
        }
        
        internal static string error1412 {
            get {
                return ResourceManager.GetString("error1412", resourceCulture);
            }
        }
        
        internal static string error1413 {
            get {
                return ResourceManager.GetString("error1413", resourceCulture);
            }
        }
        
        internal static string error1414 {
            get {
                return ResourceManager.GetString("error1414", resourceCulture);
            }
        }
        
        internal static string error1415 {
            get {
                return ResourceManager.GetString("error1415", resourceCulture);
            }
        }
        
        internal static string error1416 {
            get {
                return ResourceManager.GetString("error1416", resourceCulture);
            }
        }
        
        internal static string error1417 {
            get {
                return ResourceManager.GetString("error1417", resourceCulture);
            }
        }
        
        internal static string error1418 {
            get {
                return ResourceManager.GetString("error1418", resourceCulture);
            }
        }
        
        internal static string error1419 {
            get {
                return ResourceManager.GetString("error1419", resourceCulture);
            }
        }
        
        internal static string error142 {
            get {
                return ResourceManager.GetString("error142", resourceCulture);
            }
        }
        
        internal static string error1420 {
            get {
                return ResourceManager.GetString("error1420", resourceCulture);
            }
        }
        
        internal static string error1421 {
            get {
                return ResourceManager.GetString("error1421", resourceCulture);
            }
        }
        
        internal static string error1422 {
            get {
                return ResourceManager.GetString("error1422", resourceCulture);
            }
        }
        
        internal static string error1423 {
            get {
                return ResourceManager.GetString("error1423", resourceCulture);
            }
        }
        
        internal static string error1424 {
            get {
                return ResourceManager.GetString("error1424", resourceCulture);
            }
        }
        
        internal static string error1425 {
            get {
                return ResourceManager.GetString("error1425", resourceCulture);
            }
        }
        
        internal static string error1426 {
            get {
                return ResourceManager.GetString("error1426", resourceCulture);
            }
        }
        
        internal static string error1427 {
            get {
                return ResourceManager.GetString("error1427", resourceCulture);
            }
        }
        
        internal static string error1428 {
            get {
                return ResourceManager.GetString("error1428", resourceCulture);
            }
        }
        
        internal static string error1429 {
            get {
                return ResourceManager.GetString("error1429", resourceCulture);
            }
        }
        
        internal static string error143 {
            get {
                return ResourceManager.GetString("error143", resourceCulture);
            }
        }
        
        internal static string error1430 {
            get {
                return ResourceManager.GetString("error1430", resourceCulture);
            }
        }
        
        internal static string error1431 {
            get {
                return ResourceManager.GetString("error1431", resourceCulture);
            }
        }
        
        internal static string error1432 {
            get {
                return ResourceManager.GetString("error1432", resourceCulture);
            }
        }
        
        internal static string error1433 {
            get {
                return ResourceManager.GetString("error1433", resourceCulture);
            }
        }
        
        internal static string error1434 {
            get {
                return ResourceManager.GetString("error1434", resourceCulture);
            }
        }
        
        internal static string error1435 {
            get {
                return ResourceManager.GetString("error1435", resourceCulture);
            }
        }
        
        internal static string error1436 {
            get {
                return ResourceManager.GetString("error1436", resourceCulture);
            }
        }
        
        internal static string error1437 {
            get {
                return ResourceManager.GetString("error1437", resourceCulture);
            }
        }
        
        internal static string error144 {
            get {
                return ResourceManager.GetString("error144", resourceCulture);
            }
        }
        
        internal static string error1442 {
            get {
                return ResourceManager.GetString("error1442", resourceCulture);
            }
        }
        
        internal static string error1443 {
            get {
                return ResourceManager.GetString("error1443", resourceCulture);
            }
        }
        
        internal static string error1445 {
            get {
                return ResourceManager.GetString("error1445", resourceCulture);
            }
        }
        
        internal static string error1446 {
            get {
                return ResourceManager.GetString("error1446", resourceCulture);
            }
        }
        
        internal static string error1447 {
            get {
                return ResourceManager.GetString("error1447", resourceCulture);
            }
        }
        
        internal static string error1448 {
            get {
                return ResourceManager.GetString("error1448", resourceCulture);
            }
        }
        
        internal static string error146 {
            get {
                return ResourceManager.GetString("error146", resourceCulture);
            }
        }
        
        internal static string error147 {
            get {
                return ResourceManager.GetString("error147", resourceCulture);
            }
        }
        
        internal static string error148 {
            get {
                return ResourceManager.GetString("error148", resourceCulture);
            }
        }
        
        internal static string error150 {
            get {
                return ResourceManager.GetString("error150", resourceCulture);
            }
        }
        
        internal static string error1500 {
            get {
                return ResourceManager.GetString("error1500", resourceCulture);
            }
        }
        
        internal static string error1501 {
            get {
                return ResourceManager.GetString("error1501", resourceCulture);
            }
        }
        
        internal static string error1502 {
            get {
                return ResourceManager.GetString("error1502", resourceCulture);
            }
        }
        
        internal static string error1503 {
            get {
                return ResourceManager.GetString("error1503", resourceCulture);
            }
        }
        
        internal static string error1504 {
            get {
                return ResourceManager.GetString("error1504", resourceCulture);
            }
        }
        
        internal static string error1505 {
            get {
                return ResourceManager.GetString("error1505", resourceCulture);
            }
        }
        
        internal static string error1506 {
            get {
                return ResourceManager.GetString("error1506", resourceCulture);
            }
        }
        
        internal static string error1507 {
            get {
                return ResourceManager.GetString("error1507", resourceCulture);
            }
        }
        
        internal static string error1508 {
            get {
                return ResourceManager.GetString("error1508", resourceCulture);
            }
        }
        
        internal static string error1509 {
            get {
                return ResourceManager.GetString("error1509", resourceCulture);
            }
        }
        
        internal static string error1510 {
            get {
                return ResourceManager.GetString("error1510", resourceCulture);
            }
        }
        
        internal static string error1511 {
            get {
                return ResourceManager.GetString("error1511", resourceCulture);
            }
        }
        
        internal static string error1512 {
            get {
                return ResourceManager.GetString("error1512", resourceCulture);
            }
        }
        
        internal static string error1513 {
            get {
                return ResourceManager.GetString("error1513", resourceCulture);
            }
        }
        
        internal static string error1514 {
            get {
                return ResourceManager.GetString("error1514", resourceCulture);
            }
        }
        
        internal static string error1515 {
            get {
                return ResourceManager.GetString("error1515", resourceCulture);
            }
        }
        
        internal static string error152 {
            get {
                return ResourceManager.GetString("error152", resourceCulture);
            }
        }
        
        internal static string error1520 {
            get {
                return ResourceManager.GetString("error1520", resourceCulture);
            }
        }
        
        internal static string error1521 {
            get {
                return ResourceManager.GetString("error1521", resourceCulture);
            }
        }
        
        internal static string error1522 {
            get {
                return ResourceManager.GetString("error1522", resourceCulture);
            }
        }
        
        internal static string error1523 {
            get {
                return ResourceManager.GetString("error1523", resourceCulture);
            }
        }
        
        internal static string error1524 {
            get {
                return ResourceManager.GetString("error1524", resourceCulture);
            }
        }
        
        internal static string error1525 {
            get {
                return ResourceManager.GetString("error1525", resourceCulture);
            }
        }
        
        internal static string error1526 {
            get {
                return ResourceManager.GetString("error1526", resourceCulture);
            }
        }
        
        internal static string error1527 {
            get {
                return ResourceManager.GetString("error1527", resourceCulture);
            }
        }
        
        internal static string error1528 {
            get {
                return ResourceManager.GetString("error1528", resourceCulture);
            }
        }
        
        internal static string error1529 {
            get {
                return ResourceManager.GetString("error1529", resourceCulture);
            }
        }
        
        internal static string error153 {
            get {
                return ResourceManager.GetString("error153", resourceCulture);
            }
        }
        
        internal static string error1530 {
            get {
                return ResourceManager.GetString("error1530", resourceCulture);
            }
        }
        
        internal static string error1531 {
            get {
                return ResourceManager.GetString("error1531", resourceCulture);
            }
        }
        
        internal static string error1532 {
            get {
                return ResourceManager.GetString("error1532", resourceCulture);
            }
        }
        
        internal static string error1533 {
            get {
                return ResourceManager.GetString("error1533", resourceCulture);
            }
        }
        
        internal static string error1534 {
            get {
                return ResourceManager.GetString("error1534", resourceCulture);
            }
        }
        
        internal static string error1535 {
            get {
                return ResourceManager.GetString("error1535", resourceCulture);
            }
        }
        
        internal static string error1536 {
            get {
                return ResourceManager.GetString("error1536", resourceCulture);
            }
        }
        
        internal static string error1537 {
            get {
                return ResourceManager.GetString("error1537", resourceCulture);
            }
        }
        
        internal static string error1538 {
            get {
                return ResourceManager.GetString("error1538", resourceCulture);
            }
        }
        
        internal static string error1539 {
            get {
                return ResourceManager.GetString("error1539", resourceCulture);
            }
        }
        
        internal static string error154 {
            get {
                return ResourceManager.GetString("error154", resourceCulture);
            }
        }
        
        internal static string error1540 {
            get {
                return ResourceManager.GetString("error1540", resourceCulture);
            }
        }
        
        internal static string error1541 {
            get {
                return ResourceManager.GetString("error1541", resourceCulture);
            }
        }
        
        internal static string error1542 {
            get {
                return ResourceManager.GetString("error1542", resourceCulture);
            }
        }
        
        internal static string error1543 {
            get {
                return ResourceManager.GetString("error1543", resourceCulture);
            }
        }
        
        internal static string error1544 {
            get {
                return ResourceManager.GetString("error1544", resourceCulture);
            }
        }
        
        internal static string error1545 {
            get {
                return ResourceManager.GetString("error1545", resourceCulture);
            }
        }
        
        internal static string error1546 {
            get {
                return ResourceManager.GetString("error1546", resourceCulture);
            }
        }
        
        internal static string error1547 {
            get {
                return ResourceManager.GetString("error1547", resourceCulture);
            }
        }
        
        internal static string error1548 {
            get {
                return ResourceManager.GetString("error1548", resourceCulture);
            }
        }
        
        internal static string error1549 {
            get {
                return ResourceManager.GetString("error1549", resourceCulture);
            }
        }
        
        internal static string error155 {
            get {
                return ResourceManager.GetString("error155", resourceCulture);
            }
        }
        
        internal static string error1550 {
            get {
                return ResourceManager.GetString("error1550", resourceCulture);
            }
        }
        
        internal static string error1551 {
            get {
                return ResourceManager.GetString("error1551", resourceCulture);
            }
        }
        
        internal static string error1552 {
            get {
                return ResourceManager.GetString("error1552", resourceCulture);
            }
        }
        
        internal static string error1553 {
            get {
                return ResourceManager.GetString("error1553", resourceCulture);
            }
        }
        
        internal static string error1554 {
            get {
                return ResourceManager.GetString("error1554", resourceCulture);
            }
        }
        
        internal static string error1555 {
            get {
                return ResourceManager.GetString("error1555", resourceCulture);
            }
        }
        
        internal static string error157 {
            get {
                return ResourceManager.GetString("error157", resourceCulture);
            }
        }
        
        internal static string error158 {
            get {
                return ResourceManager.GetString("error158", resourceCulture);
            }
        }
        
        internal static string error160 {
            get {
                return ResourceManager.GetString("error160", resourceCulture);
            }
        }
        
        internal static string error1600 {
            get {
                return ResourceManager.GetString("error1600", resourceCulture);
            }
        }
        
        internal static string error1601 {
            get {
                return ResourceManager.GetString("error1601", resourceCulture);
            }
        }
        
        internal static string error1602 {
            get {
                return ResourceManager.GetString("error1602", resourceCulture);
            }
        }
        
        internal static string error1603 {
            get {
                return ResourceManager.GetString("error1603", resourceCulture);
            }
        }
        
        internal static string error1604 {
            get {
                return ResourceManager.GetString("error1604", resourceCulture);
            }
        }
        
        internal static string error1605 {
            get {
                return ResourceManager.GetString("error1605", resourceCulture);
            }
        }
        
        internal static string error1606 {
            get {
                return ResourceManager.GetString("error1606", resourceCulture);
            }
        }
        
        internal static string error1607 {
            get {
                return ResourceManager.GetString("error1607", resourceCulture);
            }
        }
        
        internal static string error1608 {
            get {
                return ResourceManager.GetString("error1608", resourceCulture);
            }
        }
        
        internal static string error1609 {
            get {
                return ResourceManager.GetString("error1609", resourceCulture);
            }
        }
        
        internal static string error1610 {
            get {
                return ResourceManager.GetString("error1610", resourceCulture);
            }
        }
        
        internal static string error1611 {
            get {
                return ResourceManager.GetString("error1611", resourceCulture);
            }
        }
        
        internal static string error1612 {
            get {
                return ResourceManager.GetString("error1612", resourceCulture);
            }
        }
        
        internal static string error1613 {
            get {
                return ResourceManager.GetString("error1613", resourceCulture);
            }
        }
        
        internal static string error1614 {
            get {
                return ResourceManager.GetString("error1614", resourceCulture);
            }
        }
        
        internal static string error1615 {
            get {
                return ResourceManager.GetString("error1615", resourceCulture);
            }
        }
        
        internal static string error1616 {
            get {
                return ResourceManager.GetString("error1616", resourceCulture);
            }
        }
        
        internal static string error1617 {
            get {
                return ResourceManager.GetString("error1617", resourceCulture);
            }
        }
        
        internal static string error1618 {
            get {
                return ResourceManager.GetString("error1618", resourceCulture);
            }
        }
        
        internal static string error1619 {
            get {
                return ResourceManager.GetString("error1619", resourceCulture);
            }
        }
        
        internal static string error1620 {
            get {
                return ResourceManager.GetString("error1620", resourceCulture);
            }
        }
        
        internal static string error1621 {
            get {
                return ResourceManager.GetString("error1621", resourceCulture);
            }
        }
        
        internal static string error1622 {
            get {
                return ResourceManager.GetString("error1622", resourceCulture);
            }
        }
        
        internal static string error1623 {
            get {
                return ResourceManager.GetString("error1623", resourceCulture);
            }
        }
        
        internal static string error1624 {
            get {
                return ResourceManager.GetString("error1624", resourceCulture);
            }
        }
        
        internal static string error1625 {
            get {
                return ResourceManager.GetString("error1625", resourceCulture);
            }
        }
        
        internal static string error1626 {
            get {
                return ResourceManager.GetString("error1626", resourceCulture);
            }
        }
        
        internal static string error1627 {
            get {
                return ResourceManager.GetString("error1627", resourceCulture);
            }
        }
        
        internal static string error1628 {
            get {
                return ResourceManager.GetString("error1628", resourceCulture);
            }
        }
        
        internal static string error1629 {
            get {
                return ResourceManager.GetString("error1629", resourceCulture);
            }
        }
        
        internal static string error1630 {
            get {
                return ResourceManager.GetString("error1630", resourceCulture);
            }
        }
        
        internal static string error1631 {
            get {
                return ResourceManager.GetString("error1631", resourceCulture);
            }
        }
        
        internal static string error1632 {
            get {
                return ResourceManager.GetString("error1632", resourceCulture);
            }
        }
        
        internal static string error1633 {
            get {
                return ResourceManager.GetString("error1633", resourceCulture);
            }
        }
        
        internal static string error1634 {
            get {
                return ResourceManager.GetString("error1634", resourceCulture);
            }
        }
        
        internal static string error1635 {
            get {
                return ResourceManager.GetString("error1635", resourceCulture);
            }
        }
        
        internal static string error1636 {
            get {
                return ResourceManager.GetString("error1636", resourceCulture);
            }
        }
        
        internal static string error1637 {
            get {
                return ResourceManager.GetString("error1637", resourceCulture);
            }
        }
        
        internal static string error1638 {
            get {
                return ResourceManager.GetString("error1638", resourceCulture);
            }
        }
        
        internal static string error1639 {
            get {
                return ResourceManager.GetString("error1639", resourceCulture);
            }
        }
        
        internal static string error164 {
            get {
                return ResourceManager.GetString("error164", resourceCulture);
            }
        }
        
        internal static string error1640 {
            get {
                return ResourceManager.GetString("error1640", resourceCulture);
            }
        }
        
        internal static string error1641 {
            get {
                return ResourceManager.GetString("error1641", resourceCulture);
            }
        }
        
        internal static string error1642 {
            get {
                return ResourceManager.GetString("error1642", resourceCulture);
            }
        }
        
        internal static string error1643 {
            get {
                return ResourceManager.GetString("error1643", resourceCulture);
            }
        }
        
        internal static string error1644 {
            get {
                return ResourceManager.GetString("error1644", resourceCulture);
            }
        }
        
        internal static string error1645 {
            get {
                return ResourceManager.GetString("error1645", resourceCulture);
            }
        }
        
        internal static string error1646 {
            get {
                return ResourceManager.GetString("error1646", resourceCulture);
            }
        }
        
        internal static string error1647 {
            get {
                return ResourceManager.GetString("error1647", resourceCulture);
            }
        }
        
        internal static string error1648 {
            get {
                return ResourceManager.GetString("error1648", resourceCulture);
            }
        }
        
        internal static string error1649 {
            get {
                return ResourceManager.GetString("error1649", resourceCulture);
            }
        }
        
        internal static string error165 {
            get {
                return ResourceManager.GetString("error165", resourceCulture);
            }
        }
        
        internal static string error1652 {
            get {
                return ResourceManager.GetString("error1652", resourceCulture);
            }
        }
        
        internal static string error1653 {
            get {
                return ResourceManager.GetString("error1653", resourceCulture);
            }
        }
        
        internal static string error1654 {
            get {
                return ResourceManager.GetString("error1654", resourceCulture);
            }
        }
        
        internal static string error1655 {
            get {
                return ResourceManager.GetString("error1655", resourceCulture);
            }
        }
        
        internal static string error1656 {
            get {
                return ResourceManager.GetString("error1656", resourceCulture);
            }
        }
        
        internal static string error1657 {
            get {
                return ResourceManager.GetString("error1657", resourceCulture);
            }
        }
        
        internal static string error1658 {
            get {
                return ResourceManager.GetString("error1658", resourceCulture);
            }
        }
        
        internal static string error1659 {
            get {
                return ResourceManager.GetString("error1659", resourceCulture);
            }
        }
        
        internal static string error1660 {
            get {
                return ResourceManager.GetString("error1660", resourceCulture);
            }
        }
        
        internal static string error1661 {
            get {
                return ResourceManager.GetString("error1661", resourceCulture);
            }
        }
        
        internal static string error1664 {
            get {
                return ResourceManager.GetString("error1664", resourceCulture);
            }
        }
        
        internal static string error1665 {
            get {
                return ResourceManager.GetString("error1665", resourceCulture);
            }
        }
        
        internal static string error1666 {
            get {
                return ResourceManager.GetString("error1666", resourceCulture);
            }
        }
        
        internal static string error1667 {
            get {
                return ResourceManager.GetString("error1667", resourceCulture);
            }
        }
        
        internal static string error1668 {
            get {
                return ResourceManager.GetString("error1668", resourceCulture);
            }
        }
        
        internal static string error1669 {
            get {
                return ResourceManager.GetString("error1669", resourceCulture);
            }
        }
        
        internal static string error167 {
            get {
                return ResourceManager.GetString("error167", resourceCulture);
            }
        }
        
        internal static string error1670 {
            get {
                return ResourceManager.GetString("error1670", resourceCulture);
            }
        }
        
        internal static string error1671 {
            get {
                return ResourceManager.GetString("error1671", resourceCulture);
            }
        }
        
        internal static string error1674 {
            get {
                return ResourceManager.GetString("error1674", resourceCulture);
            }
        }
        
        internal static string error1675 {
            get {
                return ResourceManager.GetString("error1675", resourceCulture);
            }
        }
        
        internal static string error1676 {
            get {
                return ResourceManager.GetString("error1676", resourceCulture);
            }
        }
        
        internal static string error1677 {
            get {
                return ResourceManager.GetString("error1677", resourceCulture);
            }
        }
        
        internal static string error1678 {
            get {
                return ResourceManager.GetString("error1678", resourceCulture);
            }
        }
        
        internal static string error1679 {
            get {
                return ResourceManager.GetString("error1679", resourceCulture);
            }
        }
        
        internal static string error1680 {
            get {
                return ResourceManager.GetString("error1680", resourceCulture);
            }
        }
        
        internal static string error1681 {
            get {
                return ResourceManager.GetString("error1681", resourceCulture);
            }
        }
        
        internal static string error1682 {
            get {
                return ResourceManager.GetString("error1682", resourceCulture);
            }
        }
        
        internal static string error1683 {
            get {
                return ResourceManager.GetString("error1683", resourceCulture);
            }
        }
        
        internal static string error1684 {
            get {
                return ResourceManager.GetString("error1684", resourceCulture);
            }
        }
        
        internal static string error1685 {
            get {
                return ResourceManager.GetString("error1685", resourceCulture);
            }
        }
        
        internal static string error1686 {
            get {
                return ResourceManager.GetString("error1686", resourceCulture);
            }
        }
        
        internal static string error1687 {
            get {
                return ResourceManager.GetString("error1687", resourceCulture);
            }
        }
        
        internal static string error1688 {
            get {
                return ResourceManager.GetString("error1688", resourceCulture);
            }
        }
        
        internal static string error1689 {
            get {
                return ResourceManager.GetString("error1689", resourceCulture);
            }
        }
        
        internal static string error1690 {
            get {
                return ResourceManager.GetString("error1690", resourceCulture);
            }
        }
        
        internal static string error1691 {
            get {
                return ResourceManager.GetString("error1691", resourceCulture);
            }
        }
        
        internal static string error171 {
            get {
                return ResourceManager.GetString("error171", resourceCulture);
            }
        }
        
        internal static string error173 {
            get {
                return ResourceManager.GetString("error173", resourceCulture);
            }
        }
        
        internal static string error174 {
            get {
                return ResourceManager.GetString("error174", resourceCulture);
            }
        }
        
        internal static string error175 {
            get {
                return ResourceManager.GetString("error175", resourceCulture);
            }
        }
        
        internal static string error176 {
            get {
                return ResourceManager.GetString("error176", resourceCulture);
            }
        }
        
        internal static string error179 {
            get {
                return ResourceManager.GetString("error179", resourceCulture);
            }
        }
        
        internal static string error180 {
            get {
                return ResourceManager.GetString("error180", resourceCulture);
            }
        }
        
        internal static string error1809 {
            get {
                return ResourceManager.GetString("error1809", resourceCulture);
            }
        }
        
        internal static string error1810 {
            get {
                return ResourceManager.GetString("error1810", resourceCulture);
            }
        }
        
        internal static string error1811 {
            get {
                return ResourceManager.GetString("error1811", resourceCulture);
            }
        }
        
        internal static string error1812 {
            get {
                return ResourceManager.GetString("error1812", resourceCulture);
            }
        }
        
        internal static string error1813 {
            get {
                return ResourceManager.GetString("error1813", resourceCulture);
            }
        }
        
        internal static string error1814 {
            get {
                return ResourceManager.GetString("error1814", resourceCulture);
            }
        }
        
        internal static string error1815 {
            get {
                return ResourceManager.GetString("error1815", resourceCulture);
            }
        }
        
        internal static string error1816 {
            get {
                return ResourceManager.GetString("error1816", resourceCulture);
            }
        }
        
        internal static string error1817 {
            get {
                return ResourceManager.GetString("error1817", resourceCulture);
            }
        }
        
        internal static string error1818 {
            get {
                return ResourceManager.GetString("error1818", resourceCulture);
            }
        }
        
        internal static string error1819 {
            get {
                return ResourceManager.GetString("error1819", resourceCulture);
            }
        }
        
        internal static string error1820 {
            get {
                return ResourceManager.GetString("error1820", resourceCulture);
            }
        }
        
        internal static string error1821 {
            get {
                return ResourceManager.GetString("error1821", resourceCulture);
            }
        }
        
        internal static string error1822 {
            get {
                return ResourceManager.GetString("error1822", resourceCulture);
            }
        }
        
        internal static string error1823 {
            get {
                return ResourceManager.GetString("error1823", resourceCulture);
            }
        }
        
        internal static string error1824 {
            get {
                return ResourceManager.GetString("error1824", resourceCulture);
            }
        }
        
        internal static string error1825 {
            get {
                return ResourceManager.GetString("error1825", resourceCulture);
            }
        }
        
        internal static string error1826 {
            get {
                return ResourceManager.GetString("error1826", resourceCulture);
            }
        }
        
        internal static string error1827 {
            get {
                return ResourceManager.GetString("error1827", resourceCulture);
            }
        }
        
        internal static string error1828 {
            get {
                return ResourceManager.GetString("error1828", resourceCulture);
            }
        }
        
        internal static string error1829 {
            get {
                return ResourceManager.GetString("error1829", resourceCulture);
            }
        }
        
        internal static string error1830 {
            get {
                return ResourceManager.GetString("error1830", resourceCulture);
            }
        }
        
        internal static string error1831 {
            get {
                return ResourceManager.GetString("error1831", resourceCulture);
            }
        }
        
        internal static string error1832 {
            get {
                return ResourceManager.GetString("error1832", resourceCulture);
            }
        }
        
        internal static string error1833 {
            get {
                return ResourceManager.GetString("error1833", resourceCulture);
            }
        }
        
        internal static string error1834 {
            get {
                return ResourceManager.GetString("error1834", resourceCulture);
            }
        }
        
        internal static string error1835 {
            get {
                return ResourceManager.GetString("error1835", resourceCulture);
            }
        }
        
        internal static string error1836 {
            get {
                return ResourceManager.GetString("error1836", resourceCulture);
            }
        }
        
        internal static string error185 {
            get {
                return ResourceManager.GetString("error185", resourceCulture);
            }
        }
        
        internal static string error186 {
            get {
                return ResourceManager.GetString("error186", resourceCulture);
            }
        }
        
        internal static string error187 {
            get {
                return ResourceManager.GetString("error187", resourceCulture);
            }
        }
        
        internal static string error188 {
            get {
                return ResourceManager.GetString("error188", resourceCulture);
            }
        }
        
        internal static string error189 {
            get {
                return ResourceManager.GetString("error189", resourceCulture);
            }
        }
        
        internal static string error190 {
            get {
                return ResourceManager.GetString("error190", resourceCulture);
            }
        }
        
        internal static string error191 {
            get {
                return ResourceManager.GetString("error191", resourceCulture);
            }
        }
        
        internal static string error192 {
            get {
                return ResourceManager.GetString("error192", resourceCulture);
            }
        }
        
        internal static string error193 {
            get {
                return ResourceManager.GetString("error193", resourceCulture);
            }
        }
        
        internal static string error194 {
            get {
                return ResourceManager.GetString("error194", resourceCulture);
            }
        }
        
        internal static string error196 {
            get {
                return ResourceManager.GetString("error196", resourceCulture);
            }
        }
        
        internal static string error197 {
            get {
                return ResourceManager.GetString("error197", resourceCulture);
            }
        }
        
        internal static string error198 {
            get {
                return ResourceManager.GetString("error198", resourceCulture);
            }
        }
        
        internal static string error199 {
            get {
                return ResourceManager.GetString("error199", resourceCulture);
            }
        }
        
        internal static string error200 {
            get {
                return ResourceManager.GetString("error200", resourceCulture);
            }
        }
        
        internal static string error2000 {
            get {
                return ResourceManager.GetString("error2000", resourceCulture);
            }
        }
        
        internal static string error2001 {
            get {
                return ResourceManager.GetString("error2001", resourceCulture);
            }
        }
        
        internal static string error2002 {
            get {
                return ResourceManager.GetString("error2002", resourceCulture);
            }
        }
        
        internal static string error2003 {
            get {
                return ResourceManager.GetString("error2003", resourceCulture);
            }
        }
        
        internal static string error201 {
            get {
                return ResourceManager.GetString("error201", resourceCulture);
            }
        }
        
        internal static string error2010 {
            get {
                return ResourceManager.GetString("error2010", resourceCulture);
            }
        }
        
        internal static string error2011 {
            get {
                return ResourceManager.GetString("error2011", resourceCulture);
            }
        }
        
        internal static string error2012 {
            get {
                return ResourceManager.GetString("error2012", resourceCulture);
            }
        }
        
        internal static string error2019 {
            get {
                return ResourceManager.GetString("error2019", resourceCulture);
            }
        }
        
        internal static string error2020 {
            get {
                return ResourceManager.GetString("error2020", resourceCulture);
            }
        }
        
        internal static string error2021 {
            get {
                return ResourceManager.GetString("error2021", resourceCulture);
            }
        }
        
        internal static string error2022 {
            get {
                return ResourceManager.GetString("error2022", resourceCulture);
            }
        }
        
        internal static string error2023 {
            get {
                return ResourceManager.GetString("error2023", resourceCulture);
            }
        }
        
        internal static string error2024 {
            get {
                return ResourceManager.GetString("error2024", resourceCulture);
            }
        }
        
        internal static string error2025 {
            get {
                return ResourceManager.GetString("error2025", resourceCulture);
            }
        }
        
        internal static string error2026 {
            get {
                return ResourceManager.GetString("error2026", resourceCulture);
            }
        }
        
        internal static string error2027 {
            get {
                return ResourceManager.GetString("error2027", resourceCulture);
            }
        }
        
        internal static string error2028 {
            get {
                return ResourceManager.GetString("error2028", resourceCulture);
            }
        }
        
        internal static string error2029 {
            get {
                return ResourceManager.GetString("error2029", resourceCulture);
            }
        }
        
        internal static string error203 {
            get {
                return ResourceManager.GetString("error203", resourceCulture);
            }
        }
        
        internal static string error2030 {
            get {
                return ResourceManager.GetString("error2030", resourceCulture);
            }
        }
        
        internal static string error2031 {
            get {
                return ResourceManager.GetString("error2031", resourceCulture);
            }
        }
        
        internal static string error2032 {
            get {
                return ResourceManager.GetString("error2032", resourceCulture);
            }
        }
        
        internal static string error2033 {
            get {
                return ResourceManager.GetString("error2033", resourceCulture);
            }
        }
        
        internal static string error2034 {
            get {
                return ResourceManager.GetString("error2034", resourceCulture);
            }
        }
        
        internal static string error2035 {
            get {
                return ResourceManager.GetString("error2035", resourceCulture);
            }
        }
        
        internal static string error2036 {
            get {
                return ResourceManager.GetString("error2036", resourceCulture);
            }
        }
        
        internal static string error2037 {
            get {
                return ResourceManager.GetString("error2037", resourceCulture);
            }
        }
        
        internal static string error2038 {
            get {
                return ResourceManager.GetString("error2038", resourceCulture);
            }
        }
        
        internal static string error2039 {
            get {
                return ResourceManager.GetString("error2039", resourceCulture);
            }
        }
        
        internal static string error204 {
            get {
                return ResourceManager.GetString("error204", resourceCulture);
            }
        }
        
        internal static string error2040 {
            get {
                return ResourceManager.GetString("error2040", resourceCulture);
            }
        }
        
        internal static string error2041 {
            get {
                return ResourceManager.GetString("error2041", resourceCulture);
            }
        }
        
        internal static string error2042 {
            get {
                return ResourceManager.GetString("error2042", resourceCulture);
            }
        }
        
        internal static string error2043 {
            get {
                return ResourceManager.GetString("error2043", resourceCulture);
            }
        }
        
        internal static string error2044 {
            get {
                return ResourceManager.GetString("error2044", resourceCulture);
            }
        }
        
        internal static string error2045 {
            get {
                return ResourceManager.GetString("error2045", resourceCulture);
            }
        }
        
        internal static string error205 {
            get {
                return ResourceManager.GetString("error205", resourceCulture);
            }
        }
        
        internal static string error2050 {
            get {
                return ResourceManager.GetString("error2050", resourceCulture);
            }
        }
        
        internal static string error2051 {
            get {
                return ResourceManager.GetString("error2051", resourceCulture);
            }
        }
        
        internal static string error2052 {
            get {
                return ResourceManager.GetString("error2052", resourceCulture);
            }
        }
        
        internal static string error2053 {
            get {
                return ResourceManager.GetString("error2053", resourceCulture);
            }
        }
        
        internal static string error2054 {
            get {
                return ResourceManager.GetString("error2054", resourceCulture);
            }
        }
        
        internal static string error2055 {
            get {
                return ResourceManager.GetString("error2055", resourceCulture);
            }
        }
        
        internal static string error2056 {
            get {
                return ResourceManager.GetString("error2056", resourceCulture);
            }
        }
        
        internal static string error2057 {
            get {
                return ResourceManager.GetString("error2057", resourceCulture);
            }
        }
        
        internal static string error2058 {
            get {
                return ResourceManager.GetString("error2058", resourceCulture);
            }
        }
        
        internal static string error2059 {
            get {
                return ResourceManager.GetString("error2059", resourceCulture);
            }
        }
        
        internal static string error2060 {
            get {
                return ResourceManager.GetString("error2060", resourceCulture);
            }
        }
        
        internal static string error2061 {
            get {
                return ResourceManager.GetString("error2061", resourceCulture);
            }
        }
        
        internal static string error2062 {
            get {
                return ResourceManager.GetString("error2062", resourceCulture);
            }
        }
        
        internal static string error2063 {
            get {
                return ResourceManager.GetString("error2063", resourceCulture);
            }
        }
        
        internal static string error2064 {
            get {
                return ResourceManager.GetString("error2064", resourceCulture);
            }
        }
        
        internal static string error2065 {
            get {
                return ResourceManager.GetString("error2065", resourceCulture);
            }
        }
        
        internal static string error2066 {
            get {
                return ResourceManager.GetString("error2066", resourceCulture);
            }
        }
        
        internal static string error2067 {
            get {
                return ResourceManager.GetString("error2067", resourceCulture);
            }
        }
        
        internal static string error2068 {
            get {
                return ResourceManager.GetString("error2068", resourceCulture);
            }
        }
        
        internal static string error2069 {
            get {
                return ResourceManager.GetString("error2069", resourceCulture);
            }
        }
        
        internal static string error207 {
            get {
                return ResourceManager.GetString("error207", resourceCulture);
            }
        }
        
        internal static string error2070 {
            get {
                return ResourceManager.GetString("error2070", resourceCulture);
            }
        }
        
        internal static string error2071 {
            get {
                return ResourceManager.GetString("error2071", resourceCulture);
            }
        }
        
        internal static string error2072 {
            get {
                return ResourceManager.GetString("error2072", resourceCulture);
            }
        }
        
        internal static string error2073 {
            get {
                return ResourceManager.GetString("error2073", resourceCulture);
            }
        }
        
        internal static string error2074 {
            get {
                return ResourceManager.GetString("error2074", resourceCulture);
            }
        }
        
        internal static string error2075 {
            get {
                return ResourceManager.GetString("error2075", resourceCulture);
            }
        }
        
        internal static string error2076 {
            get {
                return ResourceManager.GetString("error2076", resourceCulture);
            }
        }
        
        internal static string error2077 {
            get {
                return ResourceManager.GetString("error2077", resourceCulture);
            }
        }
        
        internal static string error2078 {
            get {
                return ResourceManager.GetString("error2078", resourceCulture);
            }
        }
        
        internal static string error2079 {
            get {
                return ResourceManager.GetString("error2079", resourceCulture);
            }
        }
        
        internal static string error208 {
            get {
                return ResourceManager.GetString("error208", resourceCulture);
            }
        }
        
        internal static string error211 {
            get {
                return ResourceManager.GetString("error211", resourceCulture);
            }
        }
        
        internal static string error212 {
            get {
                return ResourceManager.GetString("error212", resourceCulture);
            }
        }
        
        internal static string error213 {
            get {
                return ResourceManager.GetString("error213", resourceCulture);
            }
        }
        
        internal static string error214 {
            get {
                return ResourceManager.GetString("error214", resourceCulture);
            }
        }
        
        internal static string error215 {
            get {
                return ResourceManager.GetString("error215", resourceCulture);
            }
        }
        
        internal static string error216 {
            get {
                return ResourceManager.GetString("error216", resourceCulture);
            }
        }
        
        internal static string error222 {
            get {
                return ResourceManager.GetString("error222", resourceCulture);
            }
        }
        
        internal static string error223 {
            get {
                return ResourceManager.GetString("error223", resourceCulture);
            }
        }
        
        internal static string error224 {
            get {
                return ResourceManager.GetString("error224", resourceCulture);
            }
        }
        
        internal static string error226 {
            get {
                return ResourceManager.GetString("error226", resourceCulture);
            }
        }
        
        internal static string error227 {
            get {
                return ResourceManager.GetString("error227", resourceCulture);
            }
        }
        
        internal static string error228 {
            get {
                return ResourceManager.GetString("error228", resourceCulture);
            }
        }
        
        internal static string error230 {
            get {
                return ResourceManager.GetString("error230", resourceCulture);
            }
        }
        
        internal static string error231 {
            get {
                return ResourceManager.GetString("error231", resourceCulture);
            }
        }
        
        internal static string error232 {
            get {
                return ResourceManager.GetString("error232", resourceCulture);
            }
        }
        
        internal static string error233 {
            get {
                return ResourceManager.GetString("error233", resourceCulture);
            }
        }
        
        internal static string error234 {
            get {
                return ResourceManager.GetString("error234", resourceCulture);
            }
        }
        
        internal static string error236 {
            get {
                return ResourceManager.GetString("error236", resourceCulture);
            }
        }
        
        internal static string error237 {
            get {
                return ResourceManager.GetString("error237", resourceCulture);
            }
        }
        
        internal static string error238 {
            get {
                return ResourceManager.GetString("error238", resourceCulture);
            }
        }
        
        internal static string error239 {
            get {
                return ResourceManager.GetString("error239", resourceCulture);
            }
        }
        
        internal static string error240 {
            get {
                return ResourceManager.GetString("error240", resourceCulture);
            }
        }
        
        internal static string error241 {
            get {
                return ResourceManager.GetString("error241", resourceCulture);
            }
        }
        
        internal static string error242 {
            get {
                return ResourceManager.GetString("error242", resourceCulture);
            }
        }
        
        internal static string error243 {
            get {
                return ResourceManager.GetString("error243", resourceCulture);
            }
        }
        
        internal static string error244 {
            get {
                return ResourceManager.GetString("error244", resourceCulture);
            }
        }
        
        internal static string error245 {
            get {
                return ResourceManager.GetString("error245", resourceCulture);
            }
        }
        
        internal static string error246 {
            get {
                return ResourceManager.GetString("error246", resourceCulture);
            }
        }
        
        internal static string error247 {
            get {
                return ResourceManager.GetString("error247", resourceCulture);
            }
        }
        
        internal static string error248 {
            get {
                return ResourceManager.GetString("error248", resourceCulture);
            }
        }
        
        internal static string error249 {
            get {
                return ResourceManager.GetString("error249", resourceCulture);
            }
        }
        
        internal static string error250 {
            get {
                return ResourceManager.GetString("error250", resourceCulture);
            }
        }
        
        internal static string error251 {
            get {
                return ResourceManager.GetString("error251", resourceCulture);
            }
        }
        
        internal static string error252 {
            get {
                return ResourceManager.GetString("error252", resourceCulture);
            }
        }
        
        internal static string error253 {
            get {
                return ResourceManager.GetString("error253", resourceCulture);
            }
        }
        
        internal static string error255 {
            get {
                return ResourceManager.GetString("error255", resourceCulture);
            }
        }
        
        internal static string error256 {
            get {
                return ResourceManager.GetString("error256", resourceCulture);
            }
        }
        
        internal static string error257 {
            get {
                return ResourceManager.GetString("error257", resourceCulture);
            }
        }
        
        internal static string error258 {
            get {
                return ResourceManager.GetString("error258", resourceCulture);
            }
        }
        
        internal static string error259 {
            get {
                return ResourceManager.GetString("error259", resourceCulture);
            }
        }
        
        internal static string error260 {
            get {
                return ResourceManager.GetString("error260", resourceCulture);
            }
        }
        
        internal static string error261 {
            get {
                return ResourceManager.GetString("error261", resourceCulture);
            }
        }
        
        internal static string error262 {
            get {
                return ResourceManager.GetString("error262", resourceCulture);
            }
        }
        
        internal static string error263 {
            get {
                return ResourceManager.GetString("error263", resourceCulture);
            }
        }
        
        internal static string error264 {
            get {
                return ResourceManager.GetString("error264", resourceCulture);
            }
        }
        
        internal static string error265 {
            get {
                return ResourceManager.GetString("error265", resourceCulture);
            }
        }
        
        internal static string error266 {
            get {
                return ResourceManager.GetString("error266", resourceCulture);
            }
        }
        
        internal static string error267 {
            get {
                return ResourceManager.GetString("error267", resourceCulture);
            }
        }
        
        internal static string error268 {
            get {
                return ResourceManager.GetString("error268", resourceCulture);
            }
        }
        
        internal static string error269 {
            get {
                return ResourceManager.GetString("error269", resourceCulture);
            }
        }
        
        internal static string error270 {
            get {
                return ResourceManager.GetString("error270", resourceCulture);
            }
        }
        
        internal static string error271 {
            get {
                return ResourceManager.GetString("error271", resourceCulture);
            }
        }
        
        internal static string error272 {
            get {
                return ResourceManager.GetString("error272", resourceCulture);
            }
        }
        
        internal static string error273 {
            get {
                return ResourceManager.GetString("error273", resourceCulture);
            }
        }
        
        internal static string error274 {
            get {
                return ResourceManager.GetString("error274", resourceCulture);
            }
        }
        
        internal static string error275 {
            get {
                return ResourceManager.GetString("error275", resourceCulture);
            }
        }
        
        internal static string error276 {
            get {
                return ResourceManager.GetString("error276", resourceCulture);
            }
        }
        
        internal static string error277 {
            get {
                return ResourceManager.GetString("error277", resourceCulture);
            }
        }
        
        internal static string error278 {
            get {
                return ResourceManager.GetString("error278", resourceCulture);
            }
        }
        
        internal static string error279 {
            get {
                return ResourceManager.GetString("error279", resourceCulture);
            }
        }
        
        internal static string error280 {
            get {
                return ResourceManager.GetString("error280", resourceCulture);
            }
        }
        
        internal static string error281 {
            get {
                return ResourceManager.GetString("error281", resourceCulture);
            }
        }
        
        internal static string error282 {
            get {
                return ResourceManager.GetString("error282", resourceCulture);
            }
        }
        
        internal static string error283 {
            get {
                return ResourceManager.GetString("error283", resourceCulture);
            }
        }
        
        internal static string error284 {
            get {
                return ResourceManager.GetString("error284", resourceCulture);
            }
        }
        
        internal static string error285 {
            get {
                return ResourceManager.GetString("error285", resourceCulture);
            }
        }
        
        internal static string error286 {
            get {
                return ResourceManager.GetString("error286", resourceCulture);
            }
        }
        
        internal static string error287 {
            get {
                return ResourceManager.GetString("error287", resourceCulture);
            }
        }
        
        internal static string error288 {
            get {
                return ResourceManager.GetString("error288", resourceCulture);
            }
        }
        
        internal static string error289 {
            get {
                return ResourceManager.GetString("error289", resourceCulture);
            }
        }
        
        internal static string error290 {
            get {
                return ResourceManager.GetString("error290", resourceCulture);
            }
        }
        
        internal static string error291 {
            get {
                return ResourceManager.GetString("error291", resourceCulture);
            }
        }
        
        internal static string error292 {
            get {
                return ResourceManager.GetString("error292", resourceCulture);
            }
        }
        
        internal static string error293 {
            get {
                return ResourceManager.GetString("error293", resourceCulture);
            }
        }
        
        internal static string error300 {
            get {
                return ResourceManager.GetString("error300", resourceCulture);
            }
        }
        
        internal static string error3002 {
            get {
                return ResourceManager.GetString("error3002", resourceCulture);
            }
        }
        
        internal static string error3003 {
            get {
                return ResourceManager.GetString("error3003", resourceCulture);
            }
        }
        
        internal static string error3004 {
            get {
                return ResourceManager.GetString("error3004", resourceCulture);
            }
        }
        
        internal static string error3005 {
            get {
                return ResourceManager.GetString("error3005", resourceCulture);
            }
        }
        
        internal static string error3006 {
            get {
                return ResourceManager.GetString("error3006", resourceCulture);
            }
        }
        
        internal static string error3007 {
            get {
                return ResourceManager.GetString("error3007", resourceCulture);
            }
        }
        
        internal static string error3008 {
            get {
                return ResourceManager.GetString("error3008", resourceCulture);
            }
        }
        
        internal static string error3009 {
            get {
                return ResourceManager.GetString("error3009", resourceCulture);
            }
        }
        
        internal static string error301 {
            get {
                return ResourceManager.GetString("error301", resourceCulture);
            }
        }
        
        internal static string error302 {
            get {
                return ResourceManager.GetString("error302", resourceCulture);
            }
        }
        
        internal static string error303 {
            get {
                return ResourceManager.GetString("error303", resourceCulture);
            }
        }
        
        internal static string error304 {
            get {
                return ResourceManager.GetString("error304", resourceCulture);
            }
        }
        
        internal static string error306 {
            get {
                return ResourceManager.GetString("error306", resourceCulture);
            }
        }
        
        internal static string error307 {
            get {
                return ResourceManager.GetString("error307", resourceCulture);
            }
        }
        
        internal static string error308 {
            get {
                return ResourceManager.GetString("error308", resourceCulture);
            }
        }
        
        internal static string error309 {
            get {
                return ResourceManager.GetString("error309", resourceCulture);
            }
        }
        
        internal static string error310 {
            get {
                return ResourceManager.GetString("error310", resourceCulture);
            }
        }
        
        internal static string error3100 {
            get {
                return ResourceManager.GetString("error3100", resourceCulture);
            }
        }
        
        internal static string error3101 {
            get {
                return ResourceManager.GetString("error3101", resourceCulture);
            }
        }
        
        internal static string error3102 {
            get {
                return ResourceManager.GetString("error3102", resourceCulture);
            }
        }
        
        internal static string error3103 {
            get {
                return ResourceManager.GetString("error3103", resourceCulture);
            }
        }
        
        internal static string error3104 {
            get {
                return ResourceManager.GetString("error3104", resourceCulture);
            }
        }
        
        internal static string error3105 {
            get {
                return ResourceManager.GetString("error3105", resourceCulture);
            }
        }
        
        internal static string error3106 {
            get {
                return ResourceManager.GetString("error3106", resourceCulture);
            }
        }
        
        internal static string error3107 {
            get {
                return ResourceManager.GetString("error3107", resourceCulture);
            }
        }
        
        internal static string error3108 {
            get {
                return ResourceManager.GetString("error3108", resourceCulture);
            }
        }
        
        internal static string error3109 {
            get {
                return ResourceManager.GetString("error3109", resourceCulture);
            }
        }
        
        internal static string error311 {
            get {
                return ResourceManager.GetString("error311", resourceCulture);
            }
        }
        
        internal static string error3110 {
            get {
                return ResourceManager.GetString("error3110", resourceCulture);
            }
        }
        
        internal static string error3111 {
            get {
                return ResourceManager.GetString("error3111", resourceCulture);
            }
        }
        
        internal static string error3115 {
            get {
                return ResourceManager.GetString("error3115", resourceCulture);
            }
        }
        
        internal static string error3116 {
            get {
                return ResourceManager.GetString("error3116", resourceCulture);
            }
        }
        
        internal static string error312 {
            get {
                return ResourceManager.GetString("error312", resourceCulture);
            }
        }
        
        internal static string error3120 {
            get {
                return ResourceManager.GetString("error3120", resourceCulture);
            }
        }
        
        internal static string error3121 {
            get {
                return ResourceManager.GetString("error3121", resourceCulture);
            }
        }
        
        internal static string error3122 {
            get {
                return ResourceManager.GetString("error3122", resourceCulture);
            }
        }
        
        internal static string error3123 {
            get {
                return ResourceManager.GetString("error3123", resourceCulture);
            }
        }
        
        internal static string error3124 {
            get {
                return ResourceManager.GetString("error3124", resourceCulture);
            }
        }
        
        internal static string error3125 {
            get {
                return ResourceManager.GetString("error3125", resourceCulture);
            }
        }
        
        internal static string error3126 {
            get {
                return ResourceManager.GetString("error3126", resourceCulture);
            }
        }
        
        internal static string error3127 {
            get {
                return ResourceManager.GetString("error3127", resourceCulture);
            }
        }
        
        internal static string error313 {
            get {
                return ResourceManager.GetString("error313", resourceCulture);
            }
        }
        
        internal static string error318 {
            get {
                return ResourceManager.GetString("error318", resourceCulture);
            }
        }
        
        internal static string error319 {
            get {
                return ResourceManager.GetString("error319", resourceCulture);
            }
        }
        
        internal static string error320 {
            get {
                return ResourceManager.GetString("error320", resourceCulture);
            }
        }
        
        internal static string error321 {
            get {
                return ResourceManager.GetString("error321", resourceCulture);
            }
        }
        
        internal static string error322 {
            get {
                return ResourceManager.GetString("error322", resourceCulture);
            }
        }
        
        internal static string error323 {
            get {
                return ResourceManager.GetString("error323", resourceCulture);
            }
        }
        
        internal static string error3300 {
            get {
                return ResourceManager.GetString("error3300", resourceCulture);
            }
        }
        
        internal static string error3304 {
            get {
                return ResourceManager.GetString("error3304", resourceCulture);
            }
        }
        
        internal static string error3306 {
            get {
                return ResourceManager.GetString("error3306", resourceCulture);
            }
        }
        
        internal static string error3307 {
            get {
                return ResourceManager.GetString("error3307", resourceCulture);
            }
        }
        
        internal static string error3308 {
            get {
                return ResourceManager.GetString("error3308", resourceCulture);
            }
        }
        
        internal static string error3309 {
            get {
                return ResourceManager.GetString("error3309", resourceCulture);
            }
        }
        
        internal static string error3310 {
            get {
                return ResourceManager.GetString("error3310", resourceCulture);
            }
        }
        
        internal static string error3311 {
            get {
                return ResourceManager.GetString("error3311", resourceCulture);
            }
        }
        
        internal static string error3312 {
            get {
                return ResourceManager.GetString("error3312", resourceCulture);
            }
        }
        
        internal static string error3313 {
            get {
                return ResourceManager.GetString("error3313", resourceCulture);
            }
        }
        
        internal static string error3314 {
            get {
                return ResourceManager.GetString("error3314", resourceCulture);
            }
        }
        
        internal static string error3315 {
            get {
                return ResourceManager.GetString("error3315", resourceCulture);
            }
        }
        
        internal static string error3316 {
            get {
                return ResourceManager.GetString("error3316", resourceCulture);
            }
        }
        
        internal static string error3320 {
            get {
                return ResourceManager.GetString("error3320", resourceCulture);
            }
        }
        
        internal static string error3321 {
            get {
                return ResourceManager.GetString("error3321", resourceCulture);
            }
        }
        
        internal static string error3322 {
            get {
                return ResourceManager.GetString("error3322", resourceCulture);
            }
        }
        
        internal static string error3330 {
            get {
                return ResourceManager.GetString("error3330", resourceCulture);
            }
        }
        
        internal static string error3331 {
            get {
                return ResourceManager.GetString("error3331", resourceCulture);
            }
        }
        
        internal static string error3333 {
            get {
                return ResourceManager.GetString("error3333", resourceCulture);
            }
        }
        
        internal static string error3334 {
            get {
                return ResourceManager.GetString("error3334", resourceCulture);
            }
        }
        
        internal static string error3335 {
            get {
                return ResourceManager.GetString("error3335", resourceCulture);
            }
        }
        
        internal static string error3336 {
            get {
                return ResourceManager.GetString("error3336", resourceCulture);
            }
        }
        
        internal static string error3337 {
            get {
                return ResourceManager.GetString("error3337", resourceCulture);
            }
        }
        
        internal static string error3338 {
            get {
                return ResourceManager.GetString("error3338", resourceCulture);
            }
        }
        
        internal static string error3339 {
            get {
                return ResourceManager.GetString("error3339", resourceCulture);
            }
        }
        
        internal static string error3340 {
            get {
                return ResourceManager.GetString("error3340", resourceCulture);
            }
        }
        
        internal static string error3341 {
            get {
                return ResourceManager.GetString("error3341", resourceCulture);
            }
        }
        
        internal static string error3342 {
            get {
                return ResourceManager.GetString("error3342", resourceCulture);
            }
        }
        
        internal static string error3343 {
            get {
                return ResourceManager.GetString("error3343", resourceCulture);
            }
        }
        
        internal static string error3344 {
            get {
                return ResourceManager.GetString("error3344", resourceCulture);
            }
        }
        
        internal static string error3345 {
            get {
                return ResourceManager.GetString("error3345", resourceCulture);
            }
        }
        
        internal static string error3346 {
            get {
                return ResourceManager.GetString("error3346", resourceCulture);
            }
        }
        
        internal static string error3500 {
            get {
                return ResourceManager.GetString("error3500", resourceCulture);
            }
        }
        
        internal static string error3501 {
            get {
                return ResourceManager.GetString("error3501", resourceCulture);
            }
        }
        
        internal static string error3502 {
            get {
                return ResourceManager.GetString("error3502", resourceCulture);
            }
        }
        
        internal static string error3503 {
            get {
                return ResourceManager.GetString("error3503", resourceCulture);
            }
        }
        
        internal static string error3504 {
            get {
                return ResourceManager.GetString("error3504", resourceCulture);
            }
        }
        
        internal static string error3505 {
            get {
                return ResourceManager.GetString("error3505", resourceCulture);
            }
        }
        
        internal static string error3506 {
            get {
                return ResourceManager.GetString("error3506", resourceCulture);
            }
        }
        
        internal static string error3507 {
            get {
                return ResourceManager.GetString("error3507", resourceCulture);
            }
        }
        
        internal static string error3508 {
            get {
                return ResourceManager.GetString("error3508", resourceCulture);
            }
        }
        
        internal static string error3509 {
            get {
                return ResourceManager.GetString("error3509", resourceCulture);
            }
        }
        
        internal static string error3510 {
            get {
                return ResourceManager.GetString("error3510", resourceCulture);
            }
        }
        
        internal static string error3511 {
            get {
                return ResourceManager.GetString("error3511", resourceCulture);
            }
        }
        
        internal static string error3512 {
            get {
                return ResourceManager.GetString("error3512", resourceCulture);
            }
        }
        
        internal static string error3513 {
            get {
                return ResourceManager.GetString("error3513", resourceCulture);
            }
        }
        
        internal static string error3514 {
            get {
                return ResourceManager.GetString("error3514", resourceCulture);
            }
        }
        
        internal static string error3515 {
            get {
                return ResourceManager.GetString("error3515", resourceCulture);
            }
        }
        
        internal static string error3516 {
            get {
                return ResourceManager.GetString("error3516", resourceCulture);
            }
        }
        
        internal static string error3517 {
            get {
                return ResourceManager.GetString("error3517", resourceCulture);
            }
        }
        
        internal static string error3518 {
            get {
                return ResourceManager.GetString("error3518", resourceCulture);
            }
        }
        
        internal static string error3519 {
            get {
                return ResourceManager.GetString("error3519", resourceCulture);
            }
        }
        
        internal static string error3700 {
            get {
                return ResourceManager.GetString("error3700", resourceCulture);
            }
        }
        
        internal static string error3701 {
            get {
                return ResourceManager.GetString("error3701", resourceCulture);
            }
        }
        
        internal static string error3702 {
            get {
                return ResourceManager.GetString("error3702", resourceCulture);
            }
        }
        
        internal static string error3703 {
            get {
                return ResourceManager.GetString("error3703", resourceCulture);
            }
        }
        
        internal static string error3704 {
            get {
                return ResourceManager.GetString("error3704", resourceCulture);
            }
        }
        
        internal static string error3705 {
            get {
                return ResourceManager.GetString("error3705", resourceCulture);
            }
        }
        
        internal static string error3706 {
            get {
                return ResourceManager.GetString("error3706", resourceCulture);
            }
        }
        
        internal static string error3707 {
            get {
                return ResourceManager.GetString("error3707", resourceCulture);
            }
        }
        
        internal static string error3708 {
            get {
                return ResourceManager.GetString("error3708", resourceCulture);
            }
        }
        
        internal static string error3709 {
            get {
                return ResourceManager.GetString("error3709", resourceCulture);
            }
        }
        
        internal static string error3710 {
            get {
                return ResourceManager.GetString("error3710", resourceCulture);
            }
        }
        
        internal static string error3900 {
            get {
                return ResourceManager.GetString("error3900", resourceCulture);
            }
        }
        
        internal static string error3901 {
            get {
                return ResourceManager.GetString("error3901", resourceCulture);
            }
        }
        
        internal static string error3902 {
            get {
                return ResourceManager.GetString("error3902", resourceCulture);
            }
        }
        
        internal static string error3903 {
            get {
                return ResourceManager.GetString("error3903", resourceCulture);
            }
        }
        
        internal static string error3904 {
            get {
                return ResourceManager.GetString("error3904", resourceCulture);
            }
        }
        
        internal static string error3905 {
            get {
                return ResourceManager.GetString("error3905", resourceCulture);
            }
        }
        
        internal static string error3906 {
            get {
                return ResourceManager.GetString("error3906", resourceCulture);
            }
        }
        
        internal static string error3907 {
            get {
                return ResourceManager.GetString("error3907", resourceCulture);
            }
        }
        
        internal static string error3908 {
            get {
                return ResourceManager.GetString("error3908", resourceCulture);
            }
        }
        
        internal static string error3909 {
            get {
                return ResourceManager.GetString("error3909", resourceCulture);
            }
        }
        
        internal static string error3910 {
            get {
                return ResourceManager.GetString("error3910", resourceCulture);
            }
        }
        
        internal static string error3911 {
            get {
                return ResourceManager.GetString("error3911", resourceCulture);
            }
        }
        
        internal static string error3912 {
            get {
                return ResourceManager.GetString("error3912", resourceCulture);
            }
        }
        
        internal static string error3913 {
            get {
                return ResourceManager.GetString("error3913", resourceCulture);
            }
        }
        
        internal static string error3914 {
            get {
                return ResourceManager.GetString("error3914", resourceCulture);
            }
        }
        
        internal static string error3915 {
            get {
                return ResourceManager.GetString("error3915", resourceCulture);
            }
        }
        
        internal static string error3916 {
            get {
                return ResourceManager.GetString("error3916", resourceCulture);
            }
        }
        
        internal static string error3917 {
            get {
                return ResourceManager.GetString("error3917", resourceCulture);
            }
        }
        
        internal static string error3918 {
            get {
                return ResourceManager.GetString("error3918", resourceCulture);
            }
        }
        
        internal static string error3919 {
            get {
                return ResourceManager.GetString("error3919", resourceCulture);
            }
        }
        
        internal static string error3920 {
            get {
                return ResourceManager.GetString("error3920", resourceCulture);
            }
        }
        
        internal static string error3921 {
            get {
                return ResourceManager.GetString("error3921", resourceCulture);
            }
        }
        
        internal static string error3922 {
            get {
                return ResourceManager.GetString("error3922", resourceCulture);
            }
        }
        
        internal static string error3923 {
            get {
                return ResourceManager.GetString("error3923", resourceCulture);
            }
        }
        
        internal static string error3924 {
            get {
                return ResourceManager.GetString("error3924", resourceCulture);
            }
        }
        
        internal static string error3925 {
            get {
                return ResourceManager.GetString("error3925", resourceCulture);
            }
        }
        
        internal static string error3926 {
            get {
                return ResourceManager.GetString("error3926", resourceCulture);
            }
        }
        
        internal static string error3929 {
            get {
                return ResourceManager.GetString("error3929", resourceCulture);
            }
        }
        
        internal static string error3930 {
            get {
                return ResourceManager.GetString("error3930", resourceCulture);
            }
        }
        
        internal static string error3931 {
            get {
                return ResourceManager.GetString("error3931", resourceCulture);
            }
        }
        
        internal static string error3932 {
            get {
                return ResourceManager.GetString("error3932", resourceCulture);
            }
        }
        
        internal static string error3933 {
            get {
                return ResourceManager.GetString("error3933", resourceCulture);
            }
        }
        
        internal static string error400 {
            get {
                return ResourceManager.GetString("error400", resourceCulture);
            }
        }
        
        internal static string error4000 {
            get {
                return ResourceManager.GetString("error4000", resourceCulture);
            }
        }
        
        internal static string error4001 {
            get {
                return ResourceManager.GetString("error4001", resourceCulture);
            }
        }
        
        internal static string error4002 {
            get {
                return ResourceManager.GetString("error4002", resourceCulture);
            }
        }
        
        internal static string error4003 {
            get {
                return ResourceManager.GetString("error4003", resourceCulture);
            }
        }
        
        internal static string error4004 {
            get {
                return ResourceManager.GetString("error4004", resourceCulture);
            }
        }
        
        internal static string error401 {
            get {
                return ResourceManager.GetString("error401", resourceCulture);
            }
        }
        
        internal static string error402 {
            get {
                return ResourceManager.GetString("error402", resourceCulture);
            }
        }
        
        internal static string error403 {
            get {
                return ResourceManager.GetString("error403", resourceCulture);
            }
        }
        
        internal static string error404 {
            get {
                return ResourceManager.GetString("error404", resourceCulture);
            }
        }
        
        internal static string error405 {
            get {
                return ResourceManager.GetString("error405", resourceCulture);
            }
        }
        
        internal static string error406 {
            get {
                return ResourceManager.GetString("error406", resourceCulture);
            }
        }
        
        internal static string error407 {
            get {
                return ResourceManager.GetString("error407", resourceCulture);
            }
        }
        
        internal static string error408 {
            get {
                return ResourceManager.GetString("error408", resourceCulture);
            }
        }
        
        internal static string error4400 {
            get {
                return ResourceManager.GetString("error4400", resourceCulture);
            }
        }
        
        internal static string error4401 {
            get {
                return ResourceManager.GetString("error4401", resourceCulture);
            }
        }
        
        internal static string error4402 {
            get {
                return ResourceManager.GetString("error4402", resourceCulture);
            }
        }
        
        internal static string error4403 {
            get {
                return ResourceManager.GetString("error4403", resourceCulture);
            }
        }
        
        internal static string error4405 {
            get {
                return ResourceManager.GetString("error4405", resourceCulture);
            }
        }
        
        internal static string error4406 {
            get {
                return ResourceManager.GetString("error4406", resourceCulture);
            }
        }
        
        internal static string error4407 {
            get {
                return ResourceManager.GetString("error4407", resourceCulture);
            }
        }
        
        internal static string error4408 {
            get {
                return ResourceManager.GetString("error4408", resourceCulture);
            }
        }
        
        internal static string error4410 {
            get {
                return ResourceManager.GetString("error4410", resourceCulture);
            }
        }
        
        internal static string error4411 {
            get {
                return ResourceManager.GetString("error4411", resourceCulture);
            }
        }
        
        internal static string error4412 {
            get {
                return ResourceManager.GetString("error4412", resourceCulture);
            }
        }
        
        internal static string error4413 {
            get {
                return ResourceManager.GetString("error4413", resourceCulture);
            }
        }
        
        internal static string error4414 {
            get {
                return ResourceManager.GetString("error4414", resourceCulture);
            }
        }
        
        internal static string error4415 {
            get {
                return ResourceManager.GetString("error4415", resourceCulture);
            }
        }
        
        internal static string error4416 {
            get {
                return ResourceManager.GetString("error4416", resourceCulture);
            }
        }
        
        internal static string error4417 {
            get {
                return ResourceManager.GetString("error4417", resourceCulture);
            }
        }
        
        internal static string error4418 {
            get {
                return ResourceManager.GetString("error4418", resourceCulture);
            }
        }
        
        internal static string error4419 {
            get {
                return ResourceManager.GetString("error4419", resourceCulture);
            }
        }
        
        internal static string error4420 {
            get {
                return ResourceManager.GetString("error4420", resourceCulture);
            }
        }
        
        internal static string error4421 {
            get {
                return ResourceManager.GetString("error4421", resourceCulture);
            }
        }
        
        internal static string error4422 {
            get {
                return ResourceManager.GetString("error4422", resourceCulture);
            }
        }
        
        internal static string error4423 {
            get {
                return ResourceManager.GetString("error4423", resourceCulture);
            }
        }
        
        internal static string error4424 {
            get {
                return ResourceManager.GetString("error4424", resourceCulture);
            }
        }
        
        internal static string error501 {
            get {
                return ResourceManager.GetString("error501", resourceCulture);
            }
        }
        
        internal static string error502 {
            get {
                return ResourceManager.GetString("error502", resourceCulture);
            }
        }
        
        internal static string error503 {
            get {
                return ResourceManager.GetString("error503", resourceCulture);
            }
        }
        
        internal static string error504 {
            get {
                return ResourceManager.GetString("error504", resourceCulture);
            }
        }
        
        internal static string error505 {
            get {
                return ResourceManager.GetString("error505", resourceCulture);
            }
        }
        
        internal static string error506 {
            get {
                return ResourceManager.GetString("error506", resourceCulture);
            }
        }
        
        internal static string error600 {
            get {
                return ResourceManager.GetString("error600", resourceCulture);
            }
        }
        
        internal static string error601 {
            get {
                return ResourceManager.GetString("error601", resourceCulture);
            }
        }
        
        internal static string error602 {
            get {
                return ResourceManager.GetString("error602", resourceCulture);
            }
        }
        
        internal static string error603 {
            get {
                return ResourceManager.GetString("error603", resourceCulture);
            }
        }
    }
}
