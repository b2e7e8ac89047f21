/*
 * Gives derived classes a List<T> of items behind one lock object, plus a cursor position, Idx,
 * for stepping through them. The list is not created here, so ItemList must be assigned before the
 * other members are used. Indexed access, Current, adds, removals and Contains each hold the lock
 * for a single call only; the cursor and the ItemList property are not locked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElmeLix.Data
{
    public abstract class ItemListBase<T> : IItemList<T>
    {
        protected object m_lock = new object();

        public bool m_bRun = false;
        public bool m_bModified = false;

        public List<T> m_itemList;

        public bool IsRun
        {
            get { return m_bRun; }
        }
        
        public bool IsModified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        public List<T> ItemList
        {
            get { return m_itemList; }
            set { m_itemList = value; }
        }

        /// <summary>
        /// The cursor starts at -1, before the first item, and Reset puts it back there. Nothing in
        /// this class advances it, so callers move it through Idx.
        /// </summary>
        private int m_idx = -1;

        public int Idx
        {
            get { return m_idx; }
            set { m_idx = value; }
        }

        public void Reset()
        {
            m_idx = -1;
        }

        /// <summary>
        /// Reads the item at the cursor, so with Idx still at -1 or past the end it throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public T Current
        {
            get
            {
                lock (m_lock)
                {
                    return m_itemList[m_idx];
                }
            }
        }

        public T this[int idx]
        {
            get
            {
                lock (m_lock)
                {
                    return m_itemList[idx];
                }
            }
            set
            {
                lock (m_lock)
                {
                    m_itemList[idx] = value;
                }
            }
        }

        public T Get(int idx)
        {
            lock (m_lock)
            {
                return m_itemList[idx];
            }
        }


        public void Set(int idx, T item)
        {
            lock (m_lock)
            {
                m_itemList[idx] = item;
            }
        }

        public int Count
        {
            get
            {
                lock (m_lock)
                {
                    return m_itemList.Count;
                }
            }
        }

        public virtual void Clear()
        {
            lock (m_lock)
            {
                m_itemList.Clear();
            }
        }

        public void Add(T item)
        {
            lock (m_lock)
            {
                m_itemList.Add(item);
            }
        }

        /// <summary>
        /// Removes only the first item equal to the argument and does nothing if none matches.
        /// </summary>
        public virtual void Remove(T item)
        {
            lock (m_lock)
            {
                m_itemList.Remove(item);
            }
        }

        /// <summary>
        /// RemoveAt shifts every later item down by one: removing index 1 from [a, b, c] leaves c
        /// at index 1. Idx is not adjusted.
        /// </summary>
        public virtual void Remove(int idx)
        {
            lock (m_lock)
            {
                m_itemList.RemoveAt(idx);
            }
        }

        public bool Contains(T item)
        {
            lock (m_lock)
            {
                return m_itemList.Contains(item);
            }
        }

        private Form m_parent = null;

        public Form Parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }
    }
}
