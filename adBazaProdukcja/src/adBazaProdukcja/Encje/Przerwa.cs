/*
 * Maps rows of the _produkcjaGT_Przerwa SQL table to Przerwa objects and writes them back. The
 * static Wczytaj* methods run a SELECT through bazaProdukcji.Baza.Zapytanie and turn each DataRow
 * into an instance with EncjaZRow; the list variants then attach the caller's _Buffor. Zapisz
 * inserts when Id is 0 and updates otherwise, Usun deletes by Id, and Kreacja creates the table.
 * Linked objects (employee, Wymówka, editing and certifying users) are held as ids and loaded
 * lazily on first read, either from the buffer or through their own Wczytaj. Every database method
 * catches all exceptions and reports failure by returning false, with any out value set to null.
 */
using System;

using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.Data;
using System.Data.SqlClient;
using adKontrolki.GridScheme;
using System.Collections.Generic;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Equality and hashing use only Id. Two unsaved instances, both with Id 0, therefore count as
    /// equal.
    /// </summary>
    public class Przerwa
    {

        /// <summary>
        /// Used by the lazy getters to load linked entities. Zapisz also writes here unless the
        /// caller passes another BazaProdukcji.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Both ERP handles are only passed on to Pracownik.Wczytaj and Uzytkownik.Wczytaj. The
        /// Wymówka loader takes only bazaProdukcji.
        /// </summary>
        tordeTo.IBazaERP bazaMagazyn;
        tordeTo.IBazaERP bazaKadry;
        /// <summary>
        /// These four fields cache the lazily loaded linked objects. Null means either not loaded
        /// yet or nothing to load; the matching *_Id decides which.
        /// </summary>
        Pracownik pracownik;
        Wymówka wymówka;
        Uzytkownik edytujacy;
        Uzytkownik poswiadczajacy;
        /// <summary>
        /// When non-null, the lazy getters take linked objects from this buffer instead of querying
        /// the database. The constructor defaults it to null, and EncjaZRow leaves it null. The
        /// list loaders assign it after building each entity.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Only stores references and runs no query, so an instance can be built before any
        /// connection is used. Id stays 0 until Zapisz inserts the row.
        /// </summary>
        public Przerwa(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }

        public int Id { get; set; }

        /// <summary>
        /// The setter is private, so only the Pracownik setter and EncjaZRow change it. 0 means no
        /// employee, and Zapisz then writes DBNull.
        /// </summary>
        public int Pracownik_Id { get; private set; }
        /// <summary>
        /// Loads lazily. For example, with Pracownik_Id 7, an empty cache and no Buffor, the first
        /// read calls Pracownik.Wczytaj for id 7 and caches the result. Later reads return the
        /// cache without a query. If the load leaves the field null, each later read tries again.
        /// </summary>
        public virtual Pracownik Pracownik
        {
            get
            {
                // An id of 0 short-circuits, so an unset link never triggers a lookup.
                if (Pracownik_Id == 0) return null;
                else
                {
                    if (pracownik == null)
                    {
                        // A buffered instance never falls back to the database here. Whatever
                        // Buffor.GetPracownik returns, null included, is what the getter yields.
                        if(Buffor == null)Pracownik.Wczytaj(out pracownik,bazaProdukcji,bazaMagazyn,bazaKadry, Pracownik_Id);
                        else pracownik = Buffor.GetPracownik(Pracownik_Id);
                    }
                    return pracownik;
                }
            }
            set
            {
                // The cached object and the id are set together so they cannot drift apart.
                // Assigning null resets the id to 0.
                pracownik = value;
                Pracownik_Id = (value == null) ? 0 : value.Id;
            }
        }

        /// <summary>
        /// The range loaders compare DataOd with the lower bound and DataDo with the upper bound,
        /// so only breaks lying fully inside a range are returned.
        /// </summary>
        public DateTime DataOd { get; set; }
        public DateTime DataDo { get; set; }

        /// <summary>
        /// Follows the same rules as Pracownik_Id: the setter is private and 0 means no Wymówka.
        /// </summary>
        public int Wymowka_Id { get; private set; }
        public virtual Wymówka Wymówka
        {
            get
            {
                if (Wymowka_Id == 0) return null;
                else
                {
                    if (wymówka == null)
                    {
                        // Unlike the other linked loaders, Wymówka.Wczytaj receives only
                        // bazaProdukcji.
                        if(Buffor == null) Wymówka.Wczytaj(out wymówka,bazaProdukcji,Wymowka_Id);
                        else wymówka = Buffor.GetWymówka(Wymowka_Id);
                    }
                    return wymówka;
                }
            }
            set
            {
                wymówka = value;
                Wymowka_Id = (value == null) ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Stored and reloaded as it stands. Zapisz does not set this flag or DataEdycji itself, so
        /// callers must fill them before saving.
        /// </summary>
        public bool BylEdytowany { get; set; }
        public DateTime DataEdycji { get; set; }

        /// <summary>
        /// Follows the same rules as Pracownik_Id: 0 means no editing user and is saved as DBNull.
        /// </summary>
        public int Edytujacy_Id { get; private set; }
        /// <summary>
        /// Edytujacy and Poswiadczajacy share the Uzytkownik type and its loader but keep separate
        /// ids and caches. Setting one never affects the other.
        /// </summary>
        public virtual Uzytkownik Edytujacy
        {
            get
            {
                if (Edytujacy_Id == 0) return null;
                else
                {
                    if (edytujacy == null)
                    {
                        if(Buffor == null)Uzytkownik.Wczytaj(out edytujacy,bazaProdukcji, bazaMagazyn, bazaKadry,Edytujacy_Id);
                        else edytujacy = Buffor.GetUzytkownik(Edytujacy_Id);
                    }
                    return edytujacy;
                }
            }
            set
            {
                edytujacy = value;
                Edytujacy_Id = (value == null) ? 0 : value.Id;
            }
        }

        public bool ZmianaDatyStartu { get; set; }

        /// <summary>
        /// Follows the same rules as Pracownik_Id: 0 means no certifying user and is saved as
        /// DBNull.
        /// </summary>
        public int Poswiadczajacy_Id { get; private set; }
        /// <summary>
        /// Loads lazily in the same way as Edytujacy, from Buffor.GetUzytkownik when a buffer is
        /// set and otherwise from Uzytkownik.Wczytaj.
        /// </summary>
        public virtual Uzytkownik Poswiadczajacy
        {
            get
            {
                if (Poswiadczajacy_Id == 0) return null;
                else
                {
                    if (poswiadczajacy == null)
                    {
                        if(Buffor == null) Uzytkownik.Wczytaj(out poswiadczajacy,bazaProdukcji, bazaMagazyn, bazaKadry,Poswiadczajacy_Id);
                        else poswiadczajacy = Buffor.GetUzytkownik(Poswiadczajacy_Id);
                    }
                    return poswiadczajacy;
                }
            }
            set
            {
                poswiadczajacy = value;
                Poswiadczajacy_Id = (value == null) ? 0 : value.Id;
            }
        }

        /// <summary>
        /// The three text fields are passed through NaString() before saving, so their stored form
        /// depends on that conversion rather than on the raw property value.
        /// </summary>
        public string UwagaPracownika { get; set; }
        public string NotatkaPracownika { get; set; }
        public string UwagaKierownika { get; set; }

        /// <summary>
        /// Builds an entity from one row. Every column name is read as prefix plus name, so with
        /// prefix "prz_" the Id comes from column "prz_Id". The ids go straight into the backing
        /// properties, so no linked object is loaded here. A missing column makes the DataRow
        /// indexer throw ArgumentException, which each caller's catch turns into a false result.
        /// </summary>
        private static Przerwa EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            Przerwa encja = new Przerwa(bazaProdukcji, bazaMagazyn, bazaKadry)
            {

                Id = dr[prefix + "Id"].NaInt2()

                , DataOd = dr[prefix + "DataOd"].NaDate2()

                , DataDo = dr[prefix + "DataDo"].NaDate2()

                , Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2()

                , Wymowka_Id = dr[prefix + "Wymowka_Id"].NaInt2()

                , BylEdytowany = dr[prefix + "BylEdytowany"].NaBoolean2()

                , DataEdycji = dr[prefix + "DataEdycji"].NaDate2()

                , Edytujacy_Id = dr[prefix + "Edytujacy_Id"].NaInt2()

                , ZmianaDatyStartu = dr[prefix + "ZmianaDatyStartu"].NaBoolean2()

                , Poswiadczajacy_Id = dr[prefix + "Poswiadczajacy_Id"].NaInt2()

                , UwagaPracownika = dr[prefix + "UwagaPracownika"].NaString2()

                , NotatkaPracownika = dr[prefix + "NotatkaPracownika"].NaString2()

                , UwagaKierownika = dr[prefix + "UwagaKierownika"].NaString2()

            };
            return encja;
        }

        /// <summary>
        /// Saves the entity in a single Serializable transaction labelled "Produkcja". Id 0 selects
        /// the INSERT branch and any other Id selects the UPDATE branch. The optional argument
        /// redirects the write to another BazaProdukcji without changing the stored one. It returns
        /// true only when Transakcja reports success.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    adBaza.Odpowiedz responce = new adBaza.Odpowiedz();
                    // The parameters read the Pracownik, Wymówka, Edytujacy and Poswiadczajacy
                    // properties, not the raw ids. Saving can therefore trigger lazy loads first.
                    // If such a load yields null, DBNull is written even though the id was
                    // non-zero.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] {

                        new adBaza.Zapytanie ($@"INSERT INTO _produkcjaGT_Przerwa (
                                    Pracownik_Id
                                    ,DataOd
                                    ,DataDo
                                    ,Wymowka_Id
                                    ,BylEdytowany
                                    ,DataEdycji
                                    ,Edytujacy_Id
                                    ,ZmianaDatyStartu
                                    ,Poswiadczajacy_Id
                                    ,UwagaPracownika
                                    ,NotatkaPracownika
                                    ,UwagaKierownika
                            ) VALUES (
                                    @Pracownik_Id
                                    ,@DataOd
                                    ,@DataDo
                                    ,@Wymowka_Id
                                    ,@BylEdytowany
                                    ,@DataEdycji
                                    ,@Edytujacy_Id
                                    ,@ZmianaDatyStartu
                                    ,@Poswiadczajacy_Id
                                    ,@UwagaPracownika
                                    ,@NotatkaPracownika
                                    ,@UwagaKierownika
                            )", new System.Data.SqlClient.SqlParameter[]{

                                new System.Data.SqlClient.SqlParameter("@Pracownik_Id", this.Pracownik == null ? System.DBNull.Value : (object) this.Pracownik.Id)
                                ,new System.Data.SqlClient.SqlParameter("@DataOd", this.DataOd)
                                ,new System.Data.SqlClient.SqlParameter("@DataDo", this.DataDo)
                                ,new System.Data.SqlClient.SqlParameter("@Wymowka_Id", this.Wymówka == null ? System.DBNull.Value : (object) this.Wymówka.Id)
                                ,new System.Data.SqlClient.SqlParameter("@BylEdytowany", this.BylEdytowany)
                                ,new System.Data.SqlClient.SqlParameter("@DataEdycji", this.DataEdycji)
                                ,new System.Data.SqlClient.SqlParameter("@Edytujacy_Id", this.Edytujacy == null ? System.DBNull.Value : (object) this.Edytujacy.Id)
                                ,new System.Data.SqlClient.SqlParameter("@ZmianaDatyStartu", this.ZmianaDatyStartu)
                                ,new System.Data.SqlClient.SqlParameter("@Poswiadczajacy_Id", this.Poswiadczajacy == null ? System.DBNull.Value : (object) this.Poswiadczajacy.Id)
                                ,new System.Data.SqlClient.SqlParameter("@UwagaPracownika", this.UwagaPracownika.NaString())
                                ,new System.Data.SqlClient.SqlParameter("@NotatkaPracownika", this.NotatkaPracownika.NaString())
                                ,new System.Data.SqlClient.SqlParameter("@UwagaKierownika", this.UwagaKierownika.NaString())

                            }, false, true)
                        }, System.Data.IsolationLevel.Serializable, "Produkcja", responce))
                    {
                        // The INSERT query is built with its last flag true, unlike the UPDATE.
                        // After success, Id is taken from responce.id, so a second call to Zapisz
                        // on the same instance goes down the UPDATE branch.
                        this.Id = responce.id;
                        if (zapis_kaskadowy)
                        {
                            
                            return true;
                        }
                        else return true;
                    }
                    else return false;
                }
                catch
                {
                    // Any exception, whether from a lazy load, a connection or the SQL, comes back
                    // as false. Id is left at 0, so a retry inserts again.
                    return false;
                }
            }
            else
            {
                try
                {
                    adBaza.Odpowiedz responce = new adBaza.Odpowiedz();
                    // Rewrites every column of the row whose Id matches, using the current
                    // property values. Fields never set on this instance overwrite the stored
                    // ones.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] {
                        new adBaza.Zapytanie ($@"UPDATE _produkcjaGT_Przerwa 
                                SET Pracownik_Id = @Pracownik_Id
                                    ,DataOd = @DataOd
                                    ,DataDo =  @DataDo
                                    ,Wymowka_Id =  @Wymowka_Id
                                    ,BylEdytowany =  @BylEdytowany
                                    ,DataEdycji =  @DataEdycji
                                    ,Edytujacy_Id =  @Edytujacy_Id
                                    ,ZmianaDatyStartu =  @ZmianaDatyStartu
                                    ,Poswiadczajacy_Id =  @Poswiadczajacy_Id
                                    ,UwagaPracownika = @UwagaPracownika
                                    ,NotatkaPracownika = @NotatkaPracownika
                                    ,UwagaKierownika = @UwagaKierownika
                                WHERE Id = @Id", new System.Data.SqlClient.SqlParameter[]{

                                new System.Data.SqlClient.SqlParameter("@Id", this.Id)

                                ,new System.Data.SqlClient.SqlParameter("@Pracownik_Id", this.Pracownik == null ? System.DBNull.Value : (object)  this.Pracownik.Id)
                                ,new System.Data.SqlClient.SqlParameter("@DataOd", this.DataOd)
                                ,new System.Data.SqlClient.SqlParameter("@DataDo", this.DataDo)
                                ,new System.Data.SqlClient.SqlParameter("@Wymowka_Id", this.Wymówka == null ? System.DBNull.Value : (object) this.Wymówka.Id)
                                ,new System.Data.SqlClient.SqlParameter("@BylEdytowany", this.BylEdytowany)
                                ,new System.Data.SqlClient.SqlParameter("@DataEdycji", this.DataEdycji)
                                ,new System.Data.SqlClient.SqlParameter("@Edytujacy_Id", this.Edytujacy == null ? System.DBNull.Value : (object) this.Edytujacy.Id)
                                ,new System.Data.SqlClient.SqlParameter("@ZmianaDatyStartu", this.ZmianaDatyStartu)
                                ,new System.Data.SqlClient.SqlParameter("@Poswiadczajacy_Id", this.Poswiadczajacy == null ? System.DBNull.Value : (object) this.Poswiadczajacy.Id)
                                ,new System.Data.SqlClient.SqlParameter("@UwagaPracownika", this.UwagaPracownika.NaString())
                                ,new System.Data.SqlClient.SqlParameter("@NotatkaPracownika", this.NotatkaPracownika.NaString())
                                ,new System.Data.SqlClient.SqlParameter("@UwagaKierownika", this.UwagaKierownika.NaString())

                            }, false, false)
                        }, System.Data.IsolationLevel.Serializable, "Produkcja", responce))
                    {
                        if (zapis_kaskadowy)
                        {
                            
                            return true;
                        }
                        else return true;
                    }
                    else return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Loads by primary key and demands exactly one row. Zero rows, a null table or an
        /// exception all give null and false. The wczytywanie_kaskadowe flag does not change the
        /// result.
        /// </summary>
        public static bool Wczytaj(out Przerwa encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przerwa
                        WHERE Id = @id", new System.Data.SqlClient.SqlParameter[] {
                    new System.Data.SqlClient.SqlParameter("@id",id)
                        , }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = Przerwa.EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe)
                            {
                                return true;
                            }
                            else return true;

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
        /// The subquery finds the latest DataDo among this employee's breaks, and the outer query
        /// returns their rows with that DataDo. With ties, the first row returned is taken, and
        /// with no ORDER BY the server picks it. When the employee has no breaks, the result is
        /// true with encja null. Callers must therefore check encja even on success, unlike with
        /// Wczytaj.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaNajnowszy(out Przerwa encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int idPracownika)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT * FROM
	                    _produkcjaGT_Przerwa
	                    WHERE
	                    DataDo = 
	                    (
	                    SELECT MAX(b.DataDo) AS Id
		                    FROM _produkcjaGT_Przerwa b
		                    WHERE b.Pracownik_Id = @Pracownik_Id
	                    ) AND Pracownik_Id = @Pracownik_Id", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@Pracownik_Id", idPracownika) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            encja = Przerwa.EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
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
            catch
            {
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// With an employee id, only that employee's breaks are searched; with null, all employees
        /// are. A break is returned only if it lies fully inside the range. For example, with
        /// data_od 1 Mar and data_do 31 Mar 00:00, a break from 30 Mar to 2 Apr, or one ending at
        /// 10:00 on 31 Mar, is left out. Each result carries the given buffor.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaDataOdDo(out Przerwa[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int? idPracownika, DateTime data_od, DateTime data_do, _Buffor buffor)
        {
            try
            {
                if (idPracownika.HasValue)
                {
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przerwa
                        WHERE Pracownik_Id = @Pracownik_Id
                            AND DataOd >= @DataOd
                            AND DataDo <= @DataDo", new System.Data.SqlClient.SqlParameter[] {
                    new System.Data.SqlClient.SqlParameter("@Pracownik_Id",idPracownika.Value)
                    ,new System.Data.SqlClient.SqlParameter("@DataOd",data_od)
                    ,new System.Data.SqlClient.SqlParameter("@DataDo",data_do)
                        , }))
                    {
                        if (dt != null)
                        {
                            System.Collections.Generic.List<Encje.Przerwa> _encje = new System.Collections.Generic.List<Przerwa>();
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                Encje.Przerwa encja = Przerwa.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                                encja.Buffor = buffor;
                                _encje.Add(encja);
                            }
                            encje = _encje.ToArray();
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
                    // The "--" starts a T-SQL comment that runs to the end of that line, so only
                    // the two date conditions filter here.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przerwa
                        WHERE --Pracownik_Id = @Pracownik_Id AND
                            DataOd >= @DataOd
                            AND DataDo <= @DataDo", new System.Data.SqlClient.SqlParameter[] {
                    new System.Data.SqlClient.SqlParameter("@DataOd",data_od)
                    ,new System.Data.SqlClient.SqlParameter("@DataDo",data_do)
                        , }))
                    {
                        if (dt != null)
                        {
                            System.Collections.Generic.List<Encje.Przerwa> _encje = new System.Collections.Generic.List<Przerwa>();
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                Encje.Przerwa encja = Przerwa.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                                encja.Buffor = buffor;
                                _encje.Add(encja);
                            }
                            encje = _encje.ToArray();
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
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every break starting at or after data_od, for all employees and with no upper
        /// date bound. An empty result still gives true with an empty array.
        /// </summary>
        public static bool Wczytaj_WgDataOd(out Przerwa[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, DateTime data_od, _Buffor buffor)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przerwa
                        WHERE DataOd >= @DataOd", new System.Data.SqlClient.SqlParameter[] {
                    new System.Data.SqlClient.SqlParameter("@DataOd",data_od)
                        , }))
                {
                    if (dt != null)
                    {
                        System.Collections.Generic.List<Encje.Przerwa> _encje = new System.Collections.Generic.List<Przerwa>();
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            Encje.Przerwa encja = Przerwa.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Buffor = buffor;
                            _encje.Add(encja);
                        }
                        encje = _encje.ToArray();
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
        /// The date condition comes from adFiltrDaty and applies to DataDo. For wszyscy, 1 keeps
        /// breaks of active employees, 2 keeps those of inactive ones, and any other value applies
        /// no filter. Because of the LEFT OUTER JOIN, a break with no matching employee has
        /// p.Aktywny NULL. It therefore survives only when no activity filter is applied.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaDataOdDo(out Przerwa[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int? idPracownika, int wszyscy, adFiltrDaty filtr_daty, _Buffor buffor)
        {
            try
            {
                SqlParameter[] parametry;
                // WarunekSQLZakresieDat returns both the SQL fragment and the parameters it refers
                // to. Both must reach the same Zapytanie call, so parametry is passed next to the
                // fixed parameter array.
                string warunek_daty = filtr_daty.WarunekSQLZakresieDat(out parametry, "DataDo");
                string warunek_wszyscy = " (1=1) ";
                if (wszyscy == 1) warunek_wszyscy = " (p.Aktywny = 1) ";
                if (wszyscy == 2) warunek_wszyscy = " (p.Aktywny = 0) ";
                if (idPracownika.HasValue)
                {
                    // Selecting q.* keeps the joined employee columns out of the row, so EncjaZRow
                    // sees only break columns. The join serves only the Aktywny filter.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT q.*
                        FROM _produkcjaGT_Przerwa q
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = Pracownik_Id
                        WHERE Pracownik_Id = @Pracownik_Id AND " + warunek_daty + @" AND " + warunek_wszyscy
                        , new System.Data.SqlClient.SqlParameter[] {
                    new System.Data.SqlClient.SqlParameter("@Pracownik_Id",idPracownika.Value)
                        }, parametry, 5))
                    {
                        if (dt != null)
                        {
                            System.Collections.Generic.List<Encje.Przerwa> _encje = new System.Collections.Generic.List<Przerwa>();
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                Encje.Przerwa encja = Przerwa.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                                encja.Buffor = buffor;
                                _encje.Add(encja);
                            }
                            encje = _encje.ToArray();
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
                    // The fixed parameter array is empty here because the employee condition is
                    // absent. Only the date filter's own parameters are sent.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT q.*
                        FROM _produkcjaGT_Przerwa q
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = Pracownik_Id
                        WHERE " + warunek_daty + @" AND " + warunek_wszyscy
                        , new System.Data.SqlClient.SqlParameter[0], parametry, 5))
                    {
                        if (dt != null)
                        {
                            System.Collections.Generic.List<Encje.Przerwa> _encje = new System.Collections.Generic.List<Przerwa>();
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                Encje.Przerwa encja = Przerwa.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                                encja.Buffor = buffor;
                                _encje.Add(encja);
                            }
                            encje = _encje.ToArray();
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
            catch
            {
                encje = null;
                return false;
            }
        }

        public static bool Wczytaj_WgPracownikaDaty(out Przerwa[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, Pracownik pracownik, int wszyscy, adFiltrDaty filtr_utworzono, _Buffor buffor)
        {
            try
            {
                //pracownik
                string warunek_pracownik = "";
                if (pracownik == null)
                    warunek_pracownik = " 1=1 ";
                else
                    warunek_pracownik = " (Pracownik_Id = @Pracownik_Id) ";

                // The activity filter follows the same values as before: 1 means active, 2 means
                // inactive, and anything else applies no filter.
                string warunek_wszyscy = " (1=1) ";
                if (wszyscy == 1) warunek_wszyscy = " (p.Aktywny = 1) ";
                if (wszyscy == 2) warunek_wszyscy = " (p.Aktywny = 0) ";

                System.Data.SqlClient.SqlParameter[] parametry;
                string wykonawcy = filtr_utworzono.WarunekSQLZakresieDat(out parametry, "DataOd");

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT prz.*
                        FROM _produkcjaGT_Przerwa prz
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = Pracownik_Id
                        WHERE " + warunek_pracownik + @" AND " + wykonawcy + @" AND " + warunek_wszyscy
                    , new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Pracownik_Id",pracownik==null?0:pracownik.Id)
                    }, parametry, 5))
                {
                    if (dt != null)
                    {
                        System.Collections.Generic.List<Encje.Przerwa> _encje = new System.Collections.Generic.List<Przerwa>();
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            Encje.Przerwa encja = Przerwa.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Buffor = buffor;
                            _encje.Add(encja);
                        }
                        encje = _encje.ToArray();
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
        /// Loads the whole table with no parameters. No Buffor is attached, so each linked property
        /// read on these entities runs its own query.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Przerwa[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przerwa", null))
                {
                    if (dt != null)
                    {
                        System.Collections.Generic.List<Encje.Przerwa> _encje = new System.Collections.Generic.List<Przerwa>();
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            Encje.Przerwa encja = Przerwa.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            _encje.Add(encja);
                        }
                        encje = _encje.ToArray();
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
        /// Deletes by id through the same Zapytanie call used for SELECTs. Success means only that
        /// a non-null table came back; it does not say whether a row matched. An instance whose row
        /// is deleted keeps its Id, so a later Zapisz takes the UPDATE branch.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_Przerwa
                        WHERE Id = @id", new System.Data.SqlClient.SqlParameter[] {
                                new System.Data.SqlClient.SqlParameter("@id",id)



                        }))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    else return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the table with an identity Id as a clustered primary key, required DataOd and
        /// DataDo, and nullable Pracownik_Id and Wymowka_Id. The last two carry foreign keys to
        /// _produkcjaGT_Pracownik and _produkcjaGT_Wymowka. Those tables must already exist, or the
        /// transaction fails and false is returned. An existing table with the same name makes it
        /// fail as well.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz responce = new adBaza.Odpowiedz();
                if (SQL.Transakcja(new adBaza.Zapytanie[] {
                new adBaza.Zapytanie (@"CREATE TABLE [dbo].[_produkcjaGT_Przerwa](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [DataOd] [datetime] NOT NULL,
	                        [DataDo] [datetime] NOT NULL,
	                        [Pracownik_Id] [int] NULL,
	                        [Wymowka_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Przerwa] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Przerwa]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przerwa_dbo.Pracownik_Pracownik_Id] FOREIGN KEY([Pracownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Przerwa] CHECK CONSTRAINT [FK_dbo.Przerwa_dbo.Pracownik_Pracownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Przerwa]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przerwa_dbo.Wymowka_Wymowka_Id] FOREIGN KEY([Wymowka_Id])
                        REFERENCES [dbo].[_produkcjaGT_Wymowka] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Przerwa] CHECK CONSTRAINT [FK_dbo.Przerwa_dbo.Wymowka_Wymowka_Id]", new System.Data.SqlClient.SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", responce))
                {

                    return true;
                }
                else return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Any other Przerwa with the same Id is equal, even when other fields differ. A
        /// non-Przerwa argument falls back to reference equality, so it is never equal to this
        /// instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Encje.Przerwa)
                return ((Encje.Przerwa)obj).Id.Equals(this.Id);
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Matches Equals by hashing Id alone. Zapisz changes Id on the first insert, so an
        /// instance put into a hashed collection before saving is afterwards stored under a stale
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        #region Getery widoczne na kartotekach

        /// <summary>
        /// Returns a new object on each call with a white background and black text. The colours
        /// are the same for every record and do not depend on its state.
        /// </summary>
        public DevExpress.Utils.AppearanceObject GetAppearance()
        {
            DevExpress.Utils.AppearanceObject appObj = new DevExpress.Utils.AppearanceObject()
            {
                BackColor = System.Drawing.Color.White,
                BackColor2 = System.Drawing.Color.White,
                ForeColor = System.Drawing.Color.Black
            };
            return appObj;
        }


        #endregion

        public override string ToString()
        {
            // base.ToString gives the type's full name, so Id 5 renders as "Id:5 -
            // adBazaProdukcja.Encje.Przerwa".
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
    }
}
