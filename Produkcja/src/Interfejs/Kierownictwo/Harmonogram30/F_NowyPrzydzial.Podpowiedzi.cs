/*
 * These are event handlers of the new-assignment form that suggest which worker position should
 * take the order item held in pozycja, and that lock the position picker f_pracownik2 when the
 * edited assignment must not move. One link builds a trial Przydział from the item and the form's
 * quantity and piecework flag, scores every eligible position with generatorBloczkow and selects
 * the best one in the picker, behind a wait form. Another link asks for the last worker who made
 * this item and selects that worker's position. The Shown handler shows messages and disables the
 * picker for paired assignments or ones whose warehouse issues are not zeroed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using adKontrolki;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowyPrzydzial : System.Windows.Forms.Form
    {
        #region Metody

        /// <summary>
        /// Selects the position that can take the item soonest: the earliest estimated block start
        /// for non-piecework, or the smallest total norm time of existing piecework assignments for
        /// piecework.
        /// </summary>
        private void f_podpowiedzWolnego_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            #region Zamknięcie okna jeżeli jest otwarte
            try
            {
                // Any wait form still visible is closed first so that a fresh one can be opened
                // below; errors from either step are swallowed so the analysis still runs without
                // the form.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }
            #endregion

            #region Otwarcie okna oczekiwania
            try
            {
                Type splashFormTypeWithCircule = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, splashFormTypeWithCircule, false, false);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Analizowanie produkcji");
            }
            catch
            {
            }
            #endregion

            // Pumps the message queue so the wait form can paint before the synchronous loops
            // below occupy the UI thread.
            System.Windows.Forms.Application.DoEvents();

            // The status depends on the preparation kind: the norm's kind is used when a norm
            // exists, otherwise the hand-set RodzajPrzygotowania_z_reki. Any of the four Wymaga
            // kinds gives DoPrzygotowania, anything else W_kolejce, with the Akord_ variants when
            // piecework is ticked. For example, no norm, hand kind WymagaProste and piecework on
            // gives Akord_DoPrzygotowania. The position starts null and the blocks start empty
            // because the loop below fills them.
            Przydział przydzial_doPorownaniaNowego = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { PozycjaZlecenia = pozycja, StatusPrzydzialu = f_akordowy.Value ? (
                pozycja.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
                pozycja.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
                pozycja.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
                pozycja.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.Akord_DoPrzygotowania :
                StatusPrzydzialu.Akord_W_kolejce) :
                (
                        pozycja.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
                        pozycja.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
                        pozycja.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
                        pozycja.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || (pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.DoPrzygotowania :
                        StatusPrzydzialu.W_kolejce),
                StanowiskoPracownika = null, Bloczki = new List<Bloczek>(), Ilosc = f_ilosc.Value, Hala = pozycja.Hala, Akordowy = f_akordowy.Value, TerminZP = pozycja.TerminRealizacji(), SzacowanaDataOd = null, SzacowanaDataDo = null, ModyfikatorSkladnikowPrzydzialu = pozycja.ModyfikatorSkladnikow, Pomiary = new List<Pomiar>(), DataPrzydzielenia = DateTime.Now
            };

            // These hold the winners of the two branches; if no position qualifies they stay null
            // and the picker is left as it was.
            Stanowisko pierwszy = null;
            Stanowisko pierwszyAkord = null;
            if (!przydzial_doPorownaniaNowego.Akordowy)
            {
                // Starts at MaxValue so the first position that yields any block becomes the
                // candidate.
                DateTime najmniejszaData = DateTime.MaxValue;
                Stanowisko stanowiskoTymczasowo = przydzial_doPorownaniaNowego.StanowiskoPracownika;
                // Only positions with an assigned worker and role Pracownik are tried.
                foreach (Stanowisko s in stanowiska.Where(
                    r => r.Pracownik != null && r.Rola == Rola.Pracownik
                    ))
                {
                    przydzial_doPorownaniaNowego.StanowiskoPracownika = s;
                    // Blocks are reset before each estimate so blocks from the previous position
                    // do not count toward this one.
                    przydzial_doPorownaniaNowego.Bloczki = new List<Bloczek>();
                    generatorBloczkow.OszacujPrzydzialDodawany(przydzial_doPorownaniaNowego, this);

                    // Positions for which the estimate yields no blocks are skipped. The strict
                    // comparison keeps the earlier position on a tie; for example, A starting at
                    // 08:00 and B at 07:30 selects B.
                    if (przydzial_doPorownaniaNowego.Bloczki.Count() > 0 && przydzial_doPorownaniaNowego.Bloczki.Min(b => b.Data_Od) < najmniejszaData)
                    {
                        najmniejszaData = przydzial_doPorownaniaNowego.Bloczki.Min(b => b.Data_Od);
                        pierwszy = s;
                    }
                }

                // The same trial object is reused for every position, so its original position
                // (null) is put back afterwards.
                przydzial_doPorownaniaNowego.StanowiskoPracownika = stanowiskoTymczasowo;
            }
            else
            {
                // In the piecework branch any position with a worker is tried, whatever its role.
                int najmniejszyCzas = Int32.MaxValue;
                foreach (Stanowisko s in stanowiska.Where(s => s.Pracownik != null))
                {
                    // Takes the assignments buffered for position s and keeps only the piecework
                    // ones.
                    Przydział[] przydzialyStanowiskoLokalny = generatorBloczkow.Buffor_przydzialyStanowisk(out _, s.Id, false, null, null, this);
                    przydzialyStanowiskoLokalny = przydzialyStanowiskoLokalny.Where(p => p.Akordowy).ToArray();

                    // Sums the norm seconds at the configured norm resolution. A position with no
                    // piecework assignments sums to 0 and wins unless an earlier one also had 0;
                    // for example, A at 3600 s and B at 1800 s selects B.
                    int czasStanowiska = przydzialyStanowiskoLokalny.Sum(p => p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.PasujeStanMaszyny));
                    if (czasStanowiska < najmniejszyCzas)
                    {
                        najmniejszyCzas = czasStanowiska;
                        pierwszyAkord = s;
                    }
                }
            }
            // The winning position is matched to a picker entry by position Id; if no entry
            // carries it, the picker is cleared.
            if (!przydzial_doPorownaniaNowego.Akordowy && pierwszy != null)
                if (f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(p => p._Stanowisko != null && p._Stanowisko.Id == pierwszy.Id) != null)
                    f_pracownik2.ValueControl.EditValue = (
                        f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(p => p._Stanowisko != null && p._Stanowisko.Id == pierwszy.Id).Id
                        );
                else
                    f_pracownik2.ValueControl.EditValue = null;
            // Same mapping for the piecework winner; only one of these two blocks can act because
            // they test opposite values of Akordowy.
            if (przydzial_doPorownaniaNowego.Akordowy && pierwszyAkord != null)
                if (f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(p => p._Stanowisko != null && p._Stanowisko.Id == pierwszyAkord.Id) != null)
                    f_pracownik2.ValueControl.EditValue = (
                        f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(p => p._Stanowisko != null && p._Stanowisko.Id == pierwszyAkord.Id).Id
                        );
                else
                    f_pracownik2.ValueControl.EditValue = null;

            #region Zamknięcie okna oczekiwania
            try
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }
            #endregion

        }

        /// <summary>
        /// Looks up the last worker who made this item, keyed by the item's position, IdTw_Sub and
        /// KodDostawy, and selects the picker entry whose position lists that worker among its
        /// shift workers.
        /// </summary>
        private void f_podpowiedzPracownika_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A false result or an id of -1 both mean no previous worker was found.
                if (Przydział.PodpowiedzOstatniegoPracownika(out int ostatni, Program.BazaProdukcji, pozycja.Stanowisko_Id, pozycja.IdTw_Sub, pozycja.KodDostawy)
                    && ostatni != -1)
                {
                    // Exactly one entry must match; zero matches or several ambiguous ones both
                    // end in the "not available on the list" message.
                    if (
                        f_pracownik2.Items<PracownikDoWyboru>()
                        .Where(p => p._Stanowisko != null)
                        .Where(p => p._Stanowisko.PracownicyZmian().Count(q => q.Id == ostatni) > 0)
                        .Count() == 1)
                    {
                        // With the count already checked to be one, FirstOrDefault returns that
                        // single entry, so reading .Id is not reached on null.
                        f_pracownik2.ValueControl.EditValue = (
                        f_pracownik2.Items<PracownikDoWyboru>()
                        .Where(p => p._Stanowisko != null)
                        .Where(p => p._Stanowisko.PracownicyZmian().Count(q => q.Id == ostatni) > 0)
                        .FirstOrDefault()
                        .Id
                    );
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("Ostatni wykonawca tego kompletu nie jest dostępny na liście", "Ustalanie wykonawcy", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                    System.Windows.Forms.MessageBox.Show("Nie udało się ustalić ostatniego wykonawcy tego kompletu", "Ustalanie wykonawcy", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch
            {
                // Any exception during the lookup is reported with the same message as a lookup
                // that found nobody.
                System.Windows.Forms.MessageBox.Show("Nie udało się ustalić ostatniego wykonawcy tego kompletu", "Ustalanie wykonawcy", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// Sets the popup grid's column widths each time it opens; the count check keeps the four
        /// index accesses in range when fewer columns exist.
        /// </summary>
        private void f_pracownik2_ValueControl_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (f_pracownik2.ValueControl.Properties.View.Columns.Count >= 4)
            {
                f_pracownik2.ValueControl.Properties.View.Columns[0].Width = 25;
                f_pracownik2.ValueControl.Properties.View.Columns[1].Width = 50;
                f_pracownik2.ValueControl.Properties.View.Columns[2].Width = 25;
                f_pracownik2.ValueControl.Properties.View.Columns[3].Width = 22;
            }
        }

        /// <summary>
        /// Runs once the form is visible and may disable the position picker for an existing
        /// assignment.
        /// </summary>
        private void F_NowyPrzydzial_Shown(object sender, EventArgs e)
        {
            // A paired assignment always produces a message; the picker is disabled only when the
            // BlokadaPar setting is on.
            if (przydzial != null && przydzial.Sparowany != null)
            {
                if (!Ustawienia.Handler.ParametryOgolne.BlokadaPar)
                    System.Windows.Forms.MessageBox.Show("Przydział ten jest wykonywany przez parę stanowisk: " + przydzial.StanowiskoPracownika.ToStringAll() + " oraz " + przydzial.Sparowany.StanowiskoPracownika.ToStringAll() + ".", "Edycja Przydziału sparowanego", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                else
                {
                    System.Windows.Forms.MessageBox.Show("Przydział ten jest wykonywany przez parę stanowisk: " + przydzial.StanowiskoPracownika.ToStringAll() + " oraz " + przydzial.Sparowany.StanowiskoPracownika.ToStringAll() + ", dlatego zmiana stanowiska została zablokowana.", "Edycja Przydziału sparowanego", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    f_pracownik2.Enabled = false;
                }
            }
            // The warehouse check runs only if the picker is still enabled, an existing assignment
            // is edited and BlokadaPrzydzialowZWydaniami is on. It applies only to the four Wymaga
            // preparation kinds, resolved from the norm or the hand-set kind as when creating.
            // CzyJestWyzerowany receives 0 as the feature id when ElementyMasowe is off, otherwise
            // CechaMasowaId. When it returns false the picker is disabled.
            if(f_pracownik2.Enabled && przydzial != null && Ustawienia.Handler.ParametryZaopatrzenie.BlokadaPrzydzialowZWydaniami)
                if(przydzial.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || (przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste)
                    || przydzial.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || (przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM)
                    || przydzial.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || (przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga)
                    || przydzial.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || (przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))
                    if (!przydzial.CzyJestWyzerowany(!Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                {
                    System.Windows.Forms.MessageBox.Show("Przydział ten ma niewyzerowane wydania magazynowe dlatego zmiana Stanowiska została zablokowana.", "Blokada zmiany Stanowiska", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    f_pracownik2.Enabled = false;
                }
        }

        /// <summary>
        /// Opens the picker's dropdown on a click into the editor; the check avoids reopening one
        /// that is already open.
        /// </summary>
        private void f_pracownik2_ValueControl_Properties_Click(object sender, EventArgs e)
        {
            if (!f_pracownik2.ValueControl.IsPopupOpen)
                f_pracownik2.ValueControl.ShowPopup();
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only when it was created;
            // the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
