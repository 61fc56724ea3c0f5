/*
 * Country entity with name, EU code and membership flag, filled from a row by EncjaZRow and shown
 * by its name.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Encja państwa - implementacja IPanstwoERP
    /// </summary>
    [ComVisible(false)]
    public class PanstwoNX : EncjaBazowy, IPanstwoERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        public string KodPanstwaUE { get; set; }
        public bool CzlonekUE { get; set; }


        public PanstwoNX(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IPanstwoERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Reads the pa_-prefixed columns; CzlonekUE goes through NaBoolean, the rest through
            // NaInt and NaString.
            return new PanstwoNX(bazaSubiekta)
            {
                Id = r["pa_Id"].NaInt(),
                Nazwa = r["pa_Nazwa"].NaString(),
                KodPanstwaUE = r["pa_KodPanstwaUE"].NaString(),
                CzlonekUE = r["pa_CzlonekUE"].NaBoolean()
            };
        }


        public override string ToString()
        {
            return Nazwa;
        }
    }
}
