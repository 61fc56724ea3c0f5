/*
 * Builds a PanstwoGT from one pa_ database row through the static EncjaZRow factory, copying id,
 * name, KodPanstwaUE and the CzlonekUE flag. Its text form is the name alone.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Encja państwa - implementacja IPanstwoERP
    /// </summary>
    [ComVisible(false)]
    public class PanstwoGT : EncjaBazowy, IPanstwoERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        public string KodPanstwaUE { get; set; }
        /// <summary>
        /// Read independently of KodPanstwaUE, and nothing here ties the flag to whether a code is
        /// present.
        /// </summary>
        public bool CzlonekUE { get; set; }


        public PanstwoGT(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IPanstwoERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new PanstwoGT(bazaSubiekta)
            {
                Id = r["pa_Id"].NaInt2(),
                Nazwa = r["pa_Nazwa"].NaString2(),
                KodPanstwaUE = r["pa_KodPanstwaUE"].NaString2(),
                CzlonekUE = r["pa_CzlonekUE"].NaBoolean2()
            };
        }


        /// <summary>
        /// Returns only Nazwa, so the code and flag do not appear in lists.
        /// </summary>
        public override string ToString()
        {
            return Nazwa;
        }
    }
}
