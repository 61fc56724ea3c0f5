/*
 * Lets the user pick a set product and load its production norm into this form, or switches the
 * form into norm-template editing. After a product is picked, the click handler chooses a current
 * norm variant and unlocks the editors. ZaladujNormy then fills TwId_na_Norma, a map from product
 * id to a norm copy, recursing into sub-sets. PokazTowar draws the same hierarchy into f_tree, and
 * focusing a node reloads that product's norm positions. ZaladujNormy must run before PokazTowar,
 * because the tree only expands products present in the map. Recursion state
 * (licznikWykrywaniaPetli, limitLicznika, wykrytoPetle) and the remembered variant
 * domyslnyWariantLadowania are shared across calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adBazaProdukcja;
using NexoSfera;
using Produkcja.Interfejs.Kierownictwo.NormyProdukcji;
using soldeRio.Encje;
using tordeTo;
using Produkcja.IndywidualneRozwiazania;
using adKontrolki;
using Microsoft.Web.WebView2.WinForms;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_NormaProdukcji : Form
    {
        

        /// <summary>
        /// Sets the form up for a template instead of a product. A placeholder product with Id 0
        /// becomes Wybrany, and key 0 maps to Norma itself, so lookups by Wybrany.Id find the
        /// template. A new template (Norma.Id == 0) is marked active and current and its editors
        /// are unlocked. An existing template only shows its active flag. Both paths then hide the
        /// product picker, the third tab and the product tree.
        /// </summary>
        private void UstawWWszystkoPodSzablony()
        {
            var towar = new TowarGT(Program.BazaMagazyn);
            towar.Id = 0;
            Wybrany = towar;

            // The map is replaced rather than cleared, so any earlier entries are dropped and the
            // template is the only entry.
            TwId_na_Norma = new Dictionary<int, NormaProdukcji>();
            TwId_na_Norma.Add(0, Norma);

            if (Norma.Id == 0)
            {
                Norma.Aktywna = true;
                Norma.Aktualna = true;
                this.Text = "Nowy szablon Normy produkcji";
                f_zapisz.Text = "Dodaj szablon";
                // Variant number and variant name become editable only when variants on norms are
                // switched on in the technologist settings.
                if (Ustawienia.Handler.ParametryTechnolog.WariantyNaNormachProducji)
                {
                    f_wariant2.ReadOnly = false;
                    f_nazwaWariantu.ReadOnly = false;
                }
                f_aktywna2.Value = true;
                f_rodzaj2.ReadOnly = false;
                f_rodzajPrzydzielania.ReadOnly = false;
                f_wzorWP.ReadOnly = true;
                f_wzorPalety.ReadOnly = true;
                f_autoPrzydzielanie.ReadOnly = false;
                f_ZPc.ReadOnly = false;
                f_zwolniony2.ReadOnly = false;
                f_testowy2.ReadOnly = false;
                f_stanMaszyny.ReadOnly = false;
                f_dodatkoweUwagi.ReadOnly = false;
                f_korygowanieSkladnikow.ReadOnly = false;
                f_kategoriaPW.ReadOnly = false;
                f_kategoriaRW.ReadOnly = false;
                f_kategoriaRWo.ReadOnly = false;
                f_definiowalnyPW.ReadOnly = false;
                f_definiowalnyRW.ReadOnly = false;
                f_definiowalnyRWo.ReadOnly = false;
                f_rodzinaWyrobu.ReadOnly = false;
                f_wartoscWyrobu.ReadOnly = false;
                f_uslugaMnoznik.ReadOnly = false;
                f_alternatywneSkladniki.ReadOnly = false;
                // Component-list controls follow the alternative-components checkbox and stay
                // disabled in preview mode (tylko_podglad), whatever the checkbox says.
                f_skladniki.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                f_addSkladnik.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                f_subSkladnik.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                f_rozbijKomplet.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                f_rozbijKomplety.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                f_addPowiazany.Enabled = !tylko_podglad;
                f_delPowiazane.Enabled = !tylko_podglad;
                f_domyslnaBrygada.ReadOnly = false;
                f_zawezBrygady.ReadOnly = false;
                // The brigade list is enabled only when narrowing to brigades is ticked and the
                // form is not in preview mode.
                f_brygady.Enabled = f_zawezBrygady.Value && !tylko_podglad;
                f_akordowy2.ReadOnly = false;
                f_montazBezRW.Enabled = true;
                f_montazBezPW.Enabled = true;
                f_montazBezRWodrzutow.Enabled = true;
                f_czasSprzatanie.Enabled = true;
                f_czasSzykowanie.Enabled = true;
                f_add.Enabled = true;
                f_del.Enabled = true;
                f_up.Enabled = true;
                f_down.Enabled = true;
                f_zapisz.Enabled = true;
                f_powiazane.Enabled = true;
                f_powiazane2.Enabled = true;
                f_addPowiazany.Enabled = true;
                f_delPowiazane.Enabled = true;
                f_addWyrob.Enabled = true;
                f_delWyrob.Enabled = true;
                f_kartaParametr1.ReadOnly = false;
                f_polaPomiaru.Enabled = true;

                // Loads positions for the placeholder product. Both flags are true here, while a
                // focus change in the tree passes false as the last one.
                OdswiezPozycjeNormy(Wybrany, true, true);

            }
            else
            {
                this.Text = "Szablon Normy produkcji";
                f_zapisz.Text = "Zapisz szablon";

                f_aktywna2.Value = Norma.Aktywna;
                // An existing template keeps its editors as they are and only reloads positions
                // for the placeholder product.
                OdswiezPozycjeNormy(Wybrany, true, true);
            }
            groupControl8.Text = "Szablon produkcji";
            // The third tab is both disabled and hidden, so it cannot be reached by keyboard
            // either.
            xtraTabPage3.PageEnabled = false;
            xtraTabPage3.PageVisible = false;
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            // The first row loses 34 pixels after the tab headers are hidden; each call subtracts
            // again, so a second call would shrink the row further.
            tableLayoutPanel2.RowStyles[0].Height -= 34;

            f_nazwa2.ReadOnly = false;
            f_nazwa2.Caption = "Nazwa szablonu:";
            f_symbol2.Visible = false;
            // With the symbol field hidden, the name editor spans three columns to fill the freed
            // space.
            tableLayoutPanel2.SetColumnSpan(f_nazwa2, 3);

            // The description editor is filled from Norma.Symbol.
            f_opis2.Value = Norma.Symbol;
            f_opis2.ReadOnly = false;
            f_opis2.Caption = "Opis szablonu:";
            f_wybierz.Visible = false;
            // Zeroing column 3 collapses the space left by the hidden product-picker button.
            tableLayoutPanel6.ColumnStyles[3].Width = 0;

            f_wariant2.Visible = false;
            f_tree.Enabled = false;
            // Showing only Panel2 hides the panel that holds the product tree.
            splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;

            f_aktywacja.Visible = false;
            f_usunNorme.Visible = false;

            // Shrinks the window to 80 percent of its width, e.g. 1000 px becomes 800 px; the
            // decimal result is truncated by the int cast.
            Width = (int)(Width * 0.80M);
        }

        /// <summary>
        /// Opens a picker limited to set products and loads the chosen product from the warehouse
        /// database. It then picks which current norm to edit: with several, the user chooses a
        /// variant (cancel leaves the form unchanged); with exactly one, that norm is used. With
        /// none, Norma.Id stays 0 and the norm is treated as new.
        /// </summary>
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            using (F_WybierzTowarNormy f = new F_WybierzTowarNormy())
            {
                if (f.PopUp(RodzajTowaruERP.Komplet) == DialogResult.OK)
                {

                        string err;
                        tordeTo.Encje.ITowarERP t;
                        // The product is re-read by id rather than taken from the picker; on
                        // failure only an error box with the returned message is shown.
                        if (Program.BazaMagazyn.Towary.PobierzTowar(out t, out err, f.Value_Towar.Id))
                        {
                            // Resetting the id first means a product without a current norm starts
                            // as a new norm, and the third tab stays hidden until an existing norm
                            // is chosen.
                            Norma.Id = 0;
                            xtraTabPage3.PageVisible = false;

                            NormaProdukcji[] normy;
                            NormaProdukcji.Wczytaj_WgIdTw(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, t.Id);
                            // Only norms flagged Aktualna take part in the variant choice; older
                            // versions are ignored.
                            normy = normy.Where(n => n.Aktualna).ToArray();
                            if (normy.Count() > 1)
                            {
                                using (adKontrolki.Okna.adInputListCheckBox<NormaProdukcji> iib = new adKontrolki.Okna.adInputListCheckBox<NormaProdukcji>())
                                {
                                    // Variants are listed by WariantNumer. The checkbox lets the
                                    // same variant number be applied to every sub-set loaded
                                    // afterwards.
                                    if (iib.ShowDialog("Wybór wariantu dla kompletu: " + t.Nazwa, "Wybierz wariant normy:", normy.OrderBy(n => n.WariantNumer).ToArray(), "", null, "Warianty podkompletów:", "wybierz ten wariant dla wszystkich podkompletów") == DialogResult.OK)
                                    {
                                        Norma.Id = iib.ResultListValue.Id;
                                        xtraTabPage3.PageVisible = true;
                                        // The remembered number is read by ZaladujNormy when a
                                        // sub-set has several active variants, so the dialog is
                                        // not shown again for matching sub-sets.
                                        if (iib.ResultBoolValue)
                                            domyslnyWariantLadowania = iib.ResultListValue.WariantNumer;
                                    }
                                    else
                                        return;
                                }
                            }
                            else
                            {
                                if (normy.Count() == 1)
                                {
                                    Norma.Id = normy[0].Id;
                                    xtraTabPage3.PageVisible = true;
                                }
                            }

                            f_symbol2.Value = f.Value_Towar.Symbol;
                            Norma.Id_Tw = f.Value_Towar.Id;
                            Norma.Symbol = f.Value_Towar.Symbol;
                            Norma.Nazwa = f.Value_Towar.Nazwa;
                            f_nazwa2.Value = f.Value_Towar.Nazwa;
                            f_opis2.Value = f.Value_Towar.Opis;
                            // Disabling the picker means one form instance handles only the first
                            // product chosen.
                            f_wybierz.Enabled = false;
                            f_szczegoly.Enabled = true;
                            //zmiany NA TAKIE SAME JAK W METODZIE UstawWWszystkoPodSzablony
                            if (Ustawienia.Handler.ParametryTechnolog.WariantyNaNormachProducji)
                            {
                                f_wariant2.ReadOnly = false;
                                f_nazwaWariantu.ReadOnly = false;
                            }
                            f_rodzaj2.ReadOnly = false;
                            f_rodzajPrzydzielania.ReadOnly = false;
                            f_wzorWP.ReadOnly = true;
                            f_wzorPalety.ReadOnly = true;
                            f_autoPrzydzielanie.ReadOnly = false;
                            f_ZPc.ReadOnly = false;
                            f_zwolniony2.ReadOnly = false;
                            f_testowy2.ReadOnly = false;
                            f_stanMaszyny.ReadOnly = false;
                            f_dodatkoweUwagi.ReadOnly = false;
                            f_korygowanieSkladnikow.ReadOnly = false;
                            f_kategoriaPW.ReadOnly = false;
                            f_kategoriaRW.ReadOnly = false;
                            f_kategoriaRWo.ReadOnly = false;
                            f_definiowalnyPW.ReadOnly = false;
                            f_definiowalnyRW.ReadOnly = false;
                            f_definiowalnyRWo.ReadOnly = false;
                            f_rodzinaWyrobu.ReadOnly = false;
                            f_wartoscWyrobu.ReadOnly = false;
                            f_uslugaMnoznik.ReadOnly = false;
                            f_alternatywneSkladniki.ReadOnly = false;
                            f_skladniki.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                            f_addSkladnik.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                            f_subSkladnik.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                            f_rozbijKomplet.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                            f_rozbijKomplety.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
                            f_addPowiazany.Enabled = !tylko_podglad;
                            f_delPowiazane.Enabled = !tylko_podglad;
                            f_domyslnaBrygada.ReadOnly = false;
                            f_zawezBrygady.ReadOnly = false;
                            f_brygady.Enabled = f_zawezBrygady.Value && !tylko_podglad;
                            f_akordowy2.ReadOnly = false;
                            f_montazBezRW.Enabled = true;
                            f_montazBezPW.Enabled = true;
                            f_montazBezRWodrzutow.Enabled = true;
                            f_czasSprzatanie.Enabled = true;
                            f_czasSzykowanie.Enabled = true;
                            f_add.Enabled = true;
                            f_del.Enabled = true;
                            f_up.Enabled = true;
                            f_down.Enabled = true;
                            f_zapisz.Enabled = true;
                            f_powiazane.Enabled = true;
                            f_powiazane2.Enabled = true;
                            f_addPowiazany.Enabled = true;
                            f_delPowiazane.Enabled = true;
                            f_addWyrob.Enabled = true;
                            f_delWyrob.Enabled = true;
                            f_kartaParametr1.ReadOnly = false;
                            f_polaPomiaru.Enabled = true;

                            // The main call loads the chosen norm, takes the edit lock and
                            // recurses into sub-sets. A false result (lock refused or a variant
                            // dialog cancelled) sets DialogResult to Abort.
                            if (!ZaladujNormy(t, true))
                            {
                                DialogResult = DialogResult.Abort;
                            }

                            if (Norma.Id != 0)
                            {
                                // WczytajStareNormy2 is called only when an existing norm was
                                // chosen; for a new norm the id is still 0.
                                WczytajStareNormy2(t.Id);
                            }
                            
                            // The tree is rebuilt from the root after the map is complete, so
                            // nodes can expand into loaded sub-sets.
                            f_tree.Nodes.Clear();
                            PokazTowar(t, f_tree, null, true);
                            f_tree.ExpandAll();
                            if (f_tree.Nodes.Count > 0)
                            {
                                f_tree.FocusedNode = f_tree.Nodes.FirstNode;
                                // The handler is called directly with null arguments because it
                                // reads only f_tree. This loads the root product's positions
                                // without waiting for a focus event.
                                f_tree_FocusedNodeChanged(null, null);
                            }

                            // A count of zero means the product had no current norm, so the hook
                            // for a newly started norm runs once the tree is built.
                            if (normy.Count() == 0)
                            {
                                Rozwiazania.F_NormaProdukcji_PoWybraniuNowejNormy(this);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Błąd Wczytywania towaru. err=" + err, "Błąd bazy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                }
            }
        }

        /// <summary>
        /// Maps each product in a set hierarchy to a norm copy and returns false when the load must
        /// stop (lock not obtained or variant dialog cancelled); recursive calls pass that false
        /// upward. glowny true marks the top-level call, which starts a new map and handles
        /// locking. Deeper calls choose a sub-set's norm among its current variants.
        /// </summary>
        private bool ZaladujNormy(tordeTo.Encje.ITowarERP k, bool glowny)
        {
            if (glowny)
            {
                TwId_na_Norma = new Dictionary<int, NormaProdukcji>();
                NormaProdukcji n2 = null;
                if (!szablon)
                    Program.BazaProdukcji.PobierzKopieNormyProdukcji(out n2, 0, Norma.Id, true);
                else
                    n2 = Norma;
                // When no copy came back, the form's own Norma is mapped and no lock is attempted.
                if (n2 == null)
                {
                    TwId_na_Norma.Add(k.Id, Norma);
                }
                else
                {
                    TwId_na_Norma.Add(k.Id, n2);

                    // Only a selected user with the Technolog module takes a lock; other users
                    // load the norm without one. The lock is taken on the norm copy's id with an
                    // argument of 60.
                    if(Ustawienia.Handler.WybranyUżytkownik != null && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
                    {
                        if (Blokada.ZalozBlokade(out bool kopia,out Blokada blo, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.NormaProdukcji, n2.Id, Ustawienia.Handler.WybranyUżytkownik, 60))
                        {
                            // A lock call that succeeds with kopia false means another user holds
                            // the lock; their name from blo is shown and loading stops.
                            if (!kopia)
                            {
                                if (!szablon)
                                    MessageBox.Show("Użytkownik: " + blo.Użytkownik + " pracuje własnie nad Normą dla: " + k.Nazwa + ". Należy poczekać aż skończy.", "Blokada Normy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show("Użytkownik: " + blo.Użytkownik + " pracuje własnie nad Szablonem: " + n2.Nazwa + ". Należy poczekać aż skończy.", "Blokada Szablonu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        else
                        {
                            if (!szablon)
                                MessageBox.Show("Błąd zakładania blokady na Normie produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show( "Błąd zakładania blokady na Szablonie Normy produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Products already in the map are skipped, so a sub-set that appears several times
                // in the hierarchy is loaded and asked about only once.
                if (!TwId_na_Norma.ContainsKey(k.Id))
                {
                    NormaProdukcji[] normy;
                    NormaProdukcji.Wczytaj_WgIdTw(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, k.Id);
                    normy = normy.Where(n => n.Aktualna).ToArray();
                    // With several current norms: none active picks the lowest WariantNumer, and
                    // one active picks that norm. With several active, the variant matching
                    // domyslnyWariantLadowania is used if one exists, otherwise the user is asked.
                    // E.g. active variants 1, 2 and 3 with 2 remembered load variant 2 with no
                    // dialog.
                    if (normy.Count() > 1)
                    {
                        if (normy.Count(x => x.Aktywna) == 0)
                        {
                            NormaProdukcji n3 = null;
                            // If fetching the copy fails, the product gets no entry, so it is
                            // neither recursed into nor expanded in the tree.
                            if (Program.BazaProdukcji.PobierzKopieNormyProdukcji(out n3, 0, normy.OrderBy(x => x.WariantNumer).First().Id, true))
                            {
                                TwId_na_Norma.Add(k.Id, n3);
                            }
                        }
                        else
                        {
                            if (normy.Count(x => x.Aktywna) == 1)
                            {
                                NormaProdukcji n4 = null;
                                if (Program.BazaProdukcji.PobierzKopieNormyProdukcji(out n4, 0, normy.Where(x => x.Aktywna).First().Id, true))
                                {
                                    TwId_na_Norma.Add(k.Id, n4);
                                }
                            }
                            else
                            {
                                if (!normy.Any(x => x.Aktywna && x.WariantNumer == domyslnyWariantLadowania))
                                {
                                    using (adKontrolki.Okna.adInputListCheckBox<NormaProdukcji> iib = new adKontrolki.Okna.adInputListCheckBox<NormaProdukcji>())
                                    {
                                        if (iib.ShowDialog("Wybór wariantu dla kompletu: " + k.Nazwa, "Wybierz wariant normy:", normy.OrderBy(n => n.WariantNumer).ToArray(), "", null, "Warianty podkompletów:", "wybierz ten wariant dla wszystkich podkompletów") == DialogResult.OK)
                                        {
                                            NormaProdukcji n5 = null;
                                            if (Program.BazaProdukcji.PobierzKopieNormyProdukcji(out n5, 0, iib.ResultListValue.Id, true))
                                            {
                                                TwId_na_Norma.Add(k.Id, n5);
                                                if (iib.ResultBoolValue)
                                                    domyslnyWariantLadowania = iib.ResultListValue.WariantNumer;
                                            }
                                        }
                                        else
                                            return false;
                                    }
                                }
                                else
                                {
                                    NormaProdukcji n6 = null;
                                    if (Program.BazaProdukcji.PobierzKopieNormyProdukcji(out n6, 0, normy.Where(x => x.Aktywna && x.WariantNumer == domyslnyWariantLadowania).First().Id, true))
                                    {
                                        TwId_na_Norma.Add(k.Id, n6);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With zero or one current norm, the copy is requested by product id
                        // instead of by norm id.
                        NormaProdukcji n8 = null;
                        if (Program.BazaProdukcji.PobierzKopieNormyProdukcji(out n8, k.Id, 0, true))
                        {
                            TwId_na_Norma.Add(k.Id, n8);
                        }
                    }
                }
            }
            // Sub-sets are loaded only for product norms, not templates, and only when jedenPoziom
            // is not set.
            if (!szablon && !jedenPoziom)
            {
                // Sub-sets are skipped if no norm copy was added for k, for example when
                // PobierzKopieNormyProdukcji failed in the non-main branch.
                if (TwId_na_Norma.ContainsKey(k.Id) && k.Skladniki(TwId_na_Norma[k.Id], TwId_na_Norma[k.Id]?.Buffor).Where(s => s.SkladnikKompletu != null && s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet).Count() > 0)
                {

                    // Components that are sets are walked, except those whose component id equals
                    // the set's own id, so a set listing itself does not recurse into itself.
                    foreach (var s2 in k.Skladniki(TwId_na_Norma[k.Id], TwId_na_Norma[k.Id]?.Buffor).
                        Where(s => s.SkladnikKompletu != null &&
                            s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet &&
                            s.SkladnikKompletu_Id != s.Komplet_Id).
                            Select(s => s.SkladnikKompletu))
                    {
                        // The counter is shared by the whole recursion and is not reset here, so
                        // it counts every sub-set visited across all levels.
                        licznikWykrywaniaPetli++;


                        // The user is asked only when the counter reaches exactly 100. Answering
                        // No raises the limit to 500, while Yes leaves limitLicznika unchanged.
                        if (licznikWykrywaniaPetli == 100) if (!(MessageBox.Show("Wykryto skomplikowany produkt. Czy załadować tylko jeden poziom zagnieżdżenia?", "Skomplikowany produkt", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)) limitLicznika = 500; 

                        // The top-level call always recurses into its direct sub-sets, even past
                        // the limit; deeper calls stop recursing once the limit is reached.
                        if (licznikWykrywaniaPetli < limitLicznika || glowny)
                        {
                            if (!ZaladujNormy(s2, false))
                                return false;
                        }
                        // Reaching the limit sets wykrytoPetle. A nested call then returns true at
                        // once, skipping its remaining sub-sets, while the top-level call keeps
                        // walking its direct sub-sets.
                        if (licznikWykrywaniaPetli >= limitLicznika)
                        {
                            wykrytoPetle = true;
                            if (!glowny)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Appends a node showing symbol and name under rn (null makes a root node) and tags it
        /// with the product, whatever branch runs. It recurses into set components with the same
        /// filter as ZaladujNormy, so the tree mirrors what was loaded. Products without a map
        /// entry appear as leaves.
        /// </summary>
        private void PokazTowar(tordeTo.Encje.ITowarERP k, DevExpress.XtraTreeList.TreeList tl, DevExpress.XtraTreeList.Nodes.TreeListNode rn, bool glowny)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode n = tl.AppendNode(new string[] { k.Symbol, k.Nazwa }, rn);
            if (TwId_na_Norma.ContainsKey(k.Id))
            {
                if (
                    k.Skladniki(TwId_na_Norma[k.Id], TwId_na_Norma[k.Id]?.Buffor).Where(s => s.SkladnikKompletu != null && s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet).Count() == 0)
                {
                    n.Tag = k;
                }
                else
                {
                    n.Tag = k;
                    // After wykrytoPetle is set, only the root's direct sub-sets are drawn and
                    // deeper levels are left collapsed into leaves.
                    if (glowny || (!wykrytoPetle))
                    {
                        foreach (var s2 in k.Skladniki(TwId_na_Norma[k.Id], TwId_na_Norma[k.Id]?.Buffor).
                            Where(s => s.SkladnikKompletu != null &&
                                s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet &&
                                s.SkladnikKompletu_Id != s.Komplet_Id).
                            Select(s => s.SkladnikKompletu))
                        {
                            PokazTowar(s2, tl, n, false);
                        }
                    }
                }

            }
            else
            {
                n.Tag = k;
            }
            // Refreshes f_tree rather than the tl argument, so the two are expected to be the same
            // control.
            f_tree.Refresh();
        }

        private void F_NormaProdukcji_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reacts to a node gaining focus. Nodes whose Tag is a product become Wybrany, and that
        /// product's norm positions are refreshed with the last flag false. Other nodes, or no
        /// focus at all, leave the current selection as it is.
        /// </summary>
        private void f_tree_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (f_tree.FocusedNode != null)
            {
                if (f_tree.FocusedNode.Tag as tordeTo.Encje.ITowarERP != null)
                {
                    Wybrany = (tordeTo.Encje.ITowarERP)f_tree.FocusedNode.Tag;
                    OdswiezPozycjeNormy(Wybrany, true, false);
                }
            }

        }
    }
}
