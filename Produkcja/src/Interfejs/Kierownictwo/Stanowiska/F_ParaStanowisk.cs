/*
 * Shows a modal window for adding or editing one pair of workstations. Each PopUp overload
 * prepares the shared para field (a blank pair, or one loaded by id), calls UzupelnijPola to fill
 * the fields and the two station lists, then shows the dialog. On the save click, the entered
 * values are copied into para, checked by Walidacja, and saved with Zapisz. A successful save
 * closes the window with OK.
 */
using adBazaProdukcja.Encje;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    public partial class F_ParaStanowisk : Form
    {
        /// <summary>
        /// The pair being edited. It must be set before UzupelnijPola runs, and Id 0 puts the
        /// window in "add" mode.
        /// </summary>
        ParaStanowisk para;

        public F_ParaStanowisk()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        public static DialogResult PopUp()
        {
            using (F_ParaStanowisk f = new F_ParaStanowisk())
            {
                // A blank pair with Id 0. It starts active and has no stations chosen.
                f.para = new ParaStanowisk(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    Aktywna = true,
                    Nazwa = "",
                    Stanowisko1 = null,
                    Stanowisko2 = null,
                    Uwagi = "",
                    Buffor = null
                };

                f.UzupelnijPola();

                return f.ShowDialog();
            }
        }

        public static DialogResult PopUp(int idPary)
        {
            using (F_ParaStanowisk f = new F_ParaStanowisk())
            {
                // If loading fails, the form is never shown and Abort is returned.
                if (!ParaStanowisk.Wczytaj(out f.para, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, idPary, false))
                {
                    MessageBox.Show("Błąd wczytywania danych o Parze Stanowisk", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return DialogResult.Abort;
                }

                f.UzupelnijPola();

                return f.ShowDialog();
            }
        }

        private void UzupelnijPola()
        {
            f_aktywne.Value = para.Aktywna;
            f_nazwa.Value = para.Nazwa;

            Stanowisko[] stanowiska;
            Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);

            ParaStanowisk[] pary;
            ParaStanowisk.Wczytaj_Wszystkie(out pary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);

            // Keeps only Pracownik stations that are not used by any pair, plus this pair's own
            // two stations, so editing still offers the current choice. For example, if station 7
            // belongs to another pair it is dropped, but if it is this pair's Stanowisko1 it
            // stays.
            stanowiska = stanowiska.Where(s => s.Rola == Rola.Pracownik && (s.Id == para.Stanowisko1_Id || s.Id == para.Stanowisko2_Id || pary.Count(p => p.Stanowisko1_Id == s.Id || p.Stanowisko2_Id == s.Id) == 0)).ToArray();

            // A Brygadzista sees only stations whose parent's Ojciec_Id passes
            // WybranyUzytkownikStanowiska, so stations with no Ojciec are dropped. A Kierownik is
            // filtered on the station's own Ojciec_Id. Other roles see the list unfiltered.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista)
                stanowiska = stanowiska.Where(s => s.Ojciec != null && Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Ojciec.Ojciec_Id)).ToArray();

            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik)
                 stanowiska = stanowiska.Where(s => Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Ojciec_Id)).ToArray();

            // Index 0 holds the "(wybierz)" placeholder, and Walidacja treats index 0 as "nothing
            // chosen", so the placeholder must stay first.
            f_st1.ValueControl.Items.Clear();
            f_st1.ValueControl.Items.Add("(wybierz)");
            f_st1.ValueControl.SelectedIndex = 0;
            f_st2.ValueControl.Items.Clear();
            f_st2.ValueControl.Items.Add("(wybierz)");
            f_st2.ValueControl.SelectedIndex = 0;
            // Both lists get the same stations, sorted by ToString. Right after Add, Count - 1 is
            // the index of the item just added, so this selects the pair's current station.
            foreach (Stanowisko st in stanowiska.OrderBy(s => s.ToString()))
            {
                f_st1.ValueControl.Items.Add(st);
                if (st.Id == para.Stanowisko1_Id) f_st1.ValueControl.SelectedIndex = f_st1.ValueControl.Items.Count - 1;
                f_st2.ValueControl.Items.Add(st);
                if (st.Id == para.Stanowisko2_Id) f_st2.ValueControl.SelectedIndex = f_st2.ValueControl.Items.Count - 1;
            }

            f_uwagi.Value = para.Uwagi;

            if (para.Id == 0)
            {
                f_zapisz.Text = "Dodaj parę";
                f_zapisz.Image = Produkcja.Properties.Resources.Add24;
            }
            else
            {
                f_zapisz.Text = "Zapisz zmiany";
                f_zapisz.Image = Produkcja.Properties.Resources.save_icon;

                // An Analityk editing an existing pair gets read-only fields and a disabled save
                // button.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Analityk)
                {
                    f_aktywne.ReadOnly = true;
                    f_nazwa.ReadOnly = true;
                    f_uwagi.ReadOnly = true;
                    f_zapisz.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Works in two stages. First it flags an empty or blank name and any list left at the
        /// placeholder, shows one warning and returns false. Then it checks the two stations: they
        /// must differ, share the same Ojciec_Id, and not appear in any other pair. Each of these
        /// failures flags both lists and shows its own message.
        /// </summary>
        private bool Walidacja()
        {
            bool Ok = true;

            if (f_nazwa.Value.Trim().Length == 0)
            {
                f_nazwa.Error = true;
                Ok = false;
            }
            else f_nazwa.Error = false;

            f_st1.Error = false;
            if (f_st1.ValueControl.SelectedIndex == 0)
            {
                f_st1.Error = true;
                Ok = false;
            }

            f_st2.Error = false;
            if (f_st2.ValueControl.SelectedIndex == 0)
            {
                f_st2.Error = true;
                Ok = false;
            }

            if (!Ok)
            {
                MessageBox.Show("Niektóre pola są uzupełnione błędnie.", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (f_st1.ValueControl.SelectedIndex != 0 && f_st2.ValueControl.SelectedIndex != 0)
            {
                // These casts are safe because index 0, the only non-Stanowisko item, was rejected
                // above.
                Stanowisko st1 = (Stanowisko)f_st1.ValueControl.SelectedItem;
                Stanowisko st2 = (Stanowisko)f_st2.ValueControl.SelectedItem;

                if (st1.Id == st2.Id)
                {
                    f_st1.Error = true;
                    f_st2.Error = true;
                    Ok = false;
                    MessageBox.Show("Wybrane stanowiska musza być różne", "Błędne Stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (st1.Ojciec_Id != st2.Ojciec_Id)
                {
                    f_st1.Error = true;
                    f_st2.Error = true;
                    Ok = false;
                    MessageBox.Show("Wybrane stanowiska musza być z tej samej Brygady", "Błędne Stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    ParaStanowisk[] pp;
                    ParaStanowisk.Wczytaj_Wszystkie(out pp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                    // Leaves this pair out of the check so it does not clash with itself. For
                    // example, re-saving pair 5 with stations 3 and 4 would otherwise match pair
                    // 5's own row.
                    pp = pp.Where(p => p.Id != para.Id).ToArray();

                    if (pp.Count(p => p.Stanowisko1_Id == st1.Id || p.Stanowisko1_Id == st2.Id || p.Stanowisko2_Id == st1.Id || p.Stanowisko2_Id == st2.Id ) > 0)
                    {
                        f_st1.Error = true;
                        f_st2.Error = true;
                        Ok = false;
                        MessageBox.Show("Wybrane stanowiska występują już na innych Parach Stanowisk", "Błędne Stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            return Ok;
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // These fields are copied into para before validation, so they stay changed even if
            // validation fails. The stations are assigned only after it passes.
            para.Aktywna = f_aktywne.Value;
            para.Nazwa = f_nazwa.Value;
            para.Uwagi = f_uwagi.Value;

            if (Walidacja())
            {
                para.Stanowisko1 = (Stanowisko)f_st1.ValueControl.SelectedItem;
                para.Stanowisko2 = (Stanowisko)f_st2.ValueControl.SelectedItem;

                // The Id held before Zapisz decides whether the "added" or the "changes saved"
                // message is shown.
                int id = para.Id;
                if (para.Zapisz(Program.BazaProdukcji, true))
                {
                    if (id == 0) MessageBox.Show("Dodano nową Parę Stanowisk", "Dodawanie Par Stanowisk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else MessageBox.Show("Zapisano zmiany", "Zmiany zapisane", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Setting DialogResult closes the modal window, and PopUp returns OK. After a
                    // failed save the window stays open for another try.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
