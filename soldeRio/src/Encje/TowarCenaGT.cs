using System;
using tordeTo.Encje;
using System.Data;
using adWspolne;
using InsERT;
using tordeTo;
using System.Runtime.InteropServices;

namespace soldeRio.Encje {
    /// <summary>
    /// Price record of one product. It holds the base price 0 and price levels 1 to 10. Each level
    /// has net and gross prices, profit, markup, margin, currency and rate multiplier, plus the
    /// foreign currency fields.
    /// </summary>
    [ComVisible(false)]
    public class TowarCenaGT : EncjaBazowy, ITowarCenaERP {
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
        public TowarCenaGT(IBazaERP erp, int _Towar_Id) : base(erp) {
            // The product id is given at construction and the product object is loaded only when
            // Towar is first read.
            Towar_Id = _Towar_Id;
        }

        /// <summary>
        /// Pobiera obiekt z bazy danych.
        /// </summary>
        /// <param name="r">Wiersz DataRow pobierany z sql.</param>
        /// <returns>Zwraca obiekt ITowarCenaERP pobrany z bazy danych.</returns>
        public static ITowarCenaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // Every tc_ column listed here must be in the row, since a missing name makes the
            // DataRow indexer throw. Adding a property to the class therefore needs a matching
            // column in the query that fills the row. Prices, profits, markups, margins and
            // exchange rates are read as decimal, the KursWaluty1 to KursWaluty10 multipliers and
            // PodstawaKC as int, and the currency codes as strings. For example, tc_Zysk3 goes to
            // Zysk3 and tc_IdWaluta3 to IdWaluta3, so each level keeps the same index in every
            // group. Price 0 has its own currency column, tc_IdWaluta0, but no KursWaluty0, Zysk0,
            // Narzut0 or Marza0 is read. DataKursuWaluty uses NaDate2 rather than the nullable
            // NaDateN2 used for the session dates, because the property is a non-nullable
            // DateTime.
            return new TowarCenaGT(bazaSubiekta, r["tc_IdTowar"].NaInt2()) {
                Id = r["tc_Id"].NaInt2(),
                CenaNetto0 = r["tc_CenaNetto0"].NaDecimal2(),
                CenaBrutto0 = r["tc_CenaBrutto0"].NaDecimal2(),
                WalutaId = r["tc_WalutaId"].NaString2(),
                IdWalutaKurs = r["tc_IdWalutaKurs"].NaInt2(),
                WalutaKurs = r["tc_WalutaKurs"].NaDecimal2(),
                CenaNettoWaluta = r["tc_CenaNettoWaluta"].NaDecimal2(),
                CenaNettoWaluta2 = r["tc_CenaNettoWaluta2"].NaDecimal2(),
                CenaWalutaNarzut = r["tc_CenaWalutaNarzut"].NaDecimal2(),
                WalutaJedn = r["tc_WalutaJedn"].NaString2(),
                PodstawaKC = r["tc_PodstawaKC"].NaInt2(),
                CenaNetto1 = r["tc_CenaNetto1"].NaDecimal2(),
                CenaNetto2 = r["tc_CenaNetto2"].NaDecimal2(),
                CenaNetto3 = r["tc_CenaNetto3"].NaDecimal2(),
                CenaNetto4 = r["tc_CenaNetto4"].NaDecimal2(),
                CenaNetto5 = r["tc_CenaNetto5"].NaDecimal2(),
                CenaNetto6 = r["tc_CenaNetto6"].NaDecimal2(),
                CenaNetto7 = r["tc_CenaNetto7"].NaDecimal2(),
                CenaNetto8 = r["tc_CenaNetto8"].NaDecimal2(),
                CenaNetto9 = r["tc_CenaNetto9"].NaDecimal2(),
                CenaNetto10 = r["tc_CenaNetto10"].NaDecimal2(),
                CenaBrutto1 = r["tc_CenaBrutto1"].NaDecimal2(),
                CenaBrutto2 = r["tc_CenaBrutto2"].NaDecimal2(),
                CenaBrutto3 = r["tc_CenaBrutto3"].NaDecimal2(),
                CenaBrutto4 = r["tc_CenaBrutto4"].NaDecimal2(),
                CenaBrutto5 = r["tc_CenaBrutto5"].NaDecimal2(),
                CenaBrutto6 = r["tc_CenaBrutto6"].NaDecimal2(),
                CenaBrutto7 = r["tc_CenaBrutto7"].NaDecimal2(),
                CenaBrutto8 = r["tc_CenaBrutto8"].NaDecimal2(),
                CenaBrutto9 = r["tc_CenaBrutto9"].NaDecimal2(),
                CenaBrutto10 = r["tc_CenaBrutto10"].NaDecimal2(),
                Zysk1 = r["tc_Zysk1"].NaDecimal2(),
                Zysk2 = r["tc_Zysk2"].NaDecimal2(),
                Zysk3 = r["tc_Zysk3"].NaDecimal2(),
                Zysk4 = r["tc_Zysk4"].NaDecimal2(),
                Zysk5 = r["tc_Zysk5"].NaDecimal2(),
                Zysk6 = r["tc_Zysk6"].NaDecimal2(),
                Zysk7 = r["tc_Zysk7"].NaDecimal2(),
                Zysk8 = r["tc_Zysk8"].NaDecimal2(),
                Zysk9 = r["tc_Zysk9"].NaDecimal2(),
                Zysk10 = r["tc_Zysk10"].NaDecimal2(),
                Narzut1 = r["tc_Narzut1"].NaDecimal2(),
                Narzut2 = r["tc_Narzut2"].NaDecimal2(),
                Narzut3 = r["tc_Narzut3"].NaDecimal2(),
                Narzut4 = r["tc_Narzut4"].NaDecimal2(),
                Narzut5 = r["tc_Narzut5"].NaDecimal2(),
                Narzut6 = r["tc_Narzut6"].NaDecimal2(),
                Narzut7 = r["tc_Narzut7"].NaDecimal2(),
                Narzut8 = r["tc_Narzut8"].NaDecimal2(),
                Narzut9 = r["tc_Narzut9"].NaDecimal2(),
                Narzut10 = r["tc_Narzut10"].NaDecimal2(),
                Marza1 = r["tc_Marza1"].NaDecimal2(),
                Marza2 = r["tc_Marza2"].NaDecimal2(),
                Marza3 = r["tc_Marza3"].NaDecimal2(),
                Marza4 = r["tc_Marza4"].NaDecimal2(),
                Marza5 = r["tc_Marza5"].NaDecimal2(),
                Marza6 = r["tc_Marza6"].NaDecimal2(),
                Marza7 = r["tc_Marza7"].NaDecimal2(),
                Marza8 = r["tc_Marza8"].NaDecimal2(),
                Marza9 = r["tc_Marza9"].NaDecimal2(),
                Marza10 = r["tc_Marza10"].NaDecimal2(),
                IdWaluta0 = r["tc_IdWaluta0"].NaString2(),
                IdWaluta1 = r["tc_IdWaluta1"].NaString2(),
                IdWaluta2 = r["tc_IdWaluta2"].NaString2(),
                IdWaluta3 = r["tc_IdWaluta3"].NaString2(),
                IdWaluta4 = r["tc_IdWaluta4"].NaString2(),
                IdWaluta5 = r["tc_IdWaluta5"].NaString2(),
                IdWaluta6 = r["tc_IdWaluta6"].NaString2(),
                IdWaluta7 = r["tc_IdWaluta7"].NaString2(),
                IdWaluta8 = r["tc_IdWaluta8"].NaString2(),
                IdWaluta9 = r["tc_IdWaluta9"].NaString2(),
                IdWaluta10 = r["tc_IdWaluta10"].NaString2(),
                KursWaluty1 = r["tc_KursWaluty1"].NaInt2(),
                KursWaluty2 = r["tc_KursWaluty2"].NaInt2(),
                KursWaluty3 = r["tc_KursWaluty3"].NaInt2(),
                KursWaluty4 = r["tc_KursWaluty4"].NaInt2(),
                KursWaluty5 = r["tc_KursWaluty5"].NaInt2(),
                KursWaluty6 = r["tc_KursWaluty6"].NaInt2(),
                KursWaluty7 = r["tc_KursWaluty7"].NaInt2(),
                KursWaluty8 = r["tc_KursWaluty8"].NaInt2(),
                KursWaluty9 = r["tc_KursWaluty9"].NaInt2(),
                KursWaluty10 = r["tc_KursWaluty10"].NaInt2(),
                DataKursuWaluty = r["tc_DataKursuWaluty"].NaDate2(),
                BankKursuWaluty = r["tc_BankKursuWaluty"].NaInt2()
            };
        }
    }
}
