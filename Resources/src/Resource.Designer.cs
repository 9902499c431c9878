namespace Resources {
    /// <summary>
    ///   Класс ресурса со строгим типом для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Для добавления или удаления члена измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resource {
        internal Resource() {
        }
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Custom__ALLNOT__ {
            get {
                return ResourceManager.GetString("Custom__ALLNOT__", resourceCulture);
            }
        }
        
        public static string Custom__ATTNAME__ {
            get {
                return ResourceManager.GetString("Custom__ATTNAME__", resourceCulture);
            }
        }
        
        public static string Custom__AWL__ {
            get {
                return ResourceManager.GetString("Custom__AWL__", resourceCulture);
            }
        }
        
        public static string Custom__BDY__ {
            get {
                return ResourceManager.GetString("Custom__BDY__", resourceCulture);
            }
        }
        
        public static string Custom__BDYSBJ__ {
            get {
                return ResourceManager.GetString("Custom__BDYSBJ__", resourceCulture);
            }
        }
        
        public static string Custom__CHARSET__ {
            get {
                return ResourceManager.GetString("Custom__CHARSET__", resourceCulture);
            }
        }
        
        public static string Custom__EMLSIZE__ {
            get {
                return ResourceManager.GetString("Custom__EMLSIZE__", resourceCulture);
            }
        }
        
        public static string Custom__FILENAME__ {
            get {
                return ResourceManager.GetString("Custom__FILENAME__", resourceCulture);
            }
        }
        
        public static string Custom__HASATT__ {
            get {
                return ResourceManager.GetString("Custom__HASATT__", resourceCulture);
            }
        }
        
        public static string Custom__HASHTML__ {
            get {
                return ResourceManager.GetString("Custom__HASHTML__", resourceCulture);
            }
        }
        
        public static string Custom__HDRLIST__ {
            get {
                return ResourceManager.GetString("Custom__HDRLIST__", resourceCulture);
            }
        }
        
        public static string Custom__HELO__ {
            get {
                return ResourceManager.GetString("Custom__HELO__", resourceCulture);
            }
        }
        
        public static string Custom__IP__ {
            get {
                return ResourceManager.GetString("Custom__IP__", resourceCulture);
            }
        }
        
        public static string Custom__MAIL_FROM__ {
            get {
                return ResourceManager.GetString("Custom__MAIL_FROM__", resourceCulture);
            }
        }
        
        public static string Custom__MEDIA__ {
            get {
                return ResourceManager.GetString("Custom__MEDIA__", resourceCulture);
            }
        }
        
        public static string Custom__NOBDYTXT__ {
            get {
                return ResourceManager.GetString("Custom__NOBDYTXT__", resourceCulture);
            }
        }
        
        public static string Custom__PCL__ {
            get {
                return ResourceManager.GetString("Custom__PCL__", resourceCulture);
            }
        }
        
        public static string Custom__RCPT_TO__ {
            get {
                return ResourceManager.GetString("Custom__RCPT_TO__", resourceCulture);
            }
        }
        
        public static string Custom__RCVTIME__ {
            get {
                return ResourceManager.GetString("Custom__RCVTIME__", resourceCulture);
            }
        }
        
        public static string Custom__SCL__ {
            get {
                return ResourceManager.GetString("Custom__SCL__", resourceCulture);
            }
        }
        
        public static string Custom__SMTPFROM__ {
            get {
                return ResourceManager.GetString("Custom__SMTPFROM__", resourceCulture);
            }
        }
        
        public static string Custom__SMTPRCPT__ {
            get {
                return ResourceManager.GetString("Custom__SMTPRCPT__", resourceCulture);
            }
        }
        
        public static string Custom__TOTRCPT__ {
            get {
                return ResourceManager.GetString("Custom__TOTRCPT__", resourceCulture);
            }
        }

        public static string WDBVAL_OPER_ADD {
            get {
                return ResourceManager.GetString("WDBVAL_OPER_ADD", resourceCulture);
            }
        }
        
        public static string WDBVAL_OPER_SET {
            get {
                return ResourceManager.GetString("WDBVAL_OPER_SET", resourceCulture);
            }
        }
        
        public static string WDBVAL_OPER_SUB {
            get {
                return ResourceManager.GetString("WDBVAL_OPER_SUB", resourceCulture);
            }
        }
        
        public static string WDBVAL_SCL_BLACK {
            get {
                return ResourceManager.GetString("WDBVAL_SCL_BLACK", resourceCulture);
            }
        }
        
        public static string WDBVAL_SCL_DEF {
            get {
                return ResourceManager.GetString("WDBVAL_SCL_DEF", resourceCulture);
            }
        }
        
        public static string WDBVAL_SCL_UNPRC {
            get {
                return ResourceManager.GetString("WDBVAL_SCL_UNPRC", resourceCulture);
            }
        }
        
        public static string WDBVAL_SCL_WHITE {
            get {
                return ResourceManager.GetString("WDBVAL_SCL_WHITE", resourceCulture);
            }
        }
        
        public static string WDBVAL_TRUESCL_MAX {
            get {
                return ResourceManager.GetString("WDBVAL_TRUESCL_MAX", resourceCulture);
            }
        }
    }
}
