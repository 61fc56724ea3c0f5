
/*
 * Hour entry tied to one IKalendarzWyjatekERP through KalendarzWyjatek_Id.
 */
namespace tordeTo.Encje
{
    public interface IKalendarzWyjatekGodzinaERP : IEncja, IGodzinyPracyERP
    {
        int KalendarzWyjatek_Id { get; }
        IKalendarzWyjatekERP KalendarzWyjatek { get; set; }
    }
}
