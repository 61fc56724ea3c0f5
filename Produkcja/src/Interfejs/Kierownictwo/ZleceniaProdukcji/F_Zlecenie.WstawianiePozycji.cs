/*
 * Fills or refreshes one row of the f_pozycje grid for a PozycjaZlecenia and installs its
 * interactive station cell. WstawPozycje resolves the position's product record from the norm, the
 * bufforTowary cache or the warehouse database. It then updates the position's production quantity
 * from buffor and either appends a complete row or rewrites some cells of an existing one. For an
 * unsaved position or an editable form, it hands the norm, station and preparation columns to
 * WstawNormy, WstawBrygadzistow and WstawPrzygotowania; otherwise it writes plain read-only
 * values. WstawBrygadzistow picks or checks poz.Stanowisko against stanowiskaBrygadzistów and the
 * norm's Brygady, then attaches a ContextMenuStrip of choices whose items route to
 * Brygadzista_Click.
 */
using adBazaProdukcja.Encje;
using adWspolne;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        /// <summary>
        /// Serves both to append a row (row null) and to refresh an existing one. The refresh path
        /// rewrites only cells 3–9 and 13, so the flag, auto-assign, stock, quantity, assignment,
        /// info and delivery-code cells keep their earlier values. Every call ends by clearing
        /// poz.Dodany.
        /// </summary>
        private void WstawPozycje(PozycjaZlecenia poz, bool nowoWstawiana, DataGridViewRow row)
        {
            string hint;
            tordeTo.Encje.ITowarERP towarERP;


            // An IdTw_Sub of -100 together with a norm takes the product from
            // NormaProdukcji.TowarGT and skips the cache and database; -100 without a norm falls
            // through to the lookup below with that id.
            if (poz.IdTw_Sub == -100 && poz.NormaProdukcji != null)
            {
                towarERP = poz.NormaProdukcji.TowarGT;
            }
            else
            {
                // bufforTowary caches products by id across calls. A lookup that yields null is
                // not cached, so the database is asked again next time. The entry is keyed by the
                // returned Id, so later calls hit the cache only when that equals IdTw_Sub.
                if (!bufforTowary.ContainsKey(poz.IdTw_Sub))
                {
                    Program.BazaMagazyn.Towary.PobierzTowar(out towarERP, out hint, poz.IdTw_Sub);
                    if (towarERP != null) bufforTowary.Add(towarERP.Id, towarERP);
                }
                else
                {
                    towarERP = bufforTowary[poz.IdTw_Sub];
                }
            }

            // With KodyDostaw on, the quantity in production counts only stock carrying this
            // position's KodDostawy, matching the delivery-code form of the stock text below.
            if (!Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                poz.Ilosc_Produkcja = buffor.GetIloscWProdukcjiTw(poz.IdTw_Sub);
            else
                poz.Ilosc_Produkcja = buffor.GetIloscWProdukcjiZKodemDostawyTw(poz.IdTw_Sub, poz.KodDostawy);

            poz.Buffor = buffor;

            // A null row means append. poz.Hala and Hala.MagazynWejscia are dereferenced for the
            // stock text, so both must be set before this path runs.
            if (row == null)
            {
                //Dodawanie terminu pozycji
                bool wyswietlTerminPozycji = false;
                // The term is shown only when ObslugaTerminowPozycji is on, the order is saved (Id
                // not 0) and not Zakonczone. The info column then shows Info with any '|' turned
                // into a space, then ' | ', then either the position's own term prefixed '/b' and
                // tagged '(pozycji)' or the order's term tagged '(zlecenia)'. Otherwise Info is
                // shown as is.
                if (Ustawienia.Handler.ParametryOgolne.ObslugaTerminowPozycji && zlecenie.Id != 0 && zlecenie.StatusZlecenia != StatusZlecenia.Zakonczone)
                {
                    wyswietlTerminPozycji = true;
                }

                // Values follow column order 0–16. Column 2 is true only when AutoPrzydzielanie is
                // not Nie and either the norm's setting is not NiePrzydzialaj or the global
                // default assigns to a brigade or a single station. The stock text reads the
                // hall's MagazynWejscia. Without KodyDostaw it shows total Stan | max(0, Stan −
                // StanRezerwacji), summed over that warehouse; Stan 10 and StanRezerwacji 12 give
                // 10 and 0. With KodyDostaw both figures are Stan limited to the position's
                // delivery code. Column 14 shows Przypisano | produced, where produced sums
                // Produkcja.Ilosc plus pallet Ilosc for assignments without Produkcja.
                int indexAdd = f_pozycje.Rows.Add(new object[] {
                          poz,
                         !Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PozycjaZlecenia) || poz.FlagaWlasna == null ? Produkcja.Properties.Resources.brakFlagi : Kolorystyka.ZwrocBitmapeFlagi(poz.FlagaWlasna, isDark: false),
                          Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie != ParametryKadr.AutomatycznePrzydzielanie.Nie && (poz.NormaProdukcji != null && poz.NormaProdukcji.AutoPrzydzielanie != RodzajAutoPrzydzielania.NiePrzydzialaj || Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == ParametryKadr.AutomatycznePrzydzielanie.DomyslnieTakNabrygade || Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == ParametryKadr.AutomatycznePrzydzielanie.DomyslnieTakNa1stanowisko),
                          IndywidualneRozwiazania.Talnerio.RI.NazwaPozycjiZleceniaProdukcji(poz),
                          null,
                          null,
                          poz.NormaProdukcji != null ? poz.NormaProdukcji.CzasPotrzebnySekundNaSzt(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) : 0,
                          null,
                          poz.NormaProdukcji != null ? poz.NormaProdukcji.DomyslnieUwolniony : false,
                          poz.NormaProdukcji != null ? poz.NormaProdukcji.DomyslnieAkord : false,
                          !Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? 
                          "Mag. " + poz.Hala.MagazynWejscia.Symbol + ": \t" + String.Format("{0:# ##0.000}", towarERP==null?0:(towarERP.StanyMagazynowe.Where(m=>m.Magazyn_Id == poz.Hala.MagazynWejscia_Id).Sum(s => s.Stan))).Trim() + " | "+
                          String.Format("{0:# ##0.000}", towarERP==null?0:Math.Max(0, towarERP.StanyMagazynowe.Where(m => m.Magazyn_Id == poz.Hala.MagazynWejscia_Id).Sum(s => s.Stan - s.StanRezerwacji)))                          
                          .Trim()
                          : "Mag. " + poz.Hala.MagazynWejscia.Symbol + ": \t" + String.Format("{0:# ##0.000}", towarERP == null ? 0 : (towarERP.StanyMagazynoweKodowDostaw.Where(m => m.Magazyn_Id == poz.Hala.MagazynWejscia_Id && m.KodDostawy == poz.KodDostawy).Sum(s => s.Stan))).Trim() + " | " +
                          String.Format("{0:# ##0.000}", towarERP == null ? 0 : towarERP.StanyMagazynoweKodowDostaw.Where(m => m.Magazyn_Id == poz.Hala.MagazynWejscia_Id && m.KodDostawy == poz.KodDostawy).Sum(s => s.Stan))
                          .Trim(),
                          String.Format("{0:# ##0.000}", poz.Ilosc_Produkcja).Trim(),
                          String.Format("{0:# ##0.000}", poz.Ilosc_Zlecenia).Trim(),
                          towarERP == null ? "-" : towarERP.PrzelicznikJm == 1 ? towarERP.Jm : towarERP.JmPrzelicznika,
                          (String.Format("{0:# ##0.000}", (poz.Przydziały != null ? poz.Przypisano : 0))).Trim() + " | " +
                          String.Format("{0:# ##0.000}", (poz.Przydziały != null ? (from p in poz.Przydziały where p.Produkcja != null select p.Produkcja.Ilosc).Sum() + (from p in poz.Przydziały where p.Produkcja == null from pal in p.Palety select pal.Ilosc).Sum() : 0)).Trim(),
                          wyswietlTerminPozycji? (poz.Info!=null ? poz.Info : "").Replace("|"," ")+" | "+(!poz.TerminPozycji.HasValue ? zlecenie.Termin.DataPL() + " (zlecenia)" : "/b"+poz.TerminPozycji.Value.DataPL() + " (pozycji)"): (poz.Info!=null ? poz.Info : ""),
                          (poz.KodDostawy != null ? poz.KodDostawy : "")

                      });
                // Rows.Add returns the new index; taking the row from it lets the shared code
                // below colour and fill the same row in both paths.
                row = f_pozycje.Rows[indexAdd];


            }
            else
            {
                // Symbol and Nazwa are copied from TowarGT before the display name is rebuilt from
                // the position.
                poz.Symbol = poz.TowarGT.Symbol;
                poz.Nazwa = poz.TowarGT.Nazwa;
                row.Cells[3].Value = IndywidualneRozwiazania.Talnerio.RI.NazwaPozycjiZleceniaProdukcji(poz);
                row.Cells[4].Value = null;
                row.Cells[5].Value = null;
                row.Cells[6].Value = (poz.NormaProdukcji != null ? poz.NormaProdukcji.CzasPotrzebnySekundNaSzt(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) : 0);
                row.Cells[7].Value = null;
                row.Cells[8].Value = (poz.NormaProdukcji != null ? poz.NormaProdukcji.DomyslnieUwolniony : false);
                row.Cells[9].Value = (poz.NormaProdukcji != null ? poz.NormaProdukcji.DomyslnieAkord : false);                
                row.Cells[13].Value = (towarERP == null ? "-" : towarERP.PrzelicznikJm == 1 ? towarERP.Jm : towarERP.JmPrzelicznika);
            }
            // LightSalmon marks a product that could not be resolved. Pink for a cancelled
            // position is applied second, so it wins when both hold.
            if (towarERP == null) row.DefaultCellStyle.BackColor = Color.LightSalmon;
            if (poz.Anulowana) row.DefaultCellStyle.BackColor = Color.Pink;

            // Unsaved positions (Id 0) always get the interactive cells, whatever moznaEdytowac
            // and tylkoPodglad say; saved ones get them only when editable and not preview-only.
            // WstawBrygadzistow reads poz.NormaProdukcji, so it sees whatever norm the position
            // carries after WstawNormy.
            if (poz.Id == 0)
            {
                WstawNormy(row.Index, Column3.Index, poz, nowoWstawiana);
                WstawBrygadzistow(row.Index, Column2.Index, poz, nowoWstawiana);
                WstawPrzygotowania(row.Index, Column4.Index, poz, nowoWstawiana);
            }
            else
            {
                if (moznaEdytowac && !tylkoPodglad)
                {
                    WstawNormy(row.Index, Column3.Index, poz, nowoWstawiana);
                    WstawBrygadzistow(row.Index, Column2.Index, poz, nowoWstawiana);
                    WstawPrzygotowania(row.Index, Column4.Index, poz, nowoWstawiana);
                }
                else
                {
                    // Read-only branch: plain values take the place of the interactive cells, with
                    // '(wybierz)' standing for an unset station or norm.
                    if (poz.Stanowisko == null)
                        f_pozycje.Rows[row.Index].Cells[Column2.Index].Value = "(wybierz)";
                    else
                        f_pozycje.Rows[row.Index].Cells[Column2.Index].Value = poz.Stanowisko;
                    if (poz.NormaProdukcji == null)
                    {
                        // Without a norm, a nonzero Czas_z_reki shows the manual marker instead of
                        // '(wybierz)'.
                        if (poz.Czas_z_reki == 0)
                            f_pozycje.Rows[row.Index].Cells[Column3.Index].Value = "(wybierz)";
                        else
                            f_pozycje.Rows[row.Index].Cells[Column3.Index].Value = "\"z ręki\"";
                    }
                    else
                        f_pozycje.Rows[row.Index].Cells[Column3.Index].Value = poz.NormaProdukcji;

                    // The preparation text comes from the norm when there is one, otherwise from
                    // the position's RodzajPrzygotowania_z_reki.
                    if (poz.NormaProdukcji == null)
                        f_pozycje.Rows[row.Index].Cells[Column4.Index].Value = ExRodzajPrzygotowania.GetNapis(poz.RodzajPrzygotowania_z_reki);
                    else
                        f_pozycje.Rows[row.Index].Cells[Column4.Index].Value = ExRodzajPrzygotowania.GetNapis(poz.NormaProdukcji.RodzajPrzygotowania);
                }
            }


            poz.Dodany = false;
        }

        /// <summary>
        /// Chooses or checks poz.Stanowisko, writes it into a link cell at row r, column c, and
        /// builds the menu of allowed stations. nowoWstawiana matters only for the single-station
        /// shortcut.
        /// </summary>
        private void WstawBrygadzistow(int r, int c, PozycjaZlecenia poz, bool nowoWstawiana)
        {
            // Styled from the grid defaults; with TrackVisitedState off the link keeps its colour
            // after a click.
            DataGridViewLinkCell linkCell = new DataGridViewLinkCell();
            linkCell.Style.Font = f_pozycje.DefaultCellStyle.Font;
            linkCell.ActiveLinkColor = f_pozycje.DefaultCellStyle.SelectionForeColor;
            linkCell.Style.SelectionForeColor = f_pozycje.DefaultCellStyle.SelectionForeColor;
            linkCell.TrackVisitedState = false;

            #region Brygadzista
            // With no station set, the first rule that matches exactly one entry of
            // stanowiskaBrygadzistów wins, else the cell shows '(wybierz)'. Without norm brigades
            // the order is: the sole listed station (newly inserted positions only), the norm's
            // DomyslnaBrygada, buffor's product suggestion (id 0 is skipped), then
            // RI.PodpowiedzBrygadziste. With norm brigades it is: the sole listed station present
            // in Brygady, DomyslnaBrygada, then the buffor and RI suggestions, each of which must
            // also occur exactly once in Brygady.
            if (poz.Stanowisko == null)
            {
                //Nie ma przypisania - podpowiadamy
                if (poz.NormaProdukcji == null || poz.NormaProdukcji.Brygady.Count() == 0)
                {
                    //Nie ma przypisania normy wybranej lub nie ma brygad w normie
                    if (nowoWstawiana && stanowiskaBrygadzistów.Count() == 1)
                    {
                        //Jeśli kreator to podpowiada tylko jedno stanowisko to wybieramy je
                        poz.Stanowisko = stanowiskaBrygadzistów[0];
                        linkCell.Value = poz.Stanowisko;
                    }
                    else
                    {
                        //Jeśli mamy domyślną brygadę z normy i jest tylko jedna na liscie
                        if (poz.NormaProdukcji != null && poz.NormaProdukcji.DomyslnaBrygada != null && stanowiskaBrygadzistów.Count(s => s.Id == poz.NormaProdukcji.DomyslnaBrygada.IdStanowisko) == 1)
                        {
                            //wybierz ją
                            poz.Stanowisko = stanowiskaBrygadzistów.Single(s => s.Id == poz.NormaProdukcji.DomyslnaBrygada.IdStanowisko);
                            linkCell.Value = poz.Stanowisko;
                        }
                        //Jeśli występuje podpowiadanie
                        else if (buffor.GetPodpowiadanyBrygadzistaTw(poz.IdTw_Sub) != 0 && stanowiskaBrygadzistów.Count(s => s.Id == buffor.GetPodpowiadanyBrygadzistaTw(poz.IdTw_Sub)) == 1)
                        {
                            //Wybierz je
                            poz.Stanowisko = stanowiskaBrygadzistów.Single(s => s.Id == buffor.GetPodpowiadanyBrygadzistaTw(poz.IdTw_Sub));
                            linkCell.Value = poz.Stanowisko;
                        }
                        else if (IndywidualneRozwiazania.Talnerio.RI.PodpowiedzBrygadziste(out Stanowisko brRI, stanowiskaBrygadzistów, poz.TowarGT)
                            && brRI != null)
                        {
                            poz.Stanowisko = brRI;
                            linkCell.Value = poz.Stanowisko;
                        }
                        else
                        {
                            // Kept null, so Hala below is left as it was.
                            poz.Stanowisko = null;
                            linkCell.Value = "(wybierz)";
                        }
                    }
                }
                else
                {
                    //Jeśli w normie jest jedna brygada lub w normie istnieje tylko 1 brygada z naszej listy brygadzistów lub w normie jest domyślna1 brygada
                    if (stanowiskaBrygadzistów.Where(s => poz.NormaProdukcji.Brygady.Count(b => b.IdStanowisko == s.Id) != 0).Count() == 1)
                    {
                        //wybierz ją
                        poz.Stanowisko = stanowiskaBrygadzistów.First(s => poz.NormaProdukcji.Brygady.Count(b => b.IdStanowisko == s.Id) != 0);
                        // Example: list {A, B, C} and norm brigades {B, D} leave only B, so B is
                        // taken even when DomyslnaBrygada names C.
                        linkCell.Value = poz.Stanowisko;
                    }
                    else if (poz.NormaProdukcji.DomyslnaBrygada != null && stanowiskaBrygadzistów.Count(s => s.Id == poz.NormaProdukcji.DomyslnaBrygada.IdStanowisko) == 1)
                    {
                        //wybierz ją
                        poz.Stanowisko = stanowiskaBrygadzistów.Single(s => s.Id == poz.NormaProdukcji.DomyslnaBrygada.IdStanowisko);
                        linkCell.Value = poz.Stanowisko;
                    }
                    //Jeśli występuje podpowiadanie brygadzisty i norma ma jedną brygade o tym samym
                    else if (buffor.GetPodpowiadanyBrygadzistaTw(poz.IdTw_Sub) != 0 &&
                        stanowiskaBrygadzistów.Count(s => s.Id == buffor.GetPodpowiadanyBrygadzistaTw(poz.IdTw_Sub)) == 1
                        && poz.NormaProdukcji.Brygady.Count(b=>b.IdStanowisko==buffor.GetPodpowiadanyBrygadzistaTw(poz.IdTw_Sub))==1)
                    {
                        //Wybierz je
                        poz.Stanowisko = stanowiskaBrygadzistów.Single(s => s.Id == buffor.GetPodpowiadanyBrygadzistaTw(poz.IdTw_Sub));
                        linkCell.Value = poz.Stanowisko;                        
                    }
                    else if (IndywidualneRozwiazania.Talnerio.RI.PodpowiedzBrygadziste(out Stanowisko brRI, stanowiskaBrygadzistów, poz.TowarGT)
                            && brRI != null &&
                            poz.NormaProdukcji.Brygady.Count(b => b.IdStanowisko == brRI.Id) == 1)
                    {
                        poz.Stanowisko = brRI;
                        linkCell.Value = poz.Stanowisko;
                    }
                    else
                    {
                        poz.Stanowisko = null;
                        linkCell.Value = "(wybierz)";
                    }
                }

            }
            else
            {
                //Przypisane stanowisko - sprawdzamy, czy jest na liście brygadzistów.

                if (poz.NormaProdukcji == null || poz.NormaProdukcji.Brygady.Count() == 0)
                {
                    // An existing station is kept only while its Id is still in
                    // stanowiskaBrygadzistów; otherwise it is cleared.
                    if (stanowiskaBrygadzistów.Count(s => s.Id == poz.Stanowisko.Id) == 0)
                    {
                        poz.Stanowisko = null;
                        linkCell.Value = "(wybierz)";
                    }
                    else linkCell.Value = poz.Stanowisko;
                }
                else
                {
                    // With norm brigades the station must also appear in NormaProdukcji.Brygady,
                    // so switching to a norm that lacks it clears the choice.
                    if (stanowiskaBrygadzistów.Count(s => s.Id == poz.Stanowisko.Id && poz.NormaProdukcji.Brygady.Count(b => b.IdStanowisko == s.Id) != 0) == 0)
                    {
                        poz.Stanowisko = null;
                        linkCell.Value = "(wybierz)";
                    }
                    else linkCell.Value = poz.Stanowisko;
                }
            }
            // Hala follows the chosen station; with none chosen the previous Hala stays.
            // WstawPozycje dereferences poz.Hala when it appends a row.
            if (poz.Stanowisko != null) poz.Hala = poz.Stanowisko.Hala;
            #endregion

            #region CMS
            // The menu and the cell reference each other: the menu's Tag carries the cell and the
            // position, and the cell's Tag carries the menu. This lets Brygadzista_Click reach
            // both from either side. A new menu is built on every call.
            ContextMenuStrip CMStanowiskoBrygadzisty = new ContextMenuStrip();
            CMStanowiskoBrygadzisty.ShowCheckMargin = true;
            CMStanowiskoBrygadzisty.ShowImageMargin = false;
            CMStanowiskoBrygadzisty.Tag = new Tuple<DataGridViewLinkCell, PozycjaZlecenia>(linkCell,poz);
            linkCell.Tag = CMStanowiskoBrygadzisty;

            #region Brak zaznaczenia
            ToolStripMenuItem tsmStanowiskoNULL = new ToolStripMenuItem();
            tsmStanowiskoNULL.Text = "(wybierz)";
            // The '(wybierz)' choice carries a fresh Stanowisko with Id 0 rather than null, so
            // every item's Tag has the same Tuple shape.
            tsmStanowiskoNULL.Tag = new Tuple<ContextMenuStrip, Stanowisko>(CMStanowiskoBrygadzisty, new Stanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0 });
            tsmStanowiskoNULL.Click += new EventHandler(Brygadzista_Click);
            tsmStanowiskoNULL.Checked = (poz.Stanowisko == null);
            CMStanowiskoBrygadzisty.Items.Add(tsmStanowiskoNULL);
            #endregion
            // Without ProdukcjaHalami the candidates form a flat list sorted by Opis. Candidates
            // are all listed stations, or only those in the norm's brigades. The default brigade
            // is bold and the current station is checked by Stanowisko_Id.
            if (!Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami)
            {
                IEnumerable<Stanowisko> wStanowiskach = (poz.NormaProdukcji == null || poz.NormaProdukcji.Brygady.Count() == 0) ?
             stanowiskaBrygadzistów
                 : stanowiskaBrygadzistów.Where(s => poz.NormaProdukcji.Brygady.Count(b => b.IdStanowisko == s.Id) != 0);
                #region Wszystkie stanowiska
                foreach (Stanowisko st in wStanowiskach.OrderBy(s => s.Opis))
                {
                    ToolStripMenuItem tsmStanowiskoBrygadziste = new ToolStripMenuItem();
                    tsmStanowiskoBrygadziste.Text = st.ToString();
                    if (poz.NormaProdukcji != null && poz.NormaProdukcji.DomyslnaBrygada != null && st.Id == poz.NormaProdukcji.DomyslnaBrygada_Id)
                    {
                        tsmStanowiskoBrygadziste.Font = new Font(tsmStanowiskoBrygadziste.Font, FontStyle.Bold);
                    }
                    tsmStanowiskoBrygadziste.Tag = new Tuple<ContextMenuStrip, Stanowisko>(CMStanowiskoBrygadzisty, st);
                    tsmStanowiskoBrygadziste.Click += new EventHandler(Brygadzista_Click);
                    tsmStanowiskoBrygadziste.Checked = (poz.Stanowisko != null && poz.Stanowisko_Id == st.Id);
                    CMStanowiskoBrygadzisty.Items.Add(tsmStanowiskoBrygadziste);
                }
                #endregion
            }
            else
            {
                // With ProdukcjaHalami the same candidates are grouped under one item per hall.
                Stanowisko[] wszystkieStanowiska = (poz.NormaProdukcji == null || poz.NormaProdukcji.Brygady.Count() == 0) ?
                    stanowiskaBrygadzistów
                    : stanowiskaBrygadzistów.Where(s => poz.NormaProdukcji.Brygady.Count(b => b.IdStanowisko == s.Id) != 0).ToArray();
                #region Palemiki
                // One Hala per distinct Hala_Id, taken from the first station in its group and
                // sorted by Lokalizacja.Symbol then Hala.Symbol. Hall items get no Tag or Click
                // handler, so only their sub-items pick a station.
                foreach (Hala h in wszystkieStanowiska.GroupBy(s => s.Hala_Id).Select(g => g.First().Hala).ToArray().OrderBy(h => h.Lokalizacja.Symbol).ThenBy(h => h.Symbol))
                {
                    ToolStripMenuItem tsmHala = new ToolStripMenuItem();
                    tsmHala.Text = h.Lokalizacja.Symbol + " \\ " + h.Symbol;
                    // Bold marks the hall of the norm's default brigade.
                    if (poz.NormaProdukcji != null && poz.NormaProdukcji.DomyslnaBrygada != null && h.Id == poz.NormaProdukcji.DomyslnaBrygada.Hala_Id)
                    {
                        tsmHala.Font = new Font(tsmHala.Font, FontStyle.Bold);
                    }
                    CMStanowiskoBrygadzisty.Items.Add(tsmHala);
                    foreach (Stanowisko st in wszystkieStanowiska.Where(s => s.Hala_Id == h.Id).OrderBy(s => s.Opis))
                    {
                        ToolStripMenuItem tsmStanowiskoBrygadziste = new ToolStripMenuItem();
                        tsmStanowiskoBrygadziste.Text = st.ToString();
                        // Only the default brigade's station is bold; the others are set to
                        // Regular explicitly.
                        if (poz.NormaProdukcji != null && poz.NormaProdukcji.DomyslnaBrygada != null && st.Id == poz.NormaProdukcji.DomyslnaBrygada_Id)
                            tsmStanowiskoBrygadziste.Font = new Font(tsmStanowiskoBrygadziste.Font, FontStyle.Bold);
                        else tsmStanowiskoBrygadziste.Font = new Font(tsmStanowiskoBrygadziste.Font, FontStyle.Regular);
                        tsmStanowiskoBrygadziste.Tag = new Tuple<ContextMenuStrip, Stanowisko>(CMStanowiskoBrygadzisty, st);
                        tsmStanowiskoBrygadziste.Click += new EventHandler(Brygadzista_Click);
                        tsmStanowiskoBrygadziste.Checked = (poz.Stanowisko != null && poz.Stanowisko_Id == st.Id);
                        tsmHala.DropDownItems.Add(tsmStanowiskoBrygadziste);
                    }
                }
                #endregion
            }
            #endregion

            // Assigning a new cell object puts the link cell in place of whatever the column held.
            f_pozycje.Rows[r].Cells[c] = linkCell;
            if (f_pozycje.Rows[r].Cells.Count > f_pozycje.Columns.Count) f_pozycje.Rows[r].Cells.RemoveAt(c + 1); // Mono inserts on this set: drop the displaced cell
        }
    }
}
