/*
 * A permission entity with plain settable fields and no lazy links; ToString shows it as module
 * and name.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Runtime.InteropServices;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class UprawnienieNX : EncjaBazowy, IUprawnienieERP
    {
        public override int Id { get; set; }

        public string Nazwa { get; set; }

        public int Program { get; set; }

        public string Modul { get; set; }

        public bool Checked { get; set; }

        public bool Magazynowe { get; set; }

        public UprawnienieNX(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Example: Modul "A" and Nazwa "B" give "A - B". A null part joins as empty text, giving "
        /// - B".
        /// </summary>
        public override string ToString()
        {
            return this.Modul + " - " + this.Nazwa;
        }
    }
}
