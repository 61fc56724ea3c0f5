
/*
 * Hour entry tied to one IKalendarzDzienERP through Dzien_Id and Dzien.
 */
namespace tordeTo.Encje
{
    public interface IKalendarzGodzinaERP : IEncja, IGodzinyPracyERP
    {
        int Dzien_Id { get; }
        IKalendarzDzienERP Dzien { get; set; }
    }
}
