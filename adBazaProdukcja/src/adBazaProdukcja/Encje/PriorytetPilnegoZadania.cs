/*
 * Urgent task priority. Pilne is 1, lower numbers are more urgent, and no member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum PriorytetPilnegoZadania
    {
       Pilne=1,
        Ważne=2,
        Normalne=3
    }
}
