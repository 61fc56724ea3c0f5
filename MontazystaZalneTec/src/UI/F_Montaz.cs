/*
 * Assembly dialog for one komplet. PopUp loads the komplet, price levels, source and target
 * warehouses, user and categories together with the user's stored defaults, then shows the form
 * modally. Wykonaj checks the quantity and price level and writes the current choices back as
 * per-user settings. It then shows the F_Braki2 shortage check and assembles proportionally,
 * either in the Navireo session handed to PopUp or, without one, in a Subiekt GT Sfera or Navireo
 * session it opens and closes itself. The source warehouse comes from the session when there is
 * one and from the magazyn field otherwise. Each success sets DialogResult OK, which closes the
 * dialog.
 */
using tordeTo;
using tordeTo.Encje;
using adKontrolki;
using adKontrolki.Okna;
using adWspolne;
using DevExpress.XtraEditors;
using InsERT;
using MontazystaZalneTec.Baza;
using MontazystaZalneTec.Baza.Encje;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MontazystaZalneTec.UI
{
    [ComVisible(false)]
    public partial class F_Montaz : Form
    {
        #region Zmienne

        /// <summary>
        /// The operator the work is recorded for, loaded in PopUp from userId, or from the Navireo
        /// operator when a session is given.
        /// </summary>
        IUzytkownikERP user;
        BazaMGT bazaMGT;
        /// <summary>
        /// Session supplied by the caller and never closed here; null selects the paths that open
        /// their own session in MontujWGT or MontujWNV.
        /// </summary>
        Navireo navireo;

        /// <summary>
        /// The komplet being assembled, loaded by id in PopUp; its Skladniki drive StanMagazynowy.
        /// </summary>
        ITowarERP komplet;
        /// <summary>
        /// Set only when PopUp has a source warehouse picked without a session, or is given
        /// idMagazynu. With a session, every warehouse expression reads navireo.MagazynId first, so
        /// this may stay null.
        /// </summary>
        IMagazynERP magazyn;

        #endregion

        #region Konstruktor

        public F_Montaz()
        {
            InitializeComponent();
        }

        #endregion

        #region Funkcje publiczne

        /// <summary>
        /// Returns Abort without showing the form when the source-warehouse prompt is cancelled,
        /// and otherwise whatever ShowDialog returns. poziomC, mag1 and mag2 preselect a price
        /// level or warehouse when they are non-zero and present in the list. userId is used only
        /// when _navireo is null.
        /// </summary>
        public static DialogResult PopUp(BazaMGT _bazaMGT, Navireo _navireo, int idKompletu, int idMagazynu = -1, int userId = -1,
            int mag1 = 0, int mag2 = 0, int poziomC = 0, bool miedzyMag = false, string wersja = "")
        {
            using (var F = new F_Montaz())
            {
                F.bazaMGT = _bazaMGT;
                F.navireo = _navireo;

                #region Wczytanie danych

                string debug;
                // The lines below read F.komplet directly, so idKompletu must name an existing
                // item.
                _bazaMGT.BazaGT.Towary.PobierzTowar(out F.komplet, out debug, idKompletu);

                F.f_symbol2.Value = F.komplet.Symbol;
                F.f_nazwa2.Value = F.komplet.Nazwa;

                // Per-user default price level; its Wartosc holds a level id as text, which is
                // matched through NaInt below.
                PoleUstawienia.WczytajWgNazwaUzytkownik(out PoleUstawienia domyslny_poziom,
                    _bazaMGT.BazaGT, "PoziomCen", (_navireo == null) ? userId : _navireo.OperatorId);

                // Poziomy cen
                F.f_poziomyCen2.ValueControl.Items.Clear();
                // When the levels cannot be fetched, the list stays empty and no "(wybierz)" entry
                // is added.
                if (_bazaMGT.BazaGT.PoziomyCen.PobierzPoziomyCen(out IPoziomCenyERP[] Poziomy, out debug))
                {
                    F.f_poziomyCen2.ValueControl.Items.Add("(wybierz)");
                    F.f_poziomyCen2.ValueControl.SelectedIndex = 0;

                    // Both the stored default and poziomC are tested on every level, so the match
                    // that comes later in the list wins. With levels 1, 2 and 3, default 3 and
                    // poziomC 2, index 2 is selected at level 2 and then index 3 at level 3. Index
                    // 0 "(wybierz)" stays selected when neither matches.
                    foreach (var pz in Poziomy)
                    {
                        F.f_poziomyCen2.ValueControl.Items.Add(pz);

                        if (domyslny_poziom != null)
                            if (pz.Id == domyslny_poziom.Wartosc.NaInt())
                                F.f_poziomyCen2.ValueControl.SelectedIndex = F.f_poziomyCen2.ValueControl.Items.Count - 1;

                        if (poziomC != 0)
                            if (pz.Id == poziomC)
                                F.f_poziomyCen2.ValueControl.SelectedIndex = F.f_poziomyCen2.ValueControl.Items.Count - 1;
                    }
                }

                // Magazyn źródłowy
                if (_navireo != null)
                {
                    // With a session, the source warehouse is only displayed; F.magazyn is not set
                    // here.
                    _bazaMGT.BazaGT.Magazyny.PobierzMagazyn(out IMagazynERP magazynNV, out debug, (int)_navireo.MagazynId);
                    F.f_magazyn1.Value = magazynNV.Symbol + " - " + magazynNV.Nazwa;
                }

                // Without a session and without idMagazynu, the user must pick the source, with
                // mag1 preselected when it exists. Cancelling, or getting no value, returns Abort
                // before the form is ever shown.
                if (idMagazynu == -1 && _navireo == null)
                {
                    _bazaMGT.BazaGT.Magazyny.PobierzMagazyny(out IMagazynERP[] Magazyny, out debug);

                    using (var F2 = new adInputListBox<IMagazynERP>())
                    {
                        if (F2.ShowDialog("Magazyn źródłowy montażu", "Wybierz magazyn źródłowy montażu:", Magazyny.OrderBy(x => x.Symbol).ToArray(), "(wybierz)",
                            (Magazyny.Any(x => x.Id == mag1) ? Magazyny.First(x => x.Id == mag1) : null)) == DialogResult.OK && F2.ResultValue != null)
                        {
                            F.magazyn = F2.ResultValue;
                            F.f_magazyn1.Value = F2.ResultValue.Symbol + " - " + F2.ResultValue.Nazwa;
                        }
                        else
                            return DialogResult.Abort;
                    }
                }

                // An explicit idMagazynu overrides the display set above and fills F.magazyn even
                // when a session exists.
                if (idMagazynu != -1)
                {
                    _bazaMGT.BazaGT.Magazyny.PobierzMagazyn(out F.magazyn, out debug, idMagazynu);
                    F.f_magazyn1.Value = F.magazyn.Symbol + " - " + F.magazyn.Nazwa;
                }

                // Użytkownik
                _bazaMGT.BazaGT.Uzytkownicy.PobierzUzytkownika(out F.user, out debug, (_navireo == null) ? userId : _navireo.OperatorId);

                // The handler is called directly, so f_magazyn2's Enabled state follows the flag
                // here whether or not setting Value raises the change event.
                if (miedzyMag)
                {
                    F.f_miedzymagazynowy.Value = true;
                    F.f_miedzymagazynowy_ValueControl_Properties_EditValueChanged(null, null);
                }

                // Magazyn wyjściowy
                F.f_magazyn2.ValueControl.Items.Add("(wybierz)");
                F.f_magazyn2.ValueControl.SelectedIndex = 0;
                // Target warehouses are the ones the user may use, in Symbol order. mag2 is
                // preselected only for an inter-warehouse montaż; otherwise index 0 "(wybierz)"
                // stays selected.
                foreach (var m in F.user.Dostepne_Magazyny.OrderBy(x => x.Symbol))
                {
                    F.f_magazyn2.ValueControl.Items.Add(m);

                    if (mag2 != 0 && miedzyMag)
                        if (m.Id == mag2)
                            F.f_magazyn2.ValueControl.SelectedIndex = F.f_magazyn2.ValueControl.Items.Count - 1;
                }

                // Ilość, jm i rodzaj montażu
                F.f_jm.Text = (F.komplet.PrzelicznikJm == 1) ? F.komplet.Jm : F.komplet.JmPrzelicznika;

                // Proporcjonalny is the only kind offered, so f_rodzaj index 0 always means
                // proportional.
                F.f_rodzaj.ValueControl.Items.Add(RodzajMontazu.Proporcjonalny.ToString());
                F.f_rodzaj.ValueControl.SelectedIndex = 0;

                // A stored WliczUslugi of "1" ticks services and any other value unticks them; a
                // missing setting leaves the designer default.
                if (PoleUstawienia.WczytajWgNazwaUzytkownik(out PoleUstawienia u1, _bazaMGT.BazaGT, "WliczUslugi", (_navireo == null) ? userId : _navireo.OperatorId) && u1 != null)
                    F.f_uslugi.ValueControl.Checked = (u1.Wartosc == "1");

                // Kategoria
                PoleUstawienia.WczytajWgNazwaUzytkownik(out PoleUstawienia kat_rw, F.bazaMGT.BazaGT, "KategoriaRW", (_navireo == null) ? userId : _navireo.OperatorId);
                // The RW and PW defaults are stored separately, and both Wartosc values are
                // category ids as text.
                PoleUstawienia.WczytajWgNazwaUzytkownik(out PoleUstawienia kat_pw, F.bazaMGT.BazaGT, "KategoriaPW", (_navireo == null) ? userId : _navireo.OperatorId);

                F.f_kategoriaRW.ValueControl.Items.Clear();
                F.f_kategoriaPW.ValueControl.Items.Clear();

                // Both lists get the same categories, sorted by ToString, behind "(domyślna)" at
                // index 0, which Wykonaj saves and passes on as category 0.
                if (F.bazaMGT.BazaGT.Kategorie.PobierzKategorie(out IKategoriaERP[] kategorie, out string debug2))
                {
                    F.f_kategoriaRW.ValueControl.Items.Add("(domyślna)");
                    F.f_kategoriaRW.ValueControl.SelectedIndex = 0;

                    F.f_kategoriaPW.ValueControl.Items.Add("(domyślna)");
                    F.f_kategoriaPW.ValueControl.SelectedIndex = 0;

                    foreach (var ktg in kategorie.OrderBy(x => x.ToString()))
                    {
                        F.f_kategoriaRW.ValueControl.Items.Add(ktg);
                        if (kat_rw != null)
                            if (ktg.Id == kat_rw.Wartosc.NaInt())
                                F.f_kategoriaRW.ValueControl.SelectedIndex = F.f_kategoriaRW.ValueControl.Items.Count - 1;

                        F.f_kategoriaPW.ValueControl.Items.Add(ktg);
                        if (kat_pw != null)
                            if (ktg.Id == kat_pw.Wartosc.NaInt())
                                F.f_kategoriaPW.ValueControl.SelectedIndex = F.f_kategoriaPW.ValueControl.Items.Count - 1;
                    }
                }

                #endregion

                #region Okno

                // A non-empty wersja is appended to the title as " (v" + wersja + ")".
                if (wersja != "")
                    F.Text = F.Text + " (v" + wersja + ")";

                // Gives OK after a successful montaż, which sets DialogResult, or Cancel from
                // Anuluj or from closing the window.
                return F.ShowDialog();

                #endregion
            }
        }

        #endregion

        #region Zdarzenia

        private void f_miedzymagazynowy_ValueControl_Properties_EditValueChanged(object sender, EventArgs e)
        {
            // Only enables or disables the target list; the current selection stays in place for
            // when it is enabled again.
            f_magazyn2.Enabled = f_miedzymagazynowy.Value;
        }

        private void f_zKodemDostaw_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            // Same for the delivery-code field; its value is passed on only while f_zKodemDostaw
            // is set.
            f_kodDostawy.Enabled = f_zKodemDostaw.Value;
        }

        private void F_Montaz_Shown(object sender, EventArgs e)
        {
            
        }

        private void f_ilosc_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            // This check leaves out the quantity. Wykonaj is enabled once a price level is chosen
            // and, for an inter-warehouse montaż, a target warehouse too; a zero quantity is
            // caught in f_wykonaj_Click instead.
            if (f_poziomyCen2.ValueControl.SelectedIndex == 0 || (f_miedzymagazynowy.Value && f_magazyn2.ValueControl.SelectedIndex == 0))
            {
                f_wykonaj.Enabled = false;
            }
            else
            {
                f_wykonaj.Enabled = true;
            }
        }

        private void F_Montaz_Load(object sender, EventArgs e)
        {
            // The Enabled state on entry is saved and restored at the end, so the brief enable and
            // disable, with messages pumped in between, leaves f_magazyn2 as PopUp set it.
            bool stary_enb = f_magazyn2.Enabled;

            Application.DoEvents();

            f_magazyn2.Enabled = true;
            Application.DoEvents();
            f_magazyn2.Enabled = false;

            f_magazyn2.Enabled = stary_enb;
        }

        private void f_poziomyCen2_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wykonaj needs a non-zero quantity, a price level other than "(wybierz)" and, when
            // inter-warehouse is on, a target other than "(wybierz)". For example, quantity 2 with
            // a level chosen, inter-warehouse on and target index 0 keeps the button disabled.
            if (f_ilosc.Value == 0 || f_poziomyCen2.ValueControl.SelectedIndex == 0 || (f_miedzymagazynowy.Value && f_magazyn2.ValueControl.SelectedIndex == 0))
            {
                f_wykonaj.Enabled = false;
            }
            else
            {
                f_wykonaj.Enabled = true;
            }
        }

        private void f_miedzymagazynowy_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            // Re-evaluated when the inter-warehouse flag flips, because turning it on makes the
            // target selection required.
            if (f_ilosc.Value == 0 || f_poziomyCen2.ValueControl.SelectedIndex == 0 || (f_miedzymagazynowy.Value && f_magazyn2.ValueControl.SelectedIndex == 0))
            {
                f_wykonaj.Enabled = false;
            }
            else
            {
                f_wykonaj.Enabled = true;
            }
        }

        private void f_magazyn2_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-evaluated on a target change, under the same three conditions.
            if (f_ilosc.Value == 0 || f_poziomyCen2.ValueControl.SelectedIndex == 0 || (f_miedzymagazynowy.Value && f_magazyn2.ValueControl.SelectedIndex == 0))
            {
                f_wykonaj.Enabled = false;
            }
            else
            {
                f_wykonaj.Enabled = true;
            }
        }

        private void f_wykonaj_Click(object sender, EventArgs e)
        {
            // Weryfikacja danych
            if (f_ilosc.Value == 0)
            {
                MessageBox.Show("Należy podać ilość", "Brak ilości", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The field is marked so the user sees which input is missing; the mark is cleared
                // on the next click that gets past this check.
                f_ilosc.Error = true;
                return;
            }
            else
                f_ilosc.Error = false;

            // Index 0 is "(wybierz)", so a real level must be chosen. The target warehouse is not
            // checked here and relies on the button's enablement.
            if (f_poziomyCen2.ValueControl.SelectedIndex == 0)
            {
                MessageBox.Show("Należy wybrać poziom ceny", "Brak poziomu ceny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_poziomyCen2.Error = true;
                return;
            }
            else
                f_poziomyCen2.Error = false;

            #region Zapis domyślnych ustawień

            // Each setting is read for the current operator (the Navireo operator, else user.Id)
            // and updated, or created with Id 0 when missing. All seven are saved before the
            // shortage check, so they are kept even if the montaż is later cancelled or fails.
            if (PoleUstawienia.WczytajWgNazwaUzytkownik(out PoleUstawienia u, bazaMGT.BazaGT, "PoziomCen", (navireo == null) ? user.Id : navireo.OperatorId) && u != null)
            {
                u.Wartosc = ((IPoziomCenyERP)f_poziomyCen2.ValueControl.SelectedItem).Id.ToString();
                u.Zapisz(null, false);
            }
            else
            {
                u = new PoleUstawienia(bazaMGT.BazaGT)
                {
                    Id = 0,
                    Nazwa = "PoziomCen",
                    Uzytkownik_Id = (navireo == null) ? user.Id : navireo.OperatorId,
                    Wartosc = ((IPoziomCenyERP)f_poziomyCen2.ValueControl.SelectedItem).Id.ToString()
                };
                u.Zapisz(null, false);
            }

            if (PoleUstawienia.WczytajWgNazwaUzytkownik(out PoleUstawienia u2, bazaMGT.BazaGT, "WliczUslugi", (navireo == null) ? user.Id : navireo.OperatorId) && u2 != null)
            {
                u2.Wartosc = f_uslugi.ValueControl.Checked ? "1" : "0";
                u2.Zapisz(null, false);
            }
            else
            {
                u2 = new PoleUstawienia(bazaMGT.BazaGT)
                {
                    Id = 0,
                    Nazwa = "WliczUslugi",
                    Uzytkownik_Id = (navireo == null) ? user.Id : navireo.OperatorId,
                    Wartosc = f_uslugi.ValueControl.Checked ? "1" : "0"
                };
                u2.Zapisz(null, false);
            }

            if (PoleUstawienia.WczytajWgNazwaUzytkownik(out PoleUstawienia u3, bazaMGT.BazaGT, "Parametry_Magazyn1Id", (navireo == null) ? user.Id : navireo.OperatorId) && u3 != null)
            {
                // Stores the source warehouse: the session's MagazynId when there is a session,
                // otherwise magazyn.Id.
                u3.Wartosc = ((int?)navireo?.MagazynId ?? magazyn.Id).ToString();
                u3.Zapisz(null, false);
            }
            else
            {
                u3 = new PoleUstawienia(bazaMGT.BazaGT)
                {
                    Id = 0,
                    Nazwa = "Parametry_Magazyn1Id",
                    Uzytkownik_Id = (navireo == null) ? user.Id : navireo.OperatorId,
                    Wartosc = ((int?)navireo?.MagazynId ?? magazyn.Id).ToString()
                };
                u3.Zapisz(null, false);
            }

            if (PoleUstawienia.WczytajWgNazwaUzytkownik(out PoleUstawienia u4, bazaMGT.BazaGT, "Parametry_Magazyn2Id", (navireo == null) ? user.Id : navireo.OperatorId) && u4 != null)
            {
                // Without inter-warehouse, the target equals the source, so source 3 stores 3.
                // With it, the id of the item chosen in f_magazyn2 is stored.
                u4.Wartosc = ((!f_miedzymagazynowy.Value ? ((int?)navireo?.MagazynId ?? magazyn.Id) : ((IMagazynERP)f_magazyn2.ValueControl.SelectedItem).Id)).ToString();
                u4.Zapisz(null, false);
            }
            else
            {
                u4 = new PoleUstawienia(bazaMGT.BazaGT)
                {
                    Id = 0,
                    Nazwa = "Parametry_Magazyn2Id",
                    Uzytkownik_Id = (navireo == null) ? user.Id : navireo.OperatorId,
                    Wartosc = ((!f_miedzymagazynowy.Value ? ((int?)navireo?.MagazynId ?? magazyn.Id) : ((IMagazynERP)f_magazyn2.ValueControl.SelectedItem).Id)).ToString()
                };
                u4.Zapisz(null, false);
            }

            if (PoleUstawienia.WczytajWgNazwaUzytkownik(out PoleUstawienia u5, bazaMGT.BazaGT, "Parametry_MiedzyMag", (navireo == null) ? user.Id : navireo.OperatorId) && u5 != null)
            {
                u5.Wartosc = f_miedzymagazynowy.Value ? "1" : "0";
                u5.Zapisz(null, false);
            }
            else
            {
                u5 = new PoleUstawienia(bazaMGT.BazaGT)
                {
                    Id = 0,
                    Nazwa = "Parametry_MiedzyMag",
                    Uzytkownik_Id = (navireo == null) ? user.Id : navireo.OperatorId,
                    Wartosc = f_miedzymagazynowy.Value ? "1" : "0"
                };
                u5.Zapisz(null, false);
            }

            PoleUstawienia kat1 = null;
            if (PoleUstawienia.WczytajWgNazwaUzytkownik(out kat1, bazaMGT.BazaGT, "KategoriaRW", (navireo == null) ? user.Id : navireo.OperatorId) && kat1 != null)
            {
                // Index 0 "(domyślna)" and no selection (-1) both store 0.
                kat1.Wartosc = (f_kategoriaRW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaRW.ValueControl.SelectedItem).Id).ToString();
                kat1.Zapisz(null, false);
            }
            else
            {
                kat1 = new PoleUstawienia(bazaMGT.BazaGT)
                {
                    Id = 0,
                    Nazwa = "KategoriaRW",
                    Uzytkownik_Id = (navireo == null) ? user.Id : navireo.OperatorId,
                    Wartosc = (f_kategoriaRW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaRW.ValueControl.SelectedItem).Id).ToString()
                };
                kat1.Zapisz(null, false);
            }

            PoleUstawienia kat2 = null;
            if (PoleUstawienia.WczytajWgNazwaUzytkownik(out kat2, bazaMGT.BazaGT, "KategoriaPW", (navireo == null) ? user.Id : navireo.OperatorId) && kat2 != null)
            {
                kat2.Wartosc = (f_kategoriaPW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaPW.ValueControl.SelectedItem).Id).ToString();
                kat2.Zapisz(null, false);
            }
            else
            {
                kat2 = new PoleUstawienia(bazaMGT.BazaGT)
                {
                    Id = 0,
                    Nazwa = "KategoriaPW",
                    Uzytkownik_Id = (navireo == null) ? user.Id : navireo.OperatorId,
                    Wartosc = (f_kategoriaPW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaPW.ValueControl.SelectedItem).Id).ToString()
                };
                kat2.Zapisz(null, false);
            }

            // The same rule of 0 for the default gives the category ids passed to the montaż
            // calls.
            int idRW = (f_kategoriaRW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaRW.ValueControl.SelectedItem).Id);
            int idPW = (f_kategoriaPW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaPW.ValueControl.SelectedItem).Id);

            #endregion

            #region

            // Index 0 is Proporcjonalny; any other index would skip the whole montaż.
            if (f_rodzaj.ValueControl.SelectedIndex == 0)
            {
                // The shortage dialog gets the komplet, the source warehouse, the quantity and the
                // delivery code. OK and Yes both go on, and Yes is passed on to the session-based
                // call below; any other result ends with a notice.
                var result = F_Braki2.PopUp(komplet, (int?)navireo?.MagazynId ?? magazyn.Id, f_ilosc.Value, f_kodDostawy.Value, f_zKodemDostaw.Value, true, true);
                if (!(result == DialogResult.OK || result == DialogResult.Yes))
                {
                    Application.DoEvents();

                    MessageBox.Show("Montaż przerwany", "Montaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // A session from the caller is used directly, recorded with origin Navireo and
                    // left open, and no wait form is shown.
                    if (navireo != null)
                    {
                        // The 1 after the price level and the fixed false, zero and null arguments
                        // are the same on all three paths. The delivery code goes to both its
                        // parameters only when f_zKodemDostaw is set, and is null otherwise.
                        if (Montazysta.NV_MontujProporcjonalnie(out string debug, out MontazGT zmontowany, navireo, bazaMGT.BazaGT,
                            user, PochodzenieMontazu.Navireo, f_uwagi2.Value, komplet, f_ilosc.Value, f_uslugi.Value, ((IPoziomCenyERP)f_poziomyCen2.ValueControl.SelectedItem).Id, 1,
                            (int?)navireo?.MagazynId ?? magazyn.Id, string.Empty, !f_zKodemDostaw.Value ? null : f_kodDostawy.Value, string.Empty,
                            (!f_miedzymagazynowy.Value ? ((int?)navireo?.MagazynId ?? magazyn.Id) : ((IMagazynERP)f_magazyn2.ValueControl.SelectedItem).Id), string.Empty,
                            !f_zKodemDostaw.Value ? null : f_kodDostawy.Value, f_pokazDokumenty.Value, false, (result == DialogResult.Yes), false, false, idRW, idPW, 0, 0, null))
                        {
                            MessageBox.Show("Komplet zmontowany", "Montowanie kompletu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // A debug text containing this phrase is shown as an interrupted
                            // montaż without details; any other text is shown in full.
                            if (debug.Contains("Określone rzutowanie"))
                                MessageBox.Show("Montaż został przerwany", "Montaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show("Wystąpił błąd podczas montażu. " + debug, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Without a session, the kind of database decides: Subiekt GT goes through
                        // Sfera and Subiekt Quattro through a new Navireo session. Any other kind
                        // does nothing and leaves the dialog open.
                        if (bazaMGT.BazaGT.RodzajERP == RodzajBazyERP.SubiektGT)
                        {
                            MontujWGT();
                        }

                        if (bazaMGT.BazaGT.RodzajERP == RodzajBazyERP.SubiektQuattro)
                        {
                            MontujWNV();
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Opens a Subiekt GT Sfera session under the form's user, assembles there and closes the
        /// session. The wait form is cleared on every path by the finally block, and errors from
        /// the wait form itself are swallowed so they never stop the montaż.
        /// </summary>
        private void MontujWGT()
        {
            int idRW = (f_kategoriaRW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaRW.ValueControl.SelectedItem).Id);
            int idPW = (f_kategoriaPW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaPW.ValueControl.SelectedItem).Id);

            string debug = "";
            // Declared outside the try so the catch can close whatever was opened.
            InsERT.GT gt = null;
            InsERT.Subiekt subiekt = null;

            try
            {
                #region Uruchamiam Sferę

                try
                {
                    // A wait form left visible by earlier code is closed before a new one is
                    // shown.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                    Type WaitFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, WaitFormType, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");

                    Application.DoEvents();
                }
                catch { }
                // Started from bazaMGT.OryginalnyCS with rezerwujLicencje false. On failure only
                // the debug text is shown and nothing is closed here.
                if (SferaCore.UruchomSfere(out debug, out gt, out subiekt, id_magazynu: -1, cs: bazaMGT.OryginalnyCS, user: user,
                    rezerwujLicencje: false))
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }

                    #region Montuj

                    if (Montazysta.GT_MontujProporcjonalnie(out debug, out MontazGT zmontowany, subiekt, bazaMGT.BazaGT,
                            user, PochodzenieMontazu.KompletacjaPLUS, f_uwagi2.Value, komplet, f_ilosc.Value, f_uslugi.Value, ((IPoziomCenyERP)f_poziomyCen2.ValueControl.SelectedItem).Id, 1,
                            (int?)navireo?.MagazynId ?? magazyn.Id, string.Empty, !f_zKodemDostaw.Value ? null : f_kodDostawy.Value, string.Empty,
                            (!f_miedzymagazynowy.Value ? ((int?)navireo?.MagazynId ?? magazyn.Id) : ((IMagazynERP)f_magazyn2.ValueControl.SelectedItem).Id), string.Empty,
                            !f_zKodemDostaw.Value ? null : f_kodDostawy.Value, f_pokazDokumenty.Value, false, false, false,
                            false, idRW, idPW, 0, 0, null))
                    {
                        // Sfera is closed before the message box in both outcomes, so the session
                        // does not stay open while the user reads it.
                        SferaCore.ZamknijSfere(gt, subiekt);

                        MessageBox.Show("Komplet zmontowany", "Montowanie kompletu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        SferaCore.ZamknijSfere(gt, subiekt);

                        if (debug.Contains("Określone rzutowanie"))
                            MessageBox.Show("Montaż został przerwany", "Montaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show("Wystąpił błąd podczas montażu. " + debug, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    #endregion
                }
                else
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }

                    MessageBox.Show("Wystąpił błąd podczas montażu. " + debug, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                #endregion
            }
            catch(Exception e)
            {
                // An exception anywhere in the try closes the session and reports its message.
                SferaCore.ZamknijSfere(gt, subiekt);
                MessageBox.Show("Wystąpił błąd podczas montażu. " + e.Message, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }

        /// <summary>
        /// Same sequence as MontujWGT, but with a Navireo session opened from bazaMGT.OryginalnyCS.
        /// The navireo field is null on this path, so the warehouse expressions fall back to
        /// magazyn.Id.
        /// </summary>
        private void MontujWNV()
        {
            int idRW = (f_kategoriaRW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaRW.ValueControl.SelectedItem).Id);
            int idPW = (f_kategoriaPW.ValueControl.SelectedIndex <= 0 ? 0 : ((IKategoriaERP)f_kategoriaPW.ValueControl.SelectedItem).Id);

            string debug = "";
            InsERT.Navireo nv = null;

            try
            {
                #region Uruchamiam Sferę

                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                    Type WaitFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, WaitFormType, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");

                    Application.DoEvents();
                }
                catch { }
                if (SferaCore.UruchomNavireo(out debug, out nv, id_magazynu: -1, cs: bazaMGT.OryginalnyCS, user: user))
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }

                    #region Montuj

                    // The new session nv does the work with origin KompletacjaPLUS, as in the
                    // Sfera path. The flag that the caller-session path fills from the shortage
                    // dialog is false here.
                    if (Montazysta.NV_MontujProporcjonalnie(out debug, out MontazGT zmontowany, nv, bazaMGT.BazaGT,
                            user, PochodzenieMontazu.KompletacjaPLUS, f_uwagi2.Value, komplet, f_ilosc.Value, f_uslugi.Value, ((IPoziomCenyERP)f_poziomyCen2.ValueControl.SelectedItem).Id, 1,
                            (int?)navireo?.MagazynId ?? magazyn.Id, string.Empty, !f_zKodemDostaw.Value ? null : f_kodDostawy.Value, string.Empty,
                            (!f_miedzymagazynowy.Value ? ((int?)navireo?.MagazynId ?? magazyn.Id) : ((IMagazynERP)f_magazyn2.ValueControl.SelectedItem).Id), string.Empty,
                            !f_zKodemDostaw.Value ? null : f_kodDostawy.Value, f_pokazDokumenty.Value, false, false, false,
                            false, idRW, idPW, 0, 0, null))
                    {
                        // Closed before the message in both outcomes, as in MontujWGT.
                        SferaCore.ZamknijNavireo(nv);

                        MessageBox.Show("Komplet zmontowany", "Montowanie kompletu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        SferaCore.ZamknijNavireo(nv);

                        if (debug.Contains("Określone rzutowanie"))
                            MessageBox.Show("Montaż został przerwany", "Montaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show("Wystąpił błąd podczas montażu. " + debug, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    #endregion
                }
                else
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }

                    MessageBox.Show("Wystąpił błąd podczas montażu. " + debug, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                #endregion
            }
            catch (Exception e)
            {
                // On an exception the session is closed and the exception text is shown; the
                // finally block still clears the wait form.
                SferaCore.ZamknijNavireo(nv);
                MessageBox.Show("Wystąpił błąd podczas montażu. " + e.Message, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, and PopUp returns Cancel.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checks whether warehouse magRW holds enough of every Komplet, Towar or Usluga component
        /// for ilosc komplets. It lowers the loaded stock entries in memory as it goes, so a
        /// component that appears again sees only what is left. It returns false on any shortage or
        /// exception.
        /// </summary>
        private bool StanMagazynowy(decimal ilosc, string kodDostaw, int magRW)
        {
            try
            {
                bool result = true;
                // Components of any other kind are skipped.
                foreach (var skl in komplet.Skladniki.Where(s => s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet || s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar || s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga))
                {
                    // A delivery code applies only to components that are themselves a Komplet;
                    // every other component uses the plain warehouse stock.
                    if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet && kodDostaw != null)
                    {
                        // The need is (Ilosc / komplet converter) × ilosc × component converter,
                        // and the stock is also multiplied by the component converter. For a
                        // positive converter this reduces to stock ≥ Ilosc / komplet converter ×
                        // ilosc; for example, Ilosc 4, komplet converter 2 and ilosc 3 need 6.
                        if (skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == magRW && s.KodDostawy == kodDostaw).Sum(x => x.Stan) * skl.SkladnikKompletu.PrzelicznikJm >=
                            ((skl.Ilosc/skl.Komplet.PrzelicznikJm) * ilosc * skl.SkladnikKompletu.PrzelicznikJm))
                        {
                            // Only a single matching delivery-code entry is lowered, and the
                            // converter cancels out, so in the example above a stock of 10 drops
                            // to 4. If several entries match, SingleOrDefault throws and the
                            // method returns false.
                            if (skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.SingleOrDefault(s => s.Magazyn_Id == magRW && s.KodDostawy == kodDostaw) != null)
                                skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.SingleOrDefault(s => s.Magazyn_Id == magRW && s.KodDostawy == kodDostaw).Stan -= (skl.Ilosc / skl.Komplet.PrzelicznikJm) * ilosc * skl.SkladnikKompletu.PrzelicznikJm / skl.SkladnikKompletu.PrzelicznikJm;
                        }
                        else
                        {
                            // A shortage sets the entry to 0 and the loop goes on, so every
                            // component is still checked.
                            if (skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.SingleOrDefault(s => s.Magazyn_Id == magRW && s.KodDostawy == kodDostaw) != null)
                                skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.SingleOrDefault(s => s.Magazyn_Id == magRW && s.KodDostawy == kodDostaw).Stan = 0;

                            result = false;
                        }
                    }
                    else
                    {
                        // The same test, on the plain stock for magRW. Both branches dereference
                        // the single row directly, so a component without a row for magRW throws
                        // and the method returns false.
                        if (skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == magRW).Sum(x => x.Stan) * skl.SkladnikKompletu.PrzelicznikJm >=
                                ((skl.Ilosc / skl.Komplet.PrzelicznikJm) * ilosc * skl.SkladnikKompletu.PrzelicznikJm))
                        {
                            skl.SkladnikKompletu.StanyMagazynowe.SingleOrDefault(s => s.Magazyn_Id == magRW).Stan -= (skl.Ilosc / skl.Komplet.PrzelicznikJm) * ilosc * skl.SkladnikKompletu.PrzelicznikJm / skl.SkladnikKompletu.PrzelicznikJm;
                        }
                        else
                        {
                            skl.SkladnikKompletu.StanyMagazynowe.SingleOrDefault(s => s.Magazyn_Id == magRW).Stan = 0;
                            result = false;
                        }
                    }
                }

                return result;
            }
            catch
            {
                // Any exception counts as not enough stock.
                return false;
            }
        }

        private void f_ilosc_ValueControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pending messages are processed first, then the same enablement check as for a value
            // change runs; the three handlers below do the same for clicks and key-up.
            Application.DoEvents();
            f_ilosc_ValueControl_ValueChanged(null, null);
        }

        private void f_ilosc_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            f_ilosc_ValueControl_ValueChanged(null, null);
        }

        private void f_ilosc_ValueControl_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            f_ilosc_ValueControl_ValueChanged(null, null);
        }

        private void f_ilosc_ValueControl_KeyUp(object sender, KeyEventArgs e)
        {
            Application.DoEvents();
            f_ilosc_ValueControl_ValueChanged(null, null);
        }
        #endregion
    }
}
