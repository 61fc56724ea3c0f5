/*
 * Maps rows of the _produkcjaGT_Wymowka table to objects and back. Each row carries a name,
 * description, group, active flag, break mode and a minimum and maximum time. Static loaders read
 * rows through BazaProdukcji.Baza and turn them into objects with EncjaZRow. Zapisz inserts when
 * Id is 0, storing the new identity, and updates the matching row otherwise. ToString depends on
 * the service-mode flag of the database object given at construction, so that object must be set
 * before the instance is displayed.
 */
using System;
using adWspolne;
using System.Data;

namespace adBazaProdukcja.Encje
{
    public class Wymówka
    {
        /// <summary>
        /// Default database for Zapisz when no other is passed, and the source of TrybSerwisowy for
        /// ToString.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        public Encje._Buffor Buffor { get; set; }

        public Wymówka(BazaProdukcji _bazaProdukcji, Encje._Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
        }
        #region Pola

            public Int32 Id { get; set; }
            public String Nazwa { get; set; }
            public String Opis { get; set; }
            public String Grupa { get; set; }
            public bool Aktywna { get; set; }
            /// <summary>
            /// Persisted as its integer value and cast back in EncjaZRow, so the enum's numeric
            /// values must stay stable for stored rows to map correctly.
            /// </summary>
            public TrybPrzerwy TrybPrzerwy { get; set; }
            public int CzasMin { get; set; }
            public int CzasMax { get; set; }
            #endregion
        
        /// <summary>
        /// Column names are read by exact name plus the optional prefix. The SELECT * queries must
        /// therefore return columns named Id, Nazwa, Opis, Aktywna, Grupa, TrybPrzerwy, CzasMin and
        /// CzasMax.
        /// </summary>
        private static Wymówka EncjaZRow(System.Data.DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            return new Wymówka(bazaProdukcji) { Id = dr[prefix + "Id"].NaInt2(), Nazwa = dr[prefix + "Nazwa"].NaString2(), Opis = dr[prefix + "Opis"].NaString2(), Aktywna = dr[prefix + "Aktywna"].NaBoolean2(), Grupa = dr[prefix + "Grupa"].NaString2(),
                TrybPrzerwy = (TrybPrzerwy)dr[prefix + "TrybPrzerwy"].NaInt2(), CzasMin = dr[prefix + "CzasMin"].NaInt2(), CzasMax = dr[prefix + "CzasMax"].NaInt2()
            };
        }
        /// <summary>
        /// Zapisuje encję do bazy danych. Jeżeli pole encji Id jest równe 0, to insertuje wpis do bazy danych, w przeciwnym wypadku dokonuje aktualizacji.
        /// </summary>
        /// <returns>Wartość logiczna operacji w bazie</returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 means the object was never saved, so it is inserted; any other Id updates that
            // row.
            if(Id == 0)
            {
                try
                {
                    var insert = new adBaza.Odpowiedz();
                    // Nazwa and Opis go in as NULL when they are null, while Grupa is passed
                    // through NaString. Aktywna is a bool, the break mode goes as an integer, and
                    // ReturnIdentity requests the new key.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(
                        /*insert*/
                        new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_Wymowka (
                                    Nazwa
                                    ,Opis
                                    ,Aktywna
                                    ,Grupa
                                    ,TrybPrzerwy
                                    ,CzasMin
                                    ,CzasMax
                            ) VALUES (
                                    @Nazwa
                                    ,@Opis
                                    ,@Aktywna
                                    ,@Grupa
                                    ,@TrybPrzerwy
                                    ,@CzasMin
                                    ,@CzasMax
                            )",
                            new System.Data.SqlClient.SqlParameter("@Nazwa", (object)Nazwa ?? DBNull.Value),
                            new System.Data.SqlClient.SqlParameter("@Opis", (object)Opis ?? DBNull.Value),
                            new System.Data.SqlClient.SqlParameter("@Aktywna", Aktywna),
                            new System.Data.SqlClient.SqlParameter("@Grupa", Grupa.NaString()),
                            new System.Data.SqlClient.SqlParameter("@TrybPrzerwy", (int)TrybPrzerwy),
                            new System.Data.SqlClient.SqlParameter("@CzasMin", CzasMin),
                            new System.Data.SqlClient.SqlParameter("@CzasMax", CzasMax)
                        ){ ReturnIdentity = true}
                    , System.Data.IsolationLevel.Serializable, "Produkcja", insert))
                    {
                        // Keeping the new identity makes a later Zapisz on the same object update
                        // rather than insert again.
                        Id = insert.id;
                        return true;
                    }
                    else return false;
                }
                catch { return false; }
            }
            else
            {
                try
                {
                    var update = new adBaza.Odpowiedz();
                    // All seven data columns are overwritten, so any field left unset on the
                    // object replaces what is in the row.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(
                        new adBaza.Zapytanie(@"UPDATE _produkcjaGT_Wymowka 
                                SET Nazwa = @Nazwa
                                    ,Opis = @Opis
                                    ,Aktywna = @Aktywna
                                    ,Grupa = @Grupa
                                    ,TrybPrzerwy = @TrybPrzerwy
                                    ,CzasMin = @CzasMin
                                    ,CzasMax = @CzasMax
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@Nazwa", (object)Nazwa ?? DBNull.Value),
                            new System.Data.SqlClient.SqlParameter("@Opis", (object)Opis ?? DBNull.Value),
                            new System.Data.SqlClient.SqlParameter("@Aktywna", Aktywna),
                            new System.Data.SqlClient.SqlParameter("@Grupa", Grupa.NaString()),
                            new System.Data.SqlClient.SqlParameter("@TrybPrzerwy", (int)TrybPrzerwy),
                            new System.Data.SqlClient.SqlParameter("@CzasMin", CzasMin),
                            new System.Data.SqlClient.SqlParameter("@CzasMax", CzasMax)
                        )
                        , System.Data.IsolationLevel.Serializable, "Produkcja", update))
                        return true;
                    else return false;
                }
                catch { return false; }
            }
        }
        
        /// <summary>
        /// Returns true only for exactly one matching row; no match, a null table or an exception
        /// gives false and a null encja. The wczytywanie_kaskadowe flag does not change the result.
        /// </summary>
        public static bool Wczytaj(out Wymówka encja, BazaProdukcji bazaProdukcji, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Wymowka
                        WHERE Id = @id"
                        ,new System.Data.SqlClient.SqlParameter("@id", id)))
                {
                    if(dt != null)
                    {
                        
                        if(dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji);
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
            catch { encja = null; return false; }
        }
        /// <summary>
        /// An empty table yields true with an empty array, which callers can tell apart from
        /// failure (false with null).
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Wymówka[] encje, BazaProdukcji bazaProdukcji)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Wymowka"
                        ))
                {
                    if(dt != null)
                    {
                        System.Collections.Generic.List<Wymówka> lista = new System.Collections.Generic.List<Wymówka>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Wymówka encja = EncjaZRow(dr, bazaProdukcji);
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
            catch { encje = null; return false; }
        }
        

        /// <summary>
        /// The table is created inside a serializable transaction. If it already exists, or the
        /// call fails or throws, the method returns false.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                var odp = new adBaza.Odpowiedz();
                if (SQL.Transakcja(
                        new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Wymowka](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Opis] [nvarchar](max) NULL,
	                        [Aktywna] [bit] NOT NULL DEFAULT ((0)),
                         CONSTRAINT [PK_dbo._produkcjaGT_Wymowka] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]"
                        )
                    , System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    return true;
                else return false;
            }
            catch { return false; }
        }

        public override string ToString()
        {
            // In service mode the Id is prefixed for identification, e.g. Id 3 named "Przerwa"
            // shows as "Id:3 - Przerwa"; otherwise only the name is shown, which may be null.
            if (!bazaProdukcji.TrybSerwisowy)
                return Nazwa;
            else
                return "Id:" + this.Id.ToString() + " - " + Nazwa;
        }
    }
}
