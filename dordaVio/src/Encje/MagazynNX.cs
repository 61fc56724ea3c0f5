/*
 * Warehouse entity filled from a row by EncjaZRow. Its address is looked up by the warehouse's own
 * Id on first read and then cached.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Encja magazynu - implementacja IMagazynERP
    /// </summary>
    [ComVisible(false)]
    public class MagazynNX : EncjaBazowy, IMagazynERP
    {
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

                    // Looks the address up by this warehouse's current Id together with the fixed
                    // argument 7, so Id must be set before the first read. An address loaded
                    // earlier is not reloaded when Id changes later; a failed load is retried on
                    // the next read.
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
                adres = value;
            }
        }

        public MagazynNX(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IMagazynERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Status is cast from the integer in mag_Status; Glowny and POS go through NaBoolean.
            return new MagazynNX(bazaSubiekta)
            {
                Id = r["mag_Id"].NaInt(),
                Symbol = r["mag_Symbol"].NaString(),
                Nazwa = r["mag_Nazwa"].NaString(),
                Status = (StatusMagazynuERP)r["mag_Status"].NaInt(),
                Opis = r["mag_Opis"].NaString(),
                Glowny = r["mag_Glowny"].NaBoolean(),
                POS = r["mag_POS"].NaBoolean()
            };
        }


        public override string ToString()
        {
            // Symbol "MAG" and Nazwa "Główny" give "MAG - Główny"; a null part becomes empty in
            // the concatenation.
            return Symbol + " - " + Nazwa;
        }
    }
}
