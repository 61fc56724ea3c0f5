using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBaza;
using adKontrolki.GridScheme;
using adKontrolkiADVv2;
using DevExpress.Data;
using Xunit;

// The grid controls' settings (KontrolkiADVv2) are static and every BazaMGT.Uruchom sets them; test classes run one
// after another so that no class changes them under another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Produkcja.Tests
{
    /// <summary>
    /// The Subiekt GT database of the SQL Server stand-in (erp/SubiektGT.*) as the program database of the grid
    /// controls, with their layout tables (UkladTabeli, UkladFiltrow) made by the controls' own Kreacja.
    /// </summary>
    public class SerwerKontrolek : SerwerSql
    {
        public MSSQL Baza { get; }

        public SerwerKontrolek() : base("Subiekt=stubs/SqlServer/erp/SubiektGT.schema.sql,stubs/SqlServer/erp/SubiektGT.seed.sql")
        {
            Baza = new MSSQL(Polaczenie("Subiekt"), 10);
        }
    }

    public class KontrolkiTests : IClassFixture<SerwerKontrolek>
    {
        readonly MSSQL baza;
        public KontrolkiTests(SerwerKontrolek serwer) { baza = serwer.Baza; }

        [Fact]
        public void Filtr_daty_wybrany_okres_wybiera_dokumenty_od_pierwszego_do_ostatniego_dnia()
        {
            var filtr = new adFiltrDaty();
            filtr.UstawWartosc(adFiltrDaty.adRodzajDaty.DowolnyOkres, true, new DateTime(2024, 2, 20), new DateTime(2024, 2, 29));

            string warunek = filtr.WarunekSQLZakresieDat(out SqlParameter[] parametry, "dok_DataWyst");

            // Seeded: PZ 1/2024 of 20 February and ZK 1/2024 of 1 March.
            var dokumenty = baza.Zapytanie("SELECT dok_NrPelny FROM dok__Dokument WHERE " + warunek, parametry).Rows.Cast<DataRow>().Select(r => (string)r[0]);
            Assert.Equal(new[] { "PZ 1/2024" }, dokumenty);
        }

        static adGridSchemeAdv Tabela()
        {
            var okno = new Form { Name = "F_Lista" };
            var tabela = new adGridSchemeAdv { Name = "lista", ZapisFiltrow = true };
            okno.Controls.Add(tabela);
            var dane = new DataTable();
            foreach (var kolumna in new[] { "Symbol", "Nazwa", "Ilosc" }) dane.Columns.Add(kolumna);
            // A list loads as the program's lists do: between ZalpamietajUklad and PrzywrocUklad, which reads the saved layout.
            tabela.ZalpamietajUklad();
            tabela.GridControl.DataSource = dane;
            tabela.PrzywrocUklad();
            return tabela;
        }

        [Fact]
        public void Uklad_kolumn_i_filtrow_zapisany_wraca_w_nowym_oknie()
        {
            KontrolkiADVv2.PrefixTabelBazy = "_test";
            KontrolkiADVv2.BazaProgramu = baza;
            KontrolkiADVv2.Uzytkownik_Id = 1;
            Assert.True(UkladTabeli.Kreacja(baza));
            Assert.True(UkladFiltrow.Kreacja(baza));

            var zapisana = Tabela();
            zapisana.GridView.Columns["Nazwa"].Visible = false;
            zapisana.GridView.Columns["Ilosc"].SortOrder = ColumnSortOrder.Descending;
            zapisana.ZapiszUkladKolumn();
            zapisana.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.DowolnyOkres, true, new DateTime(2024, 2, 20), new DateTime(2024, 2, 29));
            // The save icon of the filter bar.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(zapisana.Save, new object[] { EventArgs.Empty });

            var wczytana = Tabela();
            wczytana.FiltryWczytane = true;

            Assert.False(wczytana.GridView.Columns["Nazwa"].Visible);
            Assert.True(wczytana.GridView.Columns["Symbol"].Visible);
            Assert.Equal(ColumnSortOrder.Descending, wczytana.GridView.Columns["Ilosc"].SortOrder);
            Assert.Equal(adFiltrDaty.adRodzajDaty.DowolnyOkres, (adFiltrDaty.adRodzajDaty)wczytana.FiltrDaty1.WybranaOpcja.Wartosc);
            Assert.Equal(new DateTime(2024, 2, 29), wczytana.FiltrDaty1.wybrany_miesiac_do);
        }
    }
}
