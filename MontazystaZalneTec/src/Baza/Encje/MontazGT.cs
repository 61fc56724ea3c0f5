/*
 * Maps one assembly record to a row of the _montazystaGT_Montaz SQL table and derives stock
 * figures from it. Related ERP objects (kit, user, PW and RW documents) are kept as ids plus text
 * copies, and are loaded on first access through the IBazaERP passed to the constructor. The
 * static loaders run a SELECT and build each instance with EncjaZRow; Zapisz inserts or updates
 * depending on Id; Kreacja creates the table and Usun deletes a record. Dismantlings (DemontazGT)
 * hang off each record; they are read or saved with it only when the cascade flags are set, or
 * loaded when Demontaze is first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using adKontrolki.GridScheme;

namespace MontazystaZalneTec.Baza.Encje
{
    /// <summary>
    /// Keeps the class out of COM type libraries and COM clients, whatever the assembly-level
    /// default is.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MontazGT
    {
        /// <summary>
        /// The ERP connection that every lazy getter uses, and also the default target for Zapisz
        /// when no connection is passed in. Static loaders hand their own connection to each
        /// instance they build.
        /// </summary>
        private IBazaERP bazaMagazyn;

        /// <summary>
        /// Only stores the connection; no data is read here. Loading happens later, in the property
        /// getters or in the static Wczytaj methods.
        /// </summary>
        public MontazGT(IBazaERP _bazaMagazyn)
        {
            bazaMagazyn = _bazaMagazyn;
        }

        #region POLA/ WŁAŚCIWOŚCI

        /// <summary>
        /// Database identity. 0 means the record has not been inserted yet, and Zapisz uses exactly
        /// this to choose between INSERT and UPDATE.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Text copy of the kit symbol kept in the table. Only the Komplet setter and EncjaZRow
        /// write it, so changing Komplet_Id by hand leaves it unchanged.
        /// </summary>
        public string Komplet_Symbol { get; private set; }
        public string Komplet_Nazwa { get; private set; }
        /// <summary>
        /// Setting this directly does not clear an already cached komplet, so after the object has
        /// been loaded the getter keeps returning the old object.
        /// </summary>
        public int Komplet_Id { get; set; }
        private ITowarERP komplet = null;
        public ITowarERP Komplet
        {
            get
            {
                // Loads the kit only when nothing is cached and an id is set. The object is
                // written straight into the komplet field through the out parameter, so later
                // reads reuse it. The error message is discarded.
                if (komplet == null && Komplet_Id != 0)
                {
                    string message;
                    bazaMagazyn.Towary.PobierzTowar(out komplet, out message, Komplet_Id);
                    return komplet;
                }
                else
                    return komplet;
            }
            set
            {
                komplet = value;

                // The setter keeps the id and both text copies in step with the object. Null gives
                // id 0 and empty strings, which then makes the getter return null without touching
                // the database.
                Komplet_Id = value == null ? 0 : value.Id;
                Komplet_Symbol = value == null ? "" : value.Symbol;
                Komplet_Nazwa = value == null ? "" : value.Nazwa;
            }
        }

        public string Komplet_KodDostawy { get; set; }

        public DateTime DataWykonania { get; set; }
        public decimal IloscZmontowana { get; set; }

        /// <summary>
        /// Copy of the user's display text taken from value.ToString() in the setter. It is written
        /// to the table so that lists can show it without loading the user.
        /// </summary>
        public string Uzytkownik_NazwiskoImie { get; private set; }
        public int Uzytkownik_Id { get; set; }
        private IUzytkownikERP uzytkownik = null;
        public IUzytkownikERP Uzytkownik
        {
            get
            {
                // Same lazy pattern as Komplet, but here the user is cached only when
                // PobierzUzytkownika reports success. A failed lookup returns null and leaves the
                // cache empty, so the next read tries again.
                if (uzytkownik == null && Uzytkownik_Id != 0)
                {
                    string message; IUzytkownikERP user;
                    if (bazaMagazyn.Uzytkownicy.PobierzUzytkownika(out user, out message, Uzytkownik_Id))
                    {
                        uzytkownik = user;
                        return uzytkownik;
                    }
                    else
                        return null;
                }
                else
                    return uzytkownik;
            }
            set
            {
                uzytkownik = value;

                Uzytkownik_Id = value == null ? 0 : value.Id;
                // The stored name is whatever the user object's ToString returns, not a separate
                // name field.
                Uzytkownik_NazwiskoImie = value == null ? "" : value.ToString();
            }
        }

        /// <summary>
        /// Full number of the PW document, copied by the setter or read from the row. The amount
        /// properties below depend on the PW document itself, not on this text.
        /// </summary>
        public string DokumentPW_NrPelny { get; private set; }
        public int DokumentPW_Id { get; set; }
        private IDokumentERP dokumentPW = null;
        public IDokumentERP DokumentPW
        {
            get
            {
                // Id 0 means no PW document, so the getter returns null without a query. Otherwise
                // the document is loaded into the cache field through the out parameter.
                if (dokumentPW == null)
                {
                    if (DokumentPW_Id != 0)
                    {
                        string message;
                        bazaMagazyn.Dokumenty.PobierzDokument(out dokumentPW, out message, DokumentPW_Id);
                        return dokumentPW;
                    }
                    else
                        return null;
                }
                else
                    return dokumentPW;
            }
            set
            {
                dokumentPW = value;
                // Keeps DokumentPW_Id and DokumentPW_NrPelny consistent with the assigned
                // document; null clears both.
                DokumentPW_Id = value == null ? 0 : value.Id;
                DokumentPW_NrPelny = value == null ? "" : value.NrPelny;
            }
        }


        /// <summary>
        /// RW counterpart of the PW fields, with the same lazy load and the same setter rules.
        /// Wczytaj_WgRwId finds a record through DokumentRW_Id.
        /// </summary>
        public string DokumentRW_NrPelny { get; private set; }
        public int DokumentRW_Id { get; set; }
        private IDokumentERP dokumentRW = null;
        public IDokumentERP DokumentRW
        {
            get
            {
                // Returns null when the id is 0. Otherwise it asks Dokumenty.PobierzDokument, with
                // the result written into dokumentRW.
                if (dokumentRW == null)
                {
                    if (DokumentRW_Id != 0)
                    {
                        string message;
                        bazaMagazyn.Dokumenty.PobierzDokument(out dokumentRW, out message, DokumentRW_Id);
                        return dokumentRW;
                    }
                    else
                        return null;
                }
                else
                    return dokumentRW;
            }
            set
            {
                dokumentRW = value;
                DokumentRW_Id = value == null ? 0 : value.Id;
                DokumentRW_NrPelny = value == null ? "" : value.NrPelny;
            }
        }

        /// <summary>
        /// Both enums are written as SQL parameters and read back from int columns by casting in
        /// EncjaZRow, so the enum values must keep their numbers.
        /// </summary>
        public PochodzenieMontazu Pochodzenie { get; set; }
        public RodzajMontazu Rodzaj { get; set; }
        public string Uwagi { get; set; }

        /// <summary>
        /// Null means the dismantlings have not been requested yet. Wczytaj with
        /// wczytywanie_kaskadowe or the first read of Demontaze fills it through
        /// DemontazGT.WczytajDemontazeMontazu.
        /// </summary>
        private List<DemontazGT> demontaze = null;
        public List<DemontazGT> Demontaze
        {
            get
            {
                if (demontaze == null)
                {
                    // The getter does not assign the field itself; it returns whatever demontaze
                    // holds after WczytajDemontazeMontazu has run for this instance.
                    DemontazGT.WczytajDemontazeMontazu(this, bazaMagazyn);
                }
                return demontaze;
            }
            set
            {
                demontaze = value;
            }
        }

        /// <summary>
        /// Ile już zdemontowano
        /// </summary>
        public decimal Ilosc_JuzZdemontowano
        { get { return Demontaze.Sum(d => d.IloscDemontowana); }}

        /// <summary>
        /// Ile już rozdysponowano
        /// </summary>
        public decimal Ilosc_Rozdysponowana
        {
            get
            {
                // Amount handed out, in the kit's unit. It is the net assembled amount converted
                // by PrzelicznikJm, minus what is still in stock on the PW document. For example,
                // IloscZmontowana 10, dismantled 2, PrzelicznikJm 2 and 3 remaining gives (10 - 2)
                // / 2 - 3 = 1. The divisor comes from the Komplet property, so it is 1 only when
                // there is no kit.
                if (DokumentPW != null)
                    return
                       (this.IloscZmontowana - Demontaze.Sum(d => d.IloscDemontowana)) / ( Komplet == null ? 1 : Komplet.PrzelicznikJm )
                        - DokumentPW.PozycjeDokumentu.Sum( p => 
                            p.DokMagRuchy.Sum( r => r.RuchySerii.Where( 
                                x => x.Magazyn_Id == r.Magazyn_Id
                                    && x.Rodzaj != RodzajDokMagRuchuERP.Rozchod ).Sum( x => x.Pozostalo ) ) );
                else
                {
                    // Here the PW document could not be obtained. With no PW id nothing was handed
                    // out (0); with a PW id that failed to load, the whole assembled amount is
                    // reported as handed out.
                    if (DokumentPW_Id == 0)
                        return 0;
                    else
                        return this.IloscZmontowana;
                }
            }
        }

        /// <summary>
        /// Ile można zdemontować
        /// </summary>
        public decimal Ilosc_MoznaZdemontowac
        {
            // When the PW document cannot be obtained the result is 0, whatever IloscZmontowana or
            // the dismantlings say.
            get
            {
                // Stock still left on the PW document, converted back by PrzelicznikJm. For
                // example, 3 remaining times PrzelicznikJm 2 gives 6. As in Ilosc_Rozdysponowana,
                // the factor is 1 when there is no kit.
                if( DokumentPW != null )
                    return
                        DokumentPW.PozycjeDokumentu.Sum(p =>
                            p.DokMagRuchy.Sum(r => r.RuchySerii.Where(
                                x => x.Magazyn_Id == r.Magazyn_Id
                                    && x.Rodzaj != RodzajDokMagRuchuERP.Rozchod).Sum(x => x.Pozostalo))) *
                            ( Komplet == null ? 1 : Komplet.PrzelicznikJm );
                else
                    return 0;
            }
        }


        /// <summary>
        /// Ile jeszcze pozostało w magazynie
        /// </summary>
        public decimal Ilosc_PozostaloWMagazynie
        {
            get
            {
                // Counts series movements that are not Rozchod and are in the same warehouse as
                // their parent movement, summing Pozostalo. For example, two positions with 2 and
                // 1 remaining give 3, in the document's unit with no PrzelicznikJm conversion.
                if (DokumentPW == null)
                    return 0;
                else
                    return
                        DokumentPW.PozycjeDokumentu.Sum(p =>
                            p.DokMagRuchy.Sum(r => r.RuchySerii.Where(
                                x => x.Magazyn_Id == r.Magazyn_Id
                                    && x.Rodzaj != RodzajDokMagRuchuERP.Rozchod).Sum(x => x.Pozostalo)));
            }
        }

        #endregion

        #region METODY

        /// <summary>
        /// The prefix lets the same mapping read columns with a prefix from joined queries; with
        /// prefix "M_" it reads "M_Id", "M_Komplet_Id" and so on. Private-setter text copies are
        /// filled straight from the row, and the linked objects stay unloaded until their getters
        /// run.
        /// </summary>
        private static MontazGT EncjaZRow(DataRow dr, tordeTo.IBazaERP bazaMagazyn, string prefix = "")
        {
            MontazGT wynik = new MontazGT(bazaMagazyn);

            // Each column goes through the NaInt, NaString, NaDate or NaDecimal converters. Every
            // column listed here must exist in the row under the prefix, or the DataRow indexer
            // throws.
            wynik.Id = dr[prefix + "Id"].NaInt();
            wynik.Komplet_Symbol = dr[prefix + "Komplet_Symbol"].NaString();
            wynik.Komplet_Nazwa = dr[prefix + "Komplet_Nazwa"].NaString();
            wynik.Komplet_Id = dr[prefix + "Komplet_Id"].NaInt();
            wynik.Komplet_KodDostawy = dr[prefix + "Komplet_KodDostawy"].NaString();
            wynik.DataWykonania = dr[prefix + "DataWykonania"].NaDate();
            wynik.IloscZmontowana = dr[prefix + "IloscZmontowana"].NaDecimal();
            wynik.Uzytkownik_NazwiskoImie = dr[prefix + "Uzytkownik_NazwiskoImie"].NaString();
            wynik.Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt();
            wynik.DokumentPW_NrPelny = dr[prefix + "DokumentPW_NrPelny"].NaString();
            wynik.DokumentPW_Id = dr[prefix + "DokumentPW_Id"].NaInt();
            wynik.DokumentRW_NrPelny = dr[prefix + "DokumentRW_NrPelny"].NaString();
            wynik.DokumentRW_Id = dr[prefix + "DokumentRW_Id"].NaInt();
            // The int columns are cast straight to the enums, so an unknown number becomes an
            // unnamed enum value instead of an error.
            wynik.Pochodzenie = (PochodzenieMontazu)dr[prefix + "Pochodzenie"].NaInt();
            wynik.Rodzaj = (RodzajMontazu)dr[prefix + "Rodzaj"].NaInt();
            wynik.Uwagi = dr[prefix + "Uwagi"].NaString();

            return wynik;
        }

        #region ZAPISZ

        /// <summary>
        /// Zapisuje encję do bazy.
        /// Uwaga ustawia Id jeśli jest dodawana!!
        /// </summary>
        /// <param name="zapis_kaskadowy">ustaw na true jeśli chcesz zapisać wszystkie powiązania</param>
        /// <returns></returns>
        public bool Zapisz(tordeTo.IBazaERP _bazaMagazyn = null, bool zapis_kaskadowy = false)
        {
            // A new record (Id 0) is inserted. Any other Id is treated as an existing row and
            // updated with WHERE Id = @Id.
            if (Id == 0)
            {
                // Every exception, including ones thrown while saving child dismantlings, is
                // swallowed and reported only as false.
                try
                {
                    Odpowiedz o = new Odpowiedz();
                    // Uses the connection passed in, or falls back to the one given to the
                    // constructor. The single INSERT runs in a Serializable transaction named
                    // "Montazysta", and the Odpowiedz object collects the result.
                    if ((_bazaMagazyn == null ? bazaMagazyn : _bazaMagazyn).BazaSQL.Transakcja(new Zapytanie[]{
                        new Zapytanie(@"INSERT INTO _montazystaGT_Montaz (
                                    Komplet_Symbol
                                    ,Komplet_Nazwa
                                    ,Komplet_Id
                                    ,Komplet_KodDostawy
                                    ,DataWykonania
                                    ,IloscZmontowana
                                    ,Uzytkownik_NazwiskoImie
                                    ,Uzytkownik_Id
                                    ,DokumentPW_NrPelny
                                    ,DokumentPW_Id
                                    ,DokumentRW_NrPelny
                                    ,DokumentRW_Id
                                    ,Pochodzenie
                                    ,Rodzaj
                                    ,Uwagi
                            ) VALUES (
                                    @Komplet_Symbol
                                    ,@Komplet_Nazwa
                                    ,@Komplet_Id
                                    ,@Komplet_KodDostawy
                                    ,@DataWykonania
                                    ,@IloscZmontowana
                                    ,@Uzytkownik_NazwiskoImie
                                    ,@Uzytkownik_Id
                                    ,@DokumentPW_NrPelny
                                    ,@DokumentPW_Id
                                    ,@DokumentRW_NrPelny
                                    ,@DokumentRW_Id
                                    ,@Pochodzenie
                                    ,@Rodzaj
                                    ,@Uwagi
                            )", new System.Data.SqlClient.SqlParameter[] {
                                              new System.Data.SqlClient.SqlParameter("@Komplet_Symbol", Komplet_Symbol),
                                              new System.Data.SqlClient.SqlParameter("@Komplet_Nazwa", Komplet_Nazwa),
                                              new System.Data.SqlClient.SqlParameter("@Komplet_Id", Komplet_Id),
                                              new System.Data.SqlClient.SqlParameter("@Komplet_KodDostawy", Komplet_KodDostawy),
                                              new System.Data.SqlClient.SqlParameter("@DataWykonania", DataWykonania),
                                              new System.Data.SqlClient.SqlParameter("@IloscZmontowana", IloscZmontowana),
                                              new System.Data.SqlClient.SqlParameter("@Uzytkownik_NazwiskoImie", Uzytkownik_NazwiskoImie),
                                              new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", Uzytkownik_Id),
                                              new System.Data.SqlClient.SqlParameter("@DokumentPW_NrPelny", DokumentPW_NrPelny),
                                              new System.Data.SqlClient.SqlParameter("@DokumentPW_Id", DokumentPW_Id),
                                              new System.Data.SqlClient.SqlParameter("@DokumentRW_NrPelny", DokumentRW_NrPelny),
                                              new System.Data.SqlClient.SqlParameter("@DokumentRW_Id", DokumentRW_Id),
                                              new System.Data.SqlClient.SqlParameter("@Pochodzenie", Pochodzenie),
                                              new System.Data.SqlClient.SqlParameter("@Rodzaj", Rodzaj),
                                              new System.Data.SqlClient.SqlParameter("@Uwagi", Uwagi) }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Montazysta", o))
                    {
                        // The new identity value comes back through o.id and is stored here. A
                        // second Zapisz call on the same instance therefore runs an UPDATE and
                        // adds no second row.
                        Id = o.id;

                        // Children are saved only after the parent insert has succeeded, so they
                        // can refer to the new Id. The first child that fails stops the loop and
                        // returns false; the parent row and any children already saved stay in the
                        // database.
                        if (zapis_kaskadowy)
                        {
                            // Reading Demontaze here can trigger the lazy load. The child gets
                            // _bazaMagazyn as passed in, which may be null, and not the fallback
                            // connection.
                            foreach (DemontazGT d in this.Demontaze)
                                if (!d.Zapisz(_bazaMagazyn, zapis_kaskadowy))
                                    return false;
                            return true;
                        }
                        else
                            return true;
                    }
                    else
                        return false;
                }
                catch
                { return false; }
            }
            else
            {
                try
                {
                    Odpowiedz o = new Odpowiedz();
                    // Writes every stored column back, including the text copies, so they reflect
                    // whatever the properties hold now. The same connection fallback and
                    // transaction settings as the insert apply.
                    if ((_bazaMagazyn == null ? bazaMagazyn : _bazaMagazyn).BazaSQL.Transakcja(new Zapytanie[]{
                        new Zapytanie(@"UPDATE _montazystaGT_Montaz 
                                SET Komplet_Symbol = @Komplet_Symbol
                                    ,Komplet_Nazwa = @Komplet_Nazwa
                                    ,Komplet_Id = @Komplet_Id
                                    ,Komplet_KodDostawy = @Komplet_KodDostawy
                                    ,DataWykonania = @DataWykonania
                                    ,IloscZmontowana = @IloscZmontowana
                                    ,Uzytkownik_NazwiskoImie = @Uzytkownik_NazwiskoImie
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,DokumentPW_NrPelny = @DokumentPW_NrPelny
                                    ,DokumentPW_Id = @DokumentPW_Id
                                    ,DokumentRW_NrPelny = @DokumentRW_NrPelny
                                    ,DokumentRW_Id = @DokumentRW_Id
                                    ,Pochodzenie = @Pochodzenie
                                    ,Rodzaj = @Rodzaj
                                    ,Uwagi = @Uwagi
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                                              new System.Data.SqlClient.SqlParameter("@Komplet_Symbol", Komplet_Symbol),
                                              new System.Data.SqlClient.SqlParameter("@Komplet_Nazwa", Komplet_Nazwa),
                                              new System.Data.SqlClient.SqlParameter("@Komplet_Id", Komplet_Id),
                                              new System.Data.SqlClient.SqlParameter("@Komplet_KodDostawy", Komplet_KodDostawy),
                                              new System.Data.SqlClient.SqlParameter("@DataWykonania", DataWykonania),
                                              new System.Data.SqlClient.SqlParameter("@IloscZmontowana", IloscZmontowana),
                                              new System.Data.SqlClient.SqlParameter("@Uzytkownik_NazwiskoImie", Uzytkownik_NazwiskoImie),
                                              new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", Uzytkownik_Id),
                                              new System.Data.SqlClient.SqlParameter("@DokumentPW_NrPelny", DokumentPW_NrPelny),
                                              new System.Data.SqlClient.SqlParameter("@DokumentPW_Id", DokumentPW_Id),
                                              new System.Data.SqlClient.SqlParameter("@DokumentRW_NrPelny", DokumentRW_NrPelny),
                                              new System.Data.SqlClient.SqlParameter("@DokumentRW_Id", DokumentRW_Id),
                                              new System.Data.SqlClient.SqlParameter("@Pochodzenie", Pochodzenie),
                                              new System.Data.SqlClient.SqlParameter("@Rodzaj", Rodzaj),
                                              new System.Data.SqlClient.SqlParameter("@Uwagi", Uwagi) }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Montazysta", o))
                    {
                        if (zapis_kaskadowy)
                        {
                            if (zapis_kaskadowy)
                            {
                                // Same cascade as after the insert: each dismantling is saved in
                                // turn, and the first failure returns false after the parent
                                // update has already been committed.
                                foreach (DemontazGT d in this.Demontaze)
                                    if (!d.Zapisz(_bazaMagazyn, zapis_kaskadowy))
                                        return false;
                                return true;
                            }
                            else
                                return true;
                        }
                        else
                            return true;
                    }
                    else
                        return false;
                }
                catch
                { return false; }
            }
        }

        #endregion

        #region WCZYTAJ

        /// <summary>
        /// Wczytuje z bazy danych encję.
        /// </summary>
        /// <param name="wczytywanie_kaskadowe">ustaw na true jeśli chcesz wczytywać encje powiązane</param>
        /// <returns>true jeśli się powiedzie albo false w przypadku niepowodzenia</returns>
        public static bool Wczytaj(out MontazGT encja, tordeTo.IBazaERP bazaMagazyn, int id, bool wczytywanie_kaskadowe)
        {
            // Any exception, from the query or the cascade load, ends in false with encja set to
            // null.
            try
            {
                // Reads the full row by primary key. SELECT * is needed because EncjaZRow reads
                // every column by name.
                using (DataTable Wynik = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Montaz
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // A null table and any row count other than exactly one both count as failure
                    // and give a null encja.
                    if (Wynik != null)
                        if (Wynik.Rows.Count == 1)
                        {
                            encja = EncjaZRow(Wynik.Rows[0], bazaMagazyn);

                            // With the cascade flag set, a failure to load the dismantlings
                            // returns false even though encja has already been built and is handed
                            // back.
                            if (wczytywanie_kaskadowe)
                                if (DemontazGT.WczytajDemontazeMontazu(encja, bazaMagazyn))
                                    return true;
                                else
                                    return false;
                            else
                                return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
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
        /// Finds the assembly by its RW document id. If no row or more than one row uses that id,
        /// the result is false with a null encja.
        /// </summary>
        public static bool Wczytaj_WgRwId(out MontazGT encja, tordeTo.IBazaERP bazaMagazyn, int dokRWid, bool wczytywanie_kaskadowe)
        {
            try
            {
                // Same flow as Wczytaj, with only the WHERE column changed.
                using (DataTable Wynik = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Montaz
                        WHERE DokumentRW_Id = @DokumentRW_Id", new SqlParameter[] { new SqlParameter("@DokumentRW_Id", dokRWid) }, 10))
                {
                    if (Wynik != null)
                        if (Wynik.Rows.Count == 1)
                        {
                            encja = EncjaZRow(Wynik.Rows[0], bazaMagazyn);

                            if (wczytywanie_kaskadowe)
                                if (DemontazGT.WczytajDemontazeMontazu(encja, bazaMagazyn))
                                    return true;
                                else
                                    return false;
                            else
                                return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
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
        /// Finds the assembly by its PW document id, under the same rule: exactly one matching row
        /// or the call fails.
        /// </summary>
        public static bool Wczytaj_WgPwId(out MontazGT encja, tordeTo.IBazaERP bazaMagazyn, int dokPWid, bool wczytywanie_kaskadowe)
        {
            try
            {
                // The row is mapped and the optional cascade runs exactly as in Wczytaj.
                using (DataTable Wynik = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Montaz
                        WHERE DokumentPW_Id = @DokumentPW_Id", new SqlParameter[] { new SqlParameter("@DokumentPW_Id", dokPWid) }, 10))
                {
                    if (Wynik != null)
                        if (Wynik.Rows.Count == 1)
                        {
                            encja = EncjaZRow(Wynik.Rows[0], bazaMagazyn);

                            if (wczytywanie_kaskadowe)
                                if (DemontazGT.WczytajDemontazeMontazu(encja, bazaMagazyn))
                                    return true;
                                else
                                    return false;
                            else
                                return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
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
        /// Wczytuje wszystkie encje z bazy danych.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out MontazGT[] encje, tordeTo.IBazaERP bazaMagazyn)
        {
            // Dismantlings are never loaded here; they load lazily per record when Demontaze is
            // read. An empty table gives an empty array and true.
            try
            {
                using (DataTable Wynik = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Montaz", (SqlParameter[])null, 10))
                {
                    if (Wynik != null)
                    {
                        List<MontazGT> eList = new List<MontazGT>();
                        foreach (DataRow dr in Wynik.Rows)
                        {
                            MontazGT en = MontazGT.EncjaZRow(dr, bazaMagazyn);
                            eList.Add(en);
                        }
                        encje = eList.ToArray();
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
        /// A null kit id means any kit. The date filter always applies.
        /// </summary>
        public static bool Wczytaj_WgKompletuUtworzono(out MontazGT[] encje, tordeTo.IBazaERP bazaMagazyn, int? idKompletu, adFiltrDaty filtr_daty)
        {
            // idKompletu == null - dowolny komplet

            try
            {
                string warunekSQL = "";

                // "(1=1)" keeps the WHERE clause valid, so the date condition can always be joined
                // with AND.
                if (!idKompletu.HasValue)
                    warunekSQL = " (1=1) ";
                else
                    warunekSQL = " Komplet_Id = @Komplet_Id ";

                SqlParameter[] parametry;

                // The date filter builds the condition on DataWykonania and returns its own SQL
                // parameters, which are passed next to the kit parameter.
                string warunek_dat = filtr_daty.WarunekSQLZakresieDat(out parametry, "DataWykonania");

                // @Komplet_Id is always sent, as 0 when not used. For example, idKompletu 5 gives
                // "WHERE  Komplet_Id = @Komplet_Id  AND " followed by the date condition, with
                // @Komplet_Id bound to 5.
                using (DataTable Wynik = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Montaz
                        WHERE " + warunekSQL + " AND " + warunek_dat,
                            new SqlParameter[] { new SqlParameter("@Komplet_Id", !idKompletu.HasValue ? 0 : idKompletu) }, parametry, 5))
                {
                    if (Wynik != null)
                    {
                        List<MontazGT> eList = new List<MontazGT>();
                        foreach (DataRow dr in Wynik.Rows)
                        {
                            MontazGT en = MontazGT.EncjaZRow(dr, bazaMagazyn);
                            eList.Add(en);
                        }
                        encje = eList.ToArray();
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
        /// Same query pattern as the kit filter, keyed on Uzytkownik_Id. A null user id matches
        /// every user within the date range.
        /// </summary>
        public static bool Wczytaj_WgUzytkownikaUtworzono(out MontazGT[] encje, tordeTo.IBazaERP bazaMagazyn, int? uzytkownik_id, adFiltrDaty filtr_daty)
        {
            // uzytkownik_id == null - dowolny uzytkownik

            try
            {
                string warunekSQL = "";

                if (!uzytkownik_id.HasValue)
                    warunekSQL = " (1=1) ";
                else
                    warunekSQL = " (Uzytkownik_Id = @Uzytkownik_Id) ";

                SqlParameter[] parametry;

                // The condition comes from the date filter object; only the user part of the WHERE
                // clause is built here.
                string warunek_dat = filtr_daty.WarunekSQLZakresieDat(out parametry, "DataWykonania");

                // The @Uzytkownik_Id parameter is bound to 0 when the filter is off; "(1=1)" does
                // not reference it. The two parameter sets are passed separately to Zapytanie.
                using (DataTable Wynik = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _montazystaGT_Montaz
                        WHERE " + warunekSQL + " AND " + warunek_dat,
                            new SqlParameter[] { new SqlParameter("@Uzytkownik_Id", !uzytkownik_id.HasValue ? 0 : uzytkownik_id.Value) }, parametry, 5))
                {
                    if (Wynik != null)
                    {
                        List<MontazGT> eList = new List<MontazGT>();
                        foreach (DataRow dr in Wynik.Rows)
                        {
                            MontazGT en = MontazGT.EncjaZRow(dr, bazaMagazyn);
                            eList.Add(en);
                        }
                        encje = eList.ToArray();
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

        #region KREACJA

        /// <summary>
        /// Tworzy tabele encji w bazie danych.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            // A CREATE TABLE on an existing table fails, and that ends in false, through either
            // the transaction result or the catch.
            try
            {
                Odpowiedz o = new Odpowiedz();
                // Id is an IDENTITY column, which is the source of the o.id value Zapisz reads.
                // IloscZmontowana is decimal(16,4), so assembled amounts keep four decimal places.
                // Pochodzenie, Rodzaj, DataWykonania and IloscZmontowana are NOT NULL.
                if (SQL.Transakcja(new Zapytanie[]{
                        new Zapytanie(@"CREATE TABLE [dbo].[_montazystaGT_Montaz](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Komplet_Symbol] [nvarchar](max) NULL,
                            [Komplet_Nazwa] [nvarchar](max) NULL,
                            [Komplet_Id] [int] NULL,
                            [Komplet_KodDostawy] [nvarchar](max) NULL,
                            [DataWykonania] [datetime] NOT NULL,
                            [IloscZmontowana] [decimal](16, 4) NOT NULL,
                            [Uzytkownik_NazwiskoImie] [nvarchar](max) NULL,
                            [Uzytkownik_Id] [int] NULL,
                            [DokumentPW_NrPelny] [nvarchar](max) NULL,
                            [DokumentPW_Id] [int] NULL,
                            [DokumentRW_NrPelny] [nvarchar](max) NULL,
                            [DokumentRW_Id] [int] NULL,
                            [Pochodzenie] [int] NOT NULL,
                            [Rodzaj] [int] NOT NULL,
                            [Uwagi] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._montazystaGT_Montaz] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", new SqlParameter[0], false, false)
                    }, System.Data.IsolationLevel.Serializable, "Montazysta", o))
                {
                    return true;
                }
                else
                    return false;
            }
            catch
            { return false; }
        }

        #endregion

        #region USUNIECIE

        /// <summary>
        /// Usuwa encję z bazy danych.
        /// </summary>
        /// <param name="id">id encji</param>
        /// <returns>true jeśli się powiedzie albo false w przypadku niepowodzenia</returns>
        public static bool Usun(MSSQL SQL, int id)
        {
            // Any exception gives false, even when one of the deletes has already run.
            try
            {
                // Rows in _montazystaGT_Demontaz that point at the assembly through Montaz_Id are
                // deleted before the assembly itself. The two deletes are separate calls, not one
                // transaction; a null result from the first stops before the second.
                using (DataTable Wynik = SQL.Zapytanie(@"
                        DELETE FROM _montazystaGT_Demontaz
                        WHERE Montaz_Id = @Montaz_Id", new SqlParameter[] { new SqlParameter("@Montaz_Id", id) }, 10))
                {
                    if (Wynik == null)
                        return false;

                    using (DataTable Wynik2 = SQL.Zapytanie(@"
                        DELETE FROM _montazystaGT_Montaz
                        WHERE Id = @Montaz_Id", new SqlParameter[] { new SqlParameter("@Montaz_Id", id) }, 10))
                    {
                        // A null table is the only failure signal checked. Deleting an id that
                        // does not exist is not told apart from a successful delete.
                        if (Wynik2 == null)
                            return false;
                        else
                            return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// The base class is object, whose ToString gives the full type name. Id 7 therefore prints
        /// "Id:7 - MontazystaZalneTec.Baza.Encje.MontazGT".
        /// </summary>
        public override string ToString()
        {
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }

        #endregion
    }
}
