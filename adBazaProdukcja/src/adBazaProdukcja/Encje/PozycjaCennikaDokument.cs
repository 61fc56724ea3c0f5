/*
 * Maps rows of the _produkcjaGT_PozycjaCennikaDokument table, which links a price-list entry to a
 * document id, to PozycjaCennikaDokument objects and writes them back. Zapisz inserts when Id is 0
 * and updates otherwise, in each case as a serializable transaction on the Baza of either a
 * passed-in BazaProdukcji or the one given to the constructor. WczytajDokumentyPozycjiCennika
 * rebuilds a PozycjaCennika's Dokumenty list from a query, Kreacja creates the table, and Usun
 * deletes one row by Id. Each of these database methods catches any exception and returns false
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using adBaza;
using adWspolne;
using System.Data;

namespace adBazaProdukcja.Encje
{
    public class PozycjaCennikaDokument
    {
        /// <summary>
        /// Default connection for Zapisz. It is used whenever the caller passes no BazaProdukcji of
        /// its own.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private PozycjaCennika pozycjaCennika;

        public _Buffor Buffor { get; set; }
        
        public PozycjaCennikaDokument(BazaProdukcji _bazaProdukcji, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
        }

        #region Pola

        public int Id { get; set; }
        
        public int PozycjaCennika_Id { get; private set; }

        /// <summary>
        /// Setting this reference also sets PozycjaCennika_Id, so the two stay in step: assigning
        /// null gives 0, and assigning an entry with Id 7 gives 7.
        /// </summary>
        public PozycjaCennika PozycjaCennika
        {
            get
            {
                return pozycjaCennika;
            }
            set
            {
                pozycjaCennika = value;
                if (value == null) PozycjaCennika_Id = 0;
                else PozycjaCennika_Id = value.Id;
            }
        }
        public int Dokument_Id { get; set; }
    

        #endregion

        /// <summary>
        /// Builds an entity from one row with no PozycjaCennika reference and no Buffor. The caller
        /// must attach these afterwards. The prefix is put before each column name, so prefix "P"
        /// reads columns "PId", "PPozycjaCennika_Id" and "PDokument_Id".
        /// </summary>
        private static PozycjaCennikaDokument EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            PozycjaCennikaDokument encja = new PozycjaCennikaDokument(bazaProdukcji, null);

            encja.Id = dr[prefix + "Id"].NaInt2();
            // The private setter is reachable here because this is the same class. Only the id is
            // filled, and the reference stays null.
            encja.PozycjaCennika_Id = dr[prefix + "PozycjaCennika_Id"].NaInt2();
            encja.Dokument_Id = dr[prefix + "Dokument_Id"].NaInt2();

            return encja;
        }

        /// <summary>
        /// Id 0 marks an object that has never been saved, so Zapisz runs the INSERT branch. Any
        /// other Id runs an UPDATE of the row with that Id.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // The PozycjaCennika_Id parameter comes from the PozycjaCennika reference, not
                    // from the PozycjaCennika_Id property. If no reference is set, DBNull is sent.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(new Zapytanie[]
                            {
                                new Zapytanie(@"INSERT INTO _produkcjaGT_PozycjaCennikaDokument (
                                    PozycjaCennika_Id
                                    ,Dokument_Id
                            ) VALUES (
                                    @PozycjaCennika_Id
                                    ,@Dokument_Id
                            )",
                                    new SqlParameter[]
                                    {
                                        new SqlParameter("@PozycjaCennika_Id", PozycjaCennika == null ? DBNull.Value : (object) this.PozycjaCennika.Id),
                                        new SqlParameter("@Dokument_Id", Dokument_Id)
                                    }, false, true
                                )
                            }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // After a successful insert, the new row's identity is read from odp.id
                        // and stored. A later Zapisz on the same object then takes the UPDATE
                        // branch.
                        this.Id = odp.id;
                        if (zapis_kaskadowy) { 
                            
                            return true; 
                        }
                        return true;
                    }
                    else return false;
                }
                catch
                {
                    // On an exception Id is still 0. Calling Zapisz again will therefore try
                    // another INSERT.
                    return false;
                }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // The UPDATE rewrites both columns from the current values, so every field
                    // must be set before saving, not only the changed one.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(new Zapytanie[] 
                            {
                                new Zapytanie(@"UPDATE _produkcjaGT_PozycjaCennikaDokument 
                                SET PozycjaCennika_Id = @PozycjaCennika_Id
                                    ,Dokument_Id = @Dokument_Id
                                WHERE Id = @Id",
                                    new SqlParameter[]
                                    {
                                        new SqlParameter("@Id", Id),
                                        new SqlParameter("@PozycjaCennika_Id", PozycjaCennika == null ? DBNull.Value : (object) this.PozycjaCennika.Id),
                                        new SqlParameter("@Dokument_Id", Dokument_Id)
                                    }, false, false
                                )
                            }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy) { return true; }
                        return true;
                    }
                    else return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        public static bool WczytajDokumentyPozycjiCennika(PozycjaCennika pozycjaCennika, BazaProdukcji bazaProdukcji)
        {
            try
            {

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaCennikaDokument
                        WHERE PozycjaCennika_Id = @PozycjaCennika_Id",
                        new SqlParameter[] { new SqlParameter("@PozycjaCennika_Id", pozycjaCennika.Id) }, 10))
                {

                    // A null table is treated as a failed query. In that case the method returns
                    // false and leaves Dokumenty as it was.
                    if (dt != null)
                    {
                        // The existing list is replaced, not appended to, so loading twice does
                        // not duplicate entries. If the query matches no rows, the result is an
                        // empty list.
                        pozycjaCennika.Dokumenty = new List<PozycjaCennikaDokument>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaCennikaDokument pozycjaCennikaDokument = PozycjaCennikaDokument.EncjaZRow(dr, bazaProdukcji);
                            // Attaching the parent sets PozycjaCennika_Id to the parent's Id. This
                            // is the same value the query filtered on.
                            pozycjaCennikaDokument.PozycjaCennika = pozycjaCennika;
                            // Each loaded child shares the parent's Buffor.
                            pozycjaCennikaDokument.Buffor = pozycjaCennika.Buffor;
                            pozycjaCennika.Dokumenty.Add(pozycjaCennikaDokument);
                        }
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

        #region Bazodanowe

        /// <summary>
        /// Creates the table and its foreign key in one batch. _produkcjaGT_PozycjaCennika must
        /// already exist, because PozycjaCennika_Id references its Id. PozycjaCennika_Id is NOT
        /// NULL, while Dokument_Id may be null.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] 
                            {
                                new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PozycjaCennikaDokument](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [PozycjaCennika_Id] [int] NOT NULL,
	                        [Dokument_Id] [int] NULL
                         CONSTRAINT [PK_dbo._produkcjaGT_PozycjaCennikaDokument] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaCennikaDokument]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaCennikaDokument_dbo.PozycjaCennikaDokument_PozycjaCennika_Id] FOREIGN KEY([PozycjaCennika_Id])
                        REFERENCES [dbo].[_produkcjaGT_PozycjaCennika] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaCennikaDokument] CHECK CONSTRAINT [FK_dbo.PozycjaCennikaDokument_dbo.PozycjaCennikaDokument_PozycjaCennika_Id]",
                                    new SqlParameter[0], false, false)
                            }, IsolationLevel.Serializable, "Produkcja", odp))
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
        /// Success is judged only by Zapytanie returning a non-null table. The number of rows
        /// deleted is not checked.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_PozycjaCennikaDokument
                    WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter("@id", id) }, 10))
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

        #endregion

        /// <summary>
        /// The text is the Id followed by the default object text, for example "Id:5 -
        /// adBazaProdukcja.Encje.PozycjaCennikaDokument".
        /// </summary>
        public override string ToString()
        {
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }

    }
}
