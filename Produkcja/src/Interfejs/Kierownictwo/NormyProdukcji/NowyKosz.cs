/*
 * Auto-properties on this part of the partial class NowyKosz hold plain values (text, decimal
 * sizes and whole-number counts) next to ERP-typed objects, with no validation and only the
 * language defaults: null for references and zero for numbers.
 */
using tordeTo.Encje;
using soldeRio.Encje;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    partial class NowyKosz
    {
        public string Symbol { get; set; }
        public string SymbolUKlienta { get; set; }
        public string Klient { get; set; }
        public string Nazwa { get; set; }
        public string TypProjektu { get; set; }
        public decimal Wysokosc { get; set; }
        public decimal Dlugosc { get; set; }
        public string LastFall { get; set; }
        public decimal MetrowTira { get; set; }
        public int IloscWPaczce { get; set; }
        public int IloscPalet { get; set; }
        public decimal WysokoscPaczki { get; set; }
        public int Szykowanie { get; set; }
        public int Sprzatanie { get; set; }
        public decimal  CzasProdukcjiSekundy { get; set; }
        public string Uwagi { get; set; }
        /// <summary>
        /// Nullable, so it has three states: null is distinct from false.
        /// </summary>
        public bool? MEP { get; set; }
        public decimal Masa { get; set; }
        public decimal DlugoscSurowca { get; set; }

        /// <summary>
        /// Each entry carries two strings, a decimal and an ITowarERP; the list is not created
        /// here, so it stays null until assigned.
        /// </summary>
        public List<adWspolne.Tuple2<string, string, decimal,ITowarERP>> Skladniki { get; set; }

        /// <summary>
        /// These underscored properties hold ERP objects; nothing here links them to the plain
        /// string properties such as TypProjektu and LastFall.
        /// </summary>
        public ITowarERP _TowarGT { get; set; }
        public adBazaProdukcja.Encje.NormaProdukcji _Norma { get; set; }
        public ICechaKontrahentaERP _CechaKh { get; set; }
        public ISlownikWlasnyERP _LastFall { get; set; }
        public ICechaTowaruERP _TypProjektu { get; set; }
    }
}
