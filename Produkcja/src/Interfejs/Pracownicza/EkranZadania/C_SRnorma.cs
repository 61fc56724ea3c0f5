/*
 * Shows the steps of the production norm for one assignment in a read-only grid, with a strip of
 * four tile buttons that scroll it. PokazNorme builds a DataTable of steps and times, rebinds the
 * grid and stores the assignment and norm in fields. f_norma_view_RowCellStyle later reads those
 * fields to colour the workstation setup row. The tile handlers scroll by changing TopRowIndex
 * and, like a click on the grid, raise Dotknieto. The TrybTabletuSR setting decides whether a tile
 * acts on Click or on Press.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraEditors;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SRnorma : UserControl
    {
        /// <summary>
        /// Created on the first PokazNorme call and reused by later calls.
        /// </summary>
        private _Buffor buffor = null;

        /// <summary>
        /// Set by PokazNorme and read by f_norma_view_RowCellStyle; while przydzial is null no cell
        /// is coloured.
        /// </summary>
        Przydział przydzial;
        NormaProdukcji norma;

        /// <summary>
        /// The constructor sets this to true without going through the setter, so the layout keeps
        /// the visible 40-pixel tile row from the designer.
        /// </summary>
        bool przewijaki;
        /// <summary>
        /// Hiding the tiles also sets the grid layout's second row to 0 height so the grid takes
        /// the freed space; showing them restores the 40-pixel row.
        /// </summary>
        public bool Przewijaki
        {
            get { return przewijaki; }
            set
            {
                przewijaki = value;
                if (!value)
                {
                    adTileControl1.Visible = false;
                    tableLayoutPanel1.RowStyles[1].Height = 0F;
                }
                else
                {
                    adTileControl1.Visible = true;
                    tableLayoutPanel1.RowStyles[1].Height = 40F;
                }
            }
        }

        /// <summary>
        /// Raised after each tile scroll and on a click on the grid; the sender is the tile item or
        /// the grid.
        /// </summary>
        public event EventHandler Dotknieto;

        public C_SRnorma()
        {
            InitializeComponent();

            przewijaki = true;

            f_norma_view.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
        }

        /// <summary>
        /// Any exception here is caught and ignored, so the grid may keep its previous or partly
        /// rebuilt content.
        /// </summary>
        public void PokazNorme(Stanowisko _stanowisko, Przydział _przydzial)
        {
            try
            {
                if (buffor == null) buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

                // Both fields are null when no assignment is given; norma is also null for an
                // assignment whose norm the buffer does not return, which leads to the
                // hand-entered time branch below.
                norma = (_przydzial != null) ? buffor.GetNormaProdukcji(_przydzial.NormaProdukcji_Id) : null;
                przydzial = _przydzial;

                // With no assignment the table gets columns only, so the grid shows just empty
                // headers; the fourth column is named "Czas" here instead of "Czas na 1 szt.".
                if (_przydzial == null)
                {
                    DataTable norma_tabela = new DataTable();

                    norma_tabela.Columns.Add("Id", typeof(int));
                    norma_tabela.Columns.Add("Numer", typeof(string));
                    norma_tabela.Columns.Add("Opis kroku", typeof(string));
                    norma_tabela.Columns.Add("Czas", typeof(TimeSpan));
                    norma_tabela.Columns.Add("Czas w sumie", typeof(TimeSpan));

                    f_norma_grupa.Text = "Norma produkcji";

                    f_norma.BeginUpdate();

                    f_norma_view.Columns.Clear();
                    f_norma.DataSource = null;
                    f_norma.DataSource = norma_tabela;

                    // Columns are addressed by index in the order they were added: 0 Id, 1 Numer,
                    // 2 Opis kroku, 3 and 4 the two times.
                    f_norma_view.Columns[0].Visible = false;
                    f_norma_view.Columns[1].Width = 30;
                    f_norma_view.Columns[3].Width = 65;
                    f_norma_view.Columns[4].Width = 65;

                    if (Ustawienia.Handler.ParametryOgolne.UkryjCzasyNaSR)
                    {
                        f_norma_view.Columns[3].Visible = false;
                        f_norma_view.Columns[4].Visible = false;
                    }

                    f_norma.EndUpdate();


                    // The outer layout's second row gets a fixed height of 0, so the group box
                    // fills the whole control.
                    tableLayoutPanel2.RowStyles[1].SizeType = SizeType.Absolute;
                    tableLayoutPanel2.RowStyles[1].Height = 0;
                }
                else
                {

                    DataTable norma_tabela = new DataTable();

                    norma_tabela.Columns.Add("Id", typeof(int));
                    norma_tabela.Columns.Add("Numer", typeof(string));
                    norma_tabela.Columns.Add("Opis kroku", typeof(string));
                    norma_tabela.Columns.Add("Czas na 1 szt.", typeof(TimeSpan));
                    norma_tabela.Columns.Add("Czas w sumie", typeof(TimeSpan));

                    if (norma != null)
                    {
                        f_norma_grupa.Text = "Norma produkcji (wariant: " + norma.WariantNumer.ToString() + " - " + norma.WariantNazwa + ")";

                        // The setup row is added only for a positive setup time. With a blank
                        // machine state the full time is shown. Otherwise the text before the
                        // first '-' is compared: for a running, paused or finished assignment with
                        // the state recorded at its start, else with the workstation's current
                        // state at server time. On a match, such as "A - 1" against "A-2" (both
                        // "A"), the setup time shows as zero.
                        if (norma.CzasSzykowania > 0)
                        {
                            if (norma.StanMaszyny.Trim() == "")
                            {
                                // Setup and cleanup rows use Id 0 and Numer "-", and their minutes
                                // go into both columns without being multiplied by the quantity.
                                // f_norma_view_RowCellStyle finds the setup row by Id 0 and this
                                // exact description.
                                norma_tabela.Rows.Add(0, "-", "Szykowanie stanowiska", TimeSpan.FromMinutes(norma.CzasSzykowania), TimeSpan.FromMinutes(norma.CzasSzykowania));
                            }
                            else
                            {
                                if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku || _przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane || _przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone)
                                {
                                    if (norma.StanMaszyny.Split('-')[0].Trim() == _przydzial.StanMaszynyPrzyStarcie.Split('-')[0].Trim())
                                        norma_tabela.Rows.Add(0, "-", "Szykowanie stanowiska", TimeSpan.FromMinutes(0), TimeSpan.FromMinutes(0));
                                    else
                                        norma_tabela.Rows.Add(0, "-", "Szykowanie stanowiska", TimeSpan.FromMinutes(norma.CzasSzykowania), TimeSpan.FromMinutes(norma.CzasSzykowania));
                                }
                                else
                                {
                                    if (norma.StanMaszyny.Split('-')[0].Trim() == _stanowisko.StanMaszyny(Program.BazaProdukcji.CzasSerwera(false)).Split('-')[0].Trim())
                                        norma_tabela.Rows.Add(0, "-", "Szykowanie stanowiska", TimeSpan.FromMinutes(0), TimeSpan.FromMinutes(0));
                                    else
                                        norma_tabela.Rows.Add(0, "-", "Szykowanie stanowiska", TimeSpan.FromMinutes(norma.CzasSzykowania), TimeSpan.FromMinutes(norma.CzasSzykowania));
                                }
                            }
                        }

                        // Steps are sorted by Numer. Czas divided by RozdzielczoscNormyProdukcji
                        // gives minutes; times 60 gives seconds, rounded up. The total multiplies
                        // by Ilosc before rounding: Czas 30, resolution 10 and Ilosc 4 give 180 s
                        // per piece and 720 s in total.
                        foreach (PozycjaNormy p in norma.PozycjeNormy.OrderBy(p => p.Numer))
                        {
                            norma_tabela.Rows.Add(p.Id, p.Numer, p.Opis, new TimeSpan(0, 0, (int)Math.Ceiling((p.Czas / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * 60)), new TimeSpan(0, 0, (int)Math.Ceiling((p.Czas / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * _przydzial.Ilosc * 60)));
                        }

                        // The cleanup row also has Id 0, but its different description keeps it
                        // from being coloured.
                        if (norma.CzasSprzatania > 0)
                            norma_tabela.Rows.Add(0, "-", "Sprzątanie stanowiska", TimeSpan.FromMinutes(norma.CzasSprzatania), TimeSpan.FromMinutes(norma.CzasSprzatania));
                    }
                    else
                    {
                        // A hand-entered norm becomes a single row numbered "1", converted the
                        // same way as the norm steps.
                        f_norma_grupa.Text = "Norma produkcji (norma z ręki)";
                        norma_tabela.Rows.Add(0, "1", "Czas normy podany przez kierownika", new TimeSpan(0, 0, (int)Math.Ceiling((_przydzial.Czas_z_reki / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * 60)), new TimeSpan(0, 0, (int)Math.Ceiling((_przydzial.Czas_z_reki / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * _przydzial.Ilosc * 60)));
                    }

                    f_norma.BeginUpdate();

                    // Clearing the columns and resetting DataSource makes the grid create its
                    // columns again from the new table, whose headers differ between the two
                    // branches.
                    f_norma_view.Columns.Clear();
                    f_norma.DataSource = null;
                    f_norma.DataSource = norma_tabela;

                    // A memo editor on the description column together with RowAutoHeight lets
                    // long step descriptions wrap onto several lines; each call adds another
                    // repository item to the grid.
                    DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    this.f_norma.RepositoryItems.Add(repositoryItemMemoEdit1);
                    this.f_norma_view.Columns[2].ColumnEdit = repositoryItemMemoEdit1;
                    f_norma_view.OptionsView.RowAutoHeight = true;


                    f_norma_view.Columns[0].Visible = false;
                    f_norma_view.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    f_norma_view.Columns[4].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                    // Sum summaries are attached to the time columns by name; because the columns
                    // were just cleared, they do not pile up over repeated calls.
                    this.f_norma_view.Columns["Czas na 1 szt."].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
                    this.f_norma_view.Columns["Czas w sumie"].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });

                    f_norma_view.Columns["Id"].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    f_norma_view.Columns["Numer"].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    f_norma_view.Columns["Opis kroku"].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    f_norma_view.Columns["Czas na 1 szt."].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    f_norma_view.Columns["Czas w sumie"].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                    f_norma_view.Columns[1].Width = 30;

                    f_norma_view.Columns[3].Width = 65;
                    f_norma_view.Columns[4].Width = 65;
                    f_norma_view.OptionsView.RowAutoHeight = true;

                    // The same setting hides both time columns in this branch as well.
                    if (Ustawienia.Handler.ParametryOgolne.UkryjCzasyNaSR)
                    {
                        f_norma_view.Columns[3].Visible = false;
                        f_norma_view.Columns[4].Visible = false;
                    }

                    f_norma.EndUpdate();
                }
            }
            catch
            {
            }
        }

        #region Przewijanie

        /// <summary>
        /// Every tile has a Click and a Press handler, and TrybTabletuSR makes only one of the pair
        /// act: Click in tablet mode, Press otherwise, so one touch scrolls once. The Press
        /// handlers also do nothing while their tile is disabled.
        /// </summary>
        private void VV_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Setting the top row to the row count scrolls to the end of the list.
                f_norma_view.TopRowIndex = f_norma_view.RowCount;
                if (Dotknieto != null) Dotknieto(sender, e);
            }
        }

        private void VV_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!VV.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                f_norma_view.TopRowIndex = f_norma_view.RowCount;
                if (Dotknieto != null) Dotknieto(sender, e);
            }
        }

        private void V_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Moves down two rows but no further than the last row index: with 10 rows and top
                // row 8, 10 is clamped to 9.
                int nastepny = f_norma_view.TopRowIndex + 2;
                if (nastepny > f_norma_view.RowCount - 1) nastepny = f_norma_view.RowCount - 1;
                f_norma_view.TopRowIndex = nastepny;
                if (Dotknieto != null) Dotknieto(sender, e);
            }
        }

        private void V_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!V.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                int nastepny = f_norma_view.TopRowIndex + 2;
                if (nastepny > f_norma_view.RowCount - 1) nastepny = f_norma_view.RowCount - 1;
                f_norma_view.TopRowIndex = nastepny;
                if (Dotknieto != null) Dotknieto(sender, e);
            }
        }

        private void X_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Moves up two rows, clamped at the first row.
                int poprzedni = f_norma_view.TopRowIndex - 2;
                if (poprzedni < 0) poprzedni = 0;
                f_norma_view.TopRowIndex = poprzedni;
                if (Dotknieto != null) Dotknieto(sender, e);
            }
        }

        private void X_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!X.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                int poprzedni = f_norma_view.TopRowIndex - 2;
                if (poprzedni < 0) poprzedni = 0;
                f_norma_view.TopRowIndex = poprzedni;
                if (Dotknieto != null) Dotknieto(sender, e);
            }
        }

        private void XX_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                // Jumps back to the first row.
                f_norma_view.TopRowIndex = 0;
                if (Dotknieto != null) Dotknieto(sender, e);
            }
        }

        private void XX_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!XX.Enabled) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
            {
                f_norma_view.TopRowIndex = 0;
                if (Dotknieto != null) Dotknieto(sender, e);
            }
        }

        #endregion


        private void f_norma_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null) Dotknieto(sender, e);
        }

        /// <summary>
        /// Colours both time cells of the setup row: red-pink when a setup time remains, green when
        /// it was zeroed because the machine state already matched. The time is read back from the
        /// per-piece column by parsing its text. Errors are caught and ignored, leaving the default
        /// look.
        /// </summary>
        private void f_norma_view_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (przydzial != null)
                {
                    DataRowView widok = (DataRowView)f_norma_view.GetRow(e.RowHandle);
                    // Only a norm with a non-empty machine state gets coloured; without one the
                    // setup row always carries the full time.
                    if (norma != null && norma.StanMaszyny != "")
                    {
                        if (widok.Row.ItemArray[0].NaInt() == 0 && widok.Row.ItemArray[2].NaString() == "Szykowanie stanowiska")
                        {
                            if ((e.Column.FieldName == "Czas na 1 szt." || e.Column.FieldName == "Czas w sumie"))
                            {
                                if (TimeSpan.Parse(widok.Row.ItemArray[3].NaString()).TotalSeconds > 0)
                                {
                                    e.Appearance.BackColor = Color.FromArgb(255, 215, 142, 153);
                                    e.Appearance.BackColor2 = Color.FromArgb(255, 215, 142, 153);
                                }
                                else
                                {
                                    e.Appearance.BackColor = Color.FromArgb(255, 104, 198, 104);
                                    e.Appearance.BackColor2 = Color.FromArgb(255, 104, 198, 104);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
