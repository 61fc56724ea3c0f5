/*
 * Builds a per-employee work-time report in a WinForms user control, showing normed and non-normed
 * work, their piecework variants, downtime and totals in DevExpress grids and summary labels. The
 * constructor creates a data buffer over the production, warehouse and HR databases. It then fills
 * the employee filter, sets the date filter, collapses every group and loads the report once.
 * ZaladujTabele clears the buffer, shows a wait form, runs five refresh methods in a fixed order
 * ending with the summary, then closes the wait form. Resizing the panel or the control calls
 * Ustaw, which keeps the layout table at least 900 pixels tall.
 */
using System;
using System.Windows.Forms;
using adKontrolki;
using adKontrolki.GridScheme;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Produkcja.Interfejs.Kontrolki;
using adBazaProdukcja.Encje;
using DevExpress.XtraTreeList.Nodes;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty {
	public partial class R_ZestawienieCzasuPracyPracownika : UserControl {
		/// <summary>
		/// Created once in the constructor and emptied at the start of every ZaladujTabele, so each
		/// load starts from an empty buffer.
		/// </summary>
		adBazaProdukcja.Encje._Buffor buffor;

		/// <summary>
		/// Instance fields, so their values survive between loads; nothing in ZaladujTabele resets
		/// them.
		/// </summary>
		decimal sum_wynik_normy, sum_wynikA_normy, sum_czas_pracy, sum_czasA_pracy, sum_czas_normy, sum_czasA_normy, sum_czas_premia, sum_czasA_premia; //Bloki sumowania norm
		decimal sum_wynik_normy2, sum_wynikA_normy2, sum_czas_pracy2, sum_czasA_pracy2, sum_czas_normy2, sum_czasA_normy2, sum_czas_premia2, sum_czasA_premia2; //Bloki sumowania norm
		decimal sum_przestoje; //Bloki sumowania norm

		private System.Windows.Forms.Panel f_panel;
		private System.Windows.Forms.TableLayoutPanel f_tab;
		private DevExpress.XtraGrid.GridControl f_zestawienie;
		private DevExpress.XtraGrid.Views.Grid.GridView f_zestawienie_view;
		private DevExpress.XtraGrid.GridControl f_postoje;
		private DevExpress.XtraGrid.Views.Grid.GridView f_postoje_view;
		private DevExpress.XtraGrid.GridControl f_nienormowane;
		private DevExpress.XtraGrid.Views.Grid.GridView f_nienormowane_view;
		private DevExpress.XtraGrid.GridControl f_normowane;
		private DevExpress.XtraGrid.Views.Grid.GridView f_normowane_view;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label f_pod_sum;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label f_pod_pos;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label f_pod_nnor;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label f_pod_nor;
		private System.Windows.Forms.Label label4;
		private Produkcja.Interfejs.Kontrolki.adButton f_excel;
		private adKontrolki.adGrupa groupControl3;
		private adKontrolki.adGrupa groupControl2;
		private adKontrolki.adGrupa groupControl1;
		private adKontrolki.adGrupa groupControl8;
		private adKontrolki.adGrupa adGrupa1;
		private DevExpress.XtraGrid.GridControl f_normowaneAkordowe;
		private DevExpress.XtraGrid.Views.Grid.GridView f_normowaneAkordowe_view;
		private adKontrolki.adGrupa adGrupa2;
		private DevExpress.XtraGrid.GridControl f_nienormowaneAkordowe;
		private DevExpress.XtraGrid.Views.Grid.GridView f_nienormowaneAkordowe_view;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label f_pod_norA;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label f_pod_nnorA;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private adKontrolki.GridScheme.adFiltr f_pracownik;
		private adKontrolki.GridScheme.adFiltrDaty f_okres;
		private adKontrolki.GridScheme.adLabel adLabel1;
		private adKontrolki.adGrupa adGrupa3;
		private DevExpress.XtraGrid.GridControl f_zestawienie2;
		private DevExpress.XtraGrid.Views.Grid.GridView f_zestawienie2_view;
		private System.Windows.Forms.Label f_pod_sumWymiar;
		private System.Windows.Forms.Label label1;
		private adKontrolki.adGrupa adGrupa4;
		private DevExpress.XtraGrid.GridControl f_wyjatki;
		private DevExpress.XtraGrid.Views.Grid.GridView f_wyjatki_view;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label f_pod_sumCNpWymiar;
		private System.ComponentModel.IContainer components = null;

		public R_ZestawienieCzasuPracyPracownika() {
			InitializeComponent();

			buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

			// Must run before ZaladujTabele, which reads the filter's selected option to decide
			// whether to load.
			Inne.ZaladujFiltrPracownikow(f_pracownik, -1, buffor);

			//filtr daty
			f_okres.Visible = true;
			f_okres.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny);
			// Saves the option just set as the filter's default, so the default is the "Dowolny"
			// range.
			f_okres.OpcjaDomyslna = f_okres.WybranaOpcja;

			// All eight report groups start collapsed.
			groupControl8.Zwiniety = true;
			adGrupa1.Zwiniety = true;
			groupControl1.Zwiniety = true;
			adGrupa2.Zwiniety = true;
			groupControl2.Zwiniety = true;
			groupControl3.Zwiniety = true;
			adGrupa3.Zwiniety = true;
			adGrupa4.Zwiniety = true;

			// First load, using whatever the employee filter selected after being filled.
			ZaladujTabele();

		}
		private void f_panel_Resize(object sender, EventArgs e) {
			Ustaw();
		}

		void Ustaw() {
			// Height never drops below 900: a 1200-pixel panel gives a 1200-pixel table, a
			// 600-pixel panel gives 900. Width is always the panel width minus 18.
			if (f_panel.Height > 900) {
				f_tab.Height = f_panel.Height;
				f_tab.Width = f_panel.Width - 18;
			}
			else {
				f_tab.Height = 900;
				f_tab.Width = f_panel.Width - 18;
			}

			// Repaints the panel so the new table size shows at once.
			f_panel.Refresh();
		}

		/// <summary>
		/// Public so the control's own Resize event can reach the same layout logic as the panel.
		/// </summary>
		public void R_ZestawienieCzasuPracyPracownika_Resize(object sender, EventArgs e) {
			Ustaw();
		}


		public void ZaladujTabele() {
			// Stops only when an option is chosen but carries no value; if nothing is selected at
			// all, loading goes ahead.
			if (f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc == null)
				return;

			// Clears buffered data before the refreshes below read it.
			buffor.WyczyscBufory();
			try {
				try {
					// Closes any splash or wait form still showing, so ShowForm is not called
					// while another is open; errors here are ignored.
					if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
				}
				catch { }
				Type frmWaitFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
				// The wait form's caption and description are set only after it is shown, since
				// they go through SplashScreenManager.Default.
				DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, frmWaitFormType, false, false);
				DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
				DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie");
			}
			catch { }




			//ładujemy normowane
			OdswiezNormowane();
			OdswiezNieNormowane();
			OdswiezPostoje();
			OdswiezCzasyPostojow();
			// Runs after the four refreshes above, as the last step of the load.
			OdswiezPodsumowanie();
			try {
				try {
					// Closes the wait form opened above, ignoring any error so a failed close does
					// not break the load.
					if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
				}
				catch { }
			}
			catch { }
		}
 




	}
}
