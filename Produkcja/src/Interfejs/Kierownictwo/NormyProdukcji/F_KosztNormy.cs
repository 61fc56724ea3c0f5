/*
 * Edits one cost entry of a production norm in a modal dialog. PopUp takes the caller's cost, or
 * builds a new one with defaults, then fills the three drop-down lists with label/value pairs and
 * copies the values into the fields before showing the form. The fields nowy, norma, koszt and tw
 * are set in PopUp before ShowDialog, and the click handlers depend on them. Choosing a service
 * changes only tw. Saving first validates the input, then writes every field back into koszt, and
 * goes to the database only when the norm itself already has an Id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class F_KosztNormy : Form
    {
        public F_KosztNormy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns whatever ShowDialog returns, which is OK only after a save click passes
        /// validation. A null _koszt gives a new cost with Id 0, multiplier 1.0, time-based kind
        /// and worker visibility, and sets nowy.
        /// </summary>
        public static DialogResult PopUp(NormaProdukcji _norma, KosztNormy _koszt )
        {
            using (F_KosztNormy form = new F_KosztNormy())
            {
                form.norma = _norma;
                form.koszt = _koszt;

                if (form.koszt == null)
                {
                    form.koszt = new KosztNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        Grupa = null,
                        Mnoznik = 1.0M,
                        Norma = form.norma,
                        Rodzaj = RodzajKosztuNormy.WedlugCzasuWP,
                        TowarGT = null,
                        Widocznosc = WidocznoscKosztuNormy.WidocznyNaSR,
                        Nazwa = ""
                    };

                    form.nowy = true;
                }
                else
                {
                }

                // Copying the service into tw means that picking another one does not change koszt
                // until save.
                form.tw = form.koszt.TowarGT;

                form.f_rodzaj.ValueControl.Items.Clear();
                form.f_rodzaj.ValueControl.Items.Add(new adWspolne.Tuple2<string, RodzajKosztuNormy>("Liczony wg. czasu wyniku produkcji", RodzajKosztuNormy.WedlugCzasuWP));
                form.f_rodzaj.ValueControl.Items.Add(new adWspolne.Tuple2<string, RodzajKosztuNormy>("Liczony wg. podanego parametru", RodzajKosztuNormy.WedlugPodanegoParametru));
                form.f_rodzaj.ValueControl.Items.Add(new adWspolne.Tuple2<string, RodzajKosztuNormy>("Liczony wg. procentu kosztu magazynowego", RodzajKosztuNormy.ProcentKosztuMagazynowego));

                // The entry is chosen by matching the enum value in Item2. If no entry matches,
                // the selection is left as it was.
                foreach (object o in form.f_rodzaj.ValueControl.Items)
                {
                    if (((adWspolne.Tuple2<string, RodzajKosztuNormy>)o).Item2 == form.koszt.Rodzaj)
                    {
                        form.f_rodzaj.ValueControl.SelectedItem = o;
                        break;
                    }
                }

                form.f_grupa.ValueControl.Items.Clear();
                // The placeholder entry holds a null group at index 0. The save check rejects any
                // index <= 0, so the user must choose a real group.
                form.f_grupa.ValueControl.Items.Add(new adWspolne.Tuple2<string, GrupaKosztuNormy>("(wybierz)", null));
                form.f_grupa.ValueControl.SelectedIndex = 0;

                GrupaKosztuNormy[] grupy;

                // Groups are listed only if loading succeeds, and only active ones, sorted by
                // name. The cost's current group is reselected by Id. If that group is inactive it
                // is not listed, so the selection stays on the placeholder and the user has to
                // choose again.
                if (GrupaKosztuNormy.Wczytaj_Wszystkie(out grupy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) == true)
                {
                    foreach (GrupaKosztuNormy grupa in grupy.Where(g => g.Aktywna == true).OrderBy(g => g.Nazwa))
                    {
                        form.f_grupa.ValueControl.Items.Add(new adWspolne.Tuple2<string, GrupaKosztuNormy>(grupa.Nazwa, grupa));

                        if (form.koszt.Grupa != null)
                            if (grupa.Id == form.koszt.Grupa.Id)
                                form.f_grupa.ValueControl.SelectedIndex = form.f_grupa.ValueControl.Items.Count - 1;
                    }
                }

                form.f_nazwaKosztu.Value = form.koszt.Nazwa;

                if (form.tw != null)
                {
                    form.f_symbol.Value = form.tw.Symbol;
                    form.f_nazwa.Value = form.tw.Nazwa;
                }
                else
                {
                    form.f_symbol.Value = "";
                    form.f_nazwa.Value = "";
                }

                form.f_mnoznik.Value = form.koszt.Mnoznik;

                form.f_widocznosc.ValueControl.Items.Clear();
                form.f_widocznosc.ValueControl.Items.Add(new adWspolne.Tuple2<string, WidocznoscKosztuNormy>("Widoczny dla Pracownika", WidocznoscKosztuNormy.WidocznyNaSR));
                form.f_widocznosc.ValueControl.Items.Add(new adWspolne.Tuple2<string, WidocznoscKosztuNormy>("Niewidoczny dla Pracownika", WidocznoscKosztuNormy.NiewidocznyNaSR));
                foreach(object o in form.f_widocznosc.ValueControl.Items)
                {
                    if (((adWspolne.Tuple2<string, WidocznoscKosztuNormy>)o).Item2 == form.koszt.Widocznosc)
                    {
                        form.f_widocznosc.ValueControl.SelectedItem = o;
                        break;
                    }
                }

                // A nonzero Id means the cost is already stored, so the button changes from
                // "Dodaj" to "Zapisz" with a save icon.
                if (form.koszt.Id != 0)
                {
                    form.f_zapisz.Text = "Zapisz";
                    form.f_zapisz.Image = Produkcja.Properties.Resources.save_icon;
                }
                
                return form.ShowDialog();
            }
        }

        private bool nowy;
        private NormaProdukcji norma;
        private KosztNormy koszt;

        private tordeTo.Encje.ITowarERP tw;

        /// <summary>
        /// Opens the item picker limited to services. tw and the symbol and name fields change only
        /// when the picker returns OK with an item, so cancelling keeps the earlier choice.
        /// </summary>
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            using (adKontrolkiADVv2.adWybierzTowar form = new adKontrolkiADVv2.adWybierzTowar())
            {
                if (form.PopUp(tordeTo.Encje.RodzajTowaruERP.Usluga, 0, false, 0, true, false, true) == DialogResult.OK)
                {
                    if (form.Value_Towar != null)
                    {
                        this.tw = form.Value_Towar;

                        if (this.tw != null)
                        {
                            this.f_symbol.Value = this.tw.Symbol;
                            this.f_nazwa.Value = this.tw.Nazwa;
                        }
                        else
                        {
                            this.f_symbol.Value = "";
                            this.f_nazwa.Value = "";
                        }
                    }
                }
            }
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, and ShowDialog in PopUp returns Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The checks run in order: a non-blank cost name, then a chosen service, then a real
        /// group. The first one that fails shows a message and leaves the form open with nothing
        /// written.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)

        {
            this.f_nazwaKosztu.Error = false;

            if (this.f_nazwaKosztu.Value.Trim().Length == 0)
            {
                this.f_nazwaKosztu.Error = true;
                MessageBox.Show("Należy podać nazwę kosztu", "Brak nazwy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            if (this.tw == null)
            {
                MessageBox.Show("Należy wybrać usługę", "Brak usługi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (this.f_grupa.ValueControl.SelectedIndex <= 0)
            {
                MessageBox.Show("Należy wybrać grupę kosztów", "Brak grupy kosztów", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // These writes change the caller's object when an existing cost is edited, so the
                // caller sees the new values even when the norm is not saved to the database.
                this.koszt.Nazwa = this.f_nazwaKosztu.Value;
                this.koszt.Grupa = ((adWspolne.Tuple2<string, GrupaKosztuNormy>)this.f_grupa.ValueControl.SelectedItem).Item2;
                this.koszt.Mnoznik = this.f_mnoznik.Value;
                this.koszt.Norma = this.norma;
                this.koszt.Rodzaj = ((adWspolne.Tuple2<string, RodzajKosztuNormy>)this.f_rodzaj.ValueControl.SelectedItem).Item2;
                this.koszt.TowarGT = this.tw;
                this.koszt.Widocznosc = ((adWspolne.Tuple2<string, WidocznoscKosztuNormy>)this.f_widocznosc.ValueControl.SelectedItem).Item2;
                

                // A norm with a nonzero Id is already in the database, so the cost is saved at
                // once. A new cost (Id 0) is also added to the norm's cost list after saving.
                if (this.norma.Id != 0)
                {
                    if (this.koszt.Id == 0)
                    {
                        this.koszt.Zapisz(Program.BazaProdukcji, true);
                        this.norma.KosztyNormy.Add(koszt);
                    }
                    else
                    {
                        this.koszt.Zapisz(Program.BazaProdukcji, true);
                    }
                }
                else
                {
                    // For a norm that is not yet stored, nothing goes to the database. A new cost
                    // is only added to the list, and edits to an existing cost stay in memory.
                    if (this.nowy)
                        this.norma.KosztyNormy.Add(koszt);
                }

                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
