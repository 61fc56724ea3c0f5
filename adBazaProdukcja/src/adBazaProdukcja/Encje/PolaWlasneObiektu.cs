/*
 * Stores and computes the custom-field block for one entity, kept in table
 * _produkcjaGT_PolaWlasneObiektu as one row per object type and object id, with a text, number and
 * date column for each numbered slot. EncjaZRow turns rows into instances for the three static
 * loaders, and the Pola array holds one PoleWlasneObiektu per slot. PrzeliczWartosci fills
 * computed slots from a PolaWlasne definition set: it runs SQL queries, evaluates arithmetic over
 * other slots and pallet quantities, and attaches dictionary lists. Zapisz inserts when Id is 0
 * and updates otherwise. Kreacja creates the table, and WyczyscDanePol blanks one slot for a whole
 * type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adWspolne;
using tordeTo;
using adBaza;

namespace adBazaProdukcja.Encje
{
    public class PolaWlasneObiektu
    {
        #region właściwości klasy

        private BazaProdukcji bazaProdukcji;                           // obiekt z połączeniem do bazy z succesjami wewnątrz
        /// <summary>
        /// The code here never queries the two ERP connections. They are only handed on to loaded
        /// instances and to the service log written by Zapisz.
        /// </summary>
        private IBazaERP bazaMagazyn;                                  // obiekt z połączeniem do bazy z magazynami wewnątrz
        private IBazaERP bazaKadry;                                    // obiekt z połączeniem do bazy z kartotekami wewnątrz

        public _Buffor Buffor { get; set; }                            // buffor używany *TAK/*NIE do wyliczania pól
        /// <summary>
        /// Creates IloscPol empty slots and gives each its own 0-based Index, so Pola is never null
        /// and has a fixed length. The three connections are kept for loading, saving and
        /// evaluating SQL fields.
        /// </summary>
        public PolaWlasneObiektu(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;                                          // buffor używany *TAK/*NIE do wyliczania pól
            bazaProdukcji = _bazaProdukcji;                            // obiekt z połączeniem do bazy z succesjami wewnątrz
            bazaMagazyn   = _bazaMagazyn;                              // obiekt z połączeniem do bazy z magazynami wewnątrz
            bazaKadry     = _bazaKadry;                                // obiekt z połączeniem do bazy z kartotekami wewnątrz

            Pola = new PoleWlasneObiektu[PolaWlasne.IloscPol];
            for (int i = 0; i < PolaWlasne.IloscPol; i++)
            {
                Pola[i] = new PoleWlasneObiektu();
                Pola[i].Index = i;
            }
        }

        /// <summary>
        /// Row key pw_Id. A value of 0 marks a block that has not been saved yet, and Zapisz then
        /// either inserts it or adopts an existing row for the same type and object.
        /// </summary>
        public int Id { get; set; }                                    // Id encji
        public TypObiektuEncji TypObiektu { get; set; }                // jakiego typu encja, do jakiej tabeli ma być dopisany rekord z nowym polem w słowniku
        public int Obiekt_Id { get; set; }                             // id encji dla której rozpisano pola dodatkowe

        /// <summary>
        /// Slot i holds the values of column suffix i+1 and also of the i-th definition in
        /// PolaWlasne.Pola, so both arrays must keep the same order.
        /// </summary>
        public PoleWlasneObiektu[] Pola { get; set; }                  // pola dodatkowe

        #endregion
        #region przeliczenie wartości pól

        /// <summary>
        /// tylkoOdswiez skips attaching dictionary lists. serie is only passed to the pallet's
        /// remaining-quantity calculation. Errors are caught per field, so one failing definition
        /// does not stop the others.
        /// </summary>
        public void PrzeliczWartosci(PolaWlasne _polaWlasne, object _obiekt, bool tylkoOdswiez, bool serie)        // przelicza zapytania sqlowe i paramatry sumarstorze
        {
            // Only active definitions are processed, in ascending Kolejnosc. Results are written
            // straight into Pola, so a WynikMath field that references @Nnn sees values computed
            // earlier in this same pass. Fields that come later in the order still hold their
            // previous values.
            foreach (PoleWlasne polaWlasne in _polaWlasne.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
            {
                // zapytanie SQL zwracające wartość pola

                if (polaWlasne.Rodzaj == RodzajPola.WynikSQL_Tekst || polaWlasne.Rodzaj == RodzajPola.WynikSQL_Data || polaWlasne.Rodzaj == RodzajPola.WynikSQL_Liczba)
                {
                    try
                    {
                        // A blank query clears the slot instead of running. A null Parametr
                        // throws, is caught, and has the same effect.
                        if (polaWlasne.Parametr.Trim().Length > 0)
                        {
                            // The query text comes from the definition and may use @PoleId (this
                            // row's Id), @ObiektId and @TypObiektu. @PoleId is 0 for a block that
                            // has not been saved.
                            using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(polaWlasne.Parametr, new SqlParameter("@PoleId", Id), new SqlParameter("@ObiektId", Obiekt_Id), new SqlParameter("@TypObiektu", (int)TypObiektu), 1))
                            {
                                // Only exactly one row with at least one column is accepted, and
                                // its first cell is used. Zero rows or two or more rows clear all
                                // three values of the slot.
                                if (tabela.Rows.Count == 1 && tabela.Columns.Count >= 1)
                                {
                                    // Array.IndexOf gives the definition's position, and that
                                    // position is the slot index. Only the value matching the
                                    // field's kind is set here; the other two keep their previous
                                    // contents.
                                    if (polaWlasne.Rodzaj == RodzajPola.WynikSQL_Tekst) Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscS = tabela.Rows[0][0].NaStringN();
                                    if (polaWlasne.Rodzaj == RodzajPola.WynikSQL_Data) Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscD = tabela.Rows[0][0].NaDateN();
                                    if (polaWlasne.Rodzaj == RodzajPola.WynikSQL_Liczba) Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscN = tabela.Rows[0][0].NaDecimalN();
                                }
                                else
                                {
                                    Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscS = null;
                                    Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscD = null;
                                    Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscN = null;
                                }
                            }
                        }
                        else
                        {
                            Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscS = null;
                            Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscD = null;
                            Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscN = null;
                        }
                    }
                    catch { Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscS = null; Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscD = null; Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscN = null; }
                }

                // wyliczenie na podstawie wartości w polu @Nn

                if (polaWlasne.Rodzaj == RodzajPola.WynikMath_Liczba)
                {
                    try
                    {
                        // The expression is built as text from the definition's Parametr, then
                        // evaluated by ObliczN.
                        String sql = polaWlasne.Parametr;
                        if (sql.Contains("@N"))
                        {
                            // Each slot reference is @N plus a 1-based two-digit number, so index
                            // 0 is @N01 and index 9 is @N10. For example, "@N03*4" becomes
                            // "(x)*4", where x is slot index 2's number converted by NaDecimal and
                            // NaString. The loop stops early once no @N is left.
                            for (int index = 0; index < PolaWlasne.IloscPol; index++)
                            {
                                sql = sql.Replace("@N" + (index + 1).ToString().PadLeft(2, '0'), "(" + Pola[index].WartoscN.NaDecimal().NaString() + ")");
                                if (!sql.Contains("@N")) break;
                            }
                        }
                        // @IloscOpakowania and @IloscPozostala are replaced before @Ilosc because
                        // @Ilosc is a prefix of both; the other order would leave fragments such
                        // as (value)Opakowania. These casts require _obiekt to be a Paleta
                        // whenever the definition set's type is Paleta.
                        if (_polaWlasne.TypObiektu == TypObiektuEncji.Paleta && sql.Contains("@IloscOpakowania")) sql = sql.Replace("@IloscOpakowania", "(" + (((Encje.Paleta)_obiekt).IloscOpakowania).NaString() + ")");
                        if (_polaWlasne.TypObiektu == TypObiektuEncji.Paleta && sql.Contains("@IloscPozostala")) sql = sql.Replace("@IloscPozostala", "(" + (((Encje.Paleta)_obiekt).IloscPozostalaBezDokNULL(serie)).NaString() + ")");
                        if (_polaWlasne.TypObiektu == TypObiektuEncji.Paleta && sql.Contains("@Ilosc")) sql = sql.Replace("@Ilosc", "(" + (((Encje.Paleta)_obiekt).Ilosc).NaString() + ")");
                        if (_polaWlasne.TypObiektu == TypObiektuEncji.Paleta && sql.Contains("@WagaKosztu")) sql = sql.Replace("@WagaKosztu", "(" + (((Encje.Paleta)_obiekt).WagaKosztuPalety).NaString() + ")");
                        // If evaluation or any replacement throws, the catch clears all three
                        // values. Setting WartoscN also drops the slot's cached dictionary
                        // entries.
                        Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscN = sql.ObliczN();
                    }
                    catch { Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscS = null; Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscD = null; Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].WartoscN = null; }
                }

                // When tylkoOdswiez is set, only SQL and math results are recalculated and already
                // attached lists are kept. A failed list load is ignored and leaves the previous
                // list in place.
                if (!tylkoOdswiez)
                {
                    // wczytanie listy obiektów z bazy SQL 

                    if (polaWlasne.Rodzaj == RodzajPola.SlownikSQL_Tekst || polaWlasne.Rodzaj == RodzajPola.SlownikSQL_Data || polaWlasne.Rodzaj == RodzajPola.SlownikSQL_Liczba)
                    {
                        try
                        {
                            Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].SlownikSQL = polaWlasne.SlownikSQL(bazaProdukcji);
                        }
                        catch { }
                    }
                }

                if (!tylkoOdswiez)
                {
                    // wczytanie listy obiektów ze słownika

                    if (polaWlasne.Rodzaj == RodzajPola.SlownikPGT_Tekst || polaWlasne.Rodzaj == RodzajPola.SlownikPGT_Data || polaWlasne.Rodzaj == RodzajPola.SlownikPGT_Liczba)
                    {
                        try
                        {
                            Pola[Array.IndexOf(_polaWlasne.Pola, polaWlasne)].Slownik = polaWlasne.Slownik(bazaProdukcji);
                        }
                        catch { }
                    }
                }
            }
        }

        #endregion
        #region serializacja encji

        /// <summary>
        /// Builds an instance from a result row. prefix lets callers read columns named with a
        /// leading prefix; for example, prefix "x_" reads x_pw_Id. The instance gets no Buffor.
        /// Slot i reads the 1-based two-digit suffix, so i = 0 reads pw_WartoscS01, pw_WartoscN01
        /// and pw_WartoscD01.
        /// </summary>
        public static PolaWlasneObiektu EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            PolaWlasneObiektu pw = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "pw_Id"].NaInt2(),
                TypObiektu = (TypObiektuEncji)dr[prefix + "pw_TypObiektu"].NaInt2(),
                Obiekt_Id = dr[prefix + "pw_Obiekt_Id"].NaInt2(),
            };
            for (int i = 0; i < PolaWlasne.IloscPol; i++)
            {
                pw.Pola[i].WartoscS = dr[prefix + "pw_WartoscS" + (i + 1).ToString().PadLeft(2, '0')].NaStringN2();
                pw.Pola[i].WartoscN = dr[prefix + "pw_WartoscN" + (i + 1).ToString().PadLeft(2, '0')].NaDecimalN2();
                pw.Pola[i].WartoscD = dr[prefix + "pw_WartoscD" + (i + 1).ToString().PadLeft(2, '0')].NaDateN2();
            }

            return pw;
        }

        #endregion
        #region zapis encji

        /// <summary>
        /// Returns true when the insert or update transaction succeeds, and false on any failure,
        /// including swallowed exceptions. When _bazaProdukcji is given, it replaces the instance
        /// connection for the write only. The duplicate check below always uses the instance
        /// connection.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, Boolean zapis_kaskadowy = false)
        {
            //Zapisuje dane do bazy 
            //
            //_bazaProdukcji:    Połączenie do bazy
            //zapis_kaskadowy:   true  - wewnętrzna modyfikacja bazy, ale poza transakcją, operacja zwróci true lub false, ale nie będzie zatwierdzeń ani wycofań transakcji
            //                   false - pojedynczy zapis do bazy

            // ochrona przed zapisem drugiego pola dla tego w którym sq nulle, bo się pole takie ma i zapis się powtarza
            if (this.Id == 0)
            {
                // A new block is first looked up by type and object id. If a row exists, its Id is
                // adopted, so the save becomes an UPDATE of that row instead of a second row. A
                // warning with type, object id and adopted Id is then logged. A failed lookup
                // leaves Id at 0, and an insert follows.
                PolaWlasneObiektu pole;
                if (Wczytaj_WgTypObiektId(out pole, bazaProdukcji, bazaMagazyn, bazaKadry, TypObiektu, Obiekt_Id) && pole != null)
                {
                    this.Id = pole.Id;
                    LogSerwisowy log = new LogSerwisowy(bazaProdukcji, bazaMagazyn, bazaKadry);
                    log.Id = 0;
                    log.Buffor = null;
                    log.Data = bazaProdukcji.CzasSerwera();
                    log.Nazwa = "Ochrona przed zdublowanym polem własnym";
                    log.Opis = this.TypObiektu.ToString() + " - " + this.Obiekt_Id.ToString() + ", " + this.Id.ToString();
                    log.Rodzaj = RodzajLoguSerwisowego.WarringOgolny;
                    log.Serwisant = null;
                    log.Status = StatusLoguSerwisowego.DoWyslania;
                    log.Zapisz(null, false);
                }
            }

            // dodanie nowego wpisu
            if (this.Id == 0)
            {
                try
                {
                    // wygenerowanie pól Sqlowych
                    String pola = "";
                    String poleZmienne = "";
                    List<SqlParameter> parametry = new List<SqlParameter>();
                    // For every slot, builds the column list, the matching placeholder list and
                    // the parameter values. For example, slot index 1 yields pw_WartoscS02 with
                    // @WartoscS02, and so on. Null values are sent as DBNull.
                    for (int i = 0; i < PolaWlasne.IloscPol; i++)
                    {
                        pola += @"
                                  ,pw_WartoscS" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,pw_WartoscN" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,pw_WartoscD" + (i + 1).ToString().PadLeft(2, '0') + Environment.NewLine;
                        poleZmienne += @"
                                  ,@WartoscS" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@WartoscN" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@WartoscD" + (i + 1).ToString().PadLeft(2, '0') + Environment.NewLine;
                        parametry.Add(new SqlParameter("@WartoscS" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].WartoscS != null ? (Object)this.Pola[i].WartoscS : DBNull.Value));
                        // The number column stores the selected dictionary entry's id: Wpis.Id
                        // wins, then WpisSQL.Item1, then plain WartoscN, and otherwise NULL.
                        // Reading Pola[i].Wpis may resolve the entry lazily from the stored
                        // number.
                        parametry.Add(new SqlParameter("@WartoscN" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Wpis != null ? (Object)this.Pola[i].Wpis.Id : this.Pola[i].WpisSQL != null ? (Object)this.Pola[i].WpisSQL.Item1 : this.Pola[i].WartoscN != null ? (Object)this.Pola[i].WartoscN : DBNull.Value));
                        parametry.Add(new SqlParameter("@WartoscD" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].WartoscD != null ? (Object)this.Pola[i].WartoscD : DBNull.Value));
                    }

                    Odpowiedz odp = new Odpowiedz();
                    // Runs the INSERT in a serializable transaction, on _bazaProdukcji when given
                    // and otherwise on the instance connection. The last Zapytanie flag is true
                    // here and false in the UPDATE. On success, odp.id becomes this object's Id.
                    if ((_bazaProdukcji != null ? _bazaProdukcji : bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                      new Zapytanie(@"INSERT INTO _produkcjaGT_PolaWlasneObiektu (
                                  pw_TypObiektu
                                  ,pw_Obiekt_Id

                                  " + pola + @"
                            ) VALUES (
                                  @TypObiektu
                                  ,@Obiekt_Id

                                  " + poleZmienne + @"
                            )",

                            new SqlParameter[] {
                                  new SqlParameter("@TypObiektu", (int)this.TypObiektu),
                                  new SqlParameter("@Obiekt_Id", Obiekt_Id.NaInt())

                            }.Union(parametry).ToArray(), false, true) },

                        IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        this.Id = odp.id;
                        if (zapis_kaskadowy) return true;

                        return true;
                    }
                    else return false;
                }
                catch { return false; }
            }
            // istniejący już obiekt w bazie, uaktualnienie danych
            else
            {
                try
                {
                    // wygenerowanie pól Sqlowych
                    String pola = "";
                    List<SqlParameter> parametry = new List<SqlParameter>();
                    // The update rewrites type, object id and every slot column of the row with
                    // pw_Id = Id. Values follow the same null and dictionary-id rules as the
                    // insert.
                    for (int i = 0; i < PolaWlasne.IloscPol; i++)
                    {
                        pola += @"
                                  ,pw_WartoscS" + (i + 1).ToString().PadLeft(2, '0') + " = @WartoscS" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,pw_WartoscN" + (i + 1).ToString().PadLeft(2, '0') + " = @WartoscN" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,pw_WartoscD" + (i + 1).ToString().PadLeft(2, '0') + " = @WartoscD" + (i + 1).ToString().PadLeft(2, '0') + Environment.NewLine;

                        parametry.Add(new SqlParameter("@WartoscS" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].WartoscS != null ? (Object)this.Pola[i].WartoscS : DBNull.Value));
                        parametry.Add(new SqlParameter("@WartoscN" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Wpis != null ? (Object)this.Pola[i].Wpis.Id : this.Pola[i].WpisSQL != null ? (Object)this.Pola[i].WpisSQL.Item1 : this.Pola[i].WartoscN != null ? (Object)this.Pola[i].WartoscN : DBNull.Value));
                        parametry.Add(new SqlParameter("@WartoscD" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].WartoscD != null ? (Object)this.Pola[i].WartoscD : DBNull.Value));
                    }

                    Odpowiedz odp = new Odpowiedz();
                    if ((_bazaProdukcji != null ? _bazaProdukcji : bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                      new Zapytanie(@"UPDATE _produkcjaGT_PolaWlasneObiektu 
                                SET pw_TypObiektu = @TypObiektu
                                  ,pw_Obiekt_Id = @Obiekt_Id

                                  " + pola + @"
                                WHERE pw_Id = @Id",

                            new SqlParameter[] {
                                  new SqlParameter("@Id", this.Id),
                                  new SqlParameter("@TypObiektu", (int)this.TypObiektu),
                                  new SqlParameter("@Obiekt_Id", Obiekt_Id.NaInt())

                            }.Union(parametry).ToArray(), false, false) },

                        IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy) return true;

                        return true;
                    }
                    else return false;
                }
                catch { return false; }
            }
        }
        #endregion
        #region wczytanie solo wg Id

        /// <summary>
        /// Succeeds only when exactly one row has that pw_Id. No row, a null table or an exception
        /// gives false with encja null.
        /// </summary>
        public static bool Wczytaj(out PolaWlasneObiektu encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, Boolean wczytywanie_kaskadowe)
        {
            // Wczytuje obiekt z bazy SQL o konkretnym Id
            //
            //wczytywanie_kaskadowe      :  czy używamy kablówki do wczytania zawartości

            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PolaWlasneObiektu
                        WHERE pw_Id = @id",

                      new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (tabela != null)
                    {
                        if (tabela.Rows.Count == 1)
                        {
                            encja = PolaWlasneObiektu.EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else { encja = null; return false; }
                    }
                    else { encja = null; return false; }
                }
            }
            catch { encja = null; return false; }
        }

        #endregion
        #region wczytanie wszystkich

        /// <summary>
        /// Every row becomes an instance. An empty table still returns true with an empty array,
        /// while a null table or an exception returns false with null.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out PolaWlasneObiektu[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Wczytuje wszystkie obiekty z bazy SQL
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PolaWlasneObiektu"))
                {
                    if (tabela != null)
                    {
                        List<PolaWlasneObiektu> listaEncji = new List<PolaWlasneObiektu>();
                        foreach (DataRow row in tabela.Rows)
                        {
                            PolaWlasneObiektu szablon = PolaWlasneObiektu.EncjaZRow(row, bazaProdukcji, bazaMagazyn, bazaKadry);
                            listaEncji.Add(szablon);
                        }

                        encje = listaEncji.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
                }
            }
            catch { encje = null; return false; }
        }

        #endregion
        #region wczytanie solo wg TypObiektuEncji i ObiektId

        public static bool Wczytaj_WgTypObiektId(out PolaWlasneObiektu encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, TypObiektuEncji typ, Int32 obiekt_Id)
        {
            // Wczytuje obiekt z bazy SQL o konkretnym typie i Id obiektu

            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PolaWlasneObiektu
                        WHERE pw_TypObiektu = @TypObiektu AND pw_Obiekt_Id = @Obiekt_Id",

                      new SqlParameter[] {
                      new SqlParameter("@TypObiektu", (int)typ),
                      new SqlParameter("@Obiekt_Id", obiekt_Id) }))
                {
                    if (tabela != null)
                    {
                        // One or more matching rows are accepted and the first is returned, so
                        // duplicates for the same type and object do not make the lookup fail.
                        // Zapisz relies on this to reuse an existing row instead of adding
                        // another.
                        if (tabela.Rows.Count >= 1)
                        {
                            encja = PolaWlasneObiektu.EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else { encja = null; return false; }
                    }
                    else { encja = null; return false; }
                }
            }
            catch { encja = null; return false; }
        }
        #endregion
        #region wyczyszczenie danych pola

        /// <summary>
        /// Sets one slot to NULL in every row of the given type. index_pola is 0-based and mapped
        /// to the 1-based two-digit suffix, so 0 clears pw_WartoscS01, pw_WartoscN01 and
        /// pw_WartoscD01, and the index must fall within the table's slots. Database errors are not
        /// caught and reach the caller. Otherwise, true means Zapytanie returned a table.
        /// </summary>
        public static bool WyczyscDanePol(BazaProdukcji bazaProdukcji, TypObiektuEncji typ, Int32 index_pola)
        {
            // Zeruje dane z konkretnego pola dla konkretnego typu encji w polu w bazie SQL
            //
            //index_pola                 :  pierwsze pole użytkownika

            using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                    UPDATE _produkcjaGT_PolaWlasneObiektu
                        SET pw_WartoscS" + (index_pola + 1).ToString().PadLeft(2, '0') + " = NULL, pw_WartoscN" + (index_pola + 1).ToString().PadLeft(2, '0') + " = NULL, pw_WartoscD" + (index_pola + 1).ToString().PadLeft(2, '0') + " = NULL WHERE pw_TypObiektu = @TypObiektu",

                  new SqlParameter[] { new SqlParameter("@TypObiektu", (int)typ) }))

            { if (tabela != null) return true; else return false; }
        }
        #endregion
        #region kreacja tabeli

        /// <summary>
        /// Creates the table with identity key pw_Id and ten text/number/date slot triples, stored
        /// as nvarchar(max), decimal(16,6) and datetime. Slot suffixes built elsewhere from
        /// PolaWlasne.IloscPol only match columns 01 to 10. The SQL does no existence check, so on
        /// an existing table the CREATE fails and false is returned, either from Transakcja or
        /// through the catch.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            // Tworzy tabelę dla obiektu jeżeli jej nie ma
            try
            {
                adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PolaWlasneObiektu](
	                        [pw_Id] [int] IDENTITY(1,1) NOT NULL,
                            [pw_TypObiektu] [int] NOT NULL,
                            [pw_Obiekt_Id] [int] NOT NULL,

                            [pw_WartoscS01] [nvarchar](max) NULL,
	                        [pw_WartoscN01] [decimal](16, 6) NULL,
	                        [pw_WartoscD01] [datetime] NULL,

                            [pw_WartoscS02] [nvarchar](max) NULL,
	                        [pw_WartoscN02] [decimal](16, 6) NULL,
	                        [pw_WartoscD02] [datetime] NULL,

                            [pw_WartoscS03] [nvarchar](max) NULL,
	                        [pw_WartoscN03] [decimal](16, 6) NULL,
	                        [pw_WartoscD03] [datetime] NULL,

                            [pw_WartoscS04] [nvarchar](max) NULL,
	                        [pw_WartoscN04] [decimal](16, 6) NULL,
	                        [pw_WartoscD04] [datetime] NULL,

                            [pw_WartoscS05] [nvarchar](max) NULL,
	                        [pw_WartoscN05] [decimal](16, 6) NULL,
	                        [pw_WartoscD05] [datetime] NULL,

                            [pw_WartoscS06] [nvarchar](max) NULL,
	                        [pw_WartoscN06] [decimal](16, 6) NULL,
	                        [pw_WartoscD06] [datetime] NULL,

                            [pw_WartoscS07] [nvarchar](max) NULL,
	                        [pw_WartoscN07] [decimal](16, 6) NULL,
	                        [pw_WartoscD07] [datetime] NULL,

                            [pw_WartoscS08] [nvarchar](max) NULL,
	                        [pw_WartoscN08] [decimal](16, 6) NULL,
	                        [pw_WartoscD08] [datetime] NULL,

                            [pw_WartoscS09] [nvarchar](max) NULL,
	                        [pw_WartoscN09] [decimal](16, 6) NULL,
	                        [pw_WartoscD09] [datetime] NULL,

                            [pw_WartoscS10] [nvarchar](max) NULL,
	                        [pw_WartoscN10] [decimal](16, 6) NULL,
	                        [pw_WartoscD10] [datetime] NULL,

                            CONSTRAINT [PK_dbo._produkcjaGT_PolaWlasneObiektu] PRIMARY KEY CLUSTERED 
                        (
	                        [pw_Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", new SqlParameter[0], false, false)}, IsolationLevel.Serializable, "Produkcja", odp)) return true;
                else return false;
            }
            catch { return false; }
        }
        #endregion
    }
}
