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
			// Only kept when Root is Specify, otherwise stored as "". Set Root before this
			// property or the path is lost.
			if ( m_RootType == RootType.Specify )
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
	}
	#endregion
  }
}
