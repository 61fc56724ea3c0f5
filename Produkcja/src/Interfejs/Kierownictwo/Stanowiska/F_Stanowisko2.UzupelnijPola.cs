/*
 * Fills the station edit form from the stanowisko field, choosing captions, candidate lists and
 * supervisor options by the station's Rola, then locking editors by the signed-in user's role.
 * Every person list is rebuilt the same way: clear it, add a "(wybierz)" placeholder at index 0,
 * append the current assignees with their selection, then append the candidates loaded from the
 * three databases held on Program that count as free. Whether a candidate counts as free is
 * decided per role from the stations that person already holds. Settings read from
 * Ustawienia.Handler switch on shift tabs, the hall display, multi-station foremen and the
 * optional worker editors. Every call ends with the remarks, the save button, the role lock and
 * PokazOsoby, in that order.
 */
#region using...
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using adBazaProdukcja.Encje;

using Produkcja.Properties;


using Ustawienia = Produkcja.UstawieniaProdukcja;

#endregion using...

namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
	#region F_Stanowisko2 : Form
	public partial class F_Stanowisko2 : Form
	{
		#region PolaPrywatne

		#endregion PolaPrywatne

		#region PolaPubliczne
		#endregion PolaPubliczne
		#region Indeksatory
		#endregion Indeksatory

		#region WlasciwosciPubliczne

		#endregion WlasciwosciPubliczne
		#region Eventy

		#endregion Eventy
		#region KontrukcjaDestrukcja

		#endregion KontrukcjaDestrukcja
		#region MetodyStatyczne

		#endregion MetodyStatyczne
		#region MetodyPrywatne
               /// <summary>
               /// Fills the form from the current stanowisko. With tylkoPracownicy set, only the
               /// worker lists are rebuilt: the common fields are skipped, and the manager and
               /// foreman branches break at once. In that mode the Pracownik branch still rebuilds
               /// its lists and the supervisor list, and the shared tail still runs.
               /// </summary>
               void UzupelnijPola(bool tylkoPracownicy = false)
               {
                    // The default false value also refreshes the active, team and name editors; a
                    // worker-only refresh leaves whatever these editors already hold.
                    if (!tylkoPracownicy)
                    {
                         // The active state is copied as-is, but the assignee blocks below read
                         // stanowisko.Aktywne directly, so toggling this box does not change which
                         // current assignees are listed until the form is filled again.
                         f_aktywne.Value = stanowisko.Aktywne;

                         #region Zespol
                         // The value is set while the editor is disabled so that loading can be
                         // told apart from a user toggle.
                         f_zespol.Enabled = false;
                         // Only the shared mode turns the box on; NONE and any other mode leave it
                         // off.
                         f_zespol.Value = (stanowisko.Tryb == TrybStanowiska.Wspoldzielone) ? true : false;
                         // The editor is re-enabled straight after, so the user can toggle it
                         // again.
                         f_zespol.Enabled = true;
                         #endregion Zespol

                         // The station's Nazwa is shown in the symbol field.
                         f_symbol.Value = stanowisko.Nazwa;
                    }

                    // A role other than the three handled below matches no case, so such a station
                    // gets only the common fields and the shared tail after the switch.
                    switch (stanowisko.Rola)
                    {
                    case Rola.Kierownik:
                              // In a worker-only refresh the whole manager branch is skipped, so
                              // its five lists keep their previous items and selection.
                              if (tylkoPracownicy) break;
                              #region Kierownik
                              #region Texty
                              // The title, header, icon and all five slot captions are set
                              // together so the form uses manager wording throughout.
                              this.Text = "Stanowisko Kierownika";
                              f_naglowek.Text = "Dane stanowiska Kierownika";
                              f_ikona.Image = Properties.Resources.administrator2;
                              f_osoba.Caption = "Przydzielony Kierownik:";
                              f_osoba2.Caption = "Przydzielony Kierownik 2.:";
                              f_osoba3.Caption = "Przydzielony Kierownik 3.:";
                              f_osoba4.Caption = "Przydzielony Kierownik 4.:";
                              f_osoba5.Caption = "Przydzielony Kierownik 5.:";
                              #endregion Texty
                              #region Przydzial
                              #region f_osoba
                              // Each list starts with the "(wybierz)" placeholder at index 0, so
                              // the added users start at index 1.
                              f_osoba.ValueControl.Items.Clear();
                              f_osoba.ValueControl.Items.Add("(wybierz)");
                              // Selecting index 0 here means a slot with no current assignee ends
                              // up showing the placeholder.
                              f_osoba.ValueControl.SelectedIndex = 0;

                              #region f_osoba2
                              // Slots 2 to 5 repeat the same reset, so all five lists start from
                              // one identical placeholder.
                              f_osoba2.ValueControl.Items.Clear();
                              f_osoba2.ValueControl.Items.Add("(wybierz)");
                              f_osoba2.ValueControl.SelectedIndex = 0;
                              #endregion f_osoba2

                              #region f_osoba3
                              f_osoba3.ValueControl.Items.Clear();
                              f_osoba3.ValueControl.Items.Add("(wybierz)");
                              f_osoba3.ValueControl.SelectedIndex = 0;
                              #endregion f_osoba3

                              #region f_osoba4
                              f_osoba4.ValueControl.Items.Clear();
                              f_osoba4.ValueControl.Items.Add("(wybierz)");
                              f_osoba4.ValueControl.SelectedIndex = 0;
                              #endregion f_osoba4

                              #region f_osoba5
                              f_osoba5.ValueControl.Items.Clear();
                              f_osoba5.ValueControl.Items.Add("(wybierz)");
                              f_osoba5.ValueControl.SelectedIndex = 0;
                              #endregion f_osoba5

                              Uzytkownik[] us;
                              // The whole list build, current assignees included, sits inside this
                              // load. When it returns false, all five lists keep only the
                              // placeholder and no slot shows its current manager.
                              if (Uzytkownik.Wczytaj_WgRoli(out us, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Rola.Kierownik))
                              {                    
                                   #region Obecne aktywne Stanowisko i EdytujPlan
                                   // Current assignees are shown only for a saved station that is
                                   // still active. A new or inactive station offers only free
                                   // users.
                                   if (stanowisko.Id != 0 && stanowisko.Aktywne)
                                   {
                                        // The five assignees are handled in slot order, and that
                                        // order matters: a slot's own user is appended to its list
                                        // before the users of later slots, which keeps Count - 1
                                        // pointing at that user.
                                        if (stanowisko.Użytkownik != null)
                                        {
                                             // Slot 1 is always the first list to receive an
                                             // assignee, so when Użytkownik is set it lands at
                                             // index 1, right after the placeholder.
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik);
                                             // The selected index relies on the add order: the
                                             // placeholder is at 0, then Użytkownik, Użytkownik2
                                             // and so on, each appended to its own list first.
                                             // Each slot selects the last item of its own list,
                                             // which is the user just appended to it.
                                             f_osoba.ValueControl.SelectedIndex = 1;
                                             // The slot-1 user is also appended, unselected, to
                                             // slots 2 to 5, so every slot can offer them.
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik);
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik);
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik);
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik);
                                        }
                                        if (stanowisko.Użytkownik2 != null)
                                        {
                                             // Example: with Użytkownik and Użytkownik2 both set,
                                             // this list holds the placeholder, Użytkownik and
                                             // Użytkownik2, so Count - 1 is 2. With Użytkownik
                                             // null it holds the placeholder and Użytkownik2, and
                                             // Count - 1 is 1.
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                             f_osoba2.ValueControl.SelectedIndex = f_osoba2.ValueControl.Items.Count - 1;
                                             // Użytkownik2 is appended to slot 1 after Użytkownik,
                                             // so the index 1 selection already made in slot 1 is
                                             // not disturbed.
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                        }
                                        if (stanowisko.Użytkownik3 != null)
                                        {
                                             // Example: with the first three users all set, slot 3
                                             // holds the placeholder, Użytkownik, Użytkownik2 and
                                             // Użytkownik3, and selects index 3.
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                             f_osoba3.ValueControl.SelectedIndex = f_osoba3.ValueControl.Items.Count - 1;
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                        }
                                        if (stanowisko.Użytkownik4 != null)
                                        {
                                             // Slot 4 follows the same rule; its own user is
                                             // appended before Użytkownik5 can reach its list.
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                             f_osoba4.ValueControl.SelectedIndex = f_osoba4.ValueControl.Items.Count - 1;
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                        }
                                        if (stanowisko.Użytkownik5 != null)
                                        {
                                             // Slot 5 is handled last, so its list already holds
                                             // the placeholder plus whichever users of slots 1 to
                                             // 4 are set, and Użytkownik5 goes at the end.
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                             f_osoba5.ValueControl.SelectedIndex = f_osoba5.ValueControl.Items.Count - 1;
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                        }
                                   } 
                                   #endregion Obecne aktywne Stanowisko i EdytujPlan

                                   // sts is overwritten by every lookup in the loop below.
                                   Stanowisko[] sts; 
                                   // Candidates are sorted by their display text, but they come
                                   // after the current assignees, so the lists as a whole are not
                                   // sorted.
                                   foreach (Uzytkownik bb in us.OrderBy(x => x.ToString()))
                                   {
                                        // For managers, only users with no station at all are
                                        // offered. A load failure also leaves the user out.
                                        if (Stanowisko.Wczytaj_WgIdUzytkownika(out sts, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, bb.Id) && sts.Count() == 0)
                                        {
                                             // A free manager is added to all five lists, so every
                                             // slot draws from one shared pool.
                                             f_osoba.ValueControl.Items.Add(bb); f_osoba2.ValueControl.Items.Add(bb); f_osoba3.ValueControl.Items.Add(bb); f_osoba4.ValueControl.Items.Add(bb); f_osoba5.ValueControl.Items.Add(bb);
                                        }
                                   }
                              } 
                              #endregion f_osoba

                              // A manager station has no supervisor, so that field is hidden.
                              f_nadzorca.Visible = false;
                              #endregion Przydzial
                              // Leaving the case goes straight to the remarks and button tail; the
                              // hall, Koszykowa and shift editors are not touched for managers.
                              break; 
                              #endregion Kierownik
                         case Rola.Brygadzista: 
                              // As with managers, a worker-only refresh skips all of this and
                              // keeps the foreman lists as they were.
                              if (tylkoPracownicy) break;
                              #region Brygadzista
                              #region Texty
                              // The foreman wording, including the supervisor caption that points
                              // at a manager, is set before the lists are built.
                              this.Text = "Stanowisko Brygadzisty";
                              f_naglowek.Text = "Dane stanowiska Brygadzisty"; // Stanowisko Brygadzisty
                              f_ikona.Image = Properties.Resources.guest;
                              f_osoba.Caption = "Przydzielony Brygadzista:";
                              f_osoba2.Caption = "Przydzielony Brygadzista 2.:";
                              f_osoba3.Caption = "Przydzielony Brygadzista 3.:";
                              f_osoba4.Caption = "Przydzielony Brygadzista 4.:";
                              f_osoba5.Caption = "Przydzielony Brygadzista 5.:";
                              f_nadzorca.Caption = "Podlega Kierownikowi:";
                              // Missing input, work or output warehouses are shown as "-". The
                              // hall and its location are read without a null check.
                              f_hala.Value = $"{stanowisko.Hala.Lokalizacja.Symbol} \\ {stanowisko.Hala.Symbol} - ({stanowisko.Hala.MagazynWejscia?.Symbol ?? "-"})->({stanowisko.Hala.MagazynWProdukcji?.Symbol ?? "-"})->({stanowisko.Hala.MagazynWyjscia?.Symbol ?? "-"})";
                              // Koszykowa is copied as-is; only the foreman branch fills this
                              // editor.
                              f_koszykowa.Value = stanowisko.Koszykowa;

                              // The hall is shown only when production is organised by halls.
                              if (Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami) f_hala.Visible = true;
                              #endregion Texty
                              #region Przydzial
                              #region f_osoba
                              // The five foreman lists are reset exactly like the manager lists,
                              // each to a lone placeholder at index 0.
                              f_osoba.ValueControl.Items.Clear();
                              f_osoba.ValueControl.Items.Add("(wybierz)");
                              f_osoba.ValueControl.SelectedIndex = 0;

                              #region f_osoba2
                              f_osoba2.ValueControl.Items.Clear();
                              f_osoba2.ValueControl.Items.Add("(wybierz)");
                              f_osoba2.ValueControl.SelectedIndex = 0;
                              #endregion f_osoba2

                              #region f_osoba3
                              f_osoba3.ValueControl.Items.Clear();
                              f_osoba3.ValueControl.Items.Add("(wybierz)");
                              f_osoba3.ValueControl.SelectedIndex = 0;
                              #endregion f_osoba3

                              #region f_osoba4
                              f_osoba4.ValueControl.Items.Clear();
                              f_osoba4.ValueControl.Items.Add("(wybierz)");
                              f_osoba4.ValueControl.SelectedIndex = 0;
                              #endregion f_osoba4

                              #region f_osoba5
                              f_osoba5.ValueControl.Items.Clear();
                              f_osoba5.ValueControl.Items.Add("(wybierz)");
                              f_osoba5.ValueControl.SelectedIndex = 0;
                              #endregion f_osoba5

                              Uzytkownik[] vs;
                              // If the foreman load fails, the lists keep only their placeholders
                              // and no current foreman is shown.
                              if (Uzytkownik.Wczytaj_WgRoli(out vs, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Rola.Brygadzista))
                              {
                                   #region Obecne aktywne Stanowisko i EdytujPlan
                                   // Current foremen are appended in slot order, with the same
                                   // index rules as in the manager branch.
                                   if (stanowisko.Id != 0 && stanowisko.Aktywne)
                                   {
                                        if (stanowisko.Użytkownik != null)
                                        {
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik);
                                             // Index 1 is the first item after the placeholder,
                                             // and Użytkownik is always the first assignee
                                             // appended to slot 1.
                                             f_osoba.ValueControl.SelectedIndex = 1;
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik);
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik);
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik);
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik);
                                        }
                                        if (stanowisko.Użytkownik2 != null)
                                        {
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                             // Count - 1 selects the user just appended, whichever
                                             // earlier slots were filled.
                                             f_osoba2.ValueControl.SelectedIndex = f_osoba2.ValueControl.Items.Count - 1;
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik2);
                                        }
                                        if (stanowisko.Użytkownik3 != null)
                                        {
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                             f_osoba3.ValueControl.SelectedIndex = f_osoba3.ValueControl.Items.Count - 1;
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik3);
                                        }
                                        if (stanowisko.Użytkownik4 != null)
                                        {
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                             f_osoba4.ValueControl.SelectedIndex = f_osoba4.ValueControl.Items.Count - 1;
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik4);
                                        }
                                        if (stanowisko.Użytkownik5 != null)
                                        {
                                             f_osoba5.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                             f_osoba5.ValueControl.SelectedIndex = f_osoba5.ValueControl.Items.Count - 1;
                                             f_osoba.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                             f_osoba2.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                             f_osoba3.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                             f_osoba4.ValueControl.Items.Add(stanowisko.Użytkownik5);
                                        }
                                   } 
                                   #endregion Obecne aktywne Stanowisko i EdytujPlan

                                   // ss is shared by both lookups inside the loop below and
                                   // overwritten by each of them.
                                   Stanowisko[] ss;
                                   #region foreach StanyStanowsk
                                   // Users already on this station are skipped because they were
                                   // added above with their selection. Only the remaining foremen
                                   // are checked against their other stations.
                                   foreach (Uzytkownik bb in vs.Where(b => !stanowisko.Uzytkownicy.Select(u => u.Id).Contains(b.Id)).OrderBy(x => x.ToString()))
                                   {
                                        // A foreman with no station is always offered.
                                        if (Stanowisko.Wczytaj_WgIdUzytkownika(out ss, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, bb.Id) && ss.Count() == 0)
                                        {
                                             // A foreman with no station joins all five lists, as
                                             // in the manager branch.
                                             f_osoba.ValueControl.Items.Add(bb); f_osoba2.ValueControl.Items.Add(bb); f_osoba3.ValueControl.Items.Add(bb); f_osoba4.ValueControl.Items.Add(bb); f_osoba5.ValueControl.Items.Add(bb);
                                        } 
                                        else
                                        {
                                             // Reached when the user already holds some station.
                                             // With the multi-station setting on, a foreman may
                                             // still be offered, but only when this station has a
                                             // parent.
                                             if (Ustawienia.Handler.ParametryKadr.BrygadzistaNaWieluStanowiskach)
                                             {
                                                  // With Ojciec_Id at 0, a foreman who already holds
                                                  // any station is never offered, even when the
                                                  // multi-station setting is on.
                                                  if (stanowisko.Ojciec_Id != 0)
                                                  {
                                                       // The foreman is offered only if every station they
                                                       // already hold has the same parent as this one.
                                                       // Example: a foreman whose stations all sit under
                                                       // parent 7 is offered for another station under 7.
                                                       // If even one of their stations sits under parent 8,
                                                       // they are not offered.
                                                       if (Stanowisko.Wczytaj_WgIdUzytkownika(out ss, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, bb.Id) && ss.Count(s => s.Ojciec_Id != stanowisko.Ojciec_Id) == 0)
                                                       {
                                                            // A foreman who passes the parent check is added to
                                                            // every slot, the same as a free one.
                                                            f_osoba.ValueControl.Items.Add(bb); 
                                                            f_osoba2.ValueControl.Items.Add(bb); 
                                                            f_osoba3.ValueControl.Items.Add(bb); 
                                                            f_osoba4.ValueControl.Items.Add(bb); 
                                                            f_osoba5.ValueControl.Items.Add(bb);
                                                       }
                                                  }
                                             }
                                        }
                                   }
                                   #endregion foreach StanyStanowsk
                              } 
                              #endregion f_osoba

                              #region f_nadzorca
                              // On a new station the supervisor can be chosen. An administrator
                              // sees every manager station. A manager gets their own first station
                              // fixed and read-only.
                              if (stanowisko.Id == 0)
                              {
                                   // The supervisor list is rebuilt only for a new station. Each
                                   // of its items wraps a station together with that station's
                                   // ToStringAll text.
                                   f_nadzorca.ValueControl.Items.Clear();
                                   f_nadzorca.ValueControl.Items.Add("(wybierz)");
                                   // Index 0 leaves the placeholder selected, so an administrator
                                   // has to pick a manager station.
                                   f_nadzorca.ValueControl.SelectedIndex = 0;
                                   // Szef and Serwisant are the only roles that get the full list.
                                   // Any other role except Kierownik ends up with only the
                                   // placeholder.
                                   if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Serwisant)
                                   {
                                        Stanowisko[] nz;
                                        if (Stanowisko.Wczytaj_Wszystkie(out nz, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                                        {
                                             // Only manager stations are listed, sorted by their
                                             // display text.
                                             foreach (Stanowisko b in nz.Where(s => s.Rola == Rola.Kierownik).OrderBy(x => x.ToString()))
                                             {
                                                  f_nadzorca.ValueControl.Items.Add(new adWspolne.ItemObject<Stanowisko>(b, b.ToStringAll()));
                                             }
                                        }
                                   }
                                   // A manager without any station of their own skips this block
                                   // and is left with only the placeholder, still editable.
                                   if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() > 0)
                                   {
                                        // The index [0] is used only when the manager has at least
                                        // one station of their own.
                                        f_nadzorca.ValueControl.Items.Add(new adWspolne.ItemObject<Stanowisko>(Ustawienia.Handler.WybranyUzytkownikStanowisko[0], Ustawienia.Handler.WybranyUzytkownikStanowisko[0].ToStringAll()));
                                        // Index 1 is the manager's first station, directly after
                                        // the placeholder.
                                        f_nadzorca.ValueControl.SelectedIndex = 1;
                                        // ReadOnly stops the manager from picking a different
                                        // supervisor.
                                        f_nadzorca.ReadOnly = true;
                                   }
                              }
                              else
                              {
                                   // On an existing station the parent is shown as the only item
                                   // and cannot be changed.
                                   f_nadzorca.ValueControl.Items.Clear();
                                   // The parent is wrapped in the same item type as the
                                   // new-station list. It is the only entry, so index 0 selects
                                   // it.
                                   f_nadzorca.ValueControl.Items.Add(new adWspolne.ItemObject<Stanowisko>(stanowisko.Ojciec, stanowisko.Ojciec.ToStringAll()));
                                   f_nadzorca.ValueControl.SelectedIndex = 0;
                                   f_nadzorca.ReadOnly = true;
                              }
                              #endregion f_nadzorca

                              #endregion Przydzial
                              // Leaving the foreman case skips the fact-registration and task-mode
                              // editors, which only the worker branch fills.
                              break; 
                              #endregion Brygadzista
                         // The worker branch has no early break, so a worker-only refresh still
                         // rebuilds everything below except the guarded captions.
                         case Rola.Pracownik:
                              #region Pracownik
                              #region Texty
                              if (!tylkoPracownicy)
                              {
                                   // The captions are set only on a full fill; a worker-only
                                   // refresh keeps the ones already shown.
                                   this.Text = "Stanowisko Pracownika";
                                   f_naglowek.Text = "Dane stanowiska Pracownika"; // Stanowisko Pracownika
                                   f_ikona.Image = Properties.Resources.worker;
                                   f_osoba.Caption = "Przydzielony Pracownik:";
                                   f_nadzorca.Caption = "Podlega Brygadziście:";
                              }
                              #endregion Texty
                              // Per-shift assignment applies only to single-person stations when
                              // shifts are enabled. In that case the single person field is hidden
                              // and four shift tabs are used instead.
                              if (Ustawienia.Handler.ParametryOgolne.Zmianowki && stanowisko.Tryb == TrybStanowiska.NONE)
                              {
                                   // In this mode the tab control takes the place of the single
                                   // person field.
                                   xtraTabControl1.Visible = true;
                                   // Zmiany is read at indexes 0 to 3 no matter what IloscZmian
                                   // is, so the shift list must always hold four entries.
                                   xtraTabPage1.Text = $"Zmiana 1.: {Ustawienia.Handler.ParametryOgolne.Zmiany[0].Nazwa} ({Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzOd.HHmm()}-{Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzDo.HHmm()})";
                                   // Tabs 2 to 4 get their titles the same way, including those
                                   // hidden just below.
                                   xtraTabPage2.Text = $"Zmiana 2.: {Ustawienia.Handler.ParametryOgolne.Zmiany[1].Nazwa} ({Ustawienia.Handler.ParametryOgolne.Zmiany[1].GodzOd.HHmm()}-{Ustawienia.Handler.ParametryOgolne.Zmiany[1].GodzDo.HHmm()})";
                                   xtraTabPage3.Text = $"Zmiana 3.: {Ustawienia.Handler.ParametryOgolne.Zmiany[2].Nazwa} ({Ustawienia.Handler.ParametryOgolne.Zmiany[2].GodzOd.HHmm()}-{Ustawienia.Handler.ParametryOgolne.Zmiany[2].GodzDo.HHmm()})";
                                   xtraTabPage4.Text = $"Zmiana 4.: {Ustawienia.Handler.ParametryOgolne.Zmiany[3].Nazwa} ({Ustawienia.Handler.ParametryOgolne.Zmiany[3].GodzOd.HHmm()}-{Ustawienia.Handler.ParametryOgolne.Zmiany[3].GodzDo.HHmm()})";
                                   // Surplus tabs are both hidden and disabled. Example: with
                                   // IloscZmian = 2, tabs 3 and 4 are removed and only shifts 1
                                   // and 2 remain.
                                   if (Ustawienia.Handler.ParametryOgolne.IloscZmian < 4) xtraTabPage4.PageVisible = false;
                                   if (Ustawienia.Handler.ParametryOgolne.IloscZmian < 4) xtraTabPage4.PageEnabled = false;
                                   if (Ustawienia.Handler.ParametryOgolne.IloscZmian < 3) xtraTabPage3.PageVisible = false;
                                   if (Ustawienia.Handler.ParametryOgolne.IloscZmian < 3) xtraTabPage3.PageEnabled = false;
                                   // No rule hides tab 1, so with IloscZmian at 1 or below only
                                   // the first shift tab remains.
                                   if (Ustawienia.Handler.ParametryOgolne.IloscZmian < 2) xtraTabPage2.PageVisible = false;
                                   if (Ustawienia.Handler.ParametryOgolne.IloscZmian < 2) xtraTabPage2.PageEnabled = false;
                                   // f_osoba is hidden here and shown again in the other branch,
                                   // so repeat calls switch correctly when the station's mode
                                   // changes.
                                   f_osoba.Visible = false;
                                   // panel2 takes the table's background colour while the shift
                                   // tabs are shown.
                                   panel2.BackColor = tableLayoutPanel1.BackColor;
                                   #region Przydzial
                                   Pracownik[] ps;
                                   // The four shift lists are cleared inside this block, so if the
                                   // employee load fails they keep whatever they held before this
                                   // call.
                                   if (Pracownik.Wczytaj_Wszystkie(out ps, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                                   {
                                        // sor is shared by all four shift loops and overwritten by
                                        // each lookup.
                                        Stanowisko[] sor = null;

                                        #region f_osoba10
                                        f_pracownik10.ValueControl.Items.Clear();
                                        f_pracownik10.ValueControl.Items.Add("(wybierz)");
                                        // Index 0 keeps the placeholder selected when the shift
                                        // has no current worker.
                                        f_pracownik10.ValueControl.SelectedIndex = 0;
                                        // The current shift worker is shown only on a saved,
                                        // active station, and is then selected at index 1.
                                        if (stanowisko.Id != 0 && stanowisko.Aktywne && stanowisko.Pracownik10 != null)
                                        {
                                             // The current worker is wrapped with ToStringZUwaga
                                             // text, like every candidate added below.
                                             f_pracownik10.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(stanowisko.Pracownik10, stanowisko.Pracownik10.ToStringZUwaga()));
                                             f_pracownik10.ValueControl.SelectedIndex = 1;
                                        }
                                         // Inactive employees are left out and the rest are sorted
                                         // by display text. Each shift loop repeats this filter
                                         // and one station lookup per employee, so one fill runs
                                         // four lookups for each active employee.
                                         foreach (Pracownik b in ps.Where(p => p.Aktywny).OrderBy(x => x.ToString()))
                                        {
                                             // An employee is offered only if they hold no
                                             // station, or if their first station is this one. The
                                             // sor array is reused by ref across every call in the
                                             // loop.
                                             if (Stanowisko.Wczytaj_WgIdPracownika(out sor, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, b.Id) && (sor.Count() == 0 || sor[0].Id == stanowisko.Id))
                                             {
                                                  // The current assignee was already added at index 1,
                                                  // so they are skipped here to avoid listing them
                                                  // twice.
                                                  if (b.Id != stanowisko.Pracownik10_Id)
                                                  {
                                                       // Example: an employee whose stations load as [this,
                                                       // other] is offered, because the first one is this
                                                       // station. One whose stations load as [other, this]
                                                       // is not offered, and a failed lookup also leaves
                                                       // the employee out.
                                                       f_pracownik10.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(b, b.ToStringZUwaga()));
                                                  }
                                             }
                                        }
                                        #endregion  f_osoba10

                                        #region f_osoba20
                                        // Shift 2 repeats the shift 1 build, keyed on Pracownik20
                                        // and Pracownik20_Id.
                                        f_pracownik20.ValueControl.Items.Clear();
                                        f_pracownik20.ValueControl.Items.Add("(wybierz)");
                                        f_pracownik20.ValueControl.SelectedIndex = 0;
                                        if (stanowisko.Id != 0 && stanowisko.Aktywne && stanowisko.Pracownik20 != null)
                                        {
                                             f_pracownik20.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(stanowisko.Pracownik20, stanowisko.Pracownik20.ToStringZUwaga()));
                                             f_pracownik20.ValueControl.SelectedIndex = 1;
                                        }
                                         foreach (Pracownik b in ps.Where(p => p.Aktywny).OrderBy(x => x.ToString()))
                                        {
                                             if (Stanowisko.Wczytaj_WgIdPracownika(out sor, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, b.Id) && (sor.Count() == 0 || sor[0].Id == stanowisko.Id))
                                             {
                                                  // The skip compares ids, so the current shift-2
                                                  // worker is listed once even when they also pass the
                                                  // filter.
                                                  if (b.Id != stanowisko.Pracownik20_Id)
                                                  {
                                                       f_pracownik20.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(b, b.ToStringZUwaga()));
                                                  }
                                             }
                                        }
                                        #endregion  f_osoba20

                                        #region f_osoba30
                                        // Shift 3 follows the same steps with Pracownik30 and
                                        // Pracownik30_Id.
                                        f_pracownik30.ValueControl.Items.Clear();
                                        f_pracownik30.ValueControl.Items.Add("(wybierz)");
                                        f_pracownik30.ValueControl.SelectedIndex = 0;
                                        if (stanowisko.Id != 0 && stanowisko.Aktywne && stanowisko.Pracownik30 != null)
                                        {
                                             f_pracownik30.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(stanowisko.Pracownik30, stanowisko.Pracownik30.ToStringZUwaga()));
                                             f_pracownik30.ValueControl.SelectedIndex = 1;
                                        }
                                         foreach (Pracownik b in ps.Where(p => p.Aktywny).OrderBy(x => x.ToString()))
                                        {
                                             if (Stanowisko.Wczytaj_WgIdPracownika(out sor, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, b.Id) && (sor.Count() == 0 || sor[0].Id == stanowisko.Id))
                                             {
                                                  if (b.Id != stanowisko.Pracownik30_Id)
                                                  {
                                                       f_pracownik30.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(b, b.ToStringZUwaga()));
                                                  }
                                             }
                                        }
                                        #endregion  f_osoba30

                                        #region f_osoba40
                                        // Shift 4 follows the same steps with Pracownik40. It is
                                        // filled even when IloscZmian hides its tab.
                                        f_pracownik40.ValueControl.Items.Clear();
                                        f_pracownik40.ValueControl.Items.Add("(wybierz)");
                                        f_pracownik40.ValueControl.SelectedIndex = 0;
                                        if (stanowisko.Id != 0 && stanowisko.Aktywne && stanowisko.Pracownik40 != null)
                                        {
                                             f_pracownik40.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(stanowisko.Pracownik40, stanowisko.Pracownik40.ToStringZUwaga()));
                                             f_pracownik40.ValueControl.SelectedIndex = 1;
                                        }
                                         foreach (Pracownik b in ps.Where(p => p.Aktywny).OrderBy(x => x.ToString()))
                                        {
                                             if (Stanowisko.Wczytaj_WgIdPracownika(out sor, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, b.Id) && (sor.Count() == 0 || sor[0].Id == stanowisko.Id))
                                             {
                                                  if (b.Id != stanowisko.Pracownik40_Id)
                                                  {
                                                       f_pracownik40.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(b, b.ToStringZUwaga()));
                                                  }
                                             }
                                        }
                                        #endregion  f_osoba40
                                   }
                                   #endregion Przydzial
                              }
                              else
                              {
                                   // The single field is shown and the tabs are hidden for team
                                   // stations, or whenever shifts are off.
                                   f_osoba.Visible = true;
                                   xtraTabControl1.Visible = false;
                                   #region Przydzial
                                   #region f_osoba
                                   // Unlike the shift lists, f_osoba is cleared before the load,
                                   // so a failed load leaves only the placeholder in it.
                                   f_osoba.ValueControl.Items.Clear();
                                   f_osoba.ValueControl.Items.Add("(wybierz)");
                                   f_osoba.ValueControl.SelectedIndex = 0;

                                   // On team stations the same field holds a team rather than a
                                   // person.
                                   if (stanowisko.Tryb == TrybStanowiska.NONE) f_osoba.Caption = "Przydzielony Pracownik:";
                                   else f_osoba.Caption = "Przydzielony Zespół:";

                                   Pracownik[] pr;
                                   // Employees are loaded once here and filtered by mode and
                                   // activity below.
                                   if (Pracownik.Wczytaj_Wszystkie(out pr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                                   {
                                        // sor holds one candidate's stations at a time and is
                                        // overwritten for each candidate.
                                        Stanowisko[] sor = null;

                                        #region Obecne aktywne Stanowisko
                                        // Only a saved, active station with a Pracownik shows that
                                        // worker, selected at index 1.
                                        if (stanowisko.Id != 0 && stanowisko.Aktywne && stanowisko.Pracownik != null)
                                        {
                                             f_osoba.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(stanowisko.Pracownik, stanowisko.Pracownik.ToStringZUwaga()));
                                             // Candidates below are judged by all of their
                                             // stations. Example: one whose stations load as
                                             // [this, other] is left out here, although the shift
                                             // rule would offer them. Because && binds before ||,
                                             // a Tryb other than NONE or Wspoldzielone matches no
                                             // one, which leaves only the placeholder and the
                                             // current worker.
                                             f_osoba.ValueControl.SelectedIndex = 1;
                                        }
                                        #endregion Obecne aktywne Stanowisko

                                        // Single-person stations list only regular workers, and
                                        // team stations list only team entries. Inactive employees
                                        // are never offered.
                                        foreach (Pracownik b in pr.Where(p => p.Aktywny && (stanowisko.Tryb == TrybStanowiska.NONE && p.Rodzaj == RodzajPracownika.Normalny || stanowisko.Tryb == TrybStanowiska.Wspoldzielone && p.Rodzaj == RodzajPracownika.ZespolWspoldzielony)).OrderBy(x => x.ToString()))
                                        {
                                             // Here any station other than this one excludes the
                                             // employee, so an employee held only by the edited
                                             // station stays available. The current Pracownik is
                                             // skipped because they were added above.
                                             if ((stanowisko.Pracownik == null || b.Id != stanowisko.Pracownik.Id) && Stanowisko.Wczytaj_WgIdPracownika(out sor, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, b.Id) && sor.Count(s => s.Id != stanowisko.Id) == 0) 
                                                  f_osoba.ValueControl.Items.Add(new adKontrolki.Item<Pracownik>(b, b.ToStringZUwaga())); 
                                        }
                                   } 
                                   #endregion f_osoba
                                   #endregion Przydzial
                              }

                              #region f_nadzorca
                              // On a new worker station, administrators see every foreman station.
                              // A manager sees only foreman stations under one of their own
                              // stations.
                              if (stanowisko.Id == 0)
                              {
                                   // For a new worker station the list restarts from the
                                   // placeholder, and which stations follow it depends on the
                                   // signed-in role.
                                   f_nadzorca.ValueControl.Items.Clear();
                                   f_nadzorca.ValueControl.Items.Add("(wybierz)");
                                   // Each role block sets its own selection. A role that matches
                                   // none of the three blocks keeps only the placeholder, and no
                                   // index is set for it here.
                                   if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Serwisant)
                                   {
                                        f_nadzorca.ValueControl.SelectedIndex = 0;
                                        Stanowisko[] nz;
                                        if (Stanowisko.Wczytaj_Wszystkie(out nz, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                                        {
                                             // Only foreman stations are candidates, sorted by
                                             // display text.
                                             foreach (Stanowisko b in nz.Where(s => s.Rola == Rola.Brygadzista).OrderBy(x => x.ToString()))
                                             {
                                                  f_nadzorca.ValueControl.Items.Add(new adWspolne.ItemObject<Stanowisko>(b, b.ToStringAll()));
                                             }
                                        }
                                   }
                                   // A manager loads every station too, but keeps only the foreman
                                   // stations whose Ojciec_Id passes WybranyUzytkownikStanowiska.
                                   if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik)
                                   {
                                        f_nadzorca.ValueControl.SelectedIndex = 0;
                                        Stanowisko[] nz;
                                        if (Stanowisko.Wczytaj_Wszystkie(out nz, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                                        {
                                             foreach (Stanowisko b in nz.Where(s => s.Rola == Rola.Brygadzista && Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Ojciec_Id)).OrderBy(x => x.ToString()))
                                             {
                                                  f_nadzorca.ValueControl.Items.Add(new adWspolne.ItemObject<Stanowisko>(b, b.ToStringAll()));
                                             }
                                        }
                                   }
                                   if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista)
                                   {
                                        // A foreman with exactly one station gets it fixed and
                                        // read-only. A foreman with several stations gets them all
                                        // listed, with the first preselected and still changeable.
                                        if (Ustawienia.Handler.WybranyUzytkownikStanowisko.Count() == 1)
                                        {

                                            // Index 1 is the foreman's only station, right after
                                            // the placeholder.
                                            f_nadzorca.ValueControl.Items.Add(new adWspolne.ItemObject<Stanowisko>(Ustawienia.Handler.WybranyUzytkownikStanowisko[0], Ustawienia.Handler.WybranyUzytkownikStanowisko[0].ToStringAll()));
                                            f_nadzorca.ValueControl.SelectedIndex = 1;
                                            f_nadzorca.ReadOnly = true;
                                        }
                                        else
                                        {
                                            foreach (var ws in Ustawienia.Handler.WybranyUzytkownikStanowisko) f_nadzorca.ValueControl.Items.Add(new adWspolne.ItemObject<Stanowisko>(ws, ws.ToStringAll()));
                                            // Example: with three stations of their own the list
                                            // has four items and index 1 is chosen. With none, the
                                            // loop adds nothing and index 0 keeps the placeholder.
                                            f_nadzorca.ValueControl.SelectedIndex = f_nadzorca.ValueControl.Items.Count > 1 ? 1 : 0;
                                        }
                                   }
                              }
                              else
                              {
                                   // On an existing worker station the parent foreman station is
                                   // fixed, the same as for foremen.
                                   f_nadzorca.ValueControl.Items.Clear();
                                   // Ojciec is wrapped like the new-station items and selected at
                                   // index 0 as the only entry.
                                   f_nadzorca.ValueControl.Items.Add(new adWspolne.ItemObject<Stanowisko>(stanowisko.Ojciec, stanowisko.Ojciec.ToStringAll()));
                                   f_nadzorca.ValueControl.SelectedIndex = 0;
                                   f_nadzorca.ReadOnly = true;
                              }
                              #endregion f_nadzorca

                              // The fact-registration field is shown only when a reporting period
                              // is configured, but its items are filled either way.
                              if (Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc != UstawieniaProdukcja.OkresowoscZPc.Wylaczone) f_ZPcStanowiska.Visible = true;
                              // The editor is disabled while its items and selection are rebuilt
                              // and re-enabled afterwards. A handler that checks Enabled can then
                              // tell loading apart from a user choice.
                              f_ZPcStanowiska.Enabled = false;
                              // The six items are added in a fixed order so the enum cast below
                              // lands on the matching text. For example, a value of 3 selects "Bez
                              // ograniczeń".
                              f_ZPcStanowiska.ValueControl.Items.Clear();
                              f_ZPcStanowiska.ValueControl.Items.Add("(domyślnie)");
                              f_ZPcStanowiska.ValueControl.Items.Add("Brak dostępu");
                              f_ZPcStanowiska.ValueControl.Items.Add("Wymagane poświadczenie zawsze");
                              f_ZPcStanowiska.ValueControl.Items.Add("Bez ograniczeń");
                              f_ZPcStanowiska.ValueControl.Items.Add("Bez ograniczeń oraz za poświadczeniem na inne Stanowiska");
                              f_ZPcStanowiska.ValueControl.Items.Add("Bez ograniczeń oraz na inne Stanowiska");
                              // The station's enum value is used directly as the list index. The
                              // six items above must stay in the same order as the
                              // RejestracjaFaktow values, and a value past the last item cannot be
                              // selected.
                              f_ZPcStanowiska.ValueControl.SelectedIndex = (int)stanowisko.RejestracjaFaktow;
                              // Because the editor is re-enabled only after SelectedIndex is set,
                              // the selection change made while loading happens while it is still
                              // disabled.
                              f_ZPcStanowiska.Enabled = true;

                              // The task mode field is shown only when all assignment kinds are
                              // allowed, but it is filled either way.
                              if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie) f_trybZadan.Visible = true;
                              // Disabled during the rebuild for the same reason as the
                              // fact-registration editor above.
                              f_trybZadan.Enabled = false;
                              // These three items occupy indexes 0 to 2. For example, a TrybZadan
                              // value of 2 selects "Kolejkowe".
                              f_trybZadan.ValueControl.Items.Clear();
                              f_trybZadan.ValueControl.Items.Add("(dowolne)");
                              f_trybZadan.ValueControl.Items.Add("Akordowe");
                              f_trybZadan.ValueControl.Items.Add("Kolejkowe");
                              // The same rule applies here: the three items must match the
                              // TrybZadan values in order.
                              f_trybZadan.ValueControl.SelectedIndex = (int)stanowisko.TrybZadan;
                              // Re-enabled only after the selection is in place, for the same
                              // reason as the fact-registration editor.
                              f_trybZadan.Enabled = true;
                              // Worker stations are the only ones that reach the fact-registration
                              // and task-mode editors.
                              break; 
                              #endregion Pracownik
                    }

                    #region Uwagi
                    // Remarks are refreshed on every call, including worker-only refreshes.
                    f_uwagi.Value = stanowisko.Uwaga;
                    #endregion Uwagi

                    #region Przyciski
                    // Id 0 marks a station not yet saved, so the button adds instead of saving.
                    if (stanowisko.Id == 0)
                    {
                         // A new station gets the add caption and icon, and nothing is locked for
                         // it here, whatever the signed-in role.
                         f_zapisz.Text = "Dodaj stanowisko";
                         f_zapisz.Image = Properties.Resources.Add24;
                    }
                    else
                    {
                         f_zapisz.Text = "Zapisz zmiany";
                         // An existing station gets the save caption and icon before the role lock
                         // is checked.
                         f_zapisz.Image = Properties.Resources.save_icon;
                         // An existing station never lets its supervisor change.
                         f_nadzorca.ReadOnly = true;
                         // Editing an existing station is locked for a warehouse user, for a
                         // manager or foreman viewing a station of their own role, and for a
                         // foreman viewing a manager station. Locking means the fields become
                         // read-only and saving is disabled.
                         if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Analityk || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && stanowisko.Rola == Rola.Kierownik || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && stanowisko.Rola == Rola.Brygadzista || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && stanowisko.Rola == Rola.Kierownik)
                         {
                              // The checks group by && before ||, so each role pair is tested as
                              // one case. For example, a foreman opening a worker station matches
                              // none of them and keeps an editable form.
                              f_aktywne.ReadOnly = true;
                              f_symbol.ReadOnly = true;
                              f_osoba.ReadOnly = true;
                              f_osoba2.ReadOnly = true;
                              f_osoba3.ReadOnly = true;
                              f_osoba4.ReadOnly = true;
                              f_osoba5.ReadOnly = true;
                              f_nadzorca.ReadOnly = true;
                              f_uwagi.ReadOnly = true;
                              // Disabling the button blocks saving, together with the read-only
                              // editors above. Editors not listed here keep the state their role
                              // branch gave them.
                              f_zapisz.Enabled = false;
                         }
                    }
                    #endregion Przyciski

                    // Runs last, after every list and lock has been set.
                    PokazOsoby();
               }
		#endregion MetodyPrywatne
	}
	#endregion F_Stanowisko2 : Form
}
