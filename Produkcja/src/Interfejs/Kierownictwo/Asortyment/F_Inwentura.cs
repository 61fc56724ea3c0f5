/*
 * Shows one stocktaking record in a modal dialog and, while it is active, lets the user add or
 * remove counted items, cancel the stocktaking or close it. PopUp is the only entry point: it
 * loads the record into the shared Inwentaryzacja field, fills the header fields and both grids,
 * then shows the form. The in-memory Pozycje list and the rows of f_pozycje are kept in step: each
 * row holds its PozycjaInwentaryzacji object in the hidden first cell, and the add, remove and
 * edit handlers change the list and the grid together. Finishing sends the whole list to the
 * database, so what the grid shows is what gets closed.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki.Okna;
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adKontrolkiADVv2;
using Produkcja.SferaSubiekt;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class F_Inwentura : Form
    {
        /// <summary>
        /// Loaded record shared by every handler; it is set in PopUp before any event can fire, so
        /// the handlers assume it is never null.
        /// </summary>
        adBazaProdukcja.Encje.Inwentaryzacja Inwentaryzacja;

        public F_Inwentura()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the dialog, loads record id and returns the dialog result. The result is OK only
        /// when the record was cancelled or finished; the form is disposed when the dialog closes.
        /// </summary>
        public static DialogResult PopUp(int id)
        {
            using (F_Inwentura f = new F_Inwentura())
            {
                // Inside this static method the name refers to the type, so this calls the static
                // loader, which writes into the new form's field through out.
                Inwentaryzacja.Wczytaj(out f.Inwentaryzacja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, false);
                f.f_numer.Value = f.Inwentaryzacja.NrPelny;
                f.f_status.Value = f.Inwentaryzacja.Status.ToString();
                f.f_rodzaj.Value = f.Inwentaryzacja.Rodzaj.ToString();
                f.f_uzytkownik.Value = f.Inwentaryzacja.Uzytkownik.ToString();
                f.f_utworzono.Value = f.Inwentaryzacja.DataUtworzenia;
                // An acceptor, location or product that is missing is shown as "-" or an empty
                // string rather than failing on null.
                f.f_akceptujacy.Value = f.Inwentaryzacja.Akceptujacy?.ToString() ?? "-";
                // An active stocktaking has no acceptance date yet, so the minimum date is shown
                // in its place.
                f.f_akceptowano.Value = f.Inwentaryzacja.Status == StatusInwtaryzacji.Aktywna ? DateTime.MinValue : f.Inwentaryzacja.DataAkceptacji;
                f.f_lokalizacja.Value = f.Inwentaryzacja.LokalizacjaWMS?.Symbol ?? "-";
                f.f_towar.Value = f.Inwentaryzacja.TowarGT == null ? "" : f.Inwentaryzacja.TowarGT.Symbol + " - " + f.Inwentaryzacja.TowarGT.Nazwa;
                f.f_uwagi.Value = f.Inwentaryzacja.Uwagi;

                // Documents are listed before the items. The two grids are independent, so this
                // order is only cosmetic.
                f.ListaDokumentow();

                foreach (PozycjaInwentaryzacji pi in f.Inwentaryzacja.Pozycje)
                {
                    f.WstawPozycje(pi);
                }

                // Editing controls stay hidden and disabled from the designer unless the status is
                // Aktywna, so a cancelled or finished record opens read-only.
                if (f.Inwentaryzacja.Status == StatusInwtaryzacji.Aktywna)
                {
                    f.f_anuluj.Visible = true;
                    f.f_zakoncz.Visible = true;
                    f.f_dodajPozycje.Visible = true;
                    f.f_usunPozycje.Visible = true;
                    f.f_dodajPozycje.Enabled = true;
                    f.f_usunPozycje.Enabled = true;
                }

                // Bulk items carry a location code instead of a product label, so the label,
                // product and system-quantity columns are hidden.
                if (f.Inwentaryzacja.Rodzaj == RodzajInwentaryzacji.Masowa)
                {
                    f.Column2.Visible = false;
                    f.Column3.Visible = false;
                    f.Column5.Visible = false; // ilosc magazynowa
                }

                // Items added for this kind carry no location code, so the location column would
                // always be empty.
                if (f.Inwentaryzacja.Rodzaj == RodzajInwentaryzacji.Zaginione)
                {
                    f.Column4.Visible = false; // kod lokalizacji
                }

                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Adds up to six linked ERP documents in a fixed order, the three RW ones and then the
        /// three PW ones, and skips any that are null.
        /// </summary>
        private void ListaDokumentow()
        {
            if (Inwentaryzacja.RW1 != null)
                WstawDokument(Inwentaryzacja.RW1);

            if (Inwentaryzacja.RW2 != null)
                WstawDokument(Inwentaryzacja.RW2);

            if (Inwentaryzacja.RW3 != null)
                WstawDokument(Inwentaryzacja.RW3);

            if (Inwentaryzacja.PW1 != null)
                WstawDokument(Inwentaryzacja.PW1);

            if (Inwentaryzacja.PW2 != null)
                WstawDokument(Inwentaryzacja.PW2);

            if (Inwentaryzacja.PW3 != null)
                WstawDokument(Inwentaryzacja.PW3);
        }

        /// <summary>
        /// Each cell lines up with Column7 to Column11 in order. The hidden first cell keeps the
        /// document object for the preview click. Every document passed here must have an issue
        /// date, because the date is read through .Value.
        /// </summary>
        private void WstawDokument(IDokumentERP dok)
        {
            f_dokumenty.Rows.Add(new object[]
            {
                dok,
                dok.NrPelny,
                dok.DataWyst.Value.DataPL(),
                dok.Wystawil,
                dok.Magazyn.Symbol
            });
        }

        /// <summary>
        /// Builds one row for Column1 to Column6 in order. The first cell holds pi itself, which
        /// the remove and edit handlers cast back.
        /// </summary>
        private void WstawPozycje(PozycjaInwentaryzacji pi)
        {
            DataGridViewRowCollection rows = f_pozycje.Rows;
            object[] row = new object[6];
            row[0] = pi;
            row[1] = pi.EAN;
            // With no product, both halves are empty and the cell shows just " | ".
            row[2] = pi.Ean13?.Towar?.Symbol + " | " + pi.Ean13?.Towar?.Nazwa;
            // The location comes from the second code, EAN_2, which is set only for the
            // Lokalizacji and Produktu kinds.
            row[3] = pi.Ean13_2?.LokalizacjaWMS?.Symbol ?? "";
            // The system quantity is the remaining amount, then the initial amount, then 0. For
            // example, with no remaining value and an initial value of 12, the cell shows 12 with
            // three decimals.
            row[4] = $"{pi.Ean13?.WMS?.WMS_IloscPozostala ?? pi.Ean13?.WMS?.WMS_IloscPoczatkowa ?? 0:# ##0.000}";
            row[5] = $"{pi.Ilosc:# ##0.000}";
            rows.Add(row);
        }

        /// <summary>
        /// Asks for confirmation, then cancels the record in the database under the selected user.
        /// Setting DialogResult on success closes the modal form, and PopUp returns OK.
        /// </summary>
        private void f_anuluj_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Anulować inwentaryzację?", "Anulowanie inwentaryzacji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The log is shown only on failure and is appended to the error text.
                if (Program.BazaProdukcji.WMSInwentaryzajca_Anuluj(out string log, Inwentaryzacja.Id, Ustawienia.Handler.WybranyUżytkownik.Id, ""))
                {
                    MessageBox.Show("Inwentaryzacja anulowana", "Anulowanie inwentaryzacji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Błąd anulowania inwentaryzacji. " + log, "Błąd anulowania inwentaryzacji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Handles one item per click, and each kind of stocktaking asks for different input. Every
        /// branch builds a new item with Id 0 and sends it through WMSInwentaryzajca_Skanuj. Only
        /// when that call succeeds is the item added to Pozycje and to the grid, so a failed scan
        /// leaves both untouched. Cancelling any of the prompts ends the click without a message.
        /// </summary>
        private void f_dodajPozycje_Click(object sender, EventArgs e)
        {
            // Bulk kind: the user picks a bulk location, and the location's own label code becomes
            // the item code.
            if (Inwentaryzacja.Rodzaj == RodzajInwentaryzacji.Masowa)
            {
                using (F_WybierzLokalizacjeWMS f = new F_WybierzLokalizacjeWMS())
                {
                    if (f.PopUp(0, 0, RodzajLokalizacjiWMS.Masowa) == DialogResult.OK && f.Value_Lokalizacja != null)
                    {
                        using (adInputNumericBox ild = new adInputNumericBox())
                        {
                            if (ild.ShowDialog("Obecna ilość", "Obecna ilość", 0, 0, 9999999, 3, 1) == DialogResult.OK)
                            {
                                PozycjaInwentaryzacji pi = new PozycjaInwentaryzacji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    EAN = new EAN13Etykiety(f.Value_Lokalizacja).Kod,
                                    Ilosc = ild.ResultValue
                                };

                                if (Program.BazaProdukcji.WMSInwentaryzajca_Skanuj(out string[] log, Inwentaryzacja.Id, pi))
                                {
                                    Inwentaryzacja.Pozycje.Add(pi);
                                    WstawPozycje(pi);
                                }
                                else
                                {
                                    MessageBox.Show(string.Join(Environment.NewLine, log), "Błąd dodawania pozycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                }
            }

            // Kind for missing items: only the label code and a quantity are asked for, and no
            // location is recorded.
            if (Inwentaryzacja.Rodzaj == RodzajInwentaryzacji.Zaginione)
            {
                using (adInputTextBox iet = new adInputTextBox())
                {
                    if (iet.ShowDialog("Podaj kod etykiety", "Kod etykiety elementów:", "") == DialogResult.OK)
                    {
                        EAN13Etykiety etykieta = new EAN13Etykiety(iet.ResultValue, Program.BazaProdukcji);

                        // The four label kinds that carry stock in WMS are accepted, and the label
                        // must also carry WMS data. Otherwise the click ends silently.
                        if (etykieta != null && (etykieta.Rodzaj == RodzajEtykiety.NaklejkaProsta | etykieta.Rodzaj == RodzajEtykiety.NaklejkaWP | etykieta.Rodzaj == RodzajEtykiety.Paleta | etykieta.Rodzaj == RodzajEtykiety.Zawieszka) && etykieta.WMS != null)
                        {
                            using (adInputNumericBox ild = new adInputNumericBox())
                            {
                                if (ild.ShowDialog("Obecna ilość", "Obecna ilość", 0, 0, 9999999, 3, 1) == DialogResult.OK)
                                {
                                    PozycjaInwentaryzacji pi = new PozycjaInwentaryzacji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                    {
                                        Id = 0,
                                        EAN = etykieta.Kod,
                                        Ilosc = ild.ResultValue
                                    };

                                    if (Program.BazaProdukcji.WMSInwentaryzajca_Skanuj(out string[] log, Inwentaryzacja.Id, pi))
                                    {
                                        Inwentaryzacja.Pozycje.Add(pi);
                                        WstawPozycje(pi);
                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Join(Environment.NewLine, log), "Błąd dodawania pozycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Location kind: the user scans a label and then picks a target location limited to
            // the hall of the stocktaking's own location. The location's code goes into EAN_2.
            if (Inwentaryzacja.Rodzaj == RodzajInwentaryzacji.Lokalizacji)
            {
                using (adInputTextBox iet = new adInputTextBox())
                {
                    if (iet.ShowDialog("Podaj kod etykiety", "Kod etykiety elementów:", "") == DialogResult.OK)
                    {
                        EAN13Etykiety etykieta = new EAN13Etykiety(iet.ResultValue, Program.BazaProdukcji);

                        if (etykieta != null && (etykieta.Rodzaj == RodzajEtykiety.NaklejkaProsta | etykieta.Rodzaj == RodzajEtykiety.NaklejkaWP | etykieta.Rodzaj == RodzajEtykiety.Paleta | etykieta.Rodzaj == RodzajEtykiety.Zawieszka) && etykieta.WMS != null)
                        {
                            using (F_WybierzLokalizacjeWMS f = new F_WybierzLokalizacjeWMS())
                            {
                                // This reads LokalizacjaWMS directly, so this branch expects the
                                // record to have a location.
                                if (f.PopUp(0, Inwentaryzacja.LokalizacjaWMS.Hala_Id, RodzajLokalizacjiWMS.PodElementy, RodzajLokalizacjiWMS.InOut) == DialogResult.OK && f.Value_Lokalizacja != null)
                                {
                                    using (adInputNumericBox ild = new adInputNumericBox())
                                    {
                                        if (ild.ShowDialog("Obecna ilość", "Obecna ilość", 0, 0, 9999999, 3, 1) == DialogResult.OK)
                                        {
                                            PozycjaInwentaryzacji pi = new PozycjaInwentaryzacji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                            {
                                                Id = 0,
                                                EAN = etykieta.Kod,
                                                EAN_2 = new EAN13Etykiety(f.Value_Lokalizacja).Kod,
                                                Ilosc = ild.ResultValue
                                            };

                                            if (Program.BazaProdukcji.WMSInwentaryzajca_Skanuj(out string[] log, Inwentaryzacja.Id, pi))
                                            {
                                                Inwentaryzacja.Pozycje.Add(pi);
                                                WstawPozycje(pi);
                                            }
                                            else
                                            {
                                                MessageBox.Show(string.Join(Environment.NewLine, log), "Błąd dodawania pozycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Product kind: the same steps as the location kind, except that the hall comes from
            // the record's own Hala_Id.
            if (Inwentaryzacja.Rodzaj == RodzajInwentaryzacji.Produktu)
            {
                using (adInputTextBox iet = new adInputTextBox())
                {
                    if (iet.ShowDialog("Podaj kod etykiety", "Kod etykiety elementów:", "") == DialogResult.OK)
                    {
                        EAN13Etykiety etykieta = new EAN13Etykiety(iet.ResultValue, Program.BazaProdukcji);

                        if (etykieta != null && (etykieta.Rodzaj == RodzajEtykiety.NaklejkaProsta | etykieta.Rodzaj == RodzajEtykiety.NaklejkaWP | etykieta.Rodzaj == RodzajEtykiety.Paleta | etykieta.Rodzaj == RodzajEtykiety.Zawieszka) && etykieta.WMS != null)
                        {
                            using (F_WybierzLokalizacjeWMS f = new F_WybierzLokalizacjeWMS())
                            {
                                if (f.PopUp(0, Inwentaryzacja.Hala_Id, RodzajLokalizacjiWMS.PodElementy, RodzajLokalizacjiWMS.InOut) == DialogResult.OK && f.Value_Lokalizacja != null)
                                {
                                    using (adInputNumericBox ild = new adInputNumericBox())
                                    {
                                        if (ild.ShowDialog("Obecna ilość", "Obecna ilość", 0, 0, 9999999, 3, 1) == DialogResult.OK)
                                        {
                                            PozycjaInwentaryzacji pi = new PozycjaInwentaryzacji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                            {
                                                Id = 0,
                                                EAN = etykieta.Kod,
                                                EAN_2 = new EAN13Etykiety(f.Value_Lokalizacja).Kod,
                                                Ilosc = ild.ResultValue
                                            };

                                            if (Program.BazaProdukcji.WMSInwentaryzajca_Skanuj(out string[] log, Inwentaryzacja.Id, pi))
                                            {
                                                Inwentaryzacja.Pozycje.Add(pi);
                                                WstawPozycje(pi);
                                            }
                                            else
                                            {
                                                MessageBox.Show(string.Join(Environment.NewLine, log), "Błąd dodawania pozycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the row of the first selected cell and its item from Pozycje. No database call
        /// is made here; the shorter list takes effect only when it is passed to the check and
        /// finish calls. With nothing selected, the click does nothing.
        /// </summary>
        private void f_usunPozycje_Click(object sender, EventArgs e)
        {
            if (f_pozycje.SelectedCells.Count > 0)
            {
                PozycjaInwentaryzacji pi = (PozycjaInwentaryzacji)f_pozycje.SelectedCells[0].OwningRow.Cells[0].Value;
                Inwentaryzacja.Pozycje.Remove(pi);
                f_pozycje.Rows.Remove(f_pozycje.SelectedCells[0].OwningRow);
            }
        }

        /// <summary>
        /// Runs the database check on the current items first. Its log lines go into the
        /// confirmation question, and a failed check ends with the same log shown as an error.
        /// </summary>
        private void f_zakoncz_Click(object sender, EventArgs e)
        {
            if (Program.BazaProdukcji.WMSInwentaryzajca_Kontrola(out string[] log, Inwentaryzacja.Id, Inwentaryzacja.Pozycje.ToArray()))
            {
                // At most 15 log lines are listed, each with a bullet. For example, 20 lines show
                // the first 15 followed by "(i inne (5))".
                if (MessageBox.Show("Zakończyć inwentaryzację?" + Environment.NewLine + string.Join(Environment.NewLine, log.Take(15).Select(x => "● " + x).ToArray()) + (log.Length > 15 ? $"{Environment.NewLine}(i inne ({log.Length - 15}))" : ""), "Zakończenie inwentaryzacji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // For the missing-items kind no question is asked and this stays No, so no
                    // RW/PW documents are requested.
                    DialogResult wystawic = DialogResult.No;
                    if (Inwentaryzacja.Rodzaj == RodzajInwentaryzacji.Masowa || Inwentaryzacja.Rodzaj == RodzajInwentaryzacji.Produktu || Inwentaryzacja.Rodzaj == RodzajInwentaryzacji.Lokalizacji)
                    {
                        wystawic = MessageBox.Show("Wystawić dokumenty RW/PW inwentaryzacji?", "Dokumenty ERP", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (wystawic != DialogResult.Yes && wystawic != DialogResult.No)
                            return;
                    }

                    // The finishing call gets the form, the full item list and the user, and the
                    // last flag is true only when the user answered Yes above. Success closes the
                    // dialog with OK.
                    if (Sfera.WMSInwentaryzajca_Zakoncz(out string[] log2, this, Inwentaryzacja.Id, Inwentaryzacja.Pozycje.ToArray(), Ustawienia.Handler.WybranyUżytkownik.Id, "", true, wystawic == DialogResult.Yes))
                    {
                        MessageBox.Show("Inwentaryzacja zakończona", "Zakończenie inwentaryzacji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Błąd zakończenia inwentaryzacji. " + string.Join(". ", log2), "Błąd zakończenia inwentaryzacji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                MessageBox.Show("Błąd zakończenia inwentaryzacji. " + string.Join(". ", log), "Błąd zakończenia inwentaryzacji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Keeps an item's quantity in step with edits in the only editable column. Header-row
        /// events and other columns are ignored.
        /// </summary>
        private void f_pozycje_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == Column6.Index )
            {
                PozycjaInwentaryzacji pi = (PozycjaInwentaryzacji)f_pozycje.Rows[e.RowIndex].Cells[0].Value;
                decimal ilosc;
                // Text that parses is clamped to zero or more and stored on the item. Text that
                // does not parse resets both the cell and the item to 0.
                if (decimal.TryParse(f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value.NaString(), out ilosc))
                {
                    ilosc = Math.Max(0, ilosc);
                    pi.Ilosc = ilosc;
                    // The formatted text is written back only when it differs. Writing raises this
                    // event again, and on that second pass the text already matches, so the
                    // rewriting stops there.
                    if (f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value.NaString() != $"{ilosc:# ##0.000}")
                    {
                        f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value = $"{ilosc:# ##0.000}";
                    }
                }
                else
                {
                    f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value = $"{0:# ##0.000}";
                    pi.Ilosc = 0;
                }
            }
        }

        /// <summary>
        /// Only clicks on the button column of data rows open a preview. The document is taken from
        /// the hidden first cell and opened by its Id against the warehouse database.
        /// </summary>
        private void f_dokumenty_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == Column8.Index)
            {
                var dokument = (IDokumentERP)f_dokumenty.Rows[e.RowIndex].Cells[0].Value;
                if (dokument != null)
                    adPodgladDokumentu.PopUp(dokument.Id, "Dokument: " + dokument.NrPelny, Program.BazaMagazyn.BazaSQL);
            }
        }
    }
}
