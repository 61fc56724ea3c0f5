/*
 * Persists a Przydział row in table _produkcjaGT_Przydzial through adBaza queries, each sent to
 * the database object's Transakcja method as one Serializable transaction named "Produkcja".
 * Zapisz decides between INSERT and UPDATE by whether Id is still 0, writes every column, and when
 * asked also saves the Bloczki and Pomiary children afterwards. ZapiszRezerwacje saves or deletes
 * the pallet reservation and planned pallet issue entries held in OdrzutyProdukcji. The many
 * ZapiszTylko methods each rewrite one to four columns of an existing row by Id, so a caller that
 * changed only a status, flag or date sends a small UPDATE instead of the full row. Every method
 * reports success as a bool, turns any exception into false, and uses the passed BazaProdukcji
 * when one is given, otherwise the instance's own bazaProdukcji.
 */
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    public partial class Przydział : DevExpress.XtraTreeList.TreeList.IVirtualTreeListData, IEquatable<Przydział>
    {
        #region "Edycja"

        /// <summary>
        /// Saves the whole entity, with Id choosing the path: 0 runs the INSERT and stores the new
        /// key, any other value runs the UPDATE, so Id 17 rewrites the row WHERE Id = 17. With
        /// zapis_kaskadowy true, each Bloczek and then each Pomiar is saved after the parent
        /// statement succeeds, each with its own cascade flag set to true. The first failing step
        /// returns false. A row the transaction already wrote is not undone by this method when a
        /// later child save fails.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            #region "Insert"
            // An Id of 0 marks an object that has no row yet; on success the branch replaces it
            // with the key reported by Transakcja, so a second call on the same object takes the
            // UPDATE path.
            if (this.Id == 0)
            {
                try
                {
                    // Transakcja fills this response object, and the insert path reads the new
                    // row's key from its id field.
                    adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                    List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                    // The column list and the VALUES list must stay in the same order and hold the
                    // same names as the parameters below; adding a column means editing this
                    // statement, the UPDATE statement, both parameter arrays and any ZapiszTylko
                    // method that covers it.
                    string zapytanie = @"INSERT INTO _produkcjaGT_Przydzial (
                                    PozycjaZlecenia_Id
                                    ,Brygadzista_Id
                                    ,StanowiskoPracownika_Id
                                    ,Ilosc
                                    ,DodatkoweInfo
                                    ,StatusPrzydzialu
                                    ,NumerPorzadkowy
                                    ,Produkcja_Id
                                    ,Anulowane
                                    ,AutoPauza
                                    ,NormaProdukcji_Id
                                    ,Czas_z_reki
                                    ,RodzajPrzygotowania_z_reki
                                    ,WydanoJuzWszystkieElementy
                                    ,FlagaUwonienia
                                    ,Akordowy
                                    ,DataStartu
                                    ,FlagaWlasna_Id
                                    ,FlagaWlasnaUwaga
                                    ,Hala_Id
                                    ,NadPrzydzial_Id
                                    ,StanMaszynyPrzyStarcie
                                    ,Sparowany_Id
                                    ,TerminZP
                                    ,SzacowanaDataOd
                                    ,SzacowanaDataDo
                                    ,ModyfikatorSkladnikowPrzydzialu
                                    ,DataPrzydzielenia
                            ) VALUES (
                                    @PozycjaZlecenia_Id
                                    ,@Brygadzista_Id
                                    ,@StanowiskoPracownika_Id
                                    ,@Ilosc
                                    ,@DodatkoweInfo
                                    ,@StatusPrzydzialu
                                    ,@NumerPorzadkowy
                                    ,@Produkcja_Id
                                    ,@Anulowane
                                    ,@AutoPauza
                                    ,@NormaProdukcji_Id
                                    ,@Czas_z_reki
                                    ,@RodzajPrzygotowania_z_reki
                                    ,@WydanoJuzWszystkieElementy
                                    ,@FlagaUwonienia
                                    ,@Akordowy
                                    ,@DataStartu
                                    ,@FlagaWlasna_Id
                                    ,@FlagaWlasnaUwaga
                                    ,@Hala_Id
                                    ,@NadPrzydzial_Id   
                                    ,@StanMaszynyPrzyStarcie
                                    ,@Sparowany_Id
                                    ,@TerminZP
                                    ,@SzacowanaDataOd
                                    ,@SzacowanaDataDo
                                    ,@ModyfikatorSkladnikowPrzydzialu
                                    ,@DataPrzydzielenia
                            )";

                    // Parameters are matched by name, so their order here does not matter.
                    // Reference properties are stored as their Id, or DBNull when the object is
                    // null. Enums are cast to int, and nullable dates go in as DBNull when they
                    // have no value. Sparowany is also stored as NULL when its Id is 0, so an
                    // unsaved pair object is never written as key 0: Id 0 gives NULL, Id 42 gives
                    // 42.
                    SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@PozycjaZlecenia_Id", this.PozycjaZlecenia == null ? DBNull.Value : (object)PozycjaZlecenia.Id),
                                    new SqlParameter("@Brygadzista_Id", Brygadzista == null ? DBNull.Value :(object) Brygadzista.Id),
                                    new SqlParameter("@StanowiskoPracownika_Id", StanowiskoPracownika == null ? DBNull.Value : (object)StanowiskoPracownika.Id),
                                    new SqlParameter("@Ilosc", Ilosc),
                                    new SqlParameter("@DodatkoweInfo", DodatkoweInfo),
                                    new SqlParameter("@StatusPrzydzialu", (int)this.StatusPrzydzialu),
                                    new SqlParameter("@NumerPorzadkowy", NumerPorzadkowy),
                                    new SqlParameter("@Produkcja_Id", this.Produkcja == null ? DBNull.Value : (object)this.Produkcja.Id),
                                    new SqlParameter("@Anulowane", Anulowane),
                                    new SqlParameter("@AutoPauza", AutoPauza),
                                    new SqlParameter("@NormaProdukcji_Id", this.NormaProdukcji == null ? DBNull.Value : (object)this.NormaProdukcji.Id),
                                    new SqlParameter("@Czas_z_reki", Czas_z_reki),
                                    new SqlParameter("@RodzajPrzygotowania_z_reki", RodzajPrzygotowania_z_reki),
                                    new SqlParameter("@WydanoJuzWszystkieElementy", WydanoJuzWszystkieElementy),
                                    new SqlParameter("@FlagaUwonienia", (int)this.FlagaUwonienia),
                                    new SqlParameter("@Akordowy", Akordowy),
                                    new SqlParameter("@DataStartu", DataStartu),
                                    new SqlParameter("@FlagaWlasna_Id", this.FlagaWlasna == null ? DBNull.Value : (object)this.FlagaWlasna.Id),
                                    new SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga.NaString()),
                                    new SqlParameter("@Hala_Id", this.Hala == null ? DBNull.Value : (object)this.Hala.Id),
                                    new SqlParameter("@NadPrzydzial_Id", NadPrzydzial == null ? DBNull.Value : (object)NadPrzydzial.Id),
                                    new SqlParameter("@StanMaszynyPrzyStarcie", StanMaszynyPrzyStarcie.NaString()),
                                    new SqlParameter("@Sparowany_Id", Sparowany == null || Sparowany.Id == 0 ?  DBNull.Value : (object)Sparowany.Id),
                                    new SqlParameter("@TerminZP", TerminZP),
                                    new SqlParameter("@SzacowanaDataOd", SzacowanaDataOd == null ?  DBNull.Value : (object)SzacowanaDataOd.Value),
                                    new SqlParameter("@SzacowanaDataDo", SzacowanaDataDo == null ?  DBNull.Value : (object)SzacowanaDataDo.Value),
                                    new SqlParameter("@ModyfikatorSkladnikowPrzydzialu", ModyfikatorSkladnikowPrzydzialu),
                                    new SqlParameter("@DataPrzydzielenia", DataPrzydzielenia == null ? DBNull.Value : (object)DataPrzydzielenia.Value)};
                    // The insert query is built with its last argument true, while every UPDATE in
                    // this class passes false; the insert is the only path that reads back
                    // zapytanieZwrot.id.
                    listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, true));
                    // An explicitly passed BazaProdukcji wins over the instance's own
                    // bazaProdukcji, which lets a caller direct the save to another database
                    // object. With both null, a NullReferenceException follows and is caught, so
                    // the result is false.
                    var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                    // A single statement is still sent as an array through Transakcja, with
                    // Serializable isolation and the name "Produkcja", the same as every other
                    // save in this class.
                    if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                    {
                        // The key must be assigned before the children are saved, because each
                        // Bloczek takes this object as its parent in the loop below.
                        this.Id = zapytanieZwrot.id;
                        // Children are saved only on request; without the flag, changes made to
                        // Bloczki or Pomiary stay in memory.
                        if (zapis_kaskadowy)//trzeba zapisac bloczki
                        {
                            // Bloczki is iterated without a null check, unlike Pomiary below, so
                            // it has to hold a collection whenever a cascading save is requested.
                            foreach (Bloczek bloczek in this.Bloczki)
                            {
                                // Linking each block back to this instance lets the block's own
                                // save see the freshly assigned Id of the parent.
                                bloczek.Przydzial = this;
                                // Each block is saved with its own cascade flag set to true and
                                // the same database object that was chosen for the parent.
                                if (!bloczek.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    return false;
                                }
                            }

                            // A null Pomiary counts as nothing to save, not as a failure.
                            if (Pomiary != null)
                            {
                                foreach (Pomiar pom in Pomiary)
                                {
                                    if (!pom.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                    {
                                        return false;
                                    }
                                }
                            }
                            // Reached only when the parent row and every child were saved.
                            return true;
                        }
                        return true;
                    }
                    else
                    {
                        // Transakcja reported failure, so Id stays 0 and no child is touched.
                        return false;
                    }
                }
                catch
                {
                    // Any exception, from building parameters, the database call or a child save,
                    // is reported only as false; callers cannot tell which step failed.
                    return false;
                }
            }
            #endregion
            else
            {
                #region "Update"
                // Update path for an object that already has a row; the statement rewrites every
                // column, so a caller holding a partly loaded object overwrites the stored values
                // with what it holds.
                try
                {
                    adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                    List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                    // WHERE Id = @Id limits the change to this object's row; the SET list must
                    // keep the same column names as the INSERT above.
                    string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET PozycjaZlecenia_Id = @PozycjaZlecenia_Id
                                    ,Brygadzista_Id =  @Brygadzista_Id
                                    ,StanowiskoPracownika_Id =  @StanowiskoPracownika_Id
                                    ,Ilosc =  @Ilosc
                                    ,DodatkoweInfo =  @DodatkoweInfo
                                    ,StatusPrzydzialu =  @StatusPrzydzialu
                                    ,NumerPorzadkowy =  @NumerPorzadkowy
                                    ,Produkcja_Id =  @Produkcja_Id
                                    ,Anulowane =  @Anulowane
                                    ,AutoPauza =  @AutoPauza
                                    ,NormaProdukcji_Id = @NormaProdukcji_Id
                                    ,Czas_z_reki = @Czas_z_reki
                                    ,RodzajPrzygotowania_z_reki = @RodzajPrzygotowania_z_reki
                                    ,WydanoJuzWszystkieElementy = @WydanoJuzWszystkieElementy
                                    ,FlagaUwonienia = @FlagaUwonienia
                                    ,Akordowy = @Akordowy
                                    ,DataStartu = @DataStartu
                                    ,FlagaWlasna_Id = @FlagaWlasna_Id
                                    ,FlagaWlasnaUwaga = @FlagaWlasnaUwaga
                                    ,Hala_Id = @Hala_Id
                                    ,NadPrzydzial_Id = @NadPrzydzial_Id
                                    ,StanMaszynyPrzyStarcie = @StanMaszynyPrzyStarcie
                                    ,Sparowany_Id = @Sparowany_Id
                                    ,TerminZP = @TerminZP
                                    ,SzacowanaDataOd = @SzacowanaDataOd
                                    ,SzacowanaDataDo = @SzacowanaDataDo
                                    ,ModyfikatorSkladnikowPrzydzialu = @ModyfikatorSkladnikowPrzydzialu
                                    ,DataPrzydzielenia = @DataPrzydzielenia
                                WHERE Id = @Id";

                    // The same parameters as the insert plus @Id, built with the same null and
                    // zero rules, so both paths store a given object identically.
                    SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@PozycjaZlecenia_Id", this.PozycjaZlecenia == null ? DBNull.Value : (object)PozycjaZlecenia.Id),
                                    new SqlParameter("@Brygadzista_Id", Brygadzista == null ? DBNull.Value :(object) Brygadzista.Id),
                                    new SqlParameter("@StanowiskoPracownika_Id", StanowiskoPracownika == null ? DBNull.Value : (object)StanowiskoPracownika.Id),
                                    new SqlParameter("@Ilosc", Ilosc),
                                    new SqlParameter("@DodatkoweInfo", DodatkoweInfo),
                                    new SqlParameter("@StatusPrzydzialu", (int)this.StatusPrzydzialu),
                                    new SqlParameter("@NumerPorzadkowy", NumerPorzadkowy),
                                    new SqlParameter("@Produkcja_Id", this.Produkcja == null ? DBNull.Value : (object)this.Produkcja.Id),
                                    new SqlParameter("@Anulowane", Anulowane),
                                    new SqlParameter("@AutoPauza", AutoPauza),
                                    new SqlParameter("@NormaProdukcji_Id", this.NormaProdukcji == null ? DBNull.Value : (object)this.NormaProdukcji.Id),
                                    new SqlParameter("@Czas_z_reki", Czas_z_reki),
                                    new SqlParameter("@RodzajPrzygotowania_z_reki", RodzajPrzygotowania_z_reki),
                                    new SqlParameter("@WydanoJuzWszystkieElementy", WydanoJuzWszystkieElementy),
                                    new SqlParameter("@FlagaUwonienia", (int)this.FlagaUwonienia),
                                    new SqlParameter("@Akordowy", Akordowy),
                                    new SqlParameter("@DataStartu", DataStartu),
                                    new SqlParameter("@FlagaWlasna_Id", this.FlagaWlasna == null ? DBNull.Value : (object)this.FlagaWlasna.Id),
                                    new SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga.NaString()),
                                    new SqlParameter("@Hala_Id", this.Hala == null ? DBNull.Value : (object)this.Hala.Id),
                                    new SqlParameter("@NadPrzydzial_Id", NadPrzydzial == null ? DBNull.Value : (object)NadPrzydzial.Id),
                                    new SqlParameter("@StanMaszynyPrzyStarcie", StanMaszynyPrzyStarcie.NaString()),
                                    new SqlParameter("@Sparowany_Id", Sparowany == null || Sparowany.Id == 0 ?  DBNull.Value : (object)Sparowany.Id),
                                    new SqlParameter("@TerminZP", TerminZP),
                                    new SqlParameter("@SzacowanaDataOd", SzacowanaDataOd == null ?  DBNull.Value : (object)SzacowanaDataOd.Value),
                                    new SqlParameter("@SzacowanaDataDo", SzacowanaDataDo == null ?  DBNull.Value : (object)SzacowanaDataDo.Value),
                                    new SqlParameter("@ModyfikatorSkladnikowPrzydzialu", ModyfikatorSkladnikowPrzydzialu),
                                    new SqlParameter("@DataPrzydzielenia", DataPrzydzielenia == null ? DBNull.Value : (object)DataPrzydzielenia.Value)};
                    // The last argument is false because an update needs no key back.
                    listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                    var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                    // On failure nothing else is attempted and the children are left unsaved.
                    if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                    {
                        // The cascade mirrors the insert path, blocks first and then measurements,
                        // stopping at the first child that fails.
                        if (zapis_kaskadowy)//trzeba zapisac bloczki
                        {
                            // Here the block's Przydzial link is not reassigned; each block is
                            // expected to already point at this saved parent.
                            foreach (Bloczek bloczek in this.Bloczki)
                            {
                                if (!bloczek.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    return false;
                                }
                            }

                            // Measurements are optional here as well; a null list is skipped.
                            if (Pomiary != null)
                            {
                                foreach (Pomiar pom in Pomiary)
                                {
                                    if (!pom.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                    {
                                        return false;
                                    }
                                }
                            }
                            return true;
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    // As on the insert path, any exception becomes false without detail.
                    return false;
                }
                #endregion
            }
        }

        /// <summary>
        /// Saves only the OdrzutyProdukcji entries of the kinds RozchodPaletyZaplanowany and
        /// RezerwacjaPalety, deleting those marked doUsuniecia and saving the rest. It writes
        /// nothing for the parent row itself and works entry by entry, so it stops at the first
        /// failure with earlier deletes and saves already done.
        /// </summary>
        public bool ZapiszRezerwacje(BazaProdukcji _bazaProdukcji = null)
        {
            // Entries need a saved parent row, so an object without a key returns false at once
            // without touching any entry.
            if (this.Id == 0)
            {
                return false;
            }
            else
            {
                try
                {
                    // Entries of other kinds in OdrzutyProdukcji are ignored by this method and
                    // must be saved elsewhere. A null OdrzutyProdukcji throws inside Where, and
                    // the catch turns that into false.
                    foreach (OdrzutProdukcji odrzut in OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety))
                    {
                        // Entries flagged for removal are deleted from the database here, but they
                        // are not taken out of the in-memory collection.
                        if (odrzut.doUsuniecia)
                        {
                            // A flagged entry with Id 0 was never stored, so there is no row to
                            // delete and it is skipped.
                            if (odrzut.Id > 0)
                            {
                                if (!OdrzutProdukcji.Usun(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, odrzut.Id))
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Entries not flagged for removal are saved with the cascade flag
                            // true, using the same choice of database object as every other method
                            // here.
                            if (!odrzut.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                            {
                                return false;
                            }
                        }
                    }
                    // Reached when every matching entry was deleted or saved, including when none
                    // matched.
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Rewrites only Hala_Id of the existing row, NULL when Hala is null. None of the
        /// ZapiszTylko methods check Id first, so they are meant for objects whose row was already
        /// created by Zapisz.
        /// </summary>
        public bool ZapiszTylkoHala(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                // Only this one column changes; the other columns keep whatever is stored, even if
                // the object holds different values.
                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET Hala_Id =  @Hala_Id
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@Hala_Id", this.Hala == null ? DBNull.Value : (object)this.Hala.Id)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Rewrites only TerminZP of the existing row, passing the property as it is, with no
        /// DBNull mapping, unlike the nullable estimated dates in Zapisz.
        /// </summary>
        public bool ZapiszTylkoTermin(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET TerminZP =  @TerminZP
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@TerminZP", TerminZP)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Rewrites only the pairing column, using the same rule as Zapisz, so clearing Sparowany
        /// or pointing it at an unsaved object with Id 0 both store NULL.
        /// </summary>
        public bool ZapiszTylkoSparowany(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET Sparowany_Id = @Sparowany_Id
                                WHERE Id = @Id";

                // Example: a Sparowany with Id 0 sends DBNull, one with Id 42 sends 42.
                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@Sparowany_Id", Sparowany == null || Sparowany.Id == 0 ?  DBNull.Value : (object)Sparowany.Id)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Writes the assignment status and the machine state at start together in one statement,
        /// so the two values are always stored by the same transaction.
        /// </summary>
        public bool ZapiszTylkoStatusStanMaszyny(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET StatusPrzydzialu =  @StatusPrzydzialu,
                                    StanMaszynyPrzyStarcie = @StanMaszynyPrzyStarcie
                                WHERE Id = @Id";

                // The status enum is stored as its int value, and the machine state is passed
                // through the NaString extension, the same as in Zapisz.
                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@StatusPrzydzialu", (int)this.StatusPrzydzialu),
                                    new SqlParameter("@StanMaszynyPrzyStarcie", StanMaszynyPrzyStarcie.NaString())};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Rewrites only StatusPrzydzialu, stored as the enum's int value; other columns such as
        /// AutoPauza or Anulowane keep their stored values.
        /// </summary>
        public bool ZapiszTylkoStatus(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET StatusPrzydzialu =  @StatusPrzydzialu
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@StatusPrzydzialu", (int)this.StatusPrzydzialu)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Rewrites only NormaProdukcji_Id, NULL when NormaProdukcji is null.
        /// </summary>
        public bool ZapiszTylkoNormaProdukcji(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET NormaProdukcji_Id = @NormaProdukcji_Id
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@NormaProdukcji_Id", this.NormaProdukcji == null ? DBNull.Value : (object)this.NormaProdukcji.Id)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Writes Produkcja_Id and DataStartu together in one statement; Produkcja null stores
        /// NULL, while DataStartu is passed as it is.
        /// </summary>
        public bool ZapiszTylkoProdukcjaDateStartu(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET Produkcja_Id =  @Produkcja_Id
                                    ,DataStartu = @DataStartu
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@Produkcja_Id", this.Produkcja == null ? DBNull.Value : (object)this.Produkcja.Id),
                                    new SqlParameter("@DataStartu", DataStartu)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Writes status, Produkcja_Id, DataStartu and Ilosc in one statement, so all four stored
        /// values change together or none do, depending on the result of Transakcja.
        /// </summary>
        public bool ZapiszTylkoStatusProdukcjaDateStartuIlosc(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                // A narrower form of the full UPDATE: the same four columns and value rules as
                // Zapisz, with nothing else touched.
                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET StatusPrzydzialu =  @StatusPrzydzialu
                                    ,Produkcja_Id =  @Produkcja_Id
                                    ,DataStartu = @DataStartu
                                    ,Ilosc =  @Ilosc
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@StatusPrzydzialu", (int)this.StatusPrzydzialu),
                                    new SqlParameter("@Produkcja_Id", this.Produkcja == null ? DBNull.Value : (object)this.Produkcja.Id),
                                    new SqlParameter("@DataStartu", DataStartu),
                                    new SqlParameter("@Ilosc", Ilosc)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Rewrites only NumerPorzadkowy. Each call is its own transaction, so renumbering several
        /// assignments means one call per object, and a failure partway leaves the earlier ones
        /// already stored.
        /// </summary>
        public bool ZapiszTylkoNumerPorzadkowy(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET NumerPorzadkowy =  @NumerPorzadkowy
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@NumerPorzadkowy", NumerPorzadkowy)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Rewrites only the AutoPauza column.
        /// </summary>
        public bool ZapiszTylkoAutopauza(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET AutoPauza =  @AutoPauza
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@AutoPauza", AutoPauza)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Writes the status and AutoPauza together so both values are stored by one transaction.
        /// </summary>
        public bool ZapiszTylkoStatusiAutopauza(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET StatusPrzydzialu =  @StatusPrzydzialu
                                    ,AutoPauza =  @AutoPauza
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@StatusPrzydzialu", (int)this.StatusPrzydzialu),
                                    new SqlParameter("@AutoPauza", AutoPauza)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Rewrites only the Anulowane column; the status column is left as stored, so use the
        /// combined method below when both change.
        /// </summary>
        public bool ZapiszTylkoAnulowane(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET Anulowane =  @Anulowane
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@Anulowane", Anulowane)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Writes the status and Anulowane together in one statement, so they cannot be stored out
        /// of step by separate calls.
        /// </summary>
        public bool ZapiszTylkoStatusiAnulowane(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET StatusPrzydzialu =  @StatusPrzydzialu
                                    ,Anulowane =  @Anulowane
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@StatusPrzydzialu", (int)this.StatusPrzydzialu),
                                    new SqlParameter("@Anulowane", Anulowane)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Writes the status and WydanoJuzWszystkieElementy together in one statement.
        /// </summary>
        public bool ZapiszTylkoStatusiWydano(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET StatusPrzydzialu =  @StatusPrzydzialu
                                    ,WydanoJuzWszystkieElementy = @WydanoJuzWszystkieElementy
                                WHERE Id = @Id";

                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@StatusPrzydzialu", (int)this.StatusPrzydzialu),
                                    new SqlParameter("@WydanoJuzWszystkieElementy", WydanoJuzWszystkieElementy)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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

        /// <summary>
        /// Rewrites only FlagaUwonienia, cast to int as in Zapisz.
        /// </summary>
        public bool ZapiszTylkoFlagaUwonienia(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                adBaza.Odpowiedz zapytanieZwrot = new adBaza.Odpowiedz();
                List<adBaza.Zapytanie> listaZapytan = new List<adBaza.Zapytanie>();

                string zapytanie = @"UPDATE _produkcjaGT_Przydzial 
                                SET FlagaUwonienia =  @FlagaUwonienia
                                WHERE Id = @Id";

                // The cast stores the enum's numeric value, so reading the column back has to
                // convert the same integer into FlagaUwonienia.
                SqlParameter[] sqlParameter = new SqlParameter[] {
                                    new SqlParameter("@Id", Id),
                                    new SqlParameter("@FlagaUwonienia", (int)FlagaUwonienia)};
                listaZapytan.Add(new adBaza.Zapytanie(zapytanie, sqlParameter, false, false));
                var clasBaza = _bazaProdukcji == null ? bazaProdukcji.Baza : _bazaProdukcji.Baza;
                if (clasBaza.Transakcja(listaZapytan.ToArray(), IsolationLevel.Serializable, "Produkcja", zapytanieZwrot))
                {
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
}
