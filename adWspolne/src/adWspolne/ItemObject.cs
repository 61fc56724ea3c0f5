// adWspolne.ItemObject: the maker's combo-box item. Holds an object and the
// text the list shows for it.
namespace adWspolne
{
    public class ItemObject<T>
    {
        public T Item { get; set; }
        public string Tekst { get; set; }

        public ItemObject(T item, string tekst)
        {
            Item = item;
            Tekst = tekst;
        }

        public override string ToString()
        {
            return Tekst ?? "";
        }
    }
}
