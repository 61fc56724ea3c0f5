/*
 * Settings panel for the supply module. Przygotuj fills the controls from
 * Ustawienia.Handler.ParametryZaopatrzenie, and each change handler writes its control's value
 * straight back into that same shared object, so the panel keeps no state of its own. Przygotuj
 * must be called after the constructor has run InitializeComponent and before the user edits
 * anything. It fills the list controls from ERP warehouse data and the database, applies role
 * limits, then sets the values. Lists are filled while their combo is disabled, and the handlers
 * that check Enabled ignore the selection events those fills raise.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class P_Zaopatrzenie : UserControl
    {
        public P_Zaopatrzenie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the current parameter values into the controls. Setting Checked or Value here
        /// raises the matching handlers below, which store the same value back into the parameters,
        /// so a load leaves them unchanged.
        /// </summary>
        public void Przygotuj()
        {
            string blad;
            IMagazynERP[] magazyny;
            ICechaTowaruERP[] cechy;

            // Index 0 is the "(brak)" entry, and the warehouses follow sorted by Id. If the lookup
            // fails, the list is not touched.
            if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out magazyny, out blad))
            {
                f_magPomocniczy.Enabled = false;
                f_magPomocniczy.Items.Clear();
                f_magPomocniczy.Items.Add("(brak)");
                f_magPomocniczy.SelectedIndex = 0;
                f_magPomocniczy.Items.AddRange(magazyny.OrderBy(m => m.Id).ToArray());
                f_magPomocniczy.Enabled = true;
            }

            // This runs after the warehouse block so it can override the Enabled = true set there.
            // Only the Szef and Serwisant roles keep these four controls editable.
            Rola rola = Ustawienia.Handler.WybranyUżytkownik.Rola;
            if (rola != Rola.Szef && rola != Rola.Serwisant)
            {
                f_ikonaSkladnikow.Enabled = false;
                f_magPomocniczy.Enabled = false;
                f_przygotowaniaProste.Enabled = false;
                f_przygotowaniaSzczegolowe.Enabled = false;
            }

            var parametry = Ustawienia.Handler.ParametryZaopatrzenie;

            f_ikonaSkladnikow.Checked = parametry.IkonaSkladnikowNaHarmonogramie;
            f_przygotowaniaSzczegolowe.Checked = parametry.PrzygotowanieSzczegolowe;
            f_przygotowaniaProste.Checked = parametry.PrzygotowanieProste;
            f_pokazujMM.Checked = parametry.PokazujMM;
            f_blokadaWydan.Checked = parametry.BlokadaPrzydzialowZWydaniami;
            f_elementyMasowe.Checked = parametry.ElementyMasowe;

            Program.BazaMagazyn.CechyTowaru.PobierzCechyTowarow(out cechy, out blad);
            // Disabling the combo first makes f_cechaMasowa_SelectedIndexChanged return early
            // while items are added and selected, so the stored id is not rewritten during the
            // fill.
            f_cechaMasowa.Enabled = false;
            f_cechaMasowa.Items.Clear();
            f_cechaMasowa.Items.Add("(wybierz)");
            // Features are listed by name, and the one whose Id equals CechaMasowaId is selected.
            // For example, if Id 7 is stored and that feature is third by name, index 3 is
            // selected ("(wybierz)" is 0). With no match, no item is selected, because Clear
            // resets the selection and nothing sets index 0.
            foreach (ICechaTowaruERP cecha in cechy.OrderBy(c => c.Nazwa))
            {
                f_cechaMasowa.Items.Add(cecha);
                if (cecha.Id == parametry.CechaMasowaId)
                    f_cechaMasowa.SelectedIndex = f_cechaMasowa.Items.Count - 1;
            }
            // The combo is editable only while mass elements are switched on, matching what
            // f_elementyMasowe_CheckedChanged does.
            f_cechaMasowa.Enabled = f_elementyMasowe.Checked;

            f_pokazujMasy.Checked = parametry.PokazujMasy;
            f_ignorujUprawnienia.Checked = parametry.IgnorujUprawnienia;
            // For SubiektGT the ignore-permissions option and its label are hidden, but the
            // checkbox still holds the stored value.
            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
            {
                adLabel10.Visible = false;
                f_ignorujUprawnienia.Visible = false;
            }
            f_masoweNeutralne.Checked = parametry.ElementyMasoweStanowiskNeutralne;
            // The checkbox shows the inverse of NiePytajOczesciowe, so a stored true leaves it
            // unchecked.
            f_wydanieCzesciowe.Checked = !parametry.NiePytajOczesciowe;
            f_ograniczeniaHal.Checked = parametry.ZniesOgraniczeniaHal;

            f_rezerwacja.Enabled = false;
            f_rezerwacja.Items.Clear();
            // The item order must match the RezerwacjaZaopatrzenia enum values, because the
            // selected index is cast to and from that enum.
            f_rezerwacja.Items.Add("Wyłączone");
            f_rezerwacja.Items.Add("Tylko surowce");
            f_rezerwacja.Items.Add("Tylko komplety");
            f_rezerwacja.Items.Add("Komplety i surowce");
            f_rezerwacja.SelectedIndex = (int)parametry.RezerwacjaZaopatrzenia;
            f_rezerwacja.Enabled = true;

            f_podejmowanieZadan.Enabled = false;
            f_podejmowanieZadan.Items.Clear();
            // The item order must match SposobPodejmowaniaZadania, for the same index-to-enum
            // cast.
            f_podejmowanieZadan.Items.Add("Standardowe");
            f_podejmowanieZadan.Items.Add("Tylko całościowe");
            f_podejmowanieZadan.SelectedIndex = (int)parametry.SposobPodejmowaniaZadania;
            f_podejmowanieZadan.Enabled = true;

            // The designer limits this control to 0 through 999999 with three decimals. A stored
            // value outside that range makes this assignment throw ArgumentOutOfRangeException.
            f_domyslnePorcjowanieMasowe.Value = parametry.PorcjowanieMasowe;

            f_porcjowanieMasowe.Enabled = false;
            f_porcjowanieMasowe.Items.Clear();
            f_porcjowanieMasowe.Items.Add("(wybierz)");
            f_porcjowanieMasowe.SelectedIndex = 0;
            // Custom fields are read only for SubiektGT and Navireo. For any other ERP the combo
            // stays disabled and holds only "(wybierz)".
            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT || Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
            {
                // Any exception from the query or the fill is swallowed. The combo then stays
                // disabled with whatever items were already added.
                try
                {
                    // Lists the pw_Pole fields defined for the Towar object type, ordered by name.
                    using (DataTable pola = Program.BazaMagazyn.BazaSQL.Zapytanie(@"
                    SELECT pwp_Id
                          ,pwp_TypObiektu
                          ,pwp_Nazwa
                    FROM pw_Pole
                    WHERE pwp_TypObiektu = @typ
                    ORDER BY pwp_Nazwa", new SqlParameter("@typ", TypObiektuPWR_ERP.Towar), 5))
                    {
                        if (pola != null)
                        {
                            string wybranePole = parametry.PolePorcjowanieMasowe.NaString();
                            foreach (DataRow wiersz in pola.Rows)
                            {
                                string nazwa = wiersz["pwp_Nazwa"].NaString();
                                f_porcjowanieMasowe.Items.Add(nazwa);
                                // Fields are matched by name, not by id. An empty stored name
                                // never matches, so "(wybierz)" stays selected.
                                if (wybranePole != "" && nazwa == wybranePole)
                                    f_porcjowanieMasowe.SelectedIndex = f_porcjowanieMasowe.Items.Count - 1;
                            }
                            f_porcjowanieMasowe.Enabled = true;
                        }
                    }
                }
                catch
                {
                }
            }

            f_wydaniaNaBrygade.Checked = parametry.WydaniaNaBrygade;
            f_zapotrzebowanie.Checked = parametry.KreatorZapotrzebowanie;
            f_ignorujStanyMasowe.Checked = parametry.IgnorujStanElementowMasowych;
        }

        /// <summary>
        /// Every handler below writes directly into the shared ParametryZaopatrzenie object.
        /// Nothing is persisted from this panel itself.
        /// </summary>
        private void f_ikonaSkladnikow_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.IkonaSkladnikowNaHarmonogramie = f_ikonaSkladnikow.Checked;
        }

        private void f_magPomocniczy_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void f_przygotowaniaSzczegolowe_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieSzczegolowe = f_przygotowaniaSzczegolowe.Checked;
        }

        private void f_przygotowaniaProste_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieProste = f_przygotowaniaProste.Checked;
        }

        private void f_pokazujMM_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.PokazujMM = f_pokazujMM.Checked;
        }

        private void f_blokadaWydan_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.BlokadaPrzydzialowZWydaniami = f_blokadaWydan.Checked;
        }

        /// <summary>
        /// Also enables or disables the feature combo, so a feature can be picked only while mass
        /// elements are on. Switching off keeps the stored CechaMasowaId.
        /// </summary>
        private void f_elementyMasowe_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe = f_elementyMasowe.Checked;
            f_cechaMasowa.Enabled = f_elementyMasowe.Checked;
        }

        /// <summary>
        /// Ignores events while the combo is disabled, either during Przygotuj's fill or while mass
        /// elements are off. Index 0 ("(wybierz)") or no selection (-1) stores 0; any other index
        /// stores that feature's Id.
        /// </summary>
        private void f_cechaMasowa_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!f_cechaMasowa.Enabled)
                return;

            if (f_cechaMasowa.SelectedIndex > 0)
                Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId = ((ICechaTowaruERP)f_cechaMasowa.SelectedItem).Id;
            else
                Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId = 0;
        }

        private void f_pokazujMasy_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.PokazujMasy = f_pokazujMasy.Checked;
        }

        private void f_ignorujUprawnienia_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.IgnorujUprawnienia = f_ignorujUprawnienia.Checked;
        }

        private void f_masoweNeutralne_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne = f_masoweNeutralne.Checked;
        }

        /// <summary>
        /// The mapping is inverted: checking the box stores NiePytajOczesciowe = false.
        /// </summary>
        private void f_wydanieCzesciowe_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.NiePytajOczesciowe = !f_wydanieCzesciowe.Checked;
        }

        private void f_ograniczeniaHal_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.ZniesOgraniczeniaHal = f_ograniczeniaHal.Checked;
        }

        /// <summary>
        /// The Enabled guard skips the event raised while Przygotuj fills the list. The index is
        /// then cast straight to the enum.
        /// </summary>
        private void f_rezerwacja_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_rezerwacja.Enabled)
                Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia = (UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia)f_rezerwacja.SelectedIndex;
        }

        /// <summary>
        /// Index 0 ("(wybierz)") stores an empty string. Otherwise the field's name text is stored,
        /// which is the same text Przygotuj matches on.
        /// </summary>
        private void f_porcjowanieMasowe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!f_porcjowanieMasowe.Enabled)
                return;

            if (f_porcjowanieMasowe.SelectedIndex == 0)
                Ustawienia.Handler.ParametryZaopatrzenie.PolePorcjowanieMasowe = "";
            else
                Ustawienia.Handler.ParametryZaopatrzenie.PolePorcjowanieMasowe = f_porcjowanieMasowe.SelectedItem.NaString();
        }

        private void f_domyslnePorcjowanieMasowe_ValueChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.PorcjowanieMasowe = f_domyslnePorcjowanieMasowe.Value;
        }

        private void f_wydaniaNaBrygade_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.WydaniaNaBrygade = f_wydaniaNaBrygade.Checked;
        }

        /// <summary>
        /// Uses the same Enabled guard and index-to-enum cast as f_rezerwacja_SelectedIndexChanged.
        /// </summary>
        private void f_podejmowanieZadan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_podejmowanieZadan.Enabled)
                Ustawienia.Handler.ParametryZaopatrzenie.SposobPodejmowaniaZadania = (UstawieniaProdukcja.SposobPodejmowaniaZadan)f_podejmowanieZadan.SelectedIndex;
        }

        private void f_zapotrzebowanie_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.KreatorZapotrzebowanie = f_zapotrzebowanie.Checked;
        }

        private void f_ignorujStanyMasowe_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych = f_ignorujStanyMasowe.Checked;
        }
    }
}
