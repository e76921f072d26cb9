using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mix.Tool
{
  public class DirectoryBrowseDialog: IDisposable
  {
	#region メンバ

	//---ダイアログのタイトル
	private string	m_Title = null;

	//---フォルダのルートディレクトリ
	private string	m_RootDirectoryName = null;

	//---選択されているフォルダのフルパス
	private string	m_DirectoryName = null;

	//---選択されているフォルダの短いパス
	private string	m_ShortDirectoryName = null;

	//---フォルダのルートの種類
	private RootType	m_RootType = RootType.Desktop;

	//---エディットボックスを表示するか
	[MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
		private bool	m_bEditBox = false;
	#endregion

	#region プロパティ
	public string Title
	{
		get {
			return (string)m_Title.Clone();
		}
		set {
			m_Title = value == null ? "" : (string)value.Clone();
		}
	}

	public RootType Root
	{
		get {
			return m_RootType;
		}
		set {
			m_RootType = value;
		}
	}

	public string RootDirectoryName
	{
		get {
			// Unlike the other string getters, this returns the stored field without Clone.
			return m_RootDirectoryName;
		}
		set {
			// Only kept when Root is Specify or ProjectDirectory, otherwise stored as "". Set Root
			// before this property or the path is lost.
			if ( m_RootType == RootType.Specify || m_RootType == RootType.ProjectDirectory )
				m_RootDirectoryName = value == null ? "" : (string)value.Clone();
			else
				m_RootDirectoryName = "";
		}
	}

	public string DirectoryName
	{
		get {
			return (string)m_DirectoryName.Clone();
		}
		set {
			m_DirectoryName = value == null ? "" : (string)value.Clone();
		}
	}

	public string ShortDirectoryName
	{
		get {
			return (string)m_ShortDirectoryName.Clone();
		}
		set {
			m_ShortDirectoryName = value == null ? "" : (string)value.Clone();
		}
	}

	public bool EditBox
	{
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get {
			return m_bEditBox;
		}
		[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
		set {
			m_bEditBox = value;
		}
	}
	#endregion

	#region 構築
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public DirectoryBrowseDialog()
	{
		// The getters call Clone with no null check, so every string starts as "" and the setters
		// store null as "".
		m_Title = m_RootDirectoryName = m_DirectoryName = m_ShortDirectoryName = "";
		m_RootType = RootType.Desktop;
		m_bEditBox = false;
	}
	#endregion

	#region 表示
	/// <summary>
	/// Shows the folder dialog at DirectoryName, or at its nearest existing parent, because the
	/// preset folder need not exist. On OK, DirectoryName is the chosen folder and
	/// ShortDirectoryName its path relative to RootDirectoryName (the full path when it lies
	/// outside), or its own name when the root is not a folder path.
	/// </summary>
	public DialogResult ShowDialog()
	{
		using ( FolderBrowserDialog dialog = new FolderBrowserDialog() )
		{
			string root = m_RootDirectoryName;
			dialog.Description = m_Title;
			dialog.RootFolder = ToSpecialFolder ( m_RootType );

			string start = m_DirectoryName.Length > 0 ? m_DirectoryName : root;
			while ( !string.IsNullOrEmpty ( start ) && !System.IO.Directory.Exists ( start ) )
				start = System.IO.Path.GetDirectoryName ( start );
			dialog.SelectedPath = start ?? "";

			DialogResult result = dialog.ShowDialog ();
			if ( result == DialogResult.OK )
			{
				m_DirectoryName = System.IO.Path.GetFullPath ( dialog.SelectedPath );
				if ( root.Length == 0 )
					m_ShortDirectoryName = System.IO.Path.GetFileName ( m_DirectoryName.TrimEnd ( System.IO.Path.DirectorySeparatorChar ) );
				else
				{
					string rootFull = System.IO.Path.GetFullPath ( root ).TrimEnd ( System.IO.Path.DirectorySeparatorChar ) + System.IO.Path.DirectorySeparatorChar;
					if ( (m_DirectoryName + System.IO.Path.DirectorySeparatorChar).StartsWith ( rootFull, StringComparison.OrdinalIgnoreCase ) )
						m_ShortDirectoryName = m_DirectoryName.Length < rootFull.Length ? "" : m_DirectoryName.Substring ( rootFull.Length );
					else
						m_ShortDirectoryName = m_DirectoryName;
				}
			}
			return result;
		}
	}

	private static Environment.SpecialFolder ToSpecialFolder(RootType type)
	{
		switch ( type )
		{
			case RootType.Desktop:		return Environment.SpecialFolder.Desktop;
			case RootType.Programs:		return Environment.SpecialFolder.Programs;
			case RootType.MyDocument:	return Environment.SpecialFolder.Personal;
			case RootType.Favorite:		return Environment.SpecialFolder.Favorites;
			case RootType.Startup:		return Environment.SpecialFolder.Startup;
			case RootType.Recent:		return Environment.SpecialFolder.Recent;
			case RootType.SendTo:		return Environment.SpecialFolder.SendTo;
			case RootType.StartMenu:	return Environment.SpecialFolder.StartMenu;
			case RootType.Network:		return Environment.SpecialFolder.NetworkShortcuts;
			default:					return Environment.SpecialFolder.MyComputer;
		}
	}
	#endregion

	#region 解放処理
	/// <summary>
	/// デストラクタ
	/// </summary>
	~DirectoryBrowseDialog()
	{
		Dispose ( false );
	}

	#region Dispose

	#region パブリックメソッド
	#region public void Dispose()
	/// <summary>
	/// リソースを解放するときはこのメソッドを呼ぶ
	/// </summary>
	public void Dispose()
	{
		Dispose ( true );
		// Dispose(true) has already run, so the finalizer would only repeat it.
		GC.SuppressFinalize(this);
	}
	#endregion
	#endregion

	#region プロテクテッドメソッド
	#region protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	/// <summary>
	/// よそから呼ばせないクラスの解放。
	/// </summary>
	///<param name="disposing">falseで[~DirectoryBrowseDialog()]から呼ばれる</param>
	protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
	}
	#endregion
	#endregion
	#endregion
	#endregion
	#region 列挙子
	public enum RootType: int
	{
		/// <summary>
		/// Values are implicit ints counting up from Specify = 0 (Desktop = 1, Programs = 2, ...).
		/// Inserting or reordering members changes them.
		/// </summary>
		Specify = 0,
		Desktop ,
		Programs ,
		ControlPanel ,
		Printers ,
		MyDocument ,
		Favorite ,
		Startup ,
		Recent ,
		SendTo ,
		Trash ,
		StartMenu ,
		MyComputer ,
		Network ,
		/// <summary>The drives of this computer.</summary>
		Drive ,
		/// <summary>RootDirectoryName; ShortDirectoryName is the path relative to it.</summary>
		ProjectDirectory ,
	}
	#endregion
  }
}
