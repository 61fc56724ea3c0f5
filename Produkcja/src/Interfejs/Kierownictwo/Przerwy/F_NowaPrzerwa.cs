/*
 * Runs a modal dialog that creates or edits one break record of type Wymówka. PopUp fills the mode
 * list. For a nonzero id it loads the record and copies it into the fields, then shows the form.
 * The save handler checks the inputs and builds an entity from the fields. It saves that entity as
 * new or existing depending on the stored id. On success it sets DialogResult to OK, which closes
 * the dialog and hands OK back through PopUp.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;

using Produkcja.Properties;

using adKontrolki.Layout;

namespace Produkcja.Interfejs.Kierownictwo.Przerwy
{
    public partial class F_NowaPrzerwa : Form
    {
        /// <summary>
        /// Zero means a new record; any other value is the id of the record being edited, and it
        /// picks the save branch in f_zapisz_Click.
        /// </summary>
        private int id_prz;
        public F_NowaPrzerwa()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        /// <summary>
        /// Returns Abort without showing the form when the record cannot be loaded; otherwise
        /// returns the ShowDialog result, and the using block disposes the form after it closes.
        /// </summary>
        public static DialogResult PopUp(int id_przerwy = 0)
        {
            using (F_NowaPrzerwa fo = new F_NowaPrzerwa())
            {
                // The combo's item order matters: the selected index is cast to and from
                // TrybPrzerwy, so index 0 is "Standardowy" and index 1 is "Jednorazowa".
                fo.id_prz = id_przerwy;

                ((ComboBox)fo.f_tryb.ValueControl).Items.Add("Standardowy");
                ((ComboBox)fo.f_tryb.ValueControl).Items.Add("Jednorazowa");
                ((ComboBox)fo.f_tryb.ValueControl).SelectedIndex = 0;

                if (id_przerwy != 0)
                {
                    adBazaProdukcja.Encje.Wymówka prz;
                    // Wczytaj reports success through its return value and fills prz through the
                    // out parameter; on failure the dialog is never shown.
                    if (adBazaProdukcja.Encje.Wymówka.Wczytaj(out prz, Program.BazaProdukcji, id_przerwy, false))
                    {
                        fo.Text = "Przerwa - Edycja";

                        fo.f_nazwa2.Value = prz.Nazwa;
                        fo.f_opis2.Value = prz.Opis;
                        fo.f_zapisz.Text = "Zapisz przerwę";

                        // The next step uses the loaded mode's numeric value directly as the combo
                        // index, relying on the item order set above.
                        fo.f_aktywna2.Value = prz.Aktywna;
                        fo.f_grupa2.Value = prz.Grupa;
                        ((ComboBox)fo.f_tryb.ValueControl).SelectedIndex = (int)prz.TrybPrzerwy;

                        fo.f_czasMin.Value = prz.CzasMin;
                        fo.f_czasMax.Value = prz.CzasMax;
                    }
                    else
                    {
                        MessageBox.Show("Błąd pobierania danych z bazy Asystenta", "Błąd bazy asystenta",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return DialogResult.Abort;
                    }
                }

                // Blocks until the form closes; a successful save sets DialogResult, which ends
                // the dialog.
                return fo.ShowDialog();
            }
        }

        /// <summary>
        /// Every check runs even after an earlier one fails, so each problem gets its own message
        /// and Error mark; a passing check clears its marks.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            bool ok = true;
            if (f_nazwa2.Value.Trim().Length == 0)
            {
                MessageBox.Show("Należy uzupełnić nazwę przerwy", "Brak nazwy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                f_nazwa2.Error = true;
                ok = false;
            }
            else
            {
                f_nazwa2.Error = false;
            }
            if (f_opis2.Value.Trim().Length == 0)
            {
                MessageBox.Show("Należy podać opis przerwy", "Brak opisu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                f_opis2.Error = true;
                ok = false;
            }
            else
            {
                f_opis2.Error = false;
            }
            // Zero counts as "not set", so the order check applies only when both times are given;
            // e.g. min 30, max 20 fails, while min 30, max 0 passes.
            if (f_czasMin.Value != decimal.Zero && f_czasMax.Value != decimal.Zero &&
                f_czasMin.Value >= f_czasMax.Value)
            {
                MessageBox.Show("Czas minimalny musi być mniejszy niż czas maksymalny", "Czasy minimalne i maksymalne", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                f_czasMin.Error = true;
                f_czasMax.Error = true;
                ok = false;
            }
            else
            {
                f_czasMin.Error = false;
                f_czasMax.Error = false;
            }
            // Index 0 is the standard mode, so any nonzero maximum with that mode is rejected.
            if (f_czasMax.Value != 0M &&
                ((ComboBox)f_tryb.ValueControl).SelectedIndex == 0)
            {
                MessageBox.Show("Czas maksymalny można określić tylko dla przerwy jednorazowej", "Czas maksymalny", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                f_tryb.Error = true;
                f_czasMax.Error = true;
                ok = false;
            }
            else
            {
                f_tryb.Error = false;
                f_czasMax.Error = false;
            }

            if (!ok)
                return;

            // Both branches build the same entity; only Id and the flag passed to Zapisz differ
            // (true here, false when updating).
            if (id_prz == 0)
            {
                // Group is trimmed but name and description are saved as typed; the minute values
                // become int, and the controls cap them at 480.
                var nowaPrzerwa = new adBazaProdukcja.Encje.Wymówka(Program.BazaProdukcji)
                {
                    Id = 0,
                    Nazwa = f_nazwa2.Value,
                    Opis = f_opis2.Value,
                    Aktywna = f_aktywna2.Value,
                    Grupa = f_grupa2.Value.Trim(),
                    TrybPrzerwy = (adBazaProdukcja.Encje.TrybPrzerwy)((ComboBox)f_tryb.ValueControl).SelectedIndex,
                    CzasMax = (int)f_czasMax.Value,
                    CzasMin = (int)f_czasMin.Value
                };
                if (nowaPrzerwa.Zapisz(Program.BazaProdukcji, true))
                {
                    MessageBox.Show("Dodano nową przerwe", "Dodawanie przerwy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // DialogResult stays unset on a failed save, so the dialog remains open with
                    // the input kept for another try.
                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Produkcji GT",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                var przerwa = new adBazaProdukcja.Encje.Wymówka(Program.BazaProdukcji)
                {
                    Id = id_prz,
                    Nazwa = f_nazwa2.Value,
                    Opis = f_opis2.Value,
                    Aktywna = f_aktywna2.Value,
                    Grupa = f_grupa2.Value.Trim(),
                    TrybPrzerwy = (adBazaProdukcja.Encje.TrybPrzerwy)((ComboBox)f_tryb.ValueControl).SelectedIndex,
                    CzasMax = (int)f_czasMax.Value,
                    CzasMin = (int)f_czasMin.Value
                };
                if (przerwa.Zapisz(Program.BazaProdukcji, false))
                {
                    MessageBox.Show("Zapisano zmiany przerwy", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Produkcji GT",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
