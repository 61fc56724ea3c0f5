/*
 * Represents one timed block of work stored in table _produkcjaGT_Bloczek, with its start and end
 * times and its status, and maps it to and from SQL rows. A block also links to an assignment, an
 * employee and two users. Static loaders run a query and turn each row into an object through
 * EncjaZRow; list loaders that take a _Buffor attach it to each block. Zapisz inserts or updates
 * the row and can also save the block's custom-field set. Linked objects are kept only as Ids
 * until a getter first reads them, then come from the _Buffor when one is set, or from their own
 * Wczytaj otherwise, and are cached in private fields. Every database method catches all
 * exceptions and returns false, with any out result set to null.
 */
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Equality and hashing both go by Id, so hash-based sets and dictionaries treat any two
    /// objects with the same Id as one block.
    /// </summary>
    public class Bloczek
    {
        #region Prywatne

        /// <summary>
        /// Database handles held from construction and passed to every lazy loader, so linked
        /// objects are read from the same databases as this block.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// The block does not query these two ERP handles itself; it hands them to each loader and
        /// to each custom-field set it creates.
        /// </summary>
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;
        /// <summary>
        /// Cache for the Przydzial getter; it stays null until the link is first read or set, while
        /// Przydzial_Id is the value that gets stored.
        /// </summary>
        private Przydział przydzial;
        private Pracownik pracownik;
        private Uzytkownik edytujacy;
        private Uzytkownik poswiadczajacy;
        /// <summary>
        /// Custom-field set cache, built on the first read of PolaWlasne or replaced through
        /// UstawPoleWlasne.
        /// </summary>
        private PolaWlasneObiektu polaWlasne;
        public int zmiana;

        #endregion Prywatne

        /// <summary>
        /// When not null, the link getters and PolaWlasne fetch from this shared buffer instead of
        /// querying. It is consulted only when a cache is empty, so setting it later does not
        /// change values already cached.
        /// </summary>
        public _Buffor Buffor { get; set; }

        #region Konstruktor

        /// <summary>
        /// The buffer is optional: EncjaZRow builds objects without it, and the list loaders that
        /// take one assign it afterwards.
        /// </summary>
        public Bloczek(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #endregion Konstruktor

        /// <summary>
        /// 0 marks a block not yet in the database; Zapisz uses it to choose insert or update, and
        /// PolaWlasne uses it to decide whether to look up stored fields.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Private setter: the value changes only through the Przydzial setter or the row mapping
        /// in EncjaZRow, which keeps the Id and the cached object in step.
        /// </summary>
        public int Przydzial_Id { get; private set; }

        public virtual Przydział Przydzial
        {
            get
            {
                // 0 means no assignment, so nothing is loaded and null is returned.
                if (Przydzial_Id == 0)
                    return null;

                // The cache test is on the field being null, so a lookup that yields null is
                // repeated on the next read.
                if (przydzial == null)
                {
                    // Without a buffer the assignment is read from the database with the handles
                    // this block was built with; the bool result of Wczytaj is not checked.
                    if (Buffor == null)
                        Przydział.Wczytaj(out przydzial, bazaProdukcji, bazaMagazyn, bazaKadry, Przydzial_Id, false);
                    else
                        przydzial = Buffor.GetPrzydzial(Przydzial_Id);
                }

                return przydzial;
            }
            set
            {
                przydzial = value;
                // Assigning null also sets the Id to 0, which the getter then reports as null and
                // Zapisz writes as DBNull.
                Przydzial_Id = value == null ? 0 : value.Id;
            }
        }

        public DateTime Data_Od { get; set; }
        public DateTime Data_Do { get; set; }

        /// <summary>
        /// The block's length in seconds.
        /// </summary>
        public double IloscCzasu()
        {
            // Subtracting the DateTimes gives a TimeSpan whose TotalSeconds keeps fractions:
            // 08:00:00 to 08:01:30.5 gives 90.5. The result is negative when Data_Do is earlier
            // than Data_Od.
            return (Data_Do - Data_Od).TotalSeconds;
        }
        /// <summary>
        /// Stored as an integer column; EncjaZRow casts the stored number back to StatusBloczka.
        /// </summary>
        public StatusBloczka Status { get; set; }
        public int Pracownik_Id { get; private set; }

        public virtual Pracownik Pracownik
        {
            get
            {
                // Same lazy pattern as Przydzial: Id 0 returns null; otherwise the first read
                // loads the employee from the buffer or the database and caches it.
                if (Pracownik_Id == 0)
                    return null;

                if (pracownik == null)
                {
                    if (Buffor == null)
                        Encje.Pracownik.Wczytaj(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik_Id, false);
                    else
                        pracownik = Buffor.GetPracownik(Pracownik_Id);
                }

                return pracownik;
            }
            set
            {
                pracownik = value;
                Pracownik_Id = value == null ? 0 : value.Id;
            }
        }

        public bool BylEdytowany { get; set; }
        public DateTime DataEdycji { get; set; }
        /// <summary>
        /// Set only through the Edytujacy setter or EncjaZRow.
        /// </summary>
        public int Edytujacy_Id { get; private set; }

        public virtual Uzytkownik Edytujacy
        {
            get
            {
                if (Edytujacy_Id == 0)
                    return null;

                if (edytujacy == null)
                {
                    // Edytujacy and Poswiadczajacy use the same Uzytkownik loader but keep
                    // separate caches and Ids.
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out edytujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Edytujacy_Id, false);
                    else
                        edytujacy = Buffor.GetUzytkownik(Edytujacy_Id);
                }

                return edytujacy;
            }
            set
            {
                edytujacy = value;
                Edytujacy_Id = value == null ? 0 : value.Id;
            }
        }

        public bool ZmianaDatyStartu { get; set; }
        public int Poswiadczajacy_Id { get; private set; }

        public virtual Uzytkownik Poswiadczajacy
        {
            get
            {
                if (Poswiadczajacy_Id == 0)
                    return null;

                if (poswiadczajacy == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out poswiadczajacy, bazaProdukcji, bazaMagazyn, bazaKadry, Poswiadczajacy_Id, false);
                    else
                        poswiadczajacy = Buffor.GetUzytkownik(Poswiadczajacy_Id);
                }

                return poswiadczajacy;
            }
            set
            {
                poswiadczajacy = value;
                Poswiadczajacy_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Once the cache is null, a read never returns null: if no stored set exists, or the block
        /// is unsaved, an empty set bound to this block's Id and type is created and cached.
        /// </summary>
        public PolaWlasneObiektu PolaWlasne
        {
            get
            {
                if (polaWlasne == null)
                {
                    // Only a saved block, with Id above 0, can have stored custom fields, so the
                    // lookup is skipped otherwise.
                    if (Id > 0)
                    {
                        if (Buffor == null)
                        {
                            PolaWlasneObiektu.Wczytaj_WgTypObiektId(out polaWlasne, bazaProdukcji, bazaMagazyn, bazaKadry, TypObiektuEncji.BloczekCzasu, Id);
                        }
                        else
                        {
                            polaWlasne = Buffor.GetPolaWlasne(TypObiektuEncji.BloczekCzasu, Id);
                        }

                        // Nothing is stored for this block yet, so an empty set bound to it is
                        // started; later code can fill it without a null check.
                        if (polaWlasne == null)
                        {
                            polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, Buffor);
                            polaWlasne.Obiekt_Id = Id;
                            polaWlasne.TypObiektu = TypObiektuEncji.BloczekCzasu;
                        }
                    }
                    else
                    {
                        // Obiekt_Id here is 0 or less for an unsaved block; Zapisz rebinds it once
                        // the insert has produced the real Id.
                        polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, Buffor);
                        polaWlasne.Obiekt_Id = Id;
                        polaWlasne.TypObiektu = TypObiektuEncji.BloczekCzasu;
                    }
                }
                return polaWlasne;
            }
            // Private, so outside code replaces the set only through UstawPoleWlasne, which
            // rebinds it to this block.
            private set
            {
                polaWlasne = value;
            }
        }

        /// <summary>
        /// Passes the recalculation to the custom-field set, with this block as the object whose
        /// values are used; reading PolaWlasne first loads or creates the set.
        /// </summary>
        public void PrzeliczPolaWlasne(PolaWlasne _polaWlasne, bool odswiez, bool serie)
        {
            if (PolaWlasne != null)
                PolaWlasne.PrzeliczWartosci(_polaWlasne, this, odswiez, serie);
        }

        #region Metody i funkcje

        /// <summary>
        /// Maps one result row to a block. The prefix goes before each column name, so rows whose
        /// block columns carry a prefix can be read too. The object gets no buffer here, and the
        /// links are set only as Ids, so nothing is loaded.
        /// </summary>
        private static Bloczek EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new Bloczek(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Data_Od = dr[prefix + "Data_Od"].NaDate2(),
                Data_Do = dr[prefix + "Data_Do"].NaDate2(),
                Status =(StatusBloczka)dr[prefix + "Status"].NaInt2(),
                Przydzial_Id = dr[prefix + "Przydzial_Id"].NaInt2(),
                Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2(),
                BylEdytowany = dr[prefix + "BylEdytowany"].NaBoolean2(),
                DataEdycji = dr[prefix + "DataEdycji"].NaDate2(),
                Edytujacy_Id = dr[prefix + "Edytujacy_Id"].NaInt2(),
                ZmianaDatyStartu = dr[prefix + "ZmianaDatyStartu"].NaBoolean2(),
                Poswiadczajacy_Id = dr[prefix + "Poswiadczajacy_Id"].NaInt2(),
            };
        }

        /// <summary>
        /// Adopts another custom-field set as this block's own.
        /// </summary>
        public void UstawPoleWlasne(PolaWlasneObiektu _polaWlasne)
        {
            // A null argument clears the cache, so the getter on the next line builds a fresh set,
            // which the following lines then bind.
            PolaWlasne = _polaWlasne;
            // Zeroing Id makes the save step in Zapisz treat the set as not yet stored, so it is
            // written only when some field holds a value.
            PolaWlasne.Id = 0;
            PolaWlasne.Obiekt_Id = Id;
            PolaWlasne.TypObiektu = TypObiektuEncji.BloczekCzasu;
        }

        /// <summary>
        /// Inserts when Id is 0 and updates otherwise, in a serializable transaction on
        /// _bazaProdukcji when one is given, else on the block's own database. Returns false if the
        /// transaction reports failure, if saving the custom fields fails, or on any exception.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    // Reading Przydzial, Pracownik, Edytujacy and Poswiadczajacy for the
                    // parameters goes through their getters, so a link that is not loaded yet can
                    // be fetched here; a link with Id 0 is sent as DBNull.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie("INSERT INTO _produkcjaGT_Bloczek (\r\n                                    Przydzial_Id\r\n                                    ,Data_Od\r\n                                    ,Data_Do\r\n                                    ,Status\r\n                                    ,Pracownik_Id\r\n                                    ,BylEdytowany\r\n                                    ,DataEdycji\r\n                                    ,Edytujacy_Id\r\n                                    ,ZmianaDatyStartu\r\n                                    ,Poswiadczajacy_Id\r\n                            ) VALUES (\r\n                                    @Przydzial_Id\r\n                                    ,@Data_Od\r\n                                    ,@Data_Do\r\n                                    ,@Status\r\n                                    ,@Pracownik_Id\r\n                                    ,@BylEdytowany\r\n                                    ,@DataEdycji\r\n                                    ,@Edytujacy_Id\r\n                                    ,@ZmianaDatyStartu\r\n                                    ,@Poswiadczajacy_Id\r\n                            )", new SqlParameter[] { new SqlParameter("@Przydzial_Id", Przydzial == null ? (object)DBNull.Value : Przydzial.Id)
                        , new SqlParameter("@Data_Od", Data_Od)
                        , new SqlParameter("@Data_Do", Data_Do)
                        , new SqlParameter("@Status", Status)
                        , new SqlParameter("@Pracownik_Id", Pracownik == null ? (object)DBNull.Value : Pracownik.Id)
                        , new SqlParameter("@BylEdytowany", BylEdytowany)
                        , new SqlParameter("@DataEdycji", DataEdycji)
                        , new SqlParameter("@Edytujacy_Id", Edytujacy == null ? (object)DBNull.Value : Edytujacy.Id)
                        , new SqlParameter("@ZmianaDatyStartu", ZmianaDatyStartu)
                        , new SqlParameter("@Poswiadczajacy_Id", Poswiadczajacy == null ? (object)DBNull.Value : Poswiadczajacy.Id)
                        }, false, true), IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The new identity value comes back in odp.id. It must be set before the
                        // custom-field step below, so that the fields point at this block.
                        Id = odp.id;

                        if (zapis_kaskadowy)
                        {
                            PolaWlasne.Obiekt_Id = Id;
                            // Custom fields are saved when the set is already stored, or when it
                            // is new and at least one field has a date, number or text value. A
                            // new set whose fields all have those three values null is skipped.
                            if (PolaWlasne.Id != 0 || (PolaWlasne.Id == 0 && PolaWlasne.Pola.Count(p => p.WartoscD != null || p.WartoscN != null || p.WartoscS != null) > 0))
                            {
                                // The custom fields are saved through the block's own
                                // bazaProdukcji handle.
                                if (!PolaWlasne.Zapisz(bazaProdukcji, true))
                                    return false;
                            }

                            return true;
                        }

                        return true;
                    }

                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                    // Overwrites every column of the existing row, found by Id; Id itself is
                    // unchanged, so odp is not read afterwards.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie(@"UPDATE _produkcjaGT_Bloczek 
                                SET Przydzial_Id = @Przydzial_Id
                                    ,Data_Od = @Data_Od
                                    ,Data_Do = @Data_Do
                                    ,Status =  @Status
                                    ,Pracownik_Id =  @Pracownik_Id
                                    ,BylEdytowany =  @BylEdytowany
                                    ,DataEdycji =  @DataEdycji
                                    ,Edytujacy_Id =  @Edytujacy_Id
                                    ,ZmianaDatyStartu =  @ZmianaDatyStartu
                                    ,Poswiadczajacy_Id =  @Poswiadczajacy_Id
                                WHERE Id = @Id", new SqlParameter[] { new SqlParameter("@Id", Id)
                        , new SqlParameter("@Przydzial_Id", Przydzial == null ? (object)DBNull.Value : Przydzial.Id)
                        , new SqlParameter("@Data_Od", Data_Od)
                        , new SqlParameter("@Data_Do", Data_Do)
                        , new SqlParameter("@Status", Status)
                        , new SqlParameter("@Pracownik_Id", Pracownik == null ? (object)DBNull.Value : Pracownik.Id)
                        , new SqlParameter("@BylEdytowany", BylEdytowany)
                        , new SqlParameter("@DataEdycji", DataEdycji)
                        , new SqlParameter("@Edytujacy_Id", Edytujacy == null ? (object)DBNull.Value : Edytujacy.Id)
                        , new SqlParameter("@ZmianaDatyStartu", ZmianaDatyStartu)
                        , new SqlParameter("@Poswiadczajacy_Id", Poswiadczajacy == null ? (object)DBNull.Value : Poswiadczajacy.Id)
                        }, false, false), IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            // Rebinding keeps a set adopted through UstawPoleWlasne, or created
                            // earlier, pointing at this block's current Id.
                            PolaWlasne.Obiekt_Id = Id;

                            if (PolaWlasne.Id != 0 || (PolaWlasne.Id == 0 && PolaWlasne.Pola.Count(p => p.WartoscD != null || p.WartoscN != null || p.WartoscS != null) > 0))
                            {
                                if (!PolaWlasne.Zapisz(bazaProdukcji, true))
                                    return false;
                            }

                            return true;
                        }

                        return true;
                    }

                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Loads one block by Id, with no buffer attached. It succeeds only when exactly one row
        /// comes back; zero rows, a null table or any exception give false and a null block.
        /// </summary>
        public static bool Wczytaj(out Bloczek encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Bloczek
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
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
            catch (Exception)
            {
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Reads every block of the given assignment and replaces przydzial.Bloczki with a new list
        /// of them, which is empty when none are found. A null assignment throws inside the try and
        /// ends in false.
        /// </summary>
        public static bool WczytajBloczkiPrzydziału(Przydział przydzial, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Bloczek
                        WHERE Przydzial_Id = @Przydzial_Id", new SqlParameter[] { new SqlParameter("@Przydzial_Id", przydzial.Id) }))
                {
                    if (dt != null)
                    {
                        // The list is replaced only after the query has returned a table, so a
                        // failed query leaves the old list in place.
                        przydzial.Bloczki = new List<Bloczek>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Bloczek encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            przydzial.Bloczki.Add(encja);
                            // Pointing each block back at the passed assignment fills its cache,
                            // so reading Przydzial later does not reload it; these blocks get no
                            // buffer.
                            encja.Przydzial = przydzial;
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the row with the given Id. Success means only that the query call returned a
        /// table; no in-memory object is changed.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_Bloczek
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns blocks that lie wholly inside the window: Data_Od at or after dataOD, and
        /// Data_Do at or before dataDO. For a window from 08:00 to 16:00, a block from 07:50 to
        /// 08:30 is left out, while one from 08:10 to 08:30 is kept. A null idPracownika drops the
        /// employee condition.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaDataOD_DO(out Bloczek[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int? idPracownika, DateTime dataOD, DateTime dataDO, _Buffor buffor)
        {
            try
            {
                if (idPracownika.HasValue)
                {
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Bloczek
                        WHERE Pracownik_Id = @Pracownik_Id AND Data_Od >= @Data_Od AND Data_Do <= @Data_Do", new SqlParameter[] { new SqlParameter("@Pracownik_Id", idPracownika.Value),
                    new SqlParameter("@Data_Od", dataOD),
                    new SqlParameter("@Data_Do", dataDO) }))
                    {
                        if (dt != null)
                        {
                            List<Bloczek> tmp = new List<Bloczek>();

                            foreach (DataRow dr in dt.Rows)
                            {
                                Bloczek encja2 = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                                // The buffer is attached after mapping, so later link reads on
                                // these blocks use it instead of querying.
                                encja2.Buffor = buffor;
                                tmp.Add(encja2);
                            }

                            encje = tmp.ToArray();
                            return true;
                        }
                        else
                        {
                            encje = null;
                            return false;
                        }
                    }
                }
                else
                {
                    // Without an employee Id only the time window applies, across all employees.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Bloczek
                        WHERE Data_Od >= @Data_Od AND Data_Do <= @Data_Do", new SqlParameter[] {
                    new SqlParameter("@Data_Od", dataOD),
                    new SqlParameter("@Data_Do", dataDO) }))
                    {
                        if (dt != null)
                        {
                            List<Bloczek> tmp = new List<Bloczek>();

                            foreach (DataRow dr in dt.Rows)
                            {
                                Bloczek encja2 = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                                encja2.Buffor = buffor;
                                tmp.Add(encja2);
                            }

                            encje = tmp.ToArray();
                            return true;
                        }
                        else
                        {
                            encje = null;
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Only a lower bound applies: every block starting at or after dataOD is returned whatever
        /// its end, each with the buffer attached.
        /// </summary>
        public static bool Wczytaj_WgDataOD(out Bloczek[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, DateTime dataOD, _Buffor buffor)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Bloczek
                        WHERE Data_Od >= @Data_Od",
                    new SqlParameter[] { new SqlParameter("@Data_Od", dataOD) }))
                {
                    if (dt != null)
                    {
                        List<Bloczek> tmp = new List<Bloczek>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            Bloczek encja2 = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja2.Buffor = buffor;
                            tmp.Add(encja2);
                        }

                        encje = tmp.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Overload that takes its date condition from the filter, applied to Data_Do, and adds an
        /// employee-activity condition through a join to the employee table.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaDataOD_DO(out Bloczek[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int? idPracownika, int wszyscy, adKontrolki.GridScheme.adFiltrDaty filtr_daty, _Buffor buffor)
        {
            try
            {
                SqlParameter[] prm;
                // The filter returns SQL text for the range on Data_Do and fills prm with the
                // matching parameters, which go alongside the query's own.
                string sqldaty = filtr_daty.WarunekSQLZakresieDat(out prm, "Data_Do");
                // wszyscy 1 keeps active employees, 2 keeps inactive ones, and any other value
                // keeps all. With 1 or 2, blocks that have no matching employee row drop out,
                // because the LEFT JOIN leaves p.Aktywny NULL and the comparison fails.
                string aktywna = " (1=1) ";
                if (wszyscy == 1)
                    aktywna = " (p.Aktywny = 1) ";
                if (wszyscy == 2)
                    aktywna = " (p.Aktywny = 0) ";

                if (idPracownika.HasValue)
                {
                    // Only the block columns are selected with q.*, so EncjaZRow sees the same
                    // column names as in the queries without a join.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT q.*
                        FROM _produkcjaGT_Bloczek q
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = Pracownik_Id
                        WHERE Pracownik_Id = @Pracownik_Id AND " + sqldaty + @" AND " + aktywna, new SqlParameter[] { new SqlParameter("@Pracownik_Id", idPracownika.Value) }
                        , prm, 5))
                    {
                        if (dt != null)
                        {
                            List<Bloczek> tmp = new List<Bloczek>();
                            foreach (DataRow dr in dt.Rows)
                            {
                                Bloczek encja2 = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                                encja2.Buffor = buffor;
                                tmp.Add(encja2);
                            }

                            encje = tmp.ToArray();
                            return true;
                        }
                        else
                        {
                            encje = null;
                            return false;
                        }
                    }
                }
                else
                {
                    // There is no employee parameter here, so an empty array is passed as the
                    // first parameter set.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT q.*
                        FROM _produkcjaGT_Bloczek q
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = Pracownik_Id
                        WHERE " + sqldaty + @" AND " + aktywna, new SqlParameter[0], prm, 5))
                    {
                        if (dt != null)
                        {
                            List<Bloczek> tmp = new List<Bloczek>();

                            foreach (DataRow dr in dt.Rows)
                            {
                                Bloczek encja2 = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                                encja2.Buffor = buffor;
                                tmp.Add(encja2);
                            }

                            encje = tmp.ToArray();
                            return true;
                        }
                        else
                        {
                            encje = null;
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Like the filter overload above, but it filters on Data_Od and takes an employee object;
        /// null means all employees.
        /// </summary>
        public static bool Wczytaj_WgPracownikaDaty(out Bloczek[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, Pracownik pracownik, int wszyscy, adKontrolki.GridScheme.adFiltrDaty filtr_utworzono, _Buffor buffor)
        {
            try
            {

                // This C# variable p holds condition text; the SQL alias p below names the
                // employee table, a different thing.
                String p = "";

                if (pracownik == null)
                    p = " 1=1 ";
                else
                    p = " (Pracownik_Id = @Pracownik_Id) ";

                string _wszyscy = " (1=1) ";
                if (wszyscy == 1)
                    _wszyscy = " (p.Aktywny = 1) ";
                if (wszyscy == 2)
                    _wszyscy = " (p.Aktywny = 0) ";



                SqlParameter[] prm;
                string sqldaty = filtr_utworzono.WarunekSQLZakresieDat(out prm, "Data_Od");
                // @Pracownik_Id is always supplied, as 0 when pracownik is null, even though the
                // condition text then does not use it.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT bl.*
                        FROM _produkcjaGT_Bloczek bl
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = Pracownik_Id
                        WHERE " + p + " AND " + sqldaty + @" AND " + _wszyscy
                    , new SqlParameter[] { new SqlParameter("@Pracownik_Id", pracownik == null ? 0 : pracownik.Id) }
                    , prm, 5))
                {
                    if (dt != null)
                    {
                        List<Bloczek> tmp = new List<Bloczek>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Bloczek encja2 = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja2.Buffor = buffor;
                            tmp.Add(encja2);
                        }

                        encje = tmp.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Blocks of one employee in one status; the status is sent as its integer value to match
        /// the int column. No buffer is attached, so links load from the database.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaStatusBloczka(out Bloczek[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int idPracownika, StatusBloczka status)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT b.*
                        FROM _produkcjaGT_Bloczek b
                        WHERE b.Pracownik_Id = @Pracownik_Id AND b.Status = @Status", new SqlParameter[] { new SqlParameter("@Pracownik_Id", idPracownika)
                                                                          , new SqlParameter("@Status", (int)status) }))
                {
                    if (dt != null)
                    {
                        List<Bloczek> tmp = new List<Bloczek>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Bloczek encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            tmp.Add(encja);
                        }

                        encje = tmp.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Every block of one employee, with no buffer attached.
        /// </summary>
        public static bool Wczytaj_WgIdPracownika(out Bloczek[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int idPracownika)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Bloczek
                        WHERE Pracownik_Id = @Pracownik_Id", new SqlParameter[] { new SqlParameter("@Pracownik_Id", idPracownika) }))
                {
                    if (dt != null)
                    {
                        List<Bloczek> tmp = new List<Bloczek>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Bloczek encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            tmp.Add(encja);
                        }

                        encje = tmp.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Same query limited by TOP 1, so the array holds zero or one block.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaTop1(out Bloczek[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int idPracownika)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT TOP 1 *
                        FROM _produkcjaGT_Bloczek
                        WHERE Pracownik_Id = @Pracownik_Id", new SqlParameter[] { new SqlParameter("@Pracownik_Id", idPracownika) }))
                {
                    if (dt != null)
                    {
                        List<Bloczek> tmp = new List<Bloczek>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Bloczek encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            tmp.Add(encja);
                        }

                        encje = tmp.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Reads the whole table; the null is cast to SqlParameter[] to pick the overload that
        /// takes a parameter array.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Bloczek[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Bloczek", (SqlParameter[])null))
                {
                    if (dt != null)
                    {
                        List<Bloczek> tmp = new List<Bloczek>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Bloczek encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            tmp.Add(encja);
                        }

                        encje = tmp.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Finds the employee's block with the latest Data_Do. Unlike Wczytaj, finding none still
        /// returns true with a null block; false means the query failed.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaNajnowszy(out Bloczek encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int idPracownika)
        {
            try
            {
                // The subquery counts only blocks that join to an assignment and to that
                // assignment's workstation, so other blocks cannot set the maximum. If it yields
                // NULL, Data_Do = NULL matches nothing. Blocks ending at 10:00 and 12:00 give a
                // maximum of 12:00 and return the 12:00 block.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT * FROM
	                    _produkcjaGT_Bloczek
	                    WHERE
	                    Data_Do = 
	                    (
	                    SELECT MAX(b.Data_Do) AS Id
		                    FROM _produkcjaGT_Bloczek b
		                    JOIN _produkcjaGT_Przydzial p ON b.Przydzial_Id = p.Id
		                    JOIN _produkcjaGT_Stanowisko s ON p.StanowiskoPracownika_Id = s.Id
		                    WHERE b.Pracownik_Id = @Pracownik_Id
	                    ) AND Pracownik_Id = @Pracownik_Id", new SqlParameter[] { new SqlParameter("@Pracownik_Id", idPracownika) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // When several of the employee's blocks share the latest Data_Do, the
                            // first returned row is used.
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else
                        {
                            encja = null;
                            return true;
                        }
                    }
                    else
                    {
                        encja = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Creates the block table with an identity Id and foreign keys to _produkcjaGT_Pracownik
        /// and _produkcjaGT_Przydzial, so those tables must exist first. It returns false if the
        /// statement fails, for example when the table already exists.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp = new adBaza.Odpowiedz();

                if (SQL.Transakcja(new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Bloczek](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Data_Od] [datetime] NOT NULL,
	                        [Data_Do] [datetime] NOT NULL,
	                        [Status] [int] NOT NULL,
	                        [Pracownik_Id] [int] NULL,
	                        [Przydzial_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Bloczek] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Bloczek]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Bloczek_dbo.Pracownik_Pracownik_Id] FOREIGN KEY([Pracownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Bloczek] CHECK CONSTRAINT [FK_dbo.Bloczek_dbo.Pracownik_Pracownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Bloczek]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Bloczek_dbo.Przydzial_Przydzial_Id] FOREIGN KEY([Przydzial_Id])
                        REFERENCES [dbo].[_produkcjaGT_Przydzial] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Bloczek] CHECK CONSTRAINT [FK_dbo.Bloczek_dbo.Przydzial_Przydzial_Id]", new SqlParameter[0], false, false), IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Blocks compare by Id alone, so two unsaved blocks, both with Id 0, are equal; any other
        /// type falls back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Bloczek)
                return ((Bloczek)obj).Id.Equals(this.Id);
            return base.Equals(obj);
        }

        /// <summary>
        /// The hash matches Equals by using Id, so Id must not change while the block is in a
        /// hash-based collection; Zapisz sets it on insert.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Wraps the non-nullable start time as a nullable and always reports success; GetDataDo
        /// does the same for the end time.
        /// </summary>
        public bool GetDataOd(out DateTime? dtOd)
        {
            dtOd = Data_Od;
            return true;
        }

        public bool GetDataDo(out DateTime? dtDo)
        {
            dtDo = Data_Do;
            return true;
        }

        /// <summary>
        /// Builds a label from the assignment: the status prefix in brackets, the order line
        /// symbol, then the quantity with three decimals. A quantity of 2.5 gives (2.500), or
        /// (2,500) under a culture with a decimal comma. Throws when Przydzial resolves to null.
        /// </summary>
        public string GetNazwa()
        {
            return string.Format("[{0}]{1}({2:0.000})", Przydzial.StatusPrzydzialu.GetPrefix(), Przydzial.PozycjaZlecenia.Symbol, Przydzial.Ilosc);
        }

        /// <summary>
        /// Length in whole seconds with a floor of 5. The int cast cuts fractions before the test,
        /// so 3.7 s gives 5 and 12.9 s gives 12; a negative span also gives 5.
        /// </summary>
        public int CzasSekundyBloczka()
        {
            if ((int)((Data_Do - Data_Od).TotalSeconds) > 5)
                return (int)((Data_Do - Data_Od).TotalSeconds);
            else
                return 5;
        }

        /// <summary>
        /// Picks gradient colours by assignment status. A cancelled assignment gets the
        /// maroon-to-red gradient in every handled status except W_kolejce, which ignores
        /// Anulowane. Any status without a case returns a new appearance object with nothing set.
        /// Przydzial must resolve to non-null.
        /// </summary>
        public DevExpress.Utils.AppearanceObject GetAppearance()
        {
            DevExpress.Utils.AppearanceObject appObj = new DevExpress.Utils.AppearanceObject();
            switch (Przydzial.StatusPrzydzialu)
            {
                // W_tolku gives a green gradient with black text unless the assignment is
                // cancelled.
                case StatusPrzydzialu.W_tolku:
                    if (Przydzial.Anulowane)
                    {
                        appObj.BackColor = Color.Maroon;
                        appObj.BackColor2 = Color.FromArgb(192, 0, 0);
                        appObj.ForeColor = Color.Black;
                        appObj.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        appObj.BackColor = Color.Green;
                        appObj.BackColor2 = Color.FromArgb(0, 192, 0);
                        appObj.ForeColor = Color.Black;
                        appObj.GradientMode = LinearGradientMode.Horizontal;
                    }
                    break;
                case StatusPrzydzialu.W_kolejce:
                    appObj.BackColor = Color.SteelBlue;
                    appObj.BackColor2 = Color.DeepSkyBlue;
                    appObj.ForeColor = Color.White;
                    appObj.GradientMode = LinearGradientMode.Horizontal;
                    break;
                case StatusPrzydzialu.Spauzowane:
                    if (Przydzial.Anulowane)
                    {
                        appObj.BackColor = Color.Maroon;
                        appObj.BackColor2 = Color.FromArgb(192, 0, 0);
                        appObj.ForeColor = Color.Black;
                        appObj.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        appObj.BackColor = Color.Olive;
                        appObj.BackColor2 = Color.FromArgb(192, 192, 0);
                        appObj.ForeColor = Color.White;
                        appObj.GradientMode = LinearGradientMode.Horizontal;
                    }
                    break;
                case StatusPrzydzialu.DoPrzygotowania:
                    if (Przydzial.Anulowane)
                    {
                        appObj.BackColor = Color.Maroon;
                        appObj.BackColor2 = Color.FromArgb(192, 0, 0);
                        appObj.ForeColor = Color.Black;
                        appObj.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        appObj.BackColor = Color.FromArgb(192, 64, 0);
                        appObj.BackColor2 = Color.FromArgb(255, 192, 128);
                        appObj.ForeColor = Color.White;
                        appObj.GradientMode = LinearGradientMode.Horizontal;
                    }
                    break;
                case StatusPrzydzialu.PrzygotowaneCzesciowo:
                    if (Przydzial.Anulowane)
                    {
                        appObj.BackColor = Color.Maroon;
                        appObj.BackColor2 = Color.FromArgb(192, 0, 0);
                        appObj.ForeColor = Color.Black;
                        appObj.GradientMode = LinearGradientMode.Horizontal;
                    }
                    else
                    {
                        appObj.BackColor = Color.DarkSlateBlue;
                        appObj.BackColor2 = Color.MediumSlateBlue;
                        appObj.ForeColor = Color.White;
                        appObj.GradientMode = LinearGradientMode.Horizontal;
                    }
                    break;
            }

            return appObj;

        }

        /// <summary>
        /// Returns the database Id, which is 0 for an unsaved block.
        /// </summary>
        public int GetIdentyfikator()
        {
            return Id;
        }

        /// <summary>
        /// Always false for this type.
        /// </summary>
        public bool NeedDataOd()
        {
            return false;
        }

        #endregion Metody i funkcje

        /// <summary>
        /// Prints the Id before the full type name that object.ToString gives, for example Id:5 -
        /// adBazaProdukcja.Encje.Bloczek.
        /// </summary>
        public override string ToString()
        {
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
    }
}
