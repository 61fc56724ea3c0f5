/*
 * Maps a per-rate VAT summary row of a document into an entity: the net, VAT and gross amounts for
 * one VAT rate, plus links to the document and the VAT rate. The document loads lazily by
 * Dokument_Id. The VAT rate loads lazily by Vat_Id, which only the constructor sets.
 */
using System.Data;
using System.Runtime.InteropServices;

using InsERT;
using tordeTo;
using tordeTo.Encje;

using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class VatDokumentuGT : EncjaBazowy, IVatDokumentuERP
    {
        public override int Id { get; set; }

        #region Lacznosc z Dokument
        public int Dokument_Id { get; private set; }
        private IDokumentERP dokument;
        public IDokumentERP Dokument
        {
            get
            {
                // Document id 0 skips the query; a failed load returns null and leaves the cache
                // empty for a retry.
                if (dokument == null && Dokument_Id != 0)
                {
                    string errorOpis;
                    IDokumentERP _dokument;
                    if (Baza.Dokumenty.PobierzDokument(out _dokument, out errorOpis, Dokument_Id))
                    {
                        dokument = _dokument;
                        return dokument;
                    }
                    else return null;
                }
                else return dokument;
            }
            set
            {
                dokument = value;
                Dokument_Id = (value == null ? 0 : value.Id);
            }
        }
        #endregion
        
        #region Deklarowana lacznosc z Vat
        /// <summary>
        /// EncjaZRow always sets this to an empty string; no column supplies it.
        /// </summary>
        public string VAT_GUID { get; set; }
        #endregion
        
        #region Lacznosc z Vat
        public int Vat_Id { get; private set; }
        private IVatERP vat;
        public IVatERP Vat
        {
            get
            {
                // No zero check here: the lookup runs with whatever Vat_Id holds, including 0.
                if (vat == null)
                {
                    string errorOpis;
                    IVatERP _vat;
                    if (Baza.Vaty.PobierzVat(out _vat, out errorOpis, Vat_Id))
                    {
                        vat = _vat;
                        return vat;
                    }
                    else return null;
                }
                else return vat;
            }
            set
            {
                // Only the cached object changes; Vat_Id keeps its constructor value, so the id
                // and the object can differ.
                vat = value;
            }
        }
        #endregion
        
        #region Seria parametrow
        /// <summary>
        /// VatProc and the three amounts are copied from the row as stored; nothing here recomputes
        /// them or checks that net plus VAT equals gross.
        /// </summary>
        public decimal VatProc { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal WartoscVat { get; set; }
        public decimal WartoscBrutto { get; set; }
        #endregion
        
        public VatDokumentuGT(IBazaERP erp, int _Dokument_Id, int _Vat_Id) : base(erp) { Dokument_Id = _Dokument_Id; Vat_Id = _Vat_Id; }

        public static IVatDokumentuERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new VatDokumentuGT(bazaSubiekta, r["vt_DokId"].NaInt2(), r["vt_VatId"].NaInt2()) {
                Id = r["vt_Id"].NaInt2(),

                VAT_GUID = "",
                VatProc = r["vt_VatProc"].NaDecimal2(),
                WartoscNetto = r["vt_WartNetto"].NaDecimal2(),
                WartoscVat = r["vt_WartVat"].NaDecimal2(),
                WartoscBrutto = r["vt_WartBrutto"].NaDecimal2()
            };
        }
        public override string ToString()
        {
            // Appends the numeric Id to the base class text, for example " Id:15".
            return base.ToString() + " Id:" + this.Id.ToString();
        }
    }
}
