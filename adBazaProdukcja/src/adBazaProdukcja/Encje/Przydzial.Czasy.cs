/*
 * Reads assignment data for production planning from the _produkcjaGT_ tables: per-workstation
 * queue summaries (a count plus remaining minutes, or a count plus an estimated date span) and
 * lists of Przydział entities, selected by order-item article, by Id lists or as all rows. The
 * loaders share one pattern: run one SQL text through bazaProdukcji.Baza.Zapytanie, map each
 * DataRow into a tuple or through EncjaZRow, and report success as a bool, with a null table or an
 * exception giving false. Kreacja creates the table and its foreign keys in one transaction. The
 * instance members turn a quantity into seconds of work, either through NormaProdukcji or through
 * Czas_z_reki, and CzasSekundyBloczka subtracts time already logged in Bloczki.
 */
using adBaza;
using tordeTo;
using adWspolne;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    public partial class Przydział : TreeList.IVirtualTreeListData, IEquatable<Przydział>
    {
        /// <summary>
        /// Wczytuje przewidywane wartości czasowe w kolejce produkcji podzielone na stanowiska
        /// </summary>
        /// <param name="stILEminut">Id stanowiska, ILość, czas w minutach</param>
        public static bool Wczytaj_PrzewidywalneCzasyKolejkowe(out Tuple2<int, int, Decimal>[] stILEminut, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Decimal rozdzielczoscNormy)
        {
            // An exception from the query or from converting a column lands in the catch below,
            // which gives false and a null array.
            try
            {
                // For each workstation, Ile counts its assignments in statuses 1, 2, 3, 7 and 8,
                // and Minut sums each one's planned minutes minus minutes used, clipped at zero:
                // Czas 120 with Minelo 45 adds 75, while Minelo 150 adds 0. Without a norm, Czas
                // is Czas_z_reki * Ilosc / @rozdzielczosc. With a norm, it is the summed norm item
                // times * Ilosc / @rozdzielczosc plus CzasSprzatania, plus CzasSzykowania when
                // StanMaszyny is empty. Minelo sums the assignment's block durations, and a block
                // with Status 1 counts up to now. Stations with no such assignment still appear,
                // with Ile 0 and Minut 0.
                string sql = @"
                    SELECT s.Id, COUNT(T.Id) AS Ile, ISNULL(SUM(IIF(T.Czas-T.Minelo < 0, 0, T.Czas-T.Minelo)), 0) AS Minut
                    FROM _produkcjaGT_Stanowisko s 
                    LEFT OUTER JOIN
                    (
	                --DECLARE @rozdzielczosc decimal = 1
                    SELECT p.Id, p.StanowiskoPracownika_Id, p.Ilosc, p.NormaProdukcji_Id, pz.Czas_z_reki, n.StanMaszyny, n.CzasSzykowania, n.CzasSprzatania, pz.IdTw_Sub, SUM(pn.Czas) AS Minut,
                    CASE WHEN p.NormaProdukcji_Id IS NULL
                    THEN pz.Czas_z_reki * p.Ilosc / @rozdzielczosc
                    ELSE 
                    (
	                    CASE WHEN LEN(n.StanMaszyny) > 0
	                    THEN (n.CzasSprzatania + (SUM(pn.Czas) * p.Ilosc / @rozdzielczosc)) --bez przezbrojenia bo zakladamy ze pasuje
	                    ELSE (n.CzasSzykowania + n.CzasSprzatania + (SUM(pn.Czas) * p.Ilosc / @rozdzielczosc)) -- z przezbrojeniem
	                    END
                    )
                    END AS Czas, MAX(M.Minelo) AS Minelo
                    FROM _produkcjaGT_Przydzial p
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = p.PozycjaZlecenia_Id
                    LEFT OUTER JOIN _produkcjaGT_Norma n ON n.Id = p.NormaProdukcji_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaNormy pn ON pn.Norma_Id = n.Id
	                LEFT OUTER JOIN
	                (
		                SELECT p.id, SUM(ISNULL(DATEDIFF(minute, b.Data_Od, IIF(b.Status = 1, GETDATE(),  b.Data_Do)), 0)) AS Minelo
		                FROM _produkcjaGT_Przydzial p
		                LEFT OUTER JOIN _produkcjaGT_Bloczek b ON b.Przydzial_Id = p.Id
		                WHERE StatusPrzydzialu IN (1,2,3,7,8)
		                GROUP BY p.id
	                ) M ON M.Id = p.Id
                    WHERE StatusPrzydzialu IN (1,2,3,7,8)
                    GROUP BY p.Id, p.StanowiskoPracownika_Id, p.Ilosc, p.NormaProdukcji_Id, pz.Czas_z_reki, n.StanMaszyny, n.CzasSzykowania, n.CzasSprzatania, pz.IdTw_Sub

                    ) T ON t.StanowiskoPracownika_Id = s.Id
                    GROUP BY s.Id";

                // rozdzielczoscNormy divides Ilosc in every planned-time branch. For example,
                // Ilosc 10 at resolution 5 counts as 2 units of norm time.
                using (DataTable wynik = bazaProdukcji.Baza.Zapytanie(sql, new System.Data.SqlClient.SqlParameter("@rozdzielczosc", rozdzielczoscNormy), 5))
                {
                    // A null table means the query gave no result, so the out array is set to null
                    // and the method returns false.
                    if (wynik != null)
                    {
                        List<Tuple2<int, int, Decimal>> lista = new List<Tuple2<int, int, Decimal>>();
                        foreach (DataRow item in wynik.Rows)
                        {
                            // One tuple is built per result row, so there is one entry per
                            // workstation the query returns, in whatever order SQL gives them,
                            // since there is no ORDER BY.
                            lista.Add(new Tuple2<int, int, Decimal>(item["Id"].NaInt(), item["Ile"].NaInt(), item["Minut"].NaDecimal()));
                        }
                        stILEminut = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        stILEminut = null;
                        return false;
                    }
                }
            }
            catch
            {
                stILEminut = null;
                return false;
            }
        }

        /// <summary>
        /// The piecework counterpart of Wczytaj_PrzewidywalneCzasyKolejkowe: per workstation the
        /// number of open piecework assignments (waiting, in preparation or running) and their
        /// remaining minutes by the norm, where a running one has used the minutes since its
        /// DataStartu. Replaces stILEminut on success.
        /// </summary>
        /// <param name="stILEminut">Id stanowiska, ILość, czas w minutach</param>
        public static bool Wczytaj_PrzewidywalneCzasy(ref Tuple2<int, int, Decimal>[] stILEminut, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Decimal rozdzielczoscNormy)
        {
            try
            {
                // Czas uses the same norm or manual formula as the queue query. For example, Czas
                // 90 for an assignment started 30 minutes ago adds 60, and a negative remainder
                // adds 0. p.StatusPrzydzialu and p.DataStartu are in the GROUP BY because Minelo
                // reads them outside an aggregate.
                string sql = @"
                    SELECT s.Id, COUNT(T.Id) AS Ile, ISNULL(SUM(IIF(T.Czas-T.Minelo < 0, 0, T.Czas-T.Minelo)), 0) AS Minut
                    FROM _produkcjaGT_Stanowisko s
                    LEFT OUTER JOIN
                    (
                    SELECT p.Id, p.StanowiskoPracownika_Id,
                    CASE WHEN p.NormaProdukcji_Id IS NULL
                    THEN pz.Czas_z_reki * p.Ilosc / @rozdzielczosc
                    ELSE
                    (
                        CASE WHEN LEN(n.StanMaszyny) > 0
                        THEN (n.CzasSprzatania + (SUM(pn.Czas) * p.Ilosc / @rozdzielczosc))
                        ELSE (n.CzasSzykowania + n.CzasSprzatania + (SUM(pn.Czas) * p.Ilosc / @rozdzielczosc))
                        END
                    )
                    END AS Czas,
                    IIF(p.StatusPrzydzialu = @W_toku, DATEDIFF(minute, p.DataStartu, GETDATE()), 0) AS Minelo
                    FROM _produkcjaGT_Przydzial p
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = p.PozycjaZlecenia_Id
                    LEFT OUTER JOIN _produkcjaGT_Norma n ON n.Id = p.NormaProdukcji_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaNormy pn ON pn.Norma_Id = n.Id
                    WHERE p.StatusPrzydzialu IN (@W_kolejce, @W_toku, @DoPrzygotowania, @PrzygotowaneCzesciowo)
                    GROUP BY p.Id, p.StanowiskoPracownika_Id, p.Ilosc, p.NormaProdukcji_Id, pz.Czas_z_reki, n.StanMaszyny, n.CzasSzykowania, n.CzasSprzatania, p.StatusPrzydzialu, p.DataStartu
                    ) T ON T.StanowiskoPracownika_Id = s.Id
                    GROUP BY s.Id";

                // The status parameters come from the StatusPrzydzialu enum cast to int, so the
                // filter follows the enum's numbers rather than literals written in the SQL.
                using (DataTable wynik = bazaProdukcji.Baza.Zapytanie(sql,
                    new System.Data.SqlClient.SqlParameter("@rozdzielczosc", rozdzielczoscNormy),
                    new System.Data.SqlClient.SqlParameter("@W_kolejce", (int)StatusPrzydzialu.Akord_W_kolejce),
                    new System.Data.SqlClient.SqlParameter("@W_toku", (int)StatusPrzydzialu.Akord_W_toku),
                    new System.Data.SqlClient.SqlParameter("@DoPrzygotowania", (int)StatusPrzydzialu.Akord_DoPrzygotowania),
                    new System.Data.SqlClient.SqlParameter("@PrzygotowaneCzesciowo", (int)StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)))
                {
                    // Returning without assigning is allowed because the parameter is ref, so the
                    // caller keeps its previous array.
                    if (wynik == null)
                        return false;
                    List<Tuple2<int, int, Decimal>> lista = new List<Tuple2<int, int, Decimal>>();
                    foreach (DataRow item in wynik.Rows)
                        lista.Add(new Tuple2<int, int, Decimal>(item["Id"].NaInt(), item["Ile"].NaInt(), item["Minut"].NaDecimal()));
                    stILEminut = lista.ToArray();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Wczytuje przewidywane wartości czasowe w kolejce produkcji podzielone na stanowiska
        /// </summary>
        /// <param name="stILEdaty">Id stanowiska, ILość, data od, data do</param>
        public static bool Wczytaj_PrzewidywalneCzasyKolejkowe(out Tuple2<int, int, DateTime, DateTime>[] stILEdaty, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                // For each workstation, the query gives the number of assignments in statuses 1,
                // 2, 3, 7 and 8, the earliest SzacowanaDataOd and the latest SzacowanaDataDo. The
                // status filter sits in WHERE after the outer join, so stations without such
                // assignments produce no row. HAVING also drops stations whose assignments carry
                // no estimated dates, so both dates in every returned row are non-null.
                string sql = @"
                    SELECT s.Id, COUNT(p.Id) AS Ile, MIN(p.SzacowanaDataOd) AS DataOd, MAX(p.SzacowanaDataDo) AS DataDo
                    FROM _produkcjaGT_Stanowisko s
                    LEFT OUTER JOIN _produkcjaGT_Przydzial p ON p.StanowiskoPracownika_Id = s.Id 
                    WHERE StatusPrzydzialu IN (1,2,3,7,8) --AND p.SzacowanaDataOd IS NOT NULL AND p.SzacowanaDataDo IS NOT NULL
                    GROUP BY s.Id 
                    HAVING MIN(p.SzacowanaDataOd) IS NOT NULL AND MAX(p.SzacowanaDataDo) IS NOT NULL";

                // The query takes no parameters, so a null parameter array is passed.
                using (DataTable wynik = bazaProdukcji.Baza.Zapytanie(sql, (System.Data.SqlClient.SqlParameter[])null, 10))
                {
                    if (wynik != null)
                    {
                        List<Tuple2<int, int, DateTime, DateTime>> lista = new List<Tuple2<int, int, DateTime, DateTime>>();
                        foreach (DataRow item in wynik.Rows)
                        {
                            // NaDate reads the two estimated dates, which HAVING guarantees are
                            // present.
                            lista.Add(new Tuple2<int, int, DateTime, DateTime>(item["Id"].NaInt(), item["Ile"].NaInt(), item["DataOd"].NaDate(), item["DataDo"].NaDate()));
                        }
                        stILEdaty = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        stILEdaty = null;
                        return false;
                    }
                }
            }
            catch
            {
                stILEdaty = null;
                return false;
            }
        }

        /// <summary>
        /// Wczytuje maksymalnie 25 ostatnich przydziałów wg Tw_Id (sorted DESC).
        /// </summary>
        public static bool Wczytaj_WgTwOstatnie25(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int tw_Id)
        {
            try
            {
                // Selects assignments whose order item has IdTw_Sub equal to tw_Id, highest Id
                // first, at most 25 rows. An assignment without an order item never matches,
                // because its left-joined IdTw_Sub is NULL.
                string sql = @"
                            SELECT TOP 25
	                            p.*
                            FROM _produkcjaGT_Przydzial p
                            LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia po ON po.Id = p. PozycjaZlecenia_Id
                            WHERE po.IdTw_Sub = @tw_Id
                            ORDER BY ID DESC";

                using (DataTable wynik = bazaProdukcji.Baza.Zapytanie(sql, new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@tw_Id", tw_Id) }, 10))
                {
                    if (wynik != null)
                    {
                        List<Przydział> lista = new List<Przydział>();
                        foreach (DataRow row in wynik.Rows)
                        {
                            // EncjaZRow builds each entity from the row with the three database
                            // handles and an empty last argument. Unlike Wczytaj_WgListyIds, this
                            // method sets no Buffor.
                            Przydział encja = Przydział.EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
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
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Wczytuje wszystkie przydyziały z bazy
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                string sql = @"
                        SELECT *
                        FROM _produkcjaGT_Przydzial";

                // There is no filter and no order, so the result array holds every row in the
                // table.
                using (DataTable wynik = bazaProdukcji.Baza.Zapytanie(sql, (System.Data.SqlClient.SqlParameter[])null, 10))
                {
                    if (wynik != null)
                    {
                        List<Przydział> lista = new List<Przydział>();
                        foreach (DataRow row in wynik.Rows)
                        {
                            Przydział encja = Przydział.EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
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
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the assignments with the given Ids (Wczytaj_WgIds) or of the given order items
        /// (Wczytaj_WgIdsPozycji) in one query, each with the given cache. The Ids go in as one
        /// parameter, a comma-separated list; an empty list gives an empty array without a query.
        /// </summary>
        public static bool Wczytaj_WgIds(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            return Wczytaj_WgListyIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, ids, @"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE CHARINDEX(',' + CAST(Id AS NVARCHAR(12)) + ',', @ids) > 0");
        }

        /// <summary>
        /// Works like Wczytaj_WgIds but matches PozycjaZlecenia_Id, so a single order-item Id can
        /// return several assignments.
        /// </summary>
        public static bool Wczytaj_WgIdsPozycji(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] idsPozycji)
        {
            return Wczytaj_WgListyIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, idsPozycji, @"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE CHARINDEX(',' + CAST(PozycjaZlecenia_Id AS NVARCHAR(12)) + ',', @ids) > 0");
        }

        private static bool Wczytaj_WgListyIds(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids, string sql)
        {
            try
            {
                // A null ids throws here and ends in the catch, giving false and null. An empty
                // array returns true without touching the database.
                if (ids.Length == 0)
                {
                    encje = new Przydział[0];
                    return true;
                }
                // The list is wrapped in commas so that CHARINDEX matches whole numbers only. For
                // example, ids {3, 12, 3} become ",3,12,". A row with Id 12 searches for ",12,"
                // and matches, while Id 1 searches for ",1," and does not. Distinct drops the
                // repeated 3.
                using (DataTable wynik = bazaProdukcji.Baza.Zapytanie(sql, new System.Data.SqlClient.SqlParameter[] {
                    new System.Data.SqlClient.SqlParameter("@ids", "," + string.Join(",", ids.Distinct()) + ",") }, 10))
                {
                    if (wynik != null)
                    {
                        List<Przydział> lista = new List<Przydział>();
                        foreach (DataRow row in wynik.Rows)
                        {
                            Przydział encja = Przydział.EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            // Every entity loaded here shares the caller's buffor.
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
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Creates _produkcjaGT_Przydzial with an identity primary key and foreign keys to order
        /// items, production, workstations and users, all as one batch in a Serializable
        /// transaction. The result is what SQL.Transakcja reports, and an exception gives false.
        /// The batch fails if the table already exists or a referenced table is absent.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[]
                {
                    new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_Przydzial](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Ilosc] [decimal](16, 4) NOT NULL,
	                        [DodatkoweInfo] [nvarchar](max) NULL,
	                        [StatusPrzydzialu] [int] NOT NULL,
	                        [NumerPorzadkowy] [int] NOT NULL,
	                        [Anulowane] [bit] NOT NULL,
	                        [AutoPauza] [bit] NOT NULL,
	                        [Brygadzista_Id] [int] NULL,
	                        [PozycjaZlecenia_Id] [int] NULL,
	                        [Produkcja_Id] [int] NULL,
	                        [StanowiskoPracownika_Id] [int] NULL,
	                        [NormaProdukcji_Id] [int] NULL DEFAULT (NULL),
	                        [Czas_z_reki] [int] NOT NULL DEFAULT ((0)),
                        CONSTRAINT [PK_dbo._produkcjaGT_Przydzial] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Przydzial]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przydział_dbo.PozycjaZlecenia_PozycjaZlecenia_Id] FOREIGN KEY([PozycjaZlecenia_Id])
                        REFERENCES [dbo].[_produkcjaGT_PozycjaZlecenia] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Przydzial] CHECK CONSTRAINT [FK_dbo.Przydział_dbo.PozycjaZlecenia_PozycjaZlecenia_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Przydzial]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przydział_dbo.Produkcja_Produkcja_Id] FOREIGN KEY([Produkcja_Id])
                        REFERENCES [dbo].[_produkcjaGT_Produkcja] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Przydzial] CHECK CONSTRAINT [FK_dbo.Przydział_dbo.Produkcja_Produkcja_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Przydzial]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przydział_dbo.Stanowisko_StanowiskoPracownika_Id] FOREIGN KEY([StanowiskoPracownika_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Przydzial] CHECK CONSTRAINT [FK_dbo.Przydział_dbo.Stanowisko_StanowiskoPracownika_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Przydzial]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przydział_dbo.Użytkownik_Brygadzista_Id] FOREIGN KEY([Brygadzista_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Przydzial] CHECK CONSTRAINT [FK_dbo.Przydział_dbo.Użytkownik_Brygadzista_Id]", new System.Data.SqlClient.SqlParameter[] { }, false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Zwraca czas na podstawie ilości zeglądanego przydziału w sekundach
        /// </summary>
        public int CzasSekundyWgNormy(Decimal rozdzielczosc, string stanMaszyny)
        {
            // With a norm, the norm computes the seconds for Ilosc at the given resolution and the
            // result is rounded up. A null stanMaszyny takes the second branch and is passed on as
            // null. Exceptions thrown by the norm are not caught in this branch.
            if (this.NormaProdukcji != null)
                if (stanMaszyny == "")
                    return (int)Math.Ceiling(this.NormaProdukcji.CzasPotrzebnySekundNaSzt(this.Ilosc, rozdzielczosc, ""));
                else
                    return (int)Math.Ceiling(this.NormaProdukcji.CzasPotrzebnySekundNaSzt(this.Ilosc, rozdzielczosc, stanMaszyny));
            else
            {
                try
                {
                    // Without a norm, Czas_z_reki is treated as minutes per rozdzielczosc units.
                    // For example, Czas_z_reki 2, Ilosc 10 and rozdzielczosc 4 give 2 * 2.5 * 60 =
                    // 300 seconds, rounded up to a whole second. A zero rozdzielczosc or an
                    // overflowing result throws, and the method returns 1.
                    return (int)Math.Ceiling(this.Czas_z_reki * (this.Ilosc / rozdzielczosc) * new decimal(60));
                }
                catch { return 1; }
            }
        }

        /// <summary>
        /// Zwraca czas na podstawie ilości zeglądanego przydziału w sekundach
        /// </summary>
        public int CzasSekundyWgNormy(Decimal rozdzielczosc, bool? czyPasujeStanMaszyny)
        {
            // A null czyPasujeStanMaszyny calls the norm's string overload with an empty state. A
            // true or false value calls the norm's bool overload instead.
            if (this.NormaProdukcji != null)
                if (czyPasujeStanMaszyny == null)
                    return (int)Math.Ceiling(this.NormaProdukcji.CzasPotrzebnySekundNaSzt(this.Ilosc, rozdzielczosc, ""));
                else
                    return (int)Math.Ceiling(this.NormaProdukcji.CzasPotrzebnySekundNaSzt(this.Ilosc, rozdzielczosc, czyPasujeStanMaszyny));
            else
            {
                try
                {
                    return (int)Math.Ceiling(this.Czas_z_reki * (this.Ilosc / rozdzielczosc) * new decimal(60));
                }
                catch { return 1; }
            }
        }

        /// <summary>
        /// Zwraca czas na podstawie podanej ilości w sekundach
        /// </summary>
        public int CzasSekundyWgNormy(Decimal inna_ilosc, Decimal rozdzielczosc, string stanMaszyny = "")
        {
            // Follows the same rules as the other overloads, but uses inna_ilosc in place of the
            // assignment's own Ilosc.
            if (this.NormaProdukcji != null)
            {
                if (stanMaszyny == "")
                    return (int)Math.Ceiling(this.NormaProdukcji.CzasPotrzebnySekundNaSzt(inna_ilosc, rozdzielczosc, ""));
                else
                    return (int)Math.Ceiling(this.NormaProdukcji.CzasPotrzebnySekundNaSzt(inna_ilosc, rozdzielczosc, stanMaszyny));
            }
            else
            {
                try
                {
                    // For example, Czas_z_reki 3, inna_ilosc 5 and rozdzielczosc 1 give 3 * 5 * 60
                    // = 900 seconds. A division by zero returns 1.
                    return (int)Math.Ceiling(this.Czas_z_reki * (inna_ilosc / rozdzielczosc) * new decimal(60));
                }
                catch { return 1; }
            }
        }

        /// <summary>
        /// Returns the seconds left for the next block: the norm time for the whole quantity minus
        /// the summed duration of all Bloczki.
        /// </summary>
        public int CzasSekundyBloczka(Decimal rozdzielczosc, string stanMaszyny)
        {
            // Block durations are summed as doubles and truncated to int once. A null Bloczki
            // counts as 0 seconds used.
            int czasDotychczas = (this.Bloczki != null ? (int)this.Bloczki.Sum(x => (x.Data_Do - x.Data_Od).TotalSeconds) : 0);
            // Only a remainder of more than 5 seconds is returned as is. For example, a norm of
            // 1000 s with blocks of 400 and 550 s returns 50, but 998 s used, or more than the
            // norm, returns a fixed 300 seconds. The norm time is computed twice, once for the
            // test and once for the return.
            if (this.CzasSekundyWgNormy(rozdzielczosc, stanMaszyny) - czasDotychczas > 5)
                return this.CzasSekundyWgNormy(rozdzielczosc, stanMaszyny) - czasDotychczas;
            else
                return 300;
        }

        /// <summary>
        /// Zwraca datę rozpoczęcia ostatniego bloczka trwającego przydziału
        /// </summary>
        public bool GetDataOd(out DateTime? dtOd)
        {
            dtOd = null;

            // Only a running assignment (W_tolku) has a start date: the Data_Od of the last
            // element of Bloczki. This relies on the latest block being last, and Bloczki must not
            // be empty. Paused, queued and preparation statuses return false with null, and any
            // other status throws.
            switch (this.StatusPrzydzialu)
            {
                case StatusPrzydzialu.W_tolku:
                    dtOd = this.Bloczki.Last().Data_Od;
                    return true;
                case StatusPrzydzialu.Spauzowane: return false;
                case StatusPrzydzialu.W_kolejce: return false;
                case StatusPrzydzialu.DoPrzygotowania: return false;
                case StatusPrzydzialu.PrzygotowaneCzesciowo: return false;
                default:
                    throw new Exception(string.Format("Status {0} nie jest wspierany", this.StatusPrzydzialu.NaString()));
            }
        }

        /// <summary>
        /// Zwraca pełną nazwę
        /// </summary>
        public string GetNazwa()
        {
            // For example, prefix P, symbol A1 and Ilosc 2.5 give "[P]A1(2.500)". PozycjaZlecenia
            // must be loaded, or this line throws.
            return string.Format("[{0}]{1}({2:0.000})", this.StatusPrzydzialu.GetPrefix(), this.PozycjaZlecenia.Symbol, this.Ilosc);
        }
    }
}
