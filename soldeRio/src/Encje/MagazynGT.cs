/*
 * Maps one mag_ database row into a warehouse entity whose address is loaded lazily. EncjaZRow
 * copies the scalar fields, including the status cast to StatusMagazynuERP and the two flags. The
 * Adres getter asks the IBazaERP address repository on first read and keeps the result. ToString
 * joins symbol and name for display.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Encja magazynu - implementacja IMagazynERP
    /// </summary>
    [ComVisible(false)]
    public class MagazynGT : EncjaBazowy, IMagazynERP
    {
        /// <summary>
        /// Cache for Adres; it stays null until the getter loads it or the setter assigns it.
        /// </summary>
        IAdresERP adres;

        public override int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public StatusMagazynuERP Status { get; set; }
        public bool Glowny { get; set; }
        public bool POS { get; set; }

        public IAdresERP Adres
        {
            get
            {
                if (adres == null)
                {
                    string blad;
                    IAdresERP _adres;

                    // Looks the address up by this warehouse's own Id together with the constant
                    // 7, so Id should be set before the first read. A failed lookup returns null,
                    // caches nothing and is retried.
                    if (Baza.Adresy.PobierzAdres(out _adres, out blad, Id, 7))
                    {
                        adres = _adres;
                        return adres;
                    }
                    else
                        return null;
                }
                else
                    return adres;
            }
            set
            {
                // There is no key to keep in step, so assigning null makes the next read query
                // again.
                adres = value;
            }
        }

        public MagazynGT(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IMagazynERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new MagazynGT(bazaSubiekta)
            {
                Id = r["mag_Id"].NaInt2(),
                Symbol = r["mag_Symbol"].NaString2(),
                Nazwa = r["mag_Nazwa"].NaString2(),
                Status = (StatusMagazynuERP)r["mag_Status"].NaInt2(),
                Opis = r["mag_Opis"].NaString2(),
                Glowny = r["mag_Glowny"].NaBoolean2(),
                POS = r["mag_POS"].NaBoolean2()
            };
        }


        public override string ToString()
        {
            // Joins symbol and name with a spaced dash, so Symbol MG and Nazwa Główny give "MG -
            // Główny".
            return Symbol + " - " + Nazwa;
        }
    }
}
