namespace Mix.Tool.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mix.Tool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Tile {
            get {
                object obj = ResourceManager.GetObject("Tile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   中止(&amp;A) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_Abort {
            get {
                return ResourceManager.GetString("Str_Abort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_Cancel {
            get {
                return ResourceManager.GetString("Str_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無視(&amp;I) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_Ignore {
            get {
                return ResourceManager.GetString("Str_Ignore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   いいえ(&amp;N) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_No {
            get {
                return ResourceManager.GetString("Str_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_OK {
            get {
                return ResourceManager.GetString("Str_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再試行(&amp;R) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_Retry {
            get {
                return ResourceManager.GetString("Str_Retry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   はい(&amp;Y) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_Yes {
            get {
                return ResourceManager.GetString("Str_Yes", resourceCulture);
            }
        }
    }
}
