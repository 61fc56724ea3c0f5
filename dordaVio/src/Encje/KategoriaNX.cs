/*
 * Category entity filled from a row by EncjaZRow and shown by its name.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Encja kategorii - implementacja IKategoriaERP
    /// </summary>
    [ComVisible(false)]
    public class KategoriaNX : EncjaBazowy, IKategoriaERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        public TypKategoriiERP Typ { get; set; }
        public string Podtytul { get; set; }


        public KategoriaNX(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IKategoriaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Typ is read from kat_Typ as an integer and cast to TypKategoriiERP. A C# enum cast
            // does not check the number against the defined members, so an unknown value yields an
            // unnamed enum value.
            return new KategoriaNX(bazaSubiekta)
            {
                Id = r["kat_Id"].NaInt(),
                Nazwa = r["kat_Nazwa"].NaString(),
                Typ = (TypKategoriiERP)r["kat_Typ"].NaInt(),
                Podtytul = r["kat_Podtytul"].NaString()
            };
        }


        public override string ToString()
        {
            // Returns Nazwa unchanged; null stays null.
            return Nazwa;
        }
    }
}
