/*
 * Maps one row of the _produkcjaGT_ObiektWlasny table to an object and loads, saves, deletes and
 * creates that table through the Baza query and transaction helpers. Each instance keeps three
 * database handles and passes them on when it lazily loads related data: the SlownikObiektow
 * dictionary by its stored id, and the PolaWlasneObiektu field values, taken from the shared
 * _Buffor when one is set and from the database otherwise. Zapisz inserts when Id is zero and
 * updates otherwise, and can then cascade into saving the field values under the same Id. The
 * PierwszaWartosc methods turn the value of the first active field, in display order, into text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    public class ObiektWlasny
    {
        /// <summary>
        /// The three handles are kept so that lazy loads of the dictionary and field values, and
        /// Zapisz without an explicit base, use the same connections the object was created with.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// When set, PolaWlasne reads values from this buffer instead of querying the database.
        /// EncjaZRow leaves it null, and WczytajWpisySlownika copies the dictionary's buffer onto
        /// each entry it loads.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// _buffor is optional; leaving it null makes every PolaWlasne load go to the database.
        /// </summary>
        public ObiektWlasny(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        /// <summary>
        /// Zero means the row has not been inserted yet; Zapisz uses this to choose between INSERT
        /// and UPDATE.
        /// </summary>
        public int Id { get; set; }
        public bool Aktywny { get; set; }
        /// <summary>
        /// Changes only through the SlownikObiektow setter or EncjaZRow; 0 stands for no
        /// dictionary.
        /// </summary>
        public int SlownikObiektow_Id { get; private set; }
        private adBazaProdukcja.Encje.SlownikObiektow slownikObiektow;
        public adBazaProdukcja.Encje.SlownikObiektow SlownikObiektow
        {
            get
            {
                // Assigning a dictionary whose Id is still 0 stores 0 here, so the getter then
                // returns null and Zapisz writes DBNull even though the object was assigned.
                if (this.SlownikObiektow_Id == 0)
                    return null;

                if (this.slownikObiektow == null)
                {
                    // Loaded once and cached; if the load leaves the field null, the next access
                    // queries again.
                    adBazaProdukcja.Encje.SlownikObiektow.Wczytaj(out slownikObiektow, bazaProdukcji, bazaMagazyn, bazaKadry, this.SlownikObiektow_Id, false);
                }
                return this.slownikObiektow;
            }
            set
            {
                this.slownikObiektow = value;
                this.SlownikObiektow_Id = (value == null ? 0 : value.Id);
            }
        }
        private PolaWlasneObiektu polaWlasne;
        /// <summary>
        /// Lazily built field values. A saved object (Id &gt; 0) gets them from the buffer or the
        /// database, and gets a new empty set bound to its Id when neither has any. An unsaved
        /// object gets an empty set with Obiekt_Id 0, which a cascading Zapisz later rebinds to the
        /// new Id.
        /// </summary>
        public PolaWlasneObiektu PolaWlasne
        {
            get
            {
                if (polaWlasne == null)
                {
                    if (this.Id > 0)
                    {
                        //pobranie pol z bufora
                        if (Buffor == null)
                        {
                            adBazaProdukcja.Encje.PolaWlasneObiektu.Wczytaj_WgTypObiektId(out polaWlasne, bazaProdukcji, this.bazaMagazyn, this.bazaKadry, TypObiektuEncji.SlownikWlasny, this.Id);
                        }
                        else
                        {
                            polaWlasne = Buffor.GetPolaWlasne(TypObiektuEncji.SlownikWlasny, this.Id);
                        }
                        if (polaWlasne == null)
                        {
                            polaWlasne = new PolaWlasneObiektu(this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Buffor);
                            polaWlasne.Obiekt_Id = this.Id;
                            polaWlasne.TypObiektu = TypObiektuEncji.SlownikWlasny;
                        }
                    }
                    else
                    {
                        polaWlasne = new PolaWlasneObiektu(this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Buffor);
                        polaWlasne.Obiekt_Id = this.Id;
                        polaWlasne.TypObiektu = TypObiektuEncji.SlownikWlasny;
                    }
                }
                return polaWlasne;
            }
            private set
            {
                polaWlasne = value;
            }
        }

        /// <summary>
        /// Accessing PolaWlasne here may first load the values; the recalculation receives this
        /// object as the owner of the values.
        /// </summary>
        public void PrzeliczPolaWlasne(adBazaProdukcja.Encje.PolaWlasne _polaWlasne, bool odswiez, bool serie)
        {
            if (this.PolaWlasne != null)
                this.PolaWlasne.PrzeliczWartosci(_polaWlasne, this, odswiez, serie);
        }

        /// <summary>
        /// prefix lets the same mapping read prefixed columns from a joined query, e.g. prefix
        /// "OW_" reads "OW_Id", "OW_Aktywny" and "OW_SlownikObiektow_Id". The private
        /// SlownikObiektow_Id setter is reachable because the initializer runs inside the class.
        /// </summary>
        private static ObiektWlasny EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new ObiektWlasny(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Aktywny = dr[prefix + "Aktywny"].NaBoolean2(),
                SlownikObiektow_Id = dr[prefix + "SlownikObiektow_Id"].NaInt2()
            };
        }

        /// <summary>
        /// Returns false on a failed transaction, a failed cascade or any exception, which is
        /// swallowed. _bazaProdukcji, when given, overrides the stored base for both the row and
        /// the cascade.
        /// </summary>
        public bool Zapisz(adBazaProdukcja.BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (this.Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Reading the SlownikObiektow property for the parameter may itself query the
                    // dictionary if it is not cached yet; a missing dictionary or one with Id 0 is
                    // written as NULL.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(new Zapytanie[]
                    {
                        new Zapytanie("INSERT INTO _produkcjaGT_ObiektWlasny (\r\n                                    Aktywny\r\n                                    ,SlownikObiektow_Id\r\n                            ) VALUES (\r\n                                    @Aktywny\r\n                                    ,@SlownikObiektow_Id\r\n                            )",
                            new SqlParameter[]
                            {
                                new SqlParameter("@Aktywny", this.Aktywny),
                                new SqlParameter("@SlownikObiektow_Id", (this.SlownikObiektow == null ? (Object)DBNull.Value : this.SlownikObiektow.Id))
                            }, false, true
                        )
                    }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The identity generated by the insert is read from odp once the
                        // transaction succeeds, before any cascade needs it.
                        this.Id = odp.id;
                            //Kaskada
                            if (zapis_kaskadowy)
                            {
                                // The field values may have been created while Id was still 0, so
                                // they are rebound to the new Id before saving. If that save
                                // fails, the row stays inserted and Id stays set, so a retry takes
                                // the UPDATE branch.
                                this.PolaWlasne.Obiekt_Id = this.Id;
                                if (!this.PolaWlasne.Zapisz(_bazaProdukcji ?? this.bazaProdukcji, true))
                                    return false;

                                return true;
                            }
                    	return true;
                    }
                    return false;
                }
                catch { return false; }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Same parameters as the insert plus @Id; the UPDATE does not check how many
                    // rows matched.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(new Zapytanie[]
                    {
                        new Zapytanie("UPDATE _produkcjaGT_ObiektWlasny \r\n                                SET Aktywny = @Aktywny\r\n                                    ,SlownikObiektow_Id = @SlownikObiektow_Id\r\n                                WHERE Id = @Id",
                            new SqlParameter[]
                            {
                                new SqlParameter("@Id", this.Id),
                                new SqlParameter("@Aktywny", this.Aktywny),
                                new SqlParameter("@SlownikObiektow_Id", (this.SlownikObiektow == null ? (Object)DBNull.Value : this.SlownikObiektow.Id))
                            }, false, false
                        )
                    }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        //Kaskada
                        if (zapis_kaskadowy)
                        {
                            this.PolaWlasne.Obiekt_Id = this.Id;
                            if (!this.PolaWlasne.Zapisz(_bazaProdukcji ?? this.bazaProdukcji, true))
                                return false;

                            return true;
                        }
                        return true;
                    }
                    return false;
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches; zero rows, a null table or an exception give
        /// false with encja set to null.
        /// </summary>
        public static bool Wczytaj(out ObiektWlasny encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ObiektWlasny
                        WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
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
        /// An empty table yields an empty array and true; only a null table or an exception yields
        /// null and false.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out ObiektWlasny[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ObiektWlasny"))
                {
                    if (dt != null)
                    {
                        List<ObiektWlasny> tmpEncje = new List<ObiektWlasny>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ObiektWlasny encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            tmpEncje.Add(encja);
                        }
                        encje = tmpEncje.ToArray();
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
        /// On success, replaces the dictionary's WpisySlownika with a fresh list of matching rows.
        /// On a null table or an exception, including a null slownik, the existing list is left
        /// untouched.
        /// </summary>
        public static bool WczytajWpisySlownika(SlownikObiektow slownik, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ObiektWlasny
                        WHERE SlownikObiektow_Id = @SlownikObiektow_Id",
                        new SqlParameter[] { new SqlParameter("@SlownikObiektow_Id", slownik.Id) }))
                {
                    if (dt != null)
                    {
                        slownik.WpisySlownika = new List<ObiektWlasny>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ObiektWlasny encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Entries share the dictionary's buffer so that their PolaWlasne come
                            // from it rather than from one query per entry.
                            encja.Buffor = slownik.Buffor;
                            slownik.WpisySlownika.Add(encja);
                        }
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Success is judged only by Zapytanie returning a table, not by the number of deleted
        /// rows.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_ObiektWlasny
                        WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The foreign key points to _produkcjaGT_SlownikObiektow, so that table has to exist
        /// first. Running this when the table already exists fails, and the result is false whether
        /// Transakcja reports the failure or throws.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[]
                {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_ObiektWlasny](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Aktywny] [bit] NOT NULL,
	                        [SlownikObiektow_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_ObiektWlasny] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_ObiektWlasny]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ObiektWlasny_dbo.SlownikObiektow_SlownikObiektow_Id] FOREIGN KEY([SlownikObiektow_Id])
                        REFERENCES [dbo].[_produkcjaGT_SlownikObiektow] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_ObiektWlasny] CHECK CONSTRAINT [FK_dbo.ObiektWlasny_dbo.SlownikObiektow_SlownikObiektow_Id]
                        ", new SqlParameter[0], false, false)
                }, IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Preconditions: SlownikObiektow is not null, its definition has at least one active
        /// field, and PolaWlasne.Pola has an entry with that field's Index. Otherwise First or the
        /// dereference throws, and nothing here catches it. Field kinds not tested below, or a null
        /// stored value, give an empty string.
        /// </summary>
        public string PierwszaWartosc()
        {
            string wart = "";
            // A checkbox counts as ticked only when its numeric value equals 1: 1 gives "True",
            // and 0 or 2 give "False".
            int ind = 1;
            //pierwsze pole w kolejności jako wyświetlane
            PoleWlasne pol = this.SlownikObiektow.DefinicjaPol.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc).First();
            // The field's entry is looked up again by Index for each test and read; each lookup
            // returns the same first match.
            if (pol.Rodzaj == RodzajPola.Haczyk && this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN != null)
                wart = (this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN == ind).ToString();
            if ((pol.Rodzaj == RodzajPola.Tekst || pol.Rodzaj == RodzajPola.WynikSQL_Tekst || pol.Rodzaj == RodzajPola.SlownikSQL_Tekst || pol.Rodzaj == RodzajPola.SlownikPGT_Tekst) && this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscS != null)
                wart = this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscS;
            // Dates are formatted by the DataPL extension.
            if ((pol.Rodzaj == RodzajPola.Data || pol.Rodzaj == RodzajPola.WynikSQL_Data || pol.Rodzaj == RodzajPola.SlownikSQL_Data || pol.Rodzaj == RodzajPola.SlownikPGT_Data) && this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscD != null)
                wart = this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscD.Value.DataPL();
            // For a field whose format contains "%", the value is divided by 100 first, because
            // the .NET "%" format multiplies by 100. For example, 25 with format "0%" becomes 0.25
            // and prints "25%".
            if ((pol.Rodzaj == RodzajPola.Liczba || pol.Rodzaj == RodzajPola.WynikSQL_Liczba || pol.Rodzaj == RodzajPola.WynikMath_Liczba || pol.Rodzaj == RodzajPola.SlownikSQL_Liczba || pol.Rodzaj == RodzajPola.SlownikPGT_Liczba) && this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN != null)
            {
                var val = this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN.Value;

                var val2 = ValueNaProcent2(val, pol.Format);

                wart = val2.ToString(pol.Format);
            }
            return wart;
        }
        /// <summary>
        /// Identical to PierwszaWartosc except that numbers are printed without pol.Format. They
        /// are still divided by 100 for a "%" format, so 25 with "0%" becomes 0.25, printed with
        /// the current culture's decimal separator.
        /// </summary>
        public string PierwszaWartoscBezFormtu()
        {
            string wart = "";
            int ind = 1;
            //pierwsze pole w kolejności jako wyświetlane
            PoleWlasne pol = this.SlownikObiektow.DefinicjaPol.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc).First();
            if (pol.Rodzaj == RodzajPola.Haczyk && this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN != null)
                wart = (this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN == ind).ToString();
            if ((pol.Rodzaj == RodzajPola.Tekst || pol.Rodzaj == RodzajPola.WynikSQL_Tekst || pol.Rodzaj == RodzajPola.SlownikSQL_Tekst || pol.Rodzaj == RodzajPola.SlownikPGT_Tekst) && this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscS != null)
                wart = this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscS;
            if ((pol.Rodzaj == RodzajPola.Data || pol.Rodzaj == RodzajPola.WynikSQL_Data || pol.Rodzaj == RodzajPola.SlownikSQL_Data || pol.Rodzaj == RodzajPola.SlownikPGT_Data) && this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscD != null)
                wart = this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscD.Value.DataPL();
            if ((pol.Rodzaj == RodzajPola.Liczba || pol.Rodzaj == RodzajPola.WynikSQL_Liczba || pol.Rodzaj == RodzajPola.WynikMath_Liczba || pol.Rodzaj == RodzajPola.SlownikSQL_Liczba || pol.Rodzaj == RodzajPola.SlownikPGT_Liczba) && this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN != null)
            {
                var val = this.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN.Value;

                var val2 = ValueNaProcent2(val, pol.Format);

                wart = val2.ToString();
            }
            return wart;
        }

        /// <summary>
        /// format must not be null, because Contains would throw; any format containing "%"
        /// anywhere triggers the division, e.g. 150 becomes 1.5.
        /// </summary>
        private decimal ValueNaProcent2(decimal val, string format)
        {
            if (format.Contains("%"))
            {
                return val / 100;
            }
            else
            {
                return val;
            }
        }
    }
}
