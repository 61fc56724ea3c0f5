/*
 * Runs a set of consistency checks over positions, halls, users and workers loaded from the
 * production, warehouse and HR databases, and shows the findings in a read-only grid. The static
 * Sprawdz collects every finding into one list, and the button handler sorts that list before
 * binding it. KontrolaDanych_Przygotuj should be called before the control is used, because it
 * decides from the role whether the check button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Serwisanci
{
    /// <summary>
    /// Kontrola spójności danych programu: sprawdza powiązania encji wczytanych z bazy
    /// i pokazuje listę wyników (WynikKontroliDanych).
    /// </summary>
    public class Z_KontrolaDanych : UserControl
    {
        private readonly Button f_sprawdz;
        private readonly DataGridView f_wyniki;
        /// <summary>
        /// Stored by KontrolaDanych_Przygotuj and read only there to set the button state.
        /// </summary>
        private Rola rola;

        public Z_KontrolaDanych()
        {
            f_wyniki = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            f_sprawdz = new Button { Dock = DockStyle.Top, Height = 36, Text = "Sprawdź spójność danych" };
            f_sprawdz.Click += f_sprawdz_Click;
            // The Fill grid is added before the Top button so that the grid takes only the space
            // left below the button.
            Controls.Add(f_wyniki);
            Controls.Add(f_sprawdz);
        }

        /// <summary>
        /// The modules dictionary is ignored. Only Szef and Serwisant may run the check; before
        /// this call the button keeps the WinForms default of enabled.
        /// </summary>
        public void KontrolaDanych_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            rola = _rola;
            f_sprawdz.Enabled = rola == Rola.Szef || rola == Rola.Serwisant;
        }

        /// <summary>
        /// Zwraca listę niespójności: stanowiska bez nadrzędnego, stanowiska pracownicze bez hali,
        /// hale bez magazynu wejściowego, użytkownicy bez konta ERP, pracownicy ewidencji kadrowej bez pracownika kadr.
        /// </summary>
        public static List<WynikKontroliDanych> Sprawdz()
        {
            List<WynikKontroliDanych> wyniki = new List<WynikKontroliDanych>();

            Stanowisko[] stanowiska;
            if (Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (Stanowisko s in stanowiska)
                {
                    // Kierownik positions are skipped and Ojciec_Id 0 means no parent. The parent
                    // is looked up only within the loaded array, using a linear Any, so this pass
                    // is quadratic. For example, Ojciec_Id 7 with no position of Id 7 gives a
                    // Błąd.
                    if (s.Rola != Rola.Kierownik && s.Ojciec_Id != 0 && !stanowiska.Any(o => o.Id == s.Ojciec_Id))
                        wyniki.Add(new WynikKontroliDanych { IdObiektu = s.Id, TypObiektu = TypObiektuWynikuKontroliDanych.Stanowisko, Rodzaj = RodzajWynikuKontroliDanych.Błąd, Opis = "Stanowisko \"" + s.Nazwa + "\" wskazuje na nieistniejące stanowisko nadrzędne (" + s.Ojciec_Id + ")." });
                    // A brigade without a hall is reported only as a warning, and it may also
                    // appear in the parent check above.
                    if (s.Rola == Rola.Brygadzista && s.Hala_Id == 0)
                        wyniki.Add(new WynikKontroliDanych { IdObiektu = s.Id, TypObiektu = TypObiektuWynikuKontroliDanych.Stanowisko, Rodzaj = RodzajWynikuKontroliDanych.Ostrzeżenie, Opis = "Brygada \"" + s.Nazwa + "\" nie ma przypisanej hali." });
                }
            }
            else wyniki.Add(new WynikKontroliDanych { TypObiektu = TypObiektuWynikuKontroliDanych.Stanowisko, Rodzaj = RodzajWynikuKontroliDanych.Błąd_krytyczny, Opis = "Nie można wczytać stanowisk." });

            Hala[] hale;
            if (Hala.Wczytaj_Wszystkie(out hale, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (Hala h in hale.Where(h => h.MagazynWejscia_Id == 0))
                    wyniki.Add(new WynikKontroliDanych { IdObiektu = h.Id, TypObiektu = TypObiektuWynikuKontroliDanych.Hala, Rodzaj = RodzajWynikuKontroliDanych.Ostrzeżenie, Opis = "Hala \"" + h.Nazwa + "\" nie ma magazynu wejściowego." });
            }
            else wyniki.Add(new WynikKontroliDanych { TypObiektu = TypObiektuWynikuKontroliDanych.Hala, Rodzaj = RodzajWynikuKontroliDanych.Błąd_krytyczny, Opis = "Nie można wczytać hal." });

            Uzytkownik[] uzytkownicy;
            if (Uzytkownik.Wczytaj_Wszystkich(out uzytkownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                // A null UzytkownikGT is taken to mean that the user has no ERP account. IdSub is
                // shown so the missing account can be traced.
                foreach (Uzytkownik u in uzytkownicy.Where(u => u.UzytkownikGT == null))
                    wyniki.Add(new WynikKontroliDanych { IdObiektu = u.Id, TypObiektu = TypObiektuWynikuKontroliDanych.Użytkownik, Rodzaj = RodzajWynikuKontroliDanych.Ostrzeżenie, Opis = "Użytkownik " + u.Id + " (ERP " + u.IdSub + ") nie ma konta w systemie ERP." });
            }
            else wyniki.Add(new WynikKontroliDanych { TypObiektu = TypObiektuWynikuKontroliDanych.Użytkownik, Rodzaj = RodzajWynikuKontroliDanych.Błąd_krytyczny, Opis = "Nie można wczytać użytkowników." });

            Pracownik[] pracownicy;
            if (Pracownik.Wczytaj_Wszystkie(out pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                // Only Normalny workers whose time is recorded in Kadry need a linked HR worker.
                // Workers of other kinds or with other recording modes are never reported.
                foreach (Pracownik p in pracownicy.Where(p => p.Rodzaj == RodzajPracownika.Normalny && p.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry && p.PracownikKadr == null))
                    wyniki.Add(new WynikKontroliDanych { IdObiektu = p.Id, TypObiektu = TypObiektuWynikuKontroliDanych.Pracownik, Rodzaj = RodzajWynikuKontroliDanych.Błąd, Opis = "Pracownik \"" + p.ToString() + "\" ma ewidencję kadrową, ale nie ma pracownika w kadrach." });
            }
            else wyniki.Add(new WynikKontroliDanych { TypObiektu = TypObiektuWynikuKontroliDanych.Pracownik, Rodzaj = RodzajWynikuKontroliDanych.Błąd_krytyczny, Opis = "Nie można wczytać pracowników." });

            return wyniki;
        }

        private void f_sprawdz_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Sorted by the numeric value of Rodzaj descending, then by TypObiektu, and
                // materialised with ToList before binding. The finally block restores the cursor
                // even if a load throws.
                f_wyniki.DataSource = Sprawdz().OrderByDescending(w => w.Rodzaj).ThenBy(w => w.TypObiektu).ToList();
            }
            finally { Cursor = Cursors.Default; }
        }
    }
}
