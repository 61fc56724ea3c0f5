
/*
 * An IGodzinyPracyERP entry belonging to one IEcpZapisERP, which lists them in EcpGodziny.
 */
namespace tordeTo.Encje
{
    public interface IEcpGodzinaERP: IEncja, IGodzinyPracyERP
    {
        int EcpZapis_Id { get; }
        IEcpZapisERP EcpZapis { get; set; }
    }
}
