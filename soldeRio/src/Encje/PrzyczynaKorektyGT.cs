using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace soldeRio.Encje {
    /// <summary>
    /// Correction reason read from the pkr_ columns. It holds only an id and a name and has no
    /// links that load on access.
    /// </summary>
    [ComVisible(false)]
    public class PrzyczynaKorektyGT : EncjaBazowy, IPrzyczynaKorektyERP {
        /// <summary>
        /// Id obiektu.
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Nazwa obiektu.
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Tworzy instancję nowego obiektu.
        /// </summary>
        /// <param name="erp">Baza z której ma pochodzić obiekt.</param>
        public PrzyczynaKorektyGT(IBazaERP erp) : base(erp) { }

        /// <summary>
        /// Pobiera obiekt z bazy danych.
        /// </summary>
        /// <param name="r">Wiersz DataRow pobierany z sql.</param>
        /// <returns>Pobiera przyczynę korekty z bazy danych.</returns>
        public static IPrzyczynaKorektyERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // Both columns must be in the row, because the DataRow indexer throws
            // ArgumentException when a column name is missing.
            return new PrzyczynaKorektyGT(bazaSubiekta) {
                Id = r["pkr_Id"].NaInt2(),
                Nazwa = r["pkr_Nazwa"].NaString2()
            };
        }
    }
}
