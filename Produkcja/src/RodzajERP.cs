namespace Produkcja
{
    public enum RodzajERP
    {
        /// <summary>
        /// Zero is also the default of an unassigned RodzajERP field, so an unset value falls into
        /// this mode.
        /// </summary>
        NONE = 0, //obsłużony zostanie tryb formalnego wyboru rodzaju 
        BLAD = 1, //zostanie uruchomiony ekran informujący o błędzie
        SubiektGT = 2,
        Navireo = 3,
        Nexo = 4
    }
}
