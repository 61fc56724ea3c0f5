/*
 * Lists the workstations in a grid and lets the user add or edit one in a dialog, start one as a
 * separate Produkcja.exe process, or put a desktop shortcut to it. StacjeRobocze_Przygotuj has to
 * run before anything else, because it creates the buffer that every list reload clears. Every
 * action reads the station Id from column 0 of the first selected or clicked row, and reloads the
 * grid when the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;

using adKontrolki;
using adKontrolki.GridScheme;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.StacjeRobocze
{
    public partial class Z_StacjeRobocze : UserControl
    {
        /// <summary>
        /// Shared cache passed to StacjaRobocza.Wczytaj_Wszystkie; it is created in
        /// StacjeRobocze_Przygotuj and cleared at the start of each reload.
        /// </summary>
        _Buffor buffor;
        /// <summary>
        /// When this is Analityk, the add, edit and launch buttons are disabled and double-clicks
        /// on rows do nothing.
        /// </summary>
        Rola rola;

        public Z_StacjeRobocze()
        {
            InitializeComponent();
        }

        public void StacjeRobocze_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            // Must come before the first load, since adGridScheme1_ZaladujListe calls
            // buffor.WyczyscBufory.
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            
            adGridScheme1_ZaladujListe(null, null);

            rola = _rola;

            if (rola == Rola.Analityk)
            {
                f_Sr_Dodaj.Enabled = false;
                f_Sr_Edytuj.Enabled = false;
                f_uruchom_stacje.Enabled = false;
            }
        }
        private void f_Sr_Edytuj_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // The grid allows multi-select, but only the first selected row is used;
                    // ItemArray[0] is the Id column, read even when that column is hidden.
                    DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);

                    if (F_StacjaRobocza.PopUp(Convert.ToInt32(dr.Row.ItemArray[0])) == DialogResult.OK)
                    {
                        adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }
        private void f_Sr_Dodaj_Click(object sender, EventArgs e)
        {
            // Id 0 is passed in place of an existing row's Id.
            if (F_StacjaRobocza.PopUp(0) == DialogResult.OK)
            {
                adGridScheme1_ZaladujListe(sender, e);
            }
        }
        private void adGridScheme1_GridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                if (!(rola == Rola.Analityk))
                {

                    // Single clicks are ignored; only a double-click acts.
                    if (e.Clicks == 2)
                    {
                        DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                        
                        // Ctrl+double-click, or a hidden launch button, opens the editor;
                        // otherwise the station is launched if the button is enabled, else edited.
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control || !f_uruchom_stacje.Visible)
                        {
                            if (F_StacjaRobocza.PopUp(Convert.ToInt32(dr.Row.ItemArray[0])) == DialogResult.OK)
                            {
                                adGridScheme1_ZaladujListe(sender, e);
                            }
                        }
                        else
                        {
                            if (f_uruchom_stacje.Enabled)
                                f_uruchom_stacje_Click(null, null);
                            else
                            {
                                if (F_StacjaRobocza.PopUp(Convert.ToInt32(dr.Row.ItemArray[0])) == DialogResult.OK)
                                {
                                    adGridScheme1_ZaladujListe(sender, e);
                                }
                            }
                        }
                        
                    }
                }
            }
            catch { }
        }
        private void f_uruchom_stacje_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    //Uruchamiamy stację roboczą
                    string sciezka_exe = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Produkcja.exe");
                    // With no start file the arguments are just "-sr 7" for Id 7; otherwise "
                    // -xml" and the quoted path are appended, and the quotes keep a path with
                    // spaces as one argument.
                    if (Ustawienia.Handler.PlikStartowy == "")
                        System.Diagnostics.Process.Start(sciezka_exe, "-sr " + Convert.ToInt32(dr.Row.ItemArray[0]).ToString());
                    else
                        System.Diagnostics.Process.Start(sciezka_exe, "-sr " + Convert.ToInt32(dr.Row.ItemArray[0]).ToString() + " -xml \"" + Ustawienia.Handler.PlikStartowy + "\"");
                }
            }
            catch { }
        }

        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Cached data is dropped so the reload reads current records.
            buffor.WyczyscBufory(false, false);

            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.FiltryWczytane = true;
            }
            // The layout is stored before the columns are cleared and restored at the end, so the
            // user's column arrangement survives the rebuild; it is restored even when loading
            // fails and the grid keeps its old data.
            adGridScheme1.ZalpamietajUklad();

            StacjaRobocza[] wszystkie;
            if (StacjaRobocza.Wczytaj_Wszystkie(out wszystkie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,buffor))
            {
                DataTable dt1 = new DataTable();
                // Id must stay the first column, because every handler reads ItemArray[0] as the
                // station Id.
                dt1.Columns.Add("Id", typeof(int));
                dt1.Columns.Add("Nazwa", typeof(string));
                dt1.Columns.Add("Opis", typeof(string));
                dt1.Columns.Add("Hostname", typeof(string));

                // Rows are added in name order.
                foreach (StacjaRobocza sr in wszystkie.OrderBy(s=>s.Nazwa))
                {
                    dt1.Rows.Add(sr.Id, sr.Nazwa, sr.Opis,sr.Hostname);
                }

                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();

                // Setting null first forces the grid to rebind even when the new table has the
                // same shape.
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt1;

                // Outside service mode the Id column (index 0) is fully hidden.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);


                adGridScheme1.GridControl.EndUpdate();
                
            }
            adGridScheme1.PrzywrocUklad();
        }

        private void f_skrot_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    StacjaRobocza sr;
                    // The station is read again from the database by Id so its current name and Id
                    // go into the shortcut.
                    if (StacjaRobocza.Wczytaj(out sr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Convert.ToInt32(dr.Row.ItemArray[0]),false))
                    {
                        if (MessageBox.Show("Utworzyć skrót na pulpicie uruchamiający stację roboczą: " + sr.Nazwa, "Skrót do Stacji roboczej", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The success message appears only when ZapiszSkrotStacjiRoboczej
                            // returns true; a false result shows nothing.
                            if (Ustawienia.Handler.ZapiszSkrotStacjiRoboczej(sr.Nazwa, sr.Id))
                            {
                                MessageBox.Show("Utworzono skrót", "Skrót utworzny", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            catch { }
        }
    }
}
