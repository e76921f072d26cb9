namespace Mix.Tool.ArchiveEditor.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mix.Tool.ArchiveEditor.Properties.Resources", typeof(Resources).Assembly);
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
        ///   "{0}" は入力ディレクトリに指定できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mes_NewProject_IllegalInputDirectory {
            get {
                return ResourceManager.GetString("Mes_NewProject_IllegalInputDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力ディレクトリ "{0}" が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mes_NewProject_InputDirectoryNotFound {
            get {
                return ResourceManager.GetString("Mes_NewProject_InputDirectoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ルートディレクトリ "{0}" が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mes_NewProject_RootDirectoryNotFound {
            get {
                return ResourceManager.GetString("Mes_NewProject_RootDirectoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイル "{0}" を開けませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mes_OpenProject_Failed {
            get {
                return ResourceManager.GetString("Mes_OpenProject_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイル "{0}" の入力ディレクトリ "{1}" が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mes_OpenProject_InputDirectoryNotFound {
            get {
                return ResourceManager.GetString("Mes_OpenProject_InputDirectoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイル "{0}" のルートディレクトリ "{1}" が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mes_OpenProject_RootDirectoryNotFound {
            get {
                return ResourceManager.GetString("Mes_OpenProject_RootDirectoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1.0.0.0 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Project_Version {
            get {
                return ResourceManager.GetString("Project_Version", resourceCulture);
            }
        }
    }
}
