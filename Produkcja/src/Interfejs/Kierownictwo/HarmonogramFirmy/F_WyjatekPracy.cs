/*
 * Dialog that adds a one-day work exception to a HarmonogramPracy schedule. PopUp attaches the
 * schedule, limits the date picker and shows the form modally. Picking a date pre-fills the fields
 * from the schedule's hours for that day. Dodaj checks the hours, asks before deactivating active
 * exceptions on the same date, then adds the new exception to the schedule's list. It writes to
 * the database only when the schedule's Id is nonzero.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy
{
    public partial class F_WyjatekPracy : Form
    {
        /// <summary>
        /// Schedule being edited. It must be set before the picker's value changes, because
        /// f_naDzien_ValueChanged reads it.
        /// </summary>
        HarmonogramPracy harmonogram;

        public F_WyjatekPracy()
        {
            InitializeComponent();
        }

        public static DialogResult PopUp(HarmonogramPracy _harmonogramGlowny)
        {
            using (F_WyjatekPracy form = new F_WyjatekPracy())
            {
                // Assigned before MinDate is changed: raising MinDate above the current value
                // moves the value and can run f_naDzien_ValueChanged.
                form.harmonogram = _harmonogramGlowny;
                // The earliest date is the later of ObowiazujeOd and tomorrow, so if ObowiazujeOd
                // is a month ago, the minimum becomes tomorrow.
                form.f_naDzien.MinDate = _harmonogramGlowny.ObowiazujeOd;
                //jeżeli data w trybie min jest starsza od tomorow to mindate ustaw na tomorow
                if (form.f_naDzien.MinDate < System.DateTime.Today.AddDays(1)) form.f_naDzien.MinDate = System.DateTime.Today.AddDays(1);
                return form.ShowDialog();
            }
        }

        private void f_pracujacy_CheckedChanged(object sender, EventArgs e)
        {
            // Hour and minute spinners are editable only for a working day; their values are
            // ignored on save otherwise.
            f_hOd.Enabled = f_pracujacy.Checked;
            f_mOd.Enabled = f_pracujacy.Checked;
            f_hDo.Enabled = f_pracujacy.Checked;
            f_mDo.Enabled = f_pracujacy.Checked;
        }

        private void f_naDzien_ValueChanged(object sender, EventArgs e)
        {
            bool dzienPracujacy;
            DateTime pracaOd;
            DateTime pracaDo;

            // On success, shows the schedule's existing status and hours for the chosen day.
            if (harmonogram.PobierzGodzinyPracy(out dzienPracujacy, out pracaOd, out pracaDo, f_naDzien.Value.Date, false) == true)
            {
                f_pracujacy.Checked = dzienPracujacy;
                f_hOd.Value = pracaOd.Hour;
                f_mOd.Value = pracaOd.Minute;
                f_hDo.Value = pracaDo.Hour;
                f_mDo.Value = pracaDo.Minute;
            }
            else
            {
                // With no hours found, it falls back to working 12:00–12:00. The check in
                // f_dodaj_Click rejects this, so the user must enter real hours.
                f_pracujacy.Checked = true;
                f_hOd.Value = 12;
                f_mOd.Value = 0;
                f_hDo.Value = 12;
                f_mDo.Value = 0;
            }
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void f_dodaj_Click(object sender, EventArgs e)
        {
            //Sprawdź godziny
            TimeSpan pracaOd = new TimeSpan((int)f_hOd.Value, (int)f_mOd.Value, 0);
            TimeSpan pracaDo = new TimeSpan((int)f_hDo.Value, (int)f_mDo.Value, 0);
            if (f_pracujacy.Checked)
            {
                // End must be after start on the same day, so 8:00–8:00 and overnight spans like
                // 22:00–6:00 are rejected.
                if (pracaDo <= pracaOd)
                {
                    MessageBox.Show("podano złe godziny pracy", "Błędne godziny pracy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // A non-working day is stored with zero start and end, whatever the spinners show.
                pracaOd = new TimeSpan(0, 0, 0);
                pracaDo = new TimeSpan(0, 0, 0);
            }

            //sprawdź, czy wyjątek już istenieje
            if (harmonogram.WyjatkiPracy.Count(w => w.NaDzien == f_naDzien.Value.Date && w.Aktywny) > 0)
                if (MessageBox.Show("W tym dniu istnieje już wyjątek pracy. Nadpisać?","Istenieje wyjątek",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Each active exception on this date is deactivated. The change is saved only
                    // when the schedule already exists in the database (Id nonzero).
                    foreach (var istniejacy in harmonogram.WyjatkiPracy.Where(w => w.NaDzien == f_naDzien.Value.Date && w.Aktywny))
                    {
                        istniejacy.Aktywny = false;
                        if (harmonogram.Id != 0)
                            if (istniejacy.Zapisz(Program.BazaProdukcji, false) == false)
                            {
                                istniejacy.Aktywny = true;
                                MessageBox.Show("Błąd zapisu wyjątku do bazy", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                    }
                }
                else return;

            //Utwórz wyjątek
            WyjatekPracy wyjatek = new WyjatekPracy(Program.BazaProdukcji)
            {
                Id = 0,
                Aktywny = true,
                DzienPracujacy = f_pracujacy.Checked,
                HarmonogramPracy = harmonogram,
                KalendarzWyjatekGT_Id = 0,
                NaDzien = f_naDzien.Value.Date,
                Opis = f_opis.Text,
                PracaDo = pracaDo,
                PracaOd = pracaOd
            };
            // Added to the in-memory list first, so a schedule not yet saved keeps the exception;
            // removed again if saving fails.
            harmonogram.WyjatkiPracy.Add(wyjatek);

            //dodaj do bazy jeżeli harmonogram istnieje
            if (harmonogram.Id != 0)
            {
                if (wyjatek.Zapisz(Program.BazaProdukcji, false) == false)
                {
                    harmonogram.WyjatkiPracy.Remove(wyjatek);
                    MessageBox.Show("Błąd zapisu wyjątku do bazy", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Setting DialogResult closes the modal dialog, so PopUp returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
