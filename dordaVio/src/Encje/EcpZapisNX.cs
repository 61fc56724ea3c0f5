/*
 * Represents one ECP record of an employee: its dates, record kind and correction details, plus
 * links to the employee, its absences and its time ranges. EncjaZRow takes only the employee id
 * from the DataRow. The employee, the absences and the EcpGodziny are each fetched through Baza on
 * first read and kept in a private field. The two child collections are queried by passing this
 * record itself rather than an id.
 */
using System;
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EcpZapisNX : EncjaBazowy, IEcpZapisERP
    {		
        public override int Id { get; set; }
        /// <summary>
        /// Set only by the constructor and the Pracownik setter, so it stays matched to the cached
        /// employee object.
        /// </summary>
        public int Pracownik_Id { get; private set; }

        private IPracownikERP pracownik;
        /// <summary>
        /// Queries Baza.Pracownicy only while nothing is cached and Pracownik_Id is nonzero. On
        /// failure it returns null without caching, so each later read tries again. Assigning null
        /// clears the id to 0, after which reads return null with no query.
        /// </summary>
        public IPracownikERP Pracownik
        {
            get
            {
                if ((pracownik == null) && (Pracownik_Id != 0))
                {
                    string blad;
                    IPracownikERP wynik;
                    if (Baza.Pracownicy.PobierzPracownika(out wynik, out blad, Pracownik_Id))
                    {
                        pracownik = wynik;
                        return pracownik;
                    }
                    else
                        return null;
                }
                else
                    return pracownik;
            }
            set { pracownik = value; Pracownik_Id = value == null ? 0 : value.Id; }
        }
		
		private IAbsencjaERP[] absencje;
		/// <summary>
		/// Unlike Pracownik there is no id check: whenever the field is null, the getter asks
		/// Baza.Absencje for this record's absences. A successful result, even an empty array, is
		/// cached. A failure returns null and is retried on the next read. Setting null forces a
		/// reload.
		/// </summary>
		public IAbsencjaERP[] Absencje
        {
            get
            {
                if (absencje == null)
                {
                    string blad;
                    IAbsencjaERP[] wynik;
                    if (Baza.Absencje.PobierzAbsencje(out wynik, out blad, this))
                    {
                        absencje = wynik;
                        return absencje;
                    }
                    else
                        return null;
                }
                else
                    return absencje;
            }
            set { absencje = value; }
        }

		private IEcpGodzinaERP[] ecpGodziny;
        /// <summary>
        /// Same lazy load as Absencje, through Baza.EcpGodziny. Assign null to drop the cached
        /// ranges and query again on the next read.
        /// </summary>
        public IEcpGodzinaERP[] EcpGodziny
        {
            get
            {
                if (ecpGodziny == null)
                {
                    string blad;
                    IEcpGodzinaERP[] wynik;
                    if (Baza.EcpGodziny.PobierzEcpGodziny(out wynik, out blad, this))
                    {
                        ecpGodziny = wynik;
                        return ecpGodziny;
                    }
                    else
                        return null;
                }
                else
                    return ecpGodziny;
            }
            set { ecpGodziny = value; }
        }

        public DateTime? Data { get; set; }
		public DateTime? DataDo { get; set; }
        public RodzajZapisuERP RodzajZapisu { get; set; }
        public bool Korekta { get; set; }
        public string PrzedKorekta { get; set; }
        public DateTime? KorektaKiedy { get; set; }
        public int KorektaKto { get; set; }
        public bool KorektaRozliczWyplata { get; set; }
        public int KorektaIdRozliczajacejWyplaty { get; set; }
        public KorektaPrzedRodzajZapisuERP KorektaPrzedRodzajZapisu { get; set; }

        public EcpZapisNX(IBazaERP erp, int _Pracownik_Id)
            : base(erp)
        {
            Pracownik_Id = _Pracownik_Id;
        }

        public static IEcpZapisERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // The employee id goes through the constructor because Pracownik_Id has a private
            // setter, and the initializer copies the remaining columns after the constructor has
            // run. Both enum columns are plain casts of the integer value.
            return new EcpZapisNX(bazaSubiekta, r["ecp_IdPrac"].NaInt())
            {
                Id = r["ecp_Id"].NaInt(),
                Data = r["ecp_Data"].NaDateN(),
				DataDo = r["ecp_DataDo"].NaDateN(),
                RodzajZapisu = (RodzajZapisuERP)r["ecp_RodzajZapisu"].NaInt(),
                Korekta = r["ecp_Korekta"].NaBoolean(),
                PrzedKorekta = r["ecp_PrzedKorekta"].NaString(),
                KorektaKiedy = r["ecp_KorektaKiedy"].NaDateN(),
                KorektaKto = r["ecp_KorektaKto"].NaInt(),
                KorektaRozliczWyplata = r["ecp_KorektaRozliczWyplata"].NaBoolean(),
                KorektaIdRozliczajacejWyplaty = r["ecp_KorektaIdRozliczajacejWyplaty"].NaInt(),
                KorektaPrzedRodzajZapisu = (KorektaPrzedRodzajZapisuERP)r["ecp_KorektaPrzedRodzajZapisu"].NaInt(),
            };
        }
    }
}
