/*
 * Builds an IEcpZapisERP from one ecp_ row and holds its dates, RodzajZapisu and correction
 * fields. The static EncjaZRow factory passes the Pracownik id to the constructor and fills the
 * remaining fields from the row's columns. The linked IPracownikERP, the Absencje array and the
 * EcpGodziny array are each fetched through Baza the first time they are read, then kept in
 * private fields. Setting one of these properties by hand replaces the cached value. Setting
 * Pracownik also rewrites Pracownik_Id.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using InsERT;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class EcpZapisGT : EncjaBazowy, IEcpZapisERP
    {
        #region IEcpZapisERP Members

        /// <summary>
        /// Cached IPracownikERP. It stays null until a lookup succeeds or a value is assigned.
        /// </summary>
        private IPracownikERP pracownik;
        private IAbsencjaERP[] absencje;
        private IEcpGodzinaERP[] ecpGodziny;
        
        public override int Id { get; set; }

        /// <summary>
        /// The setter is private, so only the constructor and the Pracownik setter change it, which
        /// keeps the id and the cached object in step. Zero means no linked Pracownik.
        /// </summary>
        public int Pracownik_Id { get; private set; }        

        public IPracownikERP Pracownik
        {
            get
            {
                // A lookup runs only when nothing is cached and an id is set, so with id 0 the
                // getter returns null without querying. On a failed lookup the error text in bd is
                // dropped, null is returned and the field stays null, so the next read tries
                // again.
                if (pracownik == null && Pracownik_Id != 0)
                {
                    string bd; IPracownikERP pracownik2;
                    if (Baza.Pracownicy.PobierzPracownika(out pracownik2, out bd, Pracownik_Id))
                    {
                        pracownik = pracownik2;
                        return pracownik;
                    }
                    return null;
                }
                return pracownik;
            }
            set
            {
                pracownik = value;
                // Assigning null resets the id to 0, which stops later reads from querying.
                Pracownik_Id = (value == null ? 0 : value.Id);
            }
        }

        public IAbsencjaERP[] Absencje
        {
            get 
            {
                // The lookup is given this record itself rather than an id. A failed load returns
                // null and leaves the field null, so the next read retries.
                if (absencje == null)
                {
                    string bd; IAbsencjaERP[] absencje2;
                    if (Baza.Absencje.PobierzAbsencje(out absencje2, out bd, this))
                    {
                        absencje = absencje2;
                        return absencje;
                    }
                    return null;
                }
                return absencje;
            }
            set
            {
                // Assigning null makes the next read query Baza again.
                absencje = value;
            }
        }

        public IEcpGodzinaERP[] EcpGodziny
        {
            get
            {
                // Same load-once pattern as Absencje: the lookup gets this record, a success is
                // cached and a failure returns null to be retried later.
                if (ecpGodziny == null)
                {
                    string bd; IEcpGodzinaERP[] ecpGodziny2;
                    if (Baza.EcpGodziny.PobierzEcpGodziny(out ecpGodziny2, out bd, this))
                    {
                        ecpGodziny = ecpGodziny2;
                        return ecpGodziny;
                    }
                    return null;
                }
                return ecpGodziny;
            }
            set
            {
                ecpGodziny = value;
            }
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

        /// <summary>
        /// Only the Pracownik id is needed here. In EncjaZRow the object initializer sets the other
        /// fields after this constructor has run.
        /// </summary>
        public EcpZapisGT(IBazaERP erp, int _Pracownik_Id)
            : base(erp)            
        {
            Pracownik_Id = _Pracownik_Id;
        }

        /// <summary>
        /// Integer columns are cast straight to RodzajZapisuERP and KorektaPrzedRodzajZapisuERP, so
        /// any stored number becomes an enum value without a check that it is defined.
        /// </summary>
        public static IEcpZapisERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new EcpZapisGT(bazaSubiekta, r["ecp_IdPrac"].NaInt2())
            {
                Id = r["ecp_Id"].NaInt2()
                ,
                Data = r["ecp_Data"].NaDateN2()
                ,
                DataDo = r["ecp_DataDo"].NaDateN2()
                ,
                RodzajZapisu = (RodzajZapisuERP)r["ecp_RodzajZapisu"].NaInt2()
                ,
                Korekta = r["ecp_Korekta"].NaBoolean2()
                ,
                PrzedKorekta = r["ecp_PrzedKorekta"].NaString2()
                ,
                KorektaKiedy = r["ecp_KorektaKiedy"].NaDateN2()
                ,
                KorektaKto = r["ecp_KorektaKto"].NaInt2()
                ,
                KorektaRozliczWyplata = r["ecp_KorektaRozliczWyplata"].NaBoolean2()
                ,
                KorektaIdRozliczajacejWyplaty = r["ecp_KorektaIdRozliczajacejWyplaty"].NaInt2()
                ,
                KorektaPrzedRodzajZapisu = (KorektaPrzedRodzajZapisuERP)r["ecp_KorektaPrzedRodzajZapisu"].NaInt2()
            };
        }

        #endregion
    }
}
