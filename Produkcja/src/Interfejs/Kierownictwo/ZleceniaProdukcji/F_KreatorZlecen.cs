/*
 * Implements the order-creation wizard's step for choosing ZK documents. PopUp builds the form,
 * picks the manager position and its foremen from the user's role, optionally preselects documents
 * by id, and shows the dialog modally. In the main grid, double-clicking a row or pressing the add
 * button copies the selected documents into the wybraneZK list. The delete button removes one
 * document from that list. Each change rebuilds the lower grid through ListaWybranychZK and
 * repaints the main grid, whose RowCellStyle handler colours the rows already chosen.
 * ListaWybranychZK keeps two per-document caches of linked production orders, filled on first
 * sight of each document id and read on every rebuild.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {

        /// <summary>
        /// Returns Abort when the positions cannot be loaded and Cancel when the user dismisses a
        /// manager picker. Otherwise it returns the result of the wizard's own ShowDialog. All
        /// setup happens on a local instance that is disposed when the dialog closes.
        /// </summary>
        public static System.Windows.Forms.DialogResult PopUp(bool _symulacja, int[] wybrane = null, bool topMost = false, UstawieniaProdukcja.DostepDoSymulacjiKreatoraZlecen? _poziomDostepu = null)
        {
            System.Windows.Forms.DialogResult wynik;

            using (F_KreatorZlecen form = new F_KreatorZlecen())
            {
                // With four-decimal component precision, the tree column shows four fractional
                // digits instead of its designer format.
                if (Ustawienia.Handler.ParametryTechnolog.PrecyzjaSkladnikow == 4)
                    form.treeListColumn3.Format.FormatString = "{0:# ##0.0000}";
                // The caches must exist before ZaladujListe and ListaWybranychZK run, because
                // ListaWybranychZK reads and fills them for every selected document.
                form.stanDokumentu = new Dictionary<int, bool>();
                form.zleceniaDokumentu = new Dictionary<int, adBazaProdukcja.Encje.Zlecenie[]>();
                form.powiazaniaDokumentu = new Dictionary<int, adBazaProdukcja.Encje.ZlecenieElement[]>();
                form.ZaladujListe();
                form.ListaWybranychZK();

                form.symulacja = _symulacja;
                form.poziomDostepu = _poziomDostepu;

                adBazaProdukcja.Encje.Stanowisko[] stanowiska;
                // Every later step depends on the full position list. A failed load or a null
                // array goes to the error branch, which returns Abort.
                if (adBazaProdukcja.Encje.Stanowisko.Wczytaj_Wszystkie(out stanowiska,
                    Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, form.buffor) && stanowiska != null)
                {
                    // Each role branch sets kierownik and then takes, as brygadzisci, the active
                    // Brygadzista positions whose Ojciec_Id equals that manager's Id.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik)
                    {
                        // A manager with exactly one assigned position gets it without a prompt.
                        // With zero or several, the picker lists the user's own positions.
                        if (Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() == 1)
                        {
                            form.kierownik = Ustawienia.Handler.WybranyUzytkownikStanowisko[0];
                            form.brygadzisci = stanowiska.Where(s => s.Rola == adBazaProdukcja.Encje.Rola.Brygadzista && s.Ojciec_Id == form.kierownik.Id && s.Aktywne).ToArray();
                        }
                        else
                        {
                            using (adKontrolki.Okna.adInputListBox<adBazaProdukcja.Encje.Stanowisko> inputListBox = new adKontrolki.Okna.adInputListBox<adBazaProdukcja.Encje.Stanowisko>())
                            {
                                if (inputListBox.ShowDialog("Wybór stanowiska Kierownika", "Wybierz Kierownika",
                                    Ustawienia.Handler.WybranyUzytkownikStanowisko) == DialogResult.OK && inputListBox.ResultValue != null)
                                {
                                    form.kierownik = inputListBox.ResultValue;
                                    form.brygadzisci = stanowiska.Where(s => s.Rola == adBazaProdukcja.Encje.Rola.Brygadzista && s.Ojciec_Id == form.kierownik.Id && s.Aktywne).ToArray();
                                }
                                else
                                    return DialogResult.Cancel;
                            }
                        }
                    }

                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Brygadzista)
                    {
                        // A foreman's manager is the parent of the first assigned position, so
                        // this branch needs at least one assigned position.
                        form.kierownik = Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Ojciec;
                        form.brygadzisci = stanowiska.Where(s => s.Rola == adBazaProdukcja.Encje.Rola.Brygadzista && s.Ojciec_Id == form.kierownik.Id && s.Aktywne).ToArray();
                    }

                    // Users who are neither manager nor foreman choose among all active manager
                    // positions. The picker is skipped when exactly one exists.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Encje.Rola.Kierownik
                        && Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Encje.Rola.Brygadzista)
                    {
                        if (stanowiska.Count(k => k.Aktywne && k.Rola == adBazaProdukcja.Encje.Rola.Kierownik) == 1)
                        {
                            form.kierownik = stanowiska.First(k => k.Aktywne && k.Rola == adBazaProdukcja.Encje.Rola.Kierownik);
                            form.brygadzisci = stanowiska.Where(s => s.Rola == adBazaProdukcja.Encje.Rola.Brygadzista && s.Ojciec_Id == form.kierownik.Id && s.Aktywne).ToArray();
                        }
                        else
                        {
                            using (adKontrolki.Okna.adInputListBox<adBazaProdukcja.Encje.Stanowisko> inputListBox = new adKontrolki.Okna.adInputListBox<adBazaProdukcja.Encje.Stanowisko>())
                            {
                                if (inputListBox.ShowDialog("Wybór stanowiska Kierownika", "Wybierz Kierownika", stanowiska.Where(k => k.Aktywne && k.Rola == adBazaProdukcja.Encje.Rola.Kierownik).ToArray()) == DialogResult.OK && inputListBox.ResultValue != null)
                                {
                                    form.kierownik = inputListBox.ResultValue;
                                    form.brygadzisci = stanowiska.Where(s => s.Rola == adBazaProdukcja.Encje.Rola.Brygadzista && s.Ojciec_Id == form.kierownik.Id && s.Aktywne).ToArray();
                                }
                                else
                                    return DialogResult.Cancel;
                            }
                        }
                    }

                    // Preselected ids are fetched as ERP documents and appended to the chosen
                    // list. The lower grid is then rebuilt to show them.
                    if (wybrane != null)
                    {
                        string blad;
                        tordeTo.Encje.IDokumentERP[] dokumenty;
                        Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out dokumenty, wybrane, out blad);
                        form.wybraneZK.AddRange(dokumenty);
                        form.ListaWybranychZK();
                    }
                    if (topMost)
                        form.TopMost = true;

                    // When PP stock for production is disabled globally, the checkbox is hidden.
                    // Otherwise its state comes from the user's own settings.
                    if (Ustawienia.Handler.ParametryHandlowiec.StanPPzProdukcja == false)
                        form.f_stanyPPzProdukcji.Visible = false;
                    else
                        form.f_stanyPPzProdukcji.Checked = Ustawienia.Handler.ParametryIndywidualne.KreaorStanyPPzProdukcji(Ustawienia.Handler.WybranyUżytkownik);

                    form.f_nieSumujPozycji.Checked = Ustawienia.Handler.ParametryIndywidualne.KreaorRozbijajPozycje(Ustawienia.Handler.WybranyUżytkownik);

                    // The custom-solutions hook runs after all defaults are set, so it can
                    // override any of them just before the dialog opens.
                    IndywidualneRozwiazania.Rozwiazania.KreatorZP_OknoKreatora(form);
                }
                else
                {
                    MessageBox.Show("Błąd wczytywania danych", "Błąd bazy danych",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    wynik = DialogResult.Abort;

                    return wynik;
                }
                wynik = form.ShowDialog();
            }

            return wynik;
        }

        #region Wybieranie ZK

        /// <summary>
        /// The row's first cell holds the document object itself. A row whose document Id is
        /// already in wybraneZK is painted light green. Any exception leaves the row's default
        /// look.
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                DataRowView _wiersz = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                if (_wiersz != null)
                {
                    tordeTo.Encje.IDokumentERP dok = (tordeTo.Encje.IDokumentERP)_wiersz.Row.ItemArray[0];

                    if (wybraneZK.Any(d => d.Id == dok.Id))
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                        e.Appearance.BackColor2 = Color.LightGreen;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only double clicks act. With Ctrl held on the number column, the double click opens a
        /// document preview and adds nothing. Any other double click runs the add handler, which
        /// works on the current selection rather than only the clicked row.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    DataRowView _wiersz = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Nr pełny - Nr oryginału")
                        {
                            adKontrolkiADVv2.adPodgladDokumentu.PopUp(((tordeTo.Encje.IDokumentERP)_wiersz.Row.ItemArray[0]).Id,
                                "Podgląd dokumentu ZK",
                                adKontrolkiADVv2.KontrolkiADVv2.BazaSubiekt.BazaSQL,
                                Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null,
                                Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu,
                                Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                            return;
                        }
                    }
                    f_add_Click(null, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Documents whose Id is already chosen are skipped, so duplicates never enter wybraneZK.
        /// </summary>
        private void f_add_Click(object sender, EventArgs e)
        {
            if (adGridScheme1.GridView.SelectedRowsCount > 0)
            {
                for (int i = 0; i < adGridScheme1.GridView.SelectedRowsCount; i++)
                {
                    DataRowView _wiersz = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[i]);
                    tordeTo.Encje.IDokumentERP dokZK = (tordeTo.Encje.IDokumentERP)_wiersz.Row.ItemArray[0];
                    if (wybraneZK.Count(d => d.Id == dokZK.Id) == 0)
                    {
                        // A positive FlagaZKdopuszczone means an approval flag is configured. A
                        // document lacking that flag, or carrying a different one, needs
                        // confirmation.
                        if (Ustawienia.Handler.ParametryOgolne.FlagaZKdopuszczone > 0)
                            if (dokZK.FlagiWlasne == null
                                || (dokZK.FlagiWlasne != null && !(dokZK.FlagiWlasne.IdFlagi == Ustawienia.Handler.ParametryOgolne.FlagaZKdopuszczone)))
                            {
                                // The message uses the text of the configured flag. Answering No
                                // leaves the whole handler, so later selected rows are not
                                // processed and the lower grid is not rebuilt.
                                if (MessageBox.Show("Wybrany dokument ZK nie ma ustawionej flagi " + 
                                    flagi.First(x => x.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKdopuszczone).Text + ". Należy potwierdzić wybór dokumentu.", "Dokument ZK niedopuszcozny do produkcji",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {

                                }
                                else
                                    return;
                            }
                        // The custom-solutions hook has the final say: the document is added only
                        // when it returns true.
                        if (IndywidualneRozwiazania.Rozwiazania.KreatorZP_PrzyWybieraniuZK(this, dokZK))
                        wybraneZK.Add(dokZK);
                    }
                    // Forces a repaint so RowCellStyle recolours rows that have just been added.
                    adGridScheme1.GridView.LayoutChanged();
                }

                ListaWybranychZK();
            }
        }

        /// <summary>
        /// Only the first selected row of the lower grid is removed. The list is rebuilt only when
        /// exactly one entry with that Id is found.
        /// </summary>
        private void f_del_Click(object sender, EventArgs e)
        {
            if (f_wybraneZK_view.SelectedRowsCount > 0)
            {
                DataRowView _wiersz = (DataRowView)f_wybraneZK_view.GetRow(f_wybraneZK_view.GetSelectedRows()[0]);
                tordeTo.Encje.IDokumentERP dokZK = (tordeTo.Encje.IDokumentERP)_wiersz.Row.ItemArray[0];

                if (wybraneZK.Count(d => d.Id == dokZK.Id) == 1)
                {
                    wybraneZK.RemoveAll(d => d.Id == dokZK.Id);
                    ListaWybranychZK();
                }

                // Repaints the main grid so a removed document loses its green highlight.
                adGridScheme1.GridView.LayoutChanged();
            }
        }

        /// <summary>
        /// Column order is fixed here and referenced by index below. Column 0 carries the document
        /// object that the click handlers read from ItemArray[0].
        /// </summary>
        public void ListaWybranychZK()
        {
            var t = new DataTable();

            t.Columns.Add("Dokument", typeof(tordeTo.Encje.IDokumentERP));
            t.Columns.Add("FW", typeof(string));
            t.Columns.Add("Data wystawienia", typeof(DateTime));
            t.Columns.Add("Nr pełny - Nr oryginału", typeof(string));
            t.Columns.Add("Wystawił", typeof(string));
            t.Columns.Add("Kontrahent", typeof(string));
            t.Columns.Add("Uwagi", typeof(string));
            t.Columns.Add("Kategoria", typeof(string));
            t.Columns.Add("Termin realizacji", typeof(DateTime));
            t.Columns.Add("Realizowane w", typeof(string));

            adBazaProdukcja.Encje.Zlecenie[] zlecenie = null;
            adBazaProdukcja.Encje.ZlecenieElement[] zlecElementy = null;

            foreach (var dok in wybraneZK)
            {
                // Entries are only added, never refreshed here. A document's orders are loaded
                // once, at its first appearance, and a failed load caches an empty array so it is
                // not retried.
                if (!zleceniaDokumentu.ContainsKey(dok.Id))
                {
                    if (adBazaProdukcja.Encje.Zlecenie.Wczytaj_WgIdDokumentu(out zlecenie,
                        Program.BazaProdukcji,Program.BazaMagazyn,Program.BazaKadry, dok.Id))
                        zleceniaDokumentu.Add(dok.Id, zlecenie);
                    else
                        zleceniaDokumentu.Add(dok.Id, new adBazaProdukcja.Encje.Zlecenie[0]);
                }

                // The links are found through the document's position ids. They cover order
                // elements tied to individual lines, not only whole orders.
                if (!powiazaniaDokumentu.ContainsKey(dok.Id))
                {
                    if (adBazaProdukcja.Encje.ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT
                        (out zlecElementy, dok.PozycjeDokumentu.Select(p => p.Id).ToArray(),
                        Program.BazaProdukcji,Program.BazaMagazyn,
                        Program.BazaKadry))
                        powiazaniaDokumentu.Add(dok.Id, zlecElementy);
                    else
                        powiazaniaDokumentu.Add(dok.Id, new adBazaProdukcja.Encje.ZlecenieElement[0]);
                }

                // The FW cell stays empty when no flags are loaded or the document has none. The
                // number gets " - " plus the trimmed original number when that is non-blank. For
                // example, NrPelny "ZK 5" with NrPelnyOryg " A7 " gives "ZK 5 - A7".
                t.Rows.Add(new object[] {
                    dok,
                    flagi == null
                        || flagi.Count() == 0 ? "" :
                            dok.FlagiWlasne == null ? "" : dok.FlagiWlasne.ToString(),
                    dok.DataWyst,
                    dok.NrPelny + (dok.NrPelnyOryg.Trim().Length > 0 ? " - " + dok.NrPelnyOryg.Trim() : ""),
                    dok.Wystawil,
                    buffor.GetAdresHistoriaGT(dok.OdbiorcaAdresH_Id) == null
                        ? (buffor.GetKontrahentGT(dok.Platnik_Id) == null ? ""
                            : buffor.GetKontrahentGT(dok.Platnik_Id).AdresSiedziby != null
                                ? buffor.GetKontrahentGT(dok.Platnik_Id).AdresSiedziby.Nazwa
                                : buffor.GetKontrahentGT(dok.Platnik_Id).Symbol)
                        : buffor.GetAdresHistoriaGT(dok.OdbiorcaAdresH_Id).Nazwa,
                    dok.Uwagi,
                    dok.Kategoria == null ? "" : dok.Kategoria.Nazwa,
                    dok.TerminRealizacji,
                    zleceniaDokumentu[dok.Id].Count() == 0 && powiazaniaDokumentu[dok.Id].Count() == 0
                        ? "(nierealizowane)"
                        : string.Join(", ", zleceniaDokumentu[dok.Id].Select(z => z.Nazwa == "" ? "(tylko zapisane)" : z.Nazwa)
                            .Union(powiazaniaDokumentu[dok.Id].Select(z => z.Zlecenie.Nazwa.Replace("ZP", "ZP*"))))
                });
            }

            f_wybraneZK.BeginUpdate();
            // Clearing the columns and the data source before rebinding makes the view generate
            // columns afresh from the new table.
            f_wybraneZK_view.Columns.Clear();
            f_wybraneZK.DataSource = null;
            f_wybraneZK.DataSource = t;

            f_wybraneZK_view.Columns[0].Visible = false;
            f_wybraneZK_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;

            // The flag column is hidden when no flags exist. Its fixed 24-pixel width applies in
            // either case.
            if (flagi == null || flagi.Count() == 0)
            {
                f_wybraneZK_view.Columns[1].Visible = false;
                f_wybraneZK_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
            }

            f_wybraneZK_view.Columns[1].MaxWidth = 24;
            f_wybraneZK_view.Columns[1].MinWidth = 24;

            // Column 2 is the issue date and column 8 the completion deadline. These indices must
            // follow the Add order above.
            f_wybraneZK_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            f_wybraneZK_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy";
            f_wybraneZK_view.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            f_wybraneZK_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            f_wybraneZK_view.Columns[8].DisplayFormat.FormatString = "dd.MM.yyyy";
            f_wybraneZK_view.Columns[8].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            f_wybraneZK.EndUpdate();
        }

        #endregion
    }
}
