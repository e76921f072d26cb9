/*
 * Provides a name/value pair that raises change notifications, plus a bindable list of such pairs
 * with lookup and reflection-based sorting. BindingItem keeps its value as the string form of a
 * DataType, so lookups and sorts work on text rather than typed data. BindingItemCollection sorts
 * its inner list in place through PropertyComparer, which reads the chosen property of each item
 * by name. It then raises a list reset so bound views reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Reflection;


namespace Mix.Tool.Utility
{
    public class BindingItem<DataType> : INotifyPropertyChanged
    {
        protected string m_StrName;
        protected string m_StrValue;

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public string Name 
        {
            set
            {
                // A null value is stored as an empty string. Because Equals(null) is false,
                // assigning null raises the event even when the name is already empty.
                if (m_StrName.Equals(value) == false)
                {
                    m_StrName = (value != null) ? value : "";

                    string strPropertyName = "Name";
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
                }
            }

            get
            {
                return m_StrName;
            }
        }

        public string Value
        {
            set
            {
                // Same rule as Name: only a differing value is stored and announced, and null
                // becomes an empty string.
                if (m_StrValue.Equals(value) == false)
                {
                    m_StrValue = (value != null) ? value : "";

                    string strPropertyName = "Value";
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
                }
            }

            get
            {
                return m_StrValue;
            }
        }

        [Browsable(false)]
        public bool Available
        {
            get
            {
                // True only when both name and value are non-empty; for example, ("Width", "") is
                // not available.
                return (m_StrName != null && m_StrName.Length > 0 && m_StrValue != null && m_StrValue.Length > 0);
            }
        }

        public BindingItem()
        {
            m_StrName = m_StrValue = "";
        }

        public BindingItem(string _name, DataType _value)
        {
            m_StrName = (_name != null) ? _name : "";
            // The value is kept as text: BindingItem<int>("Width", 5) stores "5".
            m_StrValue = (_value != null) ? _value.ToString() : "";
        }

        private void NotifyPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


    }

    [DefaultMember("Item")]
    public class BindingItemCollection<DataType> : BindingList<BindingItem<DataType>>
    {
        private bool m_IsSorted;

        protected override bool IsSortedCore
        {
            get{ return m_IsSorted; }
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        public BindingItemCollection() 
        {
            m_IsSorted = false;
        }

        /// <summary>
        /// Returns the index of the first item whose name matches exactly, or -1 if none does.
        /// </summary>
        public int FindByName(string name)
        {
            for (int i = 0; i < Count; ++i)
            {
                if (this.Items[i].Name.Equals(name) == true)
                    return i;
            }

            return -1;
        }

        public int FindByData(DataType data)
        {
            for (int i = 0; i < Count; ++i)
            {
                // Matching uses the string form, so FindByData(5) finds an item built with the
                // value 5. Null data never matches, so the method returns -1.
                if (data != null && this.Items[i].Value.Equals(data.ToString()) == true)
                    return i;
            }

            return -1;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The sort happens in place only when the inner storage is a List. A null property,
            // another storage type or a comparer failure clears the sorted flag instead.
            if(prop != null)
            {
                try
                {
                    List<BindingItem<DataType>> list = Items as List<BindingItem<DataType>>;

                    if (list != null)
                    {
                        list.Sort(new PropertyComparer<BindingItem<DataType>>(prop, direction));
                        m_IsSorted = !m_IsSorted;
                    }
                    else
                        m_IsSorted = false;
                }
                catch(System.Exception) { m_IsSorted = false; }
            }
            else
                m_IsSorted = false;

            // A Reset is raised in every case so bound controls redraw the whole list.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            m_IsSorted = false;
        }

        private class PropertyComparer<T> : System.Collections.Generic.IComparer<T>
        {
            private System.Reflection.PropertyInfo m_Property;
            private ListSortDirection m_SortDirection;
            
            public PropertyComparer(PropertyDescriptor prop, ListSortDirection direction)
            {
                // The property is found on T by the descriptor's display name. If none matches,
                // GetValue in Compare throws, and ApplySortCore's catch clears the sorted flag.
                m_Property = typeof(T).GetProperty(prop.DisplayName);
                m_SortDirection = direction;
            }

            #region IComparer<T> Members

            int System.Collections.Generic.IComparer<T>.Compare(T x, T y)
            {
                object valueX = m_Property.GetValue(x, null);
                object valueY = m_Property.GetValue(y, null);

                // Comparer.Default orders string values as text, so ascending puts "10" before
                // "9". Descending simply swaps the arguments.
                if(m_SortDirection == ListSortDirection.Ascending)
                    return Comparer.Default.Compare(valueX, valueY);
                else
                    return Comparer.Default.Compare(valueY, valueX);
            }

            #endregion
        }
    }
}
