/*
 * Represents one payment entry of a document and is filled from a query row by the static factory.
 * Its payment form is resolved lazily from FormaPlatnosci_Id through the payment-form manager and
 * is cached only after a successful lookup.
 */
namespace adKontrolkiADVv2.HtmlNX.Encje
{
    using tordeTo;
    using tordeTo.Encje;

    using System;
    using System.Data;
    using adWspolne;
    using System.Runtime.InteropServices;
    using adKontrolkiADVv2.HtmlNX.Managery;

    [ComVisible(false)]
    public class PlatnoscDokumentuNX : EncjaBazowy, IPlatnoscDokumentuERP
    {
        public override int Id { get; set; }

        public decimal KwotaDokumentu { get; set; }
        public decimal KwotaPlatnosci { get; set; }
        public DateTime Termin { get; set; }
        public int TerminDni { get; set; }
        /// <summary>
        /// Changing this id directly does not clear a payment form object that is already cached.
        /// </summary>
        public int FormaPlatnosci_Id { get; set; }

        /// <summary>
        /// Stays null after a failed lookup, so each later read retries the query.
        /// </summary>
        IFormaPlatnosciERP formaPlatnosci;
        public IFormaPlatnosciERP FormaPlatnosci
        {
            get
            {
                // No lookup happens when the id is 0; a successful lookup is cached for later
                // reads.
                if (this.formaPlatnosci == null && this.FormaPlatnosci_Id != 0)
                {
                    IFormyPlatnosciMgr mgr = new FormyPlatnosciNXMgr(this.Baza);
                    {
                        string err;
                        IFormaPlatnosciERP forma;
                        if (mgr.PobierzFormaPlatnosci(out forma, out err, this.FormaPlatnosci_Id))
                        {
                            this.formaPlatnosci = forma;
                            return this.formaPlatnosci;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    return this.formaPlatnosci;
                }
            }
            set
            {
                this.formaPlatnosci = value;
                // Keeps FormaPlatnosci_Id matching the assigned object, and sets it to 0 for null.
                this.FormaPlatnosci_Id = (value == null) ? 0 : value.Id;
            }
        }

        public PlatnoscDokumentuNX(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Reads only the id columns; the payment form object itself is loaded later, on first
        /// access.
        /// </summary>
        public static IPlatnoscDokumentuERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new PlatnoscDokumentuNX(bazaSubiekta)
            {
                Id = r["Id"].NaInt(),
                KwotaDokumentu = r["KwotaDokumentu"].NaDecimal(),
                KwotaPlatnosci = r["KwotaPlatnosci"].NaDecimal(),
                Termin = r["Termin"].NaDate(),
                TerminDni = r["TerminDni"].NaInt(),
                FormaPlatnosci_Id = r["FormaPlatnosci_Id"].NaInt()
            };
        }


    }
}
