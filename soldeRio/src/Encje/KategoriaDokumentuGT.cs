/*
 * Builds a document-category entity from one kd_ database row through the static EncjaZRow
 * factory, copying id, name, description and the default flag.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Encja kategorii dokumentu - implementacja IKategoriaDokumentuERP
    /// </summary>
    [ComVisible(false)]
    public class KategoriaDokumentuGT : EncjaBazowy, IKategoriaDokumentuERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        /// <summary>
        /// Read from kd_Domyslna. Nothing in this class checks how many categories carry the flag.
        /// </summary>
        public bool Domyslna { get; set; }


        public KategoriaDokumentuGT(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IKategoriaDokumentuERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // The object has no lazy links, so it is complete once this initializer runs.
            return new KategoriaDokumentuGT(bazaSubiekta)
            {
                Id = r["kd_Id"].NaInt2(),
                Nazwa = r["kd_Nazwa"].NaString2(),
                Opis = r["kd_Opis"].NaString2(),
                Domyslna = r["kd_Domyslna"].NaBoolean2()
            };
        }
    }
}
