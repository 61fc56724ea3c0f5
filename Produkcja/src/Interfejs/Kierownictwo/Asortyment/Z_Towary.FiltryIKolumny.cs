/*
 * Builds a product grid's filter panel once and then, on every call, reloads the data and rebuilds
 * the columns. On the first call the handler fills nine filters with options and defaults and
 * fetches the parameter record tp; the FiltryWczytane flag keeps later calls from rebuilding them.
 * Each call then sets the caption, saves the layout, loads data and clears the old columns. When a
 * table arrives it is bound and its columns are typed, linked, hidden and summed, and the saved
 * layout is restored at the end.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using Produkcja;
using DevExpress.XtraEditors;

using adWspolne;
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolkiADVv2;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using adLicencja;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class Z_Towary : UserControl
    {
        /// <summary>
        /// Grid's load handler; filter choices made by the user survive repeated calls because
        /// option setup is skipped once FiltryWczytane is true.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            buffor.WyczyscBufory(false, false);

            string komunikat;

            // Set to true only at the end of this block, so a call that throws partway through
            // will rebuild the filters next time.
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.Filtr1.NapisDefault = "(dowolny)";
                // The "(dowolny)" entry carries the enum's zero value rather than null.
                adGridScheme1.Filtr1.WartoscDefault = default(RodzajTowaruERP);

                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("towar lub komplet", RodzajTowaruERP.TowarLUBKomplet), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("towar", RodzajTowaruERP.Towar), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("usługa", RodzajTowaruERP.Usluga), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("opakowanie", RodzajTowaruERP.Opakowanie), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("komplet", RodzajTowaruERP.Komplet), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("surowiec", RodzajTowaruERP.Surowiec), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("komplet najwyższego poziomu", RodzajTowaruERP.KompletNajwyzszegoPoziomu), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("komplet najniższego poziomu", RodzajTowaruERP.KompletNajnizszegoPoziomu), false, false);

                // The top-level kit option is preselected and then stored as the default, so the
                // first load shows only top-level kits.
                adGridScheme1.Filtr1.UstawWartoscEquals(RodzajTowaruERP.KompletNajwyzszegoPoziomu, true);
                adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;

                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr2);
                adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr3, null, new int[] { Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId }); // cecha OP

                IKontrahentERP[] d;

                // If the supplier query fails, Filtr4 gets no options or default caption and the
                // message in komunikat is not shown.
                if (Program.BazaMagazyn.Kontrahenci.PobierzKontrahentow_Dostawcow(out d, out komunikat))
                {
                    adGridScheme1.Filtr4.NapisDefault = "(dowolnego)";
                    adGridScheme1.Filtr4.WartoscDefault = null;

                    // Below 15 suppliers a flat list sorted by seat name is used; otherwise
                    // suppliers are grouped by the upper-cased first character of ToString().
                    if (d.Count() < 15)
                    {
                        adGridScheme1.Filtr4.DodajOpcje(d.OrderBy(k => k.AdresSiedziby.Nazwa).Select(x => new adKontrolki.GridScheme.FiltrOpcja(x.ToString(), x)).ToArray());
                    }
                    else
                    {
                        int j = 0;

                        // Example: "Alfa", "Atom", "Beta" give group A with two members, which
                        // becomes header "A" with a submenu, and group B with one member, which
                        // becomes a direct entry.
                        foreach (var x in d.GroupBy(x => x.ToString().ToUpper().Substring(0, 1)).Select(x => new { Key = x.Key, Lista = x.ToArray() }).OrderBy(x => x.Key))
                        {
                            if (x.Lista.Count() == 1)
                            {
                                // A lone group member is captioned with its seat name, while
                                // members in submenus and in the flat list use ToString().
                                var f = new adKontrolki.GridScheme.FiltrOpcja(x.Lista[0].AdresSiedziby.Nazwa, x.Lista[0]);

                                adGridScheme1.Filtr4.DodajOpcje(f);

                                // The direct entry is also a top-level item, so j must advance to
                                // keep pointing at the right header index.
                                j++;
                            }
                            else
                            {
                                adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(x.Key.NaString()), true, false);

                                // The default entry sits at index 0, so after the increment j
                                // is the index of the header just added.
                                j++;

                                // Members go into the header's submenu, so j counts only
                                // top-level entries.
                                adGridScheme1.Filtr4.DodajOpcje(x.Lista.OrderBy(g => g.AdresSiedziby.Nazwa).Select(gr => new adKontrolki.GridScheme.FiltrOpcja(gr.ToString(), gr)).ToArray(), j);
                            }
                        }
                    }

                    // No option is picked explicitly here, so whatever is currently selected
                    // becomes the default.
                    adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;
                }

                adGridScheme1.Filtr5.NapisDefault = "(dowolnie)";
                adGridScheme1.Filtr5.WartoscDefault = DowolnieTak.Dowolnie;

                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("produkowane conajmniej raz", DowolnieTak.Tak), false, false);
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("produkowane więcej niż raz", DowolnieTak.TakTak), false, false);
                adGridScheme1.Filtr5.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("okołoprodukcyjne", DowolnieTak.OkoloProdukcyjne), false, false);

                // Preselects "produced at least once" as the starting filter.
                adGridScheme1.Filtr5.UstawWartoscEquals(DowolnieTak.Tak, true);
                adGridScheme1.Filtr5.OpcjaDomyslna = adGridScheme1.Filtr5.WybranaOpcja;

                IMagazynERP[] m;

                if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out m, out komunikat))
                {
                    adGridScheme1.Filtr6.NapisDefault = "(suma)";
                    adGridScheme1.Filtr6.WartoscDefault = null;

                    foreach (var x in m.OrderBy(mg => mg.Symbol))
                    {
                        // Warehouse options carry the warehouse Id, whereas supplier options carry
                        // the whole object.
                        var f = new adKontrolki.GridScheme.FiltrOpcja(x.ToString(), x.Id);

                        adGridScheme1.Filtr6.DodajOpcje(f, false, false);
                    }

                    // Selecting null picks the "(suma)" entry, and the default option is set to
                    // null rather than to WybranaOpcja.
                    adGridScheme1.Filtr6.UstawWartoscEquals(null, true);
                    adGridScheme1.Filtr6.OpcjaDomyslna = null;
                }


                adGridScheme1.Filtr7.NapisDefault = "(dowolnie)";
                // Wrapping bool? in Tuple keeps the value non-null even for "any"; Tuple compares
                // its items by value, so the fresh instance passed to UstawWartoscEquals below
                // still matches.
                adGridScheme1.Filtr7.WartoscDefault = new Tuple<bool?>(null);

                adGridScheme1.Filtr7.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("tak", new Tuple<bool?>(true)), false, false);
                adGridScheme1.Filtr7.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("nie", new Tuple<bool?>(false)), false, false);

                adGridScheme1.Filtr7.UstawWartoscEquals(new Tuple<bool?>(null), true);
                adGridScheme1.Filtr7.OpcjaDomyslna = adGridScheme1.Filtr7.WybranaOpcja;

                // Filtr7 is shown only with the substitutes licence, matching column 18, which is
                // hidden without it further down.
                adGridScheme1.Filtr7.Visible = Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaSubstytuty];

                adGridScheme1.Filtr8.NapisDefault = "(nie)";
                // Filtr8 has only "tak" besides its "(nie)" default; its choice drives the caption
                // and the column set below.
                adGridScheme1.Filtr8.WartoscDefault = new Tuple<bool?>(false);

                adGridScheme1.Filtr8.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("tak", new Tuple<bool?>(true)), false, false);

                adGridScheme1.Filtr8.UstawWartoscEquals(new Tuple<bool?>(false), true);
                adGridScheme1.Filtr8.OpcjaDomyslna = adGridScheme1.Filtr8.WybranaOpcja;

                adGridScheme1.Filtr9.NapisDefault = "(dowolnymi)";
                adGridScheme1.Filtr9.WartoscDefault = null;

                // Codes 0 to 4 compare available quantity and 11 to 14 compare stock level; 1,
                // below minimum, is preselected.
                adGridScheme1.Filtr9.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("ilość dostępna poniżej zera", 0));
                adGridScheme1.Filtr9.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("ilość dostępna poniżej minimum", 1));
                adGridScheme1.Filtr9.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("ilość dostępna poniżej maksimum", 2));
                adGridScheme1.Filtr9.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("ilość dostępna powyżej minimum", 3));
                adGridScheme1.Filtr9.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("ilość dostępna powyżej maksimum", 4));

                adGridScheme1.Filtr9.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan magazynowy poniżej minimum", 11));
                adGridScheme1.Filtr9.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan magazynowy poniżej maksimum", 12));
                adGridScheme1.Filtr9.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan magazynowy powyżej minimum", 13));
                adGridScheme1.Filtr9.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("stan magazynowy powyżej maksimum", 14));

                adGridScheme1.Filtr9.UstawWartoscEquals(1, true);
                adGridScheme1.Filtr9.OpcjaDomyslna = adGridScheme1.Filtr9.WybranaOpcja;

                // parametry
                Program.BazaMagazyn.TowarParametry.PobierzParametr(out tp, out komunikat, 1);

                // tp is fetched only inside this block, so later calls reuse the record from the
                // first load for the header height check.
                adGridScheme1.FiltryWczytane = true;
            }
            
            // A missing option or a null Item1 counts as false; the two captions differ only by a
            // trailing space.
            adGridScheme1.NapisFiltrów = (((adGridScheme1.Filtr8.WybranaOpcja?.Wartosc as Tuple<bool?>)?.Item1 ?? false) == true) ? "Asortyment " : "Asortyment";

            // The layout is saved before the columns are cleared and is restored after the
            // rebuild.
            adGridScheme1.ZalpamietajUklad();
            // When the worker is not ready or gives no table, the grid is left with no data source
            // and no columns.
            adGridScheme1.WywolajZaladujDane();

            // Paired with EndUpdate below so that all column changes are applied in one repaint.
            adGridScheme1.GridControl.BeginUpdate();

            try
            {
                // Any exception while clearing columns is swallowed, and the null checks cover a
                // view or column set that is not yet created.
                adGridScheme1.GridView?.Columns?.Clear();
            }
            catch { }

            // Unbinding first means a failed load leaves an empty grid rather than the previous
            // table.
            adGridScheme1.GridControl.DataSource = null;

            if (adGridScheme1.WorkerReady == true && adGridScheme1.Tabela != null)
            {
                adGridScheme1.GridControl.DataSource = adGridScheme1.Tabela;

                // If any of the eight parameter names is non-empty, the header row is raised to 40
                // pixels.
                if (tp != null && ((tp.NazwaPole1.Length > 0 || tp.NazwaPole2.Length > 0 || tp.NazwaPole3.Length > 0 || tp.NazwaPole4.Length > 0 || tp.NazwaPole5.Length > 0 || tp.NazwaPole6.Length > 0 || tp.NazwaPole7.Length > 0) || tp.NazwaPole8.Length > 0))
                    adGridScheme1.GridView.ColumnPanelRowHeight = 40;

                // Column 0 stays visible only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);
                adGridScheme1.UstawTypDecimal(8, 9, 10, 11, 19, 20);

                // wyłączenie filtrowania i sortowania - wynkiem będą dobre okna z towarami skalkulowanymi pod dany filtr
                adGridScheme1.WylaczFiltry(new int[] { 1, 6, 7, 15 }, adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3, adGridScheme1.Filtr4);

                // podlinkowanie kolumn
                adGridScheme1.PodlinkujKolumny(2, 15, 18);

                // aktualizacja widoczności kolumn względem wyboru użytkownika
                if (((adGridScheme1.Filtr8.WybranaOpcja?.Wartosc as Tuple<bool?>)?.Item1 ?? false) == false) // Asortyment
                    adGridScheme1.UkryjCalkowicieKolumny(12);
                else // Kierownictwo
                {
                    // The management view hides columns 9 to 11, while the assortment view above
                    // hides column 12 instead.
                    adGridScheme1.UkryjCalkowicieKolumny(9, 10, 11);
                }

                if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaSubstytuty])
                    adGridScheme1.UkryjCalkowicieKolumny(18);

                // Column 9 is also hidden when supply reservation is off, whichever view is
                // chosen.
                if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.Brak)
                    adGridScheme1.UkryjCalkowicieKolumny(9);

                // sumatory w stopce
                adGridScheme1.UstawSumatorWStopce(new int[] { 8, 9, 10, 11 } );

            }

            adGridScheme1.GridControl.EndUpdate();

            // Reapplies the layout saved before the columns were cleared, after EndUpdate has
            // committed the new columns.
            adGridScheme1.PrzywrocUklad();
        }


    }
}
