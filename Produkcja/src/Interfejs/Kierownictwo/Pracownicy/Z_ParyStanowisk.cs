/*
 * Shows station pairs in a read-only grid and lets users add or edit them through the
 * F_ParaStanowisk dialog. Pracownicy_Przygotuj must run before any reload, because it creates the
 * buffer that the reload clears and stores the role that gates editing. The add button, the edit
 * button and a double-click all open the dialog and reload the list when it returns OK. Reloading
 * reads every pair, narrows them by the signed-in user's role, and rebinds a fresh DataTable
 * between saving and restoring the grid layout.
 */
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using DevExpress.XtraGrid.Views.Grid;
using Produkcja.Interfejs.Kierownictwo.Stanowiska;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    public partial class Z_ParyStanowisk : UserControl
    {
        #region Zmienne

        private _Buffor buffor;

        private Rola rola;

        #endregion Zmienne

        public Z_ParyStanowisk()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For Rola.Pracownik both buttons are disabled here; double-click editing is blocked
        /// separately in the RowClick handler, since it does not depend on the buttons.
        /// </summary>
        public void Pracownicy_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            rola = _rola;

            if (rola == Rola.Pracownik)
            {
                this.f_Pr_dodaj.Enabled = false;
                this.f_Pr_edytuj.Enabled = false;
            }
        }

        private void f_Pr_dodaj_Click(object sender, EventArgs e)
        {
            if(F_ParaStanowisk.PopUp() == DialogResult.OK)
            {
                adGridScheme1_ZaladujListe(sender, e);
            }
        }

        private void f_Pr_edytuj_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Only the first selected row is edited even though MultiSelect is on; column
                    // 0 holds the ParaStanowisk object itself, which is where the Id comes from.
                    DataRowView row = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);

                    if (F_ParaStanowisk.PopUp(((ParaStanowisk)row.Row.ItemArray[0]).Id) == DialogResult.OK)
                    {
                        adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }
        
        private void adGridScheme1_GridView_RowClick(object sender, RowClickEventArgs e)
        {
            try
            {
                if (rola != Rola.Pracownik)
                {
                    // Only a double-click opens the editor; single clicks just select the row.
                    if (e.Clicks == 2)
                    {
                        DataRowView row = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                        if (F_ParaStanowisk.PopUp(((ParaStanowisk)row.Row.ItemArray[0]).Id) == DialogResult.OK)
                        {
                            adGridScheme1_ZaladujListe(sender, e);
                        }
                    }
                }
            }
            catch { }
        }

        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            buffor.WyczyscBufory(false);

            if (adGridScheme1.FiltryWczytane == false)
            {
                adGridScheme1.FiltryWczytane = true;
            }

            // The layout is saved before the grid is rebuilt and restored at the end even when
            // reading fails, because PrzywrocUklad sits outside the if.
            adGridScheme1.ZalpamietajUklad();
            
            if (ParaStanowisk.Wczytaj_Wszystkie(out ParaStanowisk[] pary,
                Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                DataTable dane = new DataTable();

                dane.Columns.Add("Para", typeof(ParaStanowisk));
                dane.Columns.Add("Nazwa", typeof(string));
                dane.Columns.Add("Stanowisko 1", typeof(string));
                dane.Columns.Add("Stanowisko 2", typeof(string));
                dane.Columns.Add("Aktywny", typeof(bool));
                dane.Columns.Add("Uwagi", typeof(string));

                // A Kierownik sees only pairs whose first station has a parent and whose
                // grandparent id is one of the user's stations; a Brygadzista is matched on the
                // first station's parent id. Stanowisko2 is not checked, and other roles see every
                // pair.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik)
                    pary = pary.Where(p => p.Stanowisko1.Ojciec != null &&
                    Ustawienia.Handler.WybranyUzytkownikStanowiska(p.Stanowisko1.Ojciec.Ojciec_Id)).ToArray();
                
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista)
                    pary = pary.Where(p => Ustawienia.Handler.WybranyUzytkownikStanowiska(p.Stanowisko1.Ojciec_Id)).ToArray();
                
                foreach (ParaStanowisk x in pary.OrderBy(p=>p.Nazwa))
                {
                    dane.Rows.Add(new object[] { x, x.Nazwa, x.Stanowisko1.ToString(), x.Stanowisko2.ToString(), x.Aktywna, x.Uwagi});
                }
                
                adGridScheme1.GridControl.BeginUpdate();

                // Columns are cleared and DataSource reset so the grid builds its columns from the
                // new table.
                adGridScheme1.GridView.Columns.Clear();

                adGridScheme1.GridControl.DataSource = null;

                adGridScheme1.GridControl.DataSource = dane;

                // Column 0, the raw object, stays visible only in service mode.
                if (Ustawienia.Handler.TrybSerwisowy == false)
                    adGridScheme1.UkryjCalkowicieKolumny(new int[1] { 0 });

                adGridScheme1.GridControl.EndUpdate();
            }

            adGridScheme1.PrzywrocUklad();
        }
    }
}
