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
        Fioletowy=12
    }
}
