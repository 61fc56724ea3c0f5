/*
 * A user control that shows the company's main work schedules as a tree and shows the selected one
 * in four info panels. Each root node is tagged with its HarmonogramPracy, and its child nodes are
 * the employees whose time is recorded against that schedule. HarmonogramFirmy_Przygotuj must run
 * first. It creates the buffer that OdswiezListe clears and reloads, and it sets which buttons are
 * enabled. Focusing a tagged node, or closing an add or edit dialog, passes a schedule to
 * PokazHarmonogram. A separate, hidden grid path loads schedules filtered by their active flag
 * into a DataTable.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adLicencja;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy
{
    public partial class Z_HarmonogramFirmy : UserControl
    {
        /// <summary>
        /// Stays null until HarmonogramFirmy_Przygotuj runs, so OdswiezListe must not be called
        /// before it.
        /// </summary>
        _Buffor buffor;
        
        public Z_HarmonogramFirmy()
        {
            InitializeComponent();
        }
        public void HarmonogramFirmy_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            OdswiezListe();
            // Shows the first root schedule; a new database has none until the first one is added.
            if (f_harmonogramy.Nodes.Count > 0) PokazHarmonogram((HarmonogramPracy)f_harmonogramy.Nodes[0].Tag);

            // Full access enables all three buttons. The licence check below runs afterwards, so
            // adding needs both full access and the Planista licence.
            if(Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowFirmy(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.DostepDoHarmonogramowFirmy.PelnyDostep)
			{
                f_dodaj.Enabled = true;
                f_edytuj.Enabled = true;
                f_edytuj2.Enabled = true;
			}
            if(!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Planista])
			{
                f_dodaj.Enabled = false;
			}
        }

        private void adLabel2_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// After the dialog closes, the tree is rebuilt and the panels show the first root node,
        /// not necessarily the schedule just added.
        /// </summary>
        private void f_dodaj_Click(object sender, EventArgs e)
        {
            F_HarmonogramFirmy.PopUp();
            OdswiezListe();
            PokazHarmonogram((HarmonogramPracy)f_harmonogramy.Nodes[0].Tag);
        }

        
        /// <summary>
        /// Only a tagged root node qualifies; a focused employee child has no Tag, so the click
        /// does nothing. The flag passed here is false, while f_edytuj2 passes true. After the
        /// dialog the previous selection is not kept, because the panels reset to the first root.
        /// </summary>
        private void f_edytuj_Click(object sender, EventArgs e)
        {
            if (f_harmonogramy.Selection.Count > 0)
                if (f_harmonogramy.Selection[0].Tag != null && f_harmonogramy.Selection[0].Tag is HarmonogramPracy)
				{
                    F_HarmonogramFirmy.PopUp(((HarmonogramPracy)f_harmonogramy.Selection[0].Tag).Id, false);
                    OdswiezListe();
                    PokazHarmonogram((HarmonogramPracy)f_harmonogramy.Nodes[0].Tag);
                }
        }
        /// <summary>
        /// On a double click the row's first column holds the HarmonogramPracy, and the grid is
        /// then reloaded. Any exception, such as a bad row handle, is swallowed.
        /// </summary>
        private void adGridScheme1_GridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    HarmonogramPracy wybranySekwencjaNazwa = (HarmonogramPracy)dr.Row.ItemArray[0];

                    adGridScheme1_ZaladujListe(sender, e);
                }
            }
            catch
            {
            }
        }


        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {

            // The yes/no options are registered only once; FiltryWczytane keeps repeated loads
            // from adding duplicate options.
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.Filtr1.WartoscDefault = null;
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("tak", true), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("nie", false), false);
                adGridScheme1.FiltryWczytane = true;
            }
            // The current layout is saved before the columns are rebuilt. It is restored at the
            // end even when loading returns false.
            adGridScheme1.ZalpamietajUklad();

            // The selected filter option's value is passed as a nullable bool to choose which
            // schedules to load.
            if (HarmonogramPracy.Wczytaj_WgAktywne(out HarmonogramPracy[] harmonogramy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (bool?)adGridScheme1.Filtr1.WybranaOpcja.Wartosc))
            {
                DataTable dt = new DataTable();
                // The column indexes used below depend on this order: 0 is the entity, 1 is
                // Aktywny, 3 to 7 are the dates and creators. Inserting a column shifts them.
                dt.Columns.Add("HarmonogramPracy", typeof(HarmonogramPracy));
                dt.Columns.Add("Aktywny", typeof(bool));
                dt.Columns.Add("Nazwa", typeof(string));
                dt.Columns.Add("Obowiązuje od", typeof(DateTime));
                dt.Columns.Add("Obowiązuje do", typeof(DateTime));
                dt.Columns.Add("Utworzony", typeof(DateTime));
                dt.Columns.Add("Utworzony przez", typeof(string));
                dt.Columns.Add("Aktualizowany", typeof(DateTime));
                dt.Columns.Add("Aktualizowany przez", typeof(string));
                dt.Columns.Add("PN", typeof(bool));
                dt.Columns.Add("WT", typeof(bool));
                dt.Columns.Add("ŚR", typeof(bool));
                dt.Columns.Add("CZ", typeof(bool));
                dt.Columns.Add("PT", typeof(bool));
                dt.Columns.Add("SB", typeof(bool));
                dt.Columns.Add("ND", typeof(bool));

                foreach (var hp in harmonogramy.OrderBy(z => z.Nazwa))
                {
                    dt.Rows.Add(new object[]
                    {
                        hp,
                        hp.Aktywny,
                        hp.Nazwa,
                        hp.ObowiazujeOd,
                        hp.ObowiazujeDo,
                        hp.DataUtworzenia,
                        hp.Uzytkownik.ToString(),
                        hp.DataAktualizacji,
                        hp.Aktualizujacy.ToString(),
                        hp.Poniedzialek_Pracujacy,
                        hp.Wtorek_Pracujacy,
                        hp.Sroda_Pracujacy,
                        hp.Czwartek_Pracujacy,
                        hp.Piatek_Pracujacy,
                        hp.Sobota_Pracujacy,
                        hp.Niedziela_Pracujacy
                    });
                }
                adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns lets the grid build them anew from the new DataTable
                // instead of keeping the previous set.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;
                // The entity column is hidden except in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);

                adGridScheme1.UstawTypDatyCzasu(3, 4, 5, 6, 7);

                // Column indexes and filters are matched by position: column 1 (Aktywny) gets
                // Filtr1, and the other 13 indexes get null. Both arrays hold 14 entries.
                adGridScheme1.WylaczFiltry(new[] { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 }, new adFiltr[] { adGridScheme1.Filtr1, null, null, null, null, null, null, null, null, null, null, null, null, null });

                adGridScheme1.GridControl.EndUpdate();
            }
            adGridScheme1.PrzywrocUklad();
        }

        private void OdswiezListe()
        {
            // The buffer is cleared first so that the employee load below reads current data
            // rather than cached entries.
            buffor.WyczyscBufory(false, false);

            f_harmonogramy.Nodes.Clear();

            Pracownik.Wczytaj_Wszystkie(out Pracownik[] pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);
            if (HarmonogramPracy.Wczytaj_WgGlowne(out HarmonogramPracy[] harmonogramy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                foreach (var hp in harmonogramy)
				{
                    // The values fill the tree columns in order. A "(brak)" entry means no version
                    // is valid now. "(bezterminowo)" means the version valid now is Aktualny.
                    // "(brak zaplanowanych zmian)" means the newest version is this same schedule.
                    var n = f_harmonogramy.Nodes.Add(new object[] 
                    { 
                        hp.Nazwa, 
                        hp.Aktywny, 
                        hp.DataUtworzenia, 
                        hp.ObowiazujeOd.DataPL(), 
                        hp.HarmonogramPracy_WDniu(DateTime.Now) == null ? "(brak)" : hp.HarmonogramPracy_WDniu(DateTime.Now).ObowiazujeOd.DataPL(),
                        hp.HarmonogramPracy_WDniu(DateTime.Now) == null ? "(brak)" : hp.HarmonogramPracy_WDniu(DateTime.Now).Aktualny ? "(bezterminowo)" : hp.HarmonogramPracy_WDniu(DateTime.Now).ObowiazujeDo.DataPL(),
                        hp.Id == hp.HarmonogramPracy_NajnowszaWersja().Id ? "(brak zaplanowanych zmian)" : hp.HarmonogramPracy_NajnowszaWersja().ObowiazujeOd.DataPL()
                    });
                    n.Tag = hp;
                    
                    // Children are the employees whose RodzajEwidencjiCzasu is Harmonogram and
                    // whose HarmonogramPracy_Id equals this schedule's Id. They get no Tag. If
                    // employee loading yields null, the root has no children.
                    if (pracownicy != null)
                        foreach (var pr in pracownicy.Where(p => p.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Harmonogram && p.HarmonogramPracy_Id == hp.Id))
                            n.Nodes.Add(new object[]
                            {
                                pr.ToString(),
                                ""
                            });
				}
        }

        private void f_harmonogramy_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
			{
                // Untagged employee nodes are skipped, so the panels keep showing the last
                // schedule. Exceptions thrown while loading the panels are swallowed.
                if(e.Node != null && e.Node.Tag != null && e.Node.Tag is HarmonogramPracy)
				{
                    var hp = (HarmonogramPracy)e.Node.Tag;
                    PokazHarmonogram(hp);
                }
			}
            catch
			{
                
			}
		}
        /// <summary>
        /// The tabs show, in order: the schedule itself; the version valid on today's date, which
        /// may be null; the newest version; and the whole schedule with the flag set to true.
        /// Today's version is looked up by date only here, while the tree uses the current time.
        /// </summary>
        private void PokazHarmonogram(HarmonogramPracy hp)
		{
            p_HarmonogramPracyInfo1.ZaladujHarmonogram(hp, false);
            p_HarmonogramPracyInfo2.ZaladujHarmonogram(hp.HarmonogramPracy_WDniu(DateTime.Now.Date), false);
            p_HarmonogramPracyInfo3.ZaladujHarmonogram(hp.HarmonogramPracy_NajnowszaWersja(), false);
            p_HarmonogramPracyInfo4.ZaladujHarmonogram(hp, true);
        }

		/// <summary>
		/// Same flow as f_edytuj, but it passes true to the dialog.
		/// </summary>
		private void f_edytuj2_Click(object sender, EventArgs e)
		{
            if (f_harmonogramy.Selection.Count > 0)
                if (f_harmonogramy.Selection[0].Tag != null && f_harmonogramy.Selection[0].Tag is HarmonogramPracy)
                {
                    F_HarmonogramFirmy.PopUp(((HarmonogramPracy)f_harmonogramy.Selection[0].Tag).Id, true);
                    OdswiezListe();
                    PokazHarmonogram((HarmonogramPracy)f_harmonogramy.Nodes[0].Tag);
                }
        }
	}
}
