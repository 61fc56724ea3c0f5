using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace soldeRio.Encje {
    /// <summary>
    /// Bank account that belongs to one owner, given by IdObiektu and TypObiektu. Nothing here
    /// loads the owner object; only its id and type are kept.
    /// </summary>
    [ComVisible(false)]
    public class RachunekBankowyGT : EncjaBazowy, IRachunekBankowyERP {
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
        public RachunekBankowyGT(IBazaERP erp, int _Obiekt_Id, TypObiektuRachunkuBankowegoERP _typObiektu) : base(erp) {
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
            // rb_TypObiektu is cast to TypObiektuRachunkuBankowegoERP without a check. An int that
            // matches no member still becomes an enum value and is stored as it is. The currency
            // code comes from rb_IdWaluty and is kept as a string.
            return new RachunekBankowyGT(bazaSubiekta, r["rb_IdObiektu"].NaInt2(), (TypObiektuRachunkuBankowegoERP)r["rb_TypObiektu"].NaInt2()) {
                Id = r["rb_Id"].NaInt2(),
                Nazwa = r["rb_Nazwa"].NaString2(),
                Numer = r["rb_Numer"].NaString2(),
                Bank = r["rb_Bank"].NaString2(),
                IBAN = r["rb_IBAN"].NaBoolean2(),
                Waluta = r["rb_IdWaluty"].NaString2(),
                Podstawowy = r["rb_Podstawowy"].NaBoolean2(),
            };
        }
    }
}
