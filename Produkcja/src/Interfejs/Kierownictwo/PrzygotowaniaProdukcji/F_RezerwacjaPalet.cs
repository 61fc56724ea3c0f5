/*
 * Shows a modal window for reserving pallets against one production allocation: PopUp loads the
 * allocation, checks its status, takes an edit lock (or falls back to read-only), builds one tab
 * per pallet-tracked component and fills the summary tab, then shows the dialog. The summary tab
 * holds two views built from the same allocation: a row grid of its entries
 * (ZaladujListeWybranych) and a per-component totals grid (PokazSurowce), both rebuilt whenever
 * that tab is selected again. Saving goes through Zapisz; accepting also sets the release flag
 * first. The lock taken in PopUp is removed in FormClosed, or in PopUp's catch block if loading
 * throws.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class F_RezerwacjaPalet : Form
    {
        /// <summary>
        /// Set by PopUp before the dialog is shown; przydzial is the allocation whose entries every
        /// other method lists, totals, colours and saves.
        /// </summary>
        public Przydział przydzial;
        public _Buffor buffor;
        /// <summary>
        /// Ends up true when the save and accept buttons are disabled; false only on the path where
        /// the user has the Technolog module and the lock was requested.
        /// </summary>
        public bool tylkoPodglad = false;

        public F_RezerwacjaPalet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns Abort without showing anything when the allocation cannot be loaded, has a
        /// status outside the allowed list, or the lock is refused; otherwise returns whatever
        /// ShowDialog returns. The using block disposes the form after the dialog closes.
        /// </summary>
        public static DialogResult PopUp(int przydzial_Id, bool _tylkoPodglad)
        {
            try
            {
                using (F_RezerwacjaPalet f = new F_RezerwacjaPalet())
                {
                    // Runs before anything is loaded, receiving the new form and two false flags.
                    Ustawienia.Handler.ParametryTechnolog.SynchronizacjaSerii(f, false, false);

                    f.buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    f.tylkoPodglad = _tylkoPodglad;

                    if (Przydział.Wczytaj(out f.przydzial, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, przydzial_Id, false))
                    {
                        // Only allocations in one of the listed statuses may be opened; any other
                        // status aborts before a lock is taken.
                        if (f.przydzial.StatusPrzydzialu != StatusPrzydzialu.DoPrzygotowania && f.przydzial.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany
                            && f.przydzial.StatusPrzydzialu != StatusPrzydzialu.Spauzowane && f.przydzial.StatusPrzydzialu != StatusPrzydzialu.W_tolku
                            && f.przydzial.StatusPrzydzialu != StatusPrzydzialu.W_tolku)
                        {
                            return DialogResult.Abort;
                        }

                        // Edit mode needs both a non-preview request and the Technolog module;
                        // otherwise the else branch makes the window read-only and takes no lock.
                        if (!_tylkoPodglad && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
                        {
                            f.tylkoPodglad = false;

                            // A false return means the lock could not be written at all; a true
                            // return still needs the trwaEdycja check below before editing is
                            // allowed.
                            if (!Blokada.ZalozBlokade(out bool trwaEdycja, out Blokada info, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, f.przydzial.Id, Ustawienia.Handler.WybranyUżytkownik, 60))
                            {
                                System.Windows.Forms.MessageBox.Show("Błąd zakładania blokady na przydziale", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return DialogResult.Abort;
                            }
                            else
                            {
                                // When the out flag is false the lock belongs to someone else, and
                                // info supplies that user and the start time shown in the warning.
                                if (!trwaEdycja)
                                {
                                    System.Windows.Forms.MessageBox.Show("Nie można edytować tego przygotowania do produkcji ponieważ inny użytkownik właśnie je modyfikuje: " + 
                                    info.Użytkownik.ToString() + " od: " + info.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return DialogResult.Abort;
                                }
                            }
                        }
                        else
                        {
                            f.tylkoPodglad = true;
                            f.f_zapisz.Enabled = false;
                            f.f_akceptuj.Enabled = false;
                        }


                        // The pallet wording comes from settings and is lower-cased; the
                        // allocation quantity is shown with three decimals and in Jm when the
                        // product's conversion factor is 1, else in its converted unit.
                        f.Text = "Rezerwacja " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo8Palet.ToLower() + " pod: " + f.przydzial.ToString();
                        f.adGrupa1.Text = "Rezerwacja " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo8Palet.ToLower() + " pod: " +
                            f.przydzial.PozycjaZlecenia.TowarGT.Symbol + " - " + f.przydzial.PozycjaZlecenia.TowarGT.Nazwa + " w ilości: " +
                            f.przydzial.Ilosc.ToString("# ##0.000") + " " + (f.przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? f.przydzial.PozycjaZlecenia.TowarGT.Jm : f.przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);

                        // Components are visited in descending symbol order while each new tab is
                        // inserted at index 1, so the tabs end up ascending: for symbols B then A,
                        // B goes to 1, then A goes to 1 and pushes B to 2, giving Podsumowanie, A,
                        // B.
                        foreach (ISkladnikERP skl in BazaSubiektExt.Skladniki(f.przydzial.PozycjaZlecenia.TowarGT, f.przydzial.NormaProdukcji, f.przydzial.Buffor).OrderByDescending(s => s.SkladnikKompletu.Symbol))
                        {
                            // A tab is added only for goods, packaging or service components that
                            // carry the pallet feature set in the technologist settings.
                            if ((skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar ||
                                skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Opakowanie ||
                                skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga) &&
                                skl.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId))
                            {
                                f.WstawZakladkeSklandika(skl);
                            }
                        }


                        f.adGrupa3.Text = "Wybrane " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo7Palety.ToLower();
                        f.adGrupa4.Text = "Podsumowanie";

                        // Custom-field columns must exist before the rows are loaded, because
                        // ZaladujListeWybranych writes custom values by column index after
                        // Column5.
                        f.PrzygotujKolumnyPalet();
                        f.ZaladujListeWybranych();

                        f.PokazSurowce();
                    }
                    else
                        return DialogResult.Abort;

                    return f.ShowDialog();
                }
            }
            catch
            {
                Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, przydzial_Id, Ustawienia.Handler.WybranyUżytkownik);
                return DialogResult.Abort;
            }
        }


        /// <summary>
        /// Builds a tab page holding a Z_SkladnikPalety control for one component; the tab caption
        /// shows symbol and name on two lines.
        /// </summary>
        private void WstawZakladkeSklandika(ISkladnikERP skl)
        {
            Z_SkladnikPalety w = new Z_SkladnikPalety();

            DevExpress.XtraTab.XtraTabPage newPage = new DevExpress.XtraTab.XtraTabPage();
            newPage.SuspendLayout();

            newPage.Controls.Add(w);

            newPage.Image = global::Produkcja.Properties.Resources.M_ZaopatrzenieMD1;
            newPage.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            newPage.Size = new System.Drawing.Size(1222, 542);
            newPage.Text = skl.SkladnikKompletu.Symbol + Environment.NewLine + skl.SkladnikKompletu.Nazwa;

            w.Dock = DockStyle.Fill;
            w.Location = new System.Drawing.Point(0, 0);
            w.Size = new System.Drawing.Size(1222, 542);
            w.TabIndex = 0;

            newPage.ResumeLayout(false);
            // Index 1 keeps the summary tab, which is at index 0, first.
            this.adXtraTabControl1.TabPages.Insert(1, newPage);

            // Called after the page is in the tab control, handing the control this form and the
            // component.
            w.Ustaw(this, skl);
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            Zapisz();
        }
        /// <summary>
        /// Saves the allocation's reservations, reports the result in a message box and returns it
        /// so the accept button can decide whether to close.
        /// </summary>
        private bool Zapisz()
        {
            if (this.przydzial.ZapiszRezerwacje(Program.BazaProdukcji))
            {
                System.Windows.Forms.MessageBox.Show("Rezerwacje zapisane", "Przygotowanie rezerwacji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Błąd zapisu rezerwacji", "Przygotowanie rezerwacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Renames Column4 with the pallet wording from settings and appends one read-only text
        /// column per active custom pallet field, in Kolejnosc order.
        /// </summary>
        private void PrzygotujKolumnyPalet()
        {
            this.Column4.HeaderText = "Ilość na " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo2Palecie.ToLower() + " | Kod dostawy";

            // The same filter and Kolejnosc order are used in ZaladujListeWybranych, so the n-th
            // added column matches the n-th field written there.
            if (Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Paleta).Pola.Where(p => p.Aktywne).Count() > 0)
            {
                foreach (PoleWlasne p in Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Paleta).Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                {
                    DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                    this.f_in.Columns.Add(c);
                    // The leading space is kept as part of the header text.
                    c.HeaderText = " " + p.Nazwa;
                    c.ReadOnly = true;
                    c.Visible = true;
                }
            }
        }
        /// <summary>
        /// Rebuilds the entry grid from przydzial.OdrzutyProdukcji, keeping the previously selected
        /// row position where possible.
        /// </summary>
        private void ZaladujListeWybranych()
        {
            // Checkbox-type custom fields count as ticked when their numeric value equals this 1.
            int h = 1;
            // Read before Rows.Clear, which empties the selection.
            int zaznaczony = this.f_in.SelectedRows.Count == 0 ? -1 : this.f_in.SelectedRows[0].Index;

            this.f_in.Rows.Clear();

            if (przydzial.OdrzutyProdukcji != null)
            {
                // Skips entries flagged doUsuniecia and entries whose pallet is deleted, unless
                // that deleted pallet is still tied to a document item; rows are sorted by product
                // symbol.
                foreach (OdrzutProdukcji o in przydzial.OdrzutyProdukcji.Where(x => x.doUsuniecia == false && (!(x.Paleta != null && x.Paleta.Status == StatusPalety.Usunieta) || x.Paleta.PozycjaDokumentu != null)).OrderBy(o => o.TowarGT.Symbol))
                {
                    EAN13Etykiety eti = null;
                    // A label object is built only for entries with a pallet; entries without one
                    // get empty barcode and id text.
                    if (o.Paleta != null) eti = new EAN13Etykiety(o.Paleta);

                    //pozycję aktualizuję w tabeli
                    int r = this.f_in.Rows.Add(new object[] {
                        o,
                        o.TowarGT.Symbol + " | " + o.TowarGT.Nazwa,
                        (eti == null ? "" : eti.Kod + "\t") + (o.Paleta == null ? "" : o.Paleta_Id.ToString()) + " | " + o.DataUtworzenia.Value.DataTimePL(),
                        (o.Paleta == null ? "(rozchód z ręki)" : string.Format("{0:# ##0.000}", o.Paleta.IloscDostepnaPrzydzialu(przydzial, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii) + o.Ilosc)) + " | " + o.KodDostawy,
                        string.Format("{0:# ##0.000}", o.Ilosc),
                        (o.Paleta == null ? "" : string.Format("{0:# ##0.000}", o.Paleta.IloscDostepnaPrzydzialu(przydzial, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii)))});

                    if (o.Paleta != null)
                    {
                        // Custom columns start right after Column5, since PrzygotujKolumnyPalet
                        // appended them after the designer columns.
                        int pw = this.Column5.Index + 1; // + 1 - pierwsza kolumna pole własne
                        // Each active field must exist in the pallet's own field list with the
                        // same Index, or First throws; a null stored value leaves the cell empty.
                        foreach (PoleWlasne po in Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Paleta).Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                        {
                            if (po.Rodzaj == RodzajPola.Haczyk && o.Paleta.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscN != null)
                                this.f_in.Rows[r].Cells[pw].Value = (o.Paleta.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscN == h);

                            if ((po.Rodzaj == RodzajPola.Tekst || po.Rodzaj == RodzajPola.WynikSQL_Tekst || po.Rodzaj == RodzajPola.SlownikSQL_Tekst || po.Rodzaj == RodzajPola.SlownikPGT_Tekst) &&
                                o.Paleta.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscS != null)
                                this.f_in.Rows[r].Cells[pw].Value = o.Paleta.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscS;

                            if ((po.Rodzaj == RodzajPola.Data || po.Rodzaj == RodzajPola.WynikSQL_Data || po.Rodzaj == RodzajPola.SlownikSQL_Data || po.Rodzaj == RodzajPola.SlownikPGT_Data) &&
                                o.Paleta.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscD != null)
                                this.f_in.Rows[r].Cells[pw].Value = o.Paleta.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscD.Value.DataPL();

                            if ((po.Rodzaj == RodzajPola.Liczba || po.Rodzaj == RodzajPola.WynikSQL_Liczba || po.Rodzaj == RodzajPola.WynikMath_Liczba || po.Rodzaj == RodzajPola.SlownikSQL_Liczba ||
                                po.Rodzaj == RodzajPola.SlownikPGT_Liczba) && o.Paleta.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscN != null)
                                this.f_in.Rows[r].Cells[pw].Value = (o.Paleta.PolaWlasne.Pola.First(p => p.Index == po.Index).WartoscN.Value.ValueNaProcent(po.Format)
                                ).ToString(po.Format);
                            // Advances even when no branch wrote a value, so later fields stay
                            // aligned with their columns.
                            pw++;
                        }
                    }

                    // Reservation entries are tinted light sky blue to set them apart from issue
                    // entries.
                    if (o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety)
                        this.f_in.Rows[r].DefaultCellStyle.BackColor = Color.LightSkyBlue;

                    // Cleared so no row looks selected until the saved position is restored below.
                    this.f_in.Rows[r].Selected = false;
                }
            }

            // The old index is clamped to the new row count: if row 7 was selected and only 5 rows
            // remain, row 4 is selected.
            if (zaznaczony >= 0 && this.f_in.Rows.Count > 0) this.f_in.Rows[Math.Min(this.f_in.Rows.Count - 1, zaznaczony)].Selected = true;
        }
        /// <summary>
        /// Fills the summary grid with one row per component of the allocation's product: quantity
        /// per set, total for the allocation, unit, and for pallet-tracked components the scanned
        /// and reserved sums.
        /// </summary>
        public void PokazSurowce()
        {
            try
            {
                // Column order matters: the grid code below addresses columns by index 0 to 7, and
                // RowCellStyle reads the ITowarERP from index 0.
                DataTable dt = new DataTable();
                dt.Columns.Add("Id", typeof(ITowarERP));
                dt.Columns.Add("Symbol", typeof(string));
                dt.Columns.Add("Nazwa", typeof(string));
                dt.Columns.Add("W komplecie", typeof(decimal));
                dt.Columns.Add("W sumie", typeof(decimal));
                dt.Columns.Add("Jm", typeof(string));
                dt.Columns.Add("Zeskanowano", typeof(decimal));
                dt.Columns.Add("Zarezerwowano", typeof(decimal));

                foreach (ISkladnikERP kom in BazaSubiektExt.Skladniki(przydzial.PozycjaZlecenia.TowarGT, przydzial.NormaProdukcji, przydzial.Buffor))
                {
                    // Pallet-tracked components get scanned and reserved sums; others get null in
                    // those two columns.
                    if (kom.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId))
                    {
                        NormaProdukcji[] nn;
                        NormaProdukcji.Wczytaj_WgIdsTwAktualna(out nn, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, new int[] { kom.SkladnikKompletu_Id }, true);
                        // Only current norms that belong to a product family count; if none do,
                        // the sums use this component's own item id.
                        nn = nn.Where(n => n.RodzinaWyrobu != null).ToArray();

                        if (nn.Count() == 0) 
                        {
                            // Per set is Ilosc divided by the set's conversion factor times the
                            // component's factor; total also multiplies by the allocation
                            // quantity. Example: Ilosc 2, set factor 1, component factor 1000,
                            // allocation 3 gives 2000 per set and 6000 total.
                            dt.Rows.Add(new object[] {
                                kom.SkladnikKompletu,
                                kom.SkladnikKompletu.Symbol,
                                kom.SkladnikKompletu.Nazwa,
                                kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,                                
                                kom.SkladnikKompletu.PrzelicznikJm == 1 ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                przydzial.OdrzutyProdukcji.Where(o => (o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu) && 
                                    o.Id_tw == kom.SkladnikKompletu_Id && !(o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu == null)).Sum(o => o.Ilosc),
                                przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && 
                                    o.Id_tw == kom.SkladnikKompletu_Id && !(o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu == null)).Sum(o => o.Ilosc),
                            });
                        }
                        else
                        {
                            NormaProdukcji[] nn2 = null;
                            // When families exist, the current norms of all those families are
                            // loaded, and the sums below cover every item id in them, so entries
                            // for any family member count toward this component.
                            NormaProdukcji.Wczytaj_WgAktualnaRodziny(ref nn2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true, nn.Select(n => n.RodzinaWyrobu_Id).ToArray(), null);
                            dt.Rows.Add(new object[] {
                                kom.SkladnikKompletu,
                                kom.SkladnikKompletu.Symbol,
                                kom.SkladnikKompletu.Nazwa + " (" + string.Join(", ", nn.Select(n => n.RodzinaWyrobu.Nazwa)) + ")",
                                kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,                                
                                kom.SkladnikKompletu.PrzelicznikJm == 1 ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                przydzial.OdrzutyProdukcji.Where(o => (o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu) && 
                                    nn2.Select(n => n.Id_Tw).Contains(o.Id_tw) && !(o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu == null)).Sum(o => o.Ilosc),
                                przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && 
                                    nn2.Select(n => n.Id_Tw).Contains(o.Id_tw) && !(o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu == null)).Sum(o => o.Ilosc),
                            });
                        }
                    }
                    else
                    {
                        // With delivery codes enabled, packaging components show the order item's
                        // delivery code in brackets after the name, unless that code is empty.
                        if (kom.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Opakowanie && Ustawienia.Handler.ParametryMontazysta.KodyDostaw) 
                        {
                            dt.Rows.Add(new object[] {
                                kom.SkladnikKompletu,
                                kom.SkladnikKompletu.Symbol,
                                kom.SkladnikKompletu.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,                                
                                kom.SkladnikKompletu.PrzelicznikJm == 1 ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                null,
                                null,
                            });
                        }
                        else
                        {
                            dt.Rows.Add(new object[] {
                                kom.SkladnikKompletu,
                                kom.SkladnikKompletu.Symbol,
                                kom.SkladnikKompletu.Nazwa,
                                kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,                                
                                kom.SkladnikKompletu.PrzelicznikJm == 1 ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                null,
                                null,
                            });
                        }
                    }
                }

                this.adGridScheme2.GridControl.BeginUpdate();

                // Columns are cleared and DataSource reset so the view regenerates its columns
                // from the new table on every refresh.
                this.adGridScheme2.GridControl.GridView.Columns.Clear();
                this.adGridScheme2.GridControl.DataSource = null;
                this.adGridScheme2.GridControl.DataSource = dt;

                // Memo editors on Symbol and Nazwa, together with RowAutoHeight and word wrap, let
                // long text span several lines.
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit x = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit x1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                this.adGridScheme2.GridControl.RepositoryItems.Add(x);
                this.adGridScheme2.GridControl.RepositoryItems.Add(x1);

                this.adGridScheme2.GridControl.GridView.Columns[1].ColumnEdit = x;
                this.adGridScheme2.GridControl.GridView.Columns[2].ColumnEdit = x1;
                this.adGridScheme2.GridControl.GridView.OptionsView.RowAutoHeight = true;

                this.adGridScheme2.GridControl.GridView.Columns[0].Visible = false;
                this.adGridScheme2.GridControl.GridView.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                // Only a setting of exactly 4 gives four decimals for the per-set column; any
                // other value gives three.
                if (Ustawienia.Handler.ParametryTechnolog.PrecyzjaSkladnikow == 4)
                    this.adGridScheme2.GridControl.GridView.Columns[3].DisplayFormat.FormatString = "{0:# ##0.0000}";
                else
                    this.adGridScheme2.GridControl.GridView.Columns[3].DisplayFormat.FormatString = "{0:# ##0.000}";
                this.adGridScheme2.GridControl.GridView.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                this.adGridScheme2.GridControl.GridView.Columns[4].DisplayFormat.FormatString = "{0:# ##0.000}";
                this.adGridScheme2.GridControl.GridView.Columns[3].Width = 60;
                this.adGridScheme2.GridControl.GridView.Columns[4].Width = 60;
                this.adGridScheme2.GridControl.GridView.Columns[5].Width = 30;

                // Scanned and reserved columns are shown only when the norm corrects components by
                // pallets; reserved additionally needs the pallet reservation setting.
                if (przydzial != null && przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
                {
                    this.adGridScheme2.GridControl.GridView.Columns[6].Width = 60;
                    this.adGridScheme2.GridControl.GridView.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    this.adGridScheme2.GridControl.GridView.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                    if (Ustawienia.Handler.ParametryTechnolog.RezerwacjaPalet)
                    {
                        this.adGridScheme2.GridControl.GridView.Columns[7].Width = 60;
                        this.adGridScheme2.GridControl.GridView.Columns[7].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        this.adGridScheme2.GridControl.GridView.Columns[7].DisplayFormat.FormatString = "{0:# ##0.000}";
                    }
                    else
                    {
                        this.adGridScheme2.GridControl.GridView.Columns[7].Visible = false;
                    }
                }
                else
                {
                    this.adGridScheme2.GridControl.GridView.Columns[6].Visible = false;
                    this.adGridScheme2.GridControl.GridView.Columns[7].Visible = false;
                }

                this.adGridScheme2.GridControl.GridView.Columns[1].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this.adGridScheme2.GridControl.GridView.Columns[2].AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                this.adGridScheme2.GridControl.GridView.OptionsView.RowAutoHeight = true;
                this.adGridScheme2.GridControl.EndUpdate();
            }
            catch { }
        }
        /// <summary>
        /// Rebuilding both views whenever the summary tab becomes active keeps them in step with
        /// the allocation's current entries.
        /// </summary>
        private void adXtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (adXtraTabControl1.SelectedTabPage == this.xtraTabPage2)
            {
                ZaladujListeWybranych();
                PokazSurowce();
            }
        }

        /// <summary>
        /// The release flag is set and saved on its own before the reservations; the dialog closes
        /// with OK only if Zapisz succeeds, otherwise it stays open.
        /// </summary>
        private void f_akceptuj_Click(object sender, EventArgs e)
        {
            this.przydzial.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
            this.przydzial.ZapiszTylkoFlagaUwonienia();

            if (Zapisz())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Colours summary rows by the component in column 0; any exception is swallowed and the
        /// row keeps its current look.
        /// </summary>
        private void adGridScheme2_GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Mass elements matching the allocation's workstation turn blue; the pallet check
                // below runs afterwards and overrides that colour for pallet components.
                if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0)
                {
                    DataRowView drv = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);
                    if (((ITowarERP)drv.Row.ItemArray[0]).Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0 &&
                         przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(((ITowarERP)drv.Row.ItemArray[0]).Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                    {
                        e.Appearance.BackColor = Color.DeepSkyBlue;
                        e.Appearance.BackColor2 = Color.DeepSkyBlue;
                    }
                }

                if ((Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) && Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId != 0)
                {
                    DataRowView drv = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);
                    if (((ITowarERP)drv.Row.ItemArray[0]).Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId) > 0)
                    {
                        e.Appearance.BackColor = Color.Khaki;
                        e.Appearance.BackColor2 = Color.Khaki;

                        // First throws if the row's item is not a direct component, which the
                        // catch absorbs.
                        ISkladnikERP skl = BazaSubiektExt.Skladniki(przydzial.PozycjaZlecenia.TowarGT, przydzial.NormaProdukcji, przydzial.Buffor)
                                                .First(x => x.SkladnikKompletu_Id == ((ITowarERP)drv.Row.ItemArray[0]).Id);
                        decimal totalIlość = skl.Ilosc / skl.Komplet.PrzelicznikJm * przydzial.Ilosc * skl.SkladnikKompletu.PrzelicznikJm;
                        // Counts every non-removed entry for this item, of any kind, except those
                        // on deleted pallets not tied to a document.
                        decimal doTejPory = przydzial.OdrzutyProdukcji.Where(x => x.doUsuniecia == false && x.Id_tw == skl.SkladnikKompletu_Id && !(x.Paleta != null && x.Paleta.Status == StatusPalety.Usunieta && x.Paleta.PozycjaDokumentu == null)).Sum(o => o.Ilosc);
                        // Bands of 90% and 110% of the total: with a total of 6000, 5000 stays
                        // khaki, 5400 to 6600 is light green, and 7000 is pink.
                        if (doTejPory < totalIlość * 0.9m)
                        {
                            e.Appearance.BackColor = Color.Khaki;
                            e.Appearance.BackColor2 = Color.Khaki;
                        }
                        if (doTejPory >= totalIlość * 0.9m && doTejPory <= totalIlość * 1.1m)
                        {
                            e.Appearance.BackColor = Color.LightGreen;
                            e.Appearance.BackColor2 = Color.LightGreen;
                        }
                        if (doTejPory > totalIlość * 1.1m)
                        {
                            e.Appearance.BackColor = Color.LightPink;
                            e.Appearance.BackColor2 = Color.LightPink;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes the allocation lock whenever an allocation was loaded, however the window was
        /// closed.
        /// </summary>
        private void F_RezerwacjaPalet_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (przydzial != null) Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, przydzial.Id, Ustawienia.Handler.WybranyUżytkownik);
        }
    }
}
