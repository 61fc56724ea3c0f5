/*
 * Shows one production result and lets the user modify it, accept it or withdraw its acceptance,
 * attach an assembly to it, and edit its time blocks, breaks, flag and measurements. PopUp loads
 * the result by id and hands it to a new window. WczytajWynik copies the result and its allocation
 * into the fields, then PokazSkladniki, PokazKoszty and UstawPrzyciski fill the grids and decide
 * what may be edited. Every handler works on the single produkcja object the window holds, and
 * each button that changes its status saves it and calls WczytajWynik again, so the screen follows
 * the object. The wczytywanie flag is raised while fields are filled, so that change handlers
 * neither save nor enable anything during loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    // The production result window's way in (PopUp), the loading of the
    // result into its fields and grids, the costs handed to the assembly (KosztyProdukcji), the
    // label print (WydrukujWP) and the handlers its designer parts wire. The grids
    // follow what f_zapisz_Click reads back: column 0 the object, 2 and 4 the "-"/"+" buttons, 3
    // the quantity, 5 the note; the costs grid keeps its value in dataGridViewTextBoxColumn10.
    public partial class F_PodgladProdukcji
    {
        public F_PodgladProdukcji()
        {
            InitializeComponent();
        }

        /// <summary>Opens the production result with the given id.</summary>
        public static DialogResult PopUp(int id_produkcji)
        {
            adBazaProdukcja.Encje.Produkcja p;
            // A failed load and a load that returns no object are handled the same way: no window
            // is created and Abort is returned, which the caller can tell apart from the dialog's
            // own results.
            if (!adBazaProdukcja.Encje.Produkcja.Wczytaj(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id_produkcji, false) || p == null)
            {
                MessageBox.Show("Błąd wczytywania danych o Wyniku produkcji", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return DialogResult.Abort;
            }
            // The window is disposed as soon as ShowDialog returns, and its dialog result is
            // passed straight back to the caller.
            using (var f = new F_PodgladProdukcji())
            {
                // produkcja must be set before WczytajWynik runs, because every field is read from
                // it.
                f.produkcja = p;
                f.WczytajWynik();
                return f.ShowDialog();
            }
        }

        /// <summary>Fills the window from produkcja.</summary>
        void WczytajWynik()
        {
            // t_tw is kept in a field because PokazSkladniki needs it too. When it is null, the
            // caption, symbol and unit stay empty and the reject grid gets no rows.
            t_tw = produkcja.TowarGT;
            var przydzial = produkcja.Przydzial;
            Text = "Wynik produkcji: " + (t_tw == null ? "" : t_tw.Symbol + " - " + t_tw.Nazwa);

            // Enum names are shown with underscores turned into spaces, so Do_Akceptacji reads as
            // "Do Akceptacji".
            f_status2.Value = produkcja.StatusProdukcji.ToString().Replace('_', ' ');
            f_modyfikowany2.Value = produkcja.Modyfikowana;
            f_statusAWP2.Value = produkcja.WynikAutoAkceptacji.ToString().Replace('_', ' ');
            f_uwagaAWP2.Value = produkcja.UwagaAutoAkceptacji ?? "";
            f_dataAkceptacji2.Value = produkcja.DataAkceptacji;
            f_dataModyfikacji2.Value = produkcja.DataModyfikacji;
            f_akceptujacy2.Value = produkcja.Akceptujacy == null ? "" : produkcja.Akceptujacy.ToString();
            f_modyfikujacy2.Value = produkcja.Modyfikujacy == null ? "" : produkcja.Modyfikujacy.ToString();

            // przydzial, its PozycjaZlecenia and that position's Zlecenie are read without null
            // checks, so they must be present on every loaded result.
            f_zlecenie2.Value = przydzial.PozycjaZlecenia.Zlecenie.Nazwa;
            f_dataRozpoczecia2.Value = przydzial.DataStartu;
            f_dataZakonczenia2.Value = produkcja.DataFinalizacji;
            f_pracownik2.Value = produkcja.Pracownik == null ? "" : produkcja.Pracownik.ToString();
            f_stacjaRobocza.Value = produkcja.StacjaRobocza == null ? "" : produkcja.StacjaRobocza.ToString();
            f_kierownik2.Value = przydzial.PozycjaZlecenia.Zlecenie.Stanowisko == null ? "" : przydzial.PozycjaZlecenia.Zlecenie.Stanowisko.ToString();
            f_brygadzista2.Value = produkcja.Brygadzista == null ? "" : produkcja.Brygadzista.ToString();
            f_hala2.Value = przydzial.Hala == null ? "" : przydzial.Hala.ToString();
            f_wariantNormy2.Value = przydzial.NormaProdukcji == null ? "" : przydzial.NormaProdukcji.ToString();
            // The norm's kind of preparation takes precedence; RodzajPrzygotowania_z_reki is shown
            // only when the allocation has no norm.
            f_rodzajPrzygotowania2.Value = (przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.RodzajPrzygotowania : przydzial.RodzajPrzygotowania_z_reki).ToString().Replace('_', ' ');
            f_akordowy2.Value = przydzial.Akordowy;
            f_uwagipracownika2.Value = produkcja.Uwagi ?? "";
            // Each user who created one of the allocation's stock movements is listed once, in
            // order of first appearance. Movements with no creator are skipped.
            f_magazynierzy2.Value = string.Join(", ", przydzial.RuchyMagazynowe.Where(r => r.Utowrzyl != null).Select(r => r.Utowrzyl.ToString()).Distinct());
            PokazCzasy();

            // The list is rebuilt on every reload, so that WczytajWynik can be called again after
            // each status change. "(brak flagi)" always stays at index 0.
            f_flaga.ValueControl.Items.Clear();
            f_flaga.ValueControl.Items.Add("(brak flagi)");
            FlagaWlasna[] flagi;
            // Inactive flags are left out unless one is the allocation's current flag, so an
            // existing choice still shows. If reading the flags fails, only "(brak flagi)"
            // remains.
            if (FlagaWlasna.Wczytaj_WgTyp(out flagi, Program.BazaProdukcji, Program.BazaMagazyn, TypObiektuEncji.PrzydzialProdukcji) && flagi != null)
                foreach (var f in flagi.Where(f => f.Aktywna || f.Id == przydzial.FlagaWlasna_Id).OrderBy(f => f.Id))
                    f_flaga.ValueControl.Items.Add(f);
            // wczytywanie is raised before SelectedItem is set, so SelectedIndexChanged does not
            // save the flag straight back. It also covers the flag note and both quantity fields
            // below.
            wczytywanie = true;
            // If no listed flag has the allocation's FlagaWlasna_Id, for example because none is
            // set, "(brak flagi)" is selected.
            f_flaga.ValueControl.SelectedItem = f_flaga.ValueControl.Items.OfType<FlagaWlasna>().FirstOrDefault(f => f.Id == przydzial.FlagaWlasna_Id) ?? f_flaga.ValueControl.Items[0];
            f_flagaUwaga.Value = przydzial.FlagaWlasnaUwaga ?? "";

            f_symbol.Text = t_tw == null ? "" : t_tw.Symbol + " - " + t_tw.Nazwa;
            f_zlecono.Text = "Zlecono: " + przydzial.Ilosc.ToString("# ##0.000");
            // The unit of sets is Jm when PrzelicznikJm is 1 and JmPrzelicznika otherwise.
            f_komplet.Text = t_tw == null ? "" : (t_tw.PrzelicznikJm == 1 ? t_tw.Jm : t_tw.JmPrzelicznika);
            // Quantities above the control's Maximum are shown as the Maximum. For example, with a
            // maximum of 10000 a result of 12000 shows 10000.
            f_kompletow.Value = Math.Min(f_kompletow.Maximum, produkcja.Ilosc);
            f_kompletow2.Value = Math.Min(f_kompletow2.Maximum, produkcja.IloscUszkodzonych);
            f_produkcja.Text = przydzial.ToString();
            wczytywanie = false;

            // These run after wczytywanie is lowered. c_Palety1 receives the same result object
            // the window edits.
            PokazSkladniki();
            PokazKoszty();
            c_Palety1.Ustaw(produkcja);
            UstawPrzyciski();
        }

        /// <summary>Set while the fields are filled, so their change events change nothing.</summary>
        bool wczytywanie;

        /// <summary>
        /// The time worked is the sum of the allocation's time blocks; the norm's time is what it
        /// needs for the quantity made; the percentage is the norm's time against the time worked.
        /// </summary>
        void PokazCzasy()
        {
            var przydzial = produkcja.Przydzial;
            // A missing block list counts as zero seconds. Each block's seconds are converted to
            // decimal before summing, so the percentage below is computed in decimal.
            decimal czasPracy = przydzial.Bloczki == null ? 0 : przydzial.Bloczki.Sum(b => (decimal)b.CzasSekundyBloczka());
            decimal czasNormy = przydzial.NormaProdukcji == null ? 0
                : przydzial.NormaProdukcji.CzasPotrzebnySekundNaSzt(produkcja.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji);
            // The format is days.hours:minutes:seconds, so 5400 seconds shows as "0.01:30:00".
            f_czasPracy2.Value = TimeSpan.FromSeconds((double)czasPracy).ToString(@"d\.hh\:mm\:ss");
            f_czasNormy2.Value = TimeSpan.FromSeconds((double)czasNormy).ToString(@"d\.hh\:mm\:ss");
            // With no time worked the percentage is left empty, which avoids a division by zero.
            // For example, a 4500 s norm against 5400 s worked gives "83.3 %".
            f_procentNormy2.Value = czasPracy == 0 ? "" : (czasNormy / czasPracy * 100).ToString("0.0") + " %";
        }

        /// <summary>
        /// Raw materials used, extra products and rejects: each grid gets the entries of its kind;
        /// the reject grid lists every component of the product so that a reject of any can be
        /// written in.
        /// </summary>
        void PokazSkladniki()
        {
            f_surowce.Rows.Clear();
            // Entries whose product did not load are skipped. In this grid column 0 holds the
            // product itself.
            foreach (var o in produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.TowarGT != null))
                f_surowce.Rows.Add(o.TowarGT, o.TowarGT.Symbol + " - " + o.TowarGT.Nazwa, "-", o.Ilosc, "+", o.Uwagi);

            f_wyroby.Rows.Clear();
            // Unlike the raw materials grid, column 0 here holds the entry object itself, not its
            // product.
            foreach (var o in produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.WyrobDodatkowy && o.TowarGT != null))
                f_wyroby.Rows.Add(o, o.TowarGT.Symbol + " - " + o.TowarGT.Nazwa, "-", o.Ilosc, "+", o.Uwagi);

            f_odrzuty.Rows.Clear();
            // Rows come from the product's components, taken together with the allocation's norm
            // and Buffor, skipping empty components and sorted by symbol. Rejects of a product
            // that is not among these components get no row.
            if (t_tw != null)
                foreach (var skl in BazaSubiektExt.Skladniki(t_tw, produkcja.Przydzial.NormaProdukcji, produkcja.Przydzial.Buffor)
                    .Where(s => s.SkladnikKompletu != null).OrderBy(s => s.SkladnikKompletu.Symbol))
                {
                    // All reject entries of one component are merged into one row. For example,
                    // entries of 1 with note "a" and 2 with no note give quantity 3 and note "a".
                    var odrzuty = produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).ToArray();
                    f_odrzuty.Rows.Add(skl.SkladnikKompletu, skl.SkladnikKompletu.Symbol + " - " + skl.SkladnikKompletu.Nazwa, "-",
                        odrzuty.Sum(o => o.Ilosc), "+", string.Join("; ", odrzuty.Select(o => o.Uwagi).Where(u => !string.IsNullOrEmpty(u))));
                }

            f_dodatkowe.Rows.Clear();
            // Entries of either kind are grouped by product. For example, one RI_Dobrane entry of
            // 2 and one RI_Domawiane entry of 3 for the same product make one row showing 2 and 3;
            // several entries of the same kind are summed.
            foreach (var g in produkcja.OdrzutyProdukcji.Where(o => (o.RodzajOdrzutu == RodzajOdrzutu.RI_Dobrane || o.RodzajOdrzutu == RodzajOdrzutu.RI_Domawiane) && o.TowarGT != null).GroupBy(o => o.Id_tw))
                f_dodatkowe.Rows.Add(g.First().TowarGT, g.First().TowarGT.Symbol + " - " + g.First().TowarGT.Nazwa,
                    g.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RI_Dobrane).Sum(o => o.Ilosc),
                    g.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RI_Domawiane).Sum(o => o.Ilosc));
        }

        void PokazKoszty()
        {
            f_koszty.Rows.Clear();
            // Column 0 keeps the cost entry. The value sits between the "-" and "+" buttons, and
            // the result column starts as value × multiplier.
            foreach (var d in produkcja.DaneKosztow)
                f_koszty.Rows.Add(d, d.Rodzaj.ToString(), d.Nazwa, d.Grupa == null ? "" : d.Grupa.ToString(), d.TowarGT == null ? "" : d.TowarGT.Symbol,
                    "-", d.Wartosc, "+", d.TowarGT == null ? "" : d.TowarGT.Jm, d.Mnoznik, d.Wartosc * d.Mnoznik, d.Uwagi);
        }

        /// <summary>
        /// An accepted result can only be printed, viewed or have its acceptance withdrawn; one
        /// still to accept can be modified, saved once modified, and accepted.
        /// </summary>
        void UstawPrzyciski()
        {
            // The buttons work as a small state machine. Accepted means only withdrawal, plus an
            // assembly when none is attached. Not accepted means acceptance, plus modification
            // until it is started, and then saving.
            bool zaakceptowana = produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane;
            f_akceptuj.Enabled = !zaakceptowana;
            f_modyfikacja.Enabled = !zaakceptowana && !produkcja.Modyfikowana;
            f_zapisz.Enabled = !zaakceptowana && produkcja.Modyfikowana;
            f_odakceptuj.Enabled = zaakceptowana;
            // f_zmontuj redoes acceptance for an accepted result that has no assembly.
            // simpleButton1 attaches an existing assembly, which is only allowed before
            // acceptance.
            f_zmontuj.Enabled = zaakceptowana && produkcja.Montaz == null;
            simpleButton1.Enabled = !zaakceptowana && produkcja.Montaz == null;
            f_wstawBloczek.Enabled = !zaakceptowana;
            f_edytujPrzerwę.Enabled = !zaakceptowana;

            // The grids and quantities become editable only after f_modyfikacja has marked an
            // unaccepted result as modified. Both the grid and its quantity and note columns are
            // switched together.
            bool edycja = !zaakceptowana && produkcja.Modyfikowana;
            foreach (var g in new[] { f_surowce, f_wyroby, f_odrzuty })
            {
                g.ReadOnly = !edycja;
                g.Columns[3].ReadOnly = !edycja;
                g.Columns[5].ReadOnly = !edycja;
            }
            f_koszty.ReadOnly = !edycja;
            dataGridViewTextBoxColumn10.ReadOnly = !edycja;
            dataGridViewTextBoxColumn12.ReadOnly = !edycja;
            f_kompletow.Enabled = edycja;
            f_kompletow2.Enabled = edycja;
            // Start and end dates are editable only for an Akordowy allocation, and only while
            // editing is allowed.
            f_dataRozpoczecia2.Enabled = edycja && produkcja.Przydzial.Akordowy;
            f_dataZakonczenia2.Enabled = edycja && produkcja.Przydzial.Akordowy;
        }

        /// <summary>
        /// The labour and other cost services of the result, as the assembly adds them to its RW:
        /// the service, its quantity (value × multiplier; for a percentage of the warehouse cost
        /// that percentage as a fraction) and the kind of cost, which decides how it is priced.
        /// </summary>
        static Tuple2<ITowarERP, decimal, int>[] KosztyProdukcji(adBazaProdukcja.Encje.Produkcja produkcja)
        {
            // Cost entries without a product are left out. For the percentage kind, value 5 and
            // multiplier 2 give 0.1; for any other kind they give 10. The kind is passed on as its
            // integer value.
            return produkcja.DaneKosztow
                .Where(d => d.TowarGT != null)
                .Select(d => new Tuple2<ITowarERP, decimal, int>(d.TowarGT,
                    d.Rodzaj == RodzajKosztuNormy.ProcentKosztuMagazynowego ? d.Wartosc * d.Mnoznik / 100m : d.Wartosc * d.Mnoznik,
                    (int)d.Rodzaj))
                .ToArray();
        }

        /// <summary>
        /// Prints the label of a production result on the station's label printer, with the
        /// template of the settings or, where it names one, of the allocation's norm.
        /// </summary>
        public static bool WydrukujWP(adBazaProdukcja.Encje.Produkcja wp, decimal ilosc)
        {
            // The norm's template wins over the settings' template, and Nieznany never counts as a
            // choice. With neither set, BRAK is used.
            WzorWydruku wzor = Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP != WzorWydruku.Nieznany
                ? Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP : WzorWydruku.BRAK;
            if (wp.Przydzial.NormaProdukcji != null && wp.Przydzial.NormaProdukcji.WzorWydruku != WzorWydruku.Nieznany)
                wzor = wp.Przydzial.NormaProdukcji.WzorWydruku;
            string blad;
            // Printing uses the selected station's label printer. A failure shows the returned
            // error text and yields false.
            if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out blad, wp, ilosc, wzor, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Ustawienia.Handler.WybranaStacja, Program.BazaProdukcji))
            {
                MessageBox.Show("Błąd wydruku etykiety: " + blad, "Wydruk etykiety", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        #region Przyciski

        private void f_modyfikacja_Click(object sender, EventArgs e)
        {
            // The modification is only marked on the object and shown in the fields; nothing is
            // saved here. UstawPrzyciski then disables this button and enables saving and editing.
            produkcja.Modyfikowana = true;
            produkcja.Modyfikujacy = Ustawienia.Handler.WybranyUżytkownik;
            produkcja.DataModyfikacji = Program.BazaProdukcji.CzasSerwera();
            f_modyfikowany2.Value = true;
            f_modyfikujacy2.Value = produkcja.Modyfikujacy.ToString();
            f_dataModyfikacji2.Value = produkcja.DataModyfikacji;
            UstawPrzyciski();
        }

        private void f_podgladPrzygotowania_Click(object sender, EventArgs e)
        {
            PrzygotowaniaProdukcji.F_PrzygotowanieProdukcji.PopUp(produkcja.Przydzial, true);
        }

        private void f_wydrukuj_Click(object sender, EventArgs e)
        {
            // IloscNaWydruku of 0 means no print quantity was set, so the produced quantity is
            // printed instead.
            WydrukujWP(produkcja, produkcja.IloscNaWydruku == 0 ? produkcja.Ilosc : produkcja.IloscNaWydruku);
        }

        /// <summary>
        /// Withdraws the acceptance: the assembly is deleted with its RW and PW documents and the
        /// result goes back to accepting.
        /// </summary>
        private void f_odakceptuj_Click(object sender, EventArgs e)
        {
            // Answering anything but Yes leaves the result untouched.
            if (MessageBox.Show("Wycofać akceptację Wyniku produkcji? Dokumenty montażu zostaną usunięte.", "Wycofanie akceptacji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The assembly is deleted first. If that fails, the handler returns before any field
            // changes, so the result stays accepted. A result without an assembly skips the
            // deletion.
            if (produkcja.Montaz != null && !SferaSubiekt.Sfera.UsunWrazZDokumentami(produkcja.Montaz, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia))
            {
                MessageBox.Show("Nie udało się usunąć montażu wraz z dokumentami.", "Wycofanie akceptacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The document ids are reset to 0, and the accepter is cleared together with the
            // status.
            produkcja.Montaz = null;
            produkcja.Id_Dok_PW = 0;
            produkcja.Id_Dok_RW = 0;
            produkcja.Akceptujacy = null;
            produkcja.StatusProdukcji = StatusProdukcji.Do_Akceptacji;
            // A failed save is reported, but the window is still refilled from the object, which
            // now holds the withdrawn state.
            if (!produkcja.Zapisz(Program.BazaProdukcji, true))
                MessageBox.Show("Błąd zapisu produkcji", "Wycofanie akceptacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
            WczytajWynik();
        }

        /// <summary>
        /// A result accepted without an assembly is accepted again with its documents, by the
        /// window's own acceptance.
        /// </summary>
        private void f_zmontuj_Click(object sender, EventArgs e)
        {
            // This guard matches UstawPrzyciski, which enables this button only when there is no
            // assembly.
            if (produkcja.Montaz != null)
                return;
            // The status is put back to Do_Akceptacji and saved before f_akceptuj_Click runs, so
            // the acceptance starts from an unaccepted result. If the save fails, the acceptance
            // is not attempted.
            produkcja.Akceptujacy = null;
            produkcja.StatusProdukcji = StatusProdukcji.Do_Akceptacji;
            if (!produkcja.Zapisz(Program.BazaProdukcji, true))
            {
                MessageBox.Show("Błąd zapisu produkcji", "Montaż", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The window is refilled after the acceptance handler returns, whatever that handler
            // did.
            f_akceptuj_Click(sender, e);
            WczytajWynik();
        }

        /// <summary>
        /// Attaches an assembly already made in the ERP for this product: its RW and PW become the
        /// result's documents and the result is accepted.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            MontazystaZalneTec.Baza.Encje.MontazGT[] montaze;
            // All assemblies are read and then filtered by Komplet_Id. Both a failed read and
            // having no assembly of this product end with the same message.
            if (!MontazystaZalneTec.Baza.Encje.MontazGT.Wczytaj_Wszystkie(out montaze, Program.BazaMagazyn) || montaze == null
                || !montaze.Any(m => m.Komplet_Id == produkcja.Id_tw))
            {
                MessageBox.Show("Brak montaży tego wyrobu.", "Podłącz montaż", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (var wybor = new adKontrolki.Okna.adInputListBox<MontazystaZalneTec.Baza.Encje.MontazGT>())
            {
                // Assemblies are offered newest first, with nothing preselected. Cancelling or
                // confirming without a choice returns before the result changes.
                if (wybor.ShowDialog("Podłącz montaż", "Montaż:", montaze.Where(m => m.Komplet_Id == produkcja.Id_tw).OrderByDescending(m => m.DataWykonania).ToArray(), "(wybierz)", null) != DialogResult.OK || wybor.ResultValue == null)
                    return;
                var montaz = wybor.ResultValue;
                // The assembly's PW and RW ids become the result's documents. The current user and
                // the server time are recorded as the acceptance.
                produkcja.Montaz = montaz;
                produkcja.Id_Dok_PW = montaz.DokumentPW_Id;
                produkcja.Id_Dok_RW = montaz.DokumentRW_Id;
                produkcja.Akceptujacy = Ustawienia.Handler.WybranyUżytkownik;
                produkcja.DataAkceptacji = Program.BazaProdukcji.CzasSerwera();
                produkcja.StatusProdukcji = StatusProdukcji.Zaakceptowane;
                // A failed save is only reported; the window is refilled from the object either
                // way.
                if (!produkcja.Zapisz(Program.BazaProdukcji, true))
                    MessageBox.Show("Błąd zapisu produkcji", "Podłącz montaż", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            WczytajWynik();
        }

        private void F_PodgladProdukcji_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the window closes, for this result's id and the current user.
            Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Wynik_Produkcji, produkcja.Id, Ustawienia.Handler.WybranyUżytkownik);
        }

        #endregion

        #region Pola

        private void f_kompletow_ValueChanged(object sender, EventArgs e)
        {
            // This is the same condition UstawPrzyciski uses for f_zapisz, applied when the set
            // quantity changes.
            if (!wczytywanie)
                f_zapisz.Enabled = produkcja.Modyfikowana && produkcja.StatusProdukcji != StatusProdukcji.Zaakceptowane;
        }

        private void f_dataRozpoczecia2_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            if (wczytywanie) return;
            // Both date fields are marked in error only when the end falls strictly before the
            // start; equal dates are accepted.
            f_dataRozpoczecia2.Error = f_dataZakonczenia2.Error = f_dataZakonczenia2.Value < f_dataRozpoczecia2.Value;
        }

        private void f_dataZakonczenia2_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            // Both date fields share one check, so whichever changes re-validates the pair.
            f_dataRozpoczecia2_ValueControl_ValueChanged(sender, e);
        }

        /// <summary>The allocation's own flag and its note are saved at once.</summary>
        private void f_flaga_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (wczytywanie) return;
            // Choosing "(brak flagi)" gives null through the as cast, which clears the
            // allocation's flag.
            produkcja.Przydzial.FlagaWlasna = f_flaga.ValueControl.SelectedItem as FlagaWlasna;
            // The flag is saved immediately, with no check of status or modification, so it can be
            // changed even on an accepted result.
            produkcja.Przydzial.ZapiszTylkoFlagaWlasna(Program.BazaProdukcji);
        }

        private void f_flagaUwaga_ValueControl_TextChanged(object sender, EventArgs e)
        {
            if (wczytywanie) return;
            // Every keystroke in the note saves the flag and its note again.
            produkcja.Przydzial.FlagaWlasnaUwaga = f_flagaUwaga.Value;
            produkcja.Przydzial.ZapiszTylkoFlagaWlasna(Program.BazaProdukcji);
        }

        /// <summary>A collapsed allocation group keeps only its header row.</summary>
        private void groupControl2_ZwinietyChanged(object sender, EventArgs e)
        {
            // The row is switched to an absolute height: 27 when collapsed, 157 when expanded.
            int row = tableLayoutPanel1.GetRow(groupControl2);
            tableLayoutPanel1.RowStyles[row].SizeType = SizeType.Absolute;
            tableLayoutPanel1.RowStyles[row].Height = groupControl2.Zwiniety ? 27 : 157;
        }

        /// <summary>The work times and the measurements are read when their tab is first shown.</summary>
        private void xtraTabControl2_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The time list is reloaded, and measurement tabs rebuilt, each time one of these
            // pages becomes selected.
            if (e.Page == xtraTabPage5)
                adGridScheme1_ZaladujListe(null, null);
            if (e.Page == xtraTabPage14)
                PokazPomiary();
        }

        #endregion

        #region Tabele

        /// <summary>The "-" and "+" buttons beside a quantity take one off it or add one.</summary>
        void ZmienIlosc(DataGridView g, DataGridViewCellEventArgs e, int kolumnaMinus, int kolumnaIlosc, int kolumnaPlus)
        {
            // Header rows (index -1), read-only grids and clicks outside the two button columns
            // are ignored.
            if (e.RowIndex < 0 || g.ReadOnly || (e.ColumnIndex != kolumnaMinus && e.ColumnIndex != kolumnaPlus))
                return;
            // A quantity of 0 with "-" gives -1, which Math.Max turns back into 0.
            decimal ilosc = g.Rows[e.RowIndex].Cells[kolumnaIlosc].Value.NaDecimal() + (e.ColumnIndex == kolumnaPlus ? 1 : -1);
            g.Rows[e.RowIndex].Cells[kolumnaIlosc].Value = Math.Max(0, ilosc);
        }

        /// <summary>A quantity typed in is kept as a number, never below zero.</summary>
        void PoprawIlosc(DataGridView g, DataGridViewCellEventArgs e, int kolumnaIlosc)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != kolumnaIlosc)
                return;
            // Setting the cell raises CellValueChanged again. The second pass finds a decimal
            // equal to the clamped value and writes nothing, which ends the recursion.
            object v = g.Rows[e.RowIndex].Cells[kolumnaIlosc].Value;
            decimal ilosc = Math.Max(0, v.NaDecimal());
            if (!(v is decimal) || (decimal)v != ilosc)
                g.Rows[e.RowIndex].Cells[kolumnaIlosc].Value = ilosc;
        }

        private void f_surowce_CellClick(object sender, DataGridViewCellEventArgs e) { ZmienIlosc(f_surowce, e, 2, 3, 4); }
        private void f_surowce_CellValueChanged(object sender, DataGridViewCellEventArgs e) { PoprawIlosc(f_surowce, e, 3); }
        private void f_wyroby_CellClick(object sender, DataGridViewCellEventArgs e) { ZmienIlosc(f_wyroby, e, 2, 3, 4); }
        private void f_wyroby_CellValueChanged(object sender, DataGridViewCellEventArgs e) { PoprawIlosc(f_wyroby, e, 3); }
        private void f_odrzuty_CellClick(object sender, DataGridViewCellEventArgs e) { ZmienIlosc(f_odrzuty, e, 2, 3, 4); }
        private void f_odrzuty_CellValueChanged(object sender, DataGridViewCellEventArgs e) { PoprawIlosc(f_odrzuty, e, 3); }

        private void f_koszty_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Here the column indexes come from the designer's column objects rather than fixed
            // numbers.
            ZmienIlosc(f_koszty, e, dataGridViewButtonColumn5.Index, dataGridViewTextBoxColumn10.Index, dataGridViewButtonColumn6.Index);
        }

        /// <summary>The result column follows the value times the multiplier.</summary>
        private void f_koszty_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PoprawIlosc(f_koszty, e, dataGridViewTextBoxColumn10.Index);
            // Every value change, whether from the buttons or typing, recomputes the result. For
            // example, value 4 with multiplier 1.5 gives 6.
            if (e.RowIndex >= 0 && e.ColumnIndex == dataGridViewTextBoxColumn10.Index)
                f_koszty.Rows[e.RowIndex].Cells[Column12.Index].Value = f_koszty.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn10.Index].Value.NaDecimal() * f_koszty.Rows[e.RowIndex].Cells[Column11.Index].Value.NaDecimal();
        }

        /// <summary>
        /// Quantities taken from stock (column 2) and ordered in addition (column 3) are kept as
        /// one entry of each kind per product.
        /// </summary>
        private void f_dodatkowe_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the two quantity columns are handled; other columns and header rows are
            // ignored.
            if (wczytywanie || e.RowIndex < 0 || (e.ColumnIndex != 2 && e.ColumnIndex != 3))
                return;
            var tw = (ITowarERP)f_dodatkowe.Rows[e.RowIndex].Cells[0].Value;
            var rodzaj = e.ColumnIndex == 2 ? RodzajOdrzutu.RI_Dobrane : RodzajOdrzutu.RI_Domawiane;
            decimal ilosc = Math.Max(0, f_dodatkowe.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaDecimal());
            // The first entry of that kind for the product is updated. If none exists, a new
            // unsaved entry with Id 0 and empty texts is appended to the result's list.
            var o = produkcja.OdrzutyProdukcji.FirstOrDefault(x => x.RodzajOdrzutu == rodzaj && x.Id_tw == tw.Id);
            if (o == null)
            {
                o = new OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Id_tw = tw.Id, RodzajOdrzutu = rodzaj, KodDostawy = "", Uwagi = "", DokumentNrPelny = "" };
                produkcja.OdrzutyProdukcji.Add(o);
            }
            o.Ilosc = ilosc;
        }

        /// <summary>Pallets were changed in their tab: the result is read again with them.</summary>
        private void c_Palety1_PoEdycji(object sender, EventArgs e)
        {
            // The result's pallets are cleared before the control gets the result back, then the
            // buttons are set again.
            produkcja.Palety = null;
            c_Palety1.Ustaw(produkcja);
            UstawPrzyciski();
        }

        /// <summary>Rows of the time list take the colours of their block or break.</summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Column 0 of each row holds the block or break. Rows holding anything else keep the
            // grid's default look.
            var w = adGridScheme1.GridView.GetRow(e.RowHandle) as DataRowView;
            if (w == null) return;
            DevExpress.Utils.AppearanceObject a = null;
            if (w.Row.ItemArray[0] is Bloczek) a = ((Bloczek)w.Row.ItemArray[0]).GetAppearance();
            if (w.Row.ItemArray[0] is Przerwa) a = ((Przerwa)w.Row.ItemArray[0]).GetAppearance();
            if (a == null) return;
            e.Appearance.BackColor = a.BackColor;
            e.Appearance.BackColor2 = a.BackColor2;
            e.Appearance.ForeColor = a.ForeColor;
        }

        #endregion

        #region Czasy pracy

        /// <summary>Changes the excuse of the break chosen in the time list.</summary>
        private void f_edytujPrzerwę_Click(object sender, EventArgs e)
        {
            // The focused row must hold a break. Blocks and empty selections only get the warning.
            var w = adGridScheme1.GridView.GetRow(adGridScheme1.GridView.FocusedRowHandle) as DataRowView;
            var przerwa = w == null ? null : w.Row.ItemArray[0] as Przerwa;
            if (przerwa == null)
            {
                MessageBox.Show("Należy wybrać przerwę.", "Zmiana rodzaju przerwy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Wymówka[] wymowki;
            // If the excuses cannot be read, the handler returns silently.
            if (!Wymówka.Wczytaj_Wszystkie(out wymowki, Program.BazaProdukcji) || wymowki == null)
                return;
            using (var wybor = new adKontrolki.Okna.adInputListBox<Wymówka>())
            {
                // The break's current excuse is preselected. Cancelling leaves the break
                // untouched.
                if (wybor.ShowDialog("Zmiana rodzaju przerwy", "Rodzaj przerwy:", wymowki, "(wybierz)", przerwa.Wymówka) != DialogResult.OK || wybor.ResultValue == null)
                    return;
                przerwa.Wymówka = wybor.ResultValue;
                przerwa.BylEdytowany = true;
                przerwa.DataEdycji = Program.BazaProdukcji.CzasSerwera();
                przerwa.Edytujacy = Ustawienia.Handler.WybranyUżytkownik;
                // The break is saved alone. The list is then reloaded even when saving fails.
                if (!przerwa.Zapisz(Program.BazaProdukcji, false))
                    MessageBox.Show("Błąd zapisu przerwy", "Zmiana rodzaju przerwy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            adGridScheme1_ZaladujListe(null, null);
        }

        /// <summary>Adds a block of work time of this allocation's worker, given from and to.</summary>
        private void f_wstawBloczek_Click(object sender, EventArgs e)
        {
            DateTime od, doDaty;
            using (var okno = new adKontrolki.Okna.adInputDateTimeBox())
            {
                // The start defaults to the result's finalisation date, and the end defaults to
                // the chosen start.
                if (okno.ShowDialog("Wstaw odcinek czasu", "Początek:", produkcja.DataFinalizacji) != DialogResult.OK || okno.ResultValue == null)
                    return;
                od = okno.ResultValue.Value;
            }
            using (var okno = new adKontrolki.Okna.adInputDateTimeBox())
            {
                if (okno.ShowDialog("Wstaw odcinek czasu", "Koniec:", od) != DialogResult.OK || okno.ResultValue == null)
                    return;
                doDaty = okno.ResultValue.Value;
            }
            // Equal start and end are rejected too. For example, 08:00 to 08:00 gives the warning.
            if (doDaty <= od)
            {
                MessageBox.Show("Koniec odcinka musi być po jego początku.", "Wstaw odcinek czasu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The block belongs to this allocation and its worker, and is marked as edited by the
            // current user at server time.
            var b = new Bloczek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
            {
                Id = 0,
                Przydzial = produkcja.Przydzial,
                Pracownik = produkcja.Pracownik,
                Data_Od = od,
                Data_Do = doDaty,
                BylEdytowany = true,
                DataEdycji = Program.BazaProdukcji.CzasSerwera(),
                Edytujacy = Ustawienia.Handler.WybranyUżytkownik,
                ZmianaDatyStartu = false
            };
            if (!b.Zapisz(Program.BazaProdukcji, false))
            {
                MessageBox.Show("Błąd zapisu odcinka czasu", "Wstaw odcinek czasu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The block joins the allocation's list only after it saves, so PokazCzasy counts it.
            // For example, adding 1800 s to 5400 s worked gives 7200 s.
            produkcja.Przydzial.Bloczki.Add(b);
            PokazCzasy();
            adGridScheme1_ZaladujListe(null, null);
        }

        #endregion

        #region Pomiary

        /// <summary>One tab per active measurement of the allocation.</summary>
        void PokazPomiary()
        {
            // Tabs are rebuilt from scratch each time. A missing measurement list leaves no tabs.
            f_pomiary.TabPages.Clear();
            if (produkcja.Przydzial.Pomiary == null)
                return;
            // Deactivated measurements stay in the list but get no tab. The remaining ones are
            // shown oldest first.
            foreach (var p in produkcja.Przydzial.Pomiary.Where(p => p.Aktywny).OrderBy(p => p.DataUtworzenia))
            {
                // Tag keeps the measurement so the header's removal button can find it.
                var strona = new DevExpress.XtraTab.XtraTabPage { Text = p.DataUtworzenia.ToString("dd.MM.yyyy HH:mm"), Tag = p };
                strona.Controls.Add(new Label
                {
                    Dock = DockStyle.Fill,
                    Text = (p.KartaPomiarowa == null ? "" : "Karta: " + p.KartaPomiarowa + "\r\n")
                        + "Raportujący: " + (p.Raportujacy == null ? "" : p.Raportujacy.ToString()) + "\r\n"
                        + "Wartość: " + p.PierwszaWartosc() + "\r\n"
                        + "Uwagi: " + p.Uwagi
                });
                f_pomiary.TabPages.Add(strona);
            }
        }

        /// <summary>
        /// "Dodaj" adds a measurement of the allocation with the note given, "Usuń" deactivates
        /// the one shown; both are saved with the allocation's measurements.
        /// </summary>
        private void f_pomiary_CustomHeaderButtonClick(object sender, DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs e)
        {
            // The Plus button adds a measurement. Any other header button deactivates the
            // measurement on the active page.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                using (var okno = new adKontrolki.Okna.adInputTextBox())
                {
                    // Cancelling the note dialog returns before anything is saved.
                    if (okno.ShowDialog("Nowy pomiar", "Uwagi pomiaru:", "") != DialogResult.OK)
                        return;
                    // The new measurement is added to the allocation's list as new, made from
                    // production, with the server time and the given note.
                    produkcja.Przydzial.Pomiary.Add(new Pomiar(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Aktywny = true,
                        StatusPomiaru = StatusPomiaru.Nowy,
                        RodzajPomiaru = RodzajPomiaru.Zprodukcji,
                        DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                        Uwagi = okno.ResultValue,
                        Przydzial = produkcja.Przydzial
                    });
                }
            }
            else if (e.ActivePage != null && e.ActivePage.Tag is Pomiar)
            {
                // Removal only clears Aktywny, so the measurement is still saved with the rest.
                if (MessageBox.Show("Usunąć pomiar?", "Usuwanie pomiaru", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                ((Pomiar)e.ActivePage.Tag).Aktywny = false;
            }
            else
                return;
            // A failed save is reported, but the tabs are rebuilt from the in-memory list either
            // way.
            if (!produkcja.Przydzial.ZapiszTylkoDataStartuPomiary(Program.BazaProdukcji))
                MessageBox.Show("Błąd zapisu pomiarów", "Pomiary", MessageBoxButtons.OK, MessageBoxIcon.Error);
            PokazPomiary();
        }

        #endregion
    }
}
