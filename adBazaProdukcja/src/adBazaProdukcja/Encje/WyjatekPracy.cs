/*
 * Maps rows of the _produkcjaGT_WyjatekPracy table to a work-day entity that extends DzienPracy
 * with an active flag, a description, a target date and links to a schedule and to a
 * KalendarzWyjatekGT_Id value. The three load methods all build their objects through EncjaZRow.
 * Zapisz writes an object back with an INSERT or an UPDATE, chosen by its Id, and Kreacja creates
 * the table. Work hours are kept as whole minutes in int columns and as TimeSpan values in memory.
 * The schedule link is held twice, as an object and as an id, and the HarmonogramPracy setter
 * keeps the two in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
using adBaza;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Id, DzienPracujacy, PracaOd, PracaDo and the bazaProdukcji database used by Zapisz are not
    /// declared here, so they come from DzienPracy. This class adds the columns that only the
    /// exception table has.
    /// </summary>
    public class WyjatekPracy : DzienPracy
    {
        #region Konstruktory
        /// <summary>
        /// The optional _Buffor is handed straight to the base constructor and is not used anywhere
        /// else in this class.
        /// </summary>
        public WyjatekPracy(BazaProdukcji bazaProdukcji, _Buffor _buffor = null) : base(bazaProdukcji, _buffor)
        {

        }
        #endregion
        #region Wlasciwosci
        /// <summary>
        /// Saved and loaded like any other column, but no query in this class filters on it.
        /// </summary>
        public bool Aktywny { get; set; }
        /// <summary>
        /// Maps to a nullable nvarchar(max) column.
        /// </summary>
        public string Opis { get; set; }
        private int _HarmonogramPracy_Id;
        /// <summary>
        /// Zero means no schedule is linked, and the UPDATE in Zapisz writes 0 as a NULL column
        /// value.
        /// </summary>
        public int HarmonogramPracy_Id
        {
            get
            {
                return _HarmonogramPracy_Id;
            }
            // This is set only through the HarmonogramPracy setter or when mapping a row.
            private set
            {
                _HarmonogramPracy_Id = value;
            }
        }
        private HarmonogramPracy harmonogramPracy;
        public HarmonogramPracy HarmonogramPracy
        {
            get
            {
                return harmonogramPracy;
            }
            set
            {
                // The id is kept in step with the object so both always describe the same
                // schedule. Clearing the object resets the id to 0.
                harmonogramPracy = value;
                if (value == null)
                    _HarmonogramPracy_Id = 0;
                else
                    _HarmonogramPracy_Id = value.Id;
            }
        }
        /// <summary>
        /// The column is a NOT NULL int, so an unset value is written as 0 rather than NULL.
        /// </summary>
        public int KalendarzWyjatekGT_Id { get; set; }
        /// <summary>
        /// Stored in a datetime column and read back through NaDate2.
        /// </summary>
        public DateTime NaDzien { get; set; }
        #endregion
        #region Metody statyczne
        /// <summary>
        /// The prefix lets the same mapping read columns aliased with a prefix, for example in a
        /// joined query.
        /// </summary>
        private static WyjatekPracy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            // Only the schedule id is filled in here, so the HarmonogramPracy object stays null
            // until WczytajWyjatkiHarmonogramu sets it. Minute counts become TimeSpan values: a
            // PracaOd of 450 becomes 07:30:00, and a count above 1440 gives a span longer than one
            // day.
            return new WyjatekPracy(bazaProdukcji)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Aktywny = dr[prefix + "Aktywny"].NaBoolean2(),
                Opis = dr[prefix + "Opis"].NaString2(),
                DzienPracujacy = dr[prefix + "DzienPracujacy"].NaBoolean2(),
                PracaOd = new TimeSpan(0,dr[prefix + "PracaOd"].NaInt2(),0),
                PracaDo = new TimeSpan(0,dr[prefix + "PracaDo"].NaInt2(),0),
                HarmonogramPracy_Id = dr[prefix + "HarmonogramPracy_Id"].NaInt2(),
                KalendarzWyjatekGT_Id = dr[prefix + "KalendarzWyjatekGT_Id"].NaInt2(),
                NaDzien = dr[prefix + "NaDzien"].NaDate2(),
            };
        }
        #endregion
        #region Metody dostepu do bazy
        #region Zapis
        /// <summary>
        /// When _bazaProdukcji is given, it is used for this call instead of the database the
        /// entity was built with. Every exception in either branch is caught and reported as false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // An Id of 0 marks a row not yet in the database, which gets an INSERT. Any other Id
            // gets an UPDATE of that row.
            if (Id == 0)
            {
                try
                {
                    Odpowiedz _o = new Odpowiedz();
                    // Minutes are cut to whole numbers, so a PracaOd of 07:30:45 is stored as 450
                    // and reads back as 07:30:00. On insert the schedule link comes only from the
                    // HarmonogramPracy object, and with no object the column gets NULL.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"INSERT INTO _produkcjaGT_WyjatekPracy (
                                    Aktywny
                                    ,Opis
                                    ,DzienPracujacy
                                    ,PracaOd
                                    ,PracaDo
                                    ,HarmonogramPracy_Id
                                    ,NaDzien
                                    ,KalendarzWyjatekGT_Id
                            ) VALUES (
                                    @Aktywny
                                    ,@Opis
                                    ,@DzienPracujacy
                                    ,@PracaOd
                                    ,@PracaDo
                                    ,@HarmonogramPracy_Id
                                    ,@NaDzien
                                    ,@KalendarzWyjatekGT_Id
                            )", new SqlParameter[] {
                        new SqlParameter("@Aktywny", Aktywny),
                        new SqlParameter("@Opis", Opis),
                        new SqlParameter("@DzienPracujacy", DzienPracujacy),
                        new SqlParameter("@PracaOd", (int)PracaOd.TotalMinutes),
                        new SqlParameter("@PracaDo", (int)PracaDo.TotalMinutes),
                        new SqlParameter("@HarmonogramPracy_Id", HarmonogramPracy == null ? DBNull.Value : (object)HarmonogramPracy.Id),
                        new SqlParameter("@NaDzien", NaDzien),
                        new SqlParameter("@KalendarzWyjatekGT_Id", KalendarzWyjatekGT_Id),
                    }, false, true) }, IsolationLevel.Serializable, "Produkcja", _o))
                    {
                        // The new identity value comes back through the response object. It
                        // becomes this entity's Id, so the next save runs an UPDATE.
                        this.Id = _o.id;
                        return true;
                    }
                    // The transaction reported failure and Id is still 0, so calling Zapisz again
                    // runs the INSERT again.
                    return false;
                }
                catch
                {
                    // An exception also leaves Id at 0.
                    return false;
                }
            }
            else
            {
                try
                {
                    Odpowiedz _o = new Odpowiedz();
                    // For the schedule column, the linked object's Id comes first, then the stored
                    // HarmonogramPracy_Id, and an id of 0 is written as NULL. For example, an
                    // entity loaded by Wczytaj with HarmonogramPracy_Id 5 and no object keeps 5.
                    // An entity whose object was set to null has an id of 0, so its column gets
                    // NULL.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_WyjatekPracy
                                SET Aktywny = @Aktywny
                                    ,Opis = @Opis
                                    ,DzienPracujacy = @DzienPracujacy
                                    ,PracaOd = @PracaOd
                                    ,PracaDo = @PracaDo
                                    ,HarmonogramPracy_Id = @HarmonogramPracy_Id
                                    ,NaDzien = @NaDzien
                                    ,KalendarzWyjatekGT_Id = @KalendarzWyjatekGT_Id
                                WHERE Id = @Id", new SqlParameter[] {
                        new SqlParameter("@Id", Id),
                        new SqlParameter("@Aktywny", Aktywny),
                        new SqlParameter("@Opis", Opis),
                        new SqlParameter("@DzienPracujacy", DzienPracujacy),
                        new SqlParameter("@PracaOd", (int)PracaOd.TotalMinutes),
                        new SqlParameter("@PracaDo", (int)PracaDo.TotalMinutes),
                        new SqlParameter("@HarmonogramPracy_Id", HarmonogramPracy != null ? (object)HarmonogramPracy.Id : HarmonogramPracy_Id == 0 ? DBNull.Value : (object)HarmonogramPracy_Id),
                        new SqlParameter("@NaDzien", NaDzien),
                        new SqlParameter("@KalendarzWyjatekGT_Id", KalendarzWyjatekGT_Id),
                        }, false, false) }, IsolationLevel.Serializable, "Produkcja", _o))
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }
        #endregion
        #region Wczytanie
        /// <summary>
        /// Reads one row by primary key. On every failure path, exceptions included, encja is set
        /// to null before false is returned, so callers can test either the result or the out
        /// value.
        /// </summary>
        public static bool Wczytaj(out WyjatekPracy encja, BazaProdukcji bazaProdukcji, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_WyjatekPracy
                        WHERE Id = @id",
                        new SqlParameter[] {
                            new SqlParameter("@id", id) },
                        10))
                {
                    // A null DataTable from Zapytanie is treated as a failed read.
                    if (dt != null)
                    {
                        // Exactly one row is required. Zero rows returns false with a null entity.
                        if (dt.Rows.Count == 1)
                        {
                            encja = WyjatekPracy.EncjaZRow(dt.Rows[0], bazaProdukcji);
                            return true;
                        }
                        // More than one row also ends here, even though Id is the table's primary
                        // key.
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
        /// Loads every row of the table, whether active or not, with no filter on schedule. Each
        /// entity gets only the schedule id, not the schedule object.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out WyjatekPracy[] encje, BazaProdukcji bazaProdukcji)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_WyjatekPracy", null,	10))
                {
                    if (dt != null)
                    {
                        // An empty table still returns true, with an empty array. Only a null
                        // result returns false.
                        List<WyjatekPracy> _encje = new List<WyjatekPracy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            WyjatekPracy _ch = WyjatekPracy.EncjaZRow(dr, bazaProdukcji);
                            _encje.Add(_ch);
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
        /// Fills harmonogram.WyjatkiPracy with the exceptions whose HarmonogramPracy_Id equals the
        /// schedule's Id, and links each one back to that schedule. A null harmonogram throws
        /// inside the try and returns false.
        /// </summary>
        public static bool WczytajWyjatkiHarmonogramu(HarmonogramPracy harmonogram,BazaProdukcji bazaProdukcji)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_WyjatekPracy WHERE HarmonogramPracy_Id = @HarmonogramPracy_Id",
                        new SqlParameter[] {
                            new SqlParameter("@HarmonogramPracy_Id",harmonogram.Id)}, 10))
                {
                    if (dt != null)
                    {
                        // The schedule's list is replaced only after the query returns. On a
                        // failed query the previous list is left as it was.
                        harmonogram.WyjatkiPracy = new List<WyjatekPracy>();
                        // If EncjaZRow throws partway through, the catch returns false and the
                        // schedule keeps a new list that is only partly filled.
                        foreach (DataRow dr in dt.Rows)
                        {
                            WyjatekPracy _ch = WyjatekPracy.EncjaZRow(dr, bazaProdukcji);
                            harmonogram.WyjatkiPracy.Add(_ch);
                            // The back-reference also sets HarmonogramPracy_Id, so a later Zapisz
                            // keeps the schedule link in the row.
                            _ch.HarmonogramPracy = harmonogram;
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
        #endregion
        #region Kreacja
        /// <summary>
        /// Creates the table on the MSSQL connection passed in, not through a BazaProdukcji.
        /// PracaOd and PracaDo are int columns holding whole minutes, which matches the conversions
        /// in Zapisz and EncjaZRow. HarmonogramPracy_Id is the only nullable link column, so a
        /// missing schedule can be stored.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                // Transakcja takes this response object, but Kreacja never reads it.
                Odpowiedz _o = new Odpowiedz();
                // The foreign key needs _produkcjaGT_HarmonogramPracy to exist first. Running this
                // on a database that already has the table fails the transaction and returns
                // false.
                if (SQL.Transakcja(new Zapytanie[] { new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_WyjatekPracy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Aktywny] [bit] NOT NULL,
                            [Opis] [nvarchar](max) NULL,
	                        [DzienPracujacy] [bit] NOT NULL,
	                        [PracaOd] [int] NOT NULL,
	                        [PracaDo] [int] NOT NULL,
                            [HarmonogramPracy_Id] [int] NULL,
                            [NaDzien] [datetime] NOT NULL,
                            [KalendarzWyjatekGT_Id] [int] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_WyjatekPracy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_WyjatekPracy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.WyjatekPracy_dbo.HarmonogramPracy_HarmonogramPracy_Id] FOREIGN KEY([HarmonogramPracy_Id])
                        REFERENCES [dbo].[_produkcjaGT_HarmonogramPracy] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_WyjatekPracy] CHECK CONSTRAINT [FK_dbo.WyjatekPracy_dbo.HarmonogramPracy_HarmonogramPracy_Id]", new SqlParameter[0], false, false) 
                        }, IsolationLevel.Serializable, "Produkcja", _o))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #endregion
        #region Metody
        public override string ToString()
        {
            // The Id is put in front so entries for the same day stay distinguishable.
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
        #endregion
    }
}
