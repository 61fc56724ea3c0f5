/*
 * Converts a stock entry's warehouse id into that warehouse's symbol for the Z_Towary control,
 * using the buffor lookup.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraConditionalFormatting;
using tordeTo.Encje;
using adWspolne;
using adBazaProdukcja.Encje;
using adBazaProdukcja;
using adKontrolki;


namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class Z_Towary : UserControl
    {
        /// <summary>
        /// Takes Magazyn_Id from the stock entry, asks buffor for that warehouse, and returns its
        /// Symbol.
        /// </summary>
        string SymbolMagazynu(IStanMagazynowyERP x) => buffor.GetMagazynGT(x.Magazyn_Id).Symbol;
    }
}
