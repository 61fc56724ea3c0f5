/*
 * Declares the absence record tied to one timesheet entry, with its kind, sick-leave data and
 * valuation fields, for use by the ERP back ends.
 */
namespace tordeTo.Encje
{
    /// <summary>
    /// An absence entered on a timesheet entry (EcpZapis), with its kind and sick-leave details.
    /// </summary>
    public interface IAbsencjaERP : IEncja
    {
        /// <summary>
        /// Read-only; the link is changed through EcpZapis.
        /// </summary>
        int EcpZapis_Id { get; }
        IEcpZapisERP EcpZapis { get; set; }
        RodzajAbsencjiERP RodzajAbsencji { get; set; }
        string KodPrzerwy { get; set; }
        string KodChoroby { get; set; }
        string NrZwolnienia { get; set; }
        string NrChoroby { get; set; }
        int Procent { get; set; }
        bool Wypadek { get; set; }
        bool UrlopNaZadanie { get; set; }
        int MiesSkladStale { get; set; }
        int MiesSkladZmienne { get; set; }
        /// <summary>
        /// Also read-only; the description is set through OpisAbsencji.
        /// </summary>
        int OpisAbsencji_Id { get; }
        IOpisAbsencjiERP OpisAbsencji { get; set; }
        decimal WspolczynnikWaloryzacji { get; set; }
        bool Pierwotnie3xx { get; set; }
        decimal PodstawaUrlWych { get; set; }
    }
}
