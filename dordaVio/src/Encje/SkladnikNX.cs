using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace dordaVio.Encje {
    /// <summary>
    /// Kit component row. Komplet_Id is the kit product, and SkladnikKompletu_Id is the product
    /// used inside it, in the quantity Ilosc.
    /// </summary>
    [ComVisible(false)]
    public class SkladnikNX : EncjaBazowy, ISkladnikERP {
        /// <summary>
        /// Id obiektu.
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Id obiektu Komplet.
        /// </summary>
        public int Komplet_Id { get; private set; }
        /// <summary>
        /// Obiekt Komplet.
        /// </summary>
        private ITowarERP komplet;
        /// <summary>
        /// Obiekt Komplet.
        /// </summary>
        public ITowarERP Komplet {
            // Loads the kit product from Baza.Towary on first read when the id is non-zero and the
            // field is empty. A failed load gives null and discards the error text.
            get {
                if (komplet == null && Komplet_Id != 0) {
                    string error;
                    if (Baza.Towary.PobierzTowar(out komplet, out error, Komplet_Id))
                        return komplet;
                    else
                        return null;
                } else
                    return komplet;
            }
            // Assigning an object also updates Komplet_Id, with null giving 0, so the id and the
            // object never point at different products through this setter.
            set {
                komplet = value;
                Komplet_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Id obiektu Składnik kompletu.
        /// </summary>
        public int SkladnikKompletu_Id { get; private set; }
        public int SkladnikKompletuID => SkladnikKompletu_Id;
        /// <summary>
        /// Obiekt Składnik kompletu.
        /// </summary>
        private ITowarERP skladnikKompletu;
        /// <summary>
        /// Obiekt Składnik kompletu.
        /// </summary>
        public ITowarERP SkladnikKompletu {
            // Same lazy load as Komplet, but for the component product. Both go through
            // Baza.Towary.PobierzTowar.
            get {
                if (skladnikKompletu == null && SkladnikKompletu_Id != 0) {
                    string error;
                    if (Baza.Towary.PobierzTowar(out skladnikKompletu, out error, SkladnikKompletu_Id))
                        return skladnikKompletu;
                    else
                        return null;
                } else
                    return skladnikKompletu;
            }
            // Keeps SkladnikKompletu_Id equal to the assigned object's Id, or 0 for null.
            set {
                skladnikKompletu = value;
                SkladnikKompletu_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Ilość.
        /// </summary>
        public decimal Ilosc { get; set; }
        // The component query reads no component kind, so every component counts as standard.
        public TypSkladnikaERP Typ => TypSkladnikaERP.Standardowy;

        /// <summary>
        /// Tworzy instancję nowego obiektu.
        /// </summary>
        /// <param name="erp">Baza z której ma pochodzić obiekt.</param>
        public SkladnikNX(IBazaERP erp, int _Komplet_Id, int _SkladnikKompletu_Id) : base(erp) {
            // The two product ids have private setters, so they can only be set here or through
            // the object setters.
            Komplet_Id = _Komplet_Id;
            SkladnikKompletu_Id = _SkladnikKompletu_Id;
        }

        /// <summary>
        /// Pobiera obiekt z bazy danych.
        /// </summary>
        /// <param name="r">Wiersz DataRow pobierany z sql.</param>
        /// <returns>Zwraca obiekt reprezentujący składnik towaru pobrany z bazy danych.</returns>
        public static ISkladnikERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // kpl_IdKomplet is the kit and kpl_IdSkladnik is the component. Swapping them would
            // reverse the kit relation. kpl_Liczba becomes the decimal Ilosc.
            return new SkladnikNX(bazaSubiekta, r["kpl_IdKomplet"].NaInt(), r["kpl_IdSkladnik"].NaInt()) {
                Id = r["kpl_Id"].NaInt(),
                Ilosc = r["kpl_Liczba"].NaDecimal()
            };
        }
    }
}
