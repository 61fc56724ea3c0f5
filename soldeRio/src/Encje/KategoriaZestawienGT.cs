/*
 * Builds a KategoriaZestawienGT from one kz_ database row through the static EncjaZRow factory,
 * copying id, name and icon number. It loads nothing else.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Encja kategorii zestawień - implementacja IKategoriaZestawienERP
    /// </summary>
    [ComVisible(false)]
    public class KategoriaZestawienGT : EncjaBazowy, IKategoriaZestawienERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        /// <summary>
        /// Kept as the raw integer from kz_Ikona, and nothing here maps it to an image.
        /// </summary>
        public int Ikona { get; set; }


        public KategoriaZestawienGT(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IKategoriaZestawienERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // All three kz_ columns must be present in the row, since each is read by name.
            return new KategoriaZestawienGT(bazaSubiekta)
            {
                Id = r["kz_Id"].NaInt2(),
                Nazwa = r["kz_Nazwa"].NaString2(),
                Ikona = r["kz_Ikona"].NaInt2()
            };
        }
    }
}
