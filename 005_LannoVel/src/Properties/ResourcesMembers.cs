namespace LannoVel.Properties {
    
    
    /// <summary>
    /// The images the code uses that Resources.Designer.cs does not hold; Resources.resx keeps a
    /// blank placeholder under each key.
    /// </summary>
    internal partial class Resources {
        
        internal static global::System.Drawing.Bitmap Arrows221 {
            get {
                object obj = ResourceManager.GetObject("Arrows221", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Arrows2212 {
            get {
                object obj = ResourceManager.GetObject("Arrows2212", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Arrows2213 {
            get {
                object obj = ResourceManager.GetObject("Arrows2213", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Arrows2215 {
            get {
                object obj = ResourceManager.GetObject("Arrows2215", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap barcode {
            get {
                object obj = ResourceManager.GetObject("barcode", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Bold_1 {
            get {
                object obj = ResourceManager.GetObject("Bold_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Bold_2 {
            get {
                object obj = ResourceManager.GetObject("Bold_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap counter {
            get {
                object obj = ResourceManager.GetObject("counter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap D143C720COIL4 {
            get {
                object obj = ResourceManager.GetObject("D143C720COIL4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ForwardOrder {
            get {
                object obj = ResourceManager.GetObject("ForwardOrder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ipexport {
            get {
                object obj = ResourceManager.GetObject("ipexport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Italic_1 {
            get {
                object obj = ResourceManager.GetObject("Italic_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Italic_2 {
            get {
                object obj = ResourceManager.GetObject("Italic_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap maxi_co_blk {
            get {
                object obj = ResourceManager.GetObject("maxi_co_blk", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap maxi_co_wht {
            get {
                object obj = ResourceManager.GetObject("maxi_co_wht", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NewLabel {
            get {
                object obj = ResourceManager.GetObject("NewLabel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap noimage {
            get {
                object obj = ResourceManager.GetObject("noimage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Printer {
            get {
                object obj = ResourceManager.GetObject("Printer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ReverseOrder {
            get {
                object obj = ResourceManager.GetObject("ReverseOrder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap text {
            get {
                object obj = ResourceManager.GetObject("text", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _1black {
            get {
                object obj = ResourceManager.GetObject("_1black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _2black {
            get {
                object obj = ResourceManager.GetObject("_2black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap u8V7yWKa0a() {
            object obj = ResourceManager.GetObject("u8V7yWKa0a", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap w7BvdQnCcu() {
            object obj = ResourceManager.GetObject("w7BvdQnCcu", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
}
