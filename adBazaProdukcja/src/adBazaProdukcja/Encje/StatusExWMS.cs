/*
 * Extra WMS state, as ILokalizowany.WMS_StatusEx holds. NONE is 0, then 5 and 10.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusExWMS
    {
        NONE = 0,
        DoKontroli = 5,
        Trefna=10,
    }
}
