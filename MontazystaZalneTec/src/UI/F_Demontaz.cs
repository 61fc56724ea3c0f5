/*
 * Shows one assembly (MontazGT) with its past disassemblies and lets the user disassemble a
 * further quantity, optionally into another warehouse. PopUp stores the database, Navireo session
 * and assembly in fields, fills the read-only fields and the grid, then shows the form modally.
 * Three change handlers apply one rule to enable the Wykonaj button. f_wykonaj_Click passes the
 * inputs to Montazysta.NV_Rozmontuj and closes with Retry on success; the document links and grid
 * buttons open RW/PW previews.
 */
using tordeTo.Encje;
using adKontrolki;
using adWspolne;
using InsERT;
using MontazystaZalneTec.Baza;
using MontazystaZalneTec.Baza.Encje;
using System;
using System.Windows.Forms;

namespace MontazystaZalneTec.UI
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class F_Demontaz : Form
    {
        /// <summary>
        /// Loaded in PopUp for the current operator; supplies the warehouse list and is passed to
        /// NV_Rozmontuj.
        /// </summary>
        IUzytkownikERP user = null;
        BazaMGT bazaMGT = null;
        Navireo navireo = null;

        /// <summary>
        /// Set by PopUp before ShowDialog; every handler reads it.
        /// </summary>
        MontazGT montaz = null;

        public F_Demontaz()
        {
            InitializeComponent();
        }

        public static DialogResult PopUp(BazaMGT _bazaMGT, Navireo _navireo, MontazGT _montaz)
        {
            using (F_Demontaz form = new F_Demontaz())
            {
                form.bazaMGT = _bazaMGT;
                form.navireo = _navireo;
                form.montaz = _montaz;

                string error = "";
                // The operator id of the Navireo session selects the user whose warehouses fill
                // f_magazyn2.
                _bazaMGT.BazaGT.Uzytkownicy.PobierzUzytkownika(out form.user, out error, _navireo.OperatorId);

                if (_montaz.DokumentPW != null) _montaz.DokumentPW.PozycjeDokumentu = null; // żeby nie pobierało ich za każdym razem jak pobier pole Pozycje
                if (_montaz.DokumentRW != null) _montaz.DokumentRW.PozycjeDokumentu = null; // żeby nie pobierało ich za każdym razem jak pobier pole Pozycje

                form.f_symbol2.Value = _montaz.Komplet_Symbol;
                // The delivery code is appended in brackets only when non-empty, e.g. name "X" and
                // code "A1" give "X [A1]".
                form.f_nazwa2.Value = _montaz.Komplet_Nazwa + (_montaz.Komplet_KodDostawy == "" ? "" : " [" + _montaz.Komplet_KodDostawy + "]");
                form.f_data2.Value = _montaz.DataWykonania;
                form.f_montujacy2.Value = _montaz.Uzytkownik_NazwiskoImie;
                form.f_pochodzenie2.Value = _montaz.Pochodzenie.ToString();
                form.f_uwagi2.Value = _montaz.Uwagi;

                // Quantities get three decimal places. The assembled and already-disassembled
                // amounts use JmPrzelicznika whenever PrzelicznikJm is not 1. The remaining and
                // disposed amounts always use the base Jm.
                form.f_zmontowano2.Value = string.Format("{0:# ##0.000}", _montaz.IloscZmontowana) + " " + (_montaz.Komplet.PrzelicznikJm == 1 ? _montaz.Komplet.Jm : _montaz.Komplet.JmPrzelicznika);
                form.f_pozostalo2.Value = string.Format("{0:# ##0.000}", _montaz.Ilosc_PozostaloWMagazynie) + " " + _montaz.Komplet.Jm;
                form.f_zdemontowano2.Value = string.Format("{0:# ##0.000}", _montaz.Ilosc_JuzZdemontowano) + " " + (_montaz.Komplet.PrzelicznikJm == 1 ? _montaz.Komplet.Jm : _montaz.Komplet.JmPrzelicznika);
                form.f_zwrocono2.Value = string.Format("{0:# ##0.000}", _montaz.Ilosc_Rozdysponowana) + " " + _montaz.Komplet.Jm;

                form.f_dokPW2.Value = _montaz.DokumentPW_NrPelny;
                form.f_dokRW2.Value = _montaz.DokumentRW_NrPelny;

                // Uses the same unit choice as the assembled amount, so the unit beside the input
                // matches it.
                form.f_jm.Text = _montaz.Komplet.PrzelicznikJm == 1 ? _montaz.Komplet.Jm : _montaz.Komplet.JmPrzelicznika;

                foreach (DemontazGT d in _montaz.Demontaze)
                {
                    // The hidden first column holds the DemontazGT object itself, so
                    // f_demontaze_CellClick can cast it back. Columns 4 and 5 show RW/PW numbers
                    // as buttons.
                    form.f_demontaze.Rows.Add(new object[] {
                        d,
                        d.DataWykonania.DataTimePL(),
                        d.IloscDemontowana,
                        d.Uzytkownik_NazwiskoImie,
                        d.DokumentRW_NrPelny,
                        d.DokumentPW_NrPelny,
                        d.Uwagi
                    });
                }

                // Index 0 is a text placeholder, not an IMagazynERP; the enabling rule treats
                // SelectedIndex 0 as no warehouse chosen.
                form.f_magazyn2.ValueControl.Items.Add("(wybierz)");
                form.f_magazyn2.ValueControl.Items.AddRange(form.user.Dostepne_Magazyny);
                form.f_magazyn2.ValueControl.SelectedIndex = 0;

                // Caps the input at what can still be disassembled. Resetting to 0 keeps Wykonaj
                // disabled until a quantity is entered.
                form.f_zdemontuj2.ValueControl.Maximum = form.montaz.Ilosc_MoznaZdemontowac;
                form.f_zdemontuj2.Value = 0;

                // Returns Retry after a successful disassembly, or Cancel from Anuluj or Esc,
                // because f_anuluj is the CancelButton.
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// Przycisk bezpośredniego otwarcia dokumentu RW
        /// </summary>
        private void f_RW_Click(object sender, EventArgs e)
        {
            if (montaz.DokumentRW != null)
            {
                adKontrolkiADVv2.adPodgladDokumentu.PopUp(montaz.DokumentRW_Id, "Dokument: " + montaz.DokumentRW_NrPelny, bazaMGT.BazaGT.BazaSQL, null, null, null, null);
            }
        }

        /// <summary>
        /// Przycisk bezpośredniego otwarcia dokumentu PW
        /// </summary>
        private void f_PW_Click(object sender, EventArgs e)
        {
            if (montaz.DokumentPW != null)
            {
                adKontrolkiADVv2.adPodgladDokumentu.PopUp(montaz.DokumentPW_Id, "Dokument: " + montaz.DokumentPW_NrPelny, bazaMGT.BazaGT.BazaSQL, null, null, null, null);
            }
        }

        /// <summary>
        /// Zmiana ilości do zdemontowania.
        /// </summary>
        private void f_zdemontuj2_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            // Wykonaj is enabled only when the quantity is non-zero and, if the move is
            // inter-warehouse, a real warehouse is chosen. For example, 5 with the box ticked and
            // "(wybierz)" selected stays disabled. The same test is repeated in the two handlers
            // below and must be kept in step.
            if (f_zdemontuj2.Value == 0 || (f_miedzymagazynowy.Value && f_magazyn2.ValueControl.SelectedIndex == 0))
            {
                f_wykonaj.Enabled = false;
            }
            else
            {
                f_wykonaj.Enabled = true;
            }
        }

        /// <summary>
        /// Zmiana międzymagazynowości demontażu.
        /// </summary>
        private void f_miedzymagazynowy_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            // The list is editable only while the box is ticked. Its selection survives unticking
            // but is then ignored.
            f_magazyn2.Enabled = f_miedzymagazynowy.Value;
            if (f_zdemontuj2.Value == 0 || (f_miedzymagazynowy.Value && f_magazyn2.ValueControl.SelectedIndex == 0))
            {
                f_wykonaj.Enabled = false;
            }
            else
            {
                f_wykonaj.Enabled = true;
            }
        }

        /// <summary>
        /// Zmiana magazynu docelowego demontażu.
        /// </summary>
        private void f_magazyn2_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_zdemontuj2.Value == 0 || (f_miedzymagazynowy.Value && f_magazyn2.ValueControl.SelectedIndex == 0))
            {
                f_wykonaj.Enabled = false;
            }
            else
            {
                f_wykonaj.Enabled = true;
            }
        }

        /// <summary>
        /// Przycisk zamknięcia okna. Rezultat Cancel.
        /// </summary>
        private void f_anuluj_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Przycisk wykonania demontażu.
        /// </summary>
        private void f_wykonaj_Click(object sender, EventArgs e)
        {
            string error = "";
            DemontazGT demontaz_utworzony = null;

            // The target warehouse is the assembly's PW warehouse unless the move is
            // inter-warehouse; then the selected item is cast to IMagazynERP. The enabling rule
            // keeps the placeholder at index 0 out of that cast. f_podglad2 is passed through as
            // the document-preview flag.
            if (Montazysta.NV_Rozmontuj(out error, out demontaz_utworzony,
                montaz,
                navireo,
                bazaMGT.BazaGT,
                user,
                f_uwagiDemontazu2.Value,
                f_zdemontuj2.Value,
                "",
                !f_miedzymagazynowy.Value ? montaz.DokumentPW.Magazyn_Id : ((IMagazynERP)f_magazyn2.ValueControl.SelectedItem).Id,
                "",
                f_podglad2.Value,
                false))
            {
                MessageBox.Show("Komplet zdemontowany", "Demontowanie kompletu",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                // Closes the dialog so PopUp's caller sees Retry. On failure the dialog stays open
                // with the error shown, so the user can retry.
                this.DialogResult = DialogResult.Retry;
            }
            else
            {
                MessageBox.Show("Wystąpił błąd podczas demontażu. " + error, "Błąd demontażu",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Kliknięto na komórkę w gridzie demontaży, w kolumnie dokumentów lista dokumentów.
        /// </summary>
        private void f_demontaze_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header row.
            if (e.RowIndex == (-1)) return;

            DemontazGT demontaz = (DemontazGT)f_demontaze.Rows[e.RowIndex].Cells[0].Value;

            // Indices 4 and 5 are the RW and PW button columns in the order they were added in the
            // designer. Reordering the columns breaks this mapping.
            if (e.ColumnIndex == 4)
            {
                if (demontaz.DokumentRW != null)
                {
                    adKontrolkiADVv2.adPodgladDokumentu.PopUp(demontaz.DokumentRW_Id, "Dokument: " + demontaz.DokumentRW_NrPelny, bazaMGT.BazaGT.BazaSQL, null, null, null, null);
                }
            }
            if (e.ColumnIndex == 5)
            {
                if (demontaz.DokumentPW != null)
                {
                    adKontrolkiADVv2.adPodgladDokumentu.PopUp(demontaz.DokumentPW_Id, "Dokument: " + demontaz.DokumentPW_NrPelny, bazaMGT.BazaGT.BazaSQL, null, null, null, null);
                }
            }
        }

    }
}
