/*
 * Customer-specific hooks for one installation, active only when Rozwiazania.OBECNY_NIP equals
 * Rozwiazania.NIP_Hydraulics; in every other case they return false or do nothing. RI_HS prints
 * the production card for an allocation (Przydział), asking whether to print only the remaining
 * items when some warehouse movements are still only saved. It also adds a drop-down to the
 * preparation window's f_calkowicie button, with one "complete to whole" entry per component
 * feature. RI_NP turns a norm component row into a new norm position and inserts the matching grid
 * row.
 */
using Produkcja;
using Produkcja.Properties;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using soldeRio;
using soldeRio.Encje;
using adBazaProdukcja.Encje;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adKontrolki;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji;


namespace Produkcja.IndywidualneRozwiazania.Hydraulics
{
    public static class RI_HS
    {
        /// <summary>
        /// Feature id looked up on the ordered product's features; when present, the card is
        /// printed split into three sections instead of one.
        /// </summary>
        static int CechaRozbijWydruk = 12;


        /// <summary>
        /// Returns true when this installation's NIP matches, even if printing failed; print errors
        /// are only shown in a message box. It returns false otherwise, so the caller knows the
        /// hook did not run.
        /// </summary>
        public static bool DrukujListeRuchuMagazynowego(Przydział przydzial)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Hydraulics)
            {

                // Only movements still in the TylkoZapisane status trigger the question; with
                // none, the card is printed straight away with the flag set to false.
                if (przydzial.RuchyMagazynowe.Count(x => x.Status == StatusRuchuMagazynowego.TylkoZapisane) > 0)
                {
                    // Answering Yes passes true as the sixth argument of DrukujKarteProdukcyjna,
                    // and No passes false; the other arguments are identical in both branches.
                    if (MessageBox.Show("Wydrukować tylko pozostałe elementy do wydania?", "Wydruk karty produkcyjnej", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            string errorInfo;
                        // The last argument is chosen per product: with feature CechaRozbijWydruk
                        // it is three (label, number) pairs with numbers 10, 9 and null, and
                        // otherwise a single "Elementy" pair with null.
                        if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujKarteProdukcyjna(out errorInfo,
                            Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji,
                                 null,
                                 przydzial,
                            Ustawienia.Handler.WybranyUżytkownik.ToString(),
                                 true,
                                 przydzial.PozycjaZlecenia.TowarGT.Cechy.Any(x => x.CechaTowaru_Id == CechaRozbijWydruk) ? new Tuple<string, int?>[] { new Tuple<string, int?>("Adaptery", 10),
                                                                                                                           new Tuple<string,int?>("Instrumentation",9),
                                                                                                                           new Tuple<string,int?>("Elektrohydraulika i inne",null) } :
                                                                                                                          new Tuple<string, int?>[] { new Tuple<string,int?>("Elementy",null) }))


                            {
                                MessageBox.Show("Błąd wydruku: " + errorInfo, "Wydruk karty produkcyjnej", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                    else
                        {
                            string errorInfo;
                            if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujKarteProdukcyjna(out errorInfo,
                                Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji,
                                     null,
                                     przydzial,
                                Ustawienia.Handler.WybranyUżytkownik.ToString(),
                                     false,
                                     przydzial.PozycjaZlecenia.TowarGT.Cechy.Any(x => x.CechaTowaru_Id == CechaRozbijWydruk) ? new Tuple<string, int?>[] { new Tuple<string, int?>("Adaptery", 10),
                                                                                                                               new Tuple<string, int?>("Instrumentation", 9),
                                                                                                                               new Tuple<string, int?>("Elektrohydraulika i inne", null) } :
                                                                                                                              new Tuple<string, int?>[] { new Tuple<string, int?>("Elementy", null) }))


                            {
                                MessageBox.Show("Błąd wydruku: " + errorInfo, "Wydruk karty produkcyjnej", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        
                        
                        }

                }
                else
                {
                    string errorInfo;
                    // Same call as the "No" branch: the sixth argument is false and the sections
                    // are chosen the same way.
                    if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujKarteProdukcyjna(out errorInfo,
                        Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji,
                             null,
                             przydzial,
                        Ustawienia.Handler.WybranyUżytkownik.ToString(),
                             false, 
                             przydzial.PozycjaZlecenia.TowarGT.Cechy.Any(x => x.CechaTowaru_Id == CechaRozbijWydruk) ? new Tuple<string, int?>[] { new Tuple<string, int?>("Adaptery", 10),
                                                                                                                       new Tuple<string, int?>("Instrumentation", 9),
                                                                                                                       new Tuple<string, int?>("Elektrohydraulika i inne", null) } :
                                                                                                                      new Tuple<string, int?>[] { new Tuple<string, int?>("Elementy", null) }))


                    {
                        MessageBox.Show("Błąd wydruku: " + errorInfo, "Wydruk karty produkcyjnej", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                return true;
            }
            else return false;
        }



        /// <summary>
        /// Adds the drop-down only when the norm's preparation kind is Wymaga or WymagaBezMM and
        /// the movement is an issue to production (WydanieNaProdukcję). In every other case the
        /// button is left untouched.
        /// </summary>
        public static void OknoPrzygotowanieProdukcjiRuch(F_PrzygotowanieProdukcjiRuch okno, Przydział _przydzial, ITowarERP komplet, RuchMagazynowy _ruch, RodzajRuchuMagazynowego rodzaj)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Hydraulics)
            {

                if (_przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || _przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM)
                {
                    if (rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję)
                    {


                        DevExpress.Utils.Menu.DXPopupMenu b = new DevExpress.Utils.Menu.DXPopupMenu();

                        // Takes the kit's components for this norm and buffer and drops entries
                        // without a component, services and packaging. It then flattens their
                        // features, keeps one feature per Id and sorts them by name. For example,
                        // two components both carrying feature Id 5 give a single menu entry.
                        foreach (var cecha in BazaSubiektExt.Skladniki(komplet, _przydzial.NormaProdukcji, _przydzial.Buffor)
                                                            .Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Usluga && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Opakowanie)
                                                            .SelectMany(x => x.SkladnikKompletu.Cechy)
                                                            .Select(x => x.CechaTowaru)
                                                            .DistinctBy(x => x.Id)
                                                            .OrderBy(x => x.Nazwa))  
                        {
                            // The bulk feature configured as CechaMasowaId gets no menu entry.
                            if (cecha.Id != Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId)
                            {
                                // The Tag carries both the window and the feature, so the shared
                                // click handler knows which window to act on and for which
                                // feature.
                                DevExpress.Utils.Menu.DXMenuItem i = new DevExpress.Utils.Menu.DXMenuItem("Dopełnij do całości: " + cecha.Nazwa,
                                new EventHandler(f_dopelnijSekcje_Click), Produkcja.Properties.Resources.Business_Packages_icon) { Tag = new Tuple<F_PrzygotowanieProdukcjiRuch, ICechaTowaruERP>(okno, cecha) };
                            b.Items.Add(i);
                            }
                        }
                        // Always appended, so the menu is never empty. Its feature is a fresh
                        // CechaTowaruGT with Id 0, which stands for components without a feature.
                        b.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Dopełnij do całości: (brak cechy)",
                            new EventHandler(f_dopelnijSekcje_Click), Produkcja.Properties.Resources.Business_Packages_icon) { Tag = new Tuple<F_PrzygotowanieProdukcjiRuch, ICechaTowaruERP>(okno, new CechaTowaruGT((IBazaERP)null) { Id = 0 }) });
                        if (b.Items.Count > 0)
                        {
                            // Attaching the popup and showing the arrow makes the button offer the
                            // per-feature choices.
                            okno.f_calkowicie.DropDownControl = b;
                            okno.f_calkowicie.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Shared handler for every menu item built above. It requires the sender to be a
        /// DXMenuItem whose Tag is the window/feature tuple, or the casts throw
        /// InvalidCastException.
        /// </summary>
        private static void f_dopelnijSekcje_Click(object sender, EventArgs e)
        {
            var _item = (Tuple<F_PrzygotowanieProdukcjiRuch, ICechaTowaruERP>)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;

            // Passes the feature in the sender slot of the window's f_calkowicie_Click, with null
            // event args.
            _item.Item1.f_calkowicie_Click(_item.Item2, null);

        }

    }

    public static class RI_NP
    {

        /// <summary>
        /// Returns true after adding the position when this installation's NIP matches, and false
        /// otherwise. It requires okno.Wybrany to be set and its Id to be a key of TwId_na_Norma,
        /// or the dictionary lookup throws.
        /// </summary>
        public static bool NormaProdukcji_RozbityKomplet(F_NormaProdukcji okno, DataGridViewRow row)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Hydraulics)
            {

                // The first cell of the clicked row holds the SkladnikNormy object itself.
                SkladnikNormy sn = (SkladnikNormy)row.Cells[0].Value;
                // Id 0 marks a position not yet stored. The number counts only positions not
                // flagged DoUsuniecia, plus one: with 3 live positions and 1 flagged for deletion,
                // Numer is 4. Time is taken from the component quantity and the description from
                // its name.
                PozycjaNormy pn = new PozycjaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    Id_Tw = okno.Wybrany.Id,
                    Numer = okno.TwId_na_Norma[okno.Wybrany.Id].PozycjeNormy.Where(x => !x.DoUsuniecia).Count() + 1,
                    Czas = sn.Ilosc,
                    Opis = sn.TowarGT.Nazwa,
                    Symbol = okno.Wybrany.Symbol,
                };
                okno.TwId_na_Norma[okno.Wybrany.Id].PozycjeNormy.Add(pn);
                // Setting Zmiany marks the norm as modified, so the new position is part of
                // pending changes.
                okno.TwId_na_Norma[okno.Wybrany.Id].Zmiany = true;
                // The row goes in at index Numer - 1, right after the live positions, and the
                // symbol is shown only on the first row. The time cell treats Czas as minutes:
                // Czas 2.5 gives round(150) = 150 seconds, shown as 00:02:30. Decimal Math.Round
                // rounds halves to even.
                okno.f_pozycje.Rows.Insert(pn.Numer - 1, new object[] { 
                pn,
                pn.Numer == 1 ? pn.Symbol : "",
                pn.Numer,
                pn.Opis, 
                new TimeSpan(0, 0, (int)Math.Round(pn.Czas * 60m)) });
                return true;
            }
            else {      return false;}
        }
    }
}
