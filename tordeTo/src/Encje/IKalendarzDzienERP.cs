
/*
 * Item of an IKalendarzCyklERP's Dni, numbered by NrDniaWCyklu, with IDzienPracyERP fields and
 * IKalendarzGodzinaERP entries.
 */
namespace tordeTo.Encje
{
    public interface IKalendarzDzienERP : IEncja, IDzienPracyERP
    {
        int KalendarzCykl_Id { get; }
        IKalendarzCyklERP KalendarzCykl { get; set; }

        int NrDniaWCyklu { get; set; }
        IKalendarzGodzinaERP[] Godziny { get; set; }
    }
}
