using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace dordaVio.Encje {
    /// <summary>
    /// Bank account that belongs to one owner, given by IdObiektu and TypObiektu. Nothing here
    /// loads the owner object; only its id and type are kept.
    /// </summary>
    [ComVisible(false)]
    public class RachunekBankowyNX : EncjaBazowy, IRachunekBankowyERP {
        /// <summary>
        /// Id obiektu.
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Nazwa obiektu.
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Id obiektu wybranego podmiotu (Kontrahenta, pracownika, firmy).
        /// </summary>
        public int IdObiektu { get; set; }

        /// <summary>
        /// Określa obiekt, do którego należy dany rachunek bankowy.
        /// </summary>
        public TypObiektuRachunkuBankowegoERP TypObiektu { get; set; }

        /// <summary>
        /// Numer rachunku.
        /// </summary>
        public string Numer { get; set; }

        /// <summary>
        /// Nazwa banku.
        /// </summary>
        public string Bank { get; set; }

        /// <summary>
        /// Określa czy wprowadzony opis jako numer rachunku jest numerem IBAN.
        /// </summary>
        public bool IBAN { get; set; }

        /// <summary>
        /// Kod waluty rachunku.
        /// </summary>
        public string Waluta { get; set; }

        /// <summary>
        /// Określa, czy dany rachunek bankowy jest wybrany jako domyślny.
        /// </summary>
        public bool Podstawowy { get; set; }

        /// <summary>
        /// Tworzy instancję nowego obiektu.
        /// </summary>
        /// <param name="erp">Baza z której ma pochodzić obiekt.</param>
        public RachunekBankowyNX(IBazaERP erp, int _Obiekt_Id, TypObiektuRachunkuBankowegoERP _typObiektu) : base(erp) {
            // The owner id and type are set only through the constructor, so EncjaZRow passes them
            // as constructor arguments rather than in the initializer.
            IdObiektu = _Obiekt_Id;
            TypObiektu = _typObiektu;
        }

        /// <summary>
        /// Pobiera obiekt z bazy danych.
        /// </summary>
        /// <param name="r">Wiersz DataRow pobierany z sql.</param>
        /// <returns>Zwraca obiekt IRachunekBankowy pobrany z bazy danych.</returns>
        public static IRachunekBankowyERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // The nexo query selects no owner columns, IBAN flag or type; those are read only when
            // the row carries them, and otherwise stay 0, false and the default type.
            DataColumnCollection kol = r.Table.Columns;
            return new RachunekBankowyNX(bazaSubiekta,
                kol.Contains("rb_IdObiektu") ? r["rb_IdObiektu"].NaInt() : 0,
                kol.Contains("rb_TypObiektu") ? (TypObiektuRachunkuBankowegoERP)r["rb_TypObiektu"].NaInt() : default(TypObiektuRachunkuBankowegoERP)) {
                Id = r["rb_Id"].NaInt(),
                Nazwa = r["rb_Nazwa"].NaString(),
                Numer = r["rb_Numer"].NaString(),
                Bank = r["rb_Bank"].NaString(),
                IBAN = kol.Contains("rb_IBAN") && r["rb_IBAN"].NaBoolean(),
                Waluta = r["rb_IdWaluty"].NaString(),
                Podstawowy = r["rb_Podstawowy"].NaBoolean(),
            };
        }
    }
}
