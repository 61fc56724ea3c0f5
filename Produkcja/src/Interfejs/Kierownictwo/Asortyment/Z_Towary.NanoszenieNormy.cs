/*
 * Applies a chosen production-norm template to the kits selected in the grid, creating one new
 * current norm per kit. The handler first checks the whole selection: every row must be a kit with
 * no current norm, otherwise it warns and stops before anything is written. It then lists all
 * templates by name and lets the user pick one. For each kit it builds a norm from fixed defaults,
 * lays the template over it, repairs empty or invalid positions and saves it. The grid is reloaded
 * after success, after a save failure or after an exception. Dispose releases the designer
 * components.
 */
using adKontrolki;
using adKontrolki.Okna;
using tordeTo.Encje;

using adBazaProdukcja;
using adBazaProdukcja.Encje;



using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Registrator;

using DevExpress.Utils;
using DevExpress.XtraPrinting;

using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using File = System.IO.File;


using adKontrolkiADVv2;
namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class Z_Towary : UserControl
    {

        /// <summary>
        /// Handles the apply-template command for the current grid selection; nothing happens when
        /// no rows are selected.
        /// </summary>
        private void f_naniesNorme_Click(object sender, EventArgs e)
        {
            try
            {
                ITowarERP[] towary = adGridScheme1.WybraneWiersze<ITowarERP>();
                if (towary != null && towary.Count() > 0)
                {
                    // Validation runs over the whole selection before any dialog or save, so a
                    // single bad row aborts the operation with no changes.
                    foreach (ITowarERP towar in towary)
                    {
                        // Only kits may receive a norm; the first non-kit stops the loop with a
                        // warning.
                        if (towar.Rodzaj != RodzajTowaruERP.Komplet)
                        {
                            MessageBox.Show("Normę można nanieść tylko na komplety", "Nanieś szablon Normy produkcji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        NormaProdukcji[] normyW;
                        // A kit counts as already having a norm only when the lookup succeeds and
                        // returns at least one norm; a failed lookup lets the kit through.
                        if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out normyW, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, towar.Id, true) && normyW != null && normyW.Any())
                        {
                            MessageBox.Show("Komplet: " + towar.Symbol + "-" + towar.Nazwa + " - posiada już Normę produkcji.", "Nanieś szablon Normy produkcji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // All templates are loaded once and sorted by name for the picker below.
                    NormaProdukcji.Wczytaj_WszystkieSzblony(out NormaProdukcji[] normySz,  Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    using (adInputListBox<NormaProdukcji> nowy = new adInputListBox<NormaProdukcji>())
                    {
                        // The operation continues only when the user confirms with a template
                        // chosen; cancelling leaves the data untouched.
                        if (nowy.ShowDialog("Zastosuj szablon Normy produklcji", "Wybierz Szablon:", normySz.OrderBy(x => x.Nazwa).ToArray(), "(wybierz)", null) == DialogResult.OK && nowy.ResultValue != null)
                        {
                            NormaProdukcji norma = null;
                            // The picked list item is loaded again by its Id, and that loaded copy
                            // is the template used for every kit.
                            NormaProdukcji.Wczytaj(out norma, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, nowy.ResultValue.Id, false);

                            foreach (ITowarERP towar in towary)
                            {
                                // Each kit gets its own new norm object with Id 0, tied to the
                                // kit's Id, symbol and name, and to the selected user and current
                                // time. Lists start empty, numeric settings start at 0 or 1 and
                                // WagaKosztu at 100, so any field the template does not set keeps
                                // these values.
                                NormaProdukcji normaNowa = new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    Id_Tw = towar.Id,
                                    Aktualna = true,
                                    DataUtworzenia = Ustawienia.Handler.CzasNow,
                                    DataDeaktywacji = Ustawienia.Handler.CzasNow,
                                    PozycjeNormy = new List<PozycjaNormy>(),
                                    SkladnikiNormy = new List<SkladnikNormy>(),
                                    KosztyNormy = new List<KosztNormy>(),
                                    PakowaniaWyrobu = new List<PakowanieWyrobu>(),
                                    PowiazaneKomplety = new List<PowiazanyKompletNormy>(),
                                    Użytkownik = Ustawienia.Handler.WybranyUżytkownik,
                                    Symbol = towar.Symbol,
                                    Nazwa = towar.Nazwa,
                                    Aktywna = true,

                                    CzasSprzatania = 0,
                                    CzasSzykowania = 0,

                                    WariantNazwa = "Podstawowy",
                                    WariantNumer = 1,

                                    RodzajPrzygotowania = RodzajPrzygotowania.Wymaga,

                                    BezRW = false,
                                    BezPW = false,
                                    BezRWodpadow = false,

                                    AutoPrzydzielanie = RodzajAutoPrzydzielania.WgStanowiska,

                                    TrybPrzydzielania = TrybAutoPrzydzielania.NaKoniec,

                                    WzorWydruku = null,
                                    WzorWydrukuPalet = null,

                                    KategoriaDokPW = 0,
                                    KategoriaDokRW = 0,
                                    KategoriaDokRWo = 0,

                                    DokumentDefiniowalnyPW = 0,
                                    DokumentDefiniowalnyRW = 0,
                                    DokumentDefiniowalnyRWo = 0,

                                    RejestracjaFaktow = RejestracjaFaktow.Brak,

                                    WagaKosztu = 100,

                                    RodzinaWyrobu = null,

                                    Usluga = null,
                                    MnoznikUslugi = 1,

                                    IloscEtykiet = 1,

                                    TrybFaktow = TrybFaktow.DoZlecenCyklicznych,
                                    TrybPomiarow = TrybPomiarow.BRAK,
                                    KartaPomiarowa = null,
                                    ParametrPomiaru = "",
                                    MagazynPW_Id = 0,

                                    KorygowanieSkladnikowEx = RodzajKorygowaniaEx.NONE,
                                    Brygady = new List<BrygadaNormy>(),
                                    DodatkowyOpis = "",
                                    DomyslnaBrygada = null,
                                    DomyslnieAkord = false,
                                    DomyslnieUwolniony = false,
                                    KorygowanieSkladnikow = RodzajKorygowania.Brak,

                                    PolaDoPomiaru = new List<PolePomiaru>(),
                                    SkladnikiWlasne = false,
                                    StanMaszyny = "",
                                    Testowy = false,

                                    TowarGT = towar,

                                    Zmiany = true,

                                };
                                // The template is applied after the defaults, so the checks below
                                // see the combined result.
                                F_NormaProdukcji.NaniesSzablon(normaNowa, norma);

                                // A norm with no positions gets one default work position. Because
                                // the list is empty, the count of entries not marked for deletion
                                // is 0 and Numer becomes 0 + 1 = 1.
                                if (normaNowa.PozycjeNormy.Count == 0)
                                {
                                    normaNowa.PozycjeNormy.Add(new PozycjaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                    {
                                        Id = 0,
                                        Id_Tw = towar.Id,
                                        Numer = normaNowa.PozycjeNormy.Where(x => x.DoUsuniecia == false).Count() + 1,
                                        Czas = 1,
                                        Opis = "Praca",
                                        Symbol = towar.Symbol
                                    });
                                }
                                else
                                {
                                    // Template positions are repaired in place: a time of zero or
                                    // below becomes 1, and a blank description becomes "Praca".
                                    foreach (PozycjaNormy p in normaNowa.PozycjeNormy)
                                    {
                                        if (p.Czas <= 0) p.Czas = 1;
                                        if (p.Opis.Trim() == "") p.Opis = "Praca";
                                    }
                                }
                                // The template may have replaced the default variant name with a
                                // blank one, so the default name is put back.
                                if(normaNowa.WariantNazwa.Trim() == "")
                                     normaNowa.WariantNazwa = "Podstawowy";

                                // Kits are saved one at a time. On a failure the loop stops, norms
                                // already saved for earlier kits stay in the database, and later
                                // kits are skipped.
                                if (!Program.BazaProdukcji.ZapiszNorme(normaNowa, Ustawienia.Handler.WybranyUżytkownik))
                                {
                                    MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // The grid is reloaded so it shows the kits that were saved
                                    // before the failure.
                                    adGridScheme1_ZaladujListe(null, null);

                                    return;
                                }
                            }
                            // This message is shown only after every selected kit has been saved.
                            MessageBox.Show("Szablony zostały naniesione", "Nanieś szablon Normy produkcji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            adGridScheme1_ZaladujListe(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the operation and shows its message; norms saved before it
                // stay saved, and the grid is reloaded to show them.
                MessageBox.Show(ex.Message, "Nanieś szablon Normy produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                adGridScheme1_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, when the
        /// container exists, then always lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
