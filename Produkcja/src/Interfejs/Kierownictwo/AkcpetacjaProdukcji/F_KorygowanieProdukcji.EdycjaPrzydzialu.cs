/*
 * Shows and edits one production assignment of a position at a time and saves the corrections.
 * Selecting a grid row calls PokazDaneWP, which stores the assignment in adGrupa3.Tag, sets field
 * visibility and read-only state, and fills the editors. Each editor is disabled while it is
 * filled, because the change handlers run only when their editor is Visible and Enabled, so
 * filling does not write back to the entity. PrzeliczzasyWP then works out the norm time,
 * percentage and bonus. Edit handlers take the assignment from the Tag, update the entity,
 * recalculate and refresh the table. Saving checks every assignment and the unchanged total before
 * writing, and closing the form removes the locks on the production records.
 */
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_KorygowanieProdukcji : Form
    {
        /// <summary>
        /// Fills the detail panel for one assignment. It may be called again from the edit handlers
        /// after a change, so it rebuilds every field from the entity each time.
        /// </summary>
        void PokazDaneWP(Przydział prz)
        {
            // The edit handlers read the assignment back from this Tag, so it must be set before
            // any editor is re-enabled.
            adGrupa3.Tag = prz;

            // Every editable field starts read-only. Only an accepted result viewed by a manager
            // or brigadier unlocks them further down.
            f_wpPracownik.ReadOnly = true;
            f_wpDataRozpoczecia.ReadOnly = true;
            f_wpDataZakonczenia.ReadOnly = true;
            f_wpUwaga.ReadOnly = true;
            f_wpWykonano.ReadOnly = true;
            f_wpPasujeStan.ReadOnly = true;

            // With no production result, only the assignment data is shown and the result fields
            // are hidden.
            if (prz.Produkcja == null)
            {
                f_rozbij.Enabled = false;
                f_wpDataAkceptacji.Visible = false;
                f_wpDataRozpoczecia.Visible = false;
                f_wpDataZakonczenia.Visible = false;
                f_wpCzasPracy.Visible = false;
                f_wpProcent.Visible = false;
                f_wpPremia.Visible = false;
                f_wpUwaga.Visible = false;
                f_wpStacja.Visible = false;
                f_wpWykonano.Visible = false;
                f_wpPasujeStan.Visible = false;
                // The worker picker stays visible only for a brigadier's assignment, which
                // preselects that brigadier further down.
                if (prz.StanowiskoPracownika.Rola == Rola.Brygadzista)
                { f_wpPracownik.Visible = true; }
                else
                { f_wpPracownik.Visible = false; }
            }
            else
            {
                // Splitting starts disabled here as well and is re-enabled only in the accepted
                // branch below.
                f_rozbij.Enabled = false;
                f_wpPracownik.Visible = true;
                f_wpDataRozpoczecia.Visible = true;
                f_wpDataZakonczenia.Visible = true;
                f_wpCzasPracy.Visible = true;
                f_wpProcent.Visible = true;
                f_wpPremia.Visible = true;
                f_wpUwaga.Visible = true;
                f_wpStacja.Visible = true;
                f_wpWykonano.Visible = true;
                f_wpPasujeStan.Visible = true;
                if (prz.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane)
                {
                    // Splitting is offered only for an assignment already stored, with a positive
                    // Id. Assignments created by a split have Id 0 until saved.
                    if (prz.Id > 0) f_rozbij.Enabled = true;
                    f_wpDataAkceptacji.Visible = true;
                    // The role checked here is the logged-in user's, not the assignment's.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik || Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Brygadzista)
                    {
                        if (f_wpPracownik.ReadOnly) f_wpPracownik.ReadOnly = false;
                        if (f_wpDataRozpoczecia.ReadOnly) f_wpDataRozpoczecia.ReadOnly = false;
                        if (f_wpDataZakonczenia.ReadOnly) f_wpDataZakonczenia.ReadOnly = false;
                        if (f_wpUwaga.ReadOnly) f_wpUwaga.ReadOnly = false;
                        if (f_wpWykonano.ReadOnly) f_wpWykonano.ReadOnly = false;
                        if (f_wpPasujeStan.ReadOnly) f_wpPasujeStan.ReadOnly = false;
                    }
                }
                else
                {
                    f_wpDataAkceptacji.Visible = false;
                }
            }

            f_wpZlecenie.Value = prz.ToString();
            f_wpStatus.Value = prz.Produkcja != null ? prz.Produkcja.StatusProdukcji.ToString() : "-";
            // With no production result the acceptance date shows the current time, but the field
            // is hidden in that case.
            f_wpDataAkceptacji.Value = prz.Produkcja != null ? prz.Produkcja.DataAkceptacji : DateTime.Now; ;
            f_wpBrygadzista.Value = prz.Brygadzista.ToString();

            // Disabled while the list and value are set so
            // f_wpPracownik_ValueControl_Properties_EditValueChanged ignores the change.
            f_wpPracownik.Enabled = false;
            // Workers are sorted by display text. The editor shows _ImieNazwisko and uses Id as
            // the value.
            f_wpPracownik.WstawDane<Pracownik>("_ImieNazwisko", "_ImieNazwisko", "Id", "Pracownik", pracownicy.OrderBy(p => p.ToString()).ToArray());
            // With no production record, a brigadier's assignment preselects the brigadier. Any
            // other role, like a production record without a worker, gets 0, which matches no
            // worker.
            f_wpPracownik.ValueControl.EditValue = prz.Produkcja != null ? (prz.Produkcja.Pracownik != null ? prz.Produkcja.Pracownik.Id : 0) : (prz.StanowiskoPracownika.Rola == adBazaProdukcja.Encje.Rola.Brygadzista) ? prz.StanowiskoPracownika.Pracownik.Id : 0;
            f_wpPracownik.Enabled = true;
            // Widens the drop-down popup to twice the editor width and keeps its height.
            f_wpPracownik.ValueControl.Properties.PopupFormSize = new Size((f_wpPracownik.ValueControl.Width * 2), f_wpPracownik.ValueControl.Properties.PopupFormSize.Height);

            f_wpDataRozpoczecia.Enabled = false;
            f_wpDataRozpoczecia.Value = prz.DataStartu;
            f_wpDataRozpoczecia.Enabled = true;
            f_wpDataZakonczenia.Enabled = false;
            f_wpDataZakonczenia.Value = prz.Produkcja != null ? prz.Produkcja.DataFinalizacji : DateTime.Now;
            f_wpDataZakonczenia.Enabled = true;
            // Work time from the dates. PrzeliczzasyWP replaces it with the time-block total for
            // non-piecework assignments that have blocks.
            if (prz.Produkcja != null) f_wpCzasPracy.Value = ((decimal)(prz.Produkcja.DataFinalizacji - prz.DataStartu).TotalSeconds).HHmmss();
            f_wpWariant.Value = prz.NormaProdukcji == null ? "-" : prz.NormaProdukcji.ToString();
            if (prz.Produkcja != null) f_wpStacja.Value = prz.Produkcja.StacjaRobocza.ToString();
            f_wpHala.Value = prz.PozycjaZlecenia.Hala.ToString();
            if (prz.Produkcja != null)
            {
                f_wpUwaga.Enabled = false;
                f_wpUwaga.Value = prz.Produkcja.Uwagi;
                f_wpUwaga.Enabled = true;
            }
            f_wpPrzydzielono.Value = prz.Ilosc;
            if (prz.Produkcja != null)
            {
                f_wpWykonano.Enabled = false;
                f_wpWykonano.Value = prz.Produkcja.Ilosc;
                f_wpWykonano.Enabled = true;
            }

            if (prz.Produkcja != null)
            {
                // The machine state is shown as matching when the norm's state text before the
                // first '-' equals the recorded start state's, both trimmed. For example, norm "A2 -
                // fast" matches a start state of "A2" or "A2 - fast".
                if (prz.NormaProdukcji != null && prz.NormaProdukcji.StanMaszyny != "")
                {
                    // Disabled so setting the value does not trigger
                    // f_pasujeStan_ValueControl_Properties_EditValueChanged, which would overwrite
                    // the start state.
                    f_wpPasujeStan.Enabled = false;
                    if (prz.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == prz.StanMaszynyPrzyStarcie.Split('-')[0].Trim())
                        f_wpPasujeStan.Value = true;
                    else
                        f_wpPasujeStan.Value = false;
                    f_wpPasujeStan.Enabled = true;
                }
                else
                    f_wpPasujeStan.Visible = false;
            }
            // Runs last so the times it writes are based on the values just shown.
            PrzeliczzasyWP(prz);
        }

        /// <summary>
        /// Calculates the norm time in whole seconds, colours the norm field by machine-state match
        /// and, when a result exists, sets work time, percentage of norm and bonus or shortfall.
        /// </summary>
        void PrzeliczzasyWP(Przydział prz)
        {
            if (prz.Produkcja != null)
            {
                f_wpNorma.ValueControl.BackColor = Color.FromArgb(245, 245, 245);
                // Stays 1 only if the calculation below is not reached. Both branches always
                // assign it.
                decimal normaSekundy = 1;
                // For a test norm, damaged pieces count toward the norm time along with good ones.
                if (prz.NormaProdukcji != null && prz.NormaProdukcji.Testowy)
                    normaSekundy = (decimal)prz.CzasSekundyWgNormy(prz.Produkcja.Ilosc + prz.Produkcja.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, prz.StanMaszynyPrzyStarcie);
                else
                    normaSekundy = (decimal)prz.CzasSekundyWgNormy(prz.Produkcja.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, prz.StanMaszynyPrzyStarcie);
                // Truncated to whole seconds. For example, 3725.8 s shows as 01:02:05.
                f_wpNorma.Value = new TimeSpan(0, 0, 0, (int)normaSekundy).ToString();
                // Green when the norm's state before the first '-' matches the start state, pink
                // when it differs, grey when the norm has no state.
                if (prz.NormaProdukcji != null && prz.NormaProdukcji.StanMaszyny != "")
                {
                    if (prz.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == prz.StanMaszynyPrzyStarcie.Split('-')[0].Trim())
                        f_wpNorma.ValueControl.BackColor = Color.LightGreen;
                    else
                        f_wpNorma.ValueControl.BackColor = Color.LightPink;
                }
                // Non-piecework assignments measure real time as the sum of their time blocks.
                // Piecework uses the span from start to finalization.
                if (!prz.Akordowy)
                {
                    //Wyliczenie czasu Rzeczywistego na podstawie bloczkow czasu - Ustalenie procentu i premii/hamulca
                    if (prz.Bloczki.Count() > 0) f_wpCzasPracy.Value = new TimeSpan(0, 0, 0, (int)prz.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)).ToString();
                    decimal rzeczywisteSekundyPracy = (decimal)prz.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);


                    // Norm divided by real time. For example, 3600 s norm over 4000 s real gives
                    // 90.00%. A zero block sum is divided as 1 second.
                    f_wpProcent.Value = String.Format("{0:0.00}%", normaSekundy / (rzeczywisteSekundyPracy > 0 ? rzeczywisteSekundyPracy : 1) * 100);
                    // Norm minus real time, negative when slower. For example, 3600 − 4000 gives
                    // −400 s. The fraction is truncated before formatting.
                    f_wpPremia.Value = adWspolne.Extensions.HHmmss(new TimeSpan(0, 0, 0, (int)(normaSekundy - rzeczywisteSekundyPracy)));

                }
                else
                {
                    //Wyliczenie czasu Rzeczywistego na podstawie dat - Ustalenie procentu i premii/hamulca
                    f_wpCzasPracy.Value = new TimeSpan(0, 0, 0, (int)(prz.Produkcja.DataFinalizacji - prz.DataStartu).TotalSeconds).ToString();
                    // A span under one second is treated as 1 second, so the division never uses
                    // zero.
                    f_wpProcent.Value = String.Format("{0:0.00}%", (normaSekundy / (Math.Max(1, (int)(prz.Produkcja.DataFinalizacji - prz.DataStartu).TotalSeconds)) * 100));
                    // Uses the same one-second floor as the percentage, so a 0 s span with a 60 s
                    // norm gives 59 s.
                    f_wpPremia.Value = new TimeSpan(0, 0, 0, (int)(normaSekundy - (Math.Max(1, (int)(prz.Produkcja.DataFinalizacji - prz.DataStartu).TotalSeconds)))).ToString();
                }
            }
            else
            {
                // Without a result, the norm is calculated for the assigned quantity. Both
                // branches make the same call, so the test flag has no effect here.
                f_wpNorma.ValueControl.BackColor = Color.FromArgb(245, 245, 245);
                decimal normaSekundy = 1;
                if (prz.NormaProdukcji != null && prz.NormaProdukcji.Testowy)
                    normaSekundy = (decimal)prz.CzasSekundyWgNormy(prz.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, prz.StanMaszynyPrzyStarcie);
                else
                    normaSekundy = (decimal)prz.CzasSekundyWgNormy(prz.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, prz.StanMaszynyPrzyStarcie);
                f_wpNorma.Value = new TimeSpan(0, 0, 0, (int)normaSekundy).ToString();
                if (prz.NormaProdukcji != null && prz.NormaProdukcji.StanMaszyny != "")
                {
                    if (prz.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == prz.StanMaszynyPrzyStarcie.Split('-')[0].Trim())
                        f_wpNorma.ValueControl.BackColor = Color.LightGreen;
                    else
                        f_wpNorma.ValueControl.BackColor = Color.LightPink;
                }
            }
        }

        /// <summary>
        /// Shows the first selected row's assignment in the detail panel.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                // Skipped while the table is being rebuilt, so the panel is not refilled from a
                // half-loaded grid.
                if (!odswiezanieTabeli)
                {
                    if (adGridControl1.GridView.SelectedRowsCount > 0)
                    {
                        DataRowView drv = (DataRowView)adGridControl1.GridView.GetRow(adGridControl1.GridView.GetSelectedRows()[0]);
                        // Column 0 of the row holds the assignment entity itself. Rows holding
                        // anything else are ignored.
                        if (drv.Row.ItemArray[0] is Przydział)
                        {
                            Przydział prz = (Przydział)drv.Row.ItemArray[0];
                            PokazDaneWP(prz);
                        }
                    }
                }
            }
            catch { }
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checks all assignments first and writes nothing unless every check passes and the user
        /// confirms.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // Every assignment with a result must have a worker and a start no later than the
            // finalization.
            foreach (Przydział prz in pozycja.Przydziały)
            {
                if (prz.Produkcja != null)
                {
                    if (prz.Produkcja.Pracownik == null)
                    {
                        MessageBox.Show("Brak wybranego Pracownika wykonującego Przydział: " + prz.ToString(), "Brak wybranego Pracownika", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (prz.DataStartu > prz.Produkcja.DataFinalizacji)
                    {
                        MessageBox.Show("Wybrane daty rozpoczecia i zakończenia są błędne dla Przydziału: " + prz.ToString(), "Błędne daty pracy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // Quantity can only be moved between assignments. The done total must equal
            // pierwotnaSuma, for example 10.000 split as 6.000 + 4.000.
            if (pozycja.Przydziały.Where(p => p.Produkcja != null).Sum(p => p.Produkcja.Ilosc) != pierwotnaSuma)
            {
                MessageBox.Show("Suma wykonanej ilości nie może ulec zmianie. Powinna wynosić: " + pierwotnaSuma.ToString("# ##0.000") + " a wynosi: " + pozycja.Przydziały.Where(p => p.Produkcja != null).Sum(p => p.Produkcja.Ilosc).ToString("# ##0.000"), "Błędna suma ilości wykonanej", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only Yes saves. No or Cancel leave the form open with the edits kept.
            if (MessageBox.Show("Potwierdzasz poprawność danych?", "Zapisywanie zmian", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                foreach (Przydział prz in pozycja.Przydziały)
                {
                    // Id 0 marks an assignment made by splitting, which is inserted rather than
                    // updated.
                    if (prz.Id == 0)
                    {
                        string wsp = prz.Wspolrzedne;
                        // The assignment is first saved without coordinates and without its
                        // result. Its result is re-attached only after this first insert succeeds.
                        prz.UstawWspolrzedne("");
                        adBazaProdukcja.Encje.Produkcja p = prz.Produkcja;
                        prz.Produkcja = null;
                        if (prz.Zapisz(Program.BazaProdukcji, true))
                        {
                            prz.Produkcja = p;
                            // The result is saved, then the assignment is saved again with the
                            // result attached.
                            if (prz.Produkcja.Zapisz(Program.BazaProdukcji, true) && prz.Zapisz(Program.BazaProdukcji, true))
                            {
                                // Each successful split is logged as a service entry marked to be
                                // sent.
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    Data = Program.BazaProdukcji.CzasSerwera(),
                                    Nazwa = "Korygowanie Wyniku produkcji - rozbicie",
                                    Opis = prz.Wspolrzedne + " - " + Ustawienia.Handler.WybranyUżytkownik.ToString(),
                                    Rodzaj = RodzajLoguSerwisowego.KorygowanieWynikuPorudukcji,
                                    Serwisant = null,
                                    Status = StatusLoguSerwisowego.DoWyslania
                                }.Zapisz();
                            }
                            else
                            {
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    Data = Program.BazaProdukcji.CzasSerwera(),
                                    Nazwa = "Error 2 Korygowanie Wyniku produkcji - rozbicie",
                                    Opis = prz.Wspolrzedne + " - " + Ustawienia.Handler.WybranyUżytkownik.ToString(),
                                    Rodzaj = RodzajLoguSerwisowego.KorygowanieWynikuPorudukcji,
                                    Serwisant = null,
                                    Status = StatusLoguSerwisowego.DoWyslania
                                }.Zapisz();
                                MessageBox.Show("Błąd zapisu danych", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Stops at the first failure. Assignments saved earlier in the
                                // loop stay saved and the form stays open.
                                return;
                            }
                        }
                        else
                        {
                            // The result and coordinates are restored on the in-memory assignment,
                            // and the result's Id is set to -1, before the failure is logged.
                            prz.Produkcja = p;
                            p.Id = -1;
                            prz.UstawWspolrzedne(wsp);
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Buffor = null,
                                Data = Program.BazaProdukcji.CzasSerwera(),
                                Nazwa = "Error 1 Korygowanie Wyniku produkcji - rozbicie",
                                Opis = prz.Wspolrzedne + " - " + Ustawienia.Handler.WybranyUżytkownik.ToString(),
                                Rodzaj = RodzajLoguSerwisowego.KorygowanieWynikuPorudukcji,
                                Serwisant = null,
                                Status = StatusLoguSerwisowego.DoWyslania
                            }.Zapisz();
                            MessageBox.Show("Błąd zapisu danych", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        // Existing assignments are updated only when they have a result, and only
                        // the listed field sets are written.
                        if (prz.Produkcja != null)
                        {
                            // Marks the result as modified with the server time and the current
                            // user before it is saved.
                            prz.Produkcja.Modyfikowana = true;
                            prz.Produkcja.DataModyfikacji = Program.BazaProdukcji.CzasSerwera();
                            prz.Produkcja.Modyfikujacy = Ustawienia.Handler.WybranyUżytkownik;
                            if (prz.ZapiszTylkoDataStartuStanMaszynyIlosc() && prz.Produkcja.ZapiszTylkoPracownikDataZakonczeniaUwagaIloscModyfikacja())
                            {
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    Data = Program.BazaProdukcji.CzasSerwera(),
                                    Nazwa = "Korygowanie Wyniku produkcji",
                                    Opis = prz.Wspolrzedne + " - " + Ustawienia.Handler.WybranyUżytkownik.ToString(),
                                    Rodzaj = RodzajLoguSerwisowego.KorygowanieWynikuPorudukcji,
                                    Serwisant = null,
                                    Status = StatusLoguSerwisowego.DoWyslania
                                }.Zapisz();
                            }
                            else
                            {
                                MessageBox.Show("Błąd zapisu danych", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
                MessageBox.Show("Zapisano zmiany", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closes the form with OK only after every assignment was written.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Writes the checkbox state into the assignment's start machine state, then redisplays.
        /// </summary>
        private void f_pasujeStan_ValueControl_Properties_EditValueChanged(object sender, EventArgs e)
        {
            if (f_wpPasujeStan.Visible && f_wpPasujeStan.Enabled)
            {
                adBazaProdukcja.Encje.Przydział prz = (adBazaProdukcja.Encje.Przydział)adGrupa3.Tag;
                if ((bool?)f_wpPasujeStan.ValueControl.EditValue == true)
                {
                    // Ticked copies the norm's machine state, so the text before the first '-'
                    // matches.
                    if (prz.NormaProdukcji != null)
                        prz.StanMaszynyPrzyStarcie = prz.NormaProdukcji.StanMaszyny;
                    else
                        prz.StanMaszynyPrzyStarcie = "";
                }
                else
                {
                    // Unticked prefixes "X", so the state before '-' can no longer match. For
                    // example, norm "A2" becomes "XA2", which is not equal to "A2".
                    if (prz.NormaProdukcji != null)
                        prz.StanMaszynyPrzyStarcie = "X" + prz.NormaProdukcji.StanMaszyny;
                    else
                        prz.StanMaszynyPrzyStarcie = "X";
                }
                // Redisplay and table refresh pick up the new state, the percentage and the norm
                // colour.
                PokazDaneWP(prz);
                PokazTabele();
                f_wpPasujeStan.ValueControl.Focus();
            }
        }

        /// <summary>
        /// Assigns the picked worker to the result. It is used only when a result exists.
        /// </summary>
        private void f_wpPracownik_ValueControl_Properties_EditValueChanged(object sender, EventArgs e)
        {
            if (f_wpPracownik.Visible && f_wpPracownik.Enabled)
            {
                adBazaProdukcja.Encje.Przydział prz = (adBazaProdukcja.Encje.Przydział)adGrupa3.Tag;
                if (prz.Produkcja != null)
                {
                    // Finds the worker by the selected Id. No match gives null, which saving later
                    // rejects.
                    prz.Produkcja.Pracownik = f_wpPracownik.Items<adBazaProdukcja.Encje.Pracownik>()
                                    .SingleOrDefault(x => x.Id == f_wpPracownik.Value.NaInt());

                    PokazDaneWP(prz);
                    PokazTabele();
                    f_wpPracownik.ValueControl.Focus();
                }
            }
        }

        /// <summary>
        /// Keeps the start strictly before the finalization.
        /// </summary>
        private void f_wpDataRozpoczecia_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            if (f_wpDataRozpoczecia.Visible && f_wpDataRozpoczecia.Enabled)
            {
                adBazaProdukcja.Encje.Przydział prz = (adBazaProdukcja.Encje.Przydział)adGrupa3.Tag;
                if ((prz.Produkcja != null))
                {
                    // A valid start only needs the times recalculated.
                    if (f_wpDataRozpoczecia.ValueControl.Value < prz.Produkcja.DataFinalizacji)
                    {
                        prz.DataStartu = f_wpDataRozpoczecia.ValueControl.Value;
                        PrzeliczzasyWP(prz);
                    }
                    else
                    {
                        // An invalid start is clamped to one second before the finalization. The
                        // full redisplay pushes the clamped value back into the editor.
                        prz.DataStartu = prz.Produkcja.DataFinalizacji.AddSeconds(-1);
                        PokazDaneWP(prz);
                    }
                    PokazTabele();
                    f_wpDataRozpoczecia.ValueControl.Focus();
                }
            }
        }

        /// <summary>
        /// Keeps the finalization strictly after the start, mirroring the start-date handler.
        /// </summary>
        private void f_wpDataZakonczenia_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            if (f_wpDataZakonczenia.Visible && f_wpDataZakonczenia.Enabled)
            {
                adBazaProdukcja.Encje.Przydział prz = (adBazaProdukcja.Encje.Przydział)adGrupa3.Tag;
                if (prz.Produkcja != null)
                {
                    if (f_wpDataZakonczenia.ValueControl.Value > prz.DataStartu)
                    {
                        prz.Produkcja.DataFinalizacji = f_wpDataZakonczenia.ValueControl.Value;
                        PrzeliczzasyWP(prz);
                    }
                    else
                    {
                        // An invalid end is clamped to one second after the start. The full
                        // redisplay shows the clamped value.
                        prz.Produkcja.DataFinalizacji = prz.DataStartu.AddSeconds(1);
                        PokazDaneWP(prz);
                    }
                    PokazTabele();
                    f_wpDataZakonczenia.ValueControl.Focus();
                }
            }
        }

        /// <summary>
        /// The note field is visible only when a result exists, so Produkcja is set whenever this
        /// runs.
        /// </summary>
        private void f_wpUwaga_ValueControl_TextChanged(object sender, EventArgs e)
        {
            if (f_wpUwaga.Visible && f_wpUwaga.Enabled)
            {
                adBazaProdukcja.Encje.Przydział prz = (adBazaProdukcja.Encje.Przydział)adGrupa3.Tag;
                prz.Produkcja.Uwagi = f_wpUwaga.Value;
            }
        }

        /// <summary>
        /// A changed done quantity alters the norm time, so the times are recalculated. The total
        /// is checked only when saving.
        /// </summary>
        private void f_wpWykonano_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            if (f_wpWykonano.Visible && f_wpWykonano.Enabled)
            {
                adBazaProdukcja.Encje.Przydział prz = (adBazaProdukcja.Encje.Przydział)adGrupa3.Tag;
                prz.Produkcja.Ilosc = f_wpWykonano.Value;
                PrzeliczzasyWP(prz);
                PokazTabele();
                f_wpWykonano.ValueControl.Focus();
            }
        }

        /// <summary>
        /// Removes the lock on each production result of the position whenever the form closes,
        /// whether changes were saved or cancelled.
        /// </summary>
        private void F_KorygowanieProdukcji_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (pozycja != null)
            {
                // Locks are removed per result Id as the logged-in user. Assignments without a
                // result hold no lock here.
                foreach (adBazaProdukcja.Encje.Produkcja p in pozycja.Przydziały.Where(p => p.Produkcja != null).Select(p => p.Produkcja))
                    Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Wynik_Produkcji, p.Id, Ustawienia.Handler.WybranyUżytkownik);
            }
        }
    }
}
