using System;
using tordeTo.Encje;
using System.Data;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace dordaVio.Encje {
    /// <summary>
    /// Price record of one product. It holds the base price 0 and price levels 1 to 10. Each level
    /// has net and gross prices, profit, markup, margin, currency and rate multiplier, plus the
    /// foreign currency fields.
    /// </summary>
    [ComVisible(false)]
    public class TowarCenaNX : EncjaBazowy, ITowarCenaERP {
        #region Id
        /// <summary>
        /// Id obiektu.
        /// </summary>
        public override int Id { get; set; }
        #endregion Id

        /// <summary>
        /// Id obiektu Towar powiązanego z danym obiektem Cena towaru.
        /// </summary>
        public int Towar_Id { get; private set; }
        /// <summary>
        /// Obiekt Towar powiązany z danym obiektem Cena towaru.
        /// </summary>
        private ITowarERP towar;
        /// <summary>
        /// Obiekt Towar powiązany z danym obiektem Cena towaru.
        /// </summary>
        public ITowarERP Towar {
            // Loads the product through Baza.Towary on first read when Towar_Id is non-zero. A
            // successful load is kept in the field, and a failed one gives null with the error
            // discarded.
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
            // Changing the product also changes Towar_Id, and null sets it to 0. This is the only
            // way to change the id after construction.
            set {
                towar = value;
                Towar_Id = value == null ? 0 : value.Id;
            }
        }

        #region Ceny bazowe
        /// <summary>
        /// Ceny 0. netto.
        /// </summary>
        public decimal CenaNetto0 { get; set; }
        /// <summary>
        /// Cena 0. brutto.
        /// </summary>
        public decimal CenaBrutto0 { get; set; }
        #endregion Ceny bazowe

        #region Wartość waluty
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena.
        /// </summary>
        public string WalutaId { get; set; }
        /// <summary>
        /// Id aktualnego kursu dla danej waluty (powiązanie IdWalutaKurs z ID dokumentu Kursu)
        /// </summary>
        public int IdWalutaKurs { get; set; }
        /// <summary>
        /// Określa wysokość kursu waluty zapisanego w cenie towaru.
        /// </summary>
        public decimal WalutaKurs { get; set; }
        /// <summary>
        /// Określa jaką cenę ma cena towaru wyrażona w ewentualnie ustawionej w tym polu walucie obcej.
        /// </summary>
        public decimal CenaNettoWaluta { get; set; }
        /// <summary>
        /// Określa jaką cenę ma cena towaru wyrażona w ewentualnie ustawionej w tym polu walutą obcą w przypadku aktywności drugiej kolumny ceny.
        /// </summary>
        public decimal CenaNettoWaluta2 { get; set; }
        /// <summary>
        /// Procentowa wartość ostatniej zmiany ceny dla waluty
        /// </summary>
        public decimal CenaWalutaNarzut { get; set; }
        #endregion Wartość waluty

        #region Wartość waluty
        /// <summary>
        /// Określa ustawioną jednostkę waluty, którą ma cena towaru wyrażona w walucie określonej.
        /// </summary>
        public string WalutaJedn { get; set; }
        #endregion Wartość waluty

        #region Pozostałe
        /// <summary>
        /// Nieznane.
        /// </summary>
        public int PodstawaKC { get; set; }
        #endregion Pozostałe

        #region Ceny.
        /// <summary>
        /// Cena 1. netto.
        /// </summary>
        public decimal CenaNetto1 { get; set; }
        /// <summary>
        /// Cena 2. netto.
        /// </summary>
        public decimal CenaNetto2 { get; set; }
        /// <summary>
        /// Cena 3. netto.
        /// </summary>
        public decimal CenaNetto3 { get; set; }
        /// <summary>
        /// Cena 4. netto.
        /// </summary>
        public decimal CenaNetto4 { get; set; }
        /// <summary>
        /// Cena 5. netto.
        /// </summary>
        public decimal CenaNetto5 { get; set; }
        /// <summary>
        /// Cena 6. netto.
        /// </summary>
        public decimal CenaNetto6 { get; set; }
        /// <summary>
        /// Cena 7. netto.
        /// </summary>
        public decimal CenaNetto7 { get; set; }
        /// <summary>
        /// Cena 8. netto.
        /// </summary>
        public decimal CenaNetto8 { get; set; }
        /// <summary>
        /// Cena 9. netto.
        /// </summary>
        public decimal CenaNetto9 { get; set; }
        /// <summary>
        /// Cena 10. netto.
        /// </summary>
        public decimal CenaNetto10 { get; set; }

        /// <summary>
        /// Cena 1. brutto.
        /// </summary>
        public decimal CenaBrutto1 { get; set; }
        /// <summary>
        /// Cena 2. brutto.
        /// </summary>
        public decimal CenaBrutto2 { get; set; }
        /// <summary>
        /// Cena 3. brutto.
        /// </summary>
        public decimal CenaBrutto3 { get; set; }
        /// <summary>
        /// Cena 4. brutto.
        /// </summary>
        public decimal CenaBrutto4 { get; set; }
        /// <summary>
        /// Cena 5. brutto.
        /// </summary>
        public decimal CenaBrutto5 { get; set; }
        /// <summary>
        /// Cena 6. brutto.
        /// </summary>
        public decimal CenaBrutto6 { get; set; }
        /// <summary>
        /// Cena 7. brutto.
        /// </summary>
        public decimal CenaBrutto7 { get; set; }
        /// <summary>
        /// Cena 8. brutto.
        /// </summary>
        public decimal CenaBrutto8 { get; set; }
        /// <summary>
        /// Cena 9. brutto.
        /// </summary>
        public decimal CenaBrutto9 { get; set; }
        /// <summary>
        /// Cena 10. brutto.
        /// </summary>
        public decimal CenaBrutto10 { get; set; }
        #endregion Ceny

        #region Zyski
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 1.
        /// </summary>
        public decimal Zysk1 { get; set; }
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 2.
        /// </summary>
        public decimal Zysk2 { get; set; }
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 3.
        /// </summary>
        public decimal Zysk3 { get; set; }
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 4.
        /// </summary>
        public decimal Zysk4 { get; set; }
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 5.
        /// </summary>
        public decimal Zysk5 { get; set; }
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 6.
        /// </summary>
        public decimal Zysk6 { get; set; }
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 7.
        /// </summary>
        public decimal Zysk7 { get; set; }
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 8.
        /// </summary>
        public decimal Zysk8 { get; set; }
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 9.
        /// </summary>
        public decimal Zysk9 { get; set; }
        /// <summary>
        /// Zysk ze sprzedaży towaru po cenie 10.
        /// </summary>
        public decimal Zysk10 { get; set; }
        #endregion Zyski

        #region Narzuty
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 1.
        /// </summary>
        public decimal Narzut1 { get; set; }
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 2.
        /// </summary>
        public decimal Narzut2 { get; set; }
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 3.
        /// </summary>
        public decimal Narzut3 { get; set; }
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 4.
        /// </summary>
        public decimal Narzut4 { get; set; }
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 5.
        /// </summary>
        public decimal Narzut5 { get; set; }
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 6.
        /// </summary>
        public decimal Narzut6 { get; set; }
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 7.
        /// </summary>
        public decimal Narzut7 { get; set; }
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 8.
        /// </summary>
        public decimal Narzut8 { get; set; }
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 9.
        /// </summary>
        public decimal Narzut9 { get; set; }
        /// <summary>
        /// Narzut przy sprzedaży towaru po cenie 10.
        /// </summary>
        public decimal Narzut10 { get; set; }
        #endregion Narzuty

        #region Marże
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 1.
        /// </summary>
        public decimal Marza1 { get; set; }
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 2.
        /// </summary>
        public decimal Marza2 { get; set; }
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 3.
        /// </summary>
        public decimal Marza3 { get; set; }
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 4.
        /// </summary>
        public decimal Marza4 { get; set; }
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 5.
        /// </summary>
        public decimal Marza5 { get; set; }
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 6.
        /// </summary>
        public decimal Marza6 { get; set; }
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 7.
        /// </summary>
        public decimal Marza7 { get; set; }
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 8.
        /// </summary>
        public decimal Marza8 { get; set; }
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 9.
        /// </summary>
        public decimal Marza9 { get; set; }
        /// <summary>
        /// Marża przy sprzedaży towaru po cenie 10.
        /// </summary>
        public decimal Marza10 { get; set; }
        #endregion Marże

        #region Poziomy cen.
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 0.
        /// </summary>
        public string IdWaluta0 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 1.
        /// </summary>
        public string IdWaluta1 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 2.
        /// </summary>
        public string IdWaluta2 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 3.
        /// </summary>
        public string IdWaluta3 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 4.
        /// </summary>
        public string IdWaluta4 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 5.
        /// </summary>
        public string IdWaluta5 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 6.
        /// </summary>
        public string IdWaluta6 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 7.
        /// </summary>
        public string IdWaluta7 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 8.
        /// </summary>
        public string IdWaluta8 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 9.
        /// </summary>
        public string IdWaluta9 { get; set; }
        /// <summary>
        /// Określa walutę, w której wyrażona jest cena 10.
        /// </summary>
        public string IdWaluta10 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 1.
        /// </summary>
        public int KursWaluty1 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 2.
        /// </summary>
        public int KursWaluty2 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 3.
        /// </summary>
        public int KursWaluty3 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 4.
        /// </summary>
        public int KursWaluty4 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 5.
        /// </summary>
        public int KursWaluty5 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 6.
        /// </summary>
        public int KursWaluty6 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 7.
        /// </summary>
        public int KursWaluty7 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 8.
        /// </summary>
        public int KursWaluty8 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 9.
        /// </summary>
        public int KursWaluty9 { get; set; }
        /// <summary>
        /// Określa wysokość kursu (przeliczalność) dla waluty 10.
        /// </summary>
        public int KursWaluty10 { get; set; }
        /// <summary>
        /// Pole określa datę aktualnego kursu dla waluty cudzoziemskiej. Data ta jest brana z tabeli kursów walut dla ostatniego wprowadzonego kursu danej waluty.
        /// </summary>
        public DateTime DataKursuWaluty { get; set; }
        /// <summary>
        /// Określa indeks z tablicy w pliku waluty.xml, w którym zapisane są nazwy parametrów np. bank, Id dokumentu, typ dokumentu itd.
        /// </summary>
        public int BankKursuWaluty { get; set; }
        #endregion Poziomy cen.

        /// <summary>
        /// Tworzy instancję nowego obiektu.
        /// </summary>
        /// <param name="erp">Baza z której ma pochodzić obiekt.</param>
        public TowarCenaNX(IBazaERP erp, int _Towar_Id) : base(erp) {
            // The product id is given at construction and the product object is loaded only when
            // Towar is first read.
            Towar_Id = _Towar_Id;
        }

    }
}
