/*
 * Holds one VAT line of a document: the document by integer id, the VAT rate by GUID, and the
 * percentage with net, VAT and gross amounts. Dokument and Vat load their objects from Baza on
 * first read and cache them, and their setters write the matching key back.
 */
using tordeTo;
using System.Data;
using System.Runtime.InteropServices;
using NEW = tordeTo.Encje;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class VatDokumentuNX : NEW.EncjaBazowy, NEW.IVatDokumentuERP
    {
        public override int Id { get; set; }

        public int Dokument_Id { get; private set; }

        public int Vat_Id { get; private set; }

        public VatDokumentuNX(IBazaERP erp, int _Dokument_Id, string _Vat_GUID)
            : base(erp)
        {
            Dokument_Id = _Dokument_Id;
            VAT_GUID = _Vat_GUID;
        }


        private NEW.IDokumentERP dokument;
        public NEW.IDokumentERP Dokument
        {
            get
            {
                if (dokument == null && Dokument_Id != 0)
                    if (this.Baza.Dokumenty.PobierzDokument(out dokument, out string blad, Dokument_Id))
                        return dokument;
                    else
                        return null;
                else
                    return dokument;
            }
            set
            {
                dokument = value;
                Dokument_Id = value == null ? 0 : value.Id;
            }
        }


        public string VAT_GUID { get; set; }

        private NEW.IVatERP vat;
        public NEW.IVatERP Vat
        {
            get
            {
                // Unlike the id-based getters, this one has no guard on an empty key, so an empty
                // VAT_GUID still goes to PobierzVat.
                if (vat == null)
                    if (this.Baza.Vaty.PobierzVat(out vat, out string blad, VAT_GUID))
                        return vat;
                    else
                        return null;
                else
                    return vat;
            }
            set
            {
                vat = value;
                // Null clears the key to an empty string rather than 0, because the rate is
                // referenced by GUID.
                VAT_GUID = value == null ? "" : value.GUID;
            }
        }



        /// <summary>
        /// The four amounts are set independently; nothing here keeps WartoscBrutto equal to
        /// WartoscNetto plus WartoscVat.
        /// </summary>
        public decimal VatProc { get; set; }

        public decimal WartoscNetto { get; set; }

        public decimal WartoscVat { get; set; }

        public decimal WartoscBrutto { get; set; }




        public static NEW.IVatDokumentuERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new VatDokumentuNX(
                bazaSubiekta, 0 , "");
        }

        public override string ToString()
        {
            // Appends the id to the base text, so Id 5 adds " Id:5".
            return base.ToString() + " Id:" + Id.ToString();
        }
    }
}
