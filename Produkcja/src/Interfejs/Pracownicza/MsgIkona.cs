/*
 * Message icon and question kinds numbered 1 to 8, with no zero member.
 */
namespace Produkcja.Interfejs.Pracownicza
{
    public enum MsgIkona
    {
        Okej = 1,
        Info = 2,
        Uwaga = 3,
        Error = 4,
        Zakaz = 5,
        PytanieTakNie = 6,
        PytanieTakCancel = 7,
        PytanieTakCancelUwaga = 8
    }
}
