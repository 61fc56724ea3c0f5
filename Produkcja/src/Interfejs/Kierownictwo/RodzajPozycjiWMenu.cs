/*
 * Numbers the main menu entries 0 to 17 without gaps, and declares a two-field struct laid out
 * like the Win32 LASTINPUTINFO.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Columns;
using Produkcja.Interfejs.Kierownictwo.Raporty;
using Produkcja.UstawieniaProdukcja;
using System.Windows.Forms;


namespace Produkcja.Interfejs.Kierownictwo
{
    /// <summary>
    /// PodgladFirmy is 0, so an unset field of this type selects it.
    /// </summary>
    public enum RodzajPozycjiWMenu
    {
        PodgladFirmy = 0,
        OProgramie = 1,
        Raporty = 2,
        Uztykownicy = 3,
        Pracownicy = 4,
        Stanowiska = 5,
        StacjeRobocze = 6,
        NormyProdukcji = 7,
        ZleceniaProdukcji = 8,
        Przerwy = 9,
        Harmonogram = 10,
        WynikiProdukcji = 11,
        Asortyment = 12,
        Cenniki = 13,
        Administracja = 14,
        EwidencjaCzasuPracy = 15,
        PrzygotowanieProdukcji = 16,
        BibliotekaDokumentow = 17

    }
    /// <summary>
    /// Field order and uint sizes must match the Win32 struct. Win32 expects cbSize to hold the
    /// struct size, which is 8 bytes here, when the struct is passed in.
    /// </summary>
    internal struct LASTINPUTINFO //uzywane do timera usypiacza
    {
        public uint cbSize;
        public uint dwTime;
    }
}
