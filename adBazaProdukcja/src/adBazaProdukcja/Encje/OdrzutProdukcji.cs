/*
 * Maps rows of the _produkcjaGT_OdrzutProdukcji table (production rejects) to objects and back:
 * EncjaZRow builds an entity from a result row, Zapisz inserts or updates it, the static Wczytaj…
 * methods load one reject or sets of them, Usun deletes one and Kreacja creates the table. Each
 * related object (product, production, pallet, reporting worker, assignment, ERP document) is held
 * as an id and loaded on first read, through Buffor when it is set and otherwise directly from the
 * three databases passed to the constructor. The list loaders create entities with no Buffor and
 * assign it afterwards, so it has to be in place before any related object is read. Zapisz reads
 * those properties to build its parameters, so a save can trigger loads, and reading
 * DokumentNrPelny can trigger a save.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Serialization;

namespace adBazaProdukcja.Encje
{
    public class OdrzutProdukcji
    {
        #region Zmienne

        /// <summary>
        /// When set, every lazy getter asks this object for the related entity by id instead of
        /// querying bazaProdukcji, bazaMagazyn or bazaKadry. The list loaders assign it only after
        /// EncjaZRow, so it affects only navigation reads made after that point.
        /// </summary>
        public _Buffor Buffor { get; set; }
        #endregion
        #region Konstruktorzy
        /// <summary>
        /// Only stores the database handles and the optional Buffor. No query runs here, and every
        /// related object stays unresolved until its property is first read.
        /// </summary>
        public OdrzutProdukcji(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }
        #endregion
        #region Pola prywatne
        /// <summary>
        /// These handles serve the lazy loads and serve Zapisz when no other BazaProdukcji is
        /// passed. bazaMagazyn resolves TowarGT and DokumentGT directly, and all three are handed
        /// on to the Wczytaj calls of Produkcja, Paleta, Pracownik and Przydział.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Cache fields behind the navigation properties. Each stays null until its getter has
        /// loaded an object or a setter has assigned one, and a load that yields null leaves it
        /// null, so the next read tries again.
        /// </summary>
        private ITowarERP towarGT;
        private Produkcja produkcja;
        private Paleta paleta;
        private Pracownik raportujacy;
        private Przydział przydzial;
        private IDokumentERP dokumentGT;
        /// <summary>
        /// Stored copy of the document number. It is filled from the DokumentNrPelny column, by the
        /// DokumentGT setter (an empty string for null) or by the lazy lookup in the
        /// DokumentNrPelny getter.
        /// </summary>
        private string dokumentNrPelny;
        /// <summary>
        /// The loaders fill these from the joined Przydzial row (Wspolrzedne) and Hala row
        /// (MagazynWejscia_Id), and they come from NULL columns when no assignment or hall matches.
        /// Zapisz never writes either value back.
        /// </summary>
        public string Wspolrzedne;
        public int MagazynWejscia_Id;
        public bool doUsuniecia;
        #endregion
        #region Właściwości
        /// <summary>
        /// Row identity. 0 marks an object not yet inserted, which is how Zapisz chooses between
        /// INSERT and UPDATE and why the DokumentNrPelny getter skips saving.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Id_tw can be set directly without clearing a product already cached in towarGT, in which
        /// case TowarGT keeps returning the earlier product.
        /// </summary>
        public int Id_tw { get; set; }
        /// <summary>
        /// Towar powiązany z rekordem
        /// </summary>
        public ITowarERP TowarGT
        {
            get
            {
                // A cached product is returned first, even if Id_tw has changed since. With
                // nothing cached, Id_tw 0 gives null without any lookup.
                if (towarGT == null)
                {
                    if (Id_tw != 0)
                    {
                        if (Buffor == null)
                        {
                            string errorMsg;
                            // The ERP error message is discarded. On failure towarGT stays null,
                            // the property returns null, and the next read repeats the lookup.
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out errorMsg, Id_tw);
                        }
                        else
                        {
                            towarGT = Buffor.GetTowarGT(Id_tw);
                        }
                        return towarGT;
                    }
                    else
                        return null;
                }
                else
                    return towarGT;
            }
            set
            {
                towarGT = value;
                // Keeps Id_tw in step with the assigned object, so Zapisz writes that product's
                // id; assigning null resets it to 0.
                Id_tw = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Ilość odrzuconego materiału
        /// </summary>
        public Decimal Ilosc { get; set; }
        /// <summary>
        /// The setter is private, so outside this class the id changes only through the Produkcja
        /// setter, which updates id and cache together.
        /// </summary>
        public int Produkcja_Id { get; private set; }
        /// <summary>
        /// Produkcja powiązana z rekordem
        /// W produkcji o tym id przypisany jest również przydział, hala...
        /// </summary>
        public virtual Produkcja Produkcja
        {
            get
            {
                // This test ignores the cache. A production assigned with Id 0 is stored in
                // produkcja, but the getter still returns null because Produkcja_Id is 0, unlike
                // Paleta.
                if (Produkcja_Id == 0)
                    return null;
                else
                {
                    if (produkcja == null)
                    {
                        if (Buffor == null)
                            Produkcja.Wczytaj(out produkcja, bazaProdukcji, bazaMagazyn, bazaKadry, Produkcja_Id, false);
                        else
                            produkcja = Buffor.GetProdukcja(Produkcja_Id);
                    }
                    return produkcja;
                }
            }
            set
            {
                produkcja = value;
                Produkcja_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Część opisowa odrzutu
        /// </summary>
        public string Uwagi { get; set; }
        /// <summary>
        /// Rodzaj odrzutu(niepełen, niesprawny, wfirmowy)
        /// </summary>
        public RodzajOdrzutu RodzajOdrzutu { get; set; }
        /// <summary>
        /// Private setter, changed from outside only through the Paleta setter.
        /// </summary>
        public int Paleta_Id { get; private set; }
        /// <summary>
        /// Jeżeli odrzut był z konkretnej palety, to będzie na niej wpisany, w przeciwnym razie będzie null
        /// </summary>
        public Paleta Paleta
        {
            get
            {
                // Returns null only when both the id and the cache are empty, so a pallet assigned
                // with Id 0 is still returned from the cache. With Paleta_Id set and no cache, the
                // pallet is loaded by that id.
                if (Paleta_Id == 0 && paleta == null)
                    return null;
                else
                {
                    if (paleta == null)
                    {
                        // Loads through Buffor when present, otherwise via Paleta.Wczytaj against
                        // the three databases; a null result is retried on the next read.
                        if (Buffor == null)
                            Paleta.Wczytaj(out paleta, bazaProdukcji, bazaMagazyn, bazaKadry, Paleta_Id, false);
                        else
                            paleta = Buffor.GetPaleta(Paleta_Id);
                    }
                    return paleta;
                }
            }
            set
            {
                paleta = value;
                Paleta_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Kod dostawy, zawiera kod dostawy dodawany do pól tekstowych manualnie
        /// </summary>
        public string KodDostawy { get; set; }
        /// <summary>
        /// Data utworzenia odrzutu produkcji
        /// </summary>
        public DateTime? DataUtworzenia { get; set; }
        /// <summary>
        /// Private setter, changed from outside only through the Raportujacy setter.
        /// </summary>
        public int Raportujacy_Id { get; private set; }
        /// <summary>
        /// Pracownik tworzący odrzut
        /// </summary>
        public Pracownik Raportujacy
        {
            get
            {
                // As with Produkcja, a worker assigned with Id 0 is cached but reads back as null,
                // because only the id is tested here.
                if (Raportujacy_Id == 0)
                    return null;
                else
                {
                    if (raportujacy == null)
                    {
                        if (Buffor == null)
                            Pracownik.Wczytaj(out raportujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Raportujacy_Id, false);
                        else
                            raportujacy = Buffor.GetPracownik(Raportujacy_Id);
                    }
                    return raportujacy;
                }
            }
            set
            {
                raportujacy = value;
                Raportujacy_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Private setter, changed from outside only through the Przydzial setter.
        /// </summary>
        public int Przydzial_Id { get; private set; }
        /// <summary>
        /// Jeżeli odrzut był do konkretnego przydziału, to będzie przez niego di niego przypisany, w przeciwnym razie będzie null
        /// </summary>
        public Przydział Przydzial
        {
            get
            {
                // Same pattern as Produkcja: Przydzial_Id 0 means null even if an assignment
                // object with Id 0 was assigned.
                if (Przydzial_Id == 0)
                    return null;
                else
                {
                    if (przydzial == null)
                    {
                        if (Buffor == null)
                            Przydział.Wczytaj(out przydzial, bazaProdukcji, bazaMagazyn, bazaKadry, Przydzial_Id, false);
                        else
                            przydzial = Buffor.GetPrzydzial(Przydzial_Id);
                    }
                    return przydzial;
                }
            }
            set
            {
                przydzial = value;
                Przydzial_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Unlike the other *_Id properties, this setter is public. Changing the id directly clears
        /// neither dokumentGT nor dokumentNrPelny, so both may still describe the previous
        /// document.
        /// </summary>
        public int Dokument_Id { get; set; }
        /// <summary>
        /// Dokument powiązany z rekordem odrzutu produkcji 
        /// </summary>
        public IDokumentERP DokumentGT
        {
            get
            {
                // Same pattern as TowarGT, looked up through bazaMagazyn.Dokumenty. The error text
                // is discarded, and a failed lookup returns null and is retried on the next read.
                if (dokumentGT == null)
                {
                    if (Dokument_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string errorMsg;
                            bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGT, out errorMsg, Dokument_Id);
                        }
                        else
                        {
                            dokumentGT = Buffor.GetDokumentGT(Dokument_Id);
                        }
                        return dokumentGT;
                    }
                    else
                        return null;
                }
                else
                    return dokumentGT;
            }
            set
            {
                dokumentGT = value;
                Dokument_Id = value == null ? 0 : value.Id;
                // Assigning a document also overwrites the stored number, so DokumentNrPelny
                // returns the new document's NrPelny at once. For null it becomes an empty string,
                // with Dokument_Id 0, so the lazy lookup stays off.
                dokumentNrPelny = value == null ? "" : value.NrPelny;
            }
        }
        /// <summary>
        /// Zawiera numer dokumentu(jeżeli ten istnieje), ma zapisywaną wartość by uzyskać do niego dostęp bez dochodzenia poprzez Id dokumentu
        /// </summary>
        public string DokumentNrPelny
        {
            get
            {
                // Once the stored number is empty but the record points at a document, reading
                // this property fetches the document's number and, when it is not empty, immediately
                // calls Zapisz() to persist it. A plain read can therefore write to the database; on a new record
                // (Id == 0) nothing is written, and the number is saved with the record's INSERT.
                if (dokumentNrPelny == "" && Dokument_Id > 0)
                    if (DokumentGT != null)
                    {
                        // The field is assigned before Zapisz runs. Zapisz reads DokumentNrPelny
                        // for its own parameter, and because the field is no longer empty, that
                        // inner read does not start another save.
                        dokumentNrPelny = DokumentGT.NrPelny;
                        // This Zapisz call takes no arguments, so it writes through the
                        // constructor's bazaProdukcji, and its true/false result is not used.
                        if (Id != 0 && dokumentNrPelny != "")
                            Zapisz();
                    }
                return dokumentNrPelny;
            }
            set
            {
                // Sets only the stored text; Dokument_Id and dokumentGT are left unchanged.
                dokumentNrPelny = value;
            }
        }
        #endregion
        #region KonwersjaDanych

        /// <summary>
        /// Builds an entity from one row of the loaders' SELECT, reading each column as prefix plus
        /// its name; every caller here passes no prefix. The object initializer may set the
        /// private-setter *_Id properties because it runs inside the class. It sets ids only, so no
        /// related object is loaded and Buffor stays null for the caller to assign. DokumentNrPelny
        /// goes through its setter, which never saves.
        /// </summary>
        private static OdrzutProdukcji EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new OdrzutProdukcji(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Id_tw = dr[prefix + "Id_tw"].NaInt2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                Produkcja_Id = dr[prefix + "Produkcja_Id"].NaInt2(),
                Uwagi = dr[prefix + "Uwagi"].NaString2(),
                RodzajOdrzutu = (RodzajOdrzutu)dr[prefix + "RodzajOdrzutu"].NaInt2(),
                Paleta_Id = dr[prefix + "Paleta_Id"].NaInt2(),
                KodDostawy = dr[prefix + "KodDostawy"].NaString2(),
                DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDateN2(),
                Raportujacy_Id = dr[prefix + "Raportujacy_Id"].NaInt2(),
                Przydzial_Id = dr[prefix + "Przydzial_Id"].NaInt2(),
                Dokument_Id = dr[prefix + "Dokument_Id"].NaInt2(),
                DokumentNrPelny = dr[prefix + "DokumentNrPelny"].NaString2(),
                Wspolrzedne = dr[prefix + "Wspolrzedne"].NaString2(),
                MagazynWejscia_Id = dr[prefix + "MagazynWejscia_Id"].NaInt2()
            };
        }
        #endregion
        #region Zapis

        /// <summary>
        /// Runs INSERT when Id is 0 and UPDATE otherwise, as a single statement in a Serializable
        /// transaction. It uses _bazaProdukcji when given, else the constructor's bazaProdukcji.
        /// Returns false both when Transakcja reports failure and when any exception is thrown, and
        /// keeps no error detail.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // INSERT
            if (Id == 0)
            {
                try
                {
                    // Example of the id parameters: Paleta_Id 0 with no cached pallet sends
                    // DBNull, Paleta_Id 8 whose load yields null sends 8, and a cached pallet
                    // sends its own Id. Id_tw and Dokument_Id go out as plain ints, so 0 is stored
                    // as 0 rather than NULL. A DataUtworzenia without a value becomes NULL.
                    adBaza.Odpowiedz o = new adBaza.Odpowiedz();
                    // The Produkcja, Paleta, Raportujacy and Przydzial parameters read the
                    // navigation properties rather than the *_Id fields. Each one not yet cached
                    // is therefore loaded from the database or from Buffor during the save. If
                    // such a load yields null, the stored *_Id field is written instead.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie("INSERT INTO _produkcjaGT_OdrzutProdukcji (\r\n" +
                                    "Id_tw\r\n" +
                                    ",Ilosc\r\n" +
                                    ",Produkcja_Id\r\n" +
                                    ",Uwagi\r\n" +
                                    ",RodzajOdrzutu\r\n" +
                                    ",Paleta_Id\r\n" +
                                    ",KodDostawy\r\n" +
                                    ",DataUtworzenia\r\n" +
                                    ",Raportujacy_Id\r\n" +
                                    ",Przydzial_Id\r\n" +
                                    ",Dokument_Id\r\n" +
                                    ",DokumentNrPelny\r\n" +
                            ") VALUES (\r\n" +
                                    "@Id_tw\r\n" +
                                    ",@Ilosc\r\n" +
                                    ",@Produkcja_Id\r\n" +
                                    ",@Uwagi\r\n" +
                                    ",@RodzajOdrzutu\r\n" +
                                    ",@Paleta_Id\r\n" +
                                    ",@KodDostawy\r\n" +
                                    ",@DataUtworzenia\r\n" +
                                    ",@Raportujacy_Id\r\n" +
                                    ",@Przydzial_Id\r\n" +
                                    ",@Dokument_Id\r\n" +
                                    ",@DokumentNrPelny\r\n" +
                            ")",
                                    new SqlParameter[] {
                                    new SqlParameter("@Id_tw", Id_tw),
                                    new SqlParameter("@Ilosc", Ilosc),
                                    new SqlParameter("@Produkcja_Id", Produkcja == null ? (Produkcja_Id == 0 ? DBNull.Value : (object)Produkcja_Id) : (object)Produkcja.Id),
                                    new SqlParameter("@Uwagi", Uwagi.NaString()),
                                    new SqlParameter("@RodzajOdrzutu", (int)RodzajOdrzutu),
                                    new SqlParameter("@Paleta_Id", Paleta == null ? (Paleta_Id == 0 ? DBNull.Value : (object)Paleta_Id) : (object)Paleta.Id),
                                    new SqlParameter("@KodDostawy", KodDostawy.NaString()),
                                    new SqlParameter("@DataUtworzenia", !DataUtworzenia.HasValue ? DBNull.Value : (object)DataUtworzenia),
                                    new SqlParameter("@Raportujacy_Id", Raportujacy == null ? (Raportujacy_Id == 0 ? DBNull.Value : (object)Raportujacy_Id) : (object)Raportujacy.Id),
                                    new SqlParameter("@Przydzial_Id", Przydzial == null ? (Przydzial_Id == 0 ? DBNull.Value : (object)Przydzial_Id) : (object)Przydzial.Id),
                                    new SqlParameter("@Dokument_Id", Dokument_Id),
                                    new SqlParameter("@DokumentNrPelny", DokumentNrPelny.NaString())
                                    }, false, true) }, IsolationLevel.Serializable, "Produkcja", o))
                    {
                        // Id takes the value reported back in o.id, so the next Zapisz on this
                        // object takes the UPDATE branch. When the transaction fails, Id stays 0
                        // and another call attempts a fresh INSERT.
                        Id = o.id;
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    // Any exception, including one thrown by a navigation load while the
                    // parameters are built, ends here as false.
                    return false;
                }
            }
            // UPDATE
            else
            {
                try
                {
                    // Writes every stored column of the row with this Id, using the same parameter
                    // rules as the INSERT; Wspolrzedne and MagazynWejscia_Id are not included.
                    // Reading DokumentNrPelny for its parameter can itself call Zapisz when the
                    // stored number is empty and the document has one, so the row may be written
                    // twice in one call. The count of updated rows is not checked; success is
                    // whatever Transakcja returns.
                    adBaza.Odpowiedz o = new adBaza.Odpowiedz();
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie("UPDATE _produkcjaGT_OdrzutProdukcji \r\n" +
                                "SET Id_tw = @Id_tw\r\n" +
                                    ",Ilosc = @Ilosc\r\n" +
                                    ",Produkcja_Id = @Produkcja_Id\r\n" +
                                    ",Uwagi = @Uwagi\r\n" +
                                    ",RodzajOdrzutu = @RodzajOdrzutu\r\n" +
                                    ",Paleta_Id = @Paleta_Id\r\n" +
                                    ",KodDostawy = @KodDostawy\r\n" +
                                    ",DataUtworzenia = @DataUtworzenia\r\n" +
                                    ",Raportujacy_Id = @Raportujacy_Id\r\n" +
                                    ",Przydzial_Id = @Przydzial_Id\r\n" +
                                    ",Dokument_Id = @Dokument_Id\r\n" +
                                    ",DokumentNrPelny = @DokumentNrPelny\r\n" +
                                "WHERE Id = @Id",
                                    new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@Id_tw", Id_tw),
                                    new SqlParameter("@Ilosc", Ilosc),
                                    new SqlParameter("@Produkcja_Id", Produkcja == null ? (Produkcja_Id == 0 ? DBNull.Value : (object)Produkcja_Id) : (object)Produkcja.Id),
                                    new SqlParameter("@Uwagi", Uwagi.NaString()),
                                    new SqlParameter("@RodzajOdrzutu", (int)RodzajOdrzutu),
                                    new SqlParameter("@Paleta_Id", Paleta == null ? (Paleta_Id == 0 ? DBNull.Value : (object)Paleta_Id) : (object)Paleta.Id),
                                    new SqlParameter("@KodDostawy", KodDostawy.NaString()),
                                    new SqlParameter("@DataUtworzenia", !DataUtworzenia.HasValue ? DBNull.Value : (object)DataUtworzenia),
                                    new SqlParameter("@Raportujacy_Id", Raportujacy == null ? (Raportujacy_Id == 0 ? DBNull.Value : (object)Raportujacy_Id) : (object)Raportujacy.Id),
                                    new SqlParameter("@Przydzial_Id", Przydzial == null ? (Przydzial_Id == 0 ? DBNull.Value : (object)Przydzial_Id) : (object)Przydzial.Id),
                                    new SqlParameter("@Dokument_Id", Dokument_Id),
                                    new SqlParameter("@DokumentNrPelny", DokumentNrPelny.NaString())
                                    }, false, false) }, IsolationLevel.Serializable, "Produkcja", o))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
        }
        #endregion
        #region Pobranie

        /// <summary>
        /// Loads one reject by id, together with Wspolrzedne from its assignment and
        /// MagazynWejscia_Id from that assignment's hall; the LEFT joins keep the reject when
        /// either is missing. The result has no Buffor, so its navigation properties load directly
        /// from the databases.
        /// </summary>
        public static bool Wczytaj(out OdrzutProdukcji encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "SELECT o.*, prz.Wspolrzedne, hal.MagazynWejscia_Id\r\n" +
                        "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Hala hal ON hal.Id = prz.Hala_Id\r\n" +
                        "WHERE o.Id = @id",
                        new SqlParameter[] { new SqlParameter("@id", id) }
                    ))
                {
                    if (dt != null)
                    {
                        // Id is the table's primary key, so only zero or one row can match. Zero
                        // rows, a null table or an exception all give false with encja null.
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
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
            catch
            {
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Replaces produkcja.OdrzutyProdukcji with a new list of every reject whose Produkcja_Id
        /// matches, even when that list is empty. A null table leaves the existing list untouched
        /// and returns false. An exception thrown during the loop returns false with the new list
        /// only partly filled, and a null produkcja also ends as false.
        /// </summary>
        public static bool WczytajOdrzutyProdukcji(Produkcja produkcja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "SELECT o.*, prz.Wspolrzedne, hal.MagazynWejscia_Id\r\n" +
                        "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Hala hal ON hal.Id = prz.Hala_Id\r\n" +
                        "WHERE o.Produkcja_Id = @Produkcja_Id",
                        new SqlParameter[] { new SqlParameter("@Produkcja_Id", produkcja.Id) }
                    ))
                {
                    if (dt != null)
                    {
                        produkcja.OdrzutyProdukcji = new List<OdrzutProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            OdrzutProdukcji _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            produkcja.OdrzutyProdukcji.Add(_encja);
                            // Buffor is assigned right after creation and before any navigation
                            // read, so the entry's later lazy loads go through the production's
                            // shared buffer.
                            _encja.Buffor = produkcja.Buffor;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same as WczytajOdrzutyProdukcji, but filters on Przydzial_Id, replaces
        /// przydzial.OdrzutyProdukcji and shares the assignment's Buffor.
        /// </summary>
        public static bool WczytajOdrzutyPrzydzialu(Przydział przydzial, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "SELECT o.*, prz.Wspolrzedne, hal.MagazynWejscia_Id\r\n" +
                        "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Hala hal ON hal.Id = prz.Hala_Id\r\n" +
                        "WHERE o.Przydzial_Id = @Przydzial_Id",
                        new SqlParameter[] { new SqlParameter("@Przydzial_Id", przydzial.Id) }
                    ))
                {
                    if (dt != null)
                    {
                        przydzial.OdrzutyProdukcji = new List<OdrzutProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            OdrzutProdukcji _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            przydzial.OdrzutyProdukcji.Add(_encja);
                            _encja.Buffor = przydzial.Buffor;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same as WczytajOdrzutyProdukcji, but filters on Paleta_Id, replaces
        /// paleta.ZurzyciaPalety and shares the pallet's Buffor.
        /// </summary>
        public static bool WczytajOdrzutyPalety(Paleta paleta, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "SELECT o.*, prz.Wspolrzedne, hal.MagazynWejscia_Id\r\n" +
                        "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Hala hal ON hal.Id = prz.Hala_Id\r\n" +
                        "WHERE o.Paleta_Id = @Paleta_Id",
                        new SqlParameter[] { new SqlParameter("@Paleta_Id", paleta.Id) }
                    ))
                {
                    if (dt != null)
                    {
                        paleta.ZurzyciaPalety = new List<OdrzutProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            OdrzutProdukcji _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            paleta.ZurzyciaPalety.Add(_encja);
                            _encja.Buffor = paleta.Buffor;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Wczytuje wszystkie odrzuty przypisane do palety o id występującym w przekazanej tablicy
        /// </summary>
        public static bool WczytajOdrzutyPaletyWgIdsPalet(out OdrzutProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            // Null or empty input counts as success with an empty array, and no query is sent.
            if (ids == null || ids.Count() == 0)
            {
                encje = new OdrzutProdukcji[0];
                return true;
            }
            else
            {
                List<OdrzutProdukcji> odpowiedzKtore = new List<OdrzutProdukcji>();
                // Each int[] chunk from ids.Pagination(10000) is loaded by a separate query, and
                // results are appended in chunk order. The first failing chunk discards everything
                // gathered and returns false with encje null.
                foreach (int[] idsPager in ids.Pagination(10000))
                {
                    OdrzutProdukcji[] odpowiedz;
                    if (!WczytajOdrzutyPaletyWgIdsPaletPart(out odpowiedz, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, idsPager))
                    {
                        encje = null;
                        return false;
                    }

                    odpowiedzKtore.AddRange(odpowiedz);
                }
                encje = odpowiedzKtore.ToArray();
                return true;
            }
        }
        /// <summary>
        /// Loads the rejects for one chunk of pallet ids and gives each of them the passed buffor.
        /// </summary>
        private static bool WczytajOdrzutyPaletyWgIdsPaletPart(out OdrzutProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            try
            {
                // An empty chunk returns early, so the query never contains an empty IN list,
                // which SQL Server rejects.
                if (ids.Count() == 0)
                {
                    encje = new OdrzutProdukcji[0];
                    return true;
                }
                // The ids are written into the SQL text rather than passed as parameters; being
                // ints, each becomes digits with an optional minus sign. Distinct applies only
                // within this chunk. Example: {4, 7, 4} gives IN (4, 7).
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "SELECT o.*, prz.Wspolrzedne, hal.MagazynWejscia_Id\r\n" +
                        "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Hala hal ON hal.Id = prz.Hala_Id\r\n" +
                        "WHERE o.Paleta_Id IN (" + string.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")",
                        new SqlParameter[0]))
                {
                    if (dt != null)
                    {
                        List<OdrzutProdukcji> encjeLista = new List<OdrzutProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            OdrzutProdukcji _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            _encja.Buffor = buffor;
                            encjeLista.Add(_encja);
                        }
                        encje = encjeLista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Wczytuje wszystkie odrzuty przypisane do dokumentu o id występującym w przekazanej tablicy
        /// </summary>
        public static bool WczytajOdrzutyPaletyWgIdsDokumentow(out OdrzutProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            // Null or empty input counts as success with an empty array, and no query is sent.
            if (ids == null || ids.Count() == 0)
            {
                encje = new OdrzutProdukcji[0];
                return true;
            }
            else
            {
                List<OdrzutProdukcji> odpowiedzKtore = new List<OdrzutProdukcji>();
                // Chunked exactly like WczytajOdrzutyPaletyWgIdsPalet, but each chunk matches
                // Dokument_Id instead of Paleta_Id.
                foreach (int[] idsPager in ids.Pagination(10000))
                {
                    OdrzutProdukcji[] odpowiedz;
                    if (!WczytajOdrzutyPaletyWgIdsDokumentowPart(out odpowiedz, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, idsPager))
                    {
                        encje = null;
                        return false;
                    }

                    odpowiedzKtore.AddRange(odpowiedz);
                }
                encje = odpowiedzKtore.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Loads the rejects whose Dokument_Id is in one chunk, writing the distinct ids into the
        /// IN list as text. Each entity gets the passed buffor.
        /// </summary>
        private static bool WczytajOdrzutyPaletyWgIdsDokumentowPart(out OdrzutProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            try
            {
                // An empty chunk returns early, so no empty IN list is sent.
                if (ids.Count() == 0)
                {
                    encje = new OdrzutProdukcji[0];
                    return true;
                }
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "SELECT o.*, prz.Wspolrzedne, hal.MagazynWejscia_Id\r\n" +
                        "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Hala hal ON hal.Id = prz.Hala_Id\r\n" +
                        "WHERE o.Dokument_Id IN (" + string.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")",
                        new SqlParameter[0]))
                {
                    if (dt != null)
                    {
                        List<OdrzutProdukcji> encjeLista = new List<OdrzutProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            OdrzutProdukcji _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            _encja.Buffor = buffor;
                            encjeLista.Add(_encja);
                        }
                        encje = encjeLista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Finds rejects of one product with one delivery code. Here the hall is reached through
        /// the assignment's order position (pz.Hala_Id), not prz.Hala_Id as in the other loaders,
        /// so MagazynWejscia_Id comes from that hall. The WHERE compares columns of the LEFT-joined
        /// Przydzial and Hala rows, so a reject with no assignment or no hall gets NULL there and
        /// is dropped. A missing production counts as status 0 through ISNULL and is kept. The
        /// entities get no Buffor.
        /// </summary>
        public static bool WczytajOdrzutyPaletTowaruDostawyPrzedAkceptacja(out OdrzutProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int towarId, string kod, int magazynWejsciaId)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "SELECT o.*, prz.Wspolrzedne, ha.MagazynWejscia_Id\r\n" +
                        "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Produkcja p ON o.Produkcja_Id = p.Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = prz.PozycjaZlecenia_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Hala ha ON ha.Id = pz.Hala_Id\r\n" +
                        "WHERE prz.StatusPrzydzialu <> 6 AND o.RodzajOdrzutu = 3 AND ISNULL(p.StatusProdukcji, 0) = 0 AND o.Id_tw = @towar AND o.KodDostawy = @kodDostawy AND ha.MagazynWejscia_Id = @magId",
                        new SqlParameter[] {
                        new SqlParameter("@towar", towarId),
                        new SqlParameter("@kodDostawy", kod),
                        new SqlParameter("@magId", magazynWejsciaId)
                        }
                    ))
                {
                    if (dt != null)
                    {
                        List<OdrzutProdukcji> encjeLista = new List<OdrzutProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            OdrzutProdukcji _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encjeLista.Add(_encja);
                        }
                        encje = encjeLista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Same filter as the single-code overload, but for many delivery codes. Null or empty
        /// codes give an empty array and true.
        /// </summary>
        public static bool WczytajOdrzutyPaletTowaruDostawyPrzedAkceptacja(out OdrzutProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int towarId, string[] kody, int magazynWejsciaId)
        {
            if (kody == null || kody.Count() == 0)
            {
                encje = new OdrzutProdukcji[0];
                return true;
            }
            else
            {
                List<OdrzutProdukcji> odpowiedzKtore = new List<OdrzutProdukcji>();
                // Each chunk from kody.Pagination(2000) runs as its own query and results are
                // concatenated; any failing chunk gives false and null.
                foreach (string[] kodyPager in kody.Pagination(2000))
                {
                    OdrzutProdukcji[] odpowiedz;
                    if (!WczytajOdrzutyPaletTowaruDostawyPrzedAkceptacjaPart(out odpowiedz, bazaProdukcji, bazaMagazyn, bazaKadry, towarId, kodyPager, magazynWejsciaId))
                    {
                        encje = null;
                        return false;
                    }

                    odpowiedzKtore.AddRange(odpowiedz);
                }
                encje = odpowiedzKtore.ToArray();
                return true;
            }
        }
        private static bool WczytajOdrzutyPaletTowaruDostawyPrzedAkceptacjaPart(out OdrzutProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int towarId, string[] kody, int magazynWejsciaId)
        {
            try
            {
                // An empty chunk returns an empty array, so no empty IN list is sent.
                if (kody == null | kody.Count() == 0)
                {
                    encje = new OdrzutProdukcji[0];
                    return true;
                }
                // Each code gets its own parameter, named by its position in the chunk, with null
                // codes sent as empty strings. Example: {"A", null} gives @kod0 = "A", @kod1 = ""
                // and the text IN (@kod0, @kod1). Names restart at @kod0 in each chunk, which
                // works because every chunk is a separate command. A chunk of 2000 codes plus
                // @towar and @magId makes 2002 parameters, under SQL Server's limit of 2100.
                SqlParameter[] parametryKodow = kody.Select((x, i) => new SqlParameter("@kod" + i, x ?? "")).ToArray();
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "SELECT o.*, prz.Wspolrzedne, ha.MagazynWejscia_Id\r\n" +
                        "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Produkcja p ON o.Produkcja_Id = p.Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = prz.PozycjaZlecenia_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Hala ha ON ha.Id = pz.Hala_Id\r\n" +
                        "WHERE prz.StatusPrzydzialu <> 6 AND o.RodzajOdrzutu = 3 AND ISNULL(p.StatusProdukcji, 0) = 0 AND o.Id_tw = @towar AND o.KodDostawy IN (" + string.Join(", ", parametryKodow.Select(x => x.ParameterName)) + ") AND ha.MagazynWejscia_Id = @magId",
                        new SqlParameter[] {
                        new SqlParameter("@towar", towarId),
                        new SqlParameter("@magId", magazynWejsciaId)
                        }.Concat(parametryKodow).ToArray()
                    ))
                {
                    if (dt != null)
                    {
                        List<OdrzutProdukcji> encjeLista = new List<OdrzutProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            OdrzutProdukcji _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encjeLista.Add(_encja);
                        }
                        encje = encjeLista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// The filter builds both the condition text and its parameters for the DataUtworzenia
        /// column, and the text is placed after WHERE as returned. Its range rules come from
        /// WarunekSQLZakresieDat, not from this method. Each entity gets the passed buffor, and any
        /// exception, including one from the filter, gives false with encje null.
        /// </summary>
        public static bool WczytajWgOkresu(out OdrzutProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, adKontrolki.GridScheme.adFiltrDaty filtr_data, _Buffor buffor)
        {
            try
            {
                SqlParameter[] parametry;
                string okres = filtr_data.WarunekSQLZakresieDat(out parametry, "DataUtworzenia");
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                    "SELECT o.*, prz.Wspolrzedne, hal.MagazynWejscia_Id\r\n" +
                    "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                    "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                    "LEFT OUTER JOIN _produkcjaGT_Hala hal ON hal.Id = prz.Hala_Id\r\n" +
                    "WHERE " + okres,
                    parametry
                ))
                {
                    if (dt != null)
                    {
                        List<OdrzutProdukcji> encjeLista = new List<OdrzutProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            OdrzutProdukcji _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            _encja.Buffor = buffor;
                            encjeLista.Add(_encja);
                        }
                        encje = encjeLista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Both bounds are inclusive and compared with the full date and time, so a dataDo at
        /// midnight leaves out rows created later that day. Rows with NULL DataUtworzenia never
        /// match. This is the only loader here that passes timeOut_s: 5 to the query, and a failure
        /// either way gives false with encje null.
        /// </summary>
        public static bool Wczytaj_WgDatyUtworzeniaOdDo(out OdrzutProdukcji[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, DateTime dataOd, DateTime dataDo)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "SELECT o.*, prz.Wspolrzedne, hal.MagazynWejscia_Id\r\n" +
                        "FROM _produkcjaGT_OdrzutProdukcji o\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = o.Przydzial_Id\r\n" +
                        "LEFT OUTER JOIN _produkcjaGT_Hala hal ON hal.Id = prz.Hala_Id\r\n" +
                        "WHERE o.DataUtworzenia >= @dataOd AND o.DataUtworzenia <= @dataDo",
                        new SqlParameter("@dataOd", dataOd),
                        new SqlParameter("@dataDo", dataDo),
                        timeOut_s: 5
                    ))
                {
                    if (dt != null)
                    {
                        List<OdrzutProdukcji> encjeLista = new List<OdrzutProdukcji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            OdrzutProdukcji _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            _encja.Buffor = buffor;
                            encjeLista.Add(_encja);
                        }
                        encje = encjeLista.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        #endregion
        #region Usunięcie

        /// <summary>
        /// Deletes the row by id through the same Zapytanie call used for SELECTs. Success means
        /// only that a table object came back; the number of deleted rows is not checked.
        /// Exceptions give false.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie("\r\n" +
                        "DELETE FROM _produkcjaGT_OdrzutProdukcji\r\n" +
                        "WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter("@id", id) }
                    ))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region Kreacja

        /// <summary>
        /// Creates the table with an identity primary key and a foreign key from Produkcja_Id to
        /// _produkcjaGT_Produkcja, in one Serializable transaction on the given connection, so the
        /// production table must already exist. If the table already exists, CREATE TABLE fails and
        /// the method returns false, either through Transakcja's answer or through the catch.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                if (SQL.Transakcja(
                    new adBaza.Zapytanie[] { new adBaza.Zapytanie("CREATE TABLE [dbo].[_produkcjaGT_OdrzutProdukcji](\r\n" +
	                        "[Id] [int] IDENTITY(1,1) NOT NULL,\r\n" +
	                        "[Id_tw] [int] NOT NULL,\r\n" +
	                        "[Ilosc] [decimal](16, 4) NOT NULL,\r\n" +
	                        "[Produkcja_Id] [int] NULL,\r\n" +
                         "CONSTRAINT [PK_dbo._produkcjaGT_OdrzutProdukcji] PRIMARY KEY CLUSTERED \r\n" +
                        "(\r\n" +
	                        "[Id] ASC\r\n" +
                        ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]\r\n" +
                        ") ON [PRIMARY]\r\n\r\n" +

                        "ALTER TABLE [dbo].[_produkcjaGT_OdrzutProdukcji]  WITH CHECK ADD  CONSTRAINT [FK_dbo.OdrzutProdukcji_dbo.Produkcja_Produkcja_Id] FOREIGN KEY([Produkcja_Id])\r\n" +
                        "REFERENCES [dbo].[_produkcjaGT_Produkcja] ([Id])\r\n\r\n" +

                        "ALTER TABLE [dbo].[_produkcjaGT_OdrzutProdukcji] CHECK CONSTRAINT [FK_dbo.OdrzutProdukcji_dbo.Produkcja_Produkcja_Id]",
                    new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region Headers

        /// <summary>
        /// The class has no base class, so base.ToString() is object's, which returns the full type
        /// name; Id 5 prints as "Id:5 - adBazaProdukcja.Encje.OdrzutProdukcji".
        /// </summary>
        public override string ToString()
        {
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
        #endregion
    }
}
