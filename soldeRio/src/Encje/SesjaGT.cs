using System;
using System.Data;
using tordeTo.Encje;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;

namespace soldeRio.Encje {
    /// <summary>
    /// Sesja operatora.
    /// </summary>
    [ComVisible(false)]
    public class SesjaGT : EncjaBazowy, ISesjaERP {
        #region Id
        /// <summary>
        /// Id obiektu.
        /// </summary>
        public override int Id { get; set; }
        #endregion Id

        /// <summary>
        /// Id obiektu (Operatora) przypisanego do sesji.
        /// </summary>
        public int User_Id { get; private set; }
        /// <summary>
        /// Obiekt (Operator) przypisany do sesji.
        /// </summary>
        private IUzytkownikERP user;
        /// <summary>
        /// Obiekt (Operator) przypisany do sesji.
        /// </summary>
        public IUzytkownikERP User {
            // Loads the operator on first read when User_Id is non-zero. The out argument writes
            // straight into the field, so a successful load is reused by later reads. When the
            // load fails the getter returns null and the error text is dropped. With User_Id 0
            // there is no lookup and the field is returned as it is.
            get {
                // Zero means no operator, so no query is made for it.
                if (user == null && User_Id != 0) {
                    string error;
                    if (Baza.Uzytkownicy.PobierzUzytkownika(out user, out error, User_Id))
                        return user;
                    else
                        return null;
                } else
                    return user;
            }
            // Keeps User_Id in step with the object. Assigning null sets the id to 0, which also
            // stops any later lazy lookup.
            set {
                user = value;
                User_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Nazwa hosta na którym utworzono sesję.
        /// </summary>
        public string Host { get; set; }
        /// <summary>
        /// Kod programu wywołującego utworzenie sesji.
        /// </summary>
        public int AppId { get; set; }
        /// <summary>
        /// Data utworzenia sesji.
        /// </summary>
        public DateTime Data { get; set; }
        /// <summary>
        /// Pole nieznane.
        /// </summary>
        public bool Ignore { get; set; }
        /// <summary>
        /// jeżeli różne od null oznacza, że sesja jest zablokowana i nie wykonano zamknięcia.
        /// </summary>
        /// <returns>zwraca wartość DateTime lub null, gdy jest null wtedy sesja nie jest zablokowana</returns>
        public DateTime? DataZamkniecia { get; set; }
        /// <summary>
        /// jeżeli różne od null oznacza, że sesja jest zablokowana i nie można wystawiać faktur i rachunków DataZamkniecia
        /// </summary>
        /// <returns>zwraca wartość DateTime lub null, gdy jest null wtedy sesja nie jest zablokowanana</returns>
        public DateTime? DataBlokadyRach { get; set; }

        /// <summary>
        /// Id obiektu (Magazynu) przypisanego do sesji.
        /// </summary>
        public int Magazyn_Id { get; private set; }
        /// <summary>
        /// Obiekt (Magazyn) przypisany do sesji.
        /// </summary>
        private IMagazynERP magazyn;
        /// <summary>
        /// Obiekt (Magazyn) przypisany do sesji.
        /// </summary>
        public IMagazynERP Magazyn {
            // Same lazy pattern as User. The warehouse is fetched through Baza.Magazyny only when
            // the field is null and Magazyn_Id is non-zero, and null is returned if the fetch
            // fails.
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
            // Setting null clears Magazyn_Id to 0, so the getter will not try to load a warehouse
            // again.
            set {
                magazyn = value;
                Magazyn_Id = value == null ? 0 : value.Id;
            }
        }

        #region Id Obiektu Zalnetecwego
        /// <summary>
        /// Id Obiektu zalnetecwego.
        /// </summary>
        public int RokZalnetecwyId { get; set; }
        #endregion Id Obiektu Zalnetecwego 

        /// <summary>
        /// Tworzy instancję nowego obiektu.
        /// </summary>
        /// <param name="erp">Baza z której ma pochodzić obiekt.</param>
        public SesjaGT(IBazaERP erp, int _User_Id, int _Magazyn_Id) : base(erp) {
            // The ids are stored here and the related objects are loaded only on first access to
            // User or Magazyn.
            Magazyn_Id = _Magazyn_Id;
            User_Id = _User_Id;
        }

        /// <summary>
        /// Pobiera obiekt z bazy danych.
        /// </summary>
        /// <param name="r">Wiersz wczytywany z sql.</param>
        /// <returns>Zwraca obiekt ISesja pobrany z bazy danych.</returns>
        public static ISesjaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // Id comes from ss_spid, not from a column named like an id. The two nullable dates
            // use NaDateN2, so a database NULL stays null instead of turning into a default date.
            return new SesjaGT(bazaSubiekta, r["ss_uid"].NaInt2(), r["ss_mag_id"].NaInt2()) {
                Id = r["ss_spid"].NaInt2(),
                Host = r["ss_hid"].NaString2(),
                AppId = r["ss_apid"].NaInt2(),
                Data = r["ss_data"].NaDate2(),
                Ignore = r["ss_ignore"].NaBoolean2(),
                DataZamkniecia = r["ss_data_zamkniecia"].NaDateN2(),
                DataBlokadyRach = r["ss_data_blokady_rach"].NaDateN2(),
                RokZalnetecwyId = r["ss_rok_obr_id"].NaInt2()
            };
        }

        /// <summary>
        /// Shows the session by its Id, which is taken from ss_spid.
        /// </summary>
        public override string ToString() {
            return this.Id.ToString();
        }
    }
}
