/*
 * Modal dialog that creates or edits one SlownikProsty record, showing its active flag and its
 * first two value fields. Each PopUp overload builds the form, supplies the entity (a blank one of
 * the given kind, or one loaded by id), copies it into the controls through UzupelnijPola and
 * shows the form modally; the using block disposes the form once it closes. The save button copies
 * the control values back into the entity, validates them, writes the record to
 * Program.BazaProdukcji, and sets DialogResult.OK only after a successful write.
 */
using adBazaProdukcja.Encje;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.SlownikiProste
{
    public partial class F_OpcjaSlownika : Form
    {
        /// <summary>
        /// Entity being edited. A PopUp overload must set it before UzupelnijPola runs, because
        /// every method below reads it.
        /// </summary>
        private SlownikProsty opcja;

        public F_OpcjaSlownika()
        {
            const ControlStyles flags = ControlStyles.OptimizedDoubleBuffer;

            this.SetStyle(flags, true);
            InitializeComponent();
        }

        public static DialogResult PopUp(RodzajSlownikaProstego rodzaj)
        {
            using (F_OpcjaSlownika f = new F_OpcjaSlownika())
            {
                // Id 0 marks the record as new, and UzupelnijPola and f_zapisz_Click branch on
                // that. Empty strings instead of null let Walidacja call Trim on the values.
                f.opcja = new SlownikProsty(Program.BazaProdukcji)
                {
                    Id = 0,
                    Aktywny = true,

                    Buffor = null,
                    Rodzaj = rodzaj,
                    Podtyp = PodtypSlownikaProstego.NONE,
                    Wartosc1 = "",
                    Wartosc2 = "",
                    Wartosc3 = "",
                    Wartosc4 = "",
                    Wartosc5 = "",
                    Wartosc6 = "",
                    Wartosc7 = "",
                    Wartosc8 = "",
                    Wartosc9 = "",
                    Wartosc10 = "",
                };

                f.UzupelnijPola();
                return f.ShowDialog();
            }
        }

        public static DialogResult PopUp(Int32 idOpcji)
        {
            using (F_OpcjaSlownika f = new F_OpcjaSlownika())
            {
                // If loading fails, the method returns Abort and the form is never shown.
                if (SlownikProsty.Wczytaj(out f.opcja, Program.BazaProdukcji, idOpcji, false) == false)
                {
                    MessageBox.Show("Błąd wczytywania danych", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return DialogResult.Abort;
                }

                f.UzupelnijPola();
                return f.ShowDialog();
            }
        }

        private void UzupelnijPola()
        {
            // Only the NotatkaPracownika kind changes the captions. Every other kind keeps the
            // captions set in the designer.
            if (opcja.Rodzaj == RodzajSlownikaProstego.NotatkaPracownika)
            {
                if (opcja.Id == 0)
                {
                    Text = "Notatka pracownika - Nowa";
                    f_naglowek.Text = "Dane nowej notatki pracownika";
                    f_zapisz.Text = "&Dodaj notatkę";
                    f_zapisz.Image = Properties.Resources.Add24;
                }
                else
                {
                    Text = "Notatka pracownika - Edycja";
                    f_naglowek.Text = "Dane notatki pracownika";
                    f_zapisz.Text = "&Zapisz notatkę";
                    f_zapisz.Image = Properties.Resources.save_icon;
                }
            }
            

            f_aktywna.Value = opcja.Aktywny;
            f_nazwa.Value = opcja.Wartosc1;
            f_wartosc2.Value = opcja.Wartosc2;


        }

        /// <summary>
        /// Checks the entity's fields, not the controls, so it must run after f_zapisz_Click copies
        /// the values. It marks every empty field, not only the first: if both fields are blank,
        /// both show an error and the method returns false.
        /// </summary>
        private bool Walidacja()
        {
            Boolean sukces = true;

            if (opcja.Wartosc1.Trim().Length == 0)
            {
                sukces = false;
                f_nazwa.Error = true;
            }
            else f_nazwa.Error = false;

            if (opcja.Wartosc2.Trim().Length == 0)
            {
                sukces = false;
                f_wartosc2.Error = true;
            }
            else f_wartosc2.Error = false;


            return sukces;
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            opcja.Aktywny = f_aktywna.Value;
            opcja.Wartosc1 = f_nazwa.Value.Trim();
            opcja.Wartosc2 = f_wartosc2.Value.Trim();

            // On failure the entity already holds the edited values and the form stays open for
            // correction.
            if (Walidacja() == false) return;

            // Id is read before Zapisz, so the message below reflects whether the record was new
            // when the save started.
            Int32 id = opcja.Id;

            if (opcja.Zapisz(Program.BazaProdukcji, true) == false)
            {
                MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (id == 0)
            {
                if (opcja.Rodzaj == RodzajSlownikaProstego.NotatkaPracownika)
                    MessageBox.Show("Dodano nową notatkę pracownika", "Dodawanie notatki pracownika", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else MessageBox.Show("Zapisano zmiany", "Zmiany zapisane", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Setting DialogResult closes the modal form, so PopUp returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
