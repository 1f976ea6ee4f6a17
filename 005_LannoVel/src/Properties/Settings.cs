namespace LannoVel.Properties {
    
    
    /// <summary>
    /// The user's label, printer and print-count defaults that mainForm and LabelForm read at start
    /// and write back (Save) on close; saved per user.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int printspeed {
            get {
                return ((int)(this["printspeed"]));
            }
            set {
                this["printspeed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int printdarkness {
            get {
                return ((int)(this["printdarkness"]));
            }
            set {
                this["printdarkness"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public float labelwidth {
            get {
                return ((float)(this["labelwidth"]));
            }
            set {
                this["labelwidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public float labelheight {
            get {
                return ((float)(this["labelheight"]));
            }
            set {
                this["labelheight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool labelhavegap {
            get {
                return ((bool)(this["labelhavegap"]));
            }
            set {
                this["labelhavegap"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public float labelcolumngap {
            get {
                return ((float)(this["labelcolumngap"]));
            }
            set {
                this["labelcolumngap"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public float labelrowgap {
            get {
                return ((float)(this["labelrowgap"]));
            }
            set {
                this["labelrowgap"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int labelcolumnnum {
            get {
                return ((int)(this["labelcolumnnum"]));
            }
            set {
                this["labelcolumnnum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int labelrownum {
            get {
                return ((int)(this["labelrownum"]));
            }
            set {
                this["labelrownum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float leftoffset {
            get {
                return ((float)(this["leftoffset"]));
            }
            set {
                this["leftoffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float topoffset {
            get {
                return ((float)(this["topoffset"]));
            }
            set {
                this["topoffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float pageleftedges {
            get {
                return ((float)(this["pageleftedges"]));
            }
            set {
                this["pageleftedges"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float pagerightedges {
            get {
                return ((float)(this["pagerightedges"]));
            }
            set {
                this["pagerightedges"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int pagestartlocation {
            get {
                return ((int)(this["pagestartlocation"]));
            }
            set {
                this["pagestartlocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int pagelabelorder {
            get {
                return ((int)(this["pagelabelorder"]));
            }
            set {
                this["pagelabelorder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int printnum {
            get {
                return ((int)(this["printnum"]));
            }
            set {
                this["printnum"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int copynum {
            get {
                return ((int)(this["copynum"]));
            }
            set {
                this["copynum"] = value;
            }
        }
        
        /// <summary>The address CommonClass.CheckOnLine pings (App.config points runs at this machine).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("223.5.5.5")]
        public string onlinecheckaddress {
            get {
                return ((string)(this["onlinecheckaddress"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UsePrinterNoDriver {
            get {
                return ((bool)(this["UsePrinterNoDriver"]));
            }
            set {
                this["UsePrinterNoDriver"] = value;
            }
        }
    }
}
