/*
 * Saves chosen columns of one production assignment, and loads assignments from the
 * _produkcjaGT_Przydzial table. Each ZapiszTylko* method sends one parameterized UPDATE, keyed by
 * Id, through Baza.Transakcja at Serializable isolation under the name "Produkcja". It uses the
 * database passed in, or the instance's bazaProdukcji field when none is given. The static
 * Wczytaj* methods run a SELECT through Baza.Zapytanie and turn each returned DataRow into an
 * entity with EncjaZRow. They hand results back through out parameters or by filling a parent
 * order item. Every method reports success only as a bool: exceptions and null tables become
 * false, and the out values are null in those cases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using adBaza;
using tordeTo;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    public partial class Przydział : DevExpress.XtraTreeList.TreeList.IVirtualTreeListData, IEquatable<Przydział>
    {
        /// <summary>
        /// Writes only WydanoJuzWszystkieElementy for this Id, so any other field changed in memory
        /// stays unsaved until a wider save runs. The result is true only when Transakcja reports
        /// success.
        /// </summary>
        public bool ZapiszTylkoWydano(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                // `_bazaProdukcji ?? bazaProdukcji` lets a caller point the update at another
                // production database without changing the entity. If both are null, reading .Baza
                // throws, and the catch below turns that into false.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                                SET WydanoJuzWszystkieElementy = @WydanoJuzWszystkieElementy
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@WydanoJuzWszystkieElementy", WydanoJuzWszystkieElementy)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                // Any exception is turned into false. A caller cannot tell a thrown error from a
                // transaction that returned false, and the error details are not kept.
                return false;
            }
        }
        /// <summary>
        /// Writes only the Ilosc column for this Id, as a single-statement transaction. It returns
        /// the success flag of Transakcja.
        /// </summary>
        public bool ZapiszTylkoIlosc(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                            SET Ilosc =  @Ilosc
                            WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@Ilosc", Ilosc)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
        /// <summary>
        /// Writes seven columns in one UPDATE: workstation, quantity, extra info, order number,
        /// release flag and the own flag with its note. All of them change together or none do,
        /// because they share a single statement.
        /// </summary>
        public bool ZapiszTylkoIloscStanowiskoFlagaUwolnieniaUwagiNumerPorzadkowyFlagaWlasna(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                            SET StanowiskoPracownika_Id =  @StanowiskoPracownika_Id
                                ,Ilosc =  @Ilosc
                                ,DodatkoweInfo =  @DodatkoweInfo
                                ,NumerPorzadkowy = @NumerPorzadkowy
                                ,FlagaUwonienia = @FlagaUwonienia
                                ,FlagaWlasna_Id = @FlagaWlasna_Id
                                ,FlagaWlasnaUwaga = @FlagaWlasnaUwaga
                            WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@StanowiskoPracownika_Id", StanowiskoPracownika == null ? DBNull.Value : (object)StanowiskoPracownika.Id),
                            new System.Data.SqlClient.SqlParameter("@Ilosc", Ilosc),
                            new System.Data.SqlClient.SqlParameter("@DodatkoweInfo", DodatkoweInfo),
                            new System.Data.SqlClient.SqlParameter("@NumerPorzadkowy", NumerPorzadkowy),
                            new System.Data.SqlClient.SqlParameter("@FlagaUwonienia", (int)FlagaUwonienia),
                            new System.Data.SqlClient.SqlParameter("@FlagaWlasna_Id", FlagaWlasna == null ? DBNull.Value : (object)FlagaWlasna.Id),
                            new System.Data.SqlClient.SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga.NaString())
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
        /// <summary>
        /// Writes only Wspolrzedne. The value comes from the wspolrzedne field, converted with
        /// NaString, so the column gets whatever string that conversion gives for the field's
        /// current content.
        /// </summary>
        public bool ZapiszTylkoWspolrzedne(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                                SET Wspolrzedne = @Wspolrzedne
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@Wspolrzedne", wspolrzedne.NaString())
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
        /// <summary>
        /// First updates DataStartu in its own transaction, then saves each measurement in Pomiary
        /// through its own Zapisz call. The measurement saves are separate calls made after the
        /// UPDATE has already reported success. A false result can therefore come after DataStartu,
        /// and any measurements before the failing one, were written.
        /// </summary>
        public bool ZapiszTylkoDataStartuPomiary(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                                SET DataStartu = @DataStartu
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@DataStartu", DataStartu)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                {
                    // A null Pomiary list skips the loop and still returns true. An empty list
                    // does the same.
                    if (Pomiary != null)
                    {
                        foreach (var pomiar in Pomiary)
                        {
                            // Each measurement gets the same resolved database as the UPDATE, plus
                            // the flag true. The loop stops at the first measurement whose Zapisz
                            // returns false, and later measurements are not attempted. For
                            // example, with three measurements where the second fails, the first
                            // is saved, the third is skipped, and the method returns false.
                            if (pomiar.Zapisz((_bazaProdukcji ?? bazaProdukcji), true) == false)
                            {
                                return false;
                            }
                        }
                    }

                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes DataStartu, StanMaszynyPrzyStarcie and Ilosc in one statement, so the start time,
        /// machine state and quantity stay consistent with each other in the row. The machine state
        /// is stored through NaString.
        /// </summary>
        public bool ZapiszTylkoDataStartuStanMaszynyIlosc(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                                SET DataStartu = @DataStartu,
                                    StanMaszynyPrzyStarcie = @StanMaszynyPrzyStarcie,
                                    Ilosc = @Ilosc
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@DataStartu", DataStartu),
                            new System.Data.SqlClient.SqlParameter("@StanMaszynyPrzyStarcie", StanMaszynyPrzyStarcie.NaString()),
                            new System.Data.SqlClient.SqlParameter("@Ilosc", Ilosc)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
        /// <summary>
        /// Updates the status, start time and machine state together in one UPDATE. The status enum
        /// is sent as its integer value, and the machine state as its NaString form.
        /// </summary>
        public bool ZapiszTylkoStatusDataStartuMaszyny(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                                SET StatusPrzydzialu =  @StatusPrzydzialu,
                                    DataStartu = @DataStartu,
                                    StanMaszynyPrzyStarcie = @StanMaszynyPrzyStarcie
                                WHERE Id = @Id",
                             new System.Data.SqlClient.SqlParameter[] {
                             new System.Data.SqlClient.SqlParameter("@Id", Id),
                             new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu", (int)StatusPrzydzialu),
                             new System.Data.SqlClient.SqlParameter("@DataStartu", DataStartu),
                             new System.Data.SqlClient.SqlParameter("@StanMaszynyPrzyStarcie", StanMaszynyPrzyStarcie.NaString())
                             }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
        /// <summary>
        /// Writes only StanMaszynyPrzyStarcie, converted with NaString. The start time and status
        /// in the database are left as they are.
        /// </summary>
        public bool ZapiszTylkoStanMaszyny(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                                SET StanMaszynyPrzyStarcie = @StanMaszynyPrzyStarcie
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@StanMaszynyPrzyStarcie", StanMaszynyPrzyStarcie.NaString())
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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

        /// <summary>
        /// Changes StatusPrzydzialu and Akordowy in one statement. The status, stored as an int,
        /// and the piecework flag can therefore not end up updated one without the other by this
        /// method.
        /// </summary>
        public bool ZapiszTylkoStatusAkordowy(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                                SET StatusPrzydzialu =  @StatusPrzydzialu
                                    ,Akordowy = @Akordowy                                    
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu", (int)StatusPrzydzialu),
                            new System.Data.SqlClient.SqlParameter("@Akordowy", Akordowy)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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

        /// <summary>
        /// Writes the own flag and its note. When FlagaWlasna is null, FlagaWlasna_Id is set to
        /// NULL while the note is still written from FlagaWlasnaUwaga.NaString().
        /// </summary>
        public bool ZapiszTylkoFlagaWlasna(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                var odp = new Odpowiedz();
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                            SET FlagaWlasna_Id = @FlagaWlasna_Id
                                ,FlagaWlasnaUwaga = @FlagaWlasnaUwaga
                            WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Id", Id),
                            new System.Data.SqlClient.SqlParameter("@FlagaWlasna_Id", FlagaWlasna == null ? DBNull.Value : (object)FlagaWlasna.Id),
                            new System.Data.SqlClient.SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga.NaString())
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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

        /// <summary>
        /// Loads one assignment by Id. Success needs exactly one returned row: zero rows, a null
        /// table or an exception all give false with encja null. With wczytywanie_kaskadowe it also
        /// loads the assignment's Bloczek entries through Bloczek.WczytajBloczkiPrzydziału.
        /// </summary>
        public static bool Wczytaj(out Przydział encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                // The using block disposes the returned DataTable once the entity has been built
                // from its row. The entity keeps no reference to the table here.
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE Id = @id", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");

                            if (wczytywanie_kaskadowe == true)
                            {
                                if (Bloczek.WczytajBloczkiPrzydziału(encja, bazaProdukcji, bazaMagazyn, bazaKadry) == true)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return true;
                            }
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
        /// Loads one assignment by Id together with its position in its workstation's queue, stored
        /// in NumerWkolejce. The derived table T counts, for each assignment whose status is in the
        /// listed code set, how many assignments share its workstation and Akordowy value. It only
        /// counts those whose status is in the same set and whose NumerPorzadkowy is not greater
        /// than its own. Because of the inner join with T, an assignment whose own status is
        /// outside that set returns no row, so the method gives false and null.
        /// </summary>
        public static bool Wczytaj_ZMiejscem(out Przydział encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id)
        {
            try
            {
                // Worked example: three listed-status assignments on one workstation with equal
                // Akordowy and NumerPorzadkowy 3, 5 and 8 each match themselves, so they get
                // _Miejsce 1, 2 and 3. Equal order numbers count each other, so values 3, 5 and 5
                // give 1, 3 and 3. A row with NULL workstation or order number matches nothing in
                // the LEFT JOIN, yet COUNT(prz.id) still counts its own null-extended row, giving
                // 1.
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT T._Miejsce, pry.* /*,zp.Termin*/  FROM _produkcjaGT_Przydzial pry
                        JOIN
                        (
	                        SELECT prz.Id, COUNT(prz.id) AS _Miejsce
	                        FROM _produkcjaGT_Przydzial prz
	                        LEFT OUTER JOIN _produkcjaGT_Przydzial p 
		                        ON p.StanowiskoPracownika_Id = prz.StanowiskoPracownika_Id AND p.StatusPrzydzialu IN (1,2,3,7,8,11,12,17,18) AND p.NumerPorzadkowy <= prz.NumerPorzadkowy AND p.Akordowy = prz.Akordowy
	                        WHERE prz.StatusPrzydzialu IN (1,2,3,7,8,11,12,17,18)
	                        GROUP BY prz.id
                        ) T ON T.Id = pry.Id
                        LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia pz ON pz.Id = pry.PozycjaZlecenia_Id
                        LEFT OUTER JOIN _produkcjaGT_Zlecenie zp ON zp.Id = pz.Zlecenie_Id
                        WHERE pry.Id = @id", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            // The queue position exists only in this query's result, so entities
                            // loaded through the other Wczytaj methods do not get NumerWkolejce
                            // set here.
                            encja.NumerWkolejce = dt.Rows[0]["_Miejsce"].NaInt();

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
        /// Loads every assignment of one order item straight into pozycjazlecenia.Przydziały,
        /// setting each one's back-reference and its Buffor from the item. Zero rows leave an empty
        /// list and return true. A null pozycjazlecenia throws on .Id and returns false.
        /// </summary>
        public static bool WczytajPrzydziałyPozycjiZlecenia(PozycjaZlecenia pozycjazlecenia, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE PozycjaZlecenia_Id = @PozycjaZlecenia_Id", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@PozycjaZlecenia_Id", pozycjazlecenia.Id) }, 10))
                {
                    if (dt != null)
                    {
                        // The list is replaced before the loop, so a previous list is dropped. If
                        // EncjaZRow throws partway through, the item keeps a partly filled list
                        // while the method returns false. When dt is null the old list is left
                        // untouched.
                        pozycjazlecenia.Przydziały = new List<Przydział>();
                        foreach (DataRow row in dt.Rows)
                        {
                            var encja = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            pozycjazlecenia.Przydziały.Add(encja);

                            // The parent link and the shared Buffor are set after the entity is
                            // built, so EncjaZRow itself does not see them.
                            encja.PozycjaZlecenia = pozycjazlecenia;
                            encja.Buffor = pozycjazlecenia.Buffor;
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
        /// Returns all assignments on one workstation with exactly one status, which is sent as its
        /// int value. An empty result gives an empty array and true. Only a null table or an
        /// exception gives null.
        /// </summary>
        public static bool Wczytaj_WgStanowiskoPracownikaStatus(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int stanowiskoPracownikaId, StatusPrzydzialu status)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id AND
                              StatusPrzydzialu = @StatusPrzydzialu", 
                              new System.Data.SqlClient.SqlParameter[] {
                              new System.Data.SqlClient.SqlParameter("@StanowiskoPracownika_Id", stanowiskoPracownikaId),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu", (int)status)
                              }, 10))
                {
                    if (dt != null)
                    {
                        List<Przydział> ls_encje = new List<Przydział>();
                        foreach (DataRow row in dt.Rows)
                        {
                            var encja = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            ls_encje.Add(encja);
                        }

                        encje = ls_encje.ToArray();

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
        /// Returns every assignment not marked Usuniety whose DataStartu is on or after dataOd.
        /// Rows with a NULL DataStartu fail the &gt;= comparison in SQL and are never returned. The
        /// enum is bound without a cast, so ADO.NET infers the parameter type from the enum's
        /// underlying integer type.
        /// </summary>
        public static bool Wczytaj_WgDataOd(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry,
            DateTime dataOd)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE StatusPrzydzialu <> @StatusPrzydzialu 
                            AND DataStartu >= @DataStartu",
                              new System.Data.SqlClient.SqlParameter[] {
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu", StatusPrzydzialu.Usuniety),
                              new System.Data.SqlClient.SqlParameter("@DataStartu", dataOd)
                              }, 10))
                {
                    if (dt != null)
                    {
                        List<Przydział> ls_encje = new List<Przydział>();
                        foreach (DataRow row in dt.Rows)
                        {
                            var encja = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            ls_encje.Add(encja);
                        }

                        encje = ls_encje.ToArray();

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
        /// Same filter as Wczytaj_WgDataOd, narrowed to one workstation. An assignment with no
        /// start date or with the Usuniety status is left out, even when it belongs to that
        /// workstation.
        /// </summary>
        public static bool Wczytaj_WgStanowiskaDataStartuOd(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry,
            int StanowiskoId, DateTime dataOd)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id 
                            AND StatusPrzydzialu <> @StatusPrzydzialu
                            AND DataStartu >= @DataStartu",
                              new System.Data.SqlClient.SqlParameter[] {
                              new System.Data.SqlClient.SqlParameter("@StanowiskoPracownika_Id", StanowiskoId),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu", StatusPrzydzialu.Usuniety),
                              new System.Data.SqlClient.SqlParameter("@DataStartu", dataOd)
                              }, 10))
                {
                    if (dt != null)
                    {
                        List<Przydział> ls_encje = new List<Przydział>();
                        foreach (DataRow row in dt.Rows)
                        {
                            var encja = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            ls_encje.Add(encja);
                        }

                        encje = ls_encje.ToArray();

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
        /// Returns a workstation's assignments in the three regular statuses W_kolejce,
        /// DoPrzygotowania and PrzygotowaneCzesciowo. The three OR'd parameters mean a row matching
        /// any one of them is included once.
        /// </summary>
        public static bool Wczytaj_WgStanowiskoPracownikaStatusWkolejceDoPrzygotowaniaPrzygotowaneCzesciowo(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int stanowiskoPracownikaId)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id AND
                              (StatusPrzydzialu = @StatusPrzydzialu1 OR StatusPrzydzialu = @StatusPrzydzialu2 OR StatusPrzydzialu = @StatusPrzydzialu3)",
                              new System.Data.SqlClient.SqlParameter[] {
                              new System.Data.SqlClient.SqlParameter("@StanowiskoPracownika_Id", stanowiskoPracownikaId),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu1", StatusPrzydzialu.W_kolejce),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu2", StatusPrzydzialu.DoPrzygotowania),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu3", StatusPrzydzialu.PrzygotowaneCzesciowo)
                              }, 10))
                {
                    if (dt != null)
                    {
                        List<Przydział> ls_encje = new List<Przydział>();
                        foreach (DataRow row in dt.Rows)
                        {
                            var encja = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            ls_encje.Add(encja);
                        }

                        encje = ls_encje.ToArray();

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
        /// Uses the same SQL text as the previous method but binds the Akord_ counterparts of the
        /// three statuses. Only piecework assignments in the queue or preparation stages come back.
        /// </summary>
        public static bool Wczytaj_WgStanowiskoPracownikaStatusAkordoweWkolejceDoPrzygotowaniaPrzygotowaneCzesciowo(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int stanowiskoPracownikaId)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id AND
                              (StatusPrzydzialu = @StatusPrzydzialu1 OR StatusPrzydzialu = @StatusPrzydzialu2 OR StatusPrzydzialu = @StatusPrzydzialu3)",
                              new System.Data.SqlClient.SqlParameter[] {
                              new System.Data.SqlClient.SqlParameter("@StanowiskoPracownika_Id", stanowiskoPracownikaId),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu1", StatusPrzydzialu.Akord_W_kolejce),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu2", StatusPrzydzialu.Akord_DoPrzygotowania),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu3", StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)
                              }, 10))
                {
                    if (dt != null)
                    {
                        List<Przydział> ls_encje = new List<Przydział>();
                        foreach (DataRow row in dt.Rows)
                        {
                            var encja = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            ls_encje.Add(encja);
                        }

                        encje = ls_encje.ToArray();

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
        /// The active assignments of a workstation, read through the production database's own
        /// ERP links.
        /// </summary>
        public static bool Wczytaj_WgStanowiskoPracownika(out Przydział[] encje, BazaProdukcji bazaProdukcji, int stanowiskoPracownikaId)
        {
            // No buffor argument is passed, so every assignment loaded this way has a null Buffor.
            return Wczytaj_WgStanowiskoPracownikaAktywne(out encje, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, stanowiskoPracownikaId);
        }

        /// <summary>
        /// Returns a workstation's assignments in nine statuses: five regular ones (W_tolku,
        /// Spauzowane, W_kolejce, DoPrzygotowania, PrzygotowaneCzesciowo) and four Akord_ ones. Any
        /// status outside these nine, such as Usuniety, is excluded.
        /// </summary>
        public static bool Wczytaj_WgStanowiskoPracownikaAktywne(out Przydział[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int stanowiskoPracownikaId, _Buffor buffor = null)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial
                        WHERE StanowiskoPracownika_Id = @StanowiskoPracownika_Id AND
                              (StatusPrzydzialu = @StatusPrzydzialu1 OR StatusPrzydzialu = @StatusPrzydzialu2 OR StatusPrzydzialu = @StatusPrzydzialu3 OR StatusPrzydzialu = @StatusPrzydzialu4 OR StatusPrzydzialu = @StatusPrzydzialu5
                               OR StatusPrzydzialu = @StatusPrzydzialu6 OR StatusPrzydzialu = @StatusPrzydzialu7 OR StatusPrzydzialu = @StatusPrzydzialu8 OR StatusPrzydzialu = @StatusPrzydzialu9)",
                              new System.Data.SqlClient.SqlParameter[] {
                              new System.Data.SqlClient.SqlParameter("@StanowiskoPracownika_Id", stanowiskoPracownikaId),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu1", StatusPrzydzialu.W_tolku),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu2", StatusPrzydzialu.Spauzowane),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu3", StatusPrzydzialu.W_kolejce),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu4", StatusPrzydzialu.DoPrzygotowania),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu5", StatusPrzydzialu.PrzygotowaneCzesciowo),

                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu6", StatusPrzydzialu.Akord_W_toku),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu7", StatusPrzydzialu.Akord_W_kolejce),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu8", StatusPrzydzialu.Akord_DoPrzygotowania),
                              new System.Data.SqlClient.SqlParameter("@StatusPrzydzialu9", StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)
                              }, 10))
                {
                    if (dt != null)
                    {
                        List<Przydział> ls_encje = new List<Przydział>();
                        foreach (DataRow row in dt.Rows)
                        {
                            var encja = EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            // Every loaded entity gets the same buffor instance, or null when the
                            // caller omits it. Entities from one call share it rather than getting
                            // copies.
                            encja.Buffor = buffor;
                            ls_encje.Add(encja);
                        }

                        encje = ls_encje.ToArray();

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
    }
}
