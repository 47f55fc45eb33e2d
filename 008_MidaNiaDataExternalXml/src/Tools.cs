/*
 * Keeps an ordered list of MidaNiaTool objects on top of CollectionBase and exposes it through
 * IBindingList so bound controls hear about changes. Adds, removes, replacements and clears pass
 * through CollectionBase's On...Complete hooks, each of which raises ListChanged through the
 * single onListChanged delegate. Editing, adding and removing are allowed, but sort, index and
 * search members throw NotSupportedException.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace MidaNia.Data.External.Xml
{
    public class Tools: CollectionBase, IBindingList
    {
        private ListChangedEventHandler onListChanged;
        private bool m_bSorted;
        /// <summary>
        /// One shared Reset event with index -1, reused on every clear.
        /// </summary>
        ListChangedEventArgs resetEvent = new ListChangedEventArgs(ListChangedType.Reset, -1);

        public Tools()
        {
            this.m_bSorted = false;
        }
        void Sort(PropertyDescriptor property, ListSortDirection direction)
        {
        }

        /// <summary>
        /// Gets or sets the <see cref="MidaNiaTool"/> at the specified index.
        /// </summary>
        public MidaNiaTool this[int index]
        {
            get
            {
                return (MidaNiaTool) List[index];
            }
            set
            {
                // Goes through CollectionBase's set path, so OnSetComplete raises ItemChanged
                // unless the same instance is stored again.
                List[index] = value;
            }
        }

        /// <summary>
        /// Adds a new <see cref="MidaNiaTool"/> to this instance
        /// </summary>
        public int Add(MidaNiaTool value)
        {
            return List.Add(value);
        }

        /// <summary>
        /// Adds a new <see cref="MidaNiaTool"/> to this instance
        /// </summary>
        public MidaNiaTool AddNew()
        {
            // Routes through the explicit IBindingList.AddNew, so the new tool is inserted via
            // List.Add and ItemAdded fires before it is returned.
            return (MidaNiaTool) ((IBindingList) this).AddNew();
        }

        public void Remove(MidaNiaTool value)
        {
            List.Remove(value);
        }

        protected virtual void OnListChanged(ListChangedEventArgs ev)
        {
            // Invoke the ListChanged event if anyone has subscribed.
            if (onListChanged != null)
                onListChanged(this, ev);
        }
        protected override void OnClearComplete()
        {
            OnListChanged(resetEvent);
        }

        /// <summary>
        /// CollectionBase calls this before clearing; a non-MidaNiaTool element makes the cast
        /// throw, and the list is then left uncleared.
        /// </summary>
        protected override void OnClear()
        {
            foreach (object r in List)
            {
                _ = (MidaNiaTool)r;
            }
        }


        protected override void OnInsertComplete(int index, object value)
        {
            // The cast throws on anything but a MidaNiaTool; CollectionBase then undoes the
            // insert and rethrows, so the list stays homogeneous.
            _ = (MidaNiaTool)value;
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
        }
        
        /// <summary>
        /// The index is where the item sat before removal, which is what binding consumers expect
        /// for ItemDeleted.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            _ = (MidaNiaTool)value;
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }
        
        protected override void OnSetComplete(int index, object oldValue,
            object newValue)
        {
            // Reference comparison: writing the same instance back raises no event.
            if (oldValue != newValue)
            {
                MidaNiaTool oldTool = (MidaNiaTool) oldValue;
                _ = (MidaNiaTool) newValue;

                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
            }

        }

        /// <summary>
        /// IndexOf yields -1 for a tool not in this list, so the ItemChanged event then carries
        /// index -1.
        /// </summary>
        internal void MidaNiaToolsChanged(MidaNiaTool tool)
        {
            int index = this.List.IndexOf(tool);
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
        }  

        #region IBindingList Members
        bool IBindingList.AllowEdit
        {
            get { return true; }
        }

        bool IBindingList.AllowNew
        {
            get { return true; }
        }

        bool IBindingList.AllowRemove
        {
            get { return true; }
        }

        bool IBindingList.SupportsChangeNotification
        {
            get { return true; }
        }

        bool IBindingList.SupportsSearching
        {
            get { return false; }
        }

        bool IBindingList.SupportsSorting
        {
            get { return false; }
        }

        /// <summary>
        /// Custom accessors keep handlers in onListChanged, the delegate OnListChanged invokes;
        /// this public event also satisfies IBindingList.ListChanged.
        /// </summary>
        public event ListChangedEventHandler ListChanged
        {
            add
            {
                onListChanged += value;
            }
            remove
            {
                onListChanged -= value;
            }
        }

        /// <summary>
        /// Builds a tool with its parameterless constructor and adds it through List, so the usual
        /// insert hooks and ItemAdded notification apply.
        /// </summary>
        object IBindingList.AddNew()
        {
            MidaNiaTool tool = new MidaNiaTool();
            List.Add(tool);
            return tool;
        }

        /// <summary>
        /// m_bSorted is assigned only in the constructor, so this always reports false.
        /// </summary>
        bool IBindingList.IsSorted
        {
            get { return m_bSorted; }
        }

        ListSortDirection IBindingList.SortDirection
        {
            get { throw new NotSupportedException(); }
        }

        PropertyDescriptor IBindingList.SortProperty
        {
            get { throw new NotSupportedException(); }
        }

        void IBindingList.AddIndex(PropertyDescriptor property)
        {
            throw new NotSupportedException();
        }

        void IBindingList.ApplySort(PropertyDescriptor property,
            ListSortDirection direction)
        {
            throw new NotSupportedException();
        }

        int IBindingList.Find(PropertyDescriptor property, object key)
        {
            throw new NotSupportedException();
        }

        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
            throw new NotSupportedException();
        }

        void IBindingList.RemoveSort()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
