using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;

namespace adKontrolki
{
    /// <summary>
    /// Message box icon and button set; numbering starts at 1.
    /// </summary>
    public enum MsgIkona
    {
        Okej=1,
        Info=2,
        Uwaga=3,
        Error=4,
        Zakaz=5,
        PytanieTakNie=6,
        PytanieTakCancel=7,
        PytanieTakCancelOstre=8,
        PytanieDalejPonow = 9
    }

    /// <summary>
    /// Colour sets, several named for the user role they belong to; values are fixed.
    /// </summary>
    public enum ZestawKolorow
    {
        Niebieski = 0,
        Morski_Szefostwo = 1,
        Czerwony_Kierownik = 2,
        Granatowy_Technolodzy = 3,
        Zielony_Brygadzista = 4,
        Pomaranczowy = 5,
        Zolty = 6,
        Wyszarzony = 7,
        Pomaranczowy_Analityka = 8,
        Granatowy_Magazynierzy = 9,
        Granatowy_Handlowcy =10,
        Granatowy_Logistycy =11,
        Fioletowy=12,
        // Other names the callers use for the sets above (same values).
        Niebieskie = Niebieski, Blue = Niebieski, Blekitny = Niebieski, // niebieski
        Czerwony = Czerwony_Kierownik, Kierownik = Czerwony_Kierownik, // czerwony
        Zielony = Zielony_Brygadzista, Zielone = Zielony_Brygadzista, Green = Zielony_Brygadzista, PełnaZieleń = Zielony_Brygadzista, Limonkowy = Zielony_Brygadzista, // the only green set
        Pomarańczowy = Pomaranczowy, Orange = Pomaranczowy, PomaranczowyCiemny = Pomaranczowy, // pomarańczowy
        Żółty = Zolty, Żółte = Zolty, ZoltyS = Zolty, // żółty
        Szary = Wyszarzony, szary = Wyszarzony, Stalowy = Wyszarzony, // szary

        Ciemny = Zielony_Brygadzista, Czarny = Zielony_Brygadzista, kolor_czarny = Zielony_Brygadzista, // the darkest caption (0, 64, 0)
        Color2 = Niebieski, PoleTekstowe = Niebieski, Tematyczny = Niebieski, // the plain default set
        Color5 = Pomaranczowy, RYO = Pomaranczowy // the red-orange warning caption (elements not all issued)
    }
}
