/*
 * Lets a user grant and revoke four modules (Technolog, Magazynier, Handlowiec, Logistyk): the top
 * list holds active users, and each module has its own list of holders. Uzytkownicy_Przygotuj
 * fills every list and then disables groups by license and role. Add buttons read the selected
 * entry of the top list, and remove buttons read the selection of their own module list. Every
 * change is saved with Zapisz and followed by ZaladujListe, which rereads all users from the
 * database. The Magazynier list holds Item<Uzytkownik> wrappers while the others hold Uzytkownik
 * directly, so its handlers unwrap with Value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.Okna;


namespace Produkcja.Interfejs.Kierownictwo.Uzytkownicy
{
  public partial class Z_Modularze : UserControl
	{
		public Z_Modularze()
		{
			InitializeComponent();
		}

		#region Obługa uprawnień

		/// <summary>
		/// Loads all five lists, then disables controls in two passes: first by license, then by
		/// role. Neither pass re-enables anything, so a control turned off by the license check
		/// stays off whatever the role.
		/// </summary>
		public void Uzytkownicy_Przygotuj(Rola rola, Dictionary<RodzajModulu, Boolean> moduly)
		{
			String err;

			ZaladujListe(out err, RodzajModulu.NONE);
			ZaladujListe(out err, RodzajModulu.Technolog);
			ZaladujListe(out err, RodzajModulu.Magazynier);
			ZaladujListe(out err, RodzajModulu.Handlowiec);
			ZaladujListe(out err, RodzajModulu.Logistyk);

			// Outside the S0ProduktAdmin license kind, each group is disabled only when its
			// license flag is missing. The MRP_FunkcjaM flag controls both the Magazynier and
			// Logistyk groups. Under S0ProduktAdmin the else branch disables all four groups.
			if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != adLicencja.RodzajPosiadanejLicencji.S0ProduktAdmin)
			{
				if (!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.MRP_FunkcjaT])
				{
					f_grTechnolodzy.CaptionKolor = ZestawKolorow.Wyszarzony;
					f_grTechnolodzy.Enabled = false;
					f_dodajT.Enabled = false;
					f_zdejmijT.Enabled = false;
				}

				if (!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.MRP_FunkcjaM])
				{
					f_grMagazynierzy.CaptionKolor = ZestawKolorow.Wyszarzony;
					f_grMagazynierzy.Enabled = false;
					f_dodajM.Enabled = false;
					f_zdejmijM.Enabled = false;

					f_grLogistycy.CaptionKolor = ZestawKolorow.Wyszarzony;
					f_grLogistycy.Enabled = false;
					f_dodajL.Enabled = false;
					f_zdejmijL.Enabled = false;
				}

				if (!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.MRP_Handlowiec])
				{
					f_grHandlowcy.CaptionKolor = ZestawKolorow.Wyszarzony;
					f_grHandlowcy.Enabled = false;
					f_dodajH.Enabled = false;
					f_zdejmijH.Enabled = false;
				}
			}
			else // jesli dostęp do administratora programu
			{
				f_grTechnolodzy.CaptionKolor = ZestawKolorow.Wyszarzony;
				f_grTechnolodzy.Enabled = false;
				f_dodajT.Enabled = false;
				f_zdejmijT.Enabled = false;

				f_grMagazynierzy.CaptionKolor = ZestawKolorow.Wyszarzony;
				f_grMagazynierzy.Enabled = false;
				f_dodajM.Enabled = false;
				f_zdejmijM.Enabled = false;

				f_grLogistycy.CaptionKolor = ZestawKolorow.Wyszarzony;
				f_grLogistycy.Enabled = false;
				f_dodajL.Enabled = false;
				f_zdejmijL.Enabled = false;

				f_grHandlowcy.CaptionKolor = ZestawKolorow.Wyszarzony;
				f_grHandlowcy.Enabled = false;
				f_dodajH.Enabled = false;
				f_zdejmijH.Enabled = false;

			}

			// These roles lose only the add and remove buttons. The groups keep their
			// license-based enabled state, so holders stay visible but cannot be changed.
			switch (rola)
			{
				case Rola.Analityk:
				case Rola.BezRoli:
				case Rola.BezUprawnien:
					f_dodajT.Enabled = false;
					f_zdejmijT.Enabled = false;

					f_dodajM.Enabled = false;
					f_zdejmijM.Enabled = false;

					f_dodajL.Enabled = false;
					f_zdejmijL.Enabled = false;

					f_dodajH.Enabled = false;
					f_zdejmijH.Enabled = false;
					break;
			}

			// Only BezUprawnien also loses the edit button, so Analityk and BezRoli can still open
			// the warehouse-user editor.
			if (rola == Rola.BezUprawnien)
			{
        simpleButton5.Enabled = false;
      }
		}
		#endregion

		/// <summary>
		/// Warns and does nothing if the user already has the module. With Id 0, a fresh Pracownik
		/// record is built that carries over only IdSub from the passed user and has this single
		/// module. A known user instead gets the module appended to its list, is marked active and
		/// is saved.
		/// </summary>
		public void Uzytkownicy_DodajModul(Uzytkownik user, RodzajModulu modul)
		{
			if (!user.MaModul(modul))
			{
				// jeszcze mu nie dodany
				if (user.Id == 0)
				{
					// to pracownik który ma tylko dostępa na modul Set i nie ma jeszcze w bazie wpisu w tabeli Użytkownicy
					Uzytkownik newUser = new Uzytkownik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
					newUser.Id = 0;
					newUser.IdSub = user.IdSub;
					newUser.Rola = Rola.Pracownik;
					newUser.Aktywny = true;
					newUser.Moduly = new List<UzytkownikModuly>() { new UzytkownikModuly(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Modul = modul } };
					newUser.RFID = "";
					if (newUser.Zapisz(Program.BazaProdukcji, true))
					{
						String err;
						// The module list is reloaded only if the top list loaded; the other three
						// module lists are not refreshed on this path.
						if (ZaladujListe(out err, RodzajModulu.NONE))
						{
							ZaladujListe(out err, modul);
						}
					}
					else
					{
						MessageBox.Show("Błąd zmiany uprawnień dostępu użytkownika", "Zmiana uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					user.Moduly.Add(new UzytkownikModuly(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Modul = modul, Użytkownik = user });
					user.Aktywny = true;
					// Promotes BezRoli to Pracownik; any other role is left unchanged.
					if (user.Rola == Rola.BezRoli) user.Rola = Rola.Pracownik; // jesli nie jest zdefiniowany to dozwalamy mu na SET
					if (user.Zapisz(Program.BazaProdukcji, true))
					{
						String err;
						// Reloads every list, because any of them may show this user.
						ZaladujListe(out err, RodzajModulu.NONE);
						ZaladujListe(out err, RodzajModulu.Technolog);
						ZaladujListe(out err, RodzajModulu.Magazynier);
						ZaladujListe(out err, RodzajModulu.Logistyk);
						ZaladujListe(out err, RodzajModulu.Handlowiec);
					}
					else
					{
						MessageBox.Show("Błąd zmiany uprawnień użytkownika", "Zmiana uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				MessageBox.Show("Ten użytkownik posiada już dostęp do tego modułu.", "Dostęp do modułu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Deletes the module row from the database by its Id before touching the in-memory user.
		/// Single throws if the user has no entry for this module or has more than one. Both
		/// failure branches show the same message.
		/// </summary>
		public void Uzytkownicy_ZabierzModul(Uzytkownik user, RodzajModulu modul)
		{
			if (UzytkownikModuly.Usun(Program.BazaProdukcji, user.Moduly.Single(m => m.Modul == modul).Id))
			{
				user.Moduly.Remove(user.Moduly.Single(m => m.Modul == modul));
				// A user without the Magazynier module keeps no hall, matching f_dodajM_Click,
				// which sets the hall before granting the module.
				if (modul == RodzajModulu.Magazynier) user.Hala = null;

				if (user.Zapisz(Program.BazaProdukcji, true))
				{
					String err;
					ZaladujListe(out err, RodzajModulu.NONE);
					ZaladujListe(out err, RodzajModulu.Technolog);
					ZaladujListe(out err, RodzajModulu.Magazynier);
					ZaladujListe(out err, RodzajModulu.Logistyk);
					ZaladujListe(out err, RodzajModulu.Handlowiec);
				}
				else
				{
					MessageBox.Show("Błąd zmiany uprawnień użytkownika", "Zmiana uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Błąd zmiany uprawnień użytkownika", "Zmiana uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region metody prywatne

		/// <summary>
		/// Every call fetches all users again. For NONE it fills the top list with users whose
		/// UzytkownikGT.Status is Aktywny. For a module it fills that module's list with users for
		/// which MaModul is true. Both are sorted by Nazwisko. A user holding two modules appears
		/// in both lists. If the fetch fails, it returns false with a message and leaves the lists
		/// as they were.
		/// </summary>
		private bool ZaladujListe(out String err, RodzajModulu modul)
		{
			Uzytkownik[] users;
			if (Program.BazaProdukcji.PobierzUżytkownikówWszystkich(out users))
			{

				if (modul == RodzajModulu.NONE)
				{
					// Clearing first makes a reload replace the items instead of appending to
					// them.
					f_uzytkownicy.Items.Clear();
					f_uzytkownicy.Items.AddRange(users.Where(u => u.UzytkownikGT.Status == tordeTo.Encje.StatusUzytkownikaERP.Aktywny).OrderBy(u => u.Nazwisko).ToArray());
				}
				else
				{
					users = users.Where(u => u.MaModul(modul)).ToArray();

					if (modul == RodzajModulu.Technolog)
					{
						f_technolodzy.Items.Clear();
						f_technolodzy.Items.AddRange(users.OrderBy(u => u.Nazwisko).ToArray());
					}

					if (modul == RodzajModulu.Magazynier)
					{
						f_magazynierzy.Items.Clear();
						// Magazynier entries are wrapped so the label can show the hall, for
						// example "name (na hali: -brak-)" when Hala is null; the user itself is
						// reached through Value.
						f_magazynierzy.Items.AddRange(users.OrderBy(u => u.Nazwisko).Select(u => new adKontrolki.Item<Uzytkownik>(u, u.ToString() + " (na hali: " + (u.Hala?.Nazwa ?? "-brak-") + ")")).ToArray());

					}
					if (modul == RodzajModulu.Handlowiec)
					{
						f_handlowcy.Items.Clear();
						f_handlowcy.Items.AddRange(users.OrderBy(u => u.Nazwisko).ToArray());
					}
					if (modul == RodzajModulu.Logistyk)
					{
						f_logistycy.Items.Clear();
						f_logistycy.Items.AddRange(users.OrderBy(u => u.Nazwisko).ToArray());
					}
				}

				err = "";
				return true;
			}
			err = "Błąd pobierani listy użytkowników z bazy programu Produkcja GT.";
			return false;
		}

		/// <summary>
		/// Add handlers do nothing unless a user is selected in the top list.
		/// </summary>
		private void f_dodajT_Click(object sender, EventArgs e)
		{
			if (f_uzytkownicy.SelectedItem != null)
			{
				Uzytkownicy_DodajModul((f_uzytkownicy.SelectedItem as Uzytkownik), RodzajModulu.Technolog);
			}
		}

		private void f_zdejmijT_Click(object sender, EventArgs e)
		{
			if (f_technolodzy.SelectedItem != null)
			{
				Uzytkownicy_ZabierzModul((f_technolodzy.SelectedItem as Uzytkownik), RodzajModulu.Technolog);
			}
		}

		private void f_dodajH_Click(object sender, EventArgs e)
		{
			if (f_uzytkownicy.SelectedItem != null)
			{
				Uzytkownicy_DodajModul((f_uzytkownicy.SelectedItem as Uzytkownik), RodzajModulu.Handlowiec);
			}
		}

		private void f_zdejmijH_Click(object sender, EventArgs e)
		{
			if (f_handlowcy.SelectedItem != null)
			{
				Uzytkownicy_ZabierzModul((f_handlowcy.SelectedItem as Uzytkownik), RodzajModulu.Handlowiec);
			}
		}

		/// <summary>
		/// Chooses a hall before granting Magazynier. With exactly one hall it is assigned without
		/// asking; with zero or several a picker opens. Cancelling or picking nothing stops before
		/// the module is added. If loading the halls fails, nothing happens.
		/// </summary>
		private void f_dodajM_Click(object sender, EventArgs e)
		{
			if (f_uzytkownicy.SelectedItem != null)
			{
				Hala[] hale;
				if (Hala.Wczytaj_Wszystkie(out hale, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
				{
					if (hale.Count() == 1)
					{
						(f_uzytkownicy.SelectedItem as Uzytkownik).Hala = hale[0];
						(f_uzytkownicy.SelectedItem as Uzytkownik).Zapisz(Program.BazaProdukcji, true);

						Uzytkownicy_DodajModul((f_uzytkownicy.SelectedItem as Uzytkownik), RodzajModulu.Magazynier);
					}
					else
					{
						using(adInputListBox<Hala> f = new adInputListBox<Hala>())
						{
							if (f.ShowDialog("Hala na której pracuje magazynier", "Wybierz Halę Magazyniera:", hale, "", null) == DialogResult.OK && f.ResultValue != null)
							{
								(f_uzytkownicy.SelectedItem as Uzytkownik).Hala = f.ResultValue;
								(f_uzytkownicy.SelectedItem as Uzytkownik).Zapisz(Program.BazaProdukcji, true);

								Uzytkownicy_DodajModul((f_uzytkownicy.SelectedItem as Uzytkownik), RodzajModulu.Magazynier);
							}
						}
					}
				}
			}
		}

		private void f_zdejmijM_Click(object sender, EventArgs e)
		{
			if (f_magazynierzy.SelectedItem != null)
			{

				// Value unwraps the Item<Uzytkownik> wrapper built for the Magazynier list.
				Uzytkownicy_ZabierzModul((f_magazynierzy.SelectedItem as Item<Uzytkownik>).Value, RodzajModulu.Magazynier);
			}
		}

		private void f_dodajL_Click(object sender, EventArgs e)
		{
			if (f_uzytkownicy.SelectedItem != null)
			{
				Uzytkownicy_DodajModul((f_uzytkownicy.SelectedItem as Uzytkownik), RodzajModulu.Logistyk);
			}
		}

		private void f_zdejmijL_Click(object sender, EventArgs e)
		{
			if (f_logistycy.SelectedItem != null)
			{
				Uzytkownicy_ZabierzModul((f_logistycy.SelectedItem as Uzytkownik), RodzajModulu.Logistyk);
			}
		}


		/// <summary>
		/// Edits the user selected in the Magazynier list. After PopUp returns, only that list is
		/// reloaded, so its hall labels reflect the change.
		/// </summary>
		private void simpleButton5_Click(object sender, EventArgs e)
		{
			if (f_magazynierzy.SelectedItem != null)
			{
				F_Uzytkownik.PopUp((f_magazynierzy.SelectedItem as Item<Uzytkownik>).Value);
				String err;
				ZaladujListe(out err, RodzajModulu.Magazynier);
			}
		}

		#endregion

	}
}
