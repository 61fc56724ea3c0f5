/*
 * On each list-load event from the grid scheme, builds the column layout for a read-only,
 * multi-select stock grid. On the first load it fetches the item-parameter record into tp and sets
 * FiltryWczytane, so later loads reuse it. Each load then creates a DataTable with twelve fixed
 * columns plus up to eight text columns titled from the record's custom field names.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using adERP = tordeTo;
using tordeTo;
using tordeTo.Encje;
using adGridScheme = adKontrolki.GridScheme.adGridScheme;

namespace Produkcja.Interfejs.Kierownictwo.WydaniaNaStanowisko
{
    public partial class Z_StanMagazynowy : UserControl
    {
        /// <summary>
        /// Item-parameter record shared across loads. It stays null until the first load and may
        /// remain null; while null, no custom-field columns are added.
        /// </summary>
        private ITowarParametrERP tp;
        public Z_StanMagazynowy()
        {
            InitializeComponent();
        }

        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
        }

        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            String blad;
            // InitializeComponent sets FiltryWczytane to false, so this fetch runs once per
            // control instance unless something resets the flag.
            if (!adGridScheme1.FiltryWczytane)
            {
                Program.BazaMagazyn.TowarParametry.PobierzParametr(out tp, out blad, 1);
                adGridScheme1.FiltryWczytane = true;
            }

            DataTable dt = new DataTable();

            // This first column holds the item object itself, not text, so each row can carry its
            // source item.
            dt.Columns.Add(new DataColumn("TowarGT", typeof(ITowarERP)));
            dt.Columns.Add(new DataColumn("Rodzaj", typeof(String)));
            dt.Columns.Add(new DataColumn("Symbol", typeof(String)));
            dt.Columns.Add(new DataColumn("Nazwa", typeof(String)));
            dt.Columns.Add(new DataColumn("Opis", typeof(String)));
            dt.Columns.Add(new DataColumn("Grupa", typeof(String)));
            dt.Columns.Add(new DataColumn("Cechy", typeof(String)));
            dt.Columns.Add(new DataColumn("Ilość", typeof(decimal)));
            dt.Columns.Add(new DataColumn("Jm", typeof(String)));
            dt.Columns.Add(new DataColumn("Dostawca", typeof(String)));
            dt.Columns.Add(new DataColumn("Dni dostawy", typeof(Int32)));
            dt.Columns.Add(new DataColumn("Uwagi", typeof(String)));

            // A custom field gets a column only when its name is non-empty. For example, if only
            // NazwaPole1 is "Kolor" and NazwaPole3 is "Waga", two columns are added: "Pole własne
            // 1: Kolor" and "Pole własne 3: Waga".
            if (tp != null && tp.NazwaPole1.Length > 0) dt.Columns.Add(new DataColumn("Pole własne 1: " + tp.NazwaPole1, typeof(String)));
            if (tp != null && tp.NazwaPole2.Length > 0) dt.Columns.Add(new DataColumn("Pole własne 2: " + tp.NazwaPole2, typeof(String)));
            if (tp != null && tp.NazwaPole3.Length > 0) dt.Columns.Add(new DataColumn("Pole własne 3: " + tp.NazwaPole3, typeof(String)));
            if (tp != null && tp.NazwaPole4.Length > 0) dt.Columns.Add(new DataColumn("Pole własne 4: " + tp.NazwaPole4, typeof(String)));
            if (tp != null && tp.NazwaPole5.Length > 0) dt.Columns.Add(new DataColumn("Pole własne 5: " + tp.NazwaPole5, typeof(String)));
            if (tp != null && tp.NazwaPole6.Length > 0) dt.Columns.Add(new DataColumn("Pole własne 6: " + tp.NazwaPole6, typeof(String)));
            if (tp != null && tp.NazwaPole7.Length > 0) dt.Columns.Add(new DataColumn("Pole własne 7: " + tp.NazwaPole7, typeof(String)));
            if (tp != null && tp.NazwaPole8.Length > 0) dt.Columns.Add(new DataColumn("Pole własne 8: " + tp.NazwaPole8, typeof(String)));

            // Header height becomes 40 only when at least one custom column was added above, since
            // it repeats the same non-empty checks across all eight names.
            if (tp != null && (tp.NazwaPole1.Length > 0 || tp.NazwaPole2.Length > 0 || tp.NazwaPole3.Length > 0 ||
                tp.NazwaPole4.Length > 0 || tp.NazwaPole5.Length > 0 || tp.NazwaPole6.Length > 0 ||
                tp.NazwaPole7.Length > 0 || tp.NazwaPole8.Length > 0)) adGridScheme1.GridView.ColumnPanelRowHeight = 40;
        }
    }
}
