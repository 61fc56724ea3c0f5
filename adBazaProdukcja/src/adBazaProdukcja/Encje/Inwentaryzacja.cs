/*
 * Maps rows of the table _produkcjaGT_Inwentaryzacja to objects and writes them back. The static
 * loaders run a SELECT through bazaProdukcji.Baza.Zapytanie and turn each row into an instance
 * with EncjaZRow. Zapisz inserts the row when Id is 0, taking the new key from the response, and
 * otherwise updates the row with that Id. Kreacja creates the table and its foreign keys. Related
 * objects are held as ids and loaded on first read, through the shared _Buffor when one is set or
 * straight from the databases passed to the constructor, then cached in a private field. The six
 * document-number getters can call Zapisz, so reading a property can write to the database. Every
 * database method reports failure by returning false rather than throwing, and the loaders also
 * return a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Each instance keeps the three database handles it was built with and reuses them for lazy
    /// lookups and for Zapisz. A record is only the data of one row plus caches of the objects its
    /// ids point to.
    /// </summary>
    public class Inwentaryzacja
    {
        //Właściwości bazowe baz z których korzysta encja
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// When Buffor is null, the goods and document getters query this ERP handle. The handle is
        /// also passed on to the related-object loaders.
        /// </summary>
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;

        //Właściwość z buforem
        public _Buffor Buffor { set; get; }

        /// <summary>
        /// Konstruktor encji, zawiera logikę tworzenia nowej encji
        /// </summary>
        /// <param name="_bazaProdukcji">Instancja bazy produkcji jeżeli nie ma to ma być null</param>
        /// <param name="_bazaKadry">Instancja bazy kadrowej jeżeli nie ma to ma być null</param>
        /// <param name="_buffor">Instancja buffora, oszczędza tworzenie dużej ilości połączeń z bazami danych. Jeżeli nie ma to ma być null</param>
        public Inwentaryzacja(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            // The handles are only stored, and nothing is loaded here. A null database handle
            // causes an error only when a getter or Zapisz actually needs it.
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;

            // The list starts empty. Zapisz and the loaders in this class neither save it nor fill
            // it.
            Pozycje = new List<PozycjaInwentaryzacji>();
        }

        //Właściwości encji
        public int Id { set; get; }
        public string NrPelny { set; get; }
        public DateTime DataUtworzenia { set; get; }
        /// <summary>
        /// The private setter means the id changes only through the Uzytkownik setter or through
        /// EncjaZRow's initializer. Either way the id and the cached object stay consistent.
        /// </summary>
        public int Uzytkownik_Id { private set; get; }
        public Uzytkownik Uzytkownik
        {
            // An id of 0 means no user, so the getter returns null without any query. Otherwise it
            // looks the user up once and keeps the result. If the lookup yields null, the field
            // stays null and the next read repeats the lookup.
            get
            {
                if (Uzytkownik_Id == 0)
                    return null;
                if (uzytkownik == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out uzytkownik, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik_Id, false);
                    else
                        uzytkownik = Buffor.GetUzytkownik(Uzytkownik_Id);
                }

                return uzytkownik;
            }
            set
            {
                // Assigning null clears the id to 0, and Zapisz then writes 0 as a database NULL.
                // Assigning an object takes its Id, so a user that has not been saved (Id 0) also
                // counts as no user.
                uzytkownik = value;
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Cache for the Uzytkownik getter. It is filled lazily or by the setter and never cleared
        /// by id changes.
        /// </summary>
        Uzytkownik uzytkownik;
        public DateTime DataAkceptacji { set; get; }
        public int Akceptujacy_Id { private set; get; }
        public Uzytkownik Akceptujacy
        {
            // Works like the Uzytkownik getter, with Akceptujacy_Id as the key. Its 0 also becomes
            // NULL when saved.
            get
            {
                if (Akceptujacy_Id == 0)
                    return null;
                if (akceptujacy == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out akceptujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Akceptujacy_Id, false);
                    else
                        akceptujacy = Buffor.GetUzytkownik(Akceptujacy_Id);
                }

                return akceptujacy;
            }
            set
            {
                // The object and its id are set together, so a later Zapisz saves exactly this
                // user's Id.
                akceptujacy = value;
                Akceptujacy_Id = value == null ? 0 : value.Id;
            }
        }
        Uzytkownik akceptujacy;

        /// <summary>
        /// The private setter keeps this id tied to the LokalizacjaWMS object. The loaders read it
        /// straight from the row.
        /// </summary>
        public int LokalizacjaWMS_Id { private set; get; }
        public LokalizacjaWMS LokalizacjaWMS
        {
            // Returns null for id 0. Otherwise it loads the location once, through the buffer or
            // through LokalizacjaWMS.Wczytaj, and caches it.
            get
            {
                if (LokalizacjaWMS_Id == 0)
                    return null;
                if (lokalizacjaWMS == null)
                {
                    if (Buffor == null)
                        LokalizacjaWMS.Wczytaj(out lokalizacjaWMS, bazaProdukcji, bazaMagazyn, bazaKadry, LokalizacjaWMS_Id, false);
                    else
                        lokalizacjaWMS = Buffor.GetLokalizacjaWMS(LokalizacjaWMS_Id);
                }

                return lokalizacjaWMS;
            }
            set
            {
                lokalizacjaWMS = value;
                LokalizacjaWMS_Id = value == null ? 0 : value.Id;
            }
        }
        LokalizacjaWMS lokalizacjaWMS;
        /// <summary>
        /// Unlike the user ids, this id has a public setter. Changing it directly leaves any
        /// towarGT already cached in place, so TowarGT keeps returning the old object. Assigning
        /// through TowarGT changes both.
        /// </summary>
        public int Towar_Id { set; get; }
        public tordeTo.Encje.ITowarERP TowarGT
        {
            get
            {
                // The cache is checked before the id. A cached object is therefore returned even
                // when Towar_Id is 0, and id 0 returns null only when nothing is cached.
                if (towarGT == null)
                {
                    if (Towar_Id == 0)
                        return null;
                    else
                    {
                        // PobierzTowar's error text is discarded. Only the towarGT it produces is
                        // used and cached, and a null result leads to a new query on the next
                        // read.
                        if (Buffor == null) { string error; bazaMagazyn.Towary.PobierzTowar(out towarGT, out error, Towar_Id); }
                        else
                            towarGT = Buffor.GetTowarGT(Towar_Id);
                        return towarGT;
                    }
                }
                else
                    return towarGT;
            }
            set
            {
                towarGT = value;
                // A null value sets Towar_Id to 0. Zapisz writes that 0 as is, because this column
                // has no NULL mapping.
                Towar_Id = value == null ? 0 : value.Id;
            }
        }
        tordeTo.Encje.ITowarERP towarGT;
        public StatusInwtaryzacji Status { set; get; }
        public RodzajInwentaryzacji Rodzaj { set; get; }
        public string Uwagi { set; get; }
        public int RW1_Id { set; get; }
        /// <summary>
        /// Works like TowarGT. It loads a document from bazaMagazyn.Dokumenty, or from
        /// Buffor.GetDokumentGT, by RW1_Id and checks the cache first.
        /// </summary>
        public tordeTo.Encje.IDokumentERP RW1
        {
            get
            {
                if (rw1 == null)
                {
                    if (RW1_Id == 0)
                        return null;
                    else
                    {
                        // PobierzDokument's error text is dropped. If no document comes back, rw1
                        // stays null and RW1 returns null.
                        if (Buffor == null) { string error; bazaMagazyn.Dokumenty.PobierzDokument(out rw1, out error, RW1_Id); }
                        else
                            rw1 = Buffor.GetDokumentGT(RW1_Id);
                        return rw1;
                    }
                }
                else
                    return rw1;
            }
            set
            {
                rw1 = value;
                RW1_Id = value == null ? 0 : value.Id;
                // The setter also refreshes the cached number from the document. Clearing the
                // document empties the number, so RW1_nrPelny later looks the document up again
                // rather than showing a stale value.
                rw1_nrPelny = value == null ? "" : value.NrPelny;
            }
        }
        tordeTo.Encje.IDokumentERP rw1;
        public int PW1_Id { set; get; }
        /// <summary>
        /// Same lazy pattern as RW1, keyed by PW1_Id.
        /// </summary>
        public tordeTo.Encje.IDokumentERP PW1
        {
            get
            {
                if (pw1 == null)
                {
                    if (PW1_Id == 0)
                        return null;
                    else
                    {
                        if (Buffor == null) { string error; bazaMagazyn.Dokumenty.PobierzDokument(out pw1, out error, PW1_Id); }
                        else
                            pw1 = Buffor.GetDokumentGT(PW1_Id);
                        return pw1;
                    }

                }
                else
                    return pw1;
            }
            set
            {
                pw1 = value;
                PW1_Id = value == null ? 0 : value.Id;
                // The number field is updated together with the object, so RW1_nrPelny and the
                // other number getters do not need to reload this document.
                pw1_nrPelny = value == null ? "" : value.NrPelny;
            }
        }
        tordeTo.Encje.IDokumentERP pw1;
        public int RW2_Id { set; get; }
        /// <summary>
        /// Same pattern as RW1, keyed by RW2_Id. Changing RW2_Id directly does not clear rw2.
        /// </summary>
        public tordeTo.Encje.IDokumentERP RW2
        {
            get
            {
                if (rw2 == null)
                {
                    if (RW2_Id == 0)
                        return null;
                    else
                    {
                        if (Buffor == null) { string error; bazaMagazyn.Dokumenty.PobierzDokument(out rw2, out error, RW2_Id); }
                        else
                            rw2 = Buffor.GetDokumentGT(RW2_Id);
                        return rw2;
                    }

                }
                else
                    return rw2;
            }
            set
            {
                rw2 = value;
                RW2_Id = value == null ? 0 : value.Id;
                rw2_nrPelny = value == null ? "" : value.NrPelny;
            }
        }
        tordeTo.Encje.IDokumentERP rw2;
        public int PW2_Id { set; get; }
        /// <summary>
        /// Same lazy pattern as RW1, keyed by PW2_Id.
        /// </summary>
        public tordeTo.Encje.IDokumentERP PW2
        {
            get
            {
                if (pw2 == null)
                {
                    if (PW2_Id == 0)
                        return null;
                    else
                    {
                        if (Buffor == null) { string error; bazaMagazyn.Dokumenty.PobierzDokument(out pw2, out error, PW2_Id); }
                        else
                            pw2 = Buffor.GetDokumentGT(PW2_Id);
                        return pw2;
                    }

                }
                else
                    return pw2;
            }
            set
            {
                pw2 = value;
                PW2_Id = value == null ? 0 : value.Id;
                pw2_nrPelny = value == null ? "" : value.NrPelny;
            }
        }
        tordeTo.Encje.IDokumentERP pw2;
        public int RW3_Id { set; get; }
        /// <summary>
        /// Same lazy pattern as RW1, keyed by RW3_Id.
        /// </summary>
        public tordeTo.Encje.IDokumentERP RW3
        {
            get
            {
                if (rw3 == null)
                {
                    if (RW3_Id == 0)
                        return null;
                    else
                    {
                        if (Buffor == null) { string error; bazaMagazyn.Dokumenty.PobierzDokument(out rw3, out error, RW3_Id); }
                        else
                            rw3 = Buffor.GetDokumentGT(RW3_Id);
                        return rw3;
                    }

                }
                else
                    return rw3;
            }
            set
            {
                rw3 = value;
                RW3_Id = value == null ? 0 : value.Id;
                rw3_nrPelny = value == null ? "" : value.NrPelny;
            }
        }
        tordeTo.Encje.IDokumentERP rw3;
        public int PW3_Id { set; get; }
        /// <summary>
        /// Same lazy pattern as RW1, keyed by PW3_Id.
        /// </summary>
        public tordeTo.Encje.IDokumentERP PW3
        {
            get
            {
                if (pw3 == null)
                {
                    if (PW3_Id == 0)
                        return null;
                    else
                    {
                        if (Buffor == null) { string error; bazaMagazyn.Dokumenty.PobierzDokument(out pw3, out error, PW3_Id); }
                        else
                            pw3 = Buffor.GetDokumentGT(PW3_Id);
                        return pw3;
                    }

                }
                else
                    return pw3;
            }
            set
            {
                pw3 = value;
                PW3_Id = value == null ? 0 : value.Id;
                pw3_nrPelny = value == null ? "" : value.NrPelny;
            }
        }
        tordeTo.Encje.IDokumentERP pw3;

        /// <summary>
        /// These cached numbers are loaded from the row and updated by the document setters. The
        /// getters look a document up only when the value equals "" exactly, and return any other
        /// value, including null, as is.
        /// </summary>
        string rw1_nrPelny;
        string rw2_nrPelny;
        string rw3_nrPelny;
        string pw1_nrPelny;
        string pw2_nrPelny;
        string pw3_nrPelny;
        public string RW1_nrPelny
        {
            get
            {
                // Reading this property can write to the database: when the cached number is empty
                // and the document can be loaded, the number is copied from the document and, for
                // a record that already has an Id, the whole row is saved again without cascading
                // when that number is not empty.
                // A record with Id 0 only caches the number in memory.
                if (rw1_nrPelny == "" && RW1 != null)
                {
                    // Evaluating RW1 may itself query bazaMagazyn or the buffer before the number
                    // is copied.
                    rw1_nrPelny = RW1.NrPelny;
                    if (Id > 0 && rw1_nrPelny != "")
                        Zapisz(zapis_kaskadowy: false);
                }
                return rw1_nrPelny;
            }
            set { rw1_nrPelny = value; }
        }
        /// <summary>
        /// Same as RW1_nrPelny. The save it may trigger rewrites every column, not only this
        /// number, and uses the instance's own bazaProdukcji. Because Zapisz reads all six number
        /// getters, one read can chain several saves. Example: rw2 and pw1 are both "" and both
        /// documents load. RW2_nrPelny fills rw2 and calls Zapisz. While building parameters,
        /// Zapisz reads PW1_nrPelny, which fills pw1 and runs its own UPDATE, and then the outer
        /// UPDATE runs. The chain ends because each field is filled before its save.
        /// </summary>
        public string RW2_nrPelny
        {
            get
            {
                if (rw2_nrPelny == "" && RW2 != null)
                {
                    rw2_nrPelny = RW2.NrPelny;
                    if (Id > 0 && rw2_nrPelny != "")
                        Zapisz(zapis_kaskadowy: false);
                }
                return rw2_nrPelny;
            }
            set { rw2_nrPelny = value; }
        }
        /// <summary>
        /// Same behaviour as RW1_nrPelny for the RW3 document, including the possible save when Id
        /// &gt; 0.
        /// </summary>
        public string RW3_nrPelny
        {
            get
            {
                if (rw3_nrPelny == "" && RW3 != null)
                {
                    rw3_nrPelny = RW3.NrPelny;
                    if (Id > 0 && rw3_nrPelny != "")
                        Zapisz(zapis_kaskadowy: false);
                }
                return rw3_nrPelny;
            }
            set { rw3_nrPelny = value; }
        }
        /// <summary>
        /// Same behaviour as RW1_nrPelny for the PW1 document.
        /// </summary>
        public string PW1_nrPelny
        {
            get
            {
                if (pw1_nrPelny == "" && PW1 != null)
                {
                    pw1_nrPelny = PW1.NrPelny;
                    if (Id > 0 && pw1_nrPelny != "")
                        Zapisz(zapis_kaskadowy: false);
                }
                return pw1_nrPelny;
            }
            set { pw1_nrPelny = value; }
        }
        /// <summary>
        /// Same behaviour as RW1_nrPelny for the PW2 document.
        /// </summary>
        public string PW2_nrPelny
        {
            get
            {
                if (pw2_nrPelny == "" && PW2 != null)
                {
                    pw2_nrPelny = PW2.NrPelny;
                    if (Id > 0 && pw2_nrPelny != "")
                        Zapisz(zapis_kaskadowy: false);
                }
                return pw2_nrPelny;
            }
            set { pw2_nrPelny = value; }
        }
        /// <summary>
        /// Same behaviour as RW1_nrPelny for the PW3 document.
        /// </summary>
        public string PW3_nrPelny
        {
            get
            {
                if (pw3_nrPelny == "" && PW3 != null)
                {
                    pw3_nrPelny = PW3.NrPelny;
                    if (Id > 0 && pw3_nrPelny != "")
                        Zapisz(zapis_kaskadowy: false);
                }
                return pw3_nrPelny;
            }
            set { pw3_nrPelny = value; }
        }


        /// <summary>
        /// The public setter lets callers change the id without the object. The getter tests the id
        /// for 0 before the cache, but a cached hall is still returned for any non-zero id.
        /// </summary>
        public int Hala_Id { set; get; }
        public Hala Hala
        {
            // Id 0 returns null without a query. Otherwise it loads once through the buffer or
            // Hala.Wczytaj and caches the result.
            get
            {
                if (Hala_Id == 0)
                    return null;
                if (hala == null)
                {
                    if (Buffor == null)
                        Hala.Wczytaj(out hala, bazaProdukcji, bazaMagazyn, bazaKadry, Hala_Id, false);
                    else
                        hala = Buffor.GetHala(Hala_Id);
                }

                return hala;
            }
            set
            {
                hala = value;
                // Id 0 is saved as NULL by Zapisz.
                Hala_Id = value == null ? 0 : value.Id;
            }
        }
        Hala hala;

        /// <summary>
        /// Kept only in memory. Neither EncjaZRow nor Zapisz touches it.
        /// </summary>
        public List<PozycjaInwentaryzacji> Pozycje { get; set; }

        //Metody encji

        /// <summary>
        /// Tworzy encję na podstawie wiersza z bazy danych
        /// </summary>
        /// <param name="dr">Wiersz bazy danych</param>
        /// <param name="bazaProdukcji">Instancja bazy produkcji jeżeli nie ma to ma być null</param>
        /// <param name="bazaKadry">Instancja bazy kadrowej jeżeli nie ma to ma być null</param>
        /// <param name="prefix">Prefix nazwy kolumny z encją w wynikach widoków</param>
        private static Inwentaryzacja EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            // The prefix is prepended to every column name, so one mapper can read both the plain
            // table and views whose columns carry a prefix. For example, prefix "I_" reads the
            // columns "I_Id", "I_NrPelny" and so on. The entity gets no buffer, so callers must
            // set Buffor themselves if they want one. The number fields are assigned directly,
            // bypassing the document setters, so no documents are loaded here. Status and Rodzaj
            // are cast from int without a range check. A missing column makes the DataRow indexer
            // throw, and the calling loaders catch that and return false.
            return new Inwentaryzacja(_bazaProdukcji: bazaProdukcji, _bazaMagazyn: bazaMagazyn, _bazaKadry: bazaKadry, _buffor: null)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                NrPelny = dr[prefix + "NrPelny"].NaString2(),
                DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDate2(),
                Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2(),
                DataAkceptacji = dr[prefix + "DataAkceptacji"].NaDate2(),
                Akceptujacy_Id = dr[prefix + "Akceptujacy_Id"].NaInt2(),
                LokalizacjaWMS_Id = dr[prefix + "LokalizacjaWMS_Id"].NaInt2(),
                Towar_Id = dr[prefix + "Towar_Id"].NaInt2(),
                Status = (StatusInwtaryzacji)dr[prefix + "Status"].NaInt2(),
                Rodzaj = (RodzajInwentaryzacji)dr[prefix + "Rodzaj"].NaInt2(),
                Uwagi = dr[prefix + "Uwagi"].NaString2(),
                RW1_Id = dr[prefix + "RW1_Id"].NaInt2(),
                PW1_Id = dr[prefix + "PW1_Id"].NaInt2(),
                RW2_Id = dr[prefix + "RW2_Id"].NaInt2(),
                PW2_Id = dr[prefix + "PW2_Id"].NaInt2(),
                RW3_Id = dr[prefix + "RW3_Id"].NaInt2(),
                PW3_Id = dr[prefix + "PW3_Id"].NaInt2(),
                rw1_nrPelny = dr[prefix + "RW1_nrPelny"].NaString2(),
                pw1_nrPelny = dr[prefix + "PW1_nrPelny"].NaString2(),
                rw2_nrPelny = dr[prefix + "RW2_nrPelny"].NaString2(),
                pw2_nrPelny = dr[prefix + "PW2_nrPelny"].NaString2(),
                rw3_nrPelny = dr[prefix + "RW3_nrPelny"].NaString2(),
                pw3_nrPelny = dr[prefix + "PW3_nrPelny"].NaString2(),
                Hala_Id = dr[prefix + "Hala_Id"].NaInt2(),

            };
        }

        /// <summary>
        /// Zapisuje encję do bazy danych
        /// </summary>
        /// <param name="_bazaProdukcji">Instancja bazy produkcji</param>
        /// <param name="zapis_kaskadowy">Określa czy mają zostać zapisane encje powiązane, opcja wymagana przy nowych encjach</param>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks a record that was never saved, which leads to an INSERT. Any other Id
            // leads to an UPDATE of the row with that key. A non-null _bazaProdukcji overrides the
            // instance database for this call only.
            if (Id == 0)
            {
                try
                {
                    // odp collects the transaction's response. After the INSERT, its id is read as
                    // the new row key.
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                    // The INSERT runs as a single statement in a Serializable transaction.
                    // Building the parameters reads all six number getters, which may load
                    // documents first.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] {
                            new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_Inwentaryzacja (
                                    NrPelny,
                                    DataUtworzenia,
                                    Uzytkownik_Id,
                                    DataAkceptacji,
                                    Akceptujacy_Id,
                                    LokalizacjaWMS_Id,
                                    Towar_Id,
                                    Status,
                                    Rodzaj,
                                    Uwagi,
                                    RW1_Id,
                                    PW1_Id,
                                    RW2_Id,
                                    PW2_Id,
                                    RW3_Id,
                                    PW3_Id,
                                    RW1_nrPelny,
                                    PW1_nrPelny,
                                    RW2_nrPelny,
                                    PW2_nrPelny,
                                    RW3_nrPelny,
                                    PW3_nrPelny,
                                    Hala_Id
                            ) VALUES (
                                    @NrPelny,
                                    @DataUtworzenia,
                                    @Uzytkownik_Id,
                                    @DataAkceptacji,
                                    @Akceptujacy_Id,
                                    @LokalizacjaWMS_Id,
                                    @Towar_Id,
                                    @Status,
                                    @Rodzaj,
                                    @Uwagi,
                                    @RW1_Id,
                                    @PW1_Id,
                                    @RW2_Id,
                                    @PW2_Id,
                                    @RW3_Id,
                                    @PW3_Id,
                                    @RW1_nrPelny,
                                    @PW1_nrPelny,
                                    @RW2_nrPelny,
                                    @PW2_nrPelny,
                                    @RW3_nrPelny,
                                    @PW3_nrPelny,
                                    @Hala_Id
                            )", new SqlParameter[] { new SqlParameter("@NrPelny", NrPelny.NaString()),
 new SqlParameter("@DataUtworzenia", DataUtworzenia),
 new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id == 0?(object) DBNull.Value : Uzytkownik_Id),
 new SqlParameter("@DataAkceptacji", DataAkceptacji),
 new SqlParameter("@Akceptujacy_Id", Akceptujacy_Id == 0?(object) DBNull.Value : Akceptujacy_Id),
 new SqlParameter("@LokalizacjaWMS_Id", LokalizacjaWMS_Id == 0?(object) DBNull.Value : LokalizacjaWMS_Id),
 new SqlParameter("@Towar_Id", Towar_Id),
 new SqlParameter("@Status", (int)Status),
 new SqlParameter("@Rodzaj", (int)Rodzaj),
 new SqlParameter("@Uwagi", Uwagi.NaString()),
 new SqlParameter("@RW1_Id", RW1_Id),
 new SqlParameter("@PW1_Id", PW1_Id),
 new SqlParameter("@RW2_Id", RW2_Id),
 new SqlParameter("@PW2_Id", PW2_Id),
 new SqlParameter("@RW3_Id", RW3_Id),
 new SqlParameter("@PW3_Id", PW3_Id),
 new SqlParameter("@RW1_nrPelny", RW1_nrPelny.NaString()),
 new SqlParameter("@PW1_nrPelny", PW1_nrPelny.NaString()),
 new SqlParameter("@RW2_nrPelny", RW2_nrPelny.NaString()),
 new SqlParameter("@PW2_nrPelny", PW2_nrPelny.NaString()),
 new SqlParameter("@RW3_nrPelny", RW3_nrPelny.NaString()),
 new SqlParameter("@PW3_nrPelny", PW3_nrPelny.NaString()),
 new SqlParameter("@Hala_Id", Hala_Id == 0?(object) DBNull.Value : Hala_Id)
}, false, true)
                        }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Storing the new key means a second Zapisz on the same instance updates
                        // this row instead of inserting a duplicate. It also enables the
                        // save-on-read in the number getters.
                        Id = odp.id;
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception e)
                {
                    // Any exception, including a null database handle, becomes false. Id stays 0
                    // when the insert did not succeed.
                    return false;
                }
            }
            else
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                    // Every column is rewritten from the current state of the instance, using the
                    // same NULL rules as the INSERT and matching on Id.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] {
                            new adBaza.Zapytanie(@"UPDATE _produkcjaGT_Inwentaryzacja 
                                SET NrPelny = @NrPelny
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,DataAkceptacji = @DataAkceptacji
                                    ,Akceptujacy_Id = @Akceptujacy_Id
                                    ,LokalizacjaWMS_Id = @LokalizacjaWMS_Id
                                    ,Towar_Id = @Towar_Id
                                    ,Status = @Status
                                    ,Rodzaj = @Rodzaj
                                    ,Uwagi = @Uwagi
                                    ,RW1_Id = @RW1_Id
                                    ,PW1_Id = @PW1_Id
                                    ,RW2_Id = @RW2_Id
                                    ,PW2_Id = @PW2_Id
                                    ,RW3_Id = @RW3_Id
                                    ,PW3_Id = @PW3_Id
                                    ,RW1_nrPelny = @RW1_nrPelny
                                    ,PW1_nrPelny = @PW1_nrPelny
                                    ,RW2_nrPelny = @RW2_nrPelny
                                    ,PW2_nrPelny = @PW2_nrPelny
                                    ,RW3_nrPelny = @RW3_nrPelny
                                    ,PW3_nrPelny = @PW3_nrPelny
                                    ,Hala_Id = @Hala_Id
                                WHERE Id = @Id", new SqlParameter[] { new SqlParameter("@Id", Id),
 new SqlParameter("@NrPelny", NrPelny.NaString()),
 new SqlParameter("@DataUtworzenia", DataUtworzenia),
 new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id == 0?(object) DBNull.Value : Uzytkownik_Id),
 new SqlParameter("@DataAkceptacji", DataAkceptacji),
 new SqlParameter("@Akceptujacy_Id", Akceptujacy_Id == 0?(object) DBNull.Value : Akceptujacy_Id),
 new SqlParameter("@LokalizacjaWMS_Id", LokalizacjaWMS_Id == 0?(object) DBNull.Value : LokalizacjaWMS_Id),
 new SqlParameter("@Towar_Id", Towar_Id),
 new SqlParameter("@Status", (int)Status),
 new SqlParameter("@Rodzaj", (int)Rodzaj),
 new SqlParameter("@Uwagi", Uwagi.NaString()),
 new SqlParameter("@RW1_Id", RW1_Id),
 new SqlParameter("@PW1_Id", PW1_Id),
 new SqlParameter("@RW2_Id", RW2_Id),
 new SqlParameter("@PW2_Id", PW2_Id),
 new SqlParameter("@RW3_Id", RW3_Id),
 new SqlParameter("@PW3_Id", PW3_Id),
 new SqlParameter("@RW1_nrPelny", RW1_nrPelny.NaString()),
 new SqlParameter("@PW1_nrPelny", PW1_nrPelny.NaString()),
 new SqlParameter("@RW2_nrPelny", RW2_nrPelny.NaString()),
 new SqlParameter("@PW2_nrPelny", PW2_nrPelny.NaString()),
 new SqlParameter("@RW3_nrPelny", RW3_nrPelny.NaString()),
 new SqlParameter("@PW3_nrPelny", PW3_nrPelny.NaString()),
 new SqlParameter("@Hala_Id", Hala_Id == 0?(object) DBNull.Value : Hala_Id)
}, false, false)
                        }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception e)
                {
                    // Exceptions become false, and the instance is left unchanged.
                    return false;
                }
            }
        }

        /// <summary>
        /// Wczytuje obiekt z bazy danych
        /// </summary>
        /// <param name="encja">Wynikowa encja</param>
        /// <param name="bazaProdukcji">Instancja bazy produkcji jeżeli nie ma to ma być null</param>
        /// <param name="bazaKadry">Instancja bazy kadrowej jeżeli nie ma to ma być null</param>
        /// <param name="id">Id wyszukiwanego obiektu</param>
        /// <param name="wczytywanie_kaskadowe">Określa czy mają zostać wczytane encje powiązane</param> 
        public static bool Wczytaj(out Inwentaryzacja encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            // True only when exactly one row matches. Zero rows or a null table yields false with
            // a null result.
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Inwentaryzacja
                        WHERE Id = @id", new SqlParameter[]
                        {
                            new SqlParameter("@id",id),
                        }, 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            // The loaded entity has no buffer, so its related objects are read
                            // directly from the databases passed in.
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe)
                            {
                                return true;
                            }
                            return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
                        }
                    }
                    else
                    {
                        encja = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a null bazaProdukcji or a missing column, returns false
                // with a null result.
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Wczytuje wszystkie obiekty z bazy danych
        /// </summary>
        /// <param name="encje">Wynikowa encja</param>
        /// <param name="bazaProdukcji">Instancja bazy produkcji jeżeli nie ma to ma być null</param>
        /// <param name="bazaKadry">Instancja bazy kadrowej jeżeli nie ma to ma być null</param>
        public static bool Wczytaj_Wszystkie(out Inwentaryzacja[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                // No parameters are needed because the query has no filter.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Inwentaryzacja", null, 10))
                {
                    if (dt != null)
                    {
                        // An empty table gives true with an empty array. This is distinct from
                        // failure, which gives false and null.
                        List<Inwentaryzacja> lista = new List<Inwentaryzacja>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Inwentaryzacja encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Wczytuje wszystkie obiekty z bazy danych o określonym statusie
        /// </summary>
        /// <param name="encje">Wynikowa encja</param>
        /// <param name="bazaProdukcji">Instancja bazy produkcji jeżeli nie ma to ma być null</param>
        /// <param name="bazaKadry">Instancja bazy kadrowej jeżeli nie ma to ma być null</param>
        public static bool Wczytaj_WgStatus(out Inwentaryzacja[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, StatusInwtaryzacji status)
        {
            try
            {
                // The status is cast to int to match the int Status column.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Inwentaryzacja
                        WHERE Status = @Status", new SqlParameter[] { new SqlParameter("@Status", (int)status) }, 10))
                {
                    if (dt != null)
                    {
                        List<Inwentaryzacja> lista = new List<Inwentaryzacja>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Inwentaryzacja encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                encje = null;
                return false;
            }
        }
        /// <summary>
        /// Wczytuje wszystkie obiekty z bazy danych o określonym statusie
        /// </summary>
        /// <param name="encje">Wynikowa encja</param>
        /// <param name="bazaProdukcji">Instancja bazy produkcji jeżeli nie ma to ma być null</param>
        /// <param name="bazaKadry">Instancja bazy kadrowej jeżeli nie ma to ma być null</param>
        public static bool Wczytaj_WgStatusLok(out Inwentaryzacja[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, StatusInwtaryzacji status, int lokId)
        {
            try
            {
                // A lokId of 0 matches nothing. Zapisz stores location 0 as NULL, and NULL never
                // equals a value in SQL.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Inwentaryzacja
                        WHERE Status = @Status AND LokalizacjaWMS_Id = @LokalizacjaWMS_Id", new SqlParameter[] { new SqlParameter("@Status", (int)status), new SqlParameter("@LokalizacjaWMS_Id", lokId) }, 10))
                {
                    if (dt != null)
                    {
                        List<Inwentaryzacja> lista = new List<Inwentaryzacja>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Inwentaryzacja encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                encje = null;
                return false;
            }
        }
        /// <summary>
        /// Wczytuje wszystkie obiekty z bazy danych o określonym statusie
        /// </summary>
        /// <param name="encje">Wynikowa encja</param>
        /// <param name="bazaProdukcji">Instancja bazy produkcji jeżeli nie ma to ma być null</param>
        /// <param name="bazaKadry">Instancja bazy kadrowej jeżeli nie ma to ma być null</param>
        public static bool Wczytaj_WgStatusTw(out Inwentaryzacja[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, StatusInwtaryzacji status, int twId)
        {
            try
            {
                // Filters on an exact Towar_Id. Because Zapisz stores goods id 0 as 0, a twId of 0
                // does find records without goods.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Inwentaryzacja
                        WHERE Status = @Status AND Towar_Id = @Towar_Id", new SqlParameter[] { new SqlParameter("@Status", (int)status), new SqlParameter("@Towar_Id", twId) }, 10))
                {
                    if (dt != null)
                    {
                        List<Inwentaryzacja> lista = new List<Inwentaryzacja>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Inwentaryzacja encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                encje = null;
                return false;
            }
        }
        /// <summary>
        /// Wczytuje wszystkie obiekty z bazy danych o określonym statusie oraz w danym okresie
        /// </summary>
        /// <param name="encje">Wynikowa encja</param>
        /// <param name="bazaProdukcji">Instancja bazy produkcji jeżeli nie ma to ma być null</param>
        /// <param name="bazaKadry">Instancja bazy kadrowej jeżeli nie ma to ma być null</param>
        public static bool WczytajWgStatusOkresu(out Inwentaryzacja[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, StatusInwtaryzacji status, adKontrolki.GridScheme.adFiltrDaty filtr_data, _Buffor buffor)
        {
            try
            {
                SqlParameter[] sqlParameters;
                // The filter builds an SQL condition on DataUtworzenia and outputs its parameters.
                // The condition text is spliced into the query, and its parameters are passed next
                // to @Status.
                string filtrDat = filtr_data.WarunekSQLZakresieDat(out sqlParameters, "DataUtworzenia");
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie($@"
                    SELECT *
                    FROM _produkcjaGT_Inwentaryzacja
                    WHERE Status = @Status AND {filtrDat}", new SqlParameter[] { new SqlParameter("@Status", status) }, sqlParameters, 5))
                {
                    if (dt != null)
                    {
                        List<Inwentaryzacja> lista = new List<Inwentaryzacja>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Inwentaryzacja encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Every entity shares the given buffer, so many records pointing to
                            // the same user or document use it instead of each running its own
                            // query. A null buffor leaves the entities loading directly.
                            encja.Buffor = buffor;
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                encje = null;
                return false;
            }
        }
        /// <summary>
        /// Tworzenie tabeli w bazie danych
        /// </summary>
        /// <param name="SQL">Handler do bazy danych</param>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                // Creates the table, its clustered key on the identity Id, and the foreign keys in
                // one Serializable transaction.
                if (SQL.Transakcja(new adBaza.Zapytanie[] {
                        new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Inwentaryzacja](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [NrPelny] [nvarchar](max) NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
                            [Uzytkownik_Id] [int] NULL,
                            [DataAkceptacji] [datetime] NOT NULL,
                            [Akceptujacy_Id] [int] NULL,
                            [LokalizacjaWMS_Id] [int] NULL,
                            [Towar_Id] [int] NULL,
                            [Status] [int] NOT NULL,
                            [Rodzaj] [int] NOT NULL,
                            [Uwagi] [nvarchar](max) NULL,
                            [RW1_Id] [int] NULL,
                            [PW1_Id] [int] NULL,
                            [RW2_Id] [int] NULL,
                            [PW2_Id] [int] NULL,
                            [RW3_Id] [int] NULL,
                            [PW3_Id] [int] NULL,
                            [RW1_nrPelny] [nvarchar](max) NULL,
                            [PW1_nrPelny] [nvarchar](max) NULL,
                            [RW2_nrPelny] [nvarchar](max) NULL,
                            [PW2_nrPelny] [nvarchar](max) NULL,
                            [RW3_nrPelny] [nvarchar](max) NULL,
                            [PW3_nrPelny] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Inwentaryzacja] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Inwentaryzacja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Inwentaryzacja_dbo.Uzytkownik_Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Inwentaryzacja] CHECK CONSTRAINT [FK_dbo.Inwentaryzacja_dbo.Uzytkownik_Uzytkownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Inwentaryzacja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Inwentaryzacja_dbo.Uzytkownik_Akceptujacy_Id] FOREIGN KEY([Akceptujacy_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Inwentaryzacja] CHECK CONSTRAINT [FK_dbo.Inwentaryzacja_dbo.Uzytkownik_Akceptujacy_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Inwentaryzacja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Inwentaryzacja_dbo.LokalizacjaWMS_LokalizacjaWMS_Id] FOREIGN KEY([LokalizacjaWMS_Id])
                        REFERENCES [dbo].[_produkcjaGT_LokalizacjaWMS] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Inwentaryzacja] CHECK CONSTRAINT [FK_dbo.Inwentaryzacja_dbo.LokalizacjaWMS_LokalizacjaWMS_Id]
                        ", new SqlParameter[0], false, false)
                        }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                // An exception from the handle or the SQL becomes false.
                return false;
            }
        }
    }
}
