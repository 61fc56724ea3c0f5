using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace soldeRio.Encje {
    /// <summary>
    /// Stock of a product in a warehouse split by delivery code, with one object for each code.
    /// </summary>
    [ComVisible(false)]
    public class StanMagazynowyKoduDostawyGT : EncjaBazowy, IStanMagazynowyKoduDostawyERP {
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
            // Lazy product load, skipped while Towar_Id is 0. It returns null when PobierzTowar
            // reports failure.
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
            // Assigning the product sets Towar_Id, which has no public setter. Null gives 0.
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
            // Lazy warehouse load through Baza.Magazyny, skipped while Magazyn_Id is 0.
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
            // Keeps Magazyn_Id equal to the assigned warehouse's Id, or 0 for null.
            set {
                magazyn = value;
                Magazyn_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Stan magazynowy w poszczególnych kodach dostaw.
        /// </summary>
        public decimal Stan { get; set; }
        public int StanowiskoLNID => Magazyn_Id;
        public decimal ZapotrzebowanieWylicz => Stan;
        // Stock per delivery code keeps no reservations.
        public decimal ZapotrzebowanieWylicz_salda => 0m;
        /// <summary>
        /// Kod dostawy, którego dotyczy stan.
        /// </summary>
        public string KodDostawy { get; set; }

        /// <summary>
        /// Tworzy instancję nowego obiektu.
        /// </summary>
        /// <param name="erp">Baza z której ma pochodzić obiekt.</param>
        public StanMagazynowyKoduDostawyGT(IBazaERP erp, int _Magazyn_Id) : base(erp) {
            // Only the warehouse id is set here. Towar_Id stays 0 until a product is assigned.
            Magazyn_Id = _Magazyn_Id;
        }

        /// <summary>
        /// Pobiera obiekt z bazy danych.
        /// </summary>
        /// <param name="r">Wiersz DataRow pobierany z sql.</param>
        /// <returns>Zwraca obiekt IStanMagazynowyKoduDostawyERP pobrany z bazy danych.</returns>
        public static IStanMagazynowyKoduDostawyERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // The Stan and KodDostawy columns have no table prefix, so the query that builds the
            // row must return those exact column names, for example as aliases. Only mr_MagId
            // carries a prefix.
            return new StanMagazynowyKoduDostawyGT(bazaSubiekta, r["mr_MagId"].NaInt2()) {
                Stan = r["Stan"].NaDecimal2(),
                KodDostawy = r["KodDostawy"].NaString2()
            };
        }
    }
}
