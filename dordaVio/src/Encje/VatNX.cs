/*
 * Maps a VAT rate row to VatNX: name, rate, symbol, system and visibility flags, and its position
 * values in the various lists. Id is fixed at 0, so rates are told apart by GUID, which
 * VatDokumentuNX uses as its key.
 */
using tordeTo;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;
using NEW = tordeTo.Encje;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class VatNX : NEW.EncjaBazowy, NEW.IVatERP
    {
        public override int Id { get; set; }

        public string GUID { get; set; }

        public string Nazwa { get; set; }

        public decimal Stawka { get; set; }

        public string Symbol { get; set; }

        public bool CzySystemowa { get; set; }

        public bool CzyWidoczna { get; set; }

        public int Pozycja { get; set; }

        public int PozycjaSprzedaz { get; set; }

        public int PozycjaZakup { get; set; }

        public int PozycjaRP { get; set; }

        public int PozycjaDomyslna { get; set; }

        public int Rodzaj { get; set; }

        public VatNX(IBazaERP erp)
            : base(erp)
        {
        }

        public static NEW.IVatERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Each column is converted by name with the Na… helpers. The vat_PozRR column fills
            // PozycjaRP, and vat_Stawka is read as a decimal.
            return new VatNX(bazaSubiekta)
            {
                Id = 0,
                GUID = r["vat_GUID"].NaString(),
                Nazwa = r["vat_Nazwa"].NaString(),
                Stawka = r["vat_Stawka"].NaDecimal(),
                Symbol = r["vat_Symbol"].NaString(),
                CzySystemowa = r["vat_CzySystemowa"].NaBoolean(),
                CzyWidoczna = r["vat_CzyWidoczna"].NaBoolean(),
                Pozycja = r["vat_Pozycja"].NaInt(),
                PozycjaSprzedaz = r["vat_PozSprzedaz"].NaInt(),
                PozycjaZakup = r["vat_PozZakup"].NaInt(),
                PozycjaRP = r["vat_PozRR"].NaInt(),
                PozycjaDomyslna = r["vat_PozDomyslna"].NaInt(),
                Rodzaj = r["vat_Rodzaj"].NaInt()
            };
        }

    }
}
