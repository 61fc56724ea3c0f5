/*
 * Time-recording source. Harmonogram 0 is the default and Kadry 1 the other.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajEwidencjiCzasu
    {
        Harmonogram=0,
        Kadry=1,
   }
}
