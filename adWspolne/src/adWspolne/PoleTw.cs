// adWspolne.PoleTw: the maker's list item for one field of a ware card: its number and
// the text the list shows.
namespace adWspolne
{
    public class PoleTw
    {
        public int Rodzaj { get; set; }
        public string Nazwa { get; set; }

        public override string ToString()
        {
            return Nazwa ?? "";
        }
    }
}
