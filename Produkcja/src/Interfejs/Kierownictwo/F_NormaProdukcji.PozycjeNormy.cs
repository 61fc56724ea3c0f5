/*
 * Fills the production norm form for one product. When called for the main product, it loads the
 * stored norm from TwId_na_Norma into the header controls. In every call it appends that norm's
 * operation rows to the f_pozycje grid. Header controls are first locked, then filled with the
 * norm's values or with defaults, and the locked fields are reopened in bulk only for a user with
 * the Technolog module when a norm exists. The method then calls itself with glowny false for each
 * component that is itself a kit, so those operations appear below as grey read-only rows; the
 * fields szablon, tylko_podglad and wykrytoPetle steer template, preview and recursion behaviour.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using tordeTo.Encje;
using adKontrolki;
using adLicencja;
using adWspolne;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using MontazystaZalneTec;
using NexoSfera;
using ProdukcjaNX;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_NormaProdukcji : Form
    {
        /// <summary>
        /// Odswieza kontrolki normy (dla normy glownej) oraz pozycje norm na zakladce "Normy produkcji",
        /// lacznie z pozycjami norm skladnikow kompletow
        /// </summary>
        public void OdswiezPozycjeNormy(ITowarERP komplet, bool glowny, bool zaznacz_dodany = false)
        {
            #region [+] ustawienia normy glownej
            // Header controls are touched only for the main product; nested calls for component
            // kits skip this whole block and only add rows to the list below.
            if (glowny)
            {
                // Every editor starts locked here, and the technologist block further down reopens
                // them, so a user without that module, or a product without a norm, ends with a
                // read-only header.
                f_czasSzykowanie.Enabled = false;
                f_czasSprzatanie.Enabled = false;
                f_rodzaj2.ReadOnly = true;
                f_rodzajPrzydzielania.ReadOnly = true;
                f_wzorWP.ReadOnly = true;
                f_wzorPalety.ReadOnly = true;
                f_autoPrzydzielanie.ReadOnly = true;
                f_ZPc.ReadOnly = true;
                f_zwolniony2.ReadOnly = true;
                f_testowy2.ReadOnly = true;
                f_stanMaszyny.ReadOnly = true;
                f_dodatkoweUwagi.ReadOnly = true;
                f_korygowanieSkladnikow.ReadOnly = true;
                f_kategoriaPW.ReadOnly = true;
                f_kategoriaRW.ReadOnly = true;
                f_kategoriaRWo.ReadOnly = true;
                f_definiowalnyPW.ReadOnly = true;
                f_definiowalnyRW.ReadOnly = true;
                f_definiowalnyRWo.ReadOnly = true;
                f_rodzinaWyrobu.ReadOnly = true;
                f_wartoscWyrobu.ReadOnly = true;
                f_uslugaMnoznik.ReadOnly = true;
                f_alternatywneSkladniki.ReadOnly = true;
                f_skladniki.Enabled = false;
                f_addSkladnik.Enabled = false;
                f_subSkladnik.Enabled = false;
                f_rozbijKomplet.Enabled = false;
                f_rozbijKomplety.Enabled = false;
                f_addPowiazany.Enabled = false;
                f_delPowiazane.Enabled = false;
                f_domyslnaBrygada.ReadOnly = true;
                f_zawezBrygady.ReadOnly = true;
                f_brygady.Enabled = false;
                f_akordowy2.ReadOnly = true;
                f_montazBezRW.Enabled = false;
                f_montazBezPW.Enabled = false;
                f_montazBezRWodrzutow.Enabled = false;
                f_wariant2.ReadOnly = true;
                f_nazwaWariantu.ReadOnly = true;
                f_powiazane.Enabled = false;
                f_powiazane2.Enabled = false;
                f_addWyrob.Enabled = false;
                f_delWyrob.Enabled = false;
                f_kartaParametr1.ReadOnly = true;
                f_polaPomiaru.Enabled = false;

                // The norm counts as present only when the dictionary has the product key and a
                // non-null value, and every later read of norma is guarded by maNorme, so a
                // product without a norm gets defaults everywhere.
                bool maNorme = TwId_na_Norma.ContainsKey(komplet.Id) && TwId_na_Norma[komplet.Id] != null;
                var norma = maNorme ? TwId_na_Norma[komplet.Id] : null;

                // Preparation and cleanup times fall back to 0 when there is no norm.
                f_czasSzykowanie.Value = maNorme ? norma.CzasSzykowania : 0;
                f_czasSprzatanie.Value = maNorme ? norma.CzasSprzatania : 0;

                //rodzaj przygotowania
                f_rodzaj2.Enabled = false;
                // The combo behind the labelled control is rebuilt from scratch on each refresh,
                // so options that depend on settings follow the current configuration.
                ComboBox rodzaje = (ComboBox)f_rodzaj2.ValueControl;
                rodzaje.Items.Clear();
                rodzaje.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.NieWymaga));
                // An optional preparation mode is listed when its setting is on, or when the norm
                // already stores that mode, so a saved value stays selectable after the setting
                // has been switched off.
                if (Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieSzczegolowe || maNorme && norma.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga)
                    rodzaje.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.Wymaga));
                if (Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieProste || maNorme && norma.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste)
                    rodzaje.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaProste));
                if (Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieSzczegoloweBezMM || maNorme && norma.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM)
                    rodzaje.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaBezMM));
                if (Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieProsteBezMM || maNorme && norma.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)
                    rodzaje.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajPrzygotowania.WymagaProsteBezMM));
                f_rodzaj2.Enabled = true;

                // These out variables are shared by the later loads of categories, definable
                // documents, product features, workstations and variants.
                string komunikat;
                ICechaTowaruERP[] cechy;
                Stanowisko[] stanowiska;
                NormaProdukcji[] normy;

                // Without a norm the first entry (no preparation) is chosen; otherwise the item
                // whose display text equals the label of the stored mode is selected, and if none
                // matches the selection stays as Items.Clear left it, with nothing chosen.
                if (!maNorme) rodzaje.SelectedIndex = 0;
                else
                {
                    foreach (object item in rodzaje.Items)
                    {
                        if (item.ToString() == ExRodzajPrzygotowania.GetNapis(norma.RodzajPrzygotowania))
                        {
                            rodzaje.SelectedItem = item;
                            break;
                        }
                    }
                }

                //automatyczne przydzielanie
                f_autoPrzydzielanie.Enabled = false;
                // Items here are Tuple2 pairs of label and enum value; matching below still
                // compares item.ToString() with the label of the stored value.
                ComboBox autoPrzydzielania = (ComboBox)f_autoPrzydzielanie.ValueControl;
                autoPrzydzielania.Items.Clear();
                autoPrzydzielania.Items.Add(new Tuple2<string, RodzajAutoPrzydzielania>(ExRodzajPrzygotowania.GetNapis(RodzajAutoPrzydzielania.Domyslnie), RodzajAutoPrzydzielania.Domyslnie));
                autoPrzydzielania.Items.Add(new Tuple2<string, RodzajAutoPrzydzielania>(ExRodzajPrzygotowania.GetNapis(RodzajAutoPrzydzielania.Automatyczne), RodzajAutoPrzydzielania.Automatyczne));
                autoPrzydzielania.Items.Add(new Tuple2<string, RodzajAutoPrzydzielania>(ExRodzajPrzygotowania.GetNapis(RodzajAutoPrzydzielania.Polautomatyczne), RodzajAutoPrzydzielania.Polautomatyczne));
                autoPrzydzielania.Items.Add(new Tuple2<string, RodzajAutoPrzydzielania>(ExRodzajPrzygotowania.GetNapis(RodzajAutoPrzydzielania.NiePrzydzialaj), RodzajAutoPrzydzielania.NiePrzydzialaj));
                f_autoPrzydzielanie.Enabled = true;
                if (!maNorme) autoPrzydzielania.SelectedIndex = 0;
                else
                {
                    foreach (object item in autoPrzydzielania.Items)
                    {
                        if (item.ToString() == ExRodzajPrzygotowania.GetNapis(norma.AutoPrzydzielanie))
                        {
                            autoPrzydzielania.SelectedItem = item;
                            break;
                        }
                    }
                }

                //tryb przydzielania
                f_rodzajPrzydzielania.Enabled = false;
                // All five allocation modes are always offered; the stored mode is found by
                // comparing display text, with the first entry as default.
                ComboBox tryby = (ComboBox)f_rodzajPrzydzielania.ValueControl;
                tryby.Items.Clear();
                tryby.Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.Domyslnie));
                tryby.Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.NaKoniec));
                tryby.Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.Rownomiernie));
                tryby.Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.WgObciazenia));
                tryby.Items.Add(ExRodzajPrzygotowania.GetNapis(TrybAutoPrzydzielania.WgPriorytetu));
                f_rodzajPrzydzielania.Enabled = true;
                if (!maNorme) tryby.SelectedIndex = 0;
                else
                {
                    foreach (object item in tryby.Items)
                    {
                        if (item.ToString() == ExRodzajPrzygotowania.GetNapis(norma.TrybPrzydzielania))
                        {
                            tryby.SelectedItem = item;
                            break;
                        }
                    }
                }

                //rejestracja faktow
                f_ZPc.Enabled = false;
                // Fact-registration options are fixed at five entries, with the default entry
                // picked when there is no norm.
                ComboBox rejestracje = (ComboBox)f_ZPc.ValueControl;
                rejestracje.Items.Clear();
                rejestracje.Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.Domyslna));
                rejestracje.Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.Brak));
                rejestracje.Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.Poswiadczenie));
                rejestracje.Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.BezOgraniczen));
                rejestracje.Items.Add(ExRodzajPrzygotowania.GetNapis(RejestracjaFaktow.BezOgraniczenPlusPoswiadczenieInneStanowiska));
                f_ZPc.Enabled = true;
                if (!maNorme) rejestracje.SelectedIndex = 0;
                else
                {
                    foreach (object item in rejestracje.Items)
                    {
                        if (item.ToString() == ExRodzajPrzygotowania.GetNapis(norma.RejestracjaFaktow))
                        {
                            rejestracje.SelectedItem = item;
                            break;
                        }
                    }
                }

                // Flags and texts default to false and empty strings without a norm.
                f_zwolniony2.Value = maNorme && norma.DomyslnieUwolniony;
                f_testowy2.Value = maNorme && norma.Testowy;
                f_stanMaszyny.Value = maNorme ? norma.StanMaszyny : "";
                f_dodatkoweUwagi.Text = maNorme ? norma.DodatkowyOpis : "";
                // Symbol, name and description come from the ERP product only when the form is not
                // editing a template.
                if (!szablon)
                {
                    f_symbol2.Value = komplet.Symbol;
                    f_nazwa2.Value = komplet.Nazwa;
                    f_opis2.Value = komplet.Opis;
                }

                //korygowanie skladnikow
                f_korygowanieSkladnikow.Enabled = false;
                // The three basic correction modes are always listed, and the two palette modes
                // only when their technologist settings are on. A stored palette mode whose
                // setting is off finds no matching item in the loop below.
                ComboBox korygowania = (ComboBox)f_korygowanieSkladnikow.ValueControl;
                korygowania.Items.Clear();
                korygowania.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajKorygowania.Brak));
                korygowania.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajKorygowania.TylkoSkladniki));
                korygowania.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajKorygowania.TylkoSkladnikiStale));
                if (Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa)
                    korygowania.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajKorygowania.ProdukcjaPaletami));
                if (Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv)
                    korygowania.Items.Add(ExRodzajPrzygotowania.GetNapis(RodzajKorygowania.ProdukcjaPaletamiAdv));
                f_korygowanieSkladnikow.Enabled = true;
                if (!maNorme) korygowania.SelectedIndex = 0;
                else
                {
                    foreach (object item in korygowania.Items)
                    {
                        if (item.ToString() == ExRodzajPrzygotowania.GetNapis(norma.KorygowanieSkladnikow))
                        {
                            korygowania.SelectedItem = item;
                            break;
                        }
                    }
                }

                //kategorie dokumentow
                ComboBox kategoriePW = (ComboBox)f_kategoriaPW.ValueControl;
                // Each of the three document lists starts with a default placeholder at index 0,
                // which stays selected unless a loaded category matches the norm.
                ComboBox kategorieRW = (ComboBox)f_kategoriaRW.ValueControl;
                ComboBox kategorieRWo = (ComboBox)f_kategoriaRWo.ValueControl;
                f_kategoriaPW.Enabled = false;
                f_kategoriaRW.Enabled = false;
                f_kategoriaRWo.Enabled = false;
                kategoriePW.Items.Clear();
                kategorieRW.Items.Clear();
                kategorieRWo.Items.Clear();
                kategoriePW.Items.Add("(domyślna)");
                kategorieRW.Items.Add("(domyślna)");
                kategorieRWo.Items.Add("(domyślna)");
                kategoriePW.SelectedIndex = 0;
                kategorieRW.SelectedIndex = 0;
                kategorieRWo.SelectedIndex = 0;
                // Categories are offered only under the categories licence. If the licence is
                // absent or the fetch returns false, only the placeholder remains and the lists
                // stay disabled.
                if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Kategorie])
                {
                    f_kategoriaPW.Visible = true;
                    f_kategoriaRW.Visible = true;
                    f_kategoriaRWo.Visible = true;
                    IKategoriaERP[] kategorie;
                    if (Program.BazaMagazyn.Kategorie.PobierzKategorie(out kategorie, out komunikat))
                    {
                        foreach (IKategoriaERP kategoria in kategorie)
                        {
                            kategoriePW.Items.Add(kategoria);
                            kategorieRW.Items.Add(kategoria);
                            kategorieRWo.Items.Add(kategoria);
                            if (maNorme)
                            {
                                // Count - 1 is the index of the category just appended, so a match
                                // selects it immediately; with no match, index 0 (default) stays
                                // selected.
                                if (kategoria.Id == norma.KategoriaDokPW) kategoriePW.SelectedIndex = kategoriePW.Items.Count - 1;
                                if (kategoria.Id == norma.KategoriaDokRW) kategorieRW.SelectedIndex = kategorieRW.Items.Count - 1;
                                if (kategoria.Id == norma.KategoriaDokRWo) kategorieRWo.SelectedIndex = kategorieRWo.Items.Count - 1;
                            }
                        }
                        f_kategoriaPW.Enabled = true;
                        f_kategoriaRW.Enabled = true;
                        f_kategoriaRWo.Enabled = true;
                    }
                }

                //dokumenty definiowalne
                ComboBox definiowalnePW = (ComboBox)f_definiowalnyPW.ValueControl;
                ComboBox definiowalneRW = (ComboBox)f_definiowalnyRW.ValueControl;
                ComboBox definiowalneRWo = (ComboBox)f_definiowalnyRWo.ValueControl;
                f_definiowalnyPW.Enabled = false;
                f_definiowalnyRW.Enabled = false;
                f_definiowalnyRWo.Enabled = false;
                definiowalnePW.Items.Clear();
                definiowalneRW.Items.Clear();
                definiowalneRWo.Items.Clear();
                definiowalnePW.Items.Add("(domyślny)");
                definiowalneRW.Items.Add("(domyślny)");
                definiowalneRWo.Items.Add("(domyślny)");
                definiowalnePW.SelectedIndex = 0;
                definiowalneRW.SelectedIndex = 0;
                definiowalneRWo.SelectedIndex = 0;
                // Definable documents are loaded only for the Navireo ERP and only with the
                // categories licence.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Kategorie])
                {
                    f_definiowalnyPW.Visible = true;
                    f_definiowalnyRW.Visible = true;
                    f_definiowalnyRWo.Visible = true;
                    IDokumentDefiniowalnyERP[] dokumenty;
                    if (Program.BazaMagazyn.DokumentyDefiniowalne.PobierzDokumentyDefiniowalne(out dokumenty, out komunikat))
                    {
                        foreach (IDokumentDefiniowalnyERP dokument in dokumenty)
                        {
                            // PW documents feed the PW list, and documents of type RW feed both
                            // the RW and the RWo lists.
                            if (dokument.TypDokumentuGT == TypDokumentuGT.PW) definiowalnePW.Items.Add(dokument);
                            if (dokument.TypDokumentuGT == TypDokumentuGT.RW) definiowalneRW.Items.Add(dokument);
                            if (dokument.TypDokumentuGT == TypDokumentuGT.RW) definiowalneRWo.Items.Add(dokument);
                            if (maNorme)
                            {
                                if (dokument.Id == norma.DokumentDefiniowalnyPW) definiowalnePW.SelectedIndex = definiowalnePW.Items.Count - 1;
                                if (dokument.Id == norma.DokumentDefiniowalnyRW) definiowalneRW.SelectedIndex = definiowalneRW.Items.Count - 1;
                                if (dokument.Id == norma.DokumentDefiniowalnyRWo) definiowalneRWo.SelectedIndex = definiowalneRWo.Items.Count - 1;
                            }
                        }
                        f_definiowalnyPW.Enabled = true;
                        f_definiowalnyRW.Enabled = true;
                        f_definiowalnyRWo.Enabled = true;
                    }
                }

                //usluga i karta pomiarowa
                if (maNorme)
                {
                    // The service is shown as "Symbol - Nazwa", or "(brak)" when the norm has
                    // none.
                    if (norma.Usluga == null) f_usluga.Value = "(brak)";
                    else f_usluga.Value = norma.Usluga.Symbol + " - " + norma.Usluga.Nazwa;
                    f_uslugaMnoznik.Value = norma.MnoznikUslugi;
                    // Without a measurement card the parameter is forced to 0 and locked; with a
                    // card the stored parameter is shown and left editable. PokazDaneKarty runs in
                    // both cases.
                    if (norma.KartaPomiarowa == null)
                    {
                        f_karta.Value = "(brak)";
                        f_kartaParametr1.Value = 0m;
                        f_kartaParametr1.ReadOnly = true;
                        PokazDaneKarty();
                    }
                    else
                    {
                        f_karta.Value = norma.KartaPomiarowa.Nazwa;
                        f_kartaParametr1.Value = norma.ParametrPomiaru.NaDecimal();
                        f_kartaParametr1.ReadOnly = false;
                        PokazDaneKarty();
                    }
                }
                else
                {
                    // With no norm the measurement field grid is cleared directly instead of
                    // calling PokazDaneKarty.
                    f_karta.Value = "(brak)";
                    f_kartaParametr1.Value = 0m;
                    f_kartaParametr1.ReadOnly = true;
                    f_polaPomiaru.Rows.Clear();
                }

                //rodzina wyrobu
                f_rodzinaWyrobu.Enabled = false;
                // Product features are listed sorted by their text after a "(brak)" entry at index
                // 0.
                Program.BazaMagazyn.CechyTowaru.PobierzCechyTowarow(out cechy, out komunikat);
                ComboBox rodziny = (ComboBox)f_rodzinaWyrobu.ValueControl;
                rodziny.Items.Clear();
                rodziny.Items.Add("(brak)");
                foreach (ICechaTowaruERP cecha in cechy.OrderBy(x => x.ToString()))
                    rodziny.Items.Add(cecha);
                f_rodzinaWyrobu.Enabled = true;
                // "(brak)" is kept when there is no norm, no family object, or a family id of 0;
                // otherwise the feature with the same Id is selected.
                if (!maNorme || norma.RodzinaWyrobu == null || norma.RodzinaWyrobu_Id == 0) rodziny.SelectedIndex = 0;
                else
                {
                    foreach (object item in rodziny.Items)
                    {
                        if (item is ICechaTowaruERP && ((ICechaTowaruERP)item).Id == norma.RodzinaWyrobu.Id)
                        {
                            rodziny.SelectedItem = item;
                            break;
                        }
                    }
                }
                // Defaults without a norm are 100 for the cost weight and 1 for the service
                // multiplier.
                if (!maNorme) f_wartoscWyrobu.Value = 100m;
                else f_wartoscWyrobu.Value = norma.WagaKosztu;
                if (!maNorme) f_uslugaMnoznik.Value = 1m;
                else f_uslugaMnoznik.Value = norma.MnoznikUslugi;

                //skladniki
                f_alternatywneSkladniki.Value = maNorme && norma.SkladnikiWlasne;
                // With own components the grid shows the norm's non-deleted components that have a
                // product. Column 0 holds the SkladnikNormy object itself, followed by type,
                // symbol, name, quantity and unit, and editing is enabled unless the form is in
                // preview mode.
                if (f_alternatywneSkladniki.Value)
                {
                    f_skladniki.Enabled = false;
                    f_skladniki.Rows.Clear();
                    foreach (SkladnikNormy skladnik in norma.SkladnikiNormy.Where(s => s.TowarGT != null && !s.DoUsuniecia))
                        f_skladniki.Rows.Add(new object[] { skladnik, skladnik.TowarGT.Rodzaj.ToString(), skladnik.TowarGT.Symbol, skladnik.TowarGT.Nazwa, skladnik.Ilosc, skladnik.TowarGT.Jm });
                    if (!tylko_podglad)
                    {
                        f_skladniki.Enabled = true;
                        f_addSkladnik.Enabled = true;
                        f_subSkladnik.Enabled = true;
                        f_rozbijKomplet.Enabled = true;
                        f_rozbijKomplety.Enabled = true;
                    }
                }
                else
                {
                    // When the norm uses the ERP bill and has no active components, the bill is
                    // copied into norma.SkladnikiNormy as new entries with Id 0. For example, an
                    // ERP quantity of 2 with PrzelicznikJm 1.5 becomes 3. Because this runs only
                    // while no active component exists, later refreshes do not add duplicates.
                    if (maNorme && norma.SkladnikiNormy.Count(s => !s.DoUsuniecia) == 0)
                    {
                        foreach (ISkladnikERP skladnikERP in BazaSubiektExt.Skladniki(norma.TowarGT, norma, norma.Buffor))
                        {
                            SkladnikNormy nowy = new SkladnikNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Norma = norma,
                                TowarGT = skladnikERP.SkladnikKompletu,
                                Ilosc = skladnikERP.Ilosc * norma.TowarGT.PrzelicznikJm,
                                Wariant = 0,
                                RodzajSkladnika = RodzajSkladnika.Zwykly,
                                Modyfikator = ""
                            };
                            norma.SkladnikiNormy.Add(nowy);
                        }
                    }
                    // In ERP-bill mode the grid is filled read-only, and all component edit
                    // buttons stay off.
                    f_skladniki.Enabled = false;
                    f_skladniki.Rows.Clear();
                    if (maNorme)
                    {
                        foreach (SkladnikNormy skladnik in norma.SkladnikiNormy.Where(s => s.TowarGT != null && !s.DoUsuniecia))
                            f_skladniki.Rows.Add(new object[] { skladnik, skladnik.TowarGT.Rodzaj.ToString(), skladnik.TowarGT.Symbol, skladnik.TowarGT.Nazwa, skladnik.Ilosc, skladnik.TowarGT.Jm });
                    }
                    f_addSkladnik.Enabled = false;
                    f_subSkladnik.Enabled = false;
                    f_rozbijKomplet.Enabled = false;
                    f_rozbijKomplety.Enabled = false;
                }

                //pakowania
                if (!maNorme || norma.KorygowanieSkladnikow != RodzajKorygowania.ProdukcjaPaletami && norma.KorygowanieSkladnikow != RodzajKorygowania.ProdukcjaPaletamiAdv)
                {
                    adGrupa1.Visible = false;
                    f_pakowania.Rows.Clear();
                    f_rodzinaWyrobu.Visible = false;
                    f_wartoscWyrobu.Visible = false;
                }
                else
                {
                    adGrupa1.Visible = true;
                    f_pakowania.Rows.Clear();
                    // A packaging row is listed when it has a product or a zero quantity; missing
                    // products are shown as "(brak)".
                    foreach (PakowanieWyrobu pakowanie in norma.PakowaniaWyrobu.Where(p => p.TowarGT != null || p.Ilosc == 0m))
                        f_pakowania.Rows.Add(new object[] { pakowanie, pakowanie.Aktywne, pakowanie.Domyslne, pakowanie.Nazwa, pakowanie.TowarGT == null ? "(brak)" : pakowanie.TowarGT.Symbol + " - " + pakowanie.TowarGT.Nazwa, pakowanie.Ilosc, pakowanie.Pojemnosc, pakowanie.Powierzchnia });
                    if (norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv)
                    {
                        f_rodzinaWyrobu.Visible = true;
                        f_wartoscWyrobu.Visible = true;
                    }
                    else
                    {
                        f_rodzinaWyrobu.Visible = false;
                        f_wartoscWyrobu.Visible = false;
                    }
                }
                // These buttons depend only on preview mode, not on the user's module.
                f_addPakowanie.Enabled = !tylko_podglad;
                f_edytujPakowanie.Enabled = !tylko_podglad;

                //koszty
                if (!maNorme)
                {
                    f_koszty2.Rows.Clear();
                }
                else
                {
                    f_koszty2.Rows.Clear();
                    // Cost rows combine type and group name, product symbol and name with "-" when
                    // there is no product, and the group unit followed by the product unit in
                    // brackets.
                    foreach (KosztNormy koszt in norma.KosztyNormy.Where(k => !k.DoUsuniecia))
                        f_koszty2.Rows.Add(new object[] { koszt, koszt.Nazwa, koszt.Rodzaj.ToString() + " | " + koszt.Grupa.Nazwa, (koszt.TowarGT == null ? "-" : koszt.TowarGT.Symbol) + " | " + (koszt.TowarGT == null ? "-" : koszt.TowarGT.Nazwa), koszt.Mnoznik, koszt.Grupa.Jm + " (" + (koszt.TowarGT == null ? "-" : koszt.TowarGT.Jm) + ")", koszt.Widocznosc.ToString() });
                }
                f_addKoszt.Enabled = !tylko_podglad;
                f_edytujKoszt.Enabled = !tylko_podglad;
                f_usunKoszt.Enabled = !tylko_podglad;
                f_addPowiazany.Enabled = !tylko_podglad;
                f_delPowiazane.Enabled = !tylko_podglad;
                f_addWyrob.Enabled = !tylko_podglad;
                f_delWyrob.Enabled = !tylko_podglad;

                //brygady
                f_domyslnaBrygada.Enabled = false;
                // The default-brigade list has a "(brak domyślnej)" entry at index 0, followed by
                // every workstation with the Brygadzista role sorted by text; the entry whose Id
                // equals DomyslnaBrygada_Id is selected.
                ComboBox brygady = (ComboBox)f_domyslnaBrygada.ValueControl;
                brygady.Items.Clear();
                brygady.Items.Add("(brak domyślnej)");
                brygady.SelectedIndex = 0;
                Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                foreach (Stanowisko brygada in stanowiska.Where(s => s.Rola == Rola.Brygadzista).OrderBy(x => x.ToString()))
                {
                    brygady.Items.Add(brygada);
                    if (maNorme && brygada.Id == norma.DomyslnaBrygada_Id)
                        brygady.SelectedIndex = brygady.Items.Count - 1;
                }
                f_domyslnaBrygada.Enabled = true;
                // "Narrow brigades" is ticked exactly when at least one brigade entry of the norm
                // is allowed.
                f_zawezBrygady.Value = maNorme && norma.Brygady.Count(b => b.Dozwolona) > 0;
                f_brygady.Enabled = false;
                f_brygady.Rows.Clear();
                if (maNorme)
                {
                    foreach (Stanowisko brygada in stanowiska.Where(s => s.Rola == Rola.Brygadzista).OrderBy(x => x.ToString()))
                    {
                        BrygadaNormy brygadaNormy = null;
                        // Each brigadier station gets one grid row. When the norm does not hold
                        // exactly one entry for that station, a new not-allowed BrygadaNormy with
                        // Id 0 is added to norma.Brygady and shown, so the grid always lists every
                        // brigadier.
                        if (norma.Brygady.Count(b => b.Stanowisko_Id == brygada.Id) == 1)
                            brygadaNormy = norma.Brygady.First(b => b.Stanowisko_Id == brygada.Id);
                        else
                        {
                            brygadaNormy = new BrygadaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Norma = norma,
                                Stanowisko = brygada,
                                Dozwolona = false
                            };
                            norma.Brygady.Add(brygadaNormy);
                        }
                        f_brygady.Rows.Add(new object[] { brygadaNormy, brygadaNormy.Stanowisko.ToString(), brygadaNormy.Dozwolona });
                    }
                }
                // The brigade grid is editable only if some brigade is allowed and preview is off;
                // the technologist block later recomputes this from the checkbox.
                f_brygady.Enabled = maNorme && norma.Brygady.Count(b => b.Dozwolona) > 0 && !tylko_podglad;

                //powiazane komplety i wyroby
                f_powiazane.Rows.Clear();
                f_powiazane2.Rows.Clear();
                if (maNorme)
                {
                    // Linked items are split by relation type: associated kits go to f_powiazane,
                    // and linked products go to f_powiazane2 with their value. That value is
                    // formatted to two decimals, with a literal space before the last three
                    // integer digits.
                    foreach (PowiazanyKompletNormy powiazany in norma.PowiazaneKomplety.Where(s => s.RodzajPowiazania == RodzajPowiazania.Skojarzony && s.TowarGT != null && !s.DoUsuniecia))
                        f_powiazane.Rows.Add(new object[] { powiazany, powiazany.TowarGT.Symbol, powiazany.TowarGT.Nazwa });
                    foreach (PowiazanyKompletNormy powiazany in norma.PowiazaneKomplety.Where(s => s.RodzajPowiazania == RodzajPowiazania.Wyrob && s.TowarGT != null && !s.DoUsuniecia))
                        f_powiazane2.Rows.Add(new object[] { powiazany, powiazany.TowarGT.Symbol, powiazany.TowarGT.Nazwa, string.Format("{0:# ##0.00}", powiazany.WartoscPowiazania) });
                }
                f_powiazane.Enabled = true;
                f_powiazane2.Enabled = true;

                f_akordowy2.Value = maNorme && norma.DomyslnieAkord;
                ((DevExpress.XtraEditors.CheckEdit)f_montazBezRW.ValueControl).Checked = maNorme && norma.BezRW;
                ((DevExpress.XtraEditors.CheckEdit)f_montazBezPW.ValueControl).Checked = maNorme && norma.BezPW;
                ((DevExpress.XtraEditors.CheckEdit)f_montazBezRWodrzutow.ValueControl).Checked = maNorme && norma.BezRWodpadow;
                f_aktywna2.Value = maNorme && norma.Aktywna;
                // The activate button follows the norm's presence only when deactivation is
                // enabled in settings. Deletion is offered when the setting allows it or the user
                // has the Szef role, and then only for a norm already saved (Id not 0).
                if (Ustawienia.Handler.ParametryTechnolog.OpcjaDeaktywacjiNormyProdukcji)
                    f_aktywacja.Enabled = maNorme;
                if (Ustawienia.Handler.ParametryTechnolog.OpcjaUsunieciaNormyProdukcji || Ustawienia.Handler.WybranyUżytkownik != null && Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef)
                    f_usunNorme.Enabled = maNorme && norma.Id != 0;
                f_aktywacja.Text = maNorme && norma.Aktywna ? "Zdezaktywuj" : "Aktywuj";

                //warianty
                ComboBox warianty = (ComboBox)f_wariant2.ValueControl;
                warianty.Items.Clear();
                NormaProdukcji.Wczytaj_WgIdTw(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, komplet.Id);
                int maxWariant = normy.Count() > 0 ? normy.Max(n => n.WariantNumer) : 0;
                for (int wariant = 1; wariant <= maxWariant; wariant++)
                    warianty.Items.Add(wariant);
                warianty.Items.Add((maxWariant + 1).ToString() + " (nowy)");
                if (maNorme)
                {
                    warianty.SelectedIndex = norma.WariantNumer - 1;
                    f_nazwaWariantu.Value = norma.WariantNazwa;
                }
                else
                {
                    // Without a norm the first entry is selected and the variant name defaults to
                    // "Podstawowy".
                    warianty.SelectedIndex = 0;
                    f_nazwaWariantu.Value = "Podstawowy";
                }

                //wzory wydrukow
                if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP != 0)
                {
                    f_wzorWP.Visible = true;
                    ComboBox wzoryWP = (ComboBox)f_wzorWP.ValueControl;
                    if (!maNorme || norma.WzorWydruku == null) wzoryWP.SelectedIndex = 0;
                    else
                    {
                        foreach (object item in wzoryWP.Items)
                        {
                            var wzor = (Tuple2<string, WzorWydruku>)item;
                            if (wzor.Item2 != null && wzor.Item2.Id == norma.WzorWydruku.Id)
                            {
                                wzoryWP.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    ComboBox wzoryPalet = (ComboBox)f_wzorPalety.ValueControl;
                    // The pallet template is shown only for the palette correction modes;
                    // otherwise it is hidden and reset to index 0.
                    if (maNorme && (norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
                    {
                        f_wzorPalety.Visible = true;
                        if (norma.WzorWydrukuPalet == null) wzoryPalet.SelectedIndex = 0;
                        else
                        {
                            foreach (object item in wzoryPalet.Items)
                            {
                                var wzor = (Tuple2<string, WzorWydruku>)item;
                                if (wzor.Item2 != null && wzor.Item2.Id == norma.WzorWydrukuPalet.Id)
                                {
                                    wzoryPalet.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        f_wzorPalety.Visible = false;
                        wzoryPalet.SelectedIndex = 0;
                    }
                }

                //edycja dla technologa
                if (Ustawienia.Handler.WybranyUżytkownik != null && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog) && maNorme)
                {
                    f_czasSzykowanie.Enabled = true;
                    f_czasSprzatanie.Enabled = true;
                    f_rodzaj2.ReadOnly = false;
                    f_rodzajPrzydzielania.ReadOnly = false;
                    f_wzorWP.ReadOnly = false;
                    f_wzorPalety.ReadOnly = false;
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
                    f_addWyrob.Enabled = !tylko_podglad;
                    f_delWyrob.Enabled = !tylko_podglad;
                    f_domyslnaBrygada.ReadOnly = false;
                    f_zawezBrygady.ReadOnly = false;
                    f_brygady.Enabled = f_zawezBrygady.Value && !tylko_podglad;
                    f_akordowy2.ReadOnly = false;
                    f_montazBezRW.Enabled = true;
                    f_montazBezPW.Enabled = true;
                    f_montazBezRWodrzutow.Enabled = true;
                    // Variant number and name stay locked unless variants on norms are enabled in
                    // the technologist settings.
                    if (Ustawienia.Handler.ParametryTechnolog.WariantyNaNormachProducji)
                    {
                        f_wariant2.ReadOnly = false;
                        f_nazwaWariantu.ReadOnly = false;
                    }
                    NormaProdukcji[] szablony;
                    // The load-template button appears only outside template editing, with
                    // templates enabled in settings, a successful load and at least one template.
                    if (!szablon && Ustawienia.Handler.ParametryTechnolog.SzablonyNorm
                        && NormaProdukcji.Wczytaj_WszystkieSzblony(out szablony, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        && szablony.Length != 0)
                        f_wczytajSzablon.Visible = true;
                    else
                        f_wczytajSzablon.Visible = false;
                    // The measurement parameter is unlocked only when the norm has a card,
                    // matching the rule used when the card was displayed.
                    if (norma.KartaPomiarowa != null) f_kartaParametr1.ReadOnly = false;
                    f_polaPomiaru.Enabled = true;
                }
                else f_wczytajSzablon.Visible = false;

                //pliki
                if (!maNorme)
                {
                    f_pliki.Enabled = false;
                    f_pliki.PlikMgr = null;
                }
                else
                {
                    f_pliki.PlikMgr = norma.PlikiMgr;
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.BibliotekaPlikow]) f_pliki.Enabled = true;
                }
            }
            #endregion
            #region [+] uaktualnij listę
            PozycjaNormy pozycja;
            //zapisz aktualnie zaznaczona, aby zaznaczyc ja ponownie
            pozycja = null;
            // The selected operation is remembered before the grid is rebuilt, so the same object
            // can be selected again afterwards; comparison below is by reference.
            if (f_pozycje.SelectedRows.Count > 0)
                pozycja = (PozycjaNormy)(f_pozycje.SelectedRows[0].Cells[0].Value);
            //jezeli norma glowna, pozbadz sie listy
            if (glowny) this.f_pozycje.Rows.Clear();

            if (TwId_na_Norma.ContainsKey(komplet.Id) && TwId_na_Norma[komplet.Id] != null)
            {
                foreach (var p in TwId_na_Norma[komplet.Id].PozycjeNormy.Where(x => !x.DoUsuniecia).OrderBy(o => o.Numer))
                {
                    // The symbol is shown only on operation number 1, and Czas is taken as minutes
                    // and rounded to whole seconds. For example, 1.5 gives 90 seconds, shown as
                    // 00:01:30.
                    f_pozycje.Rows.Add(new object[] { p, p.Numer == 1 ? p.Symbol : "", p.Numer, p.Opis, new TimeSpan(0, 0, (int)Math.Round(p.Czas * 60, 0)) });
                    if (!glowny)
                    {
                        // Operations of component kits are greyed and read-only to separate them
                        // from the main norm's own operations.
                        f_pozycje.Rows[f_pozycje.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Gray;
                        f_pozycje.Rows[f_pozycje.Rows.Count - 1].ReadOnly = true;
                    }
                    // Without a logged-in user, or without the Technolog module, every row is
                    // read-only.
                    if (Ustawienia.Handler.WybranyUżytkownik is null || !Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
                    {
                        f_pozycje.Rows[f_pozycje.Rows.Count - 1].ReadOnly = true;
                    }
                    if (pozycja == p && !zaznacz_dodany) f_pozycje.Rows[f_pozycje.Rows.Count - 1].Selected = true;
                }
                // A component kit's preparation and cleanup times (in minutes) appear as extra
                // grey rows with no PozycjaNormy object in column 0 and "-" as the number.
                if (!glowny)
                {
                    if (TwId_na_Norma[komplet.Id].CzasSzykowania > 0)
                    {
                        f_pozycje.Rows.Add(new object[] { null, "", "-", "Czas szykowania", new TimeSpan(0, TwId_na_Norma[komplet.Id].CzasSzykowania, 0) });
                        f_pozycje.Rows[f_pozycje.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Gray;
                        f_pozycje.Rows[f_pozycje.Rows.Count - 1].ReadOnly = true;
                    }
                    if (TwId_na_Norma[komplet.Id].CzasSprzatania > 0)
                    {
                        f_pozycje.Rows.Add(new object[] { null, "", "-", "Czas sprzątania", new TimeSpan(0, TwId_na_Norma[komplet.Id].CzasSprzatania, 0) });
                        f_pozycje.Rows[f_pozycje.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Gray;
                        f_pozycje.Rows[f_pozycje.Rows.Count - 1].ReadOnly = true;
                    }
                }
            }
            // After an add, the description cell of the last row is selected. This runs before the
            // nested calls append component rows, so in the main call it lands on the main norm's
            // last operation.
            if (zaznacz_dodany && f_pozycje.Rows.Count > 0)
            {
                f_pozycje.Rows[f_pozycje.Rows.Count - 1].Cells[3].Selected = true;
                f_pozycje.Focus();
            }
            #endregion
            #region [+] sog - uaktualnij pozycje norm skaldników kompletów
            // Recursion runs only for a product with a norm whose ERP bill contains at least one
            // kit.
            if (TwId_na_Norma.ContainsKey(komplet.Id) && TwId_na_Norma[komplet.Id] != null)
            {
                if (BazaSubiektExt.Skladniki(komplet, TwId_na_Norma[komplet.Id],
                                             TwId_na_Norma[komplet.Id] == null ? null : TwId_na_Norma[komplet.Id].Buffor)
                                  .Where(s => s.SkladnikKompletu != null && s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet).Count() > 0)
                {
                    // The main call always descends into component kits, while nested calls
                    // descend further only while wykrytoPetle is false. A kit listed as its own
                    // component is filtered out before recursing.
                    if (glowny || !wykrytoPetle)
                    {
                        foreach (var tw in BazaSubiektExt.Skladniki(komplet, TwId_na_Norma[komplet.Id],
                                                                    TwId_na_Norma[komplet.Id] == null ? null : TwId_na_Norma[komplet.Id].Buffor)
                                              .Where(s => s.SkladnikKompletu != null
                                                   && s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet
                                                   && s.SkladnikKompletu_Id != s.Komplet_Id)
                                              .Select(s => s.SkladnikKompletu))
                            OdswiezPozycjeNormy(tw, false);
                    }
                }
            }
            #endregion
            #region [+] odem - suma i czas
            // The summary refresh runs at the end of every call, including each nested call for a
            // component kit.
            OdswiezSume();
            #endregion
            #region [+] odczytaj
            // Preview mode is applied last so it overrides the earlier enabling of the activate,
            // delete and template buttons.
            if (tylko_podglad)
            {
                f_aktywacja.Enabled = false;
                f_usunNorme.Enabled = false;
                f_wczytajSzablon.Enabled = false;
            }
            #endregion
        }
    }
}
