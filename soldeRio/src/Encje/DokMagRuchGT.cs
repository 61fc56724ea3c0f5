/*
 * Represents one warehouse movement for GT. It holds foreign-key ids and loads the related
 * position, parent movement, goods, warehouse, sub-movements, series movements and series start
 * through Baza on first read. EncjaZRow fills the ids through the constructor and the value fields
 * through an initializer, so nothing related is fetched until a getter runs. Each lazy getter
 * caches a successful result in its private field until a setter replaces it.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Data;
using System.Runtime.InteropServices;

namespace soldeRio.Encje {

    /// <summary>
    /// Implementacja IDokMagRuchERP dla GT.
    /// </summary>
    [ComVisible(false)]
    public class DokMagRuchGT : EncjaBazowy, IDokMagRuchERP {

        /// <summary>
        /// Cache fields behind the lazy properties; null means not loaded yet, or cleared by a
        /// setter.
        /// </summary>
        private IPozycjaDokumentuERP pozycjaDokumentu;
        private IDokMagRuchERP nadRuch;
        private IDokMagRuchERP[] podRuchy;
        private IDokMagRuchERP[] ruchySerii;
        private ITowarERP towar;
        private IMagazynERP magazyn;
        private IDokMagRuchERP poczatekSerii;

        public override int Id { get; set; }
        public int PozycjaDokumentu_Id { get; private set; }
        public IPozycjaDokumentuERP PozycjaDokumentu {
            get {
                // Loads only when nothing is cached and the id is non-zero; an id of 0 means no
                // related record, so the getter returns null without a query.
                if (pozycjaDokumentu == null && PozycjaDokumentu_Id != 0) {
                    string error; IPozycjaDokumentuERP pd;
                    // On failure the error text is dropped and null is returned without caching,
                    // so the next read tries the lookup again.
                    if (Baza.PozycjeDokumentu.PobierzPozycjeDokumentu(out pd, out error, PozycjaDokumentu_Id)) { return pozycjaDokumentu = pd; }
                    else return null;
                }
                else return pozycjaDokumentu;
            }
            // Keeps PozycjaDokumentu_Id in step with the object: assigning null sets the id to 0,
            // which stops later lookups.
            set { pozycjaDokumentu = value; PozycjaDokumentu_Id = value == null ? (int)0 : value.Id; }
        }
        public int NadRuch_Id { get; private set; }
        public IDokMagRuchERP NadRuch {
            get {
                if (nadRuch == null && NadRuch_Id != 0) {
                    string error; IDokMagRuchERP m;
                    // The parent movement is always fetched as the NONE kind, whatever kind this
                    // movement is.
                    if (Baza.DokMagRuchy.PobierzRuch(out m, out error, NadRuch_Id, RodzajDokMagRuchuERP.NONE)) { return nadRuch = m; }
                    else return null;
                }
                else return nadRuch;
            }
            set { nadRuch = value; NadRuch_Id = value == null ? (int)0 : value.Id; }
        }
        public IDokMagRuchERP[] PodRuchy {
            get {
                // Unlike the id-based getters there is no id guard: whenever the field is null,
                // each read asks Baza for the children of this movement, and a failed query is
                // retried on the next read.
                if (podRuchy == null) {
                    string error; IDokMagRuchERP[] m;
                    if (Baza.DokMagRuchy.PobierzPodRuchyRuchu(out m, out error, this)) { return podRuchy = m; }
                    else return null;
                }
                else return podRuchy;
            }
            // Changes no id; assigning null clears the cache so the next read queries again.
            set { podRuchy = value; }
        }
        public IDokMagRuchERP[] RuchySerii {
            get {
                if (ruchySerii == null) {
                    string error; IDokMagRuchERP[] m;
                    if (Baza.DokMagRuchy.PobierzSerieRuchu(out m, out error, this)) { return ruchySerii = m; }
                    else return null;
                }
                else return ruchySerii;
            }
            set { ruchySerii = value; }
        }
        public int Towar_Id { get; private set; }
        public ITowarERP Towar {
            get {
                if (towar == null && Towar_Id != 0) {
                    string error; ITowarERP t;
                    if (Baza.Towary.PobierzTowar(out t, out error, Towar_Id)) { return towar = t; }
                    else return null;
                }
                else return towar;
            }
            set { towar = value; Towar_Id = value == null ? (int)0 : value.Id; }
        }
        public int Magazyn_Id { get; private set; }
        public IMagazynERP Magazyn {
            get {
                if (magazyn == null && Magazyn_Id != 0) {
                    string error; IMagazynERP m;
                    if (Baza.Magazyny.PobierzMagazyn(out m, out error, Magazyn_Id)) { return magazyn = m; }
                    else return null;
                }
                else return magazyn;
            }
            set { magazyn = value; Magazyn_Id = value == null ? (int)0 : value.Id; }
        }
        public int SeriaId { get; set; }
        public IDokMagRuchERP PoczatekSerii
        {
            get
            {
                // With SeriaId 0 no lookup happens and the getter returns only what a setter
                // stored.
                if (poczatekSerii == null && SeriaId != 0) {
                    // A movement whose SeriaId equals its own Id starts its series: Id 5 with
                    // SeriaId 5 gives this without a query, while SeriaId 7 loads movement 7
                    // instead.
                    if (SeriaId == Id) poczatekSerii = this;
                    else {
                        string error; IDokMagRuchERP m;
                        if (Baza.DokMagRuchy.PobierzRuch(out m, out error, SeriaId, RodzajDokMagRuchuERP.NONE)) { return poczatekSerii = m; }
                        else return null;
                    }
                    return poczatekSerii;
                }
                else return poczatekSerii;
            }
            // Assigning a movement also sets SeriaId to its Id, so later reads stay consistent;
            // null resets it to 0.
            set { poczatekSerii = value; SeriaId = value == null ? (int)0 : value.Id; }
        }
        public RodzajDokMagRuchuERP Rodzaj { get; set; }
        public DateTime Data { get; set; }
        public decimal Ilosc { get; set; }
        public decimal Pozostalo { get; set; }
        public decimal Cena { get; set; }
        public DateTime? Termin { get; set; }

        /// <summary>
        /// Stores only the ids; the related objects stay unloaded until their getters are read.
        /// </summary>
        public DokMagRuchGT(IBazaERP erp, int _PozycjaDokumentu_Id, int _NadRuch_Id, int _Towar_Id, int _Magazyn_Id) : base(erp) {
            PozycjaDokumentu_Id = _PozycjaDokumentu_Id;
            NadRuch_Id = _NadRuch_Id;
            Towar_Id = _Towar_Id;
            Magazyn_Id = _Magazyn_Id;
        }

        /// <summary>
        /// Rows from this table always produce the NONE kind. Termin stays null when the column
        /// holds no date.
        /// </summary>
        public static IDokMagRuchERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            // Id and the value fields are assigned by the initializer after the constructor has
            // stored the four foreign-key ids.
            return new DokMagRuchGT(bazaSubiekta
            , r["mr_PozId"].NaInt2()
            , r["mr_DoId"].NaInt2()
            , r["mr_TowId"].NaInt2()
            , r["mr_MagId"].NaInt2()
            ) {
                Id = r["mr_Id"].NaInt2(),
                Cena = r["mr_Cena"].NaDecimal2(),
                Rodzaj = RodzajDokMagRuchuERP.NONE,
                Data = r["mr_Data"].NaDate2(),
                Ilosc = r["mr_Ilosc"].NaDecimal2(),
                Pozostalo = r["mr_Pozostalo"].NaDecimal2(),
                SeriaId = r["mr_SeriaId"].NaInt2(),
                Termin = r["mr_Termin"].NaDateN2()
            };
        }
    }
}
