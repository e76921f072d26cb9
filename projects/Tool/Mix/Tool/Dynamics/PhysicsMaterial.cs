/*
 * Holds a named physics material made of friction and restitution clamped to 0..1, an optional
 * image loaded from a file path, an identifier resolved through one bound list and an attribute
 * bit mask built from another. The name stays registered in a NamingService while the material is
 * alive. Changes to friction, restitution, identifier or attributes raise ValueChanged. Changes to
 * the name, image path, friction and restitution raise PropertyChanged for binding. Dispose
 * unregisters the name, detaches from both generators and releases the image.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Mix.Tool.Utility;

namespace Mix.Tool.Dynamics
{
	public class PhysicsMaterial : INotifyPropertyChanged, IDisposable
	{
		// CONSTANT VALUE
		public static Int32		DefaultIdentifier		= 0;
		public static Int32		DefaultAttributes		= 0;
		public static Single	DefaultFriction			= 0.5f;
		public static Single	DefaultRestitution		= 0.0f;

		// MEMBER
		private NamingService				m_NamingService;
		private String						m_Name;
		private String						m_ImageFilePath;
		private Image						m_Image;

		private IdentifierGenerator			m_Ident;
		private FlagsGenerator				m_Attr;

		private Single						m_Friction;
		private Single						m_Restitution;

		private Boolean						m_bIsDisposed;

		public event EventHandler			ValueChanged;
		public event EventHandler			Disposing;

		/// <summary>
		/// A null name is registered as empty, and m_Name keeps whatever NamingService.Add returns;
		/// fields are set before the null checks, so a null argument throws ArgumentNullException.
		/// </summary>
		internal PhysicsMaterial (NamingService namingService, BindingItemCollection<Int32> identList, BindingItemCollection<Int32> attrList, String name)
		{
			m_NamingService     = namingService;
			m_ImageFilePath     = "";
			m_Image             = null;
			m_Friction          = 0.5f;
			m_Restitution       = 0.0f;
			m_bIsDisposed       = false;

			if (namingService == null) { throw new ArgumentNullException("namingService"); }
			if (identList == null) { throw new ArgumentNullException("identList"); }
			if (attrList == null) { throw new ArgumentNullException("attrList"); }

			m_Name = m_NamingService.Add( ((name != null) ? name : "") );
			m_Ident = new IdentifierGenerator (identList);
			m_Ident.ValueChanged += new EventHandler( IdentifierChanged );
			m_Attr = new FlagsGenerator (attrList);
			m_Attr.ValueChanged += new EventHandler( AttributesChanged );
		}
		/// <summary>
		/// Same as the other constructor, except that the name stays empty and nothing is added to
		/// the naming service.
		/// </summary>
		internal PhysicsMaterial (NamingService namingService, BindingItemCollection<Int32> identList, BindingItemCollection<Int32> attrList)
		{
			m_NamingService     = namingService;
			m_Name              = "";
			m_ImageFilePath     = "";
			m_Image             = null;
			m_Friction          = 0.5f;
			m_Restitution       = 0.0f;
			m_bIsDisposed       = false;

			if (namingService == null) { throw new ArgumentNullException("namingService"); }
			if (identList == null) { throw new ArgumentNullException("identList"); }
			if (attrList == null) { throw new ArgumentNullException("attrList"); }

			m_Ident = new IdentifierGenerator (identList);
			m_Ident.ValueChanged += new EventHandler( IdentifierChanged );
			m_Attr = new FlagsGenerator (attrList);
			m_Attr.ValueChanged += new EventHandler( AttributesChanged );
		}

		protected virtual void Dispose (Boolean disposing)
		{
			if (disposing) {
				m_NamingService.Remove( m_Name );
				// A new delegate on the same instance method compares equal to the one that was
				// subscribed, so this removal detaches the handler.
				m_Ident.ValueChanged -= new EventHandler( IdentifierChanged );
				m_Attr.ValueChanged -= new EventHandler( AttributesChanged );
				UnloadImage();
				m_bIsDisposed = true;
			}
		}

		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose does not raise Disposing; listeners hear of it only when this method is called.
		/// </summary>
		internal void NotifyDisposing()
		{
			if (Disposing != null) {
				Disposing( this, new EventArgs() );
			}
		}

		public String Name
		{
			get
			{
				return m_Name;
			}
			set
			{
                // The current name is released first so that assigning the same or a new name does
                // not collide with it; if Add throws, the old name is registered again and no
                // PropertyChanged is raised.
                m_NamingService.Remove( m_Name );
                try
                {
					m_Name = m_NamingService.Add((value != null) ? value : "");
					NotifyPropertyChanged( "Name" );
				}catch (Exception)
                {
                    m_Name = m_NamingService.Add(m_Name);
                }
			}
		}
		public String ImageFilePath
		{
			get
			{
				return m_ImageFilePath;
			}
			set
			{
				// A null or empty path clears the image, and a path that fails to load keeps the
				// path but leaves Image null; both notifications fire on every assignment.
				if ((null != value) && (0 != value.Length)) {
					m_ImageFilePath = value;
					LoadImageW();
				} else {
					m_ImageFilePath = "";
					UnloadImage();
				}
				NotifyPropertyChanged( "Image" );
				NotifyPropertyChanged( "ImageFilePath" );
			}
		}
		public Image Image { get { return m_Image; } }
		public IdentifierGenerator Identifier { get { return m_Ident; } }
		public FlagsGenerator Attributes { get { return m_Attr; } }
		public Single Friction {
			get{
				return m_Friction;
			}
			set{
				// The raw value is compared before clamping, so with friction at 1.0, setting 1.5
				// still passes this test, clamps to 1.0 and raises both notifications.
				if (m_Friction != value) {
					if (0.0f > value) {
						m_Friction = 0.0f;
					}else if (1.0f < value) {
						m_Friction = 1.0f;
					}else {
						m_Friction = value;
					}

					NotifyPropertyChanged( "Friction" );
					NotifyValueChanged();
				}
			}
		}
		public Single Restitution {
			get{
				return m_Restitution;
			}
			set{
				// Clamped to 0..1 like Friction, with the same compare-before-clamp behaviour.
				if (m_Restitution != value) {
					if (0.0f > value) {
						m_Restitution = 0.0f;
					}else if (1.0f < value) {
						m_Restitution = 1.0f;
					}else {
						m_Restitution = value;
					}

					NotifyPropertyChanged( "Restitution" );
					NotifyValueChanged();
				}
			}
		}

		[Browsable( false )]
		public Boolean IsDisposed { get { return m_bIsDisposed; } }

		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void raise_PropertyChanged (object value0, PropertyChangedEventArgs value1)
		{
			if (PropertyChanged != null) {
				PropertyChanged( value0, value1 );
			}
		}

		/// <summary>
		/// Image.FromFile keeps the file open until the image is disposed, so the previous image is
		/// released first; any load failure leaves Image null.
		/// </summary>
		private void LoadImageW()
		{
			UnloadImage();
			try{
				m_Image = Image.FromFile( m_ImageFilePath );
			}catch( Exception ){
				m_Image = null;
			}
		}
		private void UnloadImage()
		{
			if (m_Image != null) {
				m_Image.Dispose();
				m_Image = null;
			}
		}
		private void IdentifierChanged (System.Object sender, EventArgs e)
		{
			NotifyValueChanged();
		}
		private void AttributesChanged (System.Object sender, EventArgs e)
		{
			NotifyValueChanged();
		}
		private void NotifyValueChanged()
		{
			if (ValueChanged != null) {
				ValueChanged( this, new EventArgs() );
			}
		}
		private void NotifyPropertyChanged (String propertyName)
		{
			raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}
	}
}
