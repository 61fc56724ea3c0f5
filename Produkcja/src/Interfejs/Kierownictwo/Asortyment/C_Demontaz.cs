/*
 * Shows one assembly record (montazGT) and lets the user dismantle part of it through the ERP
 * chosen in Ustawienia.Handler.RodzajERP. WczytajDemontaz must run first: it loads montazGT, which
 * every handler then reads, and fills the read-only fields, the list of earlier dismantlings and
 * the quantity limit. The quantity field enables the Demontuj button, whose handler locks the
 * assembly, asks about inter-warehouse mode and checks permissions. It then calls the Navireo,
 * Subiekt GT or Nexo dismantling routine, raises ZwrocOK or ZwrocAbort, and releases the lock in a
 * finally block.
 */
using DevExpress.XtraEditors;
using MontazystaZalneTec.Baza.Encje;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

using adWspolne;
using adLicencja;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
	{
		public partial class C_Demontaz : UserControl
			{
			/// <summary>
			/// Set only by WczytajDemontaz; every click handler dereferences it, so they assume a
			/// successful load has happened.
			/// </summary>
			public MontazGT montazGT;

			/// <summary>
			/// Raised after a successful dismantling in any of the three ERP branches, with the
			/// button's sender and event args passed through.
			/// </summary>
			public event EventHandler ZwrocOK;

			/// <summary>
			/// Raised when an ERP session or dismantling fails, or no supported ERP is configured;
			/// cancelling the question dialog or the permission dialog raises neither event.
			/// </summary>
			public event EventHandler ZwrocAbort;

			public C_Demontaz()
				{
				InitializeComponent();
				// Replaces the date set by the designer, so nothing meaningful is shown until
				// WczytajDemontaz runs.
				f_data2.Value = DateTime.MinValue;
				}

			/// <summary>
			/// Returns false and shows an error if the record cannot be read, leaving the previous
			/// montazGT and screen contents in place; returns true after refreshing every field and
			/// the grid.
			/// </summary>
			public Boolean WczytajDemontaz( Int32 id_montazu )
				{
				if ( !MontazGT.Wczytaj( out montazGT, Program.BazaMagazyn, id_montazu, false ) )
					{
					MessageBox.Show( "Błąd wczytywania montażu", "Błąd bazy", MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
					}

				this.f_symbol2.Value = montazGT.Komplet_Symbol;
				// The delivery code is appended in brackets only when it is not an empty string.
				this.f_nazwa2.Value = montazGT.Komplet_Nazwa + ( montazGT.Komplet_KodDostawy == "" ? "" : $" [{montazGT.Komplet_KodDostawy}]" );
				this.f_data2.Value = montazGT.DataWykonania;
				this.f_montujacy2.Value = montazGT.Uzytkownik_NazwiskoImie;
				this.f_pochodzenie2.Value = montazGT.Pochodzenie.ToString();
				this.f_uwagi2.Value = montazGT.Uwagi;
				// Assembled and already-dismantled quantities use the conversion unit
				// (JmPrzelicznika) unless PrzelicznikJm is exactly 1, in which case the base unit
				// Jm is shown; with no Komplet the unit is omitted.
				this.f_zmontowano2.Value = $"{montazGT.IloscZmontowana:# ##0.000} " + ( montazGT.Komplet == null ? "" : ( montazGT.Komplet.PrzelicznikJm == Decimal.One ? montazGT.Komplet.Jm : montazGT.Komplet.JmPrzelicznika ) );
				// Remaining and distributed quantities are always labelled with the base unit Jm,
				// unlike the assembled and dismantled ones.
				this.f_pozostalo2.Value = $"{montazGT.Ilosc_PozostaloWMagazynie:# ##0.000} " + ( montazGT.Komplet == null ? "" : montazGT.Komplet.Jm );
				this.f_zdemontowano2.Value = $"{montazGT.Ilosc_JuzZdemontowano:# ##0.000} " + ( montazGT.Komplet == null ? "" : ( montazGT.Komplet.PrzelicznikJm == Decimal.One ? montazGT.Komplet.Jm : montazGT.Komplet.JmPrzelicznika ) );
				this.f_zwrocono2.Value = $"{montazGT.Ilosc_Rozdysponowana:# ##0.000} " + ( montazGT.Komplet == null ? "" : montazGT.Komplet.Jm );
				// An Id of 0 shows "(bez PW)"; a non-zero Id whose document entity is null shows
				// the stored number with "(usunięto)"; the preview handlers open nothing in either
				// case.
				this.f_dokPW2.Value = montazGT.DokumentPW_Id == 0 ? "(bez PW)" : ( montazGT.DokumentPW == null ? $"{montazGT.DokumentPW_NrPelny} (usunięto)" : montazGT.DokumentPW_NrPelny );
				this.f_dokRW2.Value = montazGT.DokumentRW_Id == 0 ? "(bez RW)" : ( montazGT.DokumentRW == null ? $"{montazGT.DokumentRW_NrPelny} (usunięto)" : montazGT.DokumentRW_NrPelny );
				this.f_jm.Text = montazGT.Komplet == null ? "" : ( montazGT.Komplet.PrzelicznikJm == Decimal.One ? montazGT.Komplet.Jm : montazGT.Komplet.JmPrzelicznika );

				// Values are added in the designer's column order: hidden Id, date, quantity,
				// user, RW button, PW button, notes. The cell click handler relies on the Id
				// staying in column 0.
				this.f_demontaze.Rows.Clear();
				foreach ( DemontazGT dm in montazGT.Demontaze )
					{
					this.f_demontaze.Rows.Add( dm.Id, dm.DataWykonania.DataTimePL(), dm.IloscDemontowana, dm.Uzytkownik_NazwiskoImie, dm.DokumentRW_NrPelny, dm.DokumentPW_NrPelny, dm.Uwagi );
					}


				// Caps the input at the quantity still available for dismantling.
				f_zdemontuj2.ValueControl.Maximum = montazGT.Ilosc_MoznaZdemontowac;
				// Resets the input so a reload starts at zero, and the ValueChanged handler keeps
				// the Demontuj button disabled.
				f_zdemontuj2.Value = Decimal.Zero;

				return true;
				}

			private void f_RW_Click( Object sender, EventArgs e )
				{
				// Opens the preview only when the RW document both has an Id and still exists. The
				// database object is passed as an extra argument only for Nexo.
				if ( montazGT.DokumentRW_Id > 0 && montazGT.DokumentRW != null )
					adKontrolkiADVv2.adPodgladDokumentu.PopUp( montazGT.DokumentRW_Id, $"Dokument: {montazGT.DokumentRW_NrPelny}",
															   Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null,
															   null,
															   Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych );
				}

			private void f_PW_Click( Object sender, EventArgs e )
				{
				// Same rule as the RW link, applied to the PW document.
				if ( montazGT.DokumentPW_Id > 0 && montazGT.DokumentPW != null )
					adKontrolkiADVv2.adPodgladDokumentu.PopUp( montazGT.DokumentPW_Id, $"Dokument: {montazGT.DokumentPW_NrPelny}",
															   Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null,
															   null,
															   Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych );
				}

			private void f_demontaze_CellClick( Object sender, DataGridViewCellEventArgs e )
				{
				// Row index -1 is the header row, so header clicks are ignored.
				if ( e.RowIndex == -1 ) return;
				else
					if ( e.ColumnIndex == 4 )
					{
					// Column 4 is the RW button column. The matching dismantling is found by the
					// Id stored in hidden column 0, and a preview opens only if its RW document
					// still exists.
					if ( this.montazGT.Demontaze.SingleOrDefault( d => d.Id == Convert.ToInt32( f_demontaze.Rows [ e.RowIndex ].Cells [ 0 ].Value.NaString() ) ).DokumentRW != null )
						adKontrolkiADVv2.adPodgladDokumentu.PopUp( this.montazGT.Demontaze.SingleOrDefault( d => d.Id == Convert.ToInt32( f_demontaze.Rows [ e.RowIndex ].Cells [ 0 ].Value.NaString() ) ).DokumentRW_Id,
																	$"Dokument: {this.montazGT.Demontaze.SingleOrDefault( d => d.Id == Convert.ToInt32( f_demontaze.Rows [ e.RowIndex ].Cells [ 0 ].Value.NaString() ) ).DokumentRW_NrPelny}",
																   Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null,
																   null,
																   Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych );
					}
				else
					if ( e.ColumnIndex == 5 )
					{
					// Column 5 is the PW button column, handled the same way as RW.
					if ( this.montazGT.Demontaze.SingleOrDefault( d => d.Id == Convert.ToInt32( f_demontaze.Rows [ e.RowIndex ].Cells [ 0 ].Value.NaString() ) ).DokumentPW != null )
						adKontrolkiADVv2.adPodgladDokumentu.PopUp( this.montazGT.Demontaze.SingleOrDefault( d => d.Id == Convert.ToInt32( f_demontaze.Rows [ e.RowIndex ].Cells [ 0 ].Value.NaString() ) ).DokumentPW_Id,
																		$"Dokument: {this.montazGT.Demontaze.SingleOrDefault( d => d.Id == Convert.ToInt32( f_demontaze.Rows [ e.RowIndex ].Cells [ 0 ].Value.NaString() ) ).DokumentPW_NrPelny}",
																		Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null,
																		null,
																		Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych );
					}
				}

			private void f_IloscDemontowana_ValueChanged( Object sender, EventArgs e )
				{
				// Only a strictly positive quantity enables dismantling; zero leaves the button
				// off.
				if ( f_zdemontuj2.Value > Decimal.Zero )
					{
					f_demontuj.Enabled = true;
					}
				else
					f_demontuj.Enabled = false;
				}

			private void f_demontuj_Click( Object sender, EventArgs e )
				{
				String blad = null;
				// The PW document's warehouse is used as the incoming warehouse and the RW
				// document's as the outgoing one; both documents must be loaded here.
				Int32 magazyn_wej = montazGT.DokumentPW.Magazyn_Id;
				Int32 magazyn_wyj = montazGT.DokumentRW.Magazyn_Id;

				Boolean ok;
				adBazaProdukcja.Encje.Blokada blokada;

				// A false return means the lock call itself failed; this return happens before the
				// try block, so no release is attempted.
				if ( !adBazaProdukcja.Encje.Blokada.ZalozBlokade( out ok, out blokada, Program.BazaProdukcji,
																  Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Montaz, montazGT.Id,
																  Ustawienia.Handler.WybranyUżytkownik, 15 ) )
					{
					MessageBox.Show( "Błąd zakładania blokady na montażu", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
					}

				// ok false means another user holds the lock; the message names them and the
				// lock's date.
				if ( !ok )
					{
					MessageBox.Show( $"Nie można dokonać demontażu tego montażu ponieważ inny użytkownik właśnie go edytuje: {blokada.Użytkownik} od: {blokada.Data.DataTimePL()}", "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					// Reloads so the screen reflects any changes made by the lock holder.
					WczytajDemontaz( this.montazGT.Id );
					return;
					}

				// Every exit from here on, including the early returns below, passes through the
				// finally block that releases the lock.
				try
					{
					// Stays true unless the user picks inter-warehouse mode, and selects which
					// warehouse id is passed to the dismantling routines: magazyn_wej when true,
					// magazyn_wyj when false.
					Boolean bezPodgladu = true;

					//jeśli montaż międzymagazynowy - zapytaj
					if ( montazGT.DokumentPW.Magazyn_Id != montazGT.DokumentRW.Magazyn_Id )
						{
						// Asked only when the PW and RW warehouses differ; if they match, the
						// incoming warehouse is used.
						using ( F_Pytanie oknoDlg = new F_Pytanie() )
							{
							// Cancelling aborts without raising either event; the lock is still
							// released.
							if ( oknoDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK ) return;
							if ( oknoDlg.ValueRodzaj == RodzajDemontazu.Miedzymagazynowy ) bezPodgladu = false;
							}
						}

					// The permission check is skipped for Nexo and when permissions are set to be
					// ignored; otherwise it checks rights on both warehouses.
					if ( Ustawienia.Handler.RodzajERP != RodzajERP.Nexo && Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia == false )
						{
						if ( Admnistracja.F_BrakUprawnienGT.PopUp( Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.ParametryOgolne.Uprawnienia_Monter, new Int32[] { montazGT.DokumentPW.Magazyn_Id, montazGT.DokumentRW.Magazyn_Id }, false, true ) != DialogResult.OK )
							{
							// Pumps pending messages so the closed permission dialog is cleared
							// before the warning appears.
							System.Windows.Forms.Application.DoEvents();
							MessageBox.Show( $"Demontaż przerwany", "Demontaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Warning );
							return;
							}
						}

					//Navireo
					if ( Ustawienia.Handler.RodzajERP == RodzajERP.Navireo )
						{
						InsERT.Navireo navireo;

						// The Navireo session is opened on the incoming warehouse whatever mode
						// was chosen.
						if ( SferaSubiekt.Sfera.UruchomNavireo( out blad, out navireo, magazyn_wej, null, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia ) )
							{
							// Notes, quantity, chosen warehouse and the preview checkbox come from
							// the form; this call passes the ignore-permissions setting, while the
							// Subiekt GT call passes false.
							if ( MontazystaZalneTec.Montazysta.NV_Rozmontuj( out blad, out DemontazGT demGT, montazGT, navireo, Program.BazaMagazyn,
														Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT,
														f_uwagiDemontazu2.Value, f_zdemontuj2.Value, "", bezPodgladu ? magazyn_wej : magazyn_wyj, "", f_podglad2.Value,
														Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia ) )
								{
								// The session is closed on success and on both failure paths
								// before the message is shown.
								SferaSubiekt.Sfera.ZamknijNavireo( navireo );
								MessageBox.Show( "Zdemontowano", "Demontaż", MessageBoxButtons.OK, MessageBoxIcon.Information );
								if ( ZwrocOK != null ) ZwrocOK.Invoke( sender, e );
								}
							else
								{
								SferaSubiekt.Sfera.ZamknijNavireo( navireo );
								MessageBox.Show( $"Montowanie nieudane: {blad}", "Błąd Navireo", MessageBoxButtons.OK, MessageBoxIcon.Error );
								if ( ZwrocAbort != null ) ZwrocAbort.Invoke( sender, e );
								}
							}
						else
							{
							SferaSubiekt.Sfera.ZamknijNavireo( navireo );
							MessageBox.Show( $"Montowanie nieudane: {blad}", "Błąd Navireo", MessageBoxButtons.OK, MessageBoxIcon.Error );
							if ( ZwrocAbort != null ) ZwrocAbort.Invoke( sender, e );
							}
						}

					//SubiektGT
					if ( Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT )
						{
						InsERT.GT gt;
						InsERT.Subiekt subiekt;

						// Subiekt GT session start; gt and subiekt are closed on every path,
						// including when start-up fails.
						if ( SferaSubiekt.Sfera.UruchomSfere( out blad, out gt, out subiekt, magazyn_wej, null, true ) )
							{
							if ( MontazystaZalneTec.Montazysta.GT_Rozmontuj( out blad, out DemontazGT demGT, montazGT, subiekt, Program.BazaMagazyn,
														Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT,
														f_uwagiDemontazu2.Value, f_zdemontuj2.Value, "", bezPodgladu ? magazyn_wej : magazyn_wyj, "", f_podglad2.Value,
														false ) )
								{
								SferaSubiekt.Sfera.ZamknijSfere( gt, subiekt );
								MessageBox.Show( "Zdemontowano", "Demontaż", MessageBoxButtons.OK, MessageBoxIcon.Information );
								if ( ZwrocOK != null ) ZwrocOK.Invoke( sender, e );
								}
							else
								{
								SferaSubiekt.Sfera.ZamknijSfere( gt, subiekt );
								MessageBox.Show( $"Montowanie nieudane: {blad}", "Błąd Subiekta GT", MessageBoxButtons.OK, MessageBoxIcon.Error );
								if ( ZwrocAbort != null ) ZwrocAbort.Invoke( sender, e );
								}
							}
						else
							{
							SferaSubiekt.Sfera.ZamknijSfere( gt, subiekt );
							MessageBox.Show( $"Montowanie nieudane: {blad}", "Błąd Subiekta GT", MessageBoxButtons.OK, MessageBoxIcon.Error );
							if ( ZwrocAbort != null ) ZwrocAbort.Invoke( sender, e );
							}
						}

					//Nexo
					if ( Ustawienia.Handler.RodzajERP == RodzajERP.Nexo )
						{
						//uruchom SfereNX
						try
							{
							// Wait-form handling is wrapped in empty catches throughout this
							// branch, so splash-screen errors never stop the dismantling.
							if ( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible )
							SplashScreenManager.Default.CloseWaitForm();

							Type formType = typeof( DevExpress.XtraWaitForm.DemoWaitForm );

							SplashScreenManager.ShowForm( this.FindForm(), formType, false, false );
							SplashScreenManager.Default.SetWaitFormDescription( $"Proszę czekać..." );
							SplashScreenManager.Default.SetWaitFormCaption( $"Uruchamianie Sfery Nexo" );
							System.Windows.Forms.Application.DoEvents();
							}
						catch
							{
							}

						// Connects to Nexo with the stored SQL connection data and the selected
						// user's GUID and password.
						if ( ProdukcjaNX.SferaNX.UchwytNX( out blad, Program.BazaMagazyn.BazaSQL.serwer,
														Program.BazaMagazyn.BazaSQL.baza,
														Program.BazaMagazyn.BazaSQL.autentykcja,
														Program.BazaMagazyn.BazaSQL.user,
														Program.BazaMagazyn.BazaSQL.haslo,
														Guid.Parse( Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID ),
														Ustawienia.Handler.WybranyUżytkownik.HasloJawne,
														false,Ustawienia.Handler.ParametryOgolne.NexoGestor ) )
							{
							try
								{
								if ( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible )
								SplashScreenManager.CloseForm();
								}
							catch
								{
								}
							// Swaps the start-up wait form for one captioned for the dismantling
							// step.
							try
								{
								if ( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible )
								SplashScreenManager.Default.CloseWaitForm();

								Type formType = typeof( DevExpress.XtraWaitForm.DemoWaitForm );

								SplashScreenManager.ShowForm( this.FindForm(), formType, false, false );
								SplashScreenManager.Default.SetWaitFormDescription( $"Proszę czekać..." );
								SplashScreenManager.Default.SetWaitFormCaption( $"Demontowanie" );
								System.Windows.Forms.Application.DoEvents();
								}
							catch
								{
								}
							// Uses the proxy set up by UchwytNX instead of a session object, and
							// no explicit close is done afterwards.
							if ( MontazystaZalneTec.Montazysta.NX_Rozmontuj( out blad, out DemontazGT demGT, montazGT,
														ProdukcjaNX.SferaNX.proxy, Program.BazaMagazyn,
														Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT,
														f_uwagiDemontazu2.Value, f_zdemontuj2.Value, "", bezPodgladu ? magazyn_wej : magazyn_wyj, "", f_podglad2.Value,
														Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia ) )
								{

								try
									{
									if ( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible )
									SplashScreenManager.CloseForm();
									}
								catch
									{
									}
								MessageBox.Show( "Zdemontowano", "Demontaż", MessageBoxButtons.OK, MessageBoxIcon.Information );
								if ( ZwrocOK != null ) ZwrocOK.Invoke( sender, e );
								}
							else
								{
								try
									{
									if ( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible )
									SplashScreenManager.CloseForm();
									}
								catch
									{
									}
								MessageBox.Show( $"Montowanie nieudane: {blad}", "Błąd Nexo", MessageBoxButtons.OK, MessageBoxIcon.Error );
								if ( ZwrocAbort != null ) ZwrocAbort.Invoke( sender, e );
								}
							// Several close calls follow each other; the visibility test makes the
							// later ones no-ops once the form is gone.
							try
								{
								if ( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible )
								SplashScreenManager.CloseForm();
								}
							catch
								{
								}
							}
						else
							{
							MessageBox.Show( $"Montowanie nieudane: {blad}", "Błąd Nexo", MessageBoxButtons.OK, MessageBoxIcon.Error );
							if ( ZwrocAbort != null ) ZwrocAbort.Invoke( sender, e );
							}
						try
							{
							if ( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible )
							SplashScreenManager.CloseForm();
							}
						catch
							{
							}
						}

					// Reached with no ERP branch taken; reports the missing ERP and raises
					// ZwrocAbort.
					if ( Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT && Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.Nexo )
						{
						MessageBox.Show( "Brak ERP", "Brak ERP", MessageBoxButtons.OK, MessageBoxIcon.Error );
						if ( ZwrocAbort != null ) ZwrocAbort.Invoke( sender, e );
						}
					}
				finally
					{
					// Releases the lock taken above for this assembly and user on success, failure
					// or early return.
					adBazaProdukcja.Encje.Blokada.ZdejmijBlokade( Program.BazaProdukcji,
																  Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.Encje.TypObiektu.Montaz, montazGT.Id,
																  Ustawienia.Handler.WybranyUżytkownik );
					}
				}
			}
		}
