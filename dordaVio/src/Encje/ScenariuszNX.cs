using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace dordaVio.Encje {
    /// <summary>
    /// Transaction scenario read from the trc_ columns. It holds only an id and a name.
    /// </summary>
    [ComVisible(false)]
    public class ScenariuszNX : EncjaBazowy, IScenariuszERP {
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
        public ScenariuszNX(IBazaERP erp) : base(erp) { }

        /// <summary>
        /// Pobiera obiekt z bazy danych.
        /// </summary>
        /// <param name="r">Wiersz DataRow pobierany z sql.</param>
        /// <returns>Pobiera scenariusz z bazy danych.</returns>
        public static IScenariuszERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // The row must contain trc_Id and trc_Nazwa, or the DataRow indexer throws.
            return new ScenariuszNX(bazaSubiekta) {
                Id = r["trc_Id"].NaInt(),
                Nazwa = r["trc_Nazwa"].NaString()
            };
        }
    }
}
