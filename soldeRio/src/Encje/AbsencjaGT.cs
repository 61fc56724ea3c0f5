/*
 * Holds one absence record built from a DataRow, with links to two related records: a time-sheet
 * entry and a description. The class stores only their ids at first. The first read of EcpZapis or
 * OpisAbsencji asks Baza for the full object and keeps it for later reads. EncjaZRow passes both
 * ids through the constructor, because their setters are private, and then fills the plain fields
 * from columns. Assigning either link property also sets its id, so the id and the cached object
 * change together.
 */
using tordeTo.Encje;
using tordeTo;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class AbsencjaGT : EncjaBazowy, IAbsencjaERP
    {
        public override int Id { get; set; }

        /// <summary>
        /// Zero means no linked record. With a zero id and nothing cached, the getter returns null
        /// without a query.
        /// </summary>
        public int EcpZapis_Id { get; private set; }
        private IEcpZapisERP ecpZapis;
        public IEcpZapisERP EcpZapis
        {
            get
            {
                // Loads only when nothing is cached and an id exists. A failed lookup returns
                // null, caches nothing and drops the error text, so the next read queries again.
                if (ecpZapis == null && EcpZapis_Id != 0)
                {
                    string err;
                    IEcpZapisERP r;
                    if (Baza.EcpZapisy.PobierzEcpZapis(out r, out err, EcpZapis_Id))
                    {
                        ecpZapis = r;
                        return ecpZapis;
                    }
                    else
                        return null;
                }
                else
                    return ecpZapis;
            }
            set
            {
                // Setting null clears both the cache and the id, so a later read returns null
                // without a query. Setting an object with Id 42 makes EcpZapis_Id 42.
                ecpZapis = value;
                EcpZapis_Id = value == null ? 0 : value.Id;
            }
        }

        public RodzajAbsencjiERP RodzajAbsencji { get; set; }
        public string KodPrzerwy { get; set; }
        public string KodChoroby { get; set; }
        public string NrZwolnienia { get; set; }
        public string NrChoroby { get; set; }
        public int Procent { get; set; }
        public bool Wypadek { get; set; }
        public bool UrlopNaZadanie { get; set; }
        public int MiesSkladStale { get; set; }
        public int MiesSkladZmienne { get; set; }

        public int OpisAbsencji_Id { get; private set; }
        private IOpisAbsencjiERP opisAbsencji;
        public IOpisAbsencjiERP OpisAbsencji
        {
            get
            {
                // Same rule as EcpZapis: load once on demand, keep the object only when the lookup
                // succeeds, and return null on failure.
                if (opisAbsencji == null && OpisAbsencji_Id != 0)
                {
                    string err;
                    IOpisAbsencjiERP r;
                    if (Baza.OpisyAbsencji.PobierzOpisAbsencji(out r, out err, OpisAbsencji_Id))
                    {
                        opisAbsencji = r;
                        return opisAbsencji;
                    }
                    else
                        return null;
                }
                else
                    return opisAbsencji;
            }
            set
            {
                // Keeps OpisAbsencji_Id in step with the assigned object, using 0 for null.
                opisAbsencji = value;
                OpisAbsencji_Id = value == null ? 0 : value.Id;
            }
        }
        public decimal WspolczynnikWaloryzacji { get; set; }
        public bool Pierwotnie3xx { get; set; }
        public decimal PodstawaUrlWych { get; set; }

        /// <summary>
        /// This constructor and the two link setters are the only places the ids are set. Nothing
        /// is loaded here; loading waits until a getter runs.
        /// </summary>
        public AbsencjaGT(IBazaERP erp, int _EcpZapis_Id, int _OpisAbsencji_Id) : base(erp)
        {
            EcpZapis_Id = _EcpZapis_Id;
            OpisAbsencji_Id = _OpisAbsencji_Id;
        }

        /// <summary>
        /// Columns are read by name. RodzajAbsencji is a plain cast of the stored integer to the
        /// enum, and a C# enum cast does not check the value, so a number with no matching member
        /// still becomes a RodzajAbsencjiERP.
        /// </summary>
        public static IAbsencjaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new AbsencjaGT(bazaSubiekta, r["ecpa_IdZapis"].NaInt2(), r["ecpa_OpisAbsencji"].NaInt2()) 
            {
                Id = r["ecpa_Id"].NaInt2(),
                RodzajAbsencji = (RodzajAbsencjiERP)r["ecpa_Rodzaj"].NaInt2(),
                KodPrzerwy = r["ecpa_KodPrzerwy"].NaString2(),
                KodChoroby = r["ecpa_KodChoroby"].NaString2(),
                NrZwolnienia = r["ecpa_NrZwolnienia"].NaString2(),
                NrChoroby = r["ecpa_NrChoroby"].NaString2(),
                Procent = r["ecpa_Procent"].NaInt2(),
                Wypadek = r["ecpa_Wypadek"].NaBoolean2(),
                UrlopNaZadanie = r["ecpa_UrlopNaZadanie"].NaBoolean2(),
                MiesSkladStale = r["ecpa_MiesSkladStale"].NaInt2(),
                MiesSkladZmienne = r["ecpa_MiesSkladZmienne"].NaInt2(),
                WspolczynnikWaloryzacji = r["ecpa_WspolczynnikWaloryzacji"].NaDecimal2(),
                Pierwotnie3xx = r["ecpa_Pierwotnie3xx"].NaBoolean2(),
                PodstawaUrlWych = r["ecpa_PodstawaUrlWych"].NaDecimal2()
            };
        }
    }
}
