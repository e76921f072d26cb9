namespace Mix.Tool.ModelEditor.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mix.Tool.ModelEditor.Properties.Resources", typeof(Resources).Assembly);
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
        ///   属性コレクション に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ATTR_COLLECTION {
            get {
                return ResourceManager.GetString("ATTR_COLLECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BallJoint {
            get {
                object obj = ResourceManager.GetObject("BallJoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BoxShape {
            get {
                object obj = ResourceManager.GetObject("BoxShape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CapsuleShape {
            get {
                object obj = ResourceManager.GetObject("CapsuleShape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Collider {
            get {
                object obj = ResourceManager.GetObject("Collider", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-16&quot;?&gt;
        ///   &lt;DockPanel FormatVersion=&quot;1.0&quot; DockLeftPortion=&quot;0.22&quot; DockRightPortion=&quot;0.3&quot; DockTopPortion=&quot;0.25&quot; DockBottomPortion=&quot;0.3&quot;&gt;
        ///     &lt;Contents Count=&quot;4&quot;&gt;
        ///       &lt;Content ID=&quot;0&quot; PersistString=&quot;Mix.Tool.ModelEditor.PreviewForm&quot; AutoHidePortion=&quot;0.25&quot; IsHidden=&quot;False&quot; IsFloat=&quot;False&quot; /&gt;
        ///       &lt;Content ID=&quot;1&quot; PersistString=&quot;Mix.Tool.ModelEditor.OutlinerForm&quot; AutoHidePortion=&quot;0.22&quot; IsHidden=&quot;False&quot; IsFloat=&quot;False&quot; /&gt;
        ///       &lt;Content ID=&quot;2&quot; PersistString=&quot;Mix.Tool.ModelEditor.AssetForm&quot; A [残りの文字列は切り詰められました] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string defMaterial_es {
            get {
                return ResourceManager.GetString("defMaterial_es", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-16&quot;?&gt;
        ///   &lt;DockPanel FormatVersion=&quot;1.0&quot; DockLeftPortion=&quot;0.22&quot; DockRightPortion=&quot;0.3&quot; DockTopPortion=&quot;0.25&quot; DockBottomPortion=&quot;0.3&quot;&gt;
        ///     &lt;Contents Count=&quot;4&quot;&gt;
        ///       &lt;Content ID=&quot;0&quot; PersistString=&quot;Mix.Tool.ModelEditor.PreviewForm&quot; AutoHidePortion=&quot;0.25&quot; IsHidden=&quot;False&quot; IsFloat=&quot;False&quot; /&gt;
        ///       &lt;Content ID=&quot;1&quot; PersistString=&quot;Mix.Tool.ModelEditor.MotionOutlinerForm&quot; AutoHidePortion=&quot;0.22&quot; IsHidden=&quot;False&quot; IsFloat=&quot;False&quot; /&gt;
        ///       &lt;Content ID=&quot;2&quot; PersistString=&quot;Mix.Tool.ModelEditor.Motion [残りの文字列は切り詰められました] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string defMotion_ObjectModel_es {
            get {
                return ResourceManager.GetString("defMotion_ObjectModel_es", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-16&quot;?&gt;
        ///   &lt;DockPanel FormatVersion=&quot;1.0&quot; DockLeftPortion=&quot;0.22&quot; DockRightPortion=&quot;0.3&quot; DockTopPortion=&quot;0.25&quot; DockBottomPortion=&quot;0.3&quot;&gt;
        ///     &lt;Contents Count=&quot;6&quot;&gt;
        ///       &lt;Content ID=&quot;0&quot; PersistString=&quot;Mix.Tool.ModelEditor.PreviewForm&quot; AutoHidePortion=&quot;0.25&quot; IsHidden=&quot;False&quot; IsFloat=&quot;False&quot; /&gt;
        ///       &lt;Content ID=&quot;1&quot; PersistString=&quot;Mix.Tool.ModelEditor.PhysicsMaterialEditorForm&quot; AutoHidePortion=&quot;0.25&quot; IsHidden=&quot;False&quot; IsFloat=&quot;False&quot; /&gt;
        ///       &lt;Content ID=&quot;2&quot; PersistString=&quot;Mix.Tool.ModelEditor [残りの文字列は切り詰められました] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string defPhysics_MapModel_es {
            get {
                return ResourceManager.GetString("defPhysics_MapModel_es", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-16&quot;?&gt;
        ///   &lt;DockPanel FormatVersion=&quot;1.0&quot; DockLeftPortion=&quot;0.22&quot; DockRightPortion=&quot;0.3&quot; DockTopPortion=&quot;0.25&quot; DockBottomPortion=&quot;0.3&quot;&gt;
        ///     &lt;Contents Count=&quot;9&quot;&gt;
        ///       &lt;Content ID=&quot;0&quot; PersistString=&quot;Mix.Tool.ModelEditor.PreviewForm&quot; AutoHidePortion=&quot;0.25&quot; IsHidden=&quot;False&quot; IsFloat=&quot;False&quot; /&gt;
        ///       &lt;Content ID=&quot;1&quot; PersistString=&quot;Mix.Tool.ModelEditor.PhysicsMaterialEditorForm&quot; AutoHidePortion=&quot;0.25&quot; IsHidden=&quot;False&quot; IsFloat=&quot;False&quot; /&gt;
        ///       &lt;Content ID=&quot;2&quot; PersistString=&quot;Mix.Tool.ModelEditor [残りの文字列は切り詰められました] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string defPhysics_ObjectModel_es {
            get {
                return ResourceManager.GetString("defPhysics_ObjectModel_es", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Directory {
            get {
                object obj = ResourceManager.GetObject("Directory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Disp_Bone {
            get {
                object obj = ResourceManager.GetObject("Disp_Bone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Disp_Collision {
            get {
                object obj = ResourceManager.GetObject("Disp_Collision", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Disp_FPS {
            get {
                object obj = ResourceManager.GetObject("Disp_FPS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Disp_Grid {
            get {
                object obj = ResourceManager.GetObject("Disp_Grid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Disp_Joint {
            get {
                object obj = ResourceManager.GetObject("Disp_Joint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Disp_Model {
            get {
                object obj = ResourceManager.GetObject("Disp_Model", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Disp_PC {
            get {
                object obj = ResourceManager.GetObject("Disp_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Disp_VV {
            get {
                object obj = ResourceManager.GetObject("Disp_VV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   BallJoint に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EN_BALL_JOINT {
            get {
                return ResourceManager.GetString("EN_BALL_JOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BoxShape に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EN_BOX_SHAPE {
            get {
                return ResourceManager.GetString("EN_BOX_SHAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CapsuleShape に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EN_CAPSULE_SHAPE {
            get {
                return ResourceManager.GetString("EN_CAPSULE_SHAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Character に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EN_CHARACTER {
            get {
                return ResourceManager.GetString("EN_CHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Collider に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EN_COLLIDER {
            get {
                return ResourceManager.GetString("EN_COLLIDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HingeJoint に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EN_HINGE_JOINT {
            get {
                return ResourceManager.GetString("EN_HINGE_JOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PointJoint に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EN_POINT_JOINT {
            get {
                return ResourceManager.GetString("EN_POINT_JOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SphereShape に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EN_SPHERE_SHAPE {
            get {
                return ResourceManager.GetString("EN_SPHERE_SHAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unknown に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EN_UNKNOWN {
            get {
                return ResourceManager.GetString("EN_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///     {0}のデータが正しくありません : {1} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_DGV_DATA_ERROR {
            get {
                return ResourceManager.GetString("ERROR_DGV_DATA_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名前が空か、ほかの行と重複しています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_OVERLAP_NAME {
            get {
                return ResourceManager.GetString("ERROR_OVERLAP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値が空か、ほかの行と重複しています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_OVERLAP_NUMBER {
            get {
                return ResourceManager.GetString("ERROR_OVERLAP_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EditStyle_Material.xml に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ES_FILE_MATERIAL {
            get {
                return ResourceManager.GetString("ES_FILE_MATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EditStyle_Motion.xml に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ES_FILE_MOTION {
            get {
                return ResourceManager.GetString("ES_FILE_MOTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EditStyle_Physics.xml に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ES_FILE_PHYSICS {
            get {
                return ResourceManager.GetString("ES_FILE_PHYSICS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたディレクトリは既に登録されています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EXISTS_DIR {
            get {
                return ResourceManager.GetString("EXISTS_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap File {
            get {
                object obj = ResourceManager.GetObject("File", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Log.txt に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILENAME_LOGTEXT {
            get {
                return ResourceManager.GetString("FILENAME_LOGTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap File_Clear {
            get {
                object obj = ResourceManager.GetObject("File_Clear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap File_Edit {
            get {
                object obj = ResourceManager.GetObject("File_Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   .mam に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_EXT_MAM {
            get {
                return ResourceManager.GetString("FILE_EXT_MAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   .mot に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_EXT_MOT {
            get {
                return ResourceManager.GetString("FILE_EXT_MOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   .mtl に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_EXT_MTL {
            get {
                return ResourceManager.GetString("FILE_EXT_MTL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   .mtm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_EXT_MTM {
            get {
                return ResourceManager.GetString("FILE_EXT_MTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   .mprj に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_EXT_PRJ {
            get {
                return ResourceManager.GetString("FILE_EXT_PRJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DDS ファイル (*.dds)|*.dds に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_DDS {
            get {
                return ResourceManager.GetString("FILE_FILTER_DDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FBX ファイル (*.fbx)|*.fbx|すべてのファイル (*.*)|*.* に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_INPUTMODEL {
            get {
                return ResourceManager.GetString("FILE_FILTER_INPUTMODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オブジェクトモデル ファイル (*.mam)|*.mam に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_MAM {
            get {
                return ResourceManager.GetString("FILE_FILTER_MAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モーション ファイル (*.mot)|*.mot に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_MOT {
            get {
                return ResourceManager.GetString("FILE_FILTER_MOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マテリアル ファイル (*.mtl)|*.mtl に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_MTL {
            get {
                return ResourceManager.GetString("FILE_FILTER_MTL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マップモデル ファイル (*.mtm)|*.mtm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_MTM {
            get {
                return ResourceManager.GetString("FILE_FILTER_MTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   物理データ ファイル (*.pdd)|*.pdd に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_PDD {
            get {
                return ResourceManager.GetString("FILE_FILTER_PDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画像ファイル (*.bmp;*.png;*.jpg;*.gif)|*.bmp;*.png;*.jpg;*.jpeg;*.gif に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_PM_IMAGE {
            get {
                return ResourceManager.GetString("FILE_FILTER_PM_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクト テンプレート ファイル (*.ptm)|*.ptm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_PTM {
            get {
                return ResourceManager.GetString("FILE_FILTER_PTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BMP ファイル (*.bmp)|*.bmp|DDS ファイル (*.dds)|*.dds|JPEG ファイル (*.jpg;*.jpeg)|*.jpg;*.jpeg|PNG ファイル (*.png)|*.png|TGA ファイル (*.tga)|*.tga|すべてのテクスチャ ファイル|*.bmp;*.dds;*.jpg;*.jpeg;*.png;*.tga に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_TEXTURE {
            get {
                return ResourceManager.GetString("FILE_FILTER_TEXTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap File_Save {
            get {
                object obj = ResourceManager.GetObject("File_Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap HingeJoint {
            get {
                object obj = ResourceManager.GetObject("HingeJoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   識別子コレクション に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IDENT_COLLECTION {
            get {
                return ResourceManager.GetString("IDENT_COLLECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルのフォーマットが正しくありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ILLEGAL_FILE_FORMAT {
            get {
                return ResourceManager.GetString("ILLEGAL_FILE_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FBX ( 3ds Max ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IMPORT_OPT_FBX_3DSMax {
            get {
                return ResourceManager.GetString("IMPORT_OPT_FBX_3DSMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FBX ( Maya ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IMPORT_OPT_FBX_Maya {
            get {
                return ResourceManager.GetString("IMPORT_OPT_FBX_Maya", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap InvisibleSelection {
            get {
                object obj = ResourceManager.GetObject("InvisibleSelection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   加算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_ADD {
            get {
                return ResourceManager.GetString("JP_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   異方性 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_ANISOTROPIC {
            get {
                return ResourceManager.GetString("JP_ANISOTROPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ボール に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_BALL {
            get {
                return ResourceManager.GetString("JP_BALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブリン - フォン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_BLINN_PHONG {
            get {
                return ResourceManager.GetString("JP_BLINN_PHONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ボックス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_BOX {
            get {
                return ResourceManager.GetString("JP_BOX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カプセル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_CAPSULE {
            get {
                return ResourceManager.GetString("JP_CAPSULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   クランプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_CLAMP {
            get {
                return ResourceManager.GetString("JP_CLAMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コライダー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_COLLIDER {
            get {
                return ResourceManager.GetString("JP_COLLIDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   クック - トランス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_COOK_TORRANCE {
            get {
                return ResourceManager.GetString("JP_COOK_TORRANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コピー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_COPY {
            get {
                return ResourceManager.GetString("JP_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デフォルト に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_DEFAULT {
            get {
                return ResourceManager.GetString("JP_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一括描画 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_DRAW_LUMP {
            get {
                return ResourceManager.GetString("JP_DRAW_LUMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポリゴン単位で描画 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_DRAW_POLYGON {
            get {
                return ResourceManager.GetString("JP_DRAW_POLYGON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フレネル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_FRESNEL {
            get {
                return ResourceManager.GetString("JP_FRESNEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ハーフランバート に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_HALF_LAMBERT {
            get {
                return ResourceManager.GetString("JP_HALF_LAMBERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヒンジ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_HINGE {
            get {
                return ResourceManager.GetString("JP_HINGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ジョイント エディタ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_JOINT_EDITOR {
            get {
                return ResourceManager.GetString("JP_JOINT_EDITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キネマティック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_KINEMATIC {
            get {
                return ResourceManager.GetString("JP_KINEMATIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ランバート に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_LAMBERT {
            get {
                return ResourceManager.GetString("JP_LAMBERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リニア に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_LINEAR {
            get {
                return ResourceManager.GetString("JP_LINEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   乗算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_MUL {
            get {
                return ResourceManager.GetString("JP_MUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_NONE {
            get {
                return ResourceManager.GetString("JP_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ノーマル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_NORMAL {
            get {
                return ResourceManager.GetString("JP_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_PHONG {
            get {
                return ResourceManager.GetString("JP_PHONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポイント に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_POINT {
            get {
                return ResourceManager.GetString("JP_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   屈折 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_REFRACTION {
            get {
                return ResourceManager.GetString("JP_REFRACTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リジッドボディ エディタ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_RIGID_BODY_EDITOR {
            get {
                return ResourceManager.GetString("JP_RIGID_BODY_EDITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スクリーン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_SCREEN {
            get {
                return ResourceManager.GetString("JP_SCREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   センサー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_SENSOR {
            get {
                return ResourceManager.GetString("JP_SENSOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シェードレス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_SHADELESS {
            get {
                return ResourceManager.GetString("JP_SHADELESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シェイプ エディタ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_SHAPE_EDITOR {
            get {
                return ResourceManager.GetString("JP_SHAPE_EDITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スフィア に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_SPHERE {
            get {
                return ResourceManager.GetString("JP_SPHERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スタティック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_STATIC {
            get {
                return ResourceManager.GetString("JP_STATIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   減算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_SUB {
            get {
                return ResourceManager.GetString("JP_SUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不明 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_UNKNOWN {
            get {
                return ResourceManager.GetString("JP_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UV 下 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_UV_DOWN {
            get {
                return ResourceManager.GetString("JP_UV_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UV 左 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_UV_LEFT {
            get {
                return ResourceManager.GetString("JP_UV_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UV 右 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_UV_RIGHT {
            get {
                return ResourceManager.GetString("JP_UV_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UV 上 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_UV_UP {
            get {
                return ResourceManager.GetString("JP_UV_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   水 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_WATER {
            get {
                return ResourceManager.GetString("JP_WATER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラップ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JP_WRAP {
            get {
                return ResourceManager.GetString("JP_WRAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap KinematicCharacter {
            get {
                object obj = ResourceManager.GetObject("KinematicCharacter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Material {
            get {
                object obj = ResourceManager.GetObject("Material", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MaterialDef {
            get {
                object obj = ResourceManager.GetObject("MaterialDef", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MaterialSlot {
            get {
                object obj = ResourceManager.GetObject("MaterialSlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Mesh_Solid {
            get {
                object obj = ResourceManager.GetObject("Mesh_Solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Mesh_Wireframe {
            get {
                object obj = ResourceManager.GetObject("Mesh_Wireframe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   コントローラーのモーションは未分類モーションに移動します。
        ///   コントローラーを削除しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MES_REMOVE_MOTION_CTRL_STR {
            get {
                return ResourceManager.GetString("MES_REMOVE_MOTION_CTRL_STR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Model_Jump {
            get {
                object obj = ResourceManager.GetObject("Model_Jump", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Model_ResetPose {
            get {
                object obj = ResourceManager.GetObject("Model_ResetPose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Model_RTRotation {
            get {
                object obj = ResourceManager.GetObject("Model_RTRotation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Model_RTRotation_Invalid {
            get {
                object obj = ResourceManager.GetObject("Model_RTRotation_Invalid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Model_RTTranslation {
            get {
                object obj = ResourceManager.GetObject("Model_RTTranslation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Model_RTTranslation_Invalid {
            get {
                object obj = ResourceManager.GetObject("Model_RTTranslation_Invalid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Motion {
            get {
                object obj = ResourceManager.GetObject("Motion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionBox {
            get {
                object obj = ResourceManager.GetObject("MotionBox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionController {
            get {
                object obj = ResourceManager.GetObject("MotionController", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionCurve {
            get {
                object obj = ResourceManager.GetObject("MotionCurve", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionCurve_Disable {
            get {
                object obj = ResourceManager.GetObject("MotionCurve_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionLoop {
            get {
                object obj = ResourceManager.GetObject("MotionLoop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionPause {
            get {
                object obj = ResourceManager.GetObject("MotionPause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionPlay {
            get {
                object obj = ResourceManager.GetObject("MotionPlay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionPlayer {
            get {
                object obj = ResourceManager.GetObject("MotionPlayer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionSeekTop {
            get {
                object obj = ResourceManager.GetObject("MotionSeekTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionSingle {
            get {
                object obj = ResourceManager.GetObject("MotionSingle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MotionStop {
            get {
                object obj = ResourceManager.GetObject("MotionStop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   モーション ミキサー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MOTION_MIXER_STR {
            get {
                return ResourceManager.GetString("MOTION_MIXER_STR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Motion_Run {
            get {
                object obj = ResourceManager.GetObject("Motion_Run", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   未分類モーション に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MOTION_UNA_STR {
            get {
                return ResourceManager.GetString("MOTION_UNA_STR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Node_Bone {
            get {
                object obj = ResourceManager.GetObject("Node_Bone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Node_Empty {
            get {
                object obj = ResourceManager.GetObject("Node_Empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Node_Mesh {
            get {
                object obj = ResourceManager.GetObject("Node_Mesh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Node_Mesh_Disable {
            get {
                object obj = ResourceManager.GetObject("Node_Mesh_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Node_Model {
            get {
                object obj = ResourceManager.GetObject("Node_Model", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap NoImage_16 {
            get {
                object obj = ResourceManager.GetObject("NoImage_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap NoImage_32 {
            get {
                object obj = ResourceManager.GetObject("NoImage_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   サポートされていないバージョンのファイルです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NOT_SUPPORT_VERSION_STR {
            get {
                return ResourceManager.GetString("NOT_SUPPORT_VERSION_STR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オブジェクトモデル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OUTPUT_MODEL_FMT_ACTOR {
            get {
                return ResourceManager.GetString("OUTPUT_MODEL_FMT_ACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マップモデル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OUTPUT_MODEL_FMT_TERRAIN {
            get {
                return ResourceManager.GetString("OUTPUT_MODEL_FMT_TERRAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   30 フレーム / 秒 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OUTPUT_MOT_TM_30 {
            get {
                return ResourceManager.GetString("OUTPUT_MOT_TM_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   60 フレーム / 秒 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OUTPUT_MOT_TM_60 {
            get {
                return ResourceManager.GetString("OUTPUT_MOT_TM_60", resourceCulture);
            }
        }
        
        /// <summary>
        ///   物理マテリアルを追加できませんでした。
        ///    に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PHYSICS_MATERIAL_ADD_ERROR {
            get {
                return ResourceManager.GetString("PHYSICS_MATERIAL_ADD_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PointJoint {
            get {
                object obj = ResourceManager.GetObject("PointJoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   物理データ ファイルを読み込めませんでした。
        ///    に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROJECT_DYNAMICS_LOAD_ERROR {
            get {
                return ResourceManager.GetString("PROJECT_DYNAMICS_LOAD_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   物理データ ファイルを保存できませんでした。
        ///    に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROJECT_DYNAMICS_SAVE_ERROR {
            get {
                return ResourceManager.GetString("PROJECT_DYNAMICS_SAVE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///     モーションが見つからないため、コントローラーへの移動に失敗 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROJECT_NOTFOUND_MOTION_FAILED_MOVE {
            get {
                return ResourceManager.GetString("PROJECT_NOTFOUND_MOTION_FAILED_MOVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開いているプロジェクトを閉じてから実行してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROJECT_NOT_DISPOSE_MES {
            get {
                return ResourceManager.GetString("PROJECT_NOT_DISPOSE_MES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テンプレート ファイルを開けませんでした。
        ///    に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROJECT_TEMPLATE_OPEN_ERROR {
            get {
                return ResourceManager.GetString("PROJECT_TEMPLATE_OPEN_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テンプレート ファイルを保存できませんでした。
        ///    に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROJECT_TEMPLATE_SAVE_ERROR {
            get {
                return ResourceManager.GetString("PROJECT_TEMPLATE_SAVE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PV_Camera {
            get {
                object obj = ResourceManager.GetObject("PV_Camera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PV_Cam_ResetD {
            get {
                object obj = ResourceManager.GetObject("PV_Cam_ResetD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PV_Cam_ResetR {
            get {
                object obj = ResourceManager.GetObject("PV_Cam_ResetR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PV_Cam_ResetT {
            get {
                object obj = ResourceManager.GetObject("PV_Cam_ResetT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PV_WS_Default {
            get {
                object obj = ResourceManager.GetObject("PV_WS_Default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PV_WS_Disable {
            get {
                object obj = ResourceManager.GetObject("PV_WS_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PV_WS_Ragdoll {
            get {
                object obj = ResourceManager.GetObject("PV_WS_Ragdoll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Restore {
            get {
                object obj = ResourceManager.GetObject("Restore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Sensor {
            get {
                object obj = ResourceManager.GetObject("Sensor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   データソースの指定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SPECIFIED_DATASRC {
            get {
                return ResourceManager.GetString("SPECIFIED_DATASRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SphereShape {
            get {
                object obj = ResourceManager.GetObject("SphereShape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-16&quot;?&gt;
        ///   &lt;DockPanel FormatVersion=&quot;1.0&quot; DockLeftPortion=&quot;0.22&quot; DockRightPortion=&quot;0.3&quot; DockTopPortion=&quot;0.25&quot; DockBottomPortion=&quot;0.3&quot;&gt;
        ///     &lt;Contents Count=&quot;1&quot;&gt;
        ///       &lt;Content ID=&quot;0&quot; PersistString=&quot;Mix.Tool.ModelEditor.PreviewForm&quot; AutoHidePortion=&quot;0.25&quot; IsHidden=&quot;False&quot; IsFloat=&quot;False&quot; /&gt;
        ///     &lt;/Contents&gt;
        ///     &lt;Panes Count=&quot;1&quot;&gt;
        ///       &lt;Pane ID=&quot;0&quot; DockState=&quot;Document&quot; ActiveContent=&quot;0&quot;&gt;
        ///         &lt;Contents Count=&quot;1&quot;&gt;
        ///           &lt;Content ID=&quot;0&quot; RefID=&quot;0&quot; /&gt;
        ///         &lt;/Contents&gt;
        ///       &lt;/Pane&gt;
        ///     &lt;/Panes&gt;
        ///     [残りの文字列は切り詰められました] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string startDocking {
            get {
                return ResourceManager.GetString("startDocking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モデル エディタ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TITLE {
            get {
                return ResourceManager.GetString("TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マテリアル エディタ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TITLE_MATERIAL_EDITOR {
            get {
                return ResourceManager.GetString("TITLE_MATERIAL_EDITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モーション エディタ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TITLE_MOTION_EDITOR {
            get {
                return ResourceManager.GetString("TITLE_MOTION_EDITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}から「{1}」を削除しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARNING_DGV_USER_DEL_ROW {
            get {
                return ResourceManager.GetString("WARNING_DGV_USER_DEL_ROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///     ジョイントの設定に失敗したため、既定値を使用します : Type[{0}] NodeName[{1}] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARNING_LOAD_JOINT {
            get {
                return ResourceManager.GetString("WARNING_LOAD_JOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///     キャラクターの設定に失敗したため、既定値を使用します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARNING_LOAD_KINEMATIC_CHARACTER {
            get {
                return ResourceManager.GetString("WARNING_LOAD_KINEMATIC_CHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///     シェイプの設定に失敗 : モデル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARNING_LOAD_SHAPE_MODEL {
            get {
                return ResourceManager.GetString("WARNING_LOAD_SHAPE_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///     シェイプの設定に失敗 : NodeName[{0}] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARNING_LOAD_SHAPE_NODE {
            get {
                return ResourceManager.GetString("WARNING_LOAD_SHAPE_NODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクト ファイル {0} は既に存在します。
        ///   上書きしますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARNING_PRJ_REWRITE {
            get {
                return ResourceManager.GetString("WARNING_PRJ_REWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Attribute に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_ATTRIBUTE {
            get {
                return ResourceManager.GetString("XML_PDD_ATTRIBUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Attributes に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_ATTRIBUTES {
            get {
                return ResourceManager.GetString("XML_PDD_ATTRIBUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Friction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_FRICTION {
            get {
                return ResourceManager.GetString("XML_PDD_FRICTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Identities に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_IDENTITIES {
            get {
                return ResourceManager.GetString("XML_PDD_IDENTITIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Identity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_IDENTITY {
            get {
                return ResourceManager.GetString("XML_PDD_IDENTITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ImageFilePath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_IMAGEFILEPATH {
            get {
                return ResourceManager.GetString("XML_PDD_IMAGEFILEPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_ITEM {
            get {
                return ResourceManager.GetString("XML_PDD_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_NAME {
            get {
                return ResourceManager.GetString("XML_PDD_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PhysicsMaterials に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_PHYSICS_MATERIALS {
            get {
                return ResourceManager.GetString("XML_PDD_PHYSICS_MATERIALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restitution に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_RESTITUTION {
            get {
                return ResourceManager.GetString("XML_PDD_RESTITUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PhysicsData に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_ROOT {
            get {
                return ResourceManager.GetString("XML_PDD_ROOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_VALUE {
            get {
                return ResourceManager.GetString("XML_PDD_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Version に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_VERSION {
            get {
                return ResourceManager.GetString("XML_PDD_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1.0.0 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PDD_VERSION_VALUE {
            get {
                return ResourceManager.GetString("XML_PDD_VERSION_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Active に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ACTIVE {
            get {
                return ResourceManager.GetString("XML_PRJ_ACTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Address に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ADDRESS {
            get {
                return ResourceManager.GetString("XML_PRJ_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AmbientColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_AMBIENT_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_AMBIENT_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AxisScale に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_AXIS_SCALE {
            get {
                return ResourceManager.GetString("XML_PRJ_AXIS_SCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Backculling に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BACKCULLING {
            get {
                return ResourceManager.GetString("XML_PRJ_BACKCULLING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BaseDepth に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BASE_DEPTH {
            get {
                return ResourceManager.GetString("XML_PRJ_BASE_DEPTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BaseName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BASE_NAME {
            get {
                return ResourceManager.GetString("XML_PRJ_BASE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Basic に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BASIC {
            get {
                return ResourceManager.GetString("XML_PRJ_BASIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BackgroundColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BG_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_BG_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BlendMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BLENDMODE {
            get {
                return ResourceManager.GetString("XML_PRJ_BLENDMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BlendRatio に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BLENDRATIO {
            get {
                return ResourceManager.GetString("XML_PRJ_BLENDRATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bone に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BONE {
            get {
                return ResourceManager.GetString("XML_PRJ_BONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BoneColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BONE_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_BONE_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BothLighting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BOTH_LIGHTING {
            get {
                return ResourceManager.GetString("XML_PRJ_BOTH_LIGHTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Box に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BOX {
            get {
                return ResourceManager.GetString("XML_PRJ_BOX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bump に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_BUMP {
            get {
                return ResourceManager.GetString("XML_PRJ_BUMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Camera に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_CAMERA {
            get {
                return ResourceManager.GetString("XML_PRJ_CAMERA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CameraFarClip に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_CAMERA_FC {
            get {
                return ResourceManager.GetString("XML_PRJ_CAMERA_FC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CameraFovY に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_CAMERA_FOVY {
            get {
                return ResourceManager.GetString("XML_PRJ_CAMERA_FOVY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CameraNearClip に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_CAMERA_NC {
            get {
                return ResourceManager.GetString("XML_PRJ_CAMERA_NC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Capsule に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_CAPSULE {
            get {
                return ResourceManager.GetString("XML_PRJ_CAPSULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cast に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_CAST {
            get {
                return ResourceManager.GetString("XML_PRJ_CAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CellSize に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_CELLSIZE {
            get {
                return ResourceManager.GetString("XML_PRJ_CELLSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CollisionDisabled に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_COLLISION_DISABLED {
            get {
                return ResourceManager.GetString("XML_PRJ_COLLISION_DISABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CollisionColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_COLL_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_COLL_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Color に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_CONFIG {
            get {
                return ResourceManager.GetString("XML_PRJ_CONFIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Control に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_CONTROL {
            get {
                return ResourceManager.GetString("XML_PRJ_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Default に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DEFAULT {
            get {
                return ResourceManager.GetString("XML_PRJ_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DefaultName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DEFAULTNAME {
            get {
                return ResourceManager.GetString("XML_PRJ_DEFAULTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Diffuse に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DIFFUSE {
            get {
                return ResourceManager.GetString("XML_PRJ_DIFFUSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DirectoryPath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DIRPATH {
            get {
                return ResourceManager.GetString("XML_PRJ_DIRPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Display に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DISPLAY {
            get {
                return ResourceManager.GetString("XML_PRJ_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Draw に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DRAW {
            get {
                return ResourceManager.GetString("XML_PRJ_DRAW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dynamics に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Actor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_ACTOR {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_ACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AlwaysActive に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_ALWAYS_ACTIVE {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_ALWAYS_ACTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Axis に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_AXIS {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ball に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_BALL {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_BALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DynamicsBasic に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_BASIC {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_BASIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Center に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_CENTER {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_CENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Damper に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_DAMPER {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_DAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Gravity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_GRAVITY {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_GRAVITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Height に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_HEIGHT {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hinge に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_HINGE {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_HINGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InitJumpSpeed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_INIT_JUMP_SPEED {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_INIT_JUMP_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Joint に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_JOINT {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_JOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KinematicCharacter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_KINEMATIC_CHARACTER {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_KINEMATIC_CHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LimitDamper に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_LIMIT_DAMPER {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_LIMIT_DAMPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LimitSpring に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_LIMIT_SPRING {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_LIMIT_SPRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LowerLimit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_LOWER_LIMIT {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_LOWER_LIMIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mass に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_MASS {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_MASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MaxFallSpeed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_MAX_FALL_SPEED {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_MAX_FALL_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Part に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_PART {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_PART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Point に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_POINT {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_POSITION {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DynamicsRadius に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_RADIUS {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_RADIUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RigidBody に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_RIGID_BODY {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_RIGID_BODY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rotation に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_ROTATION {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_ROTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RotationAxis に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_ROTATION_AXIS {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_ROTATION_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Shape に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_SHAPE {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_SHAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SlopeLimit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_SLOPE_LIMIT {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_SLOPE_LIMIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Spring に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_SPRING {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_SPRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StepHeight に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_STEP_HEIGHT {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_STEP_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SwingAxis に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_SWING_AXIS {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_SWING_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SwingLimit1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_SWING_LIMIT1 {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_SWING_LIMIT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SwingLimit2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_SWING_LIMIT2 {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_SWING_LIMIT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Terrain に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_TERRAIN {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_TERRAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Part に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_TERRAIN_PART {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_TERRAIN_PART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TwistAxis に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_TWIST_AXIS {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_TWIST_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TwistLimit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_TWIST_LIMIT {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_TWIST_LIMIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UpperLimit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_DYNAMICS_UPPER_LIMIT {
            get {
                return ResourceManager.GetString("XML_PRJ_DYNAMICS_UPPER_LIMIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EditMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_EDITMODE {
            get {
                return ResourceManager.GetString("XML_PRJ_EDITMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Emissive に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_EMISSIVE {
            get {
                return ResourceManager.GetString("XML_PRJ_EMISSIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Empty に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_EMPTY {
            get {
                return ResourceManager.GetString("XML_PRJ_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enabled に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ENABLED {
            get {
                return ResourceManager.GetString("XML_PRJ_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FilePath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_FILEPATH {
            get {
                return ResourceManager.GetString("XML_PRJ_FILEPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Filter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_FILTER {
            get {
                return ResourceManager.GetString("XML_PRJ_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flags に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_FLAGS {
            get {
                return ResourceManager.GetString("XML_PRJ_FLAGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Format に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_FORMAT {
            get {
                return ResourceManager.GetString("XML_PRJ_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fresnel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_FRESNEL {
            get {
                return ResourceManager.GetString("XML_PRJ_FRESNEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FresnelIntensity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_FRESNEL_INTENSITY {
            get {
                return ResourceManager.GetString("XML_PRJ_FRESNEL_INTENSITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GridColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_GRID_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_GRID_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GridExtent に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_GRID_EXTENT {
            get {
                return ResourceManager.GetString("XML_PRJ_GRID_EXTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GridPitch に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_GRID_PITCH {
            get {
                return ResourceManager.GetString("XML_PRJ_GRID_PITCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HalfExtents に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_HALF_EXTENTS {
            get {
                return ResourceManager.GetString("XML_PRJ_HALF_EXTENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hardness に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_HARDNESS {
            get {
                return ResourceManager.GetString("XML_PRJ_HARDNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ImportCollisionFilePath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_IMPORT_COLLISION_FILEPATH {
            get {
                return ResourceManager.GetString("XML_PRJ_IMPORT_COLLISION_FILEPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InputFilePath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_INPUTFILEPATH {
            get {
                return ResourceManager.GetString("XML_PRJ_INPUTFILEPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   JointScale に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_JOINT_SCALE {
            get {
                return ResourceManager.GetString("XML_PRJ_JOINT_SCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Length に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LENGTH {
            get {
                return ResourceManager.GetString("XML_PRJ_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LightAmbientColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LIGHT_AMBIENT_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_LIGHT_AMBIENT_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LightDiffuseColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LIGHT_DIFFUSE_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_LIGHT_DIFFUSE_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LightPose に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LIGHT_POSE {
            get {
                return ResourceManager.GetString("XML_PRJ_LIGHT_POSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LightShading に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LIGHT_SHADING {
            get {
                return ResourceManager.GetString("XML_PRJ_LIGHT_SHADING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LinkNodeName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LINKNODENAME {
            get {
                return ResourceManager.GetString("XML_PRJ_LINKNODENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LocalPosition に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LOCALPOS {
            get {
                return ResourceManager.GetString("XML_PRJ_LOCALPOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Loop に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LOOP {
            get {
                return ResourceManager.GetString("XML_PRJ_LOOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LoopEndTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LOOPENDTIME {
            get {
                return ResourceManager.GetString("XML_PRJ_LOOPENDTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LoopStartTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_LOOPSTARTTIME {
            get {
                return ResourceManager.GetString("XML_PRJ_LOOPSTARTTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MainWindow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MAINWINDOW {
            get {
                return ResourceManager.GetString("XML_PRJ_MAINWINDOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Material に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MATERIAL {
            get {
                return ResourceManager.GetString("XML_PRJ_MATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MaterialSlot に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MATERIALSLOT {
            get {
                return ResourceManager.GetString("XML_PRJ_MATERIALSLOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mesh に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MESH {
            get {
                return ResourceManager.GetString("XML_PRJ_MESH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Model に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MODEL {
            get {
                return ResourceManager.GetString("XML_PRJ_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MotionCurve に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MOTCURVE {
            get {
                return ResourceManager.GetString("XML_PRJ_MOTCURVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Motion に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MOTION {
            get {
                return ResourceManager.GetString("XML_PRJ_MOTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MotionController に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MOTIONCTRL {
            get {
                return ResourceManager.GetString("XML_PRJ_MOTIONCTRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MotionTimeMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MOTTIMEMODE {
            get {
                return ResourceManager.GetString("XML_PRJ_MOTTIMEMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MouseRotation に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MOUSE_R {
            get {
                return ResourceManager.GetString("XML_PRJ_MOUSE_R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MouseScaling に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MOUSE_S {
            get {
                return ResourceManager.GetString("XML_PRJ_MOUSE_S", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MouseTranslation に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_MOUSE_T {
            get {
                return ResourceManager.GetString("XML_PRJ_MOUSE_T", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_NAME {
            get {
                return ResourceManager.GetString("XML_PRJ_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Node に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_NODE {
            get {
                return ResourceManager.GetString("XML_PRJ_NODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NodeName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_NODE_NAME {
            get {
                return ResourceManager.GetString("XML_PRJ_NODE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NodeSelectedAlwaysDisplay に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_NODE_SELECTED_AD {
            get {
                return ResourceManager.GetString("XML_PRJ_NODE_SELECTED_AD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NodeSelectedColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_NODE_SELECTED_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_NODE_SELECTED_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Option に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_OPTION {
            get {
                return ResourceManager.GetString("XML_PRJ_OPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputFilePath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_OUTPUTFILEPATH {
            get {
                return ResourceManager.GetString("XML_PRJ_OUTPUTFILEPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ParallaxMapping に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_PARALLAXMAPPING {
            get {
                return ResourceManager.GetString("XML_PRJ_PARALLAXMAPPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ParallaxMappingHeightScale に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_PARALLAXMAPPING_HS {
            get {
                return ResourceManager.GetString("XML_PRJ_PARALLAXMAPPING_HS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ParallaxMappingSample に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_PARALLAXMAPPING_SAMPLE {
            get {
                return ResourceManager.GetString("XML_PRJ_PARALLAXMAPPING_SAMPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PhysicsMaterial に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_PHYSICS_MATERIAL {
            get {
                return ResourceManager.GetString("XML_PRJ_PHYSICS_MATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pivot に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_PIVOT {
            get {
                return ResourceManager.GetString("XML_PRJ_PIVOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pose に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_POSE {
            get {
                return ResourceManager.GetString("XML_PRJ_POSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_POSITION {
            get {
                return ResourceManager.GetString("XML_PRJ_POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Preference に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_PREF {
            get {
                return ResourceManager.GetString("XML_PRJ_PREF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Preview に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_PREVIEW {
            get {
                return ResourceManager.GetString("XML_PRJ_PREVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Priority に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_PRIORITY {
            get {
                return ResourceManager.GetString("XML_PRJ_PRIORITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Project に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_PROJECT {
            get {
                return ResourceManager.GetString("XML_PRJ_PROJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Radius に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_RADIUS {
            get {
                return ResourceManager.GetString("XML_PRJ_RADIUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RootRotationAxis に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_RAXIS {
            get {
                return ResourceManager.GetString("XML_PRJ_RAXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Receive に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_RECEIVE {
            get {
                return ResourceManager.GetString("XML_PRJ_RECEIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReflectBias に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_REFLECT_BIAS {
            get {
                return ResourceManager.GetString("XML_PRJ_REFLECT_BIAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReflectBumpRatio に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_REFLECT_BUMP_RATIO {
            get {
                return ResourceManager.GetString("XML_PRJ_REFLECT_BUMP_RATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReflectExposure に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_REFLECT_EXP {
            get {
                return ResourceManager.GetString("XML_PRJ_REFLECT_EXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReflectIntensity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_REFLECT_INTENSITY {
            get {
                return ResourceManager.GetString("XML_PRJ_REFLECT_INTENSITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReflectScale に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_REFLECT_SCALE {
            get {
                return ResourceManager.GetString("XML_PRJ_REFLECT_SCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReflectTexture に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_REFLECT_TEX {
            get {
                return ResourceManager.GetString("XML_PRJ_REFLECT_TEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ReflectType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_REFLECT_TYPE {
            get {
                return ResourceManager.GetString("XML_PRJ_REFLECT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RimLighting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_RL {
            get {
                return ResourceManager.GetString("XML_PRJ_RL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RimLightingHardness に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_RL_HARDNESS {
            get {
                return ResourceManager.GetString("XML_PRJ_RL_HARDNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RimLightingScale に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_RL_SCALE {
            get {
                return ResourceManager.GetString("XML_PRJ_RL_SCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ModelEditorProject に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ROOT {
            get {
                return ResourceManager.GetString("XML_PRJ_ROOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RootDirectoryPath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ROOTDIRPATH {
            get {
                return ResourceManager.GetString("XML_PRJ_ROOTDIRPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RootTransform に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ROOTTRANSFORM {
            get {
                return ResourceManager.GetString("XML_PRJ_ROOTTRANSFORM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RootMotion に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ROOT_MOTION {
            get {
                return ResourceManager.GetString("XML_PRJ_ROOT_MOTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rotation に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ROTATION {
            get {
                return ResourceManager.GetString("XML_PRJ_ROTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Roughness に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ROUGHNESS {
            get {
                return ResourceManager.GetString("XML_PRJ_ROUGHNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PreviewRootTransform に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_RT_NAME {
            get {
                return ResourceManager.GetString("XML_PRJ_RT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SaveFilePath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SAVEFILEPATH {
            get {
                return ResourceManager.GetString("XML_PRJ_SAVEFILEPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scale に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SCALE {
            get {
                return ResourceManager.GetString("XML_PRJ_SCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scaling に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SCALING {
            get {
                return ResourceManager.GetString("XML_PRJ_SCALING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scene に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SCENE {
            get {
                return ResourceManager.GetString("XML_PRJ_SCENE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShaderType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SHADERTYPE {
            get {
                return ResourceManager.GetString("XML_PRJ_SHADERTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShadowMapping に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SHADOWMAPPING {
            get {
                return ResourceManager.GetString("XML_PRJ_SHADOWMAPPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Size に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SIZE {
            get {
                return ResourceManager.GetString("XML_PRJ_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Smooting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SMOOTING {
            get {
                return ResourceManager.GetString("XML_PRJ_SMOOTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SmootingAngle に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SMOOTING_ANGLE {
            get {
                return ResourceManager.GetString("XML_PRJ_SMOOTING_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SoftEdge に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SOFTEDGE {
            get {
                return ResourceManager.GetString("XML_PRJ_SOFTEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SoftEdgeTickness に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SOFTEDGE_TICKNESS {
            get {
                return ResourceManager.GetString("XML_PRJ_SOFTEDGE_TICKNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Specular に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SPECULAR {
            get {
                return ResourceManager.GetString("XML_PRJ_SPECULAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Speed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SPEED {
            get {
                return ResourceManager.GetString("XML_PRJ_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sphere に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_SPHERE {
            get {
                return ResourceManager.GetString("XML_PRJ_SPHERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   State に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_STATE {
            get {
                return ResourceManager.GetString("XML_PRJ_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_STATUS {
            get {
                return ResourceManager.GetString("XML_PRJ_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Style に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_STYLE {
            get {
                return ResourceManager.GetString("XML_PRJ_STYLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Target に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TARGET {
            get {
                return ResourceManager.GetString("XML_PRJ_TARGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RootTranslationAxis に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TAXIS {
            get {
                return ResourceManager.GetString("XML_PRJ_TAXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TemplateFilePath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TEMPLATEFILEPATH {
            get {
                return ResourceManager.GetString("XML_PRJ_TEMPLATEFILEPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TextureFileName に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TEXTUREFILENAME {
            get {
                return ResourceManager.GetString("XML_PRJ_TEXTUREFILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TextureMapping に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TEXTUREMAPPING {
            get {
                return ResourceManager.GetString("XML_PRJ_TEXTUREMAPPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TextColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TEXT_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_TEXT_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RootTranslationHorizontal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_THORIZ {
            get {
                return ResourceManager.GetString("XML_PRJ_THORIZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Translation に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TRANSLATION {
            get {
                return ResourceManager.GetString("XML_PRJ_TRANSLATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transparency に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TRANSPARENCY {
            get {
                return ResourceManager.GetString("XML_PRJ_TRANSPARENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TransparencyMethod に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TRANSPARENCY_METHOD {
            get {
                return ResourceManager.GetString("XML_PRJ_TRANSPARENCY_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RootTranslationVertical に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TVERT {
            get {
                return ResourceManager.GetString("XML_PRJ_TVERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_TYPE {
            get {
                return ResourceManager.GetString("XML_PRJ_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UnassignedMotions に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_UAMOTIONS {
            get {
                return ResourceManager.GetString("XML_PRJ_UAMOTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_VALUE {
            get {
                return ResourceManager.GetString("XML_PRJ_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Version に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_VERSION {
            get {
                return ResourceManager.GetString("XML_PRJ_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1.0.0 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_VERSION_VALUE {
            get {
                return ResourceManager.GetString("XML_PRJ_VERSION_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Visible に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_VISIBLE {
            get {
                return ResourceManager.GetString("XML_PRJ_VISIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ViewVolumeColor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_VV_COLOR {
            get {
                return ResourceManager.GetString("XML_PRJ_VV_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WaveDirection に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_WAVE_DIR {
            get {
                return ResourceManager.GetString("XML_PRJ_WAVE_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WaveGap に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_WAVE_GAP {
            get {
                return ResourceManager.GetString("XML_PRJ_WAVE_GAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WaveInvert に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_WAVE_INVERT {
            get {
                return ResourceManager.GetString("XML_PRJ_WAVE_INVERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WaveRefraction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_WAVE_REFRACTION {
            get {
                return ResourceManager.GetString("XML_PRJ_WAVE_REFRACTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WaveType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_WAVE_TYPE {
            get {
                return ResourceManager.GetString("XML_PRJ_WAVE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WaveUV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_WAVE_UV {
            get {
                return ResourceManager.GetString("XML_PRJ_WAVE_UV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WaveVelocity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_WAVE_VEL {
            get {
                return ResourceManager.GetString("XML_PRJ_WAVE_VEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ZWrite に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PRJ_ZWRITE {
            get {
                return ResourceManager.GetString("XML_PRJ_ZWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CleanupSearchDirectories に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_CLEANUP_NAME {
            get {
                return ResourceManager.GetString("XML_PT_CLEANUP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Description に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_DESC_STR {
            get {
                return ResourceManager.GetString("XML_PT_DESC_STR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DirectoryPath に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_DIRPATH {
            get {
                return ResourceManager.GetString("XML_PT_DIRPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テンプレートに編集内容を反映できませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_ERROR_EDITSAVE {
            get {
                return ResourceManager.GetString("XML_PT_ERROR_EDITSAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EffectPackage に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_MEP {
            get {
                return ResourceManager.GetString("XML_PT_MEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_NAME {
            get {
                return ResourceManager.GetString("XML_PT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProcessFog に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_PROCESS_FOG {
            get {
                return ResourceManager.GetString("XML_PT_PROCESS_FOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProcessRefract に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_PROCESS_REFRACT {
            get {
                return ResourceManager.GetString("XML_PT_PROCESS_REFRACT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProcessScattering に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_PROCESS_SCATTERING {
            get {
                return ResourceManager.GetString("XML_PT_PROCESS_SCATTERING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProcessShadow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_PROCESS_SHADOW {
            get {
                return ResourceManager.GetString("XML_PT_PROCESS_SHADOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProcessSSAO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_PROCESS_SSAO {
            get {
                return ResourceManager.GetString("XML_PT_PROCESS_SSAO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProjectTemplate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_ROOT {
            get {
                return ResourceManager.GetString("XML_PT_ROOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShaderModel3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_SHADERMODEL3 {
            get {
                return ResourceManager.GetString("XML_PT_SHADERMODEL3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShaderModel4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_SHADERMODEL4 {
            get {
                return ResourceManager.GetString("XML_PT_SHADERMODEL4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShaderModel5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_SHADERMODEL5 {
            get {
                return ResourceManager.GetString("XML_PT_SHADERMODEL5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_VALUE {
            get {
                return ResourceManager.GetString("XML_PT_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Version に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_VERSION {
            get {
                return ResourceManager.GetString("XML_PT_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1.0.0 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XML_PT_VERSION_VALUE {
            get {
                return ResourceManager.GetString("XML_PT_VERSION_VALUE", resourceCulture);
            }
        }
    }
}
