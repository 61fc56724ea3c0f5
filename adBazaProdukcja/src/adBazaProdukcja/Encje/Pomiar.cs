/*
 * Pomiar maps one row of the _produkcjaGT_Pomiar table to an object. It holds plain columns and
 * five foreign-key ids, and each id is resolved into an object only when its property is first
 * read. The object comes from the shared _Buffor when one is attached, and otherwise from that
 * type's own Wczytaj query. The static readers build instances through EncjaZRow, and Zapisz picks
 * INSERT or UPDATE from Id, optionally saving the PolaWlasne values afterwards. Kreacja creates
 * the table with its foreign keys. PierwszaWartosc and PierwszaWartoscBezFormtu turn the first
 * active field of the linked KartaPomiarowa into display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using adBaza;
using System.Data.SqlClient;
using tordeTo;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Each navigation property pairs a public *_Id with a private setter and a private cache
    /// field. The id is the source of truth, and the cache is filled on first read or by the
    /// setter.
    /// </summary>
    public class Pomiar
    {
        //Pola prywatne

        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Passed through unchanged, together with bazaKadry, to lazily loaded entities and to
        /// PolaWlasneObiektu; no method here queries either handle directly.
        /// </summary>
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// The cache fields hold null until the first read with a nonzero id. If a load leaves a
        /// field null, the next read tries the load again.
        /// </summary>
        private Przydział przydzial;
        private Pracownik raportujacy;
        private Stanowisko stanowisko;
        private StacjaRobocza stacjaRobocza;
        private KartaPomiarowa kartaPomiarowa;
        /// <summary>
        /// Cached custom-field values; filled by the PolaWlasne getter, which never leaves it null
        /// after a read.
        /// </summary>
        private PolaWlasneObiektu polaWlasne;

        #region Buffor

        /// <summary>
        /// When set, lazy getters ask this buffer instead of running SQL. EncjaZRow never sets it,
        /// so instances from Wczytaj or Wczytaj_Wszystkie query per relation unless the caller
        /// assigns one, as WczytajPomiaryPrzydzialu does.
        /// </summary>
        public _Buffor Buffor { get; set; }

        #endregion

        #region Konstruktory

        /// <summary>
        /// No ids are set here, so every *_Id starts at 0 and every navigation property returns
        /// null until assigned or read from a row; Id 0 makes the first Zapisz an INSERT.
        /// </summary>
        public Pomiar(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }

        #endregion

        #region Pola

        /// <summary>
        /// 0 means not yet stored: Zapisz inserts and then copies the identity value back here, and
        /// the PolaWlasne getter only looks up stored values when this is above 0.
        /// </summary>
        public int Id { get; set; }
        public Boolean Aktywny { get; set; }
        public StatusPomiaru StatusPomiaru { get; set; }
        public RodzajPomiaru RodzajPomiaru { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public String Uwagi { get; set; }

        #endregion

        #region Encje

        /// <summary>
        /// Private setter: the id changes only through the Przydzial setter below or through
        /// EncjaZRow.
        /// </summary>
        public int Przydzial_Id { get; private set; }
        public Przydział Przydzial
        {
            get
            {
                // Id 0 means no relation, so null is returned without touching the cache or the
                // database.
                if (this.Przydzial_Id == 0) 
                    return null;
                else 
                {
                    if (this.przydzial == null)
                    {
                        // The buffer path is preferred; without one, each Pomiar issues its own
                        // single-row query.
                        if (this.Buffor == null)
                            Przydział.Wczytaj(out this.przydzial, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Przydzial_Id, false);
                        else
                            this.przydzial = this.Buffor.GetPrzydzial(this.Przydzial_Id);
                    }

                    return this.przydzial;
                }
            }

            set
            {
                // Setting the object also rewrites the id, so the two never disagree; assigning
                // null clears both, and later reads return null.
                this.przydzial = value;
                this.Przydzial_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Same lazy pattern as Przydzial_Id, for the reporting Pracownik.
        /// </summary>
        public int Raportujacy_Id { get; private set; }
        public Pracownik Raportujacy
        {
            get
            {
                if (this.Raportujacy_Id == 0) 
                    return null;
                else
                {
                    // A null cache with a nonzero id triggers the load through the buffer or
                    // Pracownik.Wczytaj.
                    if (this.raportujacy == null)
                    {
                        if (this.Buffor == null)
                            Pracownik.Wczytaj(out this.raportujacy, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Raportujacy_Id, false);
                        else
                            this.raportujacy = this.Buffor.GetPracownik(this.Raportujacy_Id);
                    }

                    return this.raportujacy;
                }
            }

            set
            {
                // Keeps Raportujacy_Id in step with the assigned object; null resets the id to 0.
                this.raportujacy = value;
                this.Raportujacy_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Same lazy pattern, for the Stanowisko relation.
        /// </summary>
        public int Stanowisko_Id { get; private set; }
        /// <summary>
        /// Declared virtual, so a subclass can change how the workstation is resolved; Zapisz reads
        /// it through this.Stanowisko and therefore uses any override.
        /// </summary>
        public virtual Stanowisko Stanowisko
        {
            get
            {
                if (this.Stanowisko_Id == 0) 
                    return null;
                else
                {
                    if (this.stanowisko == null)
                    {
                        if (this.Buffor == null)
                            Stanowisko.Wczytaj(out this.stanowisko, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Stanowisko_Id, false);
                        else
                            this.stanowisko = this.Buffor.GetStanowisko(this.Stanowisko_Id);
                    }

                    return this.stanowisko;
                }
            }

            set
            {
                // Keeps Stanowisko_Id in step with the assigned object; null resets the id to 0.
                this.stanowisko = value;
                this.Stanowisko_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Same lazy pattern, for the StacjaRobocza relation.
        /// </summary>
        public int StacjaRobocza_Id { get; private set; }
        public StacjaRobocza StacjaRobocza
        {
            get
            {
                if (this.StacjaRobocza_Id == 0) 
                    return null;
                else
                {
                    if (this.stacjaRobocza == null)
                    {
                        if (this.Buffor == null)
                            StacjaRobocza.Wczytaj(out this.stacjaRobocza, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.StacjaRobocza_Id, false);
                        else
                            this.stacjaRobocza = this.Buffor.GetStacjaRobocza(this.StacjaRobocza_Id);
                    }

                    return this.stacjaRobocza;
                }
            }

            set
            {
                // Keeps StacjaRobocza_Id in step with the assigned object; null resets the id to
                // 0.
                this.stacjaRobocza = value;
                this.StacjaRobocza_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Same lazy pattern, for the KartaPomiarowa whose DefinicjaPol drives PierwszaWartosc.
        /// </summary>
        public int KartaPomiarowa_Id { get; private set; }
        public KartaPomiarowa KartaPomiarowa
        {
            get
            {
                if (this.KartaPomiarowa_Id == 0) 
                    return null;
                else
                {
                    if (this.kartaPomiarowa == null)
                    {
                        if (this.Buffor == null)
                            KartaPomiarowa.Wczytaj(out this.kartaPomiarowa, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.KartaPomiarowa_Id, false);
                        else
                            this.kartaPomiarowa = this.Buffor.GetKartaPomiarowa(this.KartaPomiarowa_Id);
                    }

                    return this.kartaPomiarowa;
                }
            }

            set
            {
                // Keeps KartaPomiarowa_Id in step with the assigned object; null resets the id to
                // 0.
                this.kartaPomiarowa = value;
                this.KartaPomiarowa_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// The getter always yields an object: a stored one when found, otherwise a new in-memory
        /// one tagged with this Id and TypObiektuEncji.KartaPomiarowa.
        /// </summary>
        public PolaWlasneObiektu PolaWlasne
        {
            get
            {
                if (this.polaWlasne == null)
                {
                    // Only a stored Pomiar can have saved values, so the lookup runs only for Id
                    // above 0.
                    if (this.Id > 0)
                    {
                        #region Wczytaj z puli (Buffor / SQL)

                        if (this.Buffor == null)
                        {
                            // The lookup key is the pair (TypObiektuEncji.KartaPomiarowa,
                            // this.Id); the save path writes the same pair, so a round trip finds
                            // the same record.
                            PolaWlasneObiektu.Wczytaj_WgTypObiektId(out this.polaWlasne, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, TypObiektuEncji.KartaPomiarowa, this.Id);
                        }
                        else
                        {
                            this.polaWlasne = this.Buffor.GetPolaWlasne(TypObiektuEncji.KartaPomiarowa, this.Id);
                        }

                        #endregion

                        #region W przypadku braku obiektu - stwórz

                        // Nothing stored yet: create an empty object bound to this Id so a later
                        // cascaded Zapisz can insert it.
                        if (this.polaWlasne == null)
                        {
                            this.polaWlasne = new PolaWlasneObiektu(this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Buffor);

                            this.polaWlasne.Obiekt_Id = this.Id;
                            this.polaWlasne.TypObiektu = TypObiektuEncji.KartaPomiarowa;
                        }

                        #endregion
                    }
                    else
                    {
                        #region Stwórz nowy

                        // Unsaved Pomiar: Obiekt_Id is 0 here, and Zapisz overwrites it with the
                        // new identity before the cascaded save.
                        this.polaWlasne = new PolaWlasneObiektu(this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Buffor);

                        this.polaWlasne.Obiekt_Id = this.Id;
                        this.polaWlasne.TypObiektu = TypObiektuEncji.KartaPomiarowa;

                        #endregion
                    }
                }

                return this.polaWlasne;
            }

            private set
            {
                this.polaWlasne = value;
            }
        }

        #endregion

        #region Operacje zbiorowe

        /// <summary>
        /// Reading PolaWlasne here may trigger the lookup or creation above. The recalculation
        /// receives this Pomiar as its context together with the odswiez and serie flags.
        /// </summary>
        public void PrzeliczPolaWlasne(PolaWlasne _polaWlasne, Boolean odswiez, Boolean serie)
        {
            if (this.PolaWlasne != null)
                this.PolaWlasne.PrzeliczWartosci(_polaWlasne, this, odswiez, serie);
        }

        #endregion

        #region Metody zbiorowe statyczne

        /// <summary>
        /// The prefix is put in front of every column name, so the same mapper can read prefixed
        /// columns; for example, prefix "P_" reads "P_Id". Ids go straight into the private
        /// setters, so related objects load lazily later, and no Buffor is attached.
        /// </summary>
        private static Pomiar EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, String prefix = "")
        {
            Pomiar encja = new Pomiar(bazaProdukcji, bazaMagazyn, bazaKadry);
            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Aktywny = dr[prefix + "Aktywny"].NaBoolean2();
            // The stored int is cast to the enum without a range check, so a number with no named
            // member still produces a value.
            encja.StatusPomiaru = (StatusPomiaru)dr[prefix + "StatusPomiaru"].NaInt2();
            encja.RodzajPomiaru = (RodzajPomiaru)dr[prefix + "RodzajPomiaru"].NaInt2();
            encja.DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDate2();
            encja.Uwagi = dr[prefix + "Uwagi"].NaString2();
            // Only the ids are copied; the cache fields stay null until the matching property is
            // read.
            encja.Przydzial_Id = dr[prefix + "Przydzial_Id"].NaInt2();
            encja.Raportujacy_Id = dr[prefix + "Raportujacy_Id"].NaInt2();
            encja.Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2();
            encja.StacjaRobocza_Id = dr[prefix + "StacjaRobocza_Id"].NaInt2();
            encja.KartaPomiarowa_Id = dr[prefix + "KartaPomiarowa_Id"].NaInt2();
            return encja;
        }

        /// <summary>
        /// Saves through _bazaProdukcji when given, otherwise through the instance connection.
        /// Returns false on a failed transaction or any exception, and true only if the row (and,
        /// with zapis_kaskadowy, the PolaWlasne) was written.
        /// </summary>
        public Boolean Zapisz(BazaProdukcji _bazaProdukcji = null, Boolean zapis_kaskadowy = false)
        {
            #region INSERT

            // Id 0 selects INSERT; any other value updates the row with that Id.
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();

                    // The foreign-key parameters read the navigation getters, which may load
                    // objects. Whenever a getter returns null, DBNull.Value is written, including
                    // a nonzero id whose load yields null. The insert passes true as the last
                    // Zapytanie argument and reads odp.id afterwards.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new Zapytanie[]
                        {
                            new Zapytanie(
                                "INSERT INTO _produkcjaGT_Pomiar (" +
                                    "Aktywny" +
                                    ",StatusPomiaru" +
                                    ",RodzajPomiaru" +
                                    ",DataUtworzenia" +
                                    ",Uwagi" +
                                    ",Przydzial_Id" +
                                    ",Raportujacy_Id" +
                                    ",Stanowisko_Id" +
                                    ",StacjaRobocza_Id" +
                                    ",KartaPomiarowa_Id" +
                            ") VALUES (" +
                                    "@Aktywny" +
                                    ",@StatusPomiaru" +
                                    ",@RodzajPomiaru" +
                                    ",@DataUtworzenia" +
                                    ",@Uwagi" +
                                    ",@Przydzial_Id" +
                                    ",@Raportujacy_Id" +
                                    ",@Stanowisko_Id" +
                                    ",@StacjaRobocza_Id" +
                                    ",@KartaPomiarowa_Id" +
                            ")",
                                new SqlParameter[] 
                            {
                                new SqlParameter("@Aktywny", Aktywny),
                                new SqlParameter("@StatusPomiaru", (int)this.StatusPomiaru),
                                new SqlParameter("@RodzajPomiaru", (int)this.RodzajPomiaru),
                                new SqlParameter("@DataUtworzenia", DataUtworzenia),
                                new SqlParameter("@Uwagi", Uwagi),
                                new SqlParameter("@Przydzial_Id", Przydzial == null ? DBNull.Value : (object)Przydzial.Id),
                                new SqlParameter("@Raportujacy_Id", Raportujacy == null ? DBNull.Value : (object)Raportujacy.Id),
                                new SqlParameter("@Stanowisko_Id", this.Stanowisko == null ? DBNull.Value : (object)this.Stanowisko.Id),
                                new SqlParameter("@StacjaRobocza_Id", this.StacjaRobocza == null ? DBNull.Value : (object)this.StacjaRobocza.Id),
                                new SqlParameter("@KartaPomiarowa_Id", this.KartaPomiarowa == null ? DBNull.Value : (object)this.KartaPomiarowa.Id)
                            },
                                false,
                                true
                                )
                        },
                        IsolationLevel.Serializable,
                        "Produkcja",
                        odp
                        ))
                    {
                        // Storing the new identity makes the next Zapisz on this object an UPDATE
                        // instead of a second INSERT.
                        Id = odp.id;

                        #region Zapis kaskadowy

                        // The cascaded save runs in a separate call after the Pomiar transaction,
                        // so if it fails the Pomiar row stays committed and false is still
                        // returned.
                        if (zapis_kaskadowy)
                        {
                            // PolaWlasne may have been created while Id was 0, so it is rebound to
                            // the new identity before saving.
                            this.PolaWlasne.Obiekt_Id = this.Id;
                            if (!this.PolaWlasne.Zapisz((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji), true))
                                return false;

                            return true;
                        }

                        #endregion

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    // Any exception, including one from a lazy load inside the parameter list,
                    // becomes false; if it occurs before the identity is read, Id stays 0.
                    return false;
                }
            }

            #endregion

            #region UPDATE

            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();

                    // Same parameter rules as the insert, plus @Id for the WHERE clause; the last
                    // Zapytanie argument is false here and odp.id is not read.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new Zapytanie[]
                        {
                            new Zapytanie(
                                "UPDATE _produkcjaGT_Pomiar " +
                                "SET Aktywny = @Aktywny" +
                                    ",StatusPomiaru = @StatusPomiaru" +
                                    ",RodzajPomiaru = @RodzajPomiaru" +
                                    ",DataUtworzenia = @DataUtworzenia" +
                                    ",Uwagi = @Uwagi" +
                                    ",Przydzial_Id = @Przydzial_Id" +
                                    ",Raportujacy_Id = @Raportujacy_Id" +
                                    ",Stanowisko_Id = @Stanowisko_Id" +
                                    ",StacjaRobocza_Id = @StacjaRobocza_Id" +
                                    ",KartaPomiarowa_Id = @KartaPomiarowa_Id" +
                                " WHERE Id = @Id",
                                new SqlParameter[] 
                            {
                                new SqlParameter("@Id", Id),
                                new SqlParameter("@Aktywny", Aktywny),
                                new SqlParameter("@StatusPomiaru", (int)this.StatusPomiaru),
                                new SqlParameter("@RodzajPomiaru", (int)this.RodzajPomiaru),
                                new SqlParameter("@DataUtworzenia", DataUtworzenia),
                                new SqlParameter("@Uwagi", Uwagi),
                                new SqlParameter("@Przydzial_Id", Przydzial == null ? DBNull.Value : (object)Przydzial.Id),
                                new SqlParameter("@Raportujacy_Id", Raportujacy == null ? DBNull.Value : (object)Raportujacy.Id),
                                new SqlParameter("@Stanowisko_Id", this.Stanowisko == null ? DBNull.Value : (object)this.Stanowisko.Id),
                                new SqlParameter("@StacjaRobocza_Id", this.StacjaRobocza == null ? DBNull.Value : (object)this.StacjaRobocza.Id),
                                new SqlParameter("@KartaPomiarowa_Id", this.KartaPomiarowa == null ? DBNull.Value : (object)this.KartaPomiarowa.Id)
                            },
                                false,
                                false
                            )
                        },
                        IsolationLevel.Serializable,
                        "Produkcja",
                        odp
                        ))
                    {
                        #region Zapis kaskadowy

                        // Same cascade as after the insert; Obiekt_Id is set again in case
                        // PolaWlasne was built while Id was still 0.
                        if (zapis_kaskadowy)
                        {
                            this.PolaWlasne.Obiekt_Id = this.Id;
                            if (!this.PolaWlasne.Zapisz((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji), true))
                                return false;

                            return true;
                        }

                        #endregion

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }

            #endregion
        }

        /// <summary>
        /// Returns true with encja set only when exactly one row matches. A null table, zero or
        /// several rows, or any exception give false with encja null. The wczytywanie_kaskadowe
        /// block below has no body, so the flag does not change the result.
        /// </summary>
        public static Boolean Wczytaj(out Pomiar encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, Boolean wczytywanie_kaskadowe)
        {
            try
            {
                DataTable dane;

                // The using block disposes the DataTable after the row has been copied into the
                // entity.
                using (dane = bazaProdukcji.Baza.Zapytanie(
                                "SELECT * " +
                                "FROM _produkcjaGT_Pomiar " +
                                "WHERE Id = @id",
                            new SqlParameter[] { new SqlParameter("@id", id) },
                            10
                    ))
                {
                    if (dane != null)
                    {
                        // Id is the clustered primary key, so in practice the count is 0 or 1; 0
                        // means no such row.
                        if (dane.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dane.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");

                            #region Wczytywanie kaskadowe

                            if (wczytywanie_kaskadowe)
                            {
                            }

                            #endregion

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
        /// Maps every row without a filter. An empty table gives true with an empty array; only a
        /// null table or an exception gives false with encje null. No Buffor is attached to the
        /// results.
        /// </summary>
        public static Boolean Wczytaj_Wszystkie(out Pomiar[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                DataTable dane;

                using (dane = bazaProdukcji.Baza.Zapytanie(
                                "SELECT * " +
                                "FROM _produkcjaGT_Pomiar", (SqlParameter[])null,
                            10
                    ))
                {
                    if (dane != null)
                    {
                        // Rows are mapped in the order the DataTable returns them; no ORDER BY is
                        // sent, so that order is not guaranteed.
                        List<Pomiar> enc = new List<Pomiar>();
                        foreach (DataRow rowdata in dane.Rows)
                        {
                            Pomiar encja = EncjaZRow(rowdata, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            enc.Add(encja);
                        }
                        encje = enc.ToArray();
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
        /// Fills przydzial.Pomiary instead of returning an array, and attaches the assignment's
        /// buffer to each result. A null przydzial throws on przydzial.Id, which the catch turns
        /// into false.
        /// </summary>
        public static Boolean WczytajPomiaryPrzydzialu(Przydział przydzial, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                DataTable dane;

                using (dane = bazaProdukcji.Baza.Zapytanie(
                                "SELECT * " +
                                "FROM _produkcjaGT_Pomiar " +
                                "WHERE Przydzial_Id = @Przydzial_Id",
                            new SqlParameter[] { new SqlParameter("@Przydzial_Id", przydzial.Id) },
                            10
                    ))
                {
                    if (dane != null)
                    {
                        // The list is replaced, not appended to, so earlier items are dropped even
                        // when no rows match; on a null table or exception Pomiary is left as it
                        // was.
                        przydzial.Pomiary = new List<Pomiar>();
                        foreach (DataRow rowdata in dane.Rows)
                        {
                            Pomiar encja = EncjaZRow(rowdata, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            przydzial.Pomiary.Add(encja);
                            // Sharing the assignment's buffer lets these Pomiar objects resolve
                            // relations from memory instead of one query per relation.
                            encja.Buffor = przydzial.Buffor;
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes by Id only, with no delete of the stored PolaWlasne record. Returns true when
        /// Zapytanie hands back a non-null table, and false on null or any exception.
        /// </summary>
        public static Boolean Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                DataTable dane;

                using (dane = bazaProdukcji.Baza.Zapytanie(
                                "DELETE FROM _produkcjaGT_Pomiar " +
                                "WHERE Id = @id",
                            new SqlParameter[] { new SqlParameter("@id", id) },
                            10
                    ))
                {
                    if (dane != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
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
        /// Runs one batch that creates the table with an IDENTITY(1,1) clustered key and adds five
        /// WITH CHECK foreign keys. The referenced _produkcjaGT_Przydzial, _produkcjaGT_Pracownik,
        /// _produkcjaGT_Stanowisko, _produkcjaGT_StacjaRobocza and _produkcjaGT_KartaPomiarowa
        /// tables must already exist. If the table exists or a reference is missing, the batch
        /// fails and false is returned.
        /// </summary>
        public static Boolean Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                if (SQL.Transakcja(
                    new Zapytanie[] 
                    {
                        new Zapytanie(
                        "CREATE TABLE [dbo].[_produkcjaGT_Pomiar](" +
	                    "[Id] [int] IDENTITY(1,1) NOT NULL," +
                        "[Aktywny] [bit] NOT NULL," +
                        "[StatusPomiaru] [int] NOT NULL," +
                        "[RodzajPomiaru] [int] NOT NULL," +
                        "[DataUtworzenia] [datetime] NOT NULL," +
                        "[Uwagi] [nvarchar](max) NULL," +
                        "[Przydzial_Id] [int] NULL," +
                        "[Raportujacy_Id] [int] NULL," +
                        "[Stanowisko_Id] [int] NULL," +
                        "[StacjaRobocza_Id] [int] NULL," +
	                    "[KartaPomiarowa_Id] [int] NULL," +
                         "CONSTRAINT [PK_dbo._produkcjaGT_Pomiar] PRIMARY KEY CLUSTERED (" +
	                    "[Id] ASC" +
                        ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
                        ") ON [PRIMARY] " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Pomiar_dbo.Przydzial_Przydzial_Id] FOREIGN KEY([Przydzial_Id]) " +
                        "REFERENCES [dbo].[_produkcjaGT_Przydzial] ([Id]) " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar] CHECK CONSTRAINT [FK_dbo.Pomiar_dbo.Przydzial_Przydzial_Id] " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Pomiar_dbo.Pracownik_Raportujacy_Id] FOREIGN KEY([Raportujacy_Id]) " +
                        "REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id]) " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar] CHECK CONSTRAINT [FK_dbo.Pomiar_dbo.Pracownik_Raportujacy_Id] " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Pomiar_dbo.Stanowisko_Stanowisko_Id] FOREIGN KEY([Stanowisko_Id]) " +
                        "REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id]) " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar] CHECK CONSTRAINT [FK_dbo.Pomiar_dbo.Stanowisko_Stanowisko_Id] " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Pomiar_dbo.StacjaRobocza_StacjaRobocza_Id] FOREIGN KEY([StacjaRobocza_Id]) " +
                        "REFERENCES [dbo].[_produkcjaGT_StacjaRobocza] ([Id]) " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Pomiar_dbo.StacjaRobocza_StacjaRobocza_Id] " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Pomiar_dbo.KartaPomiarowa_KartaPomiarowa_Id] FOREIGN KEY([KartaPomiarowa_Id]) " +
                        "REFERENCES [dbo].[_produkcjaGT_KartaPomiarowa] ([Id]) " +

                        "ALTER TABLE [dbo].[_produkcjaGT_Pomiar] CHECK CONSTRAINT [FK_dbo.Pomiar_dbo.KartaPomiarowa_KartaPomiarowa_Id]" +

                        "", new SqlParameter[0],
                        false,
                        false
                        )
                    },
                    IsolationLevel.Serializable,
                    "Produkcja",
                    odp
                    ))
                {
                    // The batch ran inside one Serializable transaction, so on success the table
                    // and all five constraints exist together.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Takes the active field with the lowest Kolejnosc from the card's definition, finds the
        /// value with the same Index in PolaWlasne, and formats it by field kind. Nothing here is
        /// caught: a null KartaPomiarowa, no active field, or no value with that Index all throw. A
        /// kind outside the four groups below, or a missing value, leaves "".
        /// </summary>
        public String PierwszaWartosc()
        {
            // A checkbox counts as ticked only when its stored number equals 1; for example 1
            // gives "True", while 0 or 2 give "False".
            int i = 1;
            String wartosc = "";
            // Where several active fields share the lowest Kolejnosc, OrderBy is stable and keeps
            // the first of them in Pola order.
            PoleWlasne poleOpisowePierwsze = this.KartaPomiarowa.DefinicjaPol.Pola.Where(p => p.Aktywne == true).OrderBy(p => p.Kolejnosc).First();

            if (poleOpisowePierwsze.Rodzaj == RodzajPola.Haczyk && this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscN.HasValue)
                wartosc = (this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscN == i).ToString();
            if ((poleOpisowePierwsze.Rodzaj == RodzajPola.Tekst || poleOpisowePierwsze.Rodzaj == RodzajPola.WynikSQL_Tekst || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikSQL_Tekst || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikPGT_Tekst) && this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscS != null)
                wartosc = this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscS;
            // Dates are written with the DataPL extension, in the same way in both display
            // methods.
            if ((poleOpisowePierwsze.Rodzaj == RodzajPola.Data || poleOpisowePierwsze.Rodzaj == RodzajPola.WynikSQL_Data || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikSQL_Data || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikPGT_Data) && this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscD.HasValue)
                wartosc = this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscD.Value.DataPL();
            // Numbers go through ValueNaProcent2 first, then use the field's own format string.
            // For example, 25 with format "0%" becomes 0.25, which ToString("0%") prints as "25%".
            if ((poleOpisowePierwsze.Rodzaj == RodzajPola.Liczba || poleOpisowePierwsze.Rodzaj == RodzajPola.WynikSQL_Liczba || poleOpisowePierwsze.Rodzaj == RodzajPola.WynikMath_Liczba || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikSQL_Liczba || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikPGT_Liczba) && this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscN.HasValue)
                wartosc = (ValueNaProcent2(this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscN.Value, poleOpisowePierwsze.Format)).ToString(poleOpisowePierwsze.Format);

            return wartosc;
        }

        /// <summary>
        /// Same selection and rules as PierwszaWartosc, except that numbers are printed without the
        /// field's format string.
        /// </summary>
        public String PierwszaWartoscBezFormtu()
        {
            int i = 1;
            String wartosc = "";
            PoleWlasne poleOpisowePierwsze = this.KartaPomiarowa.DefinicjaPol.Pola.Where(p => p.Aktywne == true).OrderBy(p => p.Kolejnosc).First();

            if (poleOpisowePierwsze.Rodzaj == RodzajPola.Haczyk && this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscN.HasValue)
                wartosc = (this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscN == i).ToString();
            if ((poleOpisowePierwsze.Rodzaj == RodzajPola.Tekst || poleOpisowePierwsze.Rodzaj == RodzajPola.WynikSQL_Tekst || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikSQL_Tekst || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikPGT_Tekst) && this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscS != null)
                wartosc = this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscS;
            if ((poleOpisowePierwsze.Rodzaj == RodzajPola.Data || poleOpisowePierwsze.Rodzaj == RodzajPola.WynikSQL_Data || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikSQL_Data || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikPGT_Data) && this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscD.HasValue)
                wartosc = this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscD.Value.DataPL();
            // The percent division still applies but no format is used, so 25 with format "0%"
            // becomes "0.25", with the current culture's decimal separator.
            if ((poleOpisowePierwsze.Rodzaj == RodzajPola.Liczba || poleOpisowePierwsze.Rodzaj == RodzajPola.WynikSQL_Liczba || poleOpisowePierwsze.Rodzaj == RodzajPola.WynikMath_Liczba || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikSQL_Liczba || poleOpisowePierwsze.Rodzaj == RodzajPola.SlownikPGT_Liczba) && this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscN.HasValue)
                wartosc = (ValueNaProcent2(this.PolaWlasne.Pola.First(p => p.Index == poleOpisowePierwsze.Index).WartoscN.Value, poleOpisowePierwsze.Format)).ToString();

            return wartosc;
        }

        /// <summary>
        /// The .NET "%" format specifier multiplies by 100, so values whose format contains "%" are
        /// divided by 100 first to print as stored; 12.5 with "0.0%" gives 0.125, shown as "12.5%".
        /// A null format throws at Contains.
        /// </summary>
        private decimal ValueNaProcent2(decimal val, string format)
        {
            if (format.Contains("%"))
            {
                return val / 100;
            }

            return val;
        }
    }
}
