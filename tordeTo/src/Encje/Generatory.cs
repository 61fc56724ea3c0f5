/*
 * Declares integer-backed enums whose members carry explicit codes, so an integer maps back to a
 * name only when it matches a listed value. The types share no state.
 */
using System.Data.SqlClient;
using System.Data.Odbc;
using adBaza;
using tordeTo.Managery;
using adWspolne;

namespace tordeTo.Encje
{
    #region Zestawienia

    /// <summary>
    /// Codes skip 4, so casting 4 to this enum yields an unnamed value.
    /// </summary>
    public enum TypZestawieniaERP
    {
        Standard = 0,
        SQL = 1,
        COM = 2,
        XML = 3,
        Def = 5
    }

    #endregion

    #region Encje piewszstopniowe

    #region Walizki

    /// <summary>
    /// default(VenderoStatusGT) is NONE, since NONE is 0.
    /// </summary>
    public enum VenderoStatusGT
    {
        NONE = 0,

        Oczekujące = 1,

        Potwierdzone = 2,

        Wrealizacji = 3,

        Wysłane = 4,

        GotoweDoOdbioru = 5,

        Zakończone = 6,

        ZakończoneZuwagą = 7,

        Anulowane = 8,

        Zwrócone = 9
    }

    #endregion

    #region Obsluga Posiłków

    public enum TypObiektuRachunkuBankowegoERP
    {
        Podmiot = 0,
        Kontrahent = 1,
        Pracownik = 2,
        Instytucja = 3,
        Wspolnik = 4,
    }

    #endregion

    #region ProwadzenieWlasnejRachunkowosci

    /// <summary>
    /// Members cast to 1 or -1; default(ZnakERP) is 0, which is neither member.
    /// </summary>
    public enum ZnakERP
    {
        Dodatnia = 1,
        Ujemna = -1
    }
    #endregion

    #region Encje

    /// <summary>
    /// default(TypObiektuPWR_ERP) is 0, which is no member and not NONE; IPolaWlasneRozszerzoneMgr
    /// methods take these codes as typObiektu.
    /// </summary>
    public enum TypObiektuPWR_ERP
    {
        NONE = -99887766,
        PrzyjęcieZewnętrzneZVAT = -43,
        PrzyjęcieZewnętrzneAutomatyczne = -42,
        Towar = -14,
        Kontrahent = -12,
        Zamówienie_od_klienta = -8,
        Zamówienie_do_dostawcy = -7,
        Wydanie_zewnętrzne = -4,
        Przyjęcie_zewnętrzne = -3,
        Faktura_VAT_sprzedaży = -2,
        Uzytkownik = -139,
        Pozycja_zamówienia_do_dostawcy = -128,
        Pozycja_zamówienia_od_klienta = -129,
        Pozycja_faktury_VAT_zakupu = -96,
    }

    #endregion

    #endregion
}
