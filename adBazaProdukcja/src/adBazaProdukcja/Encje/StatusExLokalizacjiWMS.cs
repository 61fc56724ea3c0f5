/*
 * Extra WMS location state. Podejrzana 1 marks a location as suspect, and NONE 0 is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusExLokalizacjiWMS
    {
        NONE = 0,
        Podejrzana = 1,
    }
}
