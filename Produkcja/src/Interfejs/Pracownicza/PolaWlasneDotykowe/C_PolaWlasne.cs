/*
 * Builds a touch-oriented vertical list of editors for an entity's custom fields and keeps the
 * entity's stored values in step with them. ZaladujPolaWalsne first recalculates the entity's
 * fields. It then filters and orders the active field definitions and adds one row per field,
 * holding a text, checkbox, number, date or dictionary editor seeded from the stored values. Each
 * editor's change handler writes its value back into the stored values at the slot of its
 * definition. It then calls PrzeladujPolaObliczane, which recalculates the entity and pushes fresh
 * results into the computed-field editors. ZaladujPolaWalsne must run before any handler or
 * PrzeladujPolaObliczane, since they rely on the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe
{
    public partial class C_PolaWlasne : UserControl
    {
        /// <summary>
        /// Field definitions. dane.Pola is read at the same positions as pola.Pola, so
        /// Array.IndexOf on this array gives the slot of a field's stored value.
        /// </summary>
        private PolaWlasne pola;

        /// <summary>
        /// Entity whose fields are recalculated; OdswiezPolaObiektu casts it by pola.TypObiektu, so
        /// its runtime type must match that setting or the cast throws.
        /// </summary>
        private Object obiekt;
        /// <summary>
        /// Stored values that the change handlers write into and that the recalculation fills for
        /// computed fields.
        /// </summary>
        private PolaWlasneObiektu dane;
        /// <summary>
        /// Pairs each shown definition with its editor, in row order; PrzeladujPolaObliczane walks
        /// this list to refresh computed results.
        /// </summary>
        private List<Tuple2<PoleWlasne, Control>> kratki;
        /// <summary>
        /// Optional; when set, only fields listed in its PolaDoPomiaru are shown.
        /// </summary>
        private NormaProdukcji norma;
        
        public event EventHandler ZmianaWartosciPol;

        /// <summary>
        /// Set while PrzeladujPolaObliczane runs, so any call to it made during a recalculation
        /// returns without doing anything.
        /// </summary>
        private bool przeliczam = false;
        
        public C_PolaWlasne()
        {
            InitializeComponent();
        }

        /// <param name="tylkoPodglad">Jeżeli true, to wszystkie pola wlasne będą w trybie Readonly</param>
        public void ZaladujPolaWalsne(PolaWlasne _pola, Object _obiekt, PolaWlasneObiektu _dane, adBazaProdukcja.Encje.NormaProdukcji _norma = null, bool tylkoPodglad = false)
        {
            // Stored number that means a ticked checkbox. The checkbox handler writes 1 or 0, so 1
            // shows as checked and anything else, null included, shows as unchecked.
            Int32 licz = 1;

            pola = _pola;
            obiekt = _obiekt;
            dane = _dane;
            norma = _norma;

            // Recalculates the entity's fields with the refresh flag off before any editor reads
            // dane, so computed fields start out with current values.
            OdswiezPolaObiektu(false);

            // Without a norma, a row is counted for each active field whose visibility is one of
            // the four listed values.
            if (_norma == null)
            {
                tableLayoutPanel1.RowCount =
                _pola.Pola.Where(p => (p.Aktywne == true &&
                (p.Widocznosc == WidocznoscPola.Wszedzie || p.Widocznosc == WidocznoscPola.TylkoProgramista || p.Widocznosc == WidocznoscPola.Technolog || p.Widocznosc == WidocznoscPola.ProgramistaTechnolog))).Count();
            }
            else
            {
                // With a norma, a field must also have its Index appear as a NumerPola in the
                // norma's PolaDoPomiaru.
                tableLayoutPanel1.RowCount =
                _pola.Pola.Where(p => (p.Aktywne == true &&
                (p.Widocznosc == WidocznoscPola.Wszedzie || p.Widocznosc == WidocznoscPola.TylkoProgramista || p.Widocznosc == WidocznoscPola.Technolog || p.Widocznosc == WidocznoscPola.ProgramistaTechnolog) &&
                (norma.PolaDoPomiaru.Any(q => q.NumerPola == p.Index))
                )).Count();
            }
            // The designer already supplies one row style, so adding RowCount - 1 more gives one
            // per row. With zero or one matching field the loop adds none.
            for (Int32 i = 0; i < tableLayoutPanel1.RowCount - 1; i++)
            {
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            }

            int j = 0;
            // Each row takes 57 pixels plus one for its border line; for example, 4 fields give 4
            // * 57 + 4 = 232.
            this.Height = tableLayoutPanel1.RowCount * 57 + tableLayoutPanel1.RowCount;

            kratki = new List<Tuple2<PoleWlasne, Control>>();
            // Uses the same filter as the row count, with the norma test merged into one query.
            // OrderBy Kolejnosc fixes the row order, and j counts rows independently of the
            // field's position in _pola.Pola.
            foreach (PoleWlasne pole in _pola.Pola.Where(p => (p.Aktywne == true &&
                (p.Widocznosc == WidocznoscPola.Wszedzie || p.Widocznosc == WidocznoscPola.TylkoProgramista || p.Widocznosc == WidocznoscPola.Technolog || p.Widocznosc == WidocznoscPola.ProgramistaTechnolog) &&
                (norma == null || (norma != null && norma.PolaDoPomiaru.Any(q => q.NumerPola == p.Index)))
                )).OrderBy(p => p.Kolejnosc))
            {
                // Replaces the 55 set above with 57, so each row matches the per-row height used
                // for the control's height.
                tableLayoutPanel1.RowStyles[j].SizeType = SizeType.Absolute;
                tableLayoutPanel1.RowStyles[j].Height = 57;

                // The kind checks are separate ifs over sets that do not overlap, so each field
                // gets at most one editor. A kind matched by none still advances j and leaves its
                // row empty.
                if (pole.Rodzaj == RodzajPola.Tekst || pole.Rodzaj == RodzajPola.WynikSQL_Tekst)
                {
                    C_PoleText cpText = new C_PoleText();
                    cpText.Pole = pole;
                    // The value slot is found by the definition's position in the full _pola.Pola
                    // array, not by row j; a null text is shown as an empty string.
                    cpText.Value = _dane.Pola[Array.IndexOf(_pola.Pola, pole)].WartoscS == null ? "" : _dane.Pola[Array.IndexOf(_pola.Pola, pole)].WartoscS;
                    cpText.ZmianaWartosci += (Po_ZmianaWartosciText);

                    // Rows 1, 3, 5 and so on are marked as odd through OddRow.
                    cpText.OddRow = (j % 2 == 1);
                    cpText.Margin = new Padding(0);
                    cpText.Padding = new Padding(0, 0, 0, 0);
                    cpText.Dock = DockStyle.Fill;

                    tableLayoutPanel1.Controls.Add(cpText, 1, j);
                    kratki.Add(new Tuple2<PoleWlasne, Control>(pole, cpText));

                    // Locking happens after the value is set, so a read-only view still shows the
                    // stored value.
                    if (tylkoPodglad)
                        cpText.Zablokuj();
                }

                if (pole.Rodzaj == RodzajPola.Haczyk)
                {
                    C_PoleHaczyk cpHaczyk = new C_PoleHaczyk();
                    cpHaczyk.Pole = pole;

                    // Checked only when the stored number equals licz, which is 1.
                    cpHaczyk.Value = (_dane.Pola[Array.IndexOf(_pola.Pola, pole)].WartoscN == licz) ? true : false;
                    cpHaczyk.ZmianaWartosci += (Po_ZmianaWartosciHaczyk);
                    cpHaczyk.OddRow = (j % 2 == 1);
                    cpHaczyk.Margin = new Padding(0);
                    cpHaczyk.Padding = new Padding(0, 0, 0, 0);
                    cpHaczyk.Dock = DockStyle.Fill;

                    tableLayoutPanel1.Controls.Add(cpHaczyk, 1, j);
                    kratki.Add(new Tuple2<PoleWlasne, Control>(pole, cpHaczyk));

                    if (tylkoPodglad)
                        cpHaczyk.Zablokuj();
                }

                if (pole.Rodzaj == RodzajPola.Liczba || pole.Rodzaj == RodzajPola.WynikMath_Liczba || pole.Rodzaj == RodzajPola.WynikSQL_Liczba)
                {
                    C_PoleLiczba cpLiczba = new C_PoleLiczba();
                    cpLiczba.Pole = pole;
                    // A null number stays an empty nullable rather than becoming zero.
                    cpLiczba.Value = (_dane.Pola[Array.IndexOf(_pola.Pola, pole)].WartoscN == null ? new Nullable<decimal>() : _dane.Pola[Array.IndexOf(_pola.Pola, pole)].WartoscN);
                    cpLiczba.ZmianaWartosci += (Po_ZmianaWartosciNumer);

                    cpLiczba.OddRow = (j % 2 == 1);
                    cpLiczba.Margin = new Padding(0);
                    cpLiczba.Padding = new Padding(0, 0, 0, 0);
                    cpLiczba.Dock = DockStyle.Fill;
                    // The unit suffix shown beside the number comes from the field definition.
                    cpLiczba.Sufix = pole.Sufix();

                    tableLayoutPanel1.Controls.Add(cpLiczba, 1, j);
                    kratki.Add(new Tuple2<PoleWlasne, Control>(pole, cpLiczba));

                    if (tylkoPodglad)
                        cpLiczba.Zablokuj();
                }

                if (pole.Rodzaj == RodzajPola.Data || pole.Rodzaj == RodzajPola.WynikSQL_Data)
                {
                    C_PoleData cpData = new C_PoleData();
                    cpData.Pole = pole;
                    cpData.Value = _dane.Pola[Array.IndexOf(_pola.Pola, pole)].WartoscD == null ? new Nullable<DateTime>() : _dane.Pola[Array.IndexOf(_pola.Pola, pole)].WartoscD;
                    cpData.ZmianaWartosci += (Po_ZmianaWartosciData);

                    cpData.OddRow = (j % 2 == 1);
                    cpData.Margin = new Padding(0);
                    cpData.Padding = new Padding(0, 0, 0, 0);
                    cpData.Dock = DockStyle.Fill;

                    tableLayoutPanel1.Controls.Add(cpData, 1, j);
                    kratki.Add(new Tuple2<PoleWlasne, Control>(pole, cpData));

                    if (tylkoPodglad)
                        cpData.Zablokuj();
                }

                // Fields tied to a custom dictionary show the chosen entry's first value as text
                // and keep the entry's Id in ValuePola.
                if (pole.Rodzaj == RodzajPola.SlownikPGT_Tekst || pole.Rodzaj == RodzajPola.SlownikPGT_Data || pole.Rodzaj == RodzajPola.SlownikPGT_Liczba)
                {
                    C_PoleText cpText = new C_PoleText();
                    cpText.Pole = pole;
                    if (pole.Slownik(Program.BazaProdukcji) != null)
                    {
                        // Entries are sorted by Id first. If the dictionary has an active field,
                        // they are re-sorted by the value of the first active field by Kolejnosc,
                        // using WartoscN, WartoscS or WartoscD according to that field's kind.
                        ObiektWlasny[] wpisy = pole.Slownik(Program.BazaProdukcji).WpisySlownika.OrderBy(x => x.Id).ToArray();

                        PoleWlasne pol;
                        if (pole.Slownik(Program.BazaProdukcji).DefinicjaPol.Pola.Where(p => p.Aktywne == true).Count() > 0)
                        {
                            pol = pole.Slownik(Program.BazaProdukcji).DefinicjaPol.Pola.Where(p => p.Aktywne == true).OrderBy(x => x.Kolejnosc).First();
                            if (pol.Rodzaj == RodzajPola.Haczyk)
                                wpisy = wpisy.OrderBy(o => o.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN).ToArray();

                            if (pol.Rodzaj == RodzajPola.Tekst || pol.Rodzaj == RodzajPola.WynikSQL_Tekst || pol.Rodzaj == RodzajPola.SlownikSQL_Tekst || pol.Rodzaj == RodzajPola.SlownikPGT_Tekst)
                                wpisy = wpisy.OrderBy(o => o.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscS).ToArray();

                            if (pol.Rodzaj == RodzajPola.Liczba || pol.Rodzaj == RodzajPola.WynikMath_Liczba || pol.Rodzaj == RodzajPola.WynikSQL_Liczba || pol.Rodzaj == RodzajPola.SlownikSQL_Liczba || pol.Rodzaj == RodzajPola.SlownikPGT_Liczba)
                                wpisy = wpisy.OrderBy(o => o.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscN).ToArray();

                            if (pol.Rodzaj == RodzajPola.Data || pol.Rodzaj == RodzajPola.WynikSQL_Data || pol.Rodzaj == RodzajPola.SlownikSQL_Data || pol.Rodzaj == RodzajPola.SlownikPGT_Data)
                                wpisy = wpisy.OrderBy(o => o.PolaWlasne.Pola.First(p => p.Index == pol.Index).WartoscD).ToArray();
                        }

                        // Only active entries are visited, and each has its own fields
                        // recalculated. The entry whose Id equals the stored Wpis Id sets the
                        // displayed text and ValuePola; with no stored Wpis or no match, the
                        // editor keeps its default value.
                        foreach (ObiektWlasny wpis in wpisy.Where(o => o.Aktywny == true))
                        {
                            wpis.PrzeliczPolaWlasne(wpis.SlownikObiektow.DefinicjaPol, false, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);

                            if (dane.Pola[Array.IndexOf(_pola.Pola, pole)].Wpis != null && dane.Pola[Array.IndexOf(_pola.Pola, pole)].Wpis.Id == wpis.Id)
                            {
                                cpText.Value = wpis.PierwszaWartosc();
                                cpText.ValuePola = wpis.Id;
                            }
                        }
                    }

                    cpText.ZmianaWartosci += (Po_ZmianaWartosciPGT);
                    cpText.OddRow = (j % 2 == 1);
                    cpText.Margin = new Padding(0);
                    cpText.Padding = new Padding(0, 0, 0, 0);
                    cpText.Dock = DockStyle.Fill;

                    tableLayoutPanel1.Controls.Add(cpText, 1, j);
                    kratki.Add(new Tuple2<PoleWlasne, Control>(pole, cpText));

                    if (tylkoPodglad)
                        cpText.Zablokuj();
                }

                // SQL-backed dictionaries give (Id, text) pairs sorted by text. The stored WpisSQL
                // is matched by Id, and its text is displayed.
                if (pole.Rodzaj == RodzajPola.SlownikSQL_Data || pole.Rodzaj == RodzajPola.SlownikSQL_Liczba || pole.Rodzaj == RodzajPola.SlownikSQL_Tekst)
                {
                    C_PoleText cpText = new C_PoleText();
                    cpText.Pole = pole;
                    if (pole.SlownikSQL(Program.BazaProdukcji) != null)
                    {
                        Tuple2<int, string>[] wpisy = pole.SlownikSQL(Program.BazaProdukcji).OrderBy(x => x.Item2).ToArray();
                        foreach (Tuple2<int, string> wpis in wpisy)
                        {
                            if (dane.Pola[Array.IndexOf(_pola.Pola, pole)].WpisSQL != null && dane.Pola[Array.IndexOf(_pola.Pola, pole)].WpisSQL.Item1 == wpis.Item1)
                            {
                                cpText.Value = wpis.Item2;
                                cpText.ValuePola = wpis.Item1;
                            }
                        }
                    }

                    cpText.ZmianaWartosci += (Po_ZmianaWartosciSQL);
                    cpText.OddRow = (j % 2 == 1);
                    cpText.Margin = new Padding(0);
                    cpText.Padding = new Padding(0, 0, 0, 0);
                    cpText.Dock = DockStyle.Fill;

                    tableLayoutPanel1.Controls.Add(cpText, 1, j);
                    kratki.Add(new Tuple2<PoleWlasne, Control>(pole, cpText));

                    if (tylkoPodglad)
                        cpText.Zablokuj();
                }
                // Advances the row index for every filtered field, whether or not an editor was
                // added.
                ++j;
            }
        }

        /// <summary>
        /// Stores a tick as 1 and no tick as 0, matching the value 1 that ZaladujPolaWalsne reads
        /// as checked, then recalculates the computed fields.
        /// </summary>
        private void Po_ZmianaWartosciHaczyk(object sender, EventArgs e)
        {
            C_PoleHaczyk cph = (C_PoleHaczyk)sender;
            dane.Pola[Array.IndexOf(pola.Pola, cph.Pole)].WartoscN = (cph.Value == true ? 1 : 0);

            PrzeladujPolaObliczane();
        }

        /// <summary>
        /// Copies the edited text into the field's value slot, then recalculates.
        /// </summary>
        private void Po_ZmianaWartosciText(object sender, EventArgs e)
        {
            C_PoleText cpt = (C_PoleText)sender;
            dane.Pola[Array.IndexOf(pola.Pola, cpt.Pole)].WartoscS = cpt.Value;

            PrzeladujPolaObliczane();
        }

        /// <summary>
        /// Copies the edited number, which may be null, into the field's value slot, then
        /// recalculates.
        /// </summary>
        private void Po_ZmianaWartosciNumer(object sender, EventArgs e)
        {
            C_PoleLiczba cpl = (C_PoleLiczba)sender;
            dane.Pola[Array.IndexOf(pola.Pola, cpl.Pole)].WartoscN = cpl.Value;

            PrzeladujPolaObliczane();
        }

        /// <summary>
        /// Copies the edited date, which may be null, into the field's value slot, then
        /// recalculates.
        /// </summary>
        private void Po_ZmianaWartosciData(object sender, EventArgs e)
        {
            C_PoleData cpd = (C_PoleData)sender;
            dane.Pola[Array.IndexOf(pola.Pola, cpd.Pole)].WartoscD = cpd.Value;

            PrzeladujPolaObliczane();
        }

        /// <summary>
        /// A null ValuePola clears both the stored entry and the displayed text. Otherwise the
        /// handler finds the dictionary entry with that Id, stores it and shows its first value.
        /// </summary>
        private void Po_ZmianaWartosciPGT(object sender, EventArgs e)
        {
            C_PoleText cpt = (C_PoleText)sender;
            if (cpt.ValuePola == null)
            {
                dane.Pola[Array.IndexOf(pola.Pola, cpt.Pole)].Wpis = null;
                cpt.Value = "";
            }
            else
            {
                ObiektWlasny[] wpisy = cpt.Pole.Slownik(Program.BazaProdukcji).WpisySlownika.OrderBy(x => x.Id).ToArray();
                dane.Pola[Array.IndexOf(pola.Pola, cpt.Pole)].Wpis = wpisy.First(o => o.Id == cpt.ValuePola);
                cpt.Value = dane.Pola[Array.IndexOf(pola.Pola, cpt.Pole)].Wpis.PierwszaWartosc();
            }

            PrzeladujPolaObliczane();
        }

        /// <summary>
        /// A null ValuePola clears both the stored SQL entry and the displayed text. Otherwise the
        /// handler finds the pair with that Id, stores it and shows its text.
        /// </summary>
        private void Po_ZmianaWartosciSQL(object sender, EventArgs e)
        {
            C_PoleText cpt = (C_PoleText)sender;
            if (cpt.ValuePola == null)
            {
                dane.Pola[Array.IndexOf(pola.Pola, cpt.Pole)].WpisSQL = null;
                cpt.Value = "";
            }
            else
            {
                Tuple2<int, string>[] wpisy = cpt.Pole.SlownikSQL(Program.BazaProdukcji).OrderBy(x => x.Item2).ToArray();
                dane.Pola[Array.IndexOf(pola.Pola, cpt.Pole)].WpisSQL = wpisy.First(o => o.Item1 == cpt.ValuePola);
                cpt.Value = dane.Pola[Array.IndexOf(pola.Pola, cpt.Pole)].WpisSQL.Item2;
            }

            PrzeladujPolaObliczane();
        }

        /// <summary>
        /// Recalculates the entity's custom fields through the entity type named by
        /// pola.TypObiektu. Types other than the five checked here leave the entity untouched. The
        /// flag is false at load and true after an edit.
        /// </summary>
        private void OdswiezPolaObiektu(bool odswiez)
        {
            if (pola.TypObiektu == TypObiektuEncji.Pracownik)
                ((adBazaProdukcja.Encje.Pracownik)obiekt).PrzeliczPolaWlasne(pola, odswiez, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii );

            if (pola.TypObiektu == TypObiektuEncji.Paleta)
                ((adBazaProdukcja.Encje.Paleta)obiekt).PrzeliczPolaWlasne(pola, odswiez, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);

            if (pola.TypObiektu == TypObiektuEncji.SlownikWlasny)
                ((ObiektWlasny)obiekt).PrzeliczPolaWlasne(pola, odswiez, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);

            if (pola.TypObiektu == TypObiektuEncji.BloczekCzasu)
                ((adBazaProdukcja.Encje.Bloczek)obiekt).PrzeliczPolaWlasne(pola, odswiez, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);

            if (pola.TypObiektu == TypObiektuEncji.KartaPomiarowa)
                ((adBazaProdukcja.Encje.Pomiar)obiekt).PrzeliczPolaWlasne(pola, odswiez, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);
        }

        /// <summary>
        /// Recalculates the entity, then pushes fresh values into the editors of computed kinds
        /// only (WynikSQL and WynikMath). Editors of fields the user fills in are not rewritten.
        /// </summary>
        public void PrzeladujPolaObliczane()
        {
            // Prevents a nested recalculation from starting while one is already running.
            if (przeliczam == false)
            {
                przeliczam = true;
                OdswiezPolaObiektu(true);

                foreach (var pole in kratki)
                {
                    if (pole.Item1.Rodzaj == RodzajPola.WynikSQL_Liczba)
                    {
                        C_PoleLiczba pl = (C_PoleLiczba)pole.Item2;
                        // A null result is passed as decimal.MinValue, because Value is assigned a
                        // plain decimal here.
                        pl.Value = (dane.Pola[Array.IndexOf(pola.Pola, pole.Item1)].WartoscN == null ? decimal.MinValue : (decimal)dane.Pola[Array.IndexOf(pola.Pola, pole.Item1)].WartoscN);
                    }

                    if (pole.Item1.Rodzaj == RodzajPola.WynikSQL_Tekst)
                    {
                        C_PoleText pt = (C_PoleText)pole.Item2;
                        // A null text result is shown as an empty string.
                        pt.Value = dane.Pola[Array.IndexOf(pola.Pola, pole.Item1)].WartoscS == null ? "" : dane.Pola[Array.IndexOf(pola.Pola, pole.Item1)].WartoscS;
                    }

                    if (pole.Item1.Rodzaj == RodzajPola.WynikSQL_Data)
                    {
                        C_PoleData pd = (C_PoleData)pole.Item2;
                        // A null date result is passed as DateTime.MinValue.
                        pd.Value = dane.Pola[Array.IndexOf(pola.Pola, pole.Item1)].WartoscD == null ? DateTime.MinValue : (DateTime)dane.Pola[Array.IndexOf(pola.Pola, pole.Item1)].WartoscD;
                    }

                    if (pole.Item1.Rodzaj == RodzajPola.WynikMath_Liczba)
                    {
                        C_PoleLiczba pl = (C_PoleLiczba)pole.Item2;
                        // A null math result is passed as decimal.MinValue, the same as for the
                        // SQL number results.
                        pl.Value = (dane.Pola[Array.IndexOf(pola.Pola, pole.Item1)].WartoscN == null ? decimal.MinValue : (decimal)dane.Pola[Array.IndexOf(pola.Pola, pole.Item1)].WartoscN);
                    }
                }
                // Clears the guard so the next edit can trigger a recalculation.
                przeliczam = false;
            }
        }
    }
}
