/*
 * A settings panel for the assembly (Montażysta) parameters. Przygotuj fills the combo boxes from
 * ERP lookups on Program.BazaMagazyn and loads the current values from
 * Ustawienia.Handler.ParametryMontazysta, plus one flag from ParametryOgolne, into the controls.
 * After that, each change handler writes its control's value straight back into those shared
 * settings objects, so the settings change while the user edits and this control has no separate
 * apply step. The combo boxes keep a placeholder at index 0 that the handlers treat as "no choice"
 * or as 0. Several lists are disabled while they are filled so that their handlers skip the writes
 * caused by loading. UstawAwp works out which automatic-acceptance controls are enabled from
 * f_awp, the user's role and related checkboxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adKontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    /// <summary>
    /// Ustawienia parametr z grupy Montażysta interfejsu Parametrów programu
    /// </summary>
    public partial class P_Montazysta : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Utworzenie elementu
        /// </summary>
        public P_Montazysta()
        {
            // Creates the controls and wires every handler below, so it must run before Przygotuj
            // assigns any value.
            InitializeComponent();
        }
        /// <summary>
        /// Przygotowanie kontrolki
        /// </summary>
        public void Przygotuj()
        {
            // Only Szef and Kierownik may edit these settings. For other roles
            // the listed controls are disabled before values are loaded.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Encje.Rola.Szef &&
                Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Encje.Rola.Kierownik)
            {
                f_demontaze.Enabled = false;
                f_doliczUslugi.Enabled = false;
                f_awp.Enabled = false;
                f_uf.Enabled = false;
                f_awpIgnorujUprawnienia.Enabled = false;
                f_awp_konto.Enabled = false;
                f_awp_kontoInfo.Enabled = false;
                f_awp_magazyn.Enabled = false;
                f_awp_magazynInfo.Enabled = false;
                f_awp_magazyn2.Enabled = false;
                f_awp_magazynWyjsciowy.Enabled = false;
                f_awp_rozliczony.Enabled = false;
                f_awp_Np.Enabled = false;
                f_awp_norma.Enabled = false;
                f_awp_NpOd.Enabled = false;
                f_awp_NpKreska.Enabled = false;
                f_awp_NpDo.Enabled = false;
                f_awp_ilosc.Enabled = false;
                f_awp_IlOd.Enabled = false;
                f_awp_IlKreska.Enabled = false;
                f_awp_IlDo.Enabled = false;
                f_awp_odrzuty.Enabled = false;
                f_awp_OdrzutyIl.Enabled = false;
                f_awp_anulowane.Enabled = false;
                f_awp_pomijajIlosc0.Enabled = false;
                f_uwagaPW.Enabled = false;
                f_uwagaRW.Enabled = false;
                f_kodyDostaw.Enabled = false;
                f_bezRW.Enabled = false;
                f_bezPW.Enabled = false;
                f_bezRWelementow.Enabled = false;
            }

            // Assigning Checked raises CheckedChanged only when the value differs from the
            // designer default. The handler then writes the same value back, so loading leaves
            // these settings unchanged.
            f_demontaze.Checked = Ustawienia.Handler.ParametryMontazysta.Demontaze;
            f_doliczUslugi.Checked = Ustawienia.Handler.ParametryMontazysta.DoliczUslugi;
            f_awp.Checked = Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaWP;
            f_uf.Checked = Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaUF;

            // subiekt gt
            f_awp_konto.Items.Clear();
            string komunikat;
            // On failure the out message is not shown and the account list stays empty after the
            // Clear above.
            if (Program.BazaMagazyn.Uzytkownicy.PobierzUzytkownikow(out tordeTo.Encje.IUzytkownikERP[] uzytkownicy, out komunikat))
            {
                f_awp_konto.Items.Clear();
                // The placeholder sits at index 0. The search loop therefore starts at 1, and
                // f_awp_konto_SelectedIndexChanged ignores index 0.
                f_awp_konto.Items.Add("(wybierz)");
                f_awp_konto.SelectedIndex = 0;
                // Accounts are sorted by their display text, so the order matches what the user
                // reads.
                f_awp_konto.Items.AddRange(uzytkownicy.OrderBy(u => u.ToString()).ToArray());
                // Selects the account whose Id equals the stored AwpKonto. With no match the
                // placeholder stays selected and the stored value is left as it was, because the
                // handler skips index 0.
                for (int i = 1; i < f_awp_konto.Items.Count; i++)
                {
                    if (((tordeTo.Encje.IUzytkownikERP)f_awp_konto.Items[i]).Id == Ustawienia.Handler.ParametryMontazysta.AwpKonto)
                    {
                        f_awp_konto.SelectedItem = f_awp_konto.Items[i];
                        break;
                    }
                }
            }
            f_awpIgnorujUprawnienia.Checked = Ustawienia.Handler.ParametryMontazysta.AwpIgnorujUprawnienia;

            // One warehouse query feeds both warehouse lists, each sorted by Id and each starting
            // with a placeholder.
            if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out tordeTo.Encje.IMagazynERP[] magazyny, out komunikat))
            {
                f_awp_magazyn.Items.Clear();
                f_awp_magazyn.Items.Add("(wybierz)");
                f_awp_magazyn.SelectedIndex = 0;
                f_awp_magazyn.Items.AddRange(magazyny.OrderBy(m => m.Id).ToArray());
                for (int i = 1; i < f_awp_magazyn.Items.Count; i++)
                {
                    if (((tordeTo.Encje.IMagazynERP)f_awp_magazyn.Items[i]).Id == Ustawienia.Handler.ParametryMontazysta.AwpMagazyn)
                    {
                        f_awp_magazyn.SelectedItem = f_awp_magazyn.Items[i];
                        break;
                    }
                }
                // On first load f_awp_magazyn2 is still disabled by the designer, so its
                // Enabled-guarded handler does not write AwpMagazyn2 while the list is filled and
                // selected.
                f_awp_magazyn2.Items.Clear();
                f_awp_magazyn2.Items.Add("(wybierz)");
                f_awp_magazyn2.SelectedIndex = 0;
                f_awp_magazyn2.Items.AddRange(magazyny.OrderBy(m => m.Id).ToArray());
                for (int i = 1; i < f_awp_magazyn2.Items.Count; i++)
                {
                    if (((tordeTo.Encje.IMagazynERP)f_awp_magazyn2.Items[i]).Id == Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2)
                    {
                        f_awp_magazyn2.SelectedItem = f_awp_magazyn2.Items[i];
                        break;
                    }
                }
            }
            // A stored output warehouse of 0 means "same as input", so the checkbox is on only for
            // a non-zero id. If the value changes, f_magazynWyjsciowy_CheckedChanged enables
            // f_awp_magazyn2 and re-reads its selection. Stored 7 and found in the list writes 7
            // back; stored 7 but missing from the list leaves the placeholder selected and writes
            // 0.
            f_awp_magazynWyjsciowy.Checked = Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2 != 0;
            f_magazynyZHali.Checked = Ustawienia.Handler.ParametryMontazysta.AwpMagazynHali;
            f_awp_rozliczony.Checked = Ustawienia.Handler.ParametryMontazysta.AwpRozliczony;
            f_awp_Np.Checked = Ustawienia.Handler.ParametryMontazysta.AwpTylkoNormowane;
            f_awp_norma.Checked = Ustawienia.Handler.ParametryMontazysta.AwpNorma;
            // NumericUpDown throws ArgumentOutOfRangeException outside its range. f_awp_NpOd and
            // f_awp_IlOd use the default 0..100, while f_awp_NpDo and f_awp_IlDo accept 100..1000,
            // so the stored values must lie in those ranges.
            f_awp_NpOd.Value = Ustawienia.Handler.ParametryMontazysta.AwpNormaOd;
            f_awp_NpDo.Value = Ustawienia.Handler.ParametryMontazysta.AwpNormaDo;
            f_awp_ilosc.Checked = Ustawienia.Handler.ParametryMontazysta.AwpIlosc;
            f_awp_IlOd.Value = Ustawienia.Handler.ParametryMontazysta.AwpIloscOd;
            f_awp_IlDo.Value = Ustawienia.Handler.ParametryMontazysta.AwpIloscDo;
            f_awp_odrzuty.Checked = Ustawienia.Handler.ParametryMontazysta.AwpOdrzuty;
            f_awp_OdrzutyIl.Value = Ustawienia.Handler.ParametryMontazysta.AwpOdrzutyIlosc;
            f_awp_anulowane.Checked = Ustawienia.Handler.ParametryMontazysta.AwpOmijajWycofywane;
            f_awp_pomijajIlosc0.Checked = Ustawienia.Handler.ParametryMontazysta.AwpOmijajIlosc0;
            f_awp_tylkoIlosc0.Checked = Ustawienia.Handler.ParametryMontazysta.AwpTylkoIlosc0;
            // Runs after every checkbox is loaded because handlers fired during loading, such as
            // f_magazynyZHali_CheckedChanged, set Enabled without looking at the role or at f_awp.
            // This call settles the final state.
            UstawAwp();




            f_uwagaPW.Text = Ustawienia.Handler.ParametryMontazysta.UwagiPW;
            f_uwagaRW.Text = Ustawienia.Handler.ParametryMontazysta.UwagiRW;
            f_kodyDostaw.Checked = Ustawienia.Handler.ParametryMontazysta.KodyDostaw;
            // The code is trimmed here and in f_uniwersalny_TextChanged, so a stored "AB " is
            // shown and saved back as "AB".
            f_uniwersalny.Text = Ustawienia.Handler.ParametryMontazysta.KodUniwersalny.Trim();
            f_bezRW.Checked = Ustawienia.Handler.ParametryMontazysta.BezRW;
            f_bezPW.Checked = Ustawienia.Handler.ParametryMontazysta.BezPW;
            f_bezRWelementow.Checked = Ustawienia.Handler.ParametryMontazysta.BezRWelementow;

            // This flag belongs to ParametryOgolne, not to the assembly parameters.
            f_pokazujMontaz.Checked = Ustawienia.Handler.ParametryOgolne.PokazujMontaze;

            // ceny
            f_poziomCeny.Enabled = false;
            // The control was disabled just above, and f_poziomCeny_SelectedIndexChanged ignores
            // changes while it is disabled. Refilling and preselecting therefore never overwrite
            // PoziomCen.
            f_poziomCeny.Items.Clear();
            if (Program.BazaMagazyn.PoziomyCen.PobierzPoziomyCen(out tordeTo.Encje.IPoziomCenyERP[] poziomyCen, out komunikat))
            {
                f_poziomCeny.Items.Add("(wybierz)");
                f_poziomCeny.SelectedIndex = 0;
                foreach (var pc in poziomyCen)
                {
                    f_poziomCeny.Items.Add(pc);
                    // Items.Count - 1 is the index of the level just added, so a matching Id
                    // selects it. If no level matches, the placeholder stays selected and
                    // PoziomCen is not touched.
                    if (pc.Id == Ustawienia.Handler.ParametryMontazysta.PoziomCen) f_poziomCeny.SelectedIndex = f_poziomCeny.Items.Count - 1;
                }
            }
            // Enabled only now, so that from here on the user's picks are stored.
            f_poziomCeny.Enabled = true;
            f_poziomCenUsluga.Enabled = false;
            f_poziomCenUsluga.Items.Clear();
            // The price levels are queried a second time, reusing the same out variable.
            if (Program.BazaMagazyn.PoziomyCen.PobierzPoziomyCen(out poziomyCen, out komunikat))
            {
                f_poziomCenUsluga.Items.Add("(wybierz)");
                f_poziomCenUsluga.SelectedIndex = 0;
                // Only levels with Id from 1 to 10 inclusive are offered for the service price.
                // For levels 0 to 12, the list gets 1..10; a stored PoziomCenUsluga of 11 finds no
                // item and leaves the placeholder selected.
                foreach (var pc in poziomyCen.Where(c => c.Id >= 1 && c.Id <= 10))
                {
                    f_poziomCenUsluga.Items.Add(pc);
                    if (pc.Id == Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga) f_poziomCenUsluga.SelectedIndex = f_poziomCenUsluga.Items.Count - 1;
                }
            }
            f_poziomCenUsluga.Enabled = true;

            // kategorie dok.
            f_kategoriaPW.Enabled = false;
            f_kategoriaRW.Enabled = false;
            f_kategoriaRWo.Enabled = false;
            f_kategoriaPW.Items.Clear();
            f_kategoriaRW.Items.Clear();
            f_kategoriaRWo.Items.Clear();
            // All three category lists are filled while disabled, so their handlers do not write
            // KategoriaPW, KategoriaRW or KategoriaRWo during loading.
            if (Program.BazaMagazyn.Kategorie.PobierzKategorie(out tordeTo.Encje.IKategoriaERP[] kategorie, out komunikat))
            {
                // Index 0 "(nie ustawiaj)" is stored as 0 by the handlers when the user picks it.
                f_kategoriaPW.Items.Add("(nie ustawiaj)");
                f_kategoriaRW.Items.Add("(nie ustawiaj)");
                f_kategoriaRWo.Items.Add("(nie ustawiaj)");
                f_kategoriaPW.SelectedIndex = 0;
                f_kategoriaRW.SelectedIndex = 0;
                f_kategoriaRWo.SelectedIndex = 0;
                foreach (var k in kategorie)
                {
                    f_kategoriaPW.Items.Add(k);
                    f_kategoriaRW.Items.Add(k);
                    f_kategoriaRWo.Items.Add(k);
                    // Each category is appended to all three lists, so the lists grow in step and
                    // Items.Count - 1 is the just-added item in each one.
                    if (k.Id == Ustawienia.Handler.ParametryMontazysta.KategoriaPW) f_kategoriaPW.SelectedIndex = f_kategoriaPW.Items.Count - 1;
                    if (k.Id == Ustawienia.Handler.ParametryMontazysta.KategoriaRW) f_kategoriaRW.SelectedIndex = f_kategoriaRW.Items.Count - 1;
                    if (k.Id == Ustawienia.Handler.ParametryMontazysta.KategoriaRWo) f_kategoriaRWo.SelectedIndex = f_kategoriaRWo.Items.Count - 1;
                }
            }
            f_kategoriaPW.Enabled = true;
            f_kategoriaRW.Enabled = true;
            f_kategoriaRWo.Enabled = true;

            // dokumenty definiowalne
            if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
            {
                // Defined documents are offered only under Navireo. With other ERP types the
                // designer keeps these lists and their labels hidden, and the stored ids are not
                // touched.
                f_definiowalnePW.Enabled = false;
                f_definiowalneRW.Enabled = false;
                f_definiowalneRWo.Enabled = false;
                f_definiowalnePW.Items.Clear();
                f_definiowalneRW.Items.Clear();
                f_definiowalneRWo.Items.Clear();
                if (Program.BazaMagazyn.DokumentyDefiniowalne.PobierzDokumentyDefiniowalne(out tordeTo.Encje.IDokumentDefiniowalnyERP[] definiowalne, out komunikat))
                {
                    f_definiowalnePW.Items.Add("(zwykłe PW)");
                    f_definiowalneRW.Items.Add("(zwykłe RW)");
                    f_definiowalneRWo.Items.Add("(zwykłe RW)");
                    f_definiowalnePW.SelectedIndex = 0;
                    f_definiowalneRW.SelectedIndex = 0;
                    f_definiowalneRWo.SelectedIndex = 0;
                    foreach (var d in definiowalne)
                    {
                        // The PW list takes only PW-type documents, and both RW lists take only
                        // RW-type documents. The preselect checks below use the same type test, so
                        // Items.Count - 1 is the item just added to that list.
                        if (d.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.PW) f_definiowalnePW.Items.Add(d);
                        if (d.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.RW) f_definiowalneRW.Items.Add(d);
                        if (d.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.RW) f_definiowalneRWo.Items.Add(d);
                        if (d.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.PW)
                            if (d.Id == Ustawienia.Handler.ParametryMontazysta.DefiniowalnePW) f_definiowalnePW.SelectedIndex = f_definiowalnePW.Items.Count - 1;
                        if (d.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.RW)
                            if (d.Id == Ustawienia.Handler.ParametryMontazysta.DefiniowalneRW) f_definiowalneRW.SelectedIndex = f_definiowalneRW.Items.Count - 1;
                        if (d.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.RW)
                            if (d.Id == Ustawienia.Handler.ParametryMontazysta.DefiniowalneRWo) f_definiowalneRWo.SelectedIndex = f_definiowalneRWo.Items.Count - 1;
                    }
                }
                f_definiowalnePW.Enabled = true;
                f_definiowalneRW.Enabled = true;
                f_definiowalneRWo.Enabled = true;
                f_definiowalnePW.Visible = true;
                f_definiowalneRW.Visible = true;
                f_definiowalneRWo.Visible = true;
                adLabel18.Visible = true;
                adLabel19.Visible = true;
                adLabel20.Visible = true;
            }

            // usługa pracy
            if (Ustawienia.Handler.ParametryMontazysta.UslugaRobocizny <= 0) f_usluga.Text = "(brak)";
            else
            {
                // If the stored service id cannot be read, "(brak)" is shown but UslugaRobocizny
                // keeps its id until the user picks or removes a service.
                if (Program.BazaMagazyn.Towary.PobierzTowar(out tordeTo.Encje.ITowarERP usługa, out komunikat, Ustawienia.Handler.ParametryMontazysta.UslugaRobocizny)) f_usluga.Text = usługa.Symbol + " - " + usługa.Nazwa;
                else f_usluga.Text = "(brak)";
            }
            // The multiplier accepts 0..99999 with three decimals, and a stored value outside that
            // range makes this assignment throw.
            f_mnoznikUslugi.Value = Ustawienia.Handler.ParametryMontazysta.MnoznikUslugi;

            // Without the production-cost licence the whole third tab is hidden and disabled, and
            // KosztyProdukcji is neither shown nor loaded.
            if (!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.KosztyProdukcji])
            {
                xtraTabPage3.PageVisible = false;
                xtraTabPage3.PageEnabled = false;
            }
            else
            {
                // The designer default is unchecked, so f_kosztyAdv_CheckedChanged fires only when
                // the stored value is true and then enables the grid and buttons. Otherwise they
                // stay disabled as designed.
                f_kosztyAdv.Checked = Ustawienia.Handler.ParametryMontazysta.KosztyProdukcji;
                ZaladujListeGrupKosztow();
            }
        }
        /// <summary>
        /// Recomputes the Enabled state of every automatic-acceptance control from the current
        /// checkbox states and the user's role. It reads controls only, never the stored settings,
        /// so it can run at any point during loading.
        /// </summary>
        private void UstawAwp()
        {
            // Only Szef and Kierownik can enable the automatic-acceptance options, matching the
            // role check in Przygotuj. For any other role awp is false even when f_awp is checked.
            bool awp = f_awp.Checked &&
                (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Szef ||
                 Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik);
            f_awp_konto.Enabled = awp;
            f_awp_kontoInfo.Enabled = awp;
            f_awpIgnorujUprawnienia.Enabled = awp;
            // With hall-based kitting on, the fixed input/output warehouse controls are off,
            // because the halls' warehouses are used instead.
            f_awp_magazyn.Enabled = awp && !f_magazynyZHali.Checked;
            f_awp_magazynInfo.Enabled = awp && !f_magazynyZHali.Checked;
            f_awp_magazynWyjsciowy.Enabled = awp && !f_magazynyZHali.Checked;
            // The output-warehouse list needs three conditions at once: awp on, "output differs
            // from input" checked, and hall mode off.
            f_awp_magazyn2.Enabled = awp && f_awp_magazynWyjsciowy.Checked && !f_magazynyZHali.Checked;
            f_magazynyZHali.Enabled = awp;
            f_awp_rozliczony.Enabled = awp;
            f_awp_Np.Enabled = awp;
            f_awp_norma.Enabled = awp;
            f_awp_NpOd.Enabled = f_awp_norma.Checked;
            f_awp_NpKreska.Enabled = f_awp_norma.Checked;
            f_awp_NpDo.Enabled = f_awp_norma.Checked;
            f_awp_ilosc.Enabled = awp;
            f_awp_IlOd.Enabled = f_awp_ilosc.Checked;
            f_awp_IlKreska.Enabled = f_awp_ilosc.Checked;
            f_awp_IlDo.Enabled = f_awp_ilosc.Checked;
            f_awp_odrzuty.Enabled = awp;
            f_awp_OdrzutyIl.Enabled = f_awp_odrzuty.Checked;
            // These are the values that remain: a range field is enabled only when its checkbox is
            // both enabled and checked. For example, with f_awp off, f_awp_norma is disabled, so
            // f_awp_NpOd stays disabled even if f_awp_norma is checked.
            f_awp_NpOd.Enabled = f_awp_norma.Enabled && f_awp_norma.Checked;
            f_awp_NpKreska.Enabled = f_awp_norma.Enabled && f_awp_norma.Checked;
            f_awp_NpDo.Enabled = f_awp_norma.Enabled && f_awp_norma.Checked;
            f_awp_IlOd.Enabled = f_awp_ilosc.Enabled && f_awp_ilosc.Checked;
            f_awp_IlKreska.Enabled = f_awp_ilosc.Enabled && f_awp_ilosc.Checked;
            f_awp_IlDo.Enabled = f_awp_ilosc.Enabled && f_awp_ilosc.Checked;
            f_awp_OdrzutyIl.Enabled = f_awp_odrzuty.Enabled && f_awp_odrzuty.Checked;
            f_awp_anulowane.Enabled = awp;
            f_awp_pomijajIlosc0.Enabled = awp;

            // Under Subiekt GT the option to skip permission checks is hidden, whatever its
            // enabled state.
            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
            {
                f_awpIgnorujUprawnienia.Visible = false;
            }
        }
        /// <summary>
        /// Rebuilds the cost-group grid from the database. If loading fails the grid is left empty.
        /// </summary>
        private void ZaladujListeGrupKosztow()
        {
            f_grupyKosztow.Rows.Clear();
            if (adBazaProdukcja.Encje.GrupaKosztuNormy.Wczytaj_Wszystkie(out adBazaProdukcja.Encje.GrupaKosztuNormy[] grupy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (var gk in grupy)
                {
                    // The column order follows the designer. The hidden first column holds the
                    // GrupaKosztuNormy object itself, and f_edytujGK_Click reads its Id from
                    // there.
                    f_grupyKosztow.Rows.Add(gk, gk.Aktywna, gk.Nazwa, gk.Opis, gk.Parametr);
                }
            }
        }

        // eventy
        private void f_demontaze_CheckedChanged(object sender, EventArgs e)
        {
            // Like the handlers below, this writes into the shared settings object on every
            // change; this control has no separate save step.
            Ustawienia.Handler.ParametryMontazysta.Demontaze = f_demontaze.Checked;
        }
        private void f_doliczUslugi_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.DoliczUslugi = f_doliczUslugi.Checked;
        }
        private void f_awp_CheckedChanged(object sender, EventArgs e)
        {
            // UstawAwp reads f_awp.Checked directly, so updating the Enabled states before storing
            // the flag gives the same result.
            UstawAwp();
            Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaWP = f_awp.Checked;
        }
        private void f_awp_konto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the placeholder "(wybierz)" leaves the previously stored account in place
            // rather than clearing it.
            if (f_awp_konto.SelectedIndex != 0)
                Ustawienia.Handler.ParametryMontazysta.AwpKonto = ((tordeTo.Encje.IUzytkownikERP)f_awp_konto.SelectedItem).Id;
        }
        private void f_awp_magazyn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the account, the placeholder never clears AwpMagazyn.
            if (f_awp_magazyn.SelectedIndex != 0)
                Ustawienia.Handler.ParametryMontazysta.AwpMagazyn = ((tordeTo.Encje.IMagazynERP)f_awp_magazyn.SelectedItem).Id;
        }
        private void f_awp_rozliczony_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.AwpRozliczony = f_awp_rozliczony.Checked;
        }
        private void f_awp_norma_CheckedChanged(object sender, EventArgs e)
        {
            // The range fields follow their checkbox only while the checkbox itself is enabled,
            // which keeps them off when automatic acceptance is off.
            f_awp_NpOd.Enabled = f_awp_norma.Enabled && f_awp_norma.Checked;
            f_awp_NpKreska.Enabled = f_awp_norma.Enabled && f_awp_norma.Checked;
            f_awp_NpDo.Enabled = f_awp_norma.Enabled && f_awp_norma.Checked;
            Ustawienia.Handler.ParametryMontazysta.AwpNorma = f_awp_norma.Checked;
        }
        private void f_awp_NpOd_ValueChanged(object sender, EventArgs e)
        {
            // The control has no decimal places, so the cast to int keeps the shown whole number.
            Ustawienia.Handler.ParametryMontazysta.AwpNormaOd = (int)f_awp_NpOd.Value;
        }
        private void f_awp_NpDo_ValueChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.AwpNormaDo = (int)f_awp_NpDo.Value;
        }
        private void f_awp_ilosc_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the norm range: the quantity bounds are usable only when f_awp_ilosc is
            // both enabled and checked.
            f_awp_IlOd.Enabled = f_awp_ilosc.Enabled && f_awp_ilosc.Checked;
            f_awp_IlKreska.Enabled = f_awp_ilosc.Enabled && f_awp_ilosc.Checked;
            f_awp_IlDo.Enabled = f_awp_ilosc.Enabled && f_awp_ilosc.Checked;
            Ustawienia.Handler.ParametryMontazysta.AwpIlosc = f_awp_ilosc.Checked;
        }
        private void f_awp_IlOd_ValueChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.AwpIloscOd = (int)f_awp_IlOd.Value;
        }
        private void f_awp_IlDo_ValueChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.AwpIloscDo = (int)f_awp_IlDo.Value;
        }
        private void f_awp_odrzuty_CheckedChanged(object sender, EventArgs e)
        {
            // The reject-count field follows the same enabled-and-checked rule.
            f_awp_OdrzutyIl.Enabled = f_awp_odrzuty.Enabled && f_awp_odrzuty.Checked;
            Ustawienia.Handler.ParametryMontazysta.AwpOdrzuty = f_awp_odrzuty.Checked;
        }
        private void f_awp_OdrzutyIl_ValueChanged(object sender, EventArgs e)
        {
            // Capped at 1000 by the designer.
            Ustawienia.Handler.ParametryMontazysta.AwpOdrzutyIlosc = (int)f_awp_OdrzutyIl.Value;
        }
        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e) { }
        /// <summary>
        /// Checks whether the chosen account has the assembler permissions on every warehouse that
        /// automatic acceptance can touch. It does nothing while the account placeholder is
        /// selected.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (f_awp_konto.SelectedIndex != 0)
            {
                tordeTo.Encje.IUzytkownikERP uzytkownik = (tordeTo.Encje.IUzytkownikERP)f_awp_konto.SelectedItem;
                tordeTo.Encje.IMagazynERP magazyn = null;

                adBazaProdukcja.Encje.Hala[] hale;
                // The hall list is loaded so that every hall warehouse is included in the check,
                // not only the chosen default warehouse.
                adBazaProdukcja.Encje.Hala.Wczytaj_Wszystkie(out hale, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

                // The check needs a default kitting warehouse. Without one, only the warning below
                // is shown.
                if (f_awp_magazyn.SelectedIndex != 0)
                {
                    magazyn = (tordeTo.Encje.IMagazynERP)f_awp_magazyn.SelectedItem;
                    // Collects warehouse ids greater than zero, and duplicates are kept. With
                    // warehouse 3 selected, one hall using 3 and 5 with no work-in-progress
                    // warehouse, and a stored AwpMagazyn of 3, the list is [3, 3, 5, 3].
                    List<int> mz = new List<int>();
                    if ((magazyn != null))
                    {
                        if (magazyn.Id > 0) mz.Add(magazyn.Id);
                    }
                    foreach (adBazaProdukcja.Encje.Hala h in hale)
                    {
                        if (h.MagazynWejscia_Id > 0) mz.Add(h.MagazynWejscia_Id);
                        if (h.MagazynWProdukcji_Id > 0) mz.Add(h.MagazynWProdukcji_Id);
                        if (h.MagazynWyjscia_Id > 0) mz.Add(h.MagazynWyjscia_Id);
                    }
                    if (Ustawienia.Handler.ParametryMontazysta.AwpMagazyn != 0) mz.Add(Ustawienia.Handler.ParametryMontazysta.AwpMagazyn);
                    if (Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2 != 0) mz.Add(Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2);
                    // The dialog checks the account against Uprawnienia_Monter for these
                    // warehouses. The success message appears only when it returns OK.
                    if (F_BrakUprawnienGT.PopUp(uzytkownik, Ustawienia.Handler.ParametryOgolne.Uprawnienia_Monter, mz.ToArray(), true, true) == DialogResult.OK)
                    {
                        MessageBox.Show("Użytkownik " + uzytkownik.ToString() + " posiada wszystkie wymagane uprawnienia.", "Uprawnienia Montażu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Przed sprawdzeniem uprawnień należy wybrać magazyn domyślny kompletacji.", "Uprawnienia Montażu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        private void f_awp_Np_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.AwpTylkoNormowane = f_awp_Np.Checked;
        }
        private void f_awp_anulowane_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.AwpOmijajWycofywane = f_awp_anulowane.Checked;
        }
        private void f_magazynWyjsciowy_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears the output warehouse to 0, which Przygotuj later reads as "same as
            // input".
            f_awp_magazyn2.Enabled = f_awp_magazynWyjsciowy.Checked;
            if (!f_awp_magazynWyjsciowy.Checked)
                Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2 = 0;
            else
            {
                // When checked, the current selection is stored at once, and the placeholder
                // stores 0.
                if (f_awp_magazyn2.SelectedIndex != 0)
                    Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2 = ((tordeTo.Encje.IMagazynERP)f_awp_magazyn2.SelectedItem).Id;
                else
                    Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2 = 0;
            }
        }
        private void f_awp_magazyn2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Enabled guard skips selection changes made while the list is disabled, such as
            // during loading, so AwpMagazyn2 changes only through user picks or the checkbox
            // handler.
            if (f_awp_magazyn2.Enabled)
            {
                if (f_awp_magazyn2.SelectedIndex != 0)
                    Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2 = ((tordeTo.Encje.IMagazynERP)f_awp_magazyn2.SelectedItem).Id;
                else
                    Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2 = 0;
            }
        }
        private void f_uwagaPW_TextChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.UwagiPW = f_uwagaPW.Text;
        }
        private void f_uwagaRW_TextChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.UwagiRW = f_uwagaRW.Text;
        }
        private void f_kodyDostaw_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.KodyDostaw = f_kodyDostaw.Checked;
        }
        private void adLabel6_Click(object sender, EventArgs e) { }
        private void f_pomijajIlosc0_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.AwpOmijajIlosc0 = f_awp_pomijajIlosc0.Checked;
        }
        private void f_uniwersalny_TextChanged(object sender, EventArgs e)
        {
            // Trimmed before storing, so leading and trailing spaces never reach KodUniwersalny.
            Ustawienia.Handler.ParametryMontazysta.KodUniwersalny = f_uniwersalny.Text.Trim();
        }
        private void f_magazynyZHali_CheckedChanged(object sender, EventArgs e)
        {
            // The warehouse controls are set here without regard to f_awp or the role, which is
            // why Przygotuj calls UstawAwp after loading.
            Ustawienia.Handler.ParametryMontazysta.AwpMagazynHali = f_magazynyZHali.Checked;
            f_awp_magazyn.Enabled = !f_magazynyZHali.Checked;
            // The output-warehouse list also needs "output differs from input" to be checked.
            f_awp_magazyn2.Enabled = !f_magazynyZHali.Checked && f_awp_magazynWyjsciowy.Checked;
            f_awp_magazynInfo.Enabled = !f_magazynyZHali.Checked;
            f_awp_magazynWyjsciowy.Enabled = !f_magazynyZHali.Checked;
        }
        private void f_awpIgnorujUprawnienia_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.AwpIgnorujUprawnienia = f_awpIgnorujUprawnienia.Checked;
        }
        private void f_bezRW_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.BezRW = f_bezRW.Checked;
        }
        private void f_bezPW_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.BezPW = f_bezPW.Checked;
        }
        private void f_bezRWelementow_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryMontazysta.BezRWelementow = f_bezRWelementow.Checked;
        }
        private void f_poziomCeny_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only while the control is enabled, and the type test skips the "(wybierz)"
            // string. Choosing the placeholder leaves the stored level unchanged.
            if (f_poziomCeny.Enabled && f_poziomCeny.SelectedItem is tordeTo.Encje.IPoziomCenyERP)
            {
                Ustawienia.Handler.ParametryMontazysta.PoziomCen = ((tordeTo.Encje.IPoziomCenyERP)f_poziomCeny.SelectedItem).Id;
            }
        }
        private void f_poziomCenUsluga_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_poziomCenUsluga.Enabled && f_poziomCenUsluga.SelectedItem is tordeTo.Encje.IPoziomCenyERP)
            {
                Ustawienia.Handler.ParametryMontazysta.PoziomCenUsluga = ((tordeTo.Encje.IPoziomCenyERP)f_poziomCenUsluga.SelectedItem).Id;
            }
        }
        private void f_kategoriaPW_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_kategoriaPW.Enabled)
            {
                // Index 0 "(nie ustawiaj)" stores 0; any other index stores the category Id. The
                // Enabled guard skips the changes made during loading.
                if (f_kategoriaPW.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryMontazysta.KategoriaPW = 0;
                else
                    Ustawienia.Handler.ParametryMontazysta.KategoriaPW = ((tordeTo.Encje.IKategoriaERP)f_kategoriaPW.SelectedItem).Id;
            }
        }
        private void f_kategoriaRW_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_kategoriaRW.Enabled)
            {
                if (f_kategoriaRW.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryMontazysta.KategoriaRW = 0;
                else
                    Ustawienia.Handler.ParametryMontazysta.KategoriaRW = ((tordeTo.Encje.IKategoriaERP)f_kategoriaRW.SelectedItem).Id;
            }
        }
        private void f_kategoriaRWo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_kategoriaRWo.Enabled)
            {
                if (f_kategoriaRWo.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryMontazysta.KategoriaRWo = 0;
                else
                    Ustawienia.Handler.ParametryMontazysta.KategoriaRWo = ((tordeTo.Encje.IKategoriaERP)f_kategoriaRWo.SelectedItem).Id;
            }
        }
        private void f_definiowalnePW_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_definiowalnePW.Enabled)
            {
                // Index 0 is the plain PW entry and stores 0. Otherwise the defined document's Id
                // is stored.
                if (f_definiowalnePW.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryMontazysta.DefiniowalnePW = 0;
                else
                    Ustawienia.Handler.ParametryMontazysta.DefiniowalnePW = ((tordeTo.Encje.IDokumentDefiniowalnyERP)f_definiowalnePW.SelectedItem).Id;
            }
        }
        private void f_definiowalneRW_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_definiowalneRW.Enabled)
            {
                if (f_definiowalneRW.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryMontazysta.DefiniowalneRW = 0;
                else
                    Ustawienia.Handler.ParametryMontazysta.DefiniowalneRW = ((tordeTo.Encje.IDokumentDefiniowalnyERP)f_definiowalneRW.SelectedItem).Id;
            }
        }
        private void f_definiowalneRWo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_definiowalneRWo.Enabled)
            {
                if (f_definiowalneRWo.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryMontazysta.DefiniowalneRWo = 0;
                else
                    Ustawienia.Handler.ParametryMontazysta.DefiniowalneRWo = ((tordeTo.Encje.IDokumentDefiniowalnyERP)f_definiowalneRWo.SelectedItem).Id;
            }
        }
        private void f_mnoznikUslugi_ValueChanged(object sender, EventArgs e)
        {
            // The value is stored as decimal, so all three decimal places are kept.
            Ustawienia.Handler.ParametryMontazysta.MnoznikUslugi = f_mnoznikUslugi.Value;
        }
        private void f_usluga_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The picker is disposed when the block ends, whether or not a service was chosen.
            using (adKontrolkiADVv2.adWybierzTowar kontrolka = new adKontrolkiADVv2.adWybierzTowar())
            {
                // The picker is limited to products of kind Usluga. The setting and label change
                // only on OK with a non-null product, so cancelling keeps the current service.
                if (kontrolka.PopUp(tordeTo.Encje.RodzajTowaruERP.Usluga, 0, false, 0, true, false, false) == DialogResult.OK)
                {
                    if (kontrolka.Value_Towar != null)
                    {
                        Ustawienia.Handler.ParametryMontazysta.UslugaRobocizny = kontrolka.Value_Towar.Id;
                        f_usluga.Text = kontrolka.Value_Towar.Symbol + " - " + kontrolka.Value_Towar.Nazwa;
                    }
                }
            }
        }
        private void f_uslugaUsun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A stored 0 makes Przygotuj show "(brak)" on the next load, because ids of 0 or less
            // count as no service.
            Ustawienia.Handler.ParametryMontazysta.UslugaRobocizny = 0;
            f_usluga.Text = "(brak)";
        }
        private void f_pokazujMontaz_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.PokazujMontaze = f_pokazujMontaz.Checked;
        }
        private void f_dodajGK_Click(object sender, EventArgs e)
        {
            // Opened with 0 rather than an existing group's Id. The grid is reloaded afterwards
            // whatever the dialog result, so any saved change appears.
            F_GrupaKosztow.PopUp(0);
            ZaladujListeGrupKosztow();
        }
        private void f_edytujGK_Click(object sender, EventArgs e)
        {
            if (f_grupyKosztow.SelectedCells.Count > 0)
            {
                // Uses the row of the first selected cell and reads the GrupaKosztuNormy stored in
                // its hidden first column.
                F_GrupaKosztow.PopUp(((adBazaProdukcja.Encje.GrupaKosztuNormy)f_grupyKosztow.SelectedCells[0].OwningRow.Cells[0].Value).Id);
                ZaladujListeGrupKosztow();
            }
        }
        private void f_kosztyAdv_CheckedChanged(object sender, EventArgs e)
        {
            // The grid and both buttons are usable only while advanced production costs are on.
            Ustawienia.Handler.ParametryMontazysta.KosztyProdukcji = f_kosztyAdv.Checked;
            f_grupyKosztow.Enabled = f_kosztyAdv.Checked;
            f_dodajGK.Enabled = f_kosztyAdv.Checked;
            f_edytujGK.Enabled = f_kosztyAdv.Checked;
        }

        private void f_uf_CheckedChanged(object sender, EventArgs e)
        {
            // Not included in UstawAwp, so its enabled state depends only on the role check in
            // Przygotuj.
            Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaUF = f_uf.Checked;
        }

        private void f_awp_tylkoIlosc0_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as soon as it changes, like the other automatic-acceptance flags.
            Ustawienia.Handler.ParametryMontazysta.AwpTylkoIlosc0 = f_awp_tylkoIlosc0.Checked;
        }
    }
}
