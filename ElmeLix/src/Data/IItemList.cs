/*
 * Declares an indexed list contract: a count, an indexer paired with Get and Set, adding, removing
 * by item or index, clearing and membership.
 */
namespace ElmeLix.Data
{
    /// <summary>
    /// The list operations of ItemListBase.
    /// </summary>
    public interface IItemList<T>
    {
        int Count { get; }
        T this[int idx] { get; set; }
        T Get(int idx);
        void Set(int idx, T item);
        void Add(T item);
        void Remove(T item);
        void Remove(int idx);
        void Clear();
        bool Contains(T item);
    }
}
