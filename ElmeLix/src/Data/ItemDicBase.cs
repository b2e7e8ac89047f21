/*
 * Gives derived classes a dictionary of items keyed by T, whose reads and writes go through one
 * lock object so that individual calls from different threads do not overlap. The dictionary is
 * never created here: a subclass or caller must assign ItemList before the locked members are
 * used, or they fail with a null reference. Flags for running and modified state and a parent form
 * reference are carried alongside.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElmeLix.Data
{
    public abstract class ItemDicBase<T, T2>
    {
        protected object m_lock = new object();

        public bool m_bRun = false;
        public bool m_bModified = false;

        public Dictionary<T, T2> m_itemList;

        public bool IsRun
        {
            get { return m_bRun; }
        }

        public bool IsModified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        /// <summary>
        /// The getter and setter skip the lock, so code that works on the returned dictionary
        /// directly is not serialized with the locked members.
        /// </summary>
        public Dictionary<T, T2> ItemList
        {
            get { return m_itemList; }
            set { m_itemList = value; }
        }

        /// <summary>
        /// Reading a missing key throws KeyNotFoundException, while writing one adds it; Get and
        /// Set behave the same way.
        /// </summary>
        public T2 this[T key]
        {
            get
            {
                lock (m_lock)
                {
                    return m_itemList[key];
                }
            }
            set
            {
                lock (m_lock)
                {
                    m_itemList[key] = value;
                }
            }
        }

        public T2 Get(T key)
        {
            lock (m_lock)
            {
                return m_itemList[key];
            }
        }


        public void Set(T key, T2 value)
        {
            lock (m_lock)
            {
                m_itemList[key] = value;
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

        /// <summary>
        /// Unlike the indexer setter, Add throws ArgumentException when the key already exists;
        /// Remove, by contrast, silently ignores a missing key.
        /// </summary>
        public virtual void Add(T key, T2 value)
        {
            lock (m_lock)
            {
                m_itemList.Add(key,value);
            }
        }

        public virtual void Remove(T item)
        {
            lock (m_lock)
            {
                m_itemList.Remove(item);
            }
        }

        public bool Contains(T key)
        {
            lock (m_lock)
            {
                return m_itemList.ContainsKey(key);
            }
        }

        public bool Contains(T2 value)
        {
            lock (m_lock)
            {
                return m_itemList.ContainsValue(value);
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
