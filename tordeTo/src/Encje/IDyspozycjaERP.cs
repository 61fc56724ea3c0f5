/*
 * Pairs an IDokMagRuchERP with a decimal Zadysponowane and does not extend IEncja.
 */
namespace tordeTo.Encje
{
    public interface IDyspozycjaERP
    {
        IDokMagRuchERP DokMagRuch { get; set; }

        decimal Zadysponowane { get; set; }
    }
}
