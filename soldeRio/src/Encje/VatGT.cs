/*
 * Holds a VAT rate definition filled in one pass by EncjaZRow. Each vat_ column is mapped to a
 * property through NaString2, NaInt2, NaDecimal2 or NaBoolean2. There are no related records to
 * load, and the constructor only hands the connection to the base class.
 */
using System.Data;
using System.Runtime.InteropServices;

using InsERT;
using tordeTo;
using tordeTo.Encje;

using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// A VAT rate definition read from one row; it has no lazy links.
    /// </summary>
    [ComVisible(false)]
    public class VatGT : EncjaBazowy, IVatERP
    {
        public override int Id { get; set; }

        #region Seria parametrow
        public string GUID { get; set; }
        public string Nazwa { get; set; }
        public decimal Stawka { get; set; }
        public string Symbol { get; set; }
        public bool CzySystemowa { get; set; }
        public bool CzyWidoczna { get; set; }
        public int Pozycja { get; set; }
        public int PozycjaSprzedaz { get; set; }
        public int PozycjaZakup { get; set; }
        /// <summary>
        /// This value comes from the vat_PozRR column; there is no column named after RP.
        /// </summary>
        public int PozycjaRP { get; set; }
        public int PozycjaDomyslna { get; set; }
        public int Rodzaj { get; set; }
        #endregion
        
        /// <summary>
        /// The constructor sets no values itself; they come from the initializer in EncjaZRow or
        /// from later setters.
        /// </summary>
        public VatGT(IBazaERP erp) : base(erp) { }

        /// <summary>
        /// GUID is not read from the row and is always an empty string here.
        /// </summary>
        public static IVatERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
       {
            // Apart from GUID, each property is read from its own column, and nothing checks the
            // values against one another.
            return new VatGT(bazaSubiekta) {
                Id = r["vat_Id"].NaInt2(),
                GUID = "",
                Nazwa = r["vat_Nazwa"].NaString2(),
                Stawka = r["vat_Stawka"].NaDecimal2(),
                Symbol = r["vat_Symbol"].NaString2(),
                CzySystemowa = r["vat_CzySystemowa"].NaBoolean2(),
                CzyWidoczna = r["vat_CzyWidoczna"].NaBoolean2(),
                Pozycja = r["vat_Pozycja"].NaInt2(),
                PozycjaSprzedaz = r["vat_PozSprzedaz"].NaInt2(),
                PozycjaZakup = r["vat_PozZakup"].NaInt2(),
                PozycjaRP = r["vat_PozRR"].NaInt2(),
                PozycjaDomyslna = r["vat_PozDomyslna"].NaInt2(),
                Rodzaj = r["vat_Rodzaj"].NaInt2()
            };
        }
    }
}
