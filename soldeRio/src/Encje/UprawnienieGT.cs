/*
 * Represents one permission row (`upr_` columns) with name, program, module and two flags. It is
 * built from a `DataRow` by `EncjaZRow` and displayed as module plus name.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Runtime.InteropServices;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class UprawnienieGT : EncjaBazowy, IUprawnienieERP
    {
        public override int Id { get; set; }

        public string Nazwa { get; set; }

        public int Program { get; set; }

        public string Modul { get; set; }

        public bool Checked { get; set; }

        public bool Magazynowe { get; set; }

        public UprawnienieGT(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Every property is copied from its `upr_` column. A missing column makes the `DataRow`
        /// indexer throw.
        /// </summary>
        public static IUprawnienieERP EncjaZRow(System.Data.DataRow r, IBazaERP bazaSubiekta)
        {
            var t = new UprawnienieGT(bazaSubiekta)
            {
                Id = r["upr_Id"].NaInt2(),
                Nazwa = r["upr_Nazwa"].NaString2(),
                Program = r["upr_Program"].NaInt2(),
                Modul = r["upr_Modul"].NaString2(),
                Checked = r["upr_Checked"].NaBoolean2(),
                Magazynowe = r["upr_Magazynowe"].NaBoolean2()
            };

            return t;
        }

        /// <summary>
        /// Joins module and name with " - ". String concatenation treats null as empty, so a null
        /// `Modul` yields " - " followed by the name instead of throwing.
        /// </summary>
        public override string ToString()
        {
            return this.Modul + " - " + this.Nazwa;
        }
    }
}
