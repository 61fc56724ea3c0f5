// The welcome window that Program opens (it uses OknoPowitalne's RodzajOknaPowitalnego and
// ZakladkiPowitalne, Z_Powitalny_Role3,
// Z_Powitalny_Uzytkownicy, Z_Instalator). With no settings file it hosts the installer; for the
// management it asks for a role or module, a user and the password, then opens Kierownictwo.F_Glowne;
// for a workstation it opens Pracownicza.F_Glowne.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.Interfejs.Powitalny
{
    /// <summary>
    /// Four full-size panels are stacked in one place, and PokazZakladke keeps at most one of them
    /// visible. The chosen user and module live in fields until Zaloguj reads them.
    /// </summary>
    public class F_Powitalny2 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Chooses the start path in F_Powitalny2_Load.
        /// </summary>
        private readonly RodzajOknaPowitalnego rodzaj;
        /// <summary>
        /// Zero means no user was passed on start, so the role tiles come up.
        /// </summary>
        private readonly int uzytkownikId;
        /// <summary>
        /// Still encoded here; it is decoded only in F_Powitalny2_Load.
        /// </summary>
        private readonly string haslo;
        /// <summary>
        /// Stays NONE unless a module tile was chosen. Zaloguj turns on the chosen module even if
        /// the user does not have it.
        /// </summary>
        private RodzajModulu wybranyModul = RodzajModulu.NONE;
        private Uzytkownik wybranyUzytkownik;

        private Panel p_role;
        private Panel p_uzytkownicy;
        private Panel p_uzytkownik;
        private Panel p_instalator;
        private Z_Powitalny_Role3 z_Powitalny_Role31;
        private Z_Powitalny_Uzytkownicy z_Powitalny_Uzytkownicy1;
        private Z_Powitalny_Uzytkownicy_Przyciski z_Powitalny_Uzytkownicy_Przyciski1;
        private Instalator.Z_Instalator z_Instalator1;
        private Label f_uzytkownik;
        private TextBox f_haslo;
        private Button f_zaloguj;
        private Button f_wstecz;

        public F_Powitalny2(RodzajOknaPowitalnego _rodzaj, int _uzytkownikId, string _haslo)
        {
            rodzaj = _rodzaj;
            uzytkownikId = _uzytkownikId;
            haslo = _haslo;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            p_role = new Panel { Dock = DockStyle.Fill };
            p_uzytkownicy = new Panel { Dock = DockStyle.Fill };
            p_uzytkownik = new Panel { Dock = DockStyle.Fill };
            p_instalator = new Panel { Dock = DockStyle.Fill };

            z_Powitalny_Role31 = new Z_Powitalny_Role3 { Dock = DockStyle.Fill };
            z_Powitalny_Role31.WybranoAdministratora += (s, e) => PokazUzytkownikow(Rola.Szef);
            z_Powitalny_Role31.WybranoAnalityka += (s, e) => PokazUzytkownikow(Rola.Analityk);
            z_Powitalny_Role31.WybranoKierownictwo += (s, e) => PokazUzytkownikow(Rola.Kierownik);
            z_Powitalny_Role31.WybranoBrygadziste += (s, e) => PokazUzytkownikow(Rola.Brygadzista);
            z_Powitalny_Role31.WybranoTechnologa += (s, e) => PokazModularzy(RodzajModulu.Technolog);
            z_Powitalny_Role31.WybranoMagazyniera += (s, e) => PokazModularzy(RodzajModulu.Magazynier);
            z_Powitalny_Role31.WybranoHandlowca += (s, e) => PokazModularzy(RodzajModulu.Handlowiec);
            z_Powitalny_Role31.WybranoLogistyka += (s, e) => PokazModularzy(RodzajModulu.Logistyk);
            z_Powitalny_Role31.WybranoSerwisanta += (s, e) => PokazUzytkownikow(Rola.Serwisant);
            p_role.Controls.Add(z_Powitalny_Role31);

            z_Powitalny_Uzytkownicy1 = new Z_Powitalny_Uzytkownicy { Dock = DockStyle.Fill };
            z_Powitalny_Uzytkownicy1.WybranoUzytkownika += new EventHandler(z_Powitalny_Uzytkownicy1_WybranoUzytkownika);
            z_Powitalny_Uzytkownicy_Przyciski1 = new Z_Powitalny_Uzytkownicy_Przyciski { Dock = DockStyle.Bottom };
            z_Powitalny_Uzytkownicy_Przyciski1.Wstecz += (s, e) => PokazZakladke(ZakladkiPowitalne.Role);
            p_uzytkownicy.Controls.Add(z_Powitalny_Uzytkownicy1);
            p_uzytkownicy.Controls.Add(z_Powitalny_Uzytkownicy_Przyciski1);

            f_uzytkownik = new Label { Location = new Point(40, 40), Size = new Size(600, 40), Font = new Font("Tahoma", 16F) };
            Label l = new Label { Text = "Hasło:", Location = new Point(40, 100), AutoSize = true };
            f_haslo = new TextBox { Location = new Point(140, 97), Size = new Size(300, 21), UseSystemPasswordChar = true };
            f_zaloguj = new Button { Text = "Zaloguj", Location = new Point(140, 135), Size = new Size(140, 30) };
            f_zaloguj.Click += new EventHandler(f_zaloguj_Click);
            f_wstecz = new Button { Text = "< Wstecz", Location = new Point(300, 135), Size = new Size(140, 30) };
            f_wstecz.Click += (s, e) => PokazZakladke(ZakladkiPowitalne.Uzytkownicy);
            p_uzytkownik.Controls.AddRange(new Control[] { f_uzytkownik, l, f_haslo, f_zaloguj, f_wstecz });

            z_Instalator1 = new Instalator.Z_Instalator { Dock = DockStyle.Fill };
            z_Instalator1.Zakonczono += new EventHandler(z_Instalator1_Zakonczono);
            p_instalator.Controls.Add(z_Instalator1);

            Controls.AddRange(new Control[] { p_role, p_uzytkownicy, p_uzytkownik, p_instalator });
            ClientSize = new Size(1040, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "F_Powitalny2";
            Text = "Produkcja GT " + Ustawienia.Handler.Wersja;
            Load += new EventHandler(F_Powitalny2_Load);
            VisibleChanged += (s, e) => { if (Visible && rodzaj == RodzajOknaPowitalnego.Kierownictwo && Program.Kierownictwo_Glowne != null) PokazZakladke(ZakladkiPowitalne.Role); };
        }

        /// <summary>
        /// Any tab without a panel of its own, such as StacjaRobocza, hides all four panels. Both
        /// Instalator and BrakXML show the installer panel.
        /// </summary>
        private void PokazZakladke(ZakladkiPowitalne zakladka)
        {
            p_role.Visible = zakladka == ZakladkiPowitalne.Role;
            p_uzytkownicy.Visible = zakladka == ZakladkiPowitalne.Uzytkownicy;
            p_uzytkownik.Visible = zakladka == ZakladkiPowitalne.Uzytkownik;
            p_instalator.Visible = zakladka == ZakladkiPowitalne.Instalator || zakladka == ZakladkiPowitalne.BrakXML;
            // The password box is emptied every time the password panel comes up, so a password
            // typed for another user never carries over.
            if (zakladka == ZakladkiPowitalne.Uzytkownik) { f_haslo.Text = ""; f_haslo.Focus(); }
        }

        private void F_Powitalny2_Load(object sender, EventArgs e)
        {
            switch (rodzaj)
            {
                // BrakXML and WersjaZero both show the installer and differ only in the argument
                // given to Reset.
                case RodzajOknaPowitalnego.BrakXML:
                    PokazZakladke(ZakladkiPowitalne.Instalator);
                    z_Instalator1.Reset(false);
                    break;
                case RodzajOknaPowitalnego.WersjaZero:
                    PokazZakladke(ZakladkiPowitalne.Instalator);
                    z_Instalator1.Reset(true);
                    break;
                case RodzajOknaPowitalnego.StacjaRobocza:
                    PokazZakladke(ZakladkiPowitalne.StacjaRobocza);
                    Program.Pracownik_Glowne = new Pracownicza.F_Glowne();
                    Program.Pracownik_Glowne.Show();
                    // As in Zaloguj, Hide is posted to run after Load, because the window is still
                    // in the middle of being shown.
                    BeginInvoke(new Action(Hide));
                    break;
                default:
                    PokazZakladke(ZakladkiPowitalne.Role);
                    if (uzytkownikId != 0)
                    {
                        // A shortcut (-kr, -ha) carries the user and the encoded password.
                        Uzytkownik u;
                        string jawne = null;
                        // A null password or a single space skips decoding and leaves jawne null.
                        // The user is then asked for the password.
                        if (haslo != null && haslo != " ") haslo.TryDecode(out jawne);
                        if (Uzytkownik.Wczytaj(out u, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, uzytkownikId, true) && u != null)
                        {
                            wybranyUzytkownik = u;
                            // A missing or wrong password falls back to the password panel with
                            // the user's name filled in. If the user cannot be read, the role
                            // tiles stay.
                            if (jawne == null || !Zaloguj(u, jawne))
                            {
                                f_uzytkownik.Text = u.Imie + " " + u.Nazwisko;
                                PokazZakladke(ZakladkiPowitalne.Uzytkownik);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets wybranyModul, so a module tile picked earlier is not granted after going back and
        /// choosing a role instead.
        /// </summary>
        private void PokazUzytkownikow(Rola rola)
        {
            wybranyModul = RodzajModulu.NONE;
            z_Powitalny_Uzytkownicy1.ZaladujUzytkownikow(rola);
            PokazZakladke(ZakladkiPowitalne.Uzytkownicy);
        }

        private void PokazModularzy(RodzajModulu modul)
        {
            wybranyModul = modul;
            z_Powitalny_Uzytkownicy1.ZaladujModularzy(modul);
            PokazZakladke(ZakladkiPowitalne.Uzytkownicy);
        }

        private void z_Powitalny_Uzytkownicy1_WybranoUzytkownika(object sender, EventArgs e)
        {
            wybranyUzytkownik = z_Powitalny_Uzytkownicy1.WybranyUzytkownik;
            // A click that leaves no user selected is ignored, and the list stays on screen.
            if (wybranyUzytkownik == null) return;
            f_uzytkownik.Text = wybranyUzytkownik.Imie + " " + wybranyUzytkownik.Nazwisko;
            PokazZakladke(ZakladkiPowitalne.Uzytkownik);
        }

        private void f_zaloguj_Click(object sender, EventArgs e)
        {
            // No chosen user and a wrong password give the same message.
            if (wybranyUzytkownik == null || !Zaloguj(wybranyUzytkownik, f_haslo.Text))
            {
                MessageBox.Show("Błędne hasło.", "Błąd logowania", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_haslo.Text = "";
                f_haslo.Focus();
            }
        }

        /// <summary>
        /// Opens the management window for the user when the password is right; false otherwise.
        /// A service technician gives the technician's own password and works in service mode.
        /// </summary>
        public bool Zaloguj(Uzytkownik uzytkownik, string hasloJawne)
        {
            // A technician is checked against the plain Haslo of the Serwisant record; everyone
            // else goes through CzyHasloPoprawne. A null password is treated as an empty string in
            // both cases.
            bool serwisant = uzytkownik != null && uzytkownik.Rola == Rola.Serwisant;
            if (uzytkownik == null || !(serwisant ? uzytkownik.Serwisant != null && uzytkownik.Serwisant.Haslo == (hasloJawne ?? "") : uzytkownik.CzyHasloPoprawne(hasloJawne ?? "")))
                return false;
            // The user and the service mode are set before the management window is built, so that
            // window sees them from its constructor on.
            Ustawienia.Handler.UstawUzytkownika(uzytkownik);
            Ustawienia.Handler.TrybSerwisowy = serwisant;
            if (serwisant) LogSerwisowy.Create_LogIn(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, uzytkownik.Serwisant).Zapisz(Program.BazaProdukcji, true);
            // Every module except NONE gets an entry, true when it is the module chosen on this
            // screen or one the user has. For example, choosing the Magazynier tile gives
            // moduly[Magazynier] = true even when MaModul returns false. The ContainsKey check
            // skips enum values that GetValues returns twice under two names.
            Dictionary<RodzajModulu, bool> moduly = new Dictionary<RodzajModulu, bool>();
            foreach (RodzajModulu m in Enum.GetValues(typeof(RodzajModulu)))
                if (m != RodzajModulu.NONE && !moduly.ContainsKey(m))
                    moduly.Add(m, m == wybranyModul || uzytkownik.MaModul(m));
            // Program.Kierownictwo_Glowne being non-null is what makes this window go back to the
            // role tiles whenever it becomes visible again.
            Program.Kierownictwo_Glowne = new Kierownictwo.F_Glowne(uzytkownik.Rola, moduly);
            Program.Kierownictwo_Glowne.Show();
            // From Load (a shortcut's auto-login) the window is still being shown, so it is hidden once that is done.
            if (IsHandleCreated) BeginInvoke(new Action(Hide)); else Hide();
            return true;
        }

        /// <summary>
        /// Starts the program anew with the start file's arguments and waits one second before
        /// Program.Zamknij closes this instance.
        /// </summary>
        private void z_Instalator1_Zakonczono(object sender, EventArgs e)
        {
            // The program starts again on the settings the installer wrote, through every start check.
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath, Ustawienia.Handler.ArgumentyPlikuStartowego);
            System.Threading.Thread.Sleep(1000);
            Program.Zamknij();
        }
    }
}
