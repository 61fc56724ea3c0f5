/*
 * Loads Przydział assignments from the _produkcjaGT_Przydzial table, filtered by station, worker,
 * station pair or status, and reads ordinal-number bounds and a suggested worker from the same
 * table. Each public method builds one parameterised query, or two in
 * PodpowiedzOstatniegoPracownika, and runs it through bazaProdukcji.Baza.Zapytanie. Each returned
 * row becomes an entity through Przydział.EncjaZRow, and many loaders then attach the caller's
 * _Buffor to it. The public methods catch every exception and report failure as false, leaving a
 * null, -1 or, in the ref overload, the caller's untouched array. "Active" mostly means the nine
 * statuses 1, 2, 3, 7, 8, 11, 12, 17 and 18, written as literals in most queries and as
 * StatusPrzydzialu members in the first two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using DevExpress.XtraTreeList;

using adWspolne;

using tordeTo;

namespace adBazaProdukcja.Encje
{
    public partial class Przydział : IEquatable<Przydział>, TreeList.IVirtualTreeListData
    {
        //Musi zawierać wszystkie Joiny tabel potrzebne do zmiennych wczytanych w
        //EncjaZRow którymi są obiekty encji.
        public static bool Wczytaj_WgStanowiskoPracownikaAktywneZPozycjami(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn,
            IBazaERP bazaKadry, int stanowiskoPracownikaId, _Buffor buffor = null)
        {
            // Any exception from the query or from building entities ends in the catch below, so
            // the caller sees only false and a null array, never the exception itself.
            try
            {
                // One row carries both the assignment (prz.*) and its order position, whose
                // columns are aliased with a poz_ prefix so they cannot clash with assignment
                // columns of the same name. The LEFT OUTER JOIN keeps assignments whose
                // PozycjaZlecenia_Id matches no position; their poz_ columns come back NULL. The
                // status list holds nine StatusPrzydzialu members bound as separate parameters.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT prz.*, 
						    poz.Id AS poz_Id,
						    poz.IdTw_Sub AS poz_IdTw_Sub,
						    poz.Symbol AS poz_Symbol,
						    poz.Nazwa AS poz_Nazwa,
						    poz.Ilosc_Magazyn AS poz_Ilosc_Magazyn,
						    poz.Ilosc_Dostepne AS poz_Ilosc_Dostepne,
						    poz.Ilosc_Produkcja AS poz_Ilosc_Produkcja,
						    poz.Ilosc_Zlecenia AS poz_Ilosc_Zlecenia,
						    poz.Czas_z_reki AS poz_Czas_z_reki,
						    poz.NormaProdukcji_Id AS poz_NormaProdukcji_Id,
						    poz.Stanowisko_Id AS poz_Stanowisko_Id,
						    poz.Zlecenie_Id AS poz_Zlecenie_Id,
						    poz.Info AS poz_Info,
						    poz.DomyslnieUwolniony AS poz_DomyslnieUwolniony,
						    poz.DomyslnieAkord AS poz_DomyslnieAkord,
						    poz.RodzajPrzygotowania_z_reki AS poz_RodzajPrzygotowania_z_reki,
						    poz.Anulowana AS poz_Anulowana,
						    poz.StatusTrybu AS poz_StatusTrybu,
						    poz.KodDostawy AS poz_KodDostawy,
						    poz.Hala_Id AS poz_Hala_Id,
                            poz.NadPozycjaZlecenia_Id AS poz_NadPozycjaZlecenia_Id,
                            poz.FlagaWlasna_Id AS poz_FlagaWlasna_Id,
                            poz.FlagaWlasnaUwaga AS poz_FlagaWlasnaUwaga,
                            poz.DoPozycjaDokumentu_Id AS poz_DoPozycjaDokumentu_Id,
                            poz.DoPozycjaZlecenia_Id AS poz_DoPozycjaZlecenia_Id,
                            poz.TerminPozycji AS poz_TerminPozycji,
                            poz.ModyfikatorSkladnikow AS poz_ModyfikatorSkladnikow,
                            poz.AnulujacyPozycje_Id AS poz_AnulujacyPozycje_Id,
                            poz.DataAnulowaniaPozycji AS poz_DataAnulowaniaPozycji,
                            poz.PrzyczynaAnulowaniaPozycji AS poz_PrzyczynaAnulowaniaPozycji
                        FROM _produkcjaGT_Przydzial prz
						LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON prz.PozycjaZlecenia_Id = poz.Id
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id AND
                              (StatusPrzydzialu = @StatusPrzydzialu1 OR StatusPrzydzialu = @StatusPrzydzialu2 OR StatusPrzydzialu = @StatusPrzydzialu3 OR StatusPrzydzialu = @StatusPrzydzialu4 OR StatusPrzydzialu = @StatusPrzydzialu5
                               OR StatusPrzydzialu = @StatusPrzydzialu6 OR StatusPrzydzialu = @StatusPrzydzialu7 OR StatusPrzydzialu = @StatusPrzydzialu8 OR StatusPrzydzialu = @StatusPrzydzialu9)",
                        new SqlParameter[] { new SqlParameter("@StanowiskoPracownika_Id", stanowiskoPracownikaId),
                                             new SqlParameter("@StatusPrzydzialu1", StatusPrzydzialu.W_tolku),
                                             new SqlParameter("@StatusPrzydzialu2", StatusPrzydzialu.Spauzowane),
                                             new SqlParameter("@StatusPrzydzialu3", StatusPrzydzialu.W_kolejce),
                                             new SqlParameter("@StatusPrzydzialu4", StatusPrzydzialu.DoPrzygotowania),
                                             new SqlParameter("@StatusPrzydzialu5", StatusPrzydzialu.PrzygotowaneCzesciowo),
                                             new SqlParameter("@StatusPrzydzialu6", StatusPrzydzialu.Akord_W_toku),
                                             new SqlParameter("@StatusPrzydzialu7", StatusPrzydzialu.Akord_W_kolejce),
                                             new SqlParameter("@StatusPrzydzialu8", StatusPrzydzialu.Akord_DoPrzygotowania),
                                             new SqlParameter("@StatusPrzydzialu9", StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)})
                    ){
                    // A null table is the only non-exception failure path; an empty table is a
                    // success.
                    if (dane != null)
                    {
                        List<Przydział> encjeLista = new List<Przydział>();
                        // Every row yields exactly one assignment, so the array keeps the order in
                        // which the database returned the rows.
                        foreach (DataRow wiersz in dane.Rows)
                        {
                            // The empty prefix makes EncjaZRow read the plain prz.* column names
                            // of the assignment.
                            Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            // The "poz_" prefix is the one given to every position alias in the
                            // SELECT above, so a position column added to the query needs the same
                            // prefix to line up with this call.
                            PozycjaZlecenia poz = PozycjaZlecenia.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "poz_");

                            // Both entities get the same _Buffor object the caller passed, which
                            // is null when the optional argument is left out.
                            pr.Buffor = buffor;
                            poz.Buffor = buffor;

                            // The field is set directly with the position read from this same row,
                            // so the assignment already holds its position when it is returned.
                            pr.pozycjaZlecenia = poz;

                            encjeLista.Add(pr);
                        }

                        // With no matching rows this gives an empty array together with true, so
                        // callers must not read an empty result as a failure.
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
        /// Unlike the loader above, this one reads assignment columns only, joins no position and
        /// sets no Buffor. It also keeps only the four Akord_ members of StatusPrzydzialu.
        /// </summary>
        public static bool Wczytaj_WgStanowiskoPracownikaAktywneTylkoAkordowe
            (out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int stanowiskoPracownikaId)
        {
            // Query or conversion errors are caught below and reported as false with a null array.
            try
            {
                // The four status parameters keep the names @StatusPrzydzialu6 to 9; only the
                // names bound in the array matter to SQL Server, so the gap from 1 is harmless.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id AND
                              (StatusPrzydzialu = @StatusPrzydzialu6 OR StatusPrzydzialu = @StatusPrzydzialu7 OR StatusPrzydzialu = @StatusPrzydzialu8 OR StatusPrzydzialu = @StatusPrzydzialu9)",
                        new SqlParameter[] { new SqlParameter("@StanowiskoPracownika_Id", stanowiskoPracownikaId),
                                             new SqlParameter("@StatusPrzydzialu6", StatusPrzydzialu.Akord_W_toku),
                                             new SqlParameter("@StatusPrzydzialu7", StatusPrzydzialu.Akord_W_kolejce),
                                             new SqlParameter("@StatusPrzydzialu8", StatusPrzydzialu.Akord_DoPrzygotowania),
                                             new SqlParameter("@StatusPrzydzialu9", StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)})
                    ){
                    if (dane != null)
                    {
                        List<Przydział> encjeLista = new List<Przydział>();
                        // An empty table leaves the list empty and the method still returns true.
                        foreach (DataRow wiersz in dane.Rows)
                        {
                            Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");

                            encjeLista.Add(pr);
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
        /// Reads the highest NumerPorzadkowy over every assignment of the station, whatever its
        /// status, including finished or removed ones.
        /// </summary>
        public static bool Wczytaj_MaxNumerWgStanowiskoPracownika(out int maxNumer,BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn,
            IBazaERP bazaKadry, int stanowiskoPracownikaId)
        {
            try
            {
                // ISNULL turns the NULL that MAX gives for a station with no assignments into -1.
                // For example, a station without rows yields MaxNP = -1 and the method returns
                // true, while numbers 0, 4 and 9 yield 9.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT ISNULL(MAX(NumerPorzadkowy), -1) AS MaxNP
                        FROM _produkcjaGT_Przydzial
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id",
                        new SqlParameter[] {new SqlParameter("@StanowiskoPracownika_Id", stanowiskoPracownikaId)})
                    ){
                        // An aggregate without GROUP BY always returns one row, so the else branch
                        // is reached only when Zapytanie returns null.
                        if(dane != null && dane.Rows.Count == 1)
                        {
                            maxNumer = dane.Rows[0]["MaxNP"].NaInt();
                            return true;
                        }
                        else
                        {
                            maxNumer = -1;
                            return false;
                        }
                }
            }
            catch
            {
                maxNumer = -1;
                return false;
            }
        }
        /// <summary>
        /// Mirrors the maximum reader, but only among assignments whose StatusPrzydzialu is one of
        /// the nine literal values. A station whose assignments all have other statuses therefore
        /// yields -1 with true.
        /// </summary>
        public static bool Wczytaj_MinNumerWgStanowiskoPracownika(out int minNumer, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn,
            IBazaERP bazaKadry, int stanowiskoPracownikaId)
        {
            try
            {
                // The alias is spelled MimNP, and the read below uses exactly that spelling, so
                // the two must be changed together.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT ISNULL(MIN(NumerPorzadkowy), -1) AS MimNP
                        FROM _produkcjaGT_Przydzial
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id AND
                            StatusPrzydzialu IN (1, 2, 3, 7, 8, 11, 12, 17, 18)",
                        new SqlParameter[] {new SqlParameter("@StanowiskoPracownika_Id", stanowiskoPracownikaId)})
                    ){
                        // As with the maximum, the aggregate returns one row; -1 with false comes
                        // only from a null table or the catch.
                        if(dane != null && dane.Rows.Count == 1)
                        {
                            minNumer = dane.Rows[0]["MimNP"].NaInt();
                            return true;
                        }
                        else
                        {
                            minNumer = -1;
                            return false;
                        }
                }
            }
            catch
            {
                minNumer = -1;
                return false;
            }
        }

        /// <summary>
        /// Returns assignment entities only, without positions or Buffor, for the same nine status
        /// values as the first loader but bound as plain integers.
        /// </summary>
        public static bool Wczytaj_WgStanowiskoPracownikaAktywneDlaPracownika
            (out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int stanowiskoPracownikaId)
        {
            try
            {
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id
                            AND (StatusPrzydzialu = @s1 OR StatusPrzydzialu = @s2 OR StatusPrzydzialu = @s3 OR StatusPrzydzialu = @s4 OR StatusPrzydzialu = @s5 OR
                                 StatusPrzydzialu = @s6 OR StatusPrzydzialu = @s7 OR StatusPrzydzialu = @s8 OR StatusPrzydzialu = @s9) 
                            /*AND Anulowane = @Anulowane*/",
                    new SqlParameter[] { new SqlParameter("@StanowiskoPracownika_Id", stanowiskoPracownikaId),
                                         new SqlParameter("@s1", 2), //W_tolku
                                         new SqlParameter("@s2", 3), //Spauzowane
                                         new SqlParameter("@s3", 1), //W_kolejce
                                         new SqlParameter("@s4", 7), //DoPrzygotowania
                                         new SqlParameter("@s5", 8), //PrzygotowaneCzesciowo
                                         new SqlParameter("@s6", 12), //Akord_W_toku
                                         new SqlParameter("@s7", 11), //Akord_W_kolejce
                                         new SqlParameter("@s8", 17), //Akord_DoPrzygotowania
                                         new SqlParameter("@s9", 18) //Akord_PrzygotowaneCzesciowo
                                         })
                    ){
                        if (dane != null)
                        {
                            List<Przydział> encjeLista = new List<Przydział>();
                            // Each row maps to one assignment with the empty column prefix; no
                            // rows gives an empty array and true.
                            foreach (DataRow wiersz in dane.Rows)
                            {
                                Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");

                                encjeLista.Add(pr);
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
        /// Selects assignments in one exact status whose AutoPauza column equals the given flag,
        /// across every station whose Pracownik_Id is the given worker.
        /// </summary>
        public static bool Wczytaj_WgIdPracownikaStatusAutoPauza
            (out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int pracownikId, StatusPrzydzialu status, bool autopauza)
        {
            try
            {
                // The inner JOIN matches the worker only through st.Pracownik_Id, so stations
                // where he sits in the Pracownik20_Id, Pracownik30_Id or Pracownik40_Id slots are
                // not searched. Assignments without a matching station row are dropped.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pr.*
	                        FROM _produkcjaGT_Przydzial pr
	                        JOIN _produkcjaGT_Stanowisko st ON pr.StanowiskoPracownika_Id = st.Id
	                        WHERE st.Pracownik_Id = @Pracownik_Id AND
			                      StatusPrzydzialu = @StatusPrzydzialu AND
                                  AutoPauza = @AutoPauza",
                    new SqlParameter[] { new SqlParameter("@Pracownik_Id", pracownikId),
                                         new SqlParameter("@StatusPrzydzialu", (int)status),
                                         new SqlParameter("@AutoPauza", autopauza)})
                    )
                {
                    if (dane != null)
                    {
                        List<Przydział> encjeLista = new List<Przydział>();
                        foreach (DataRow wiersz in dane.Rows)
                        {
                            Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");

                            encjeLista.Add(pr);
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
        /// Loads assignments in five status values (2, 1, 3, 7, 8), the literal subset of the nine
        /// without the four that the next method adds.
        /// </summary>
        public static bool Wczytaj_WgStatusAktywne(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn,
            IBazaERP bazaKadry)
        {
            try
            {
                // Only the WHERE filters the statuses; the inner JOIN to _produkcjaGT_Stanowisko
                // drops assignments whose StanowiskoPracownika_Id matches no station row.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pr.*
	                        FROM _produkcjaGT_Przydzial pr
	                        JOIN _produkcjaGT_Stanowisko st ON pr.StanowiskoPracownika_Id = st.Id
	                        WHERE StatusPrzydzialu = @StatusPrzydzialu1 OR StatusPrzydzialu = @StatusPrzydzialu2 OR StatusPrzydzialu = @StatusPrzydzialu3 OR StatusPrzydzialu = @StatusPrzydzialu4 OR StatusPrzydzialu = @StatusPrzydzialu5",
                    new SqlParameter[] { new SqlParameter("@StatusPrzydzialu1", 2),
                                        new SqlParameter("@StatusPrzydzialu2", 1),
                                        new SqlParameter("@StatusPrzydzialu3", 3),
                                        new SqlParameter("@StatusPrzydzialu4", 7),
                                        new SqlParameter("@StatusPrzydzialu5", 8)})
                    )
                {
                    if (dane != null)
                    {
                        List<Przydział> encjeLista = new List<Przydział>();
                        foreach (DataRow wiersz in dane.Rows)
                        {
                            Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");

                            encjeLista.Add(pr);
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
        /// Loads assignments in all nine active status values across every station and attaches the
        /// optional _Buffor to each.
        /// </summary>
        public static bool Wczytaj_WgStatusAktywneKazdegoRodzaju(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn,
            IBazaERP bazaKadry, _Buffor buffor = null)
        {
            try
            {
                // The line starting with -- is an SQL comment, so no station join applies and
                // assignments are kept whatever their station id.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pr.*
	                        FROM _produkcjaGT_Przydzial pr
	                        --JOIN _produkcjaGT_Stanowisko st ON pr.StanowiskoPracownika_Id = st.Id
	                        WHERE StatusPrzydzialu = @StatusPrzydzialu1 OR StatusPrzydzialu = @StatusPrzydzialu2 OR StatusPrzydzialu = @StatusPrzydzialu3 OR StatusPrzydzialu = @StatusPrzydzialu4 OR StatusPrzydzialu = @StatusPrzydzialu5
                                    OR StatusPrzydzialu = @StatusPrzydzialu6 OR StatusPrzydzialu = @StatusPrzydzialu7 OR StatusPrzydzialu = @StatusPrzydzialu8 OR StatusPrzydzialu = @StatusPrzydzialu9",
                    new SqlParameter[] { new SqlParameter("@StatusPrzydzialu1", 2),
                                        new SqlParameter("@StatusPrzydzialu2", 1),
                                        new SqlParameter("@StatusPrzydzialu3", 3),
                                        new SqlParameter("@StatusPrzydzialu4", 7),
                                        new SqlParameter("@StatusPrzydzialu5", 8),
                                        new SqlParameter("@StatusPrzydzialu6", 12),
                                        new SqlParameter("@StatusPrzydzialu7", 11),
                                        new SqlParameter("@StatusPrzydzialu8", 17),
                                        new SqlParameter("@StatusPrzydzialu9", 18)})
                    )
                {
                    if (dane != null)
                    {
                        List<Przydział> encjeLista = new List<Przydział>();
                        foreach (DataRow wiersz in dane.Rows)
                        {
                            Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            pr.Buffor = buffor;

                            encjeLista.Add(pr);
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
        /// The active assignments (the statuses of Wczytaj_WgStatusAktywneKazdegoRodzaju) of the given
        /// worker stations, the work a storekeeper supplies, grouped by their order position.
        /// </summary>
        public static bool Wczytaj_WgAktywneWymagajaceMagazyniweraStanowisk(out Dictionary<int, List<Przydział>> encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn,
            IBazaERP bazaKadry, int[] stanowiska_ids, _Buffor buffor = null)
        {
            // The dictionary is created before anything else, so the early return below hands back
            // an empty, non-null result.
            encje = new Dictionary<int, List<Przydział>>();
            // A null or empty station list succeeds at once with no query, because an empty IN ()
            // would be invalid SQL.
            if (stanowiska_ids == null || stanowiska_ids.Length == 0) return true;
            try
            {
                // These are the same nine status values used by
                // Wczytaj_WgStatusAktywneKazdegoRodzaju.
                int[] statusy = { 1, 2, 3, 7, 8, 11, 12, 17, 18 };
                // Duplicate ids are removed so each station gets one placeholder; for example { 5,
                // 5, 9 } becomes { 5, 9 }.
                int[] ids = stanowiska_ids.Distinct().ToArray();
                // The IN lists are built from numbered placeholders, never from the values
                // themselves. With ids { 5, 9 } the station list reads "IN (@sp0, @sp1)" and the
                // statuses "@st0" to "@st8". The two Select calls use the same index i, so every
                // placeholder name matches one SqlParameter in the concatenated array.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pr.* FROM _produkcjaGT_Przydzial pr
                        WHERE pr.StatusPrzydzialu IN (" + string.Join(", ", statusy.Select((s, i) => "@st" + i)) + @")
                            AND pr.StanowiskoPracownika_Id IN (" + string.Join(", ", ids.Select((s, i) => "@sp" + i)) + ")",
                    statusy.Select((s, i) => new SqlParameter("@st" + i, s)).Concat(ids.Select((s, i) => new SqlParameter("@sp" + i, s))).ToArray()))
                {
                    // On a null table the partly built dictionary is discarded, so callers get
                    // null and false.
                    if (dane == null) { encje = null; return false; }
                    foreach (DataRow wiersz in dane.Rows)
                    {
                        Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                        pr.Buffor = buffor;
                        // Assignments are grouped by PozycjaZlecenia_Id. A list is created only
                        // when its first member is added, so no group is ever empty; two
                        // assignments of position 42 end up in encje[42].
                        if (!encje.ContainsKey(pr.PozycjaZlecenia_Id)) encje[pr.PozycjaZlecenia_Id] = new List<Przydział>();
                        encje[pr.PozycjaZlecenia_Id].Add(pr);
                    }
                    return true;
                }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Rules of ListaPilnychZadanMagazyniera: an assignment needs the storekeeper when its norm
        /// (or, without a norm, its own setting) requires preparation; assignments go by the days
        /// left to their deadline (TerminZP), and groups by the nearest of those.
        /// </summary>
        private static bool elWym(Przydział p)
        {
            // A norm, when present, decides alone and the assignment's own
            // RodzajPrzygotowania_z_reki is ignored; only without a norm is the own setting used.
            RodzajPrzygotowania r = p.NormaProdukcji != null ? p.NormaProdukcji.RodzajPrzygotowania : p.RodzajPrzygotowania_z_reki;
            // Exactly four preparation kinds count as needing the storekeeper, and every other
            // value, including any added to the enum later, counts as not needing one.
            return r == RodzajPrzygotowania.Wymaga || r == RodzajPrzygotowania.WymagaBezMM || r == RodzajPrzygotowania.WymagaProste || r == RodzajPrzygotowania.WymagaProsteBezMM;
        }
        /// <summary>
        /// Gives the complement of elWym, for use where a predicate is needed.
        /// </summary>
        private static bool elBezWym(Przydział p) => !elWym(p);
        /// <summary>
        /// Counts whole calendar days, because both sides are truncated to midnight. A deadline two
        /// days ahead gives 2, today gives 0, and yesterday gives -1, whatever the hour stored in
        /// TerminZP.
        /// </summary>
        private static int odleglosc_dostawyDNI(Przydział p) => (p.TerminZP.Date - DateTime.Today).Days;
        /// <summary>
        /// Enumerable.Min throws on an empty sequence, which groups from
        /// Wczytaj_WgAktywneWymagajaceMagazyniweraStanowisk never are. A group with distances 3 and
        /// -1 yields -1.
        /// </summary>
        private static int jestPrzyDostawieDaty(KeyValuePair<int, List<Przydział>> grupa) => grupa.Value.Min(odleglosc_dostawyDNI);

        /// <summary>
        /// Loads active, paired assignments that sit on the other station of every active pair
        /// containing the given station, with the optional _Buffor attached.
        /// </summary>
        public static bool Wczytaj_WgStatusAktywneKazdegoRodzajuSparowaneMojejPary(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn,
            IBazaERP bazaKadry, int IdmojegoStanowiska, _Buffor buffor = null)
        {
            try
            {
                // For each active pair that includes @st_id, assignments on either station are
                // joined, except those on @st_id itself, so only the partner's assignments remain.
                // prz2 is the assignment named by Sparowany_Id. The WHERE tests on prz and prz2
                // reject rows where either LEFT JOIN found nothing, so both the assignment and its
                // paired one must be in one of the nine statuses.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT prz.* FROM _produkcjaGT_ParaStanowisk para
                            LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON (prz.StanowiskoPracownika_Id = para.Stanowisko1_Id OR prz.StanowiskoPracownika_Id = para.Stanowisko2_Id) AND prz.StanowiskoPracownika_Id <> @st_id
                            LEFT OUTER JOIN _produkcjaGT_Przydzial prz2 ON prz2.Id = prz.Sparowany_Id
                            WHERE para.Aktywna = 1 AND (para.Stanowisko1_Id = @st_id OR para.Stanowisko2_Id = @st_id) AND
                            prz.StatusPrzydzialu IN (1,2,3,7,8,11,12,17,18) AND prz.Sparowany_Id IS NOT NULL
                            AND prz2.StatusPrzydzialu IN (1,2,3,7,8,11,12,17,18)",
                    new SqlParameter[] { new SqlParameter("@st_id", IdmojegoStanowiska)})
                    )
                {
                    if (dane != null)
                    {
                        List<Przydział> encjeLista = new List<Przydział>();
                        // Each joined row becomes one assignment entity; no qualifying pair gives
                        // an empty array and true.
                        foreach (DataRow wiersz in dane.Rows)
                        {
                            Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            pr.Buffor = buffor;

                            encjeLista.Add(pr);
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
        /// wszyscy selects which workers count: 1 keeps active ones, 2 inactive ones, and any other
        /// value applies no worker filter. A null pracownik means every worker, otherwise only the
        /// given one.
        /// </summary>
        public static bool Wczytaj_WgPracownikaAktywne(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn,
            IBazaERP bazaKadry, Pracownik pracownik, int wszyscy, _Buffor buffor)
        {
            try
            {
                // The fragment is chosen from three fixed strings and appended to the SQL after
                // AND, so "(1=1)" keeps the WHERE valid when no worker filter applies.
                string aktywny = " (1=1) ";
                if (wszyscy == 1)
                    aktywny = " (p.Aktywny = 1) ";
                if (wszyscy == 2)
                    aktywny = " (p.Aktywny = 0) ";


                // The two branches differ in how the worker is joined: the current shift only, or
                // any slot.
                if (pracownik == null)
                {
                    // Each station is joined to the worker of its current shift: AktualnaZmiana 0
                    // uses Pracownik_Id, and 1, 2 and 3 use Pracownik20_Id, Pracownik30_Id and
                    // Pracownik40_Id. For any other AktualnaZmiana value, or a missing station, p
                    // stays NULL. Such rows pass only when wszyscy is neither 1 nor 2, because
                    // p.Aktywny = 1 or 0 is not true for NULL.
                    using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pr.*
	                        FROM _produkcjaGT_Przydzial pr
                            LEFT OUTER JOIN _produkcjaGT_Stanowisko st ON pr.StanowiskoPracownika_Id = st.Id
                            LEFT OUTER JOIN _produkcjaGT_Pracownik p ON (st.AktualnaZmiana = 0 AND p.Id = st.Pracownik_Id) OR (st.AktualnaZmiana = 1 AND p.Id = st.Pracownik20_Id) OR (st.AktualnaZmiana = 2 AND p.Id = st.Pracownik30_Id) OR (st.AktualnaZmiana = 3 AND p.Id = st.Pracownik40_Id)
	                        WHERE (StatusPrzydzialu = @StatusPrzydzialu1 OR StatusPrzydzialu = @StatusPrzydzialu2 OR StatusPrzydzialu = @StatusPrzydzialu3 OR StatusPrzydzialu = @StatusPrzydzialu4 OR StatusPrzydzialu = @StatusPrzydzialu5
                                 OR StatusPrzydzialu = @StatusPrzydzialu6 OR StatusPrzydzialu = @StatusPrzydzialu7 OR StatusPrzydzialu = @StatusPrzydzialu8 OR StatusPrzydzialu = @StatusPrzydzialu9) AND " + aktywny,
                    new SqlParameter[] { new SqlParameter("@StatusPrzydzialu1", 2),
                                        new SqlParameter("@StatusPrzydzialu2", 1),
                                        new SqlParameter("@StatusPrzydzialu3", 3),
                                        new SqlParameter("@StatusPrzydzialu4", 7),
                                        new SqlParameter("@StatusPrzydzialu5", 8),
                                        new SqlParameter("@StatusPrzydzialu6", 12),
                                        new SqlParameter("@StatusPrzydzialu7", 11),
                                        new SqlParameter("@StatusPrzydzialu8", 17),
                                        new SqlParameter("@StatusPrzydzialu9", 18)})
                    )
                    {
                        if (dane != null)
                        {
                            List<Przydział> encjeLista = new List<Przydział>();
                            foreach (DataRow wiersz in dane.Rows)
                            {
                                Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                                pr.Buffor = buffor;

                                encjeLista.Add(pr);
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
                else
                {
                    // Here the worker may fill any of the four slots of the station, whatever its
                    // current shift, and p.Id = @Pracownik_Id in the WHERE makes the outer joins
                    // behave like inner ones.
                    using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pr.*
	                        FROM _produkcjaGT_Przydzial pr
	                        LEFT OUTER JOIN _produkcjaGT_Stanowisko st ON pr.StanowiskoPracownika_Id = st.Id
                            LEFT OUTER JOIN _produkcjaGT_Pracownik p ON (p.Id = st.Pracownik_Id OR p.Id = st.Pracownik20_Id OR p.Id = st.Pracownik30_Id OR p.Id = st.Pracownik40_Id)
	                        WHERE (StatusPrzydzialu = @StatusPrzydzialu1 OR StatusPrzydzialu = @StatusPrzydzialu2 OR StatusPrzydzialu = @StatusPrzydzialu3 OR StatusPrzydzialu = @StatusPrzydzialu4 OR StatusPrzydzialu = @StatusPrzydzialu5
                                OR StatusPrzydzialu = @StatusPrzydzialu6 OR StatusPrzydzialu = @StatusPrzydzialu7 OR StatusPrzydzialu = @StatusPrzydzialu8 OR StatusPrzydzialu = @StatusPrzydzialu9) 
                                AND p.Id = @Pracownik_Id AND " + aktywny,
                    new SqlParameter[] { new SqlParameter("@StatusPrzydzialu1", 2),
                                         new SqlParameter("@StatusPrzydzialu2", 1),
                                         new SqlParameter("@StatusPrzydzialu3", 3),
                                         new SqlParameter("@StatusPrzydzialu4", 7),
                                         new SqlParameter("@StatusPrzydzialu5", 8),
                                         new SqlParameter("@StatusPrzydzialu6", 12),
                                         new SqlParameter("@StatusPrzydzialu7", 11),
                                         new SqlParameter("@StatusPrzydzialu8", 17),
                                         new SqlParameter("@StatusPrzydzialu9", 18),
                                        new SqlParameter("@Pracownik_Id", pracownik.Id)})
                    )
                    {
                        if (dane != null)
                        {
                            List<Przydział> encjeLista = new List<Przydział>();
                            foreach (DataRow wiersz in dane.Rows)
                            {
                                Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                                pr.Buffor = buffor;

                                encjeLista.Add(pr);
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
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Suggests a worker from earlier production of the same kit (IdTw_Sub) in the same brigade
        /// station: first among positions with the same delivery code, then without that condition.
        /// </summary>
        public static bool PodpowiedzOstatniegoPracownika(out int idPracownika, BazaProdukcji bazaProdukcji, int idBrygady, int idKompletu, string kodDostawy)
        {
            try
            {
                // TOP 1 with ORDER BY pro.id DESC takes the production row with the highest id.
                // The WHERE conditions on poz turn the LEFT JOIN into a required match. kodDostawy
                // is trimmed of surrounding spaces before the comparison; a null code makes Trim
                // throw, and the catch then returns false with -1.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT TOP 1 pro.Pracownik_Id
                        FROM _produkcjaGT_Przydzial prz
                        LEFT JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                        JOIN _produkcjaGT_Produkcja pro ON pro.Przydzial_Id = prz.Id
                        WHERE poz.IdTw_Sub = @IdTw_Sub AND poz.Stanowisko_Id = @Stanowisko_Id AND pro.Pracownik_Id IS NOT NULL AND poz.KodDostawy = @kod
                        ORDER BY pro.id DESC",
                        new SqlParameter[] {new SqlParameter("@IdTw_Sub", idKompletu),
                                            new SqlParameter("@Stanowisko_Id", idBrygady),
                                            new SqlParameter("@kod", kodDostawy.Trim())})
                    )
                {
                    if (dane != null)
                    {
                        // TOP 1 gives at most one row, so this is false only when nothing matched,
                        // and then the delivery code is dropped in the fallback query.
                        if (dane.Rows.Count == 1)
                        {
                            idPracownika = dane.Rows[0]["Pracownik_Id"].NaInt();

                            return true;
                        }
                        else
                        {
                            // The fallback drops only the KodDostawy condition. For example, a kit
                            // never produced under code "A" still gets the most recent worker who
                            // produced it under any code at that station.
                            using (DataTable dane2 = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT TOP 1 pro.Pracownik_Id
                        FROM _produkcjaGT_Przydzial prz
                        LEFT JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                        JOIN _produkcjaGT_Produkcja pro ON pro.Przydzial_Id = prz.Id
                        WHERE poz.IdTw_Sub = @IdTw_Sub AND poz.Stanowisko_Id = @Stanowisko_Id AND pro.Pracownik_Id IS NOT NULL
                        ORDER BY pro.id DESC",
                        new SqlParameter[] {new SqlParameter("@IdTw_Sub", idKompletu),
                                            new SqlParameter("@Stanowisko_Id", idBrygady)})
                                )
                            {
                                if (dane2 != null)
                                {
                                    if (dane2.Rows.Count == 1)
                                    {
                                        idPracownika = dane2.Rows[0]["Pracownik_Id"].NaInt();

                                        return true;
                                    }
                                    else
                                    {
                                        // Neither query found a worker with a non-null
                                        // Pracownik_Id, which is reported as -1 and false.
                                        idPracownika = -1;
                                        return false;
                                    }
                                }
                                else
                                {
                                    idPracownika = -1;
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        idPracownika = -1;
                        return false;
                    }
                }
            }
            catch
            {
                idPracownika = -1;
                return false;
            }
        }

        /// <summary>
        /// The preparation lists: assignments whose production is in the given status (an
        /// assignment with no production yet passes any status; all when null), on a station of
        /// the given worker in any of its four shift slots (pracownik) or on his current shift
        /// (pracownikZmiany), of order positions led by the given brigade-leader station, of
        /// orders of the given manager station (each when given), without removed and cancelled
        /// ones when tylkoNieusuniete is set, started (DataStartu), finished (the production's
        /// DataFinalizacji) and due (the position's date, else the order's) in the filters'
        /// ranges. On success encje is replaced by the result.
        /// </summary>
        public static bool Wczytaj_WgPracownikaBrygadzistyKierownikaDataRozpoczeciaDataZakonczeniaTermin(ref Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry,
            StatusProdukcji? status, Pracownik pracownik, Pracownik pracownikZmiany, Stanowisko brygadzista, Stanowisko kierownik, bool tylkoNieusuniete,
            adKontrolki.GridScheme.adFiltrDaty dataRozpoczecia, adKontrolki.GridScheme.adFiltrDaty dataZakonczenia, adKontrolki.GridScheme.adFiltrDaty termin, _Buffor buffor)
        {
            try
            {
                // Each optional filter appends one AND clause to warunek and adds its parameters
                // to this list, so the SQL text and the parameter set grow together.
                List<SqlParameter> parametry = new List<SqlParameter>();
                // "(1=1)" lets every filter start with AND, and with no filter at all it selects
                // every assignment.
                string warunek = " (1=1) ";
                if (status.HasValue)
                {
                    // pro.Id IS NULL is true for assignments with no production row from the LEFT
                    // JOIN, so these pass whatever status is asked.
                    warunek += " AND (pro.Id IS NULL OR pro.StatusProdukcji = @StatusProdukcji)";
                    parametry.Add(new SqlParameter("@StatusProdukcji", (int)status.Value));
                }
                if (pracownik != null)
                {
                    // One parameter is compared with all four worker slots of the station, so the
                    // worker matches on any shift.
                    warunek += " AND (st.Pracownik_Id = @Pracownik_Id OR st.Pracownik20_Id = @Pracownik_Id OR st.Pracownik30_Id = @Pracownik_Id OR st.Pracownik40_Id = @Pracownik_Id)";
                    parametry.Add(new SqlParameter("@Pracownik_Id", pracownik.Id));
                }
                if (pracownikZmiany != null)
                {
                    // Only the slot of the station's current shift is compared. For example, with
                    // AktualnaZmiana = 2 only Pracownik30_Id must equal the worker, and values
                    // other than 1, 2 and 3 fall back to Pracownik_Id.
                    warunek += " AND ((st.AktualnaZmiana = 1 AND st.Pracownik20_Id = @PracownikZmiany_Id) OR (st.AktualnaZmiana = 2 AND st.Pracownik30_Id = @PracownikZmiany_Id) OR (st.AktualnaZmiana = 3 AND st.Pracownik40_Id = @PracownikZmiany_Id) OR (st.AktualnaZmiana NOT IN (1, 2, 3) AND st.Pracownik_Id = @PracownikZmiany_Id))";
                    parametry.Add(new SqlParameter("@PracownikZmiany_Id", pracownikZmiany.Id));
                }
                if (brygadzista != null)
                {
                    // The brigade filter compares the position's Stanowisko_Id; a row without a
                    // position has NULL here and is dropped.
                    warunek += " AND pz.Stanowisko_Id = @Brygadzista";
                    parametry.Add(new SqlParameter("@Brygadzista", brygadzista.Id));
                }
                if (kierownik != null)
                {
                    // The manager filter goes through the order of the position, so assignments
                    // without a position or order are dropped once it is set.
                    warunek += " AND z.Stanowisko_Id = @Kierownik";
                    parametry.Add(new SqlParameter("@Kierownik", kierownik.Id));
                }
                if (tylkoNieusuniete)
                {
                    // Both conditions must hold: a status other than Usuniety and Anulowane equal
                    // to 0.
                    warunek += " AND pr.StatusPrzydzialu <> @Usuniety AND pr.Anulowane = 0";
                    parametry.Add(new SqlParameter("@Usuniety", (int)StatusPrzydzialu.Usuniety));
                }
                // Each tuple pairs a date filter with the SQL expression it limits and a name
                // passed with it. The due date takes pz.TerminPozycji when set and z.Termin
                // otherwise; for example, a position without its own date is judged by its order's
                // deadline.
                foreach (var f in new[] { Tuple.Create(dataRozpoczecia, "pr.DataStartu", "DataStartu"), Tuple.Create(dataZakonczenia, "pro.DataFinalizacji", "DataFinalizacji"), Tuple.Create(termin, "ISNULL(pz.TerminPozycji, z.Termin)", "Termin") })
                {
                    // A filter that is missing or has no chosen option adds no clause.
                    if (f.Item1 == null || f.Item1.WybranaOpcja == null) continue;
                    // WarunekSQLZakresieDat returns the SQL fragment and, through prm, the
                    // parameters that fragment uses; both are added together so no placeholder is
                    // left unbound.
                    warunek += " AND " + f.Item1.WarunekSQLZakresieDat(out SqlParameter[] prm, f.Item2, f.Item3);
                    parametry.AddRange(prm);
                }
                // All four joins are outer, so without filters every assignment is returned. Only
                // the filters that test pro, st, pz or z columns can drop assignments lacking
                // those rows.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pr.*
                        FROM _produkcjaGT_Przydzial pr
                        LEFT OUTER JOIN _produkcjaGT_Produkcja pro ON pro.Id = pr.Produkcja_Id
                        LEFT OUTER JOIN _produkcjaGT_Stanowisko st ON st.Id = pr.StanowiskoPracownika_Id
                        LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = pr.PozycjaZlecenia_Id
                        LEFT OUTER JOIN _produkcjaGT_Zlecenie z ON z.Id = pz.Zlecenie_Id
                        WHERE " + warunek, parametry.ToArray()))
                {
                    // On a null table, as in the catch below, encje keeps whatever array the
                    // caller passed in.
                    if (dane == null)
                        return false;
                    List<Przydział> lista = new List<Przydział>();
                    foreach (DataRow wiersz in dane.Rows)
                    {
                        Przydział pr = Przydział.EncjaZRow(wiersz, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                        pr.Buffor = buffor;
                        lista.Add(pr);
                    }
                    // encje is replaced only here, after every row has been converted, so a
                    // failure part-way leaves the caller's array unchanged.
                    encje = lista.ToArray();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
