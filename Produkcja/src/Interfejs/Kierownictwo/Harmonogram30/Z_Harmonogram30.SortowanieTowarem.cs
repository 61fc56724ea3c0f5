/*
 * Runs the "sort selected assignments by product" command on the assignment tree and holds a few
 * small event handlers for this control. The sort handler first keeps only the selected
 * assignments whose workstation role is Pracownik. It stops unless they belong to one workstation
 * and one list kind (Akordowy or not). It then asks for confirmation or a machine-state direction,
 * shows a wait form, calls the database sort and writes a service log. Finally it rebuilds that
 * workstation's tree nodes. timer_1s is switched off while this runs, and the remaining handlers
 * swap button icons, pass filter changes on to f_przydzialy and dispose components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList.Nodes;
using Produkcja.Properties;
using Exception = System.Exception;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{

    public partial class Z_Harmonogram30 : UserControl, Kontrolki.IZakladkaNV
    {

        /// <summary>
        /// Nothing happens without a selection; every rejection below shows a warning and leaves
        /// the tree and timer untouched.
        /// </summary>
        private void f_posortujWybraneTowarem_Click(object sender, EventArgs e)
        {
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            // Stays false unless the database call sets it; it decides both the failure message
            // and whether the tree is rebuilt.
            bool tenSamTowar = false;

            // sprawdz pozycje:
            if (f_przydzialy.Selection.Count > 0)
            {
                // zrob tablice wybranych przydzialow pracownika:
                var Przydzialy = new List<Przydział>();
                foreach (TreeListNode zaznaczonyWezel in f_przydzialy.Selection)
                {
                    // Selected rows tagged with anything else, or with assignments of
                    // non-Pracownik workstations, are skipped silently, so a mixed selection can
                    // still pass.
                    if (zaznaczonyWezel.Tag is Przydział && ((Przydział)zaznaczonyWezel.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                        Przydzialy.Add((Przydział)zaznaczonyWezel.Tag);
                }
                // dodatkowe zabezpieczenia:
                if (Przydzialy.Count() == 0)
                {
                    // Reached when the selection held only rows that were filtered out above.
                    MessageBox.Show("Należy wybrać przydziały pracownika", "Szereguj według towarów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (Przydzialy.GroupBy(p => p.StanowiskoPracownika_Id).Count() > 1)
                {
                    // Grouping by StanowiskoPracownika_Id, for example selections from
                    // workstations 5 and 7 give two groups and are rejected; this is what lets
                    // later code use Przydzialy[0] for the workstation.
                    MessageBox.Show("Należy wybrać przydziały tylko jednego pracownika", "Szereguj według towarów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (Przydzialy.GroupBy(p => p.Akordowy).Count() > 1)
                {
                    // Same check on the Akordowy flag, so queue and piecework assignments are
                    // never sorted together.
                    MessageBox.Show("Należy wybrać przydziały z tylko jednej listy (kolejkowe lub akordowe - nie obu)", "Szereguj według towarów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Switched off for the dialogs and the sort; switched back on at the end of
                    // this branch whether or not the user confirmed.
                    timer_1s.Enabled = false;

                    // The list dialog is created on both paths because its ResultValue supplies
                    // the sort direction for the database call below.
                    using (var f = new adKontrolki.Okna.adInputListBox<string>())
                    {
                        bool szereguj;
                        // The direction question is asked only when at least one assignment has a
                        // production norm with a non-blank StanMaszyny; otherwise a plain Yes/No
                        // confirmation is enough.
                        if (Przydzialy.Where(p => p.NormaProdukcji != null && p.NormaProdukcji.StanMaszyny.Trim().Length > 0).Count() == 0)
                        {
                            szereguj = MessageBox.Show("Uszeregować przydziały Stanowiska pracownika: " + Przydzialy[0].StanowiskoPracownika.ToString() + ", według towarów?", "Szeregowanie przydziałów", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                        }
                        else
                        {
                            // Sorting goes ahead only when the dialog returns OK and a value was
                            // chosen.
                            szereguj = f.ShowDialog("Szeregowanie przydziałów według towarów i stanów maszyn", "Kierunek szeregowania po stanach maszyn:",
                                new string[] { "Rosnący", "Malejący" }, "(wybierz)", "Rosnący") == DialogResult.OK && f.ResultValue != null;
                        }

                        if (szereguj)
                        {
                            try
                            {
                                try
                                {
                                    // Any wait form that is already visible is closed first so a
                                    // new one can be opened; errors here and in the outer block
                                    // are swallowed so the wait form never stops the sort.
                                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                                        SplashScreenManager.CloseForm();
                                }
                                catch { }
                                SplashScreenManager.ShowForm(this.FindForm(), typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                                SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                                SplashScreenManager.Default.SetWaitFormDescription("Trwa szeregowanie przydziałów");
                            }
                            catch { }

                            bool b;
                            // Passes the shared workstation id, the ids of all kept assignments
                            // and an ascending flag that is true only when the chosen text equals
                            // "Rosnący"; returns success and sets tenSamTowar.
                            b = Program.BazaProdukcji.PosortujPrzydzialyStanowiskaWgTowarow(out tenSamTowar, Przydzialy[0].StanowiskoPracownika_Id,
                                Przydzialy.Select(p => p.Id).ToArray(),
                                f.ResultValue.NaString() == "Rosnący");

                            try
                            {
                                // The wait form is closed after the call whatever its result.
                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                                    SplashScreenManager.CloseForm();
                            }
                            catch { }

                            // Built once and used by whichever log entry is written below.
                            string opis = "Wywołano PosortujPrzydzialyStanowiskaWgTowarow na " + Przydzialy[0].StanowiskoPracownika.ToString() + ", przez: " + Ustawienia.Handler.WybranyUżytkownik.ToString();
                            if (!b)
                            {
                                // A failed call with tenSamTowar set counts as a user-level
                                // problem: only a warning, no log entry.
                                if (tenSamTowar)
                                    MessageBox.Show("Wybrane przydziały nie są w ciągu (występują obok siebie)", "Szereguj według towarów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                {
                                    // Any other failure gets an error box and a log entry named
                                    // with an ERROR suffix and status DoWyslania.
                                    MessageBox.Show("Wystąpił nieokreślony błąd", "Szereguj według towarów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                    {
                                        Id = 0,
                                        Data = Program.BazaProdukcji.CzasSerwera(false),
                                        Nazwa = "PosortujPrzydzialyStanowiskaWgTowarow ERROR",
                                        Opis = opis,
                                        Rodzaj = RodzajLoguSerwisowego.Informacja,
                                        Serwisant = null,
                                        Status = StatusLoguSerwisowego.DoWyslania
                                    }.Zapisz(Program.BazaProdukcji, false);
                                }
                            }
                            else
                            {
                                // On success the entry has the same fields but the plain name and
                                // status Brak.
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    Data = Program.BazaProdukcji.CzasSerwera(false),
                                    Nazwa = "PosortujPrzydzialyStanowiskaWgTowarow",
                                    Opis = opis,
                                    Rodzaj = RodzajLoguSerwisowego.Informacja,
                                    Serwisant = null,
                                    Status = StatusLoguSerwisowego.Brak
                                }.Zapisz(Program.BazaProdukcji, false);
                            }

                            // The tree is rebuilt whenever tenSamTowar is false, which includes
                            // the unspecified-error path.
                            if (!tenSamTowar)
                            {
                                int stanowiskoPracownika_Id = Przydzialy[0].StanowiskoPracownika_Id;
                                bool blad;
                                // Refreshes the generator's buffer for this workstation; the blad
                                // output is not inspected.
                                generatorBloczkow.Buffor_przydzialyStanowisk(out blad, stanowiskoPracownika_Id, true, null, null, this.FindForm());

                                // przeladuj wezly stanowiska pracownika (do trzech poziomow drzewa):
                                foreach (TreeListNode wezel in f_przydzialy.Nodes)
                                {
                                    // Only the first three tree levels are visited, and the walk
                                    // goes down only through group nodes, so workstation nodes
                                    // deeper than that keep their old children.
                                    PrzeladujWezelPracownika(wezel, stanowiskoPracownika_Id);
                                    if (!JestWezlemGrupy(wezel))
                                        continue;
                                    foreach (TreeListNode wezel2 in wezel.Nodes)
                                    {
                                        PrzeladujWezelPracownika(wezel2, stanowiskoPracownika_Id);
                                        if (!JestWezlemGrupy(wezel2))
                                            continue;
                                        foreach (TreeListNode wezel3 in wezel2.Nodes)
                                            PrzeladujWezelPracownika(wezel3, stanowiskoPracownika_Id);
                                    }
                                }
                            }
                        }
                    }
                    timer_1s.Enabled = true;
                }
            }
        }

        /// <summary>
        /// czy wezel jest stanowiskiem grupujacym inne stanowiska
        /// </summary>
        private static bool JestWezlemGrupy(TreeListNode wezel)
        {
            // True only for nodes tagged with a Stanowisko whose role is Kierownik or Brygadzista;
            // a null or other tag gives false.
            return wezel.Tag is Stanowisko && (((Stanowisko)wezel.Tag).Rola == Rola.Kierownik || ((Stanowisko)wezel.Tag).Rola == Rola.Brygadzista);
        }

        /// <summary>
        /// jesli wezel to zaladowane stanowisko danego pracownika: zastap dzieci zaslepka i przywroc rozwiniecie (przeladowanie)
        /// </summary>
        private void PrzeladujWezelPracownika(TreeListNode wezel, int stanowiskoPracownika_Id)
        {
            // Captured before the collapse so the same expanded state can be restored after the
            // children are replaced.
            bool rozwiniety = wezel.Expanded;
            // A node counts as loaded when it has several children, or one child whose cells
            // differ from the placeholder values. The object casts make this a reference
            // comparison, which matches the placeholder added below because both use the same
            // interned literals "1" and "2".
            bool zaladowany = wezel.Nodes.Count > 1 || (wezel.Nodes.Count == 1 && wezel.Nodes[0][0] != (object)"1" && wezel.Nodes[0][1] != (object)"2");
            // Only a loaded Pracownik workstation node with the given id is rebuilt; every other
            // node is left as it is.
            if (zaladowany && wezel.Tag != null && wezel.Tag is Stanowisko && ((Stanowisko)wezel.Tag).Rola == Rola.Pracownik
                && ((Stanowisko)wezel.Tag).Id == stanowiskoPracownika_Id)
            {
                // The top visible row is saved so that collapsing and re-expanding does not scroll
                // the tree away from where the user was.
                int gornyWezel = f_przydzialy.TopVisibleNodeIndex;
                wezel.Expanded = false;
                wezel.Nodes.Clear();
                // The single placeholder row makes the node read as not loaded by the check above.
                wezel.Nodes.Add(new object[] { "1", "2" });
                // Pending messages are processed between the collapse and the restored expansion.
                Application.DoEvents();
                wezel.Expanded = rozwiniety;
                f_przydzialy.TopVisibleNodeIndex = gornyWezel;
            }
        }

        /// <summary>
        /// co 1s: gdy wcisniety jest Alt, przelacza ikony guzikow X, V, XX i edycji na alternatywne
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // ModifierKeys is read afresh on every tick, so the icons follow the Alt key with up
            // to one tick of delay and are reassigned even when nothing changed.
            if (ModifierKeys.HasFlag(Keys.Alt))
            {
                f_X.Image = Resources.X2;
                f_V.Image = Resources.V2;
                f_XX.Image = Resources.XX2;
                f_edytuj.Image = Resources.oko32;
            }
            else
            {
                f_X.Image = Resources.X;
                f_V.Image = Resources.V;
                f_XX.Image = Resources.XX;
                f_edytuj.Image = Resources.edit1;
            }
        }

        /// <summary>
        /// Zmiana filtru ukrywania zakonczonych: zapisz ustawienie uzytkownika i przeladuj lewa liste
        /// </summary>
        private void f_filtrUkryj_CheckedChanged(object sender, EventArgs e)
        {
            // Changes while the checkbox is disabled are neither saved nor reloaded.
            if (f_filtrUkryj.Enabled)
            {
                try
                {
                    // A failure to store the user preference is ignored and the list is reloaded
                    // anyway.
                    Ustawienia.Handler.ParametryIndywidualne.HarmonogramUkryjZakonczone(Ustawienia.Handler.WybranyUżytkownik, f_filtrUkryj.Checked);
                }
                catch { }
                ZaladujLewaListe(false, null);
            }
        }



        /// <summary>
        /// zmiana filtru kompletow na liscie zlecen: przenies go na liste przydzialow i odrysuj
        /// </summary>
        private void f_zlecenia_FiltrKompletowChanged(object sender, EventArgs e)
        {
            // Whichever order list last raised the event decides the filter used by f_przydzialy.
            f_przydzialy.FiltrKompletow = f_zlecenia.FiltrKompletow;
            f_przydzialy.Refresh();
        }

        /// <summary>
        /// Same hand-over as above for the second order list.
        /// </summary>
        private void f_zlecenia2_FiltrKompletowChanged(object sender, EventArgs e)
        {
            f_przydzialy.FiltrKompletow = f_zlecenia2.FiltrKompletow;
            f_przydzialy.Refresh();
        }

        /// <summary>
        /// Same hand-over for the third order list.
        /// </summary>
        private void f_zlecenia3_FiltrKompletowChanged(object sender, EventArgs e)
        {
            f_przydzialy.FiltrKompletow = f_zlecenia3.FiltrKompletow;
            f_przydzialy.Refresh();
        }

        /// <summary>
        /// Empty handler; loading f_filtrDoTerminu does nothing here.
        /// </summary>
        private void f_filtrDoTerminu_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer;
            // the base class then releases the control itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
