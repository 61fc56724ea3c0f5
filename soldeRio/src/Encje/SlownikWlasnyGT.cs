using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace soldeRio.Encje {
    /// <summary>
    /// Entry of a user-defined dictionary. SlownikId groups the entries of one dictionary and Id
    /// identifies a single entry.
    /// </summary>
    [ComVisible(false)]
    public class SlownikWlasnyGT : EncjaBazowy, ISlownikWlasnyERP {
        /// <summary>
        /// Id obiektu.
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Id typu słownika
        /// </summary>
        public int SlownikId { get; set; }
        
        /// <summary>
        /// Nazwa obiektu.
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Tworzy instancję nowego obiektu.
        /// </summary>
        /// <param name="erp">Baza z której ma pochodzić obiekt.</param>
        public SlownikWlasnyGT(IBazaERP erp) : base(erp) { }

        /// <summary>
        /// Pobiera obiekt z bazy danych.
        /// </summary>
        /// <param name="r">Wiersz DataRow pobierany z sql.</param>
        /// <returns>Zwraca obiekt ISlownikWlasnyERP pobrany z bazy danych.</returns>
        public static ISlownikWlasnyERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // Reads sw_Id, sw_SlownikId and sw_Nazwa, which all must be present in the row.
            return new SlownikWlasnyGT(bazaSubiekta) {
                Id = r["sw_Id"].NaInt2(),
                SlownikId = r["sw_SlownikId"].NaInt2(),
                Nazwa = r["sw_Nazwa"].NaString2()
            };
        }

        /// <summary>
        /// Shows the entry by its name, so lists and combos display Nazwa.
        /// </summary>
        public override string ToString() {
            return this.Nazwa;
        }
    }
}
