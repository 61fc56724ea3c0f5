/*
 * Hosts a read-only, multi-select DevExpress grid with two visible filters above a bottom row
 * holding one button; InitializeComponent builds all of it and hooks the row-click handler.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Media;

using NexoSfera;

using adBazaProdukcja;
using tordeTo;
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolkiADVv2;
using soldeRio;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using bravaFen;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace Produkcja.Interfejs.Kierownictwo.WydaniaNaStanowisko
{
    public partial class Z_RuchyStanowiskowe : UserControl
    {
       

        public Z_RuchyStanowiskowe()
        {
            // Builds the grid, filters and button, and subscribes the handler below to
            // RowCellClick.
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the grid view on each cell click.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
        }
    }
}
