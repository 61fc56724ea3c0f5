/*
 * Lists the active measurements of one assignment in a grid and lets the host screen add or
 * preview them through events. The host calls the two-argument PokazPomiary, which finds the
 * production norm through a buffer created on first use. It then either hides the group or calls
 * the parameterless overload, which rebuilds the grid, sets the caption count and colour, and
 * enables the tiles. The parameterless overload reads przydzial and norma, so the two-argument
 * call must run first. Tile clicks and presses both raise Dotknieto, but the tablet-mode setting
 * decides which of them raises DodajPomiar or PodgladPomiar.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using adWspolne;
using zenmeLor;
using adKontrolki;
using adLicencja;
using adBazaProdukcja.Encje;
using Exception = System.Exception;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SPomiary : UserControl
    {
        /// <summary>
        /// Raised with the original sender and arguments on each grid click and tile click, and on
        /// tile presses while that tile is enabled.
        /// </summary>
        public event EventHandler Dotknieto;
        /// <summary>
        /// PokazanoPomiary and UkrytoPomiary are raised with a null sender and null arguments
        /// whenever the group is shown or hidden.
        /// </summary>
        public event EventHandler PokazanoPomiary;
        public event EventHandler UkrytoPomiary;
        public event EventHandler DodajPomiar;
        public event EventHandler PodgladPomiar;

        /// <summary>
        /// Both are set by the two-argument PokazPomiary and read by the parameterless overload,
        /// Dodaj and Podglad.
        /// </summary>
        private Przydział przydzial;
        private NormaProdukcji norma;

        /// <summary>
        /// Built once from the program's production, warehouse and staff databases, then reused by
        /// later calls.
        /// </summary>
        private _Buffor buffor = null;

        public C_SPomiary()
        {
            InitializeComponent();
        }

        public void PokazPomiary(Stanowisko _stanowisko, Przydział _przydzial)
        {
            try
            {
                if (buffor == null) buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

                // The norm is looked up by the assignment's NormaProdukcji_Id; with no assignment
                // it is cleared to null.
                norma = _przydzial == null ? null : buffor.GetNormaProdukcji(_przydzial.NormaProdukcji_Id);
                this.przydzial = _przydzial;

                // The group is hidden when there is no assignment, no norm, or a norm whose
                // CzySaPolaPomiarowSR is false.
                if (_przydzial == null)
                {
                    adGrupa1.Enabled = false;
                    adGrupa1.Visible = false;
                    UkrytoPomiary?.Invoke(null, null);
                }
                else
                {
                    if (norma != null)
                    {
                        if (norma.CzySaPolaPomiarowSR)
                        {
                            PokazPomiary();
                        }
                        else
                        {
                            UkrytoPomiary?.Invoke(null, null);
                            adGrupa1.Enabled = false;
                            adGrupa1.Visible = false;
                        }
                    }
                    else
                    {
                        UkrytoPomiary?.Invoke(null, null);
                        adGrupa1.Enabled = false;
                        adGrupa1.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                adGrupa1.Enabled = false;
                adGrupa1.Visible = false;
                UkrytoPomiary?.Invoke(null, null);
                MessageBox.Show(ex.Message, "Pomiary", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void PokazPomiary()
        {
            // The Id column is hidden later. Lp numbers the active measurements by creation date,
            // so three of them read "1.", "2.", "3.".
            System.Data.DataTable tableSource = new System.Data.DataTable();
            tableSource.Columns.Add("Id", typeof(int));
            tableSource.Columns.Add("Lp", typeof(string));
            tableSource.Columns.Add("Data", typeof(string));
            tableSource.Columns.Add("Pracownik", typeof(string));
            tableSource.Columns.Add("Uwagi", typeof(string));

            int lp = 1;
            foreach (var element in przydzial.Pomiary.Where(x => x.Aktywny).OrderBy(x => x.DataUtworzenia))
            {
                tableSource.Rows.Add(element.Id, $"{lp}.", element.DataUtworzenia.DataTimePL(), element.Raportujacy.ToString(), element.Uwagi.Trim());
                lp++;
            }

            // Columns are cleared and the source reset so the grid generates columns from the new
            // table. This makes indexes 0 to 3 match Id, Lp, Data and Pracownik. EndUpdate sits in
            // finally so drawing resumes even if binding throws.
            gridControl1.BeginUpdate();
            try
            {
                gridView1.Columns.Clear();
                gridControl1.DataSource = null;
                gridControl1.DataSource = tableSource;

                gridView1.Columns[0].Visible = false;

                gridView1.Columns[1].Width = 35;
                gridView1.Columns[2].Width = 110;
                gridView1.Columns[3].Width = 150;
            }
            finally
            {
                gridControl1.EndUpdate();
            }

            // Counts and colours apply only to queued or in-progress assignments. Any other status
            // gets a grey "Pomiary (0)" caption, however many rows are listed.
            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce
                || przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
            {

                // With a measuring parameter of zero or less there is no expected count, so one
                // active measurement turns the caption green.
                if (norma.ParametrPomiaru.NaDecimal() <= 0)
                {
                    adGrupa1.Text = $"Pomiary ({przydzial.Pomiary.Where(x => x.Aktywny).Count().ToString()})";
                    if (przydzial.Pomiary.Where(x => x.Aktywny).Count(x => x.Aktywny == true) >= 1)
                    {
                        // The Empty appearance colours the grid area below the rows, so the whole
                        // free space signals the state.
                        gridView1.Appearance.Empty.BackColor = Color.LightGreen;
                        gridView1.Appearance.Empty.BackColor2 = Color.LightGreen;
                        adGrupa1.CaptionKolor = ZestawKolorow.Zielony_Brygadzista;
                    }
                    else
                    {
                        gridView1.Appearance.Empty.BackColor = Color.LightPink;
                        gridView1.Appearance.Empty.BackColor2 = Color.LightPink;
                        adGrupa1.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;
                    }
                }
                else
                {
                    // The expected count comes from the norm and the assigned quantity. The unit
                    // is Jm when PrzelicznikJm is 1, otherwise JmPrzelicznika. For example, 5 of 5
                    // expected gives green and 4 of 5 gives pink.
                    int sprawdzeni = norma.SpodziewanychPomiarow(przydzial.Ilosc);
                    adGrupa1.Text = $"Pomiary ({przydzial.Pomiary.Where(x => x.Aktywny).Count()}/{sprawdzeni})" + " co: " + $"{norma.ParametrPomiaru.NaDecimal():# ##0.000} " + (przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? przydzial.PozycjaZlecenia.TowarGT.Jm : przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                    if (przydzial.Pomiary.Where(x => x.Aktywny).Count(x => x.Aktywny == true) >= sprawdzeni)
                    {
                        gridView1.Appearance.Empty.BackColor = Color.LightGreen;
                        gridView1.Appearance.Empty.BackColor2 = Color.LightGreen;
                        adGrupa1.CaptionKolor = ZestawKolorow.Zielony_Brygadzista;
                    }
                    else
                    {
                        gridView1.Appearance.Empty.BackColor = Color.LightPink;
                        gridView1.Appearance.Empty.BackColor2 = Color.LightPink;
                        adGrupa1.CaptionKolor = ZestawKolorow.Czerwony_Kierownik;
                    }
                }

            }
            else
            {
                adGrupa1.Text = "Pomiary (0)";
                gridView1.Appearance.Empty.BackColor = Color.White;
                gridView1.Appearance.Empty.BackColor2 = Color.White;
                adGrupa1.CaptionKolor = ZestawKolorow.Wyszarzony;
            }

            PokazanoPomiary?.Invoke(null, null);

            adGrupa1.Enabled = true;
            adGrupa1.Visible = true;

            // Adding is allowed only in these statuses, and preview also needs at least one active
            // measurement.
            if(przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce 
                || przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
            {
                f_dodaj.Enabled = true;
                f_podglad.Enabled = przydzial.Pomiary.Any(x => x.Aktywny);
            }
            else
            {
                f_dodaj.Enabled = false;
                f_podglad.Enabled = false;
            }
        }

        /// <summary>
        /// Both Click and Press are wired. In tablet mode the action runs on click, otherwise on
        /// press, so one gesture triggers it once.
        /// </summary>
        private void f_dodaj_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            Dotknieto?.Invoke(sender, e);

            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Dodaj();
        }

        private void f_dodaj_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // Only the press handler checks Enabled; the click handler always raises Dotknieto.
            if (!f_dodaj.Enabled)
                return;

            Dotknieto?.Invoke(sender, e);

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Dodaj();
        }

        /// <summary>
        /// DodajPomiar is raised only when an assignment, its norm and the norm's measurement card
        /// all exist; otherwise the tap only raises Dotknieto.
        /// </summary>
        private void Dodaj()
        {
            if (przydzial != null && norma != null && norma.KartaPomiarowa != null)
                DodajPomiar?.Invoke(null, null);
        }

        private void f_podglad_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            Dotknieto?.Invoke(sender, e);

            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Podglad();
        }

        private void f_podglad_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!f_podglad.Enabled)
                return;

            Dotknieto?.Invoke(sender, e);

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Podglad();
        }

        /// <summary>
        /// PodgladPomiar needs the same assignment, norm and measurement card as Dodaj.
        /// </summary>
        private void Podglad()
        {
            if (przydzial != null && norma != null && norma.KartaPomiarowa != null)
                PodgladPomiar?.Invoke(null, null);
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {
            Dotknieto?.Invoke(sender, e);
        }
    }
}
