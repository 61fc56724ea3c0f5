using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace dordaVio.Encje {
    /// <summary>
    /// Stock levels of one product in one warehouse: the current quantity, the minimum, the booked
    /// quantity and the maximum.
    /// </summary>
    [ComVisible(false)]
    public class StanMagazynowyNX : EncjaBazowy, IStanMagazynowyERP {
        /// <summary>
        /// Id obiektu.
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Id towaru.
        /// </summary>
        public int Towar_Id { get; private set; }
        /// <summary>
        /// Obiekt Towar
        /// </summary>
        private ITowarERP towar;
        /// <summary>
        /// Obiekt towar.
        /// </summary>
        public ITowarERP Towar {
            // Lazy product load, made only when Towar_Id is non-zero and no object is cached. It
            // returns null if PobierzTowar fails.
            get {
                if (towar == null && Towar_Id != 0) {
                    string error;
                    if (Baza.Towary.PobierzTowar(out towar, out error, Towar_Id))
                        return towar;
                    else
                        return null;
                } else
                    return towar;
            }
            // Setting the product is the only way to change Towar_Id, because its setter is
            // private. Null resets the id to 0.
            set {
                towar = value;
                Towar_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Id magazynu.
        /// </summary>
        public int Magazyn_Id { get; private set; }
        /// <summary>
        /// Obiekt Magazyn.
        /// </summary>
        private IMagazynERP magazyn;
        /// <summary>
        /// Obiekt Magazyn.
        /// </summary>
        public IMagazynERP Magazyn {
            // Lazy warehouse load through Baza.Magazyny when Magazyn_Id is non-zero.
            get {
                if (magazyn == null && Magazyn_Id != 0) {
                    string error;
                    if (Baza.Magazyny.PobierzMagazyn(out magazyn, out error, Magazyn_Id))
                        return magazyn;
                    else
                        return null;
                } else
                    return magazyn;
            }
            // Keeps Magazyn_Id consistent with the assigned warehouse, with null giving 0.
            set {
                magazyn = value;
                Magazyn_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Number of items currently in stock - store level.
        /// </summary>
        public decimal Stan { get; set; }
        public decimal StanMagazynowy => Stan;
        public decimal Ilosc => Stan;
        public decimal IloscWybrana => Stan;
        public int GrupaMagazynowa_Id => Magazyn_Id;
        public int StanowiskoLNID => Magazyn_Id;
        public decimal ZapotrzebowanieWylicz => Stan;
        public decimal ZapotrzebowanieWylicz_salda => StanRezerwacji;
        /// <summary>
        /// Minimum store quantity level of the goods in question.
        /// </summary>
        public decimal StanMinimalny { get; set; }
        /// <summary>
        /// Booked quantity - store level.
        /// </summary>
        public decimal StanRezerwacji { get; set; }
        /// <summary>
        /// Maximum store quantity level of the goods in question.
        /// </summary>
        public decimal StanMaksymalny { get; set; }

        /// <summary>
        /// Tworzy instancję nowego obiektu.
        /// </summary>
        /// <param name="erp">Baza z której ma pochodzić obiekt.</param>
        public StanMagazynowyNX(IBazaERP erp, int _Magazyn_Id) : base(erp) {
            // Only the warehouse id is taken in the constructor. Towar_Id starts at 0, so Towar
            // returns null until a product is assigned.
            Magazyn_Id = _Magazyn_Id;
        }

        /// <summary>
        /// Pobiera obiekt z bazy danych.
        /// </summary>
        /// <param name="r">Wiersz DataRow pobierany z sql.</param>
        /// <returns>Zwraca obiekt IStanMagazynowyERP pobrany z bazy danych.</returns>
        public static IStanMagazynowyERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // Only st_MagId and the four st_Stan* quantity columns are read. Id and Towar_Id keep
            // their defaults.
            return new StanMagazynowyNX(bazaSubiekta, r["st_MagId"].NaInt()) {
                Stan = r["st_Stan"].NaDecimal(),
                StanMinimalny = r["st_StanMin"].NaDecimal(),
                StanRezerwacji = r["st_StanRez"].NaDecimal(),
                StanMaksymalny = r["st_StanMax"].NaDecimal()
            };
        }
    }
}
