/*
 * Resolves a chosen name to the integer that an owner collection binds to it, rechecking whenever
 * Name changes or the owner list changes, and sets Error when the name is not found.
 */
using System;
using Mix.Tool.Utility;

namespace Mix.Tool.Dynamics
{
	public class IdentifierGenerator : IDisposable
	{
		private BindingItemCollection<Int32>	m_Owner;
		private String							m_Name;
		private Int32							m_RealValue;
		private Boolean							m_Err;
		public System.EventHandler ValueChanged;

		internal IdentifierGenerator (BindingItemCollection<Int32> owner)
		{
			m_Owner         = owner;
			m_Name          = "";
			m_RealValue     = 0;
			m_Err           = false;
            ValueChanged    = null;

			if (owner == null) { throw new ArgumentNullException("owner"); }

			m_Owner.ListChanged += ListChanged;
		}
		
		protected virtual void Dispose (Boolean disposing)
		{
			if (disposing) {
				if (m_Owner != null) {
					m_Owner.ListChanged -= ListChanged;
				}
			}
		}

		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		public String Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				if(!m_Name.Equals( value )){
					m_Name = value;

					Update();
				}
			}
		}
		public Int32 Value { get { return m_RealValue; } }
		public Boolean Error { get { return m_Err; } }

		/// <summary>
		/// A found name with an unparseable value leaves Value at 0, the default that TryParse
		/// writes to its out argument, with Error false and no event; a missing name keeps the
		/// previous Value and sets Error. ValueChanged fires after any successful parse, even one
		/// that gives the same value.
		/// </summary>
		private void Update()
		{
			Int32 index = m_Owner.FindByName (m_Name);

			if (0 <= index) {
				if (Int32.TryParse( m_Owner[index].Value, out m_RealValue )) {
					if (ValueChanged != null) {
						ValueChanged.Invoke (this, new EventArgs());
					}
				}
				m_Err = false;
			} else {
				m_Err = true;
			}
		}

		private void ListChanged (object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			Update();
		}
	}
}
