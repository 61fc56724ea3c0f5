/*
 * Shows one production pallet in a modal window for managers: the pallet's own data, the
 * production assignment it belongs to with norm time, worked time and norm percentage, its flag,
 * custom fields and a grid of its positions. PopUp loads the pallet from the production, warehouse
 * and staff databases, fills every control, builds the grid and then shows the form. Only the cost
 * weight, the notes and the custom fields can be saved. The cost weight and the custom fields can
 * each change the other, and the Enabled state of the weight control keeps the two change handlers
 * from triggering each other.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.Layout;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_Paleta : Form
    {
        /// <summary>
        /// Filled by PopUp through the out parameter of Paleta.Wczytaj before the form is shown, so
        /// every handler can read it without a null check.
        /// </summary>
        Paleta paleta;

        /// <summary>
        /// PopUp fills these controls only after the constructor has run InitializeComponent.
        /// </summary>
        private adGrupa adGrupa1;
        private TableLayoutPanel tableLayoutPanel1;
        private adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private TableLayoutPanel tableLayoutPanel2;
        private adPoleText2 f_numer;
        private adPoleText2 f_symbol;
        private adPoleText2 f_nazwa;
        private adPoleDate f_dataUtworzenia;
        private adPoleText2 f_raportujacy;
        private adPoleText2 f_uwagi;
        private adPoleText2 f_sposobPakowania;
        private adPoleText2 f_kodDostawy;
        private adPoleText2 f_ilosc;
        private adGrupa adGrupa2;
        private TableLayoutPanel tableLayoutPanel3;
        private adPoleNumeric f_wagaKosztu;
        private Produkcja.Interfejs.Kontrolki.adPolaWlasne f_polaWlasne;
        private adGrupa groupControl2;
        private TableLayoutPanel tableLayoutPanel4;
        private adPoleText2 f_zlecenie2;
        private adPoleDate f_dataRozpoczecia2;
        private adPoleText2 f_czasNormy2;
        private adPoleText2 f_wariantNormy2;
        private adPoleText2 f_pracownik2;
        private adPoleText2 f_stacjaRobocza;
        private adPoleText2 f_kierownik2;
        private adPoleDate f_dataZakonczenia2;
        private adPoleText2 f_procentNormy2;
        private adPoleText2 f_rodzajPrzygotowania2;
        private adPoleText2 f_uwagipracownika2;
        private adPoleText2 f_hala2;
        private adPoleText2 f_brygadzista2;
        private adPoleText2 f_czasPracy2;
        private adPoleText2 f_premiaCzasowa2;
        private adPoleCheckBox f_akordowy2;
        private adPoleText2 f_magazynierzy2;
        private TableLayoutPanel tableLayoutPanel5;
        private adPoleList f_flaga;
        private adPoleText2 f_flagaUwaga;
        private TextBox f_produkcja;
        private adGrupa adGrupa4;
        private adGrupa adGrupa3;
        private adKontrolki.GridScheme.adGridControl adGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private adKontrolkiADVv2.adGridSchemeAdv f_rozchody;
        private adGrupa adGrupa5;
        private adKontrolki.GridScheme.adLinkLabel f_copy;
        private adKontrolki.GridScheme.adLinkLabel f_paste;
        private System.ComponentModel.IContainer components = null;

        public F_Paleta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns Abort without showing anything when the pallet cannot be loaded, otherwise the
        /// result of ShowDialog. The using block disposes the form after it closes.
        /// </summary>
        public static DialogResult PopUp(int paletaId)
        {
            using (F_Paleta f = new F_Paleta())
            {
                if (Paleta.Wczytaj(out f.paleta, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, paletaId))
                {
                    // The title joins the configured name for a pallet with its full number, while
                    // the number field below shows the database Id.
                    f.Text = Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta + " - " + f.paleta.NumerPelny;
                    f.f_numer.Value = f.paleta.Id.ToString();
                    f.f_symbol.Value = f.paleta.TowarGT.Symbol;
                    f.f_nazwa.Value = f.paleta.TowarGT.Nazwa;
                    f.f_dataUtworzenia.Value = f.paleta.DataUtworzenia;
                    f.f_raportujacy.Value = (f.paleta.Raportujacy == null ? "" : f.paleta.Raportujacy.ToString());
                    f.f_uwagi.Value = f.paleta.Uwagi;
                    f.f_sposobPakowania.Value = (f.paleta.SposobPakowania == null ? "(brak)" : f.paleta.SposobPakowania.Nazwa);
                    // The unit is the base unit when the product's conversion factor is 1, and the
                    // converted unit otherwise.
                    f.f_ilosc.Value = string.Format("{0:# ##0.000}", f.paleta.Ilosc) + " " + (f.paleta.TowarGT.PrzelicznikJm == 1 ? f.paleta.TowarGT.Jm : f.paleta.TowarGT.JmPrzelicznika);
                    f.f_kodDostawy.Value = f.paleta.KodDostawy;

                    // From here on the fields describe the assignment and show "-" when the pallet
                    // has none.
                    f.f_zlecenie2.Value = (f.paleta.Przydzial == null ? "-" : f.paleta.Przydzial.ToString());
                    // The manager field uses the order's station and user, while the foreman field
                    // below uses the order position's station and the assignment's foreman.
                    f.f_kierownik2.Value = (f.paleta.Przydzial == null ? "-" : f.paleta.Przydzial.PozycjaZlecenia.Zlecenie.Stanowisko.Nazwa + " - " + f.paleta.Przydzial.PozycjaZlecenia.Zlecenie.Użytkownik.ToString());
                    f.f_brygadzista2.Value = (f.paleta.Przydzial == null ? "-" : f.paleta.Przydzial.PozycjaZlecenia.Stanowisko.Nazwa + " - " + f.paleta.Przydzial.Brygadzista.ToString());
                    f.f_pracownik2.Value = (f.paleta.Stanowisko == null ? "-" : f.paleta.Stanowisko.Nazwa + " - " + (f.paleta.Raportujacy == null ? "" : f.paleta.Raportujacy.ToString()) + (f.paleta.Raportujacy == null ? "" : string.Format(" ({0})", f.paleta.Raportujacy)));
                    // Start is the earliest Data_Od among the work blocks, or the assignment's
                    // start date when there are no blocks. DateTime.MinValue is used when there is
                    // no assignment.
                    f.f_dataRozpoczecia2.Value = (f.paleta.Przydzial == null ? DateTime.MinValue : (f.paleta.Przydzial.Bloczki.Count > 0 ? f.paleta.Przydzial.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od : f.paleta.Przydzial.DataStartu));
                    f.f_dataZakonczenia2.Value = (f.paleta.Produkcja == null ? DateTime.MinValue : f.paleta.Produkcja.DataFinalizacji);

                    // Norm time in seconds for the total quantity of all pallets of the
                    // assignment. The default of 1 only keeps the later divisions defined.
                    decimal normaCzas = 1;
                    if (f.paleta.Przydzial != null)
                    {
                        if (f.paleta.NormaProdukcjiPalety != null && f.paleta.NormaProdukcjiPalety.Testowy)
                            normaCzas = f.paleta.Przydzial.CzasSekundyWgNormy(f.paleta.Przydzial.Palety.Sum(p => p.Ilosc), Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, f.paleta.Przydzial.StanMaszynyPrzyStarcie);
                        else
                            normaCzas = f.paleta.Przydzial.CzasSekundyWgNormy(f.paleta.Przydzial.Palety.Sum(p => p.Ilosc), Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, f.paleta.Przydzial.StanMaszynyPrzyStarcie);
                    }
                    // Queue-based work is timed from its work blocks, while piece-rate work is
                    // timed from the assignment start to the pallet's end.
                    if (f.paleta.Przydzial != null)
                    {
                        if (!f.paleta.Przydzial.Akordowy)
                        {
                            // Worked time is shown only when there are blocks, so with no blocks
                            // the field keeps its initial value.
                            if (f.paleta.Przydzial.Bloczki.Count() > 0)
                                f.f_czasPracy2.Value = new TimeSpan(0, 0, 0, (int)f.paleta.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)).ToString();
                            decimal sekundPrzepracowane = (decimal)f.paleta.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);
                            // Percentage is norm seconds over worked seconds times 100, e.g. a
                            // norm of 3600 s and 4000 s worked gives 90.00%. With zero seconds
                            // worked the divisor becomes 1.
                            f.f_procentNormy2.Value = string.Format("{0:0.00}%", (normaCzas / (sekundPrzepracowane > 0 ? sekundPrzepracowane : 1) * 100));
                            // Bonus time is the norm minus the time worked, e.g. 3600 - 3000 gives
                            // 600 seconds. It becomes negative when work took longer than the
                            // norm.
                            f.f_premiaCzasowa2.Value = new TimeSpan(0, 0, 0, (int)(normaCzas - sekundPrzepracowane)).HHmmss();
                            // The piece-rate checkbox is hidden when the settings allow only queue
                            // assignments.
                            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == Produkcja.UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
                                f.f_akordowy2.Visible = false;
                        }
                        else
                        {
                            // For piece-rate work the end is the finalization date of the pallet's
                            // production, or the pallet creation date when there is no production.
                            f.f_czasPracy2.Value = (new TimeSpan(0, 0, 0, (int)((f.paleta.Produkcja == null ? f.paleta.DataUtworzenia : f.paleta.Produkcja.DataFinalizacji) - f.paleta.Przydzial.DataStartu).TotalSeconds)).ToString();
                            // The same elapsed seconds, with a floor of 1, are the divisor here,
                            // e.g. a norm of 1800 s and 3600 s elapsed gives 50.00%.
                            f.f_procentNormy2.Value = string.Format("{0:0.00}%", (normaCzas / Math.Max(1, (int)((f.paleta.Produkcja == null ? f.paleta.DataUtworzenia : f.paleta.Produkcja.DataFinalizacji) - f.paleta.Przydzial.DataStartu).TotalSeconds)) * 100);
                            f.f_premiaCzasowa2.Value = "(nie dotyczy)";
                        }
                    }
                    else
                    {
                        f.f_czasPracy2.Value = "-";
                        f.f_procentNormy2.Value = "-";
                        f.f_premiaCzasowa2.Value = "-";
                    }
                    if (f.paleta.Przydzial != null)
                    {
                        f.f_wariantNormy2.Value = (f.paleta.Przydzial.NormaProdukcji != null ? f.paleta.Przydzial.NormaProdukcji.ToString() : "-");
                        // The norm time is cut to whole seconds for display.
                        f.f_czasNormy2.Value = (new TimeSpan(0, 0, 0, (int)normaCzas)).ToString();

                        if (f.paleta.Przydzial.NormaProdukcji != null && f.paleta.Przydzial.NormaProdukcji.StanMaszyny != "")
                        {
                            // Only the text before the first '-' of the norm's machine state and
                            // of the start state is compared, e.g. "A - opis" matches a start state
                            // of "A" or "A - opis". Green means the norm was made for the machine
                            // state at start, pink means it was not.
                            if (f.paleta.Przydzial.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == f.paleta.Przydzial.StanMaszynyPrzyStarcie.Split('-')[0].Trim())
                                f.f_czasNormy2.ValueControl.BackColor = Color.LightGreen;
                            else
                                f.f_czasNormy2.ValueControl.BackColor = Color.LightPink;
                        }
                    }
                    else
                    {
                        f.f_wariantNormy2.Value = "-";
                        f.f_czasNormy2.Value = "-";
                    }
                    // The work station is shown whether or not the pallet has an assignment.
                    f.f_stacjaRobocza.Value = (f.paleta.StacjaRobocza != null ? f.paleta.StacjaRobocza.Nazwa : "---");
                    if (f.paleta.Przydzial != null)
                    {
                        f.f_hala2.Value = f.paleta.Przydzial.Hala.Nazwa;
                        // The norm's preparation type comes first, and the manually set type is
                        // used only when there is no norm. Types are tested in the order Wymaga,
                        // WymagaBezMM, WymagaProste, WymagaProsteBezMM, and anything else,
                        // including a norm whose type matches none of them, shows NieWymaga.
                        if (f.paleta.Przydzial.NormaProdukcji != null && f.paleta.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) f.f_rodzajPrzygotowania2.Value = ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.Wymaga);
                        else if (f.paleta.Przydzial.NormaProdukcji == null && f.paleta.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) f.f_rodzajPrzygotowania2.Value = ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.Wymaga);
                        else if (f.paleta.Przydzial.NormaProdukcji != null && f.paleta.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) f.f_rodzajPrzygotowania2.Value = ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaBezMM);
                        else if (f.paleta.Przydzial.NormaProdukcji == null && f.paleta.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) f.f_rodzajPrzygotowania2.Value = ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaBezMM);
                        else if (f.paleta.Przydzial.NormaProdukcji != null && f.paleta.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) f.f_rodzajPrzygotowania2.Value = ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaProste);
                        else if (f.paleta.Przydzial.NormaProdukcji == null && f.paleta.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) f.f_rodzajPrzygotowania2.Value = ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaProste);
                        else if (f.paleta.Przydzial.NormaProdukcji != null && f.paleta.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) f.f_rodzajPrzygotowania2.Value = ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaProsteBezMM);
                        else if (f.paleta.Przydzial.NormaProdukcji == null && f.paleta.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) f.f_rodzajPrzygotowania2.Value = ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaProsteBezMM);
                        else f.f_rodzajPrzygotowania2.Value = ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.NieWymaga);
                        f.f_akordowy2.Value = f.paleta.Przydzial.Akordowy;
                    }
                    else
                    {
                        f.f_hala2.Value = "-";
                        f.f_rodzajPrzygotowania2.Value = "-";
                    }
                    if (f.paleta.Przydzial != null)
                    {
                        // Lists only the hall's warehouse workers who have the Technolog module,
                        // joined with "; ".
                        f.f_magazynierzy2.Value = string.Join("; ", f.paleta.Przydzial.Hala.Magazynierzy.Where(m => m.MaModul(RodzajModulu.Technolog)).Select(m => m.ToString()));
                        // Line breaks are turned into spaces so the notes fit a single-line field.
                        f.f_uwagipracownika2.Value = f.paleta.Uwagi.Replace('\n', ' ');

                        // When flags are enabled but fail to load, the flag controls are left as
                        // they are.
                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.ZlecenieProdukcji))
                        {
                            adBazaProdukcja.Encje.FlagaWlasna[] flagi;
                            if (adBazaProdukcja.Encje.FlagaWlasna.Wczytaj_WgTyp(out flagi, Program.BazaProdukcji, Program.BazaMagazyn, TypObiektuEncji.ZlecenieProdukcji))
                            {
                                f.f_flaga.Visible = true;

                                // Index 0 is "(brak)" and is selected when the assignment has no
                                // flag (Id 0).
                                f.f_flaga.ValueControl.Items.Add("(brak)");
                                if (f.paleta.Przydzial.FlagaWlasna_Id == 0)
                                    f.f_flaga.ValueControl.SelectedIndex = 0;
                                // Active flags are listed together with the assignment's current
                                // flag even if it is inactive, so the saved choice can still be
                                // shown. They are sorted by description.
                                foreach (adBazaProdukcja.Encje.FlagaWlasna flag in flagi.Where(x => x.Aktywna || x.Id == f.paleta.Przydzial.FlagaWlasna_Id).OrderBy(x => x.Opis))
                                {
                                    f.f_flaga.ValueControl.Items.Add(flag);
                                    if (f.paleta.Przydzial.FlagaWlasna_Id == flag.Id)
                                        f.f_flaga.ValueControl.SelectedIndex = f.f_flaga.ValueControl.Items.Count - 1;
                                }
                                f.f_flaga.Enabled = true;
                                f.f_flagaUwaga.Value = f.paleta.Przydzial.FlagaWlasnaUwaga;
                                f.f_flagaUwaga.Enabled = true;
                            }
                        }
                        else
                        {
                            f.f_flaga.Visible = false;
                            f.f_flagaUwaga.Visible = false;
                            // With the flag controls hidden, the warehouse workers field takes
                            // their columns.
                            f.tableLayoutPanel3.SetColumnSpan(f.f_magazynierzy2, 3);
                        }
                    }
                    else
                    {
                        f.f_magazynierzy2.Value = "-";
                        f.f_uwagipracownika2.Value = "-";
                        f.f_flaga.Visible = false;
                        f.f_flagaUwaga.Visible = false;
                        f.tableLayoutPanel3.SetColumnSpan(f.f_magazynierzy2, 3);
                    }

                    // The cost weight is shown only when the pallet's norm corrects components
                    // with ProdukcjaPaletamiAdv, but its value is set either way.
                    if (f.paleta.NormaProdukcjiPalety == null || f.paleta.NormaProdukcjiPalety.KorygowanieSkladnikow != RodzajKorygowania.ProdukcjaPaletamiAdv) f.f_wagaKosztu.Visible = false;
                    f.f_wagaKosztu.Value = f.paleta.WagaKosztuPalety;

                    // Custom fields load only when the Paleta type has at least one active field;
                    // otherwise their tab is hidden and disabled.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Paleta).Pola.Count(p => p.Aktywne) > 0)
                    {
                        f.f_polaWlasne.ZaladujPolaWalsne(Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Paleta), f.paleta, f.paleta.PolaWlasne);
                        f.f_copy.Visible = true;
                        // Paste is offered only when the main manager window holds a pallet in its
                        // clipboard and that pallet is a different one.
                        if (Program.Kierownictwo_Glowne != null && Program.Kierownictwo_Glowne.SchowekPalety != null && Program.Kierownictwo_Glowne.SchowekPalety.Id != f.paleta.Id)
                            f.f_paste.Visible = true;
                    }
                    else
                    {
                        f.f_polaWlasne.Visible = false;
                        f.xtraTabPage1.PageVisible = false;
                        f.xtraTabPage1.PageEnabled = false;
                    }

                    // Builds the positions grid directly, passing null sender and args.
                    f.adGridControl1_ZaladujListe(null, null);

                    return f.ShowDialog();
                }
                else
                {
                    return DialogResult.Abort;
                }
            }
        }

        /// <summary>
        /// Builds one grid row per pallet position. Pallet-level values such as the EAN-13 label
        /// code, notes, quantity and reporter repeat on every row.
        /// </summary>
        private void adGridControl1_ZaladujListe(object sender, EventArgs e)
        {
            DataTable t = new DataTable();
            t.Columns.Add("Obiekt", typeof(object));
            t.Columns.Add("Symbol wyrobu", typeof(string));
            t.Columns.Add("Nazwa wyrobu", typeof(string));
            t.Columns.Add("Kod dostawy", typeof(string));
            // Three headers use the configured pallet name in lower case.
            t.Columns.Add("Nr " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower(), typeof(string));
            t.Columns.Add("Uwagi " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower(), typeof(string));
            t.Columns.Add("Produktów " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower(), typeof(decimal));
            t.Columns.Add("Raportujący", typeof(string));
            t.Columns.Add("Data utworzenia", typeof(DateTime));
            t.Columns.Add("Pracownik", typeof(string));
            t.Columns.Add("Wykonano", typeof(decimal));
            t.Columns.Add("Uwagi udziału", typeof(string));
            t.Columns.Add("Wykonał w sumie", typeof(decimal));

            // The assignment's pallet list is set to null before the loop, and the last column of
            // every row reads it again.
            if (paleta.Przydzial != null) paleta.Przydzial.Palety = null;
            foreach (PozycjaPalety poz in paleta.PozycjePalety)
            {
                // The column order here must match the header order above, because the formatting
                // below refers to columns by index.
                t.Rows.Add(new object[] {
                    poz,
                    poz.TowarGT.Symbol,
                    poz.TowarGT.Nazwa,
                    poz.KodDostawy,
                    new adBazaProdukcja.EAN13Etykiety(paleta).Kod,
                    paleta.Uwagi,
                    paleta.Ilosc,
                    (paleta.Raportujacy == null ? "" : paleta.Raportujacy.ToString()),
                    poz.DataUtworzenia,
                    poz.Pracownik, poz.Ilosc, poz.Uwagi,
                    (paleta.Przydzial == null ? 0m : paleta.Przydzial.Palety.Where(p => p.Id_tw == poz.Id_tw).SelectMany(p => p.PozycjePalety).Where(c => c.Pracownik_Id == poz.Pracownik_Id).Sum(c => c.Ilosc)),
            });
            }

            adGridControl1.BeginUpdate();
            // Columns are cleared and the source is reset so the grid builds its columns again
            // from the new table.
            adGridControl1.GridView.Columns.Clear();
            adGridControl1.DataSource = null;
            adGridControl1.DataSource = t;
            // Column 0 holds the PozycjaPalety object for code use only, so it is hidden and left
            // out of the customization form.
            adGridControl1.GridView.Columns[0].Visible = false;
            adGridControl1.GridView.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
            // Index 8 is "Data utworzenia", and 6, 10 and 12 are the decimal columns for pallet
            // products, quantity done and total done.
            adGridControl1.GridView.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            adGridControl1.GridView.Columns[8].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            adGridControl1.GridView.Columns[8].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            adGridControl1.GridView.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            adGridControl1.GridView.Columns[6].DisplayFormat.FormatString = "{0:# ### ### ### ##0.000}";
            adGridControl1.GridView.Columns[6].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            adGridControl1.GridView.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            adGridControl1.GridView.Columns[10].DisplayFormat.FormatString = "{0:# ### ### ### ##0.000}";
            adGridControl1.GridView.Columns[10].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            adGridControl1.GridView.Columns[12].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            adGridControl1.GridView.Columns[12].DisplayFormat.FormatString = "{0:# ### ### ### ##0.000}";
            adGridControl1.GridView.Columns[12].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            adGridControl1.EndUpdate();
        }

        /// <summary>
        /// Save button handler. The weight and notes are copied into the pallet before the
        /// question, so they stay in the object even when the user does not confirm.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            paleta.WagaKosztuPalety = f_wagaKosztu.Value;
            paleta.Uwagi = f_uwagi.Value;
            // Only Yes saves; No and Cancel leave the form open with nothing written.
            if (MessageBox.Show("Potwierdzasz poprawność danych?", "Zapisywanie zmian", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (paleta.ZapiszTylkoProdukcjeWageKosztuPolaWlasne(Program.BazaProdukcji))
                {
                    MessageBox.Show("Zapisano zmiany", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting DialogResult closes the modal form, and PopUp returns OK.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // After a failed save the form stays open so the user can retry.
                    MessageBox.Show("Błąd zapisu danych", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Called when a custom field value changes. The recalculation may derive the pallet's cost
        /// weight from the custom fields.
        /// </summary>
        private void f_polaWlasne_ZmianaWartosciPol(object sender, EventArgs e)
        {
            if (Produkcja.IndywidualneRozwiazania.Rozwiazania.PrzeliczPolaWlasneNaWageKosztu(paleta))
            {
                // The weight control is disabled while its value is updated, so its own
                // ValueChanged handler skips the change and does not reload the computed fields a
                // second time. Once computed fields are reloaded, it is enabled again.
                if (f_wagaKosztu.Enabled)
                {
                    f_wagaKosztu.Enabled = false;
                    f_wagaKosztu.Value = paleta.WagaKosztuPalety;
                    f_polaWlasne.PrzeladujPolaObliczane();
                    f_wagaKosztu.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Handles a manual change of the cost weight. It is ignored while the control is disabled,
        /// which is the state the custom field handler sets.
        /// </summary>
        private void f_wagaKosztu_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            if (f_wagaKosztu.Enabled)
            {
                // Only a real change is stored and followed by reloading the computed custom
                // fields, which may depend on the weight.
                if (paleta.WagaKosztuPalety != f_wagaKosztu.Value)
                {
                    paleta.WagaKosztuPalety = f_wagaKosztu.Value;
                    f_polaWlasne.PrzeladujPolaObliczane();
                }
            }
        }
    }
}
