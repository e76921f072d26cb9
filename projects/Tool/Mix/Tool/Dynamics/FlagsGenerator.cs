/*
 * Turns a set of selected names into an integer bit mask, using the numbers that an owner
 * collection binds to those names. Each name is looked up in the owner and its value is parsed; a
 * value n sets bit n-1 of Value, and a name whose value is zero or negative goes to the nested
 * error list instead. Value is rebuilt after an Add, after an effective Remove and on each
 * ListChanged of the owner, and ValueChanged fires after every rebuild. The error list shares the
 * name list, so clearing it also takes those names out of the selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mix.Tool.Utility;

namespace Mix.Tool.Dynamics
{
	public class FlagsGenerator : IEnumerable<String>, IDisposable
	{
		private BindingItemCollection<Int32>	m_Owner;
		private List<String>					m_NameList;
        private ErrorList                       m_ErrorList;
		private Int32							m_Value;
		public System.EventHandler ValueChanged;

		/// <summary>
		/// Fields are set before the null check, so a null owner still throws
		/// ArgumentNullException; the subscription made last keeps Value in step with edits to the
		/// owner until Dispose removes it.
		/// </summary>
		internal FlagsGenerator (BindingItemCollection<Int32> owner)
		{
			m_Owner         = owner;
			m_NameList      = new List<String>();
            m_ErrorList     = null;
			m_Value         = 0;
            ValueChanged    = null;

			if (owner == null) { throw new ArgumentNullException("owner"); }

            m_ErrorList = new ErrorList(m_NameList);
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

		public Int32 Count { get { return m_NameList.Count; } }
		public String this [Int32 index]
		{
			get
			{
				try{
					return m_NameList[index];
				}catch( Exception ){
					throw;
				}
			}
		}
		public Int32 Value { get { return m_Value; } }

		/// <summary>
		/// Clearing does not rebuild Value or raise ValueChanged, so the old mask stays until the
		/// next Add, Remove or owner list change.
		/// </summary>
		public void Clear ()
		{
			m_NameList.Clear();
            m_ErrorList.Clear();
		}
		public void Add (String name)
		{
			if (!m_NameList.Contains (name)) {
				m_NameList.Add (name);
				Update();
			}
		}
		/// <summary>
		/// A name that is in the error list is only dropped from that list, and true is returned
		/// without a rebuild; otherwise the name leaves the selection, and Value is rebuilt only if
		/// the name was present.
		/// </summary>
		public Boolean Remove (String name)
		{
            if (!m_ErrorList.Remove(name)) {
                Boolean removed = m_NameList.Remove (name);
                if (removed) {
				    Update();
			    }
                return removed;
            }
            return true;
		}
		public Boolean Contains (String name)
		{
			return m_NameList.Contains (name);
		}

		private void Update()
		{
            // Errors are recomputed from scratch on each rebuild, so a name that gets a positive
            // value in the owner drops out of the error list.
            m_ErrorList.Reset();
			m_Value = 0;

			// Example: names bound to 1 and 3 give 1 | 4 = 5; a name missing from the owner, or
			// one whose value does not parse, is skipped without being recorded as an error.
			foreach (String item in m_NameList) {
				Int32 index = m_Owner.FindByName (item);
				if (0 <= index) {
					Int32 flagIndex;
					if (Int32.TryParse (m_Owner [index].Value, out flagIndex)) {

                        if (0 < flagIndex) {
    						m_Value |= 1 << (flagIndex - 1);
                        }else {
                            m_ErrorList.Add(item);
                        }
					}
				}
			}

			// Raised on every rebuild, even when the mask comes out unchanged.
			if (ValueChanged != null) {
				ValueChanged.Invoke (this, new EventArgs());
			}
		}

		private void ListChanged (object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			Update();
		}

		// MEMO: Added the wrapper to preserve compatibility with a conventional way.
		public virtual IEnumerator GetEnumerator () { return m_NameList.GetEnumerator(); }
		public virtual IEnumerator<string> GetEnumerator_Generic () { return m_NameList.GetEnumerator (); }

		System.Collections.Generic.IEnumerator<System.String> IEnumerable<String>.GetEnumerator ()
		{
			return this.GetEnumerator_Generic ();
		}

        public class ErrorList : IEnumerable<String>
        {
            private List<String> m_NameList;
            private List<String> m_List;

            /// <summary>
            /// Holds the outer name list by reference so that Clear can remove error names from the
            /// selection; a null list throws after the fields are set.
            /// </summary>
            internal ErrorList(List<String> nameList)
            {
                m_NameList = nameList;
                m_List = new List<string>();

                if (nameList == null) { throw new ArgumentNullException("nameList"); }
            }

            internal void Reset()
            {
                m_List.Clear();
            }
            internal void Add(String name)
            {
                if (!m_List.Contains(name))
                {
                    m_List.Add(name);
                }
            }

            public Int32 Count { get { return m_List.Count; } }
            public String this[Int32 index]
            {
                get
                {
                    try
                    {
                        return m_List[index];
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            public Boolean Remove(String name)
            {
                if (true == m_List.Contains(name))
                {
                    return m_List.Remove(name);
                }
                return false;
            }
            /// <summary>
            /// Removes each flagged name from the shared selection list before emptying itself,
            /// without rebuilding the outer Value.
            /// </summary>
            public void Clear()
            {
                foreach (String item in m_List)
                {
                    m_NameList.Remove(item);
                }
                m_List.Clear();
            }

            // MEMO: Added the wrapper to preserve compatibility with a conventional way.
            public virtual IEnumerator GetEnumerator() { return m_List.GetEnumerator(); }
            public virtual IEnumerator<string> GetEnumerator_Generic() { return m_List.GetEnumerator(); }

            System.Collections.Generic.IEnumerator<System.String> IEnumerable<String>.GetEnumerator()
            {
                return this.GetEnumerator_Generic();
            }
        }
	}
}
