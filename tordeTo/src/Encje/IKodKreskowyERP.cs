/*
 * A Kod string tied to one ITowarERP through Towar_Id and Towar.
 */
namespace tordeTo.Encje
{
    public interface IKodKreskowyERP: IEncja
    {
        int Towar_Id { get; }
        ITowarERP Towar { get; set; }
        string Kod { get; set; }
    }
}
