/*
 * Imports production norms from an Excel workbook the user picks. Each row gives a product symbol
 * and a kind (SMD, DIL or KPL), and every row is checked against the ERP warehouse database before
 * any norm is built. For each accepted product, its active variants and their component lists are
 * read from the Mozart database tables. One NormaProdukcji is assembled per variant, with a single
 * brigade, one work position and the components, and it is saved unless the product already has a
 * norm with the same variant number. Problems found in the Mozart data are gathered as text lines
 * and written to the application log at the end, while several other failures end the method early
 * without writing that log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using adWspolne;

using zenmeLor;
using tordeTo.Encje;
using adBazaProdukcja.Encje;

using Col = Produkcja.Interfejs.Kierownictwo.NormyProdukcji.Col;

namespace Produkcja.IndywidualneRozwiazania.Brirazo
{
    //Interfejs Indywidualnych Rozwiązań
    public static class RI
    {
        /// <summary>
        /// Takes no input and returns nothing, so the outcome shows only in saved norms, the log
        /// entry and the final message box. Any rejected spreadsheet row ends the method before any
        /// norm is written, because the Excel pass finishes before the database phase begins.
        /// </summary>
        public static void ImportujNormy()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                ofd.Filter = "xlsx files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                // FilterIndex is one-based, so 2 preselects the "All files" entry rather than the
                // xlsx filter.
                ofd.FilterIndex = 2;
                // RestoreDirectory makes the dialog put back the process's current directory after
                // it closes.
                ofd.RestoreDirectory = true;

                // Cancelling the dialog leaves the method with no work done and no message.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The COM references are declared outside the try so the finally block can
                    // close the workbook and quit Excel however the read loop ends.
                    Microsoft.Office.Interop.Excel.Application xla = null;
                    Microsoft.Office.Interop.Excel.Workbooks wbs = null;
                    Microsoft.Office.Interop.Excel.Workbook wb = null;
                    Microsoft.Office.Interop.Excel.Worksheet ws = null;

                    bool dane = true;
                    int it = 0;

                    // Holds, for each accepted row, the symbol as read, the trimmed kind and the
                    // ERP product; it is the only data carried from the Excel pass into the
                    // database phase.
                    List<Tuple<string, string, ITowarERP>> towary = new List<Tuple<string, string, ITowarERP>>();
                    string msg;

                    try
                    {
                        xla = new Microsoft.Office.Interop.Excel.Application();
                        wbs = xla.Workbooks;
                        wb = wbs.Open(ofd.FileName);
                        // Worksheets is one-based in Excel interop, so index 1 is the first sheet
                        // of the workbook.
                        ws = wb.Worksheets[1];

                        Microsoft.Office.Interop.Excel.Range range = ws.UsedRange;

                        // Starts at row 2 of the used range, so its first row is not imported.
                        int i = 2;
                        // Reading stops at the first row whose column A cell is empty or only
                        // whitespace, and rows after such a gap are ignored.
                        while (range[i, Col.A] != null && range[i, Col.A].Value2 != null && range[i, Col.A].Value2.ToString().Trim().Length > 0)
                        {
                            it++;
                            string symbol = "";
                            string rodzaj = "";
                            try
                            {
                                // The symbol is used untrimmed, so trailing spaces in the cell
                                // become part of the lookup key.
                                symbol = range[i, Col.A] == null ? "" : range[i, Col.A].Value2.ToString();
                            }
                            catch
                            {
                                dane = false;
                            }
                            try
                            {
                                // An empty D cell has a null Value2, so ToString throws and the
                                // catch leaves rodzaj as "". The kind check below then ends the
                                // method: a row with a symbol in A and nothing in D stops the
                                // whole import at that row.
                                rodzaj = range[i, Col.D] == null ? "" : range[i, Col.D].Value2.ToString().Trim();
                            }
                            catch
                            {
                                dane = false;
                            }

                            ITowarERP towar;
                            // The symbol must resolve to a product in the ERP warehouse database;
                            // a failed lookup or a null product ends the method.
                            if (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out towar, out msg, symbol) == false || towar == null)
                            {
                                dane = false;
                                // Returning here still runs the finally block below, so the
                                // workbook is closed even when the import is abandoned.
                                return;
                            }

                            // The row is added before the kind and product-type checks, but any
                            // later failure returns from the method, so the list is only used when
                            // every row passes.
                            towary.Add(new Tuple<string, string, ITowarERP>(symbol, rodzaj, towar));

                            // Only these three kinds map to brigades further down; any other
                            // value, including "" from a failed read, ends the method.
                            if (rodzaj != "SMD" &&
                                rodzaj != "DIL" &&
                                rodzaj != "KPL")
                                return;

                            // Each imported product must be of the service type
                            // (RodzajTowaruERP.Usluga) in the ERP database.
                            if (towar.Rodzaj != RodzajTowaruERP.Usluga)
                            {
                                return;
                            }

                            i++;
                        }
                    }
                    catch
                    {
                        // Any unexpected error while opening or reading the workbook ends the
                        // method with no message, after the finally block runs.
                        return;
                    }
                    finally
                    {
                        // The workbook is closed without saving changes, and Quit sits in the same
                        // try, so a failing Close also skips Quit.
                        if (wb != null)
                        {
                            try
                            {
                                ((Microsoft.Office.Interop.Excel._Workbook)wb).Close(false);
                                xla.Quit();
                            }
                            catch
                            {

                            }
                        }
                    }

                    Stanowisko[] brygady;

                    // Loads all positions so the brigade-leader positions can be found by name.
                    Stanowisko.Wczytaj_Wszystkie(out brygady, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);

                    // SingleOrDefault yields null when no such position exists and throws when
                    // more than one brigade-leader position has the same name.
                    Stanowisko brygadaSMD = brygady.SingleOrDefault(x => x.Rola == Rola.Brygadzista && x.Nazwa == "SMD");
                    Stanowisko brygadaDIL = brygady.SingleOrDefault(x => x.Rola == Rola.Brygadzista && x.Nazwa == "DIL");
                    Stanowisko brygadaKPL = brygady.SingleOrDefault(x => x.Rola == Rola.Brygadzista && x.Nazwa == "KPL");

                    // Gathers one line per discrepancy found in the Mozart data; it reaches the
                    // log only if the loop finishes without returning.
                    string rozjazdy = "";

                    foreach(Tuple<string, string, ITowarERP> t in towary)
                    {
                        Stanowisko brygada = null;
                        // Item2 holds the trimmed kind, which the Excel pass has already limited
                        // to SMD, DIL or KPL.
                        if (t.Item2 == "SMD")
                            brygada = brygadaSMD;
                        if (t.Item2 == "DIL")
                            brygada = brygadaDIL;
                        if (t.Item2 == "KPL")
                            brygada = brygadaKPL;

                        // A kind whose brigade position is missing ends the method, so products
                        // handled before it keep their saved norms while the log is not written.
                        if (brygada == null)
                            return;


                        try
                        {
                            // The product must appear exactly once in the Mozart product view;
                            // zero or several rows log a discrepancy and skip the product.
                            using (DataTable dt = Program.BazaProdukcji.Baza.Zapytanie(@"SELECT * FROM [MozBrirazo2016].[dbo].[xpoTowView] WHERE Kod = @kod",
                                new SqlParameter("@kod", t.Item3.Symbol)))
                            {
                                if (dt == null || dt.Rows.Count != 1)
                                {
                                    rozjazdy += "Brak kartoteki towarowej w bazie Mozart " + t.Item3.Symbol + " " + Environment.NewLine;
                                    continue;
                                }
                            }
                        }
                        catch(Exception exc)
                        {
                            rozjazdy += "Błąd kartoteki towarowej w bazie Mozart " + t.Item3.Symbol + " " + exc.Message + " " + Environment.NewLine;
                            continue;
                        }


                        // Collects the OID and name of each active variant in OID order, and this
                        // order decides the variant numbers assigned below.
                        List<Tuple<int, string>> warianty = new List<Tuple<int, string>>();
                        try
                        {
                            // The subquery matches the product by code again, which relies on the
                            // single-row check above.
                            using (DataTable dt = Program.BazaProdukcji.Baza.Zapytanie(@"SELECT * 
                                FROM [MozBrirazo2016].[dbo].[xpoWarianty]
                                WHERE Produkt = 
                                (
                                SELECT LocalId
                                FROM [MozBrirazo2016].[dbo].[xpoTowView]
                                WHERE Kod = @kod
                            ) AND AktywnyWariant = 1 ORDER BY OID",
                                new SqlParameter("@kod", t.Item3.Symbol)))
                            {
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        int oid = dr["OID"].NaInt();
                                        string nazwa = dr["Nazwa"].NaString();

                                        warianty.Add(new Tuple<int, string>(oid, nazwa));
                                    }
                                }
                                else
                                {
                                    // With no active variants, no norms are created for this
                                    // product.
                                    rozjazdy += "Brak wariantów w bazie Mozart " + t.Item3.Symbol + " " + Environment.NewLine;
                                    continue;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            rozjazdy += "Błąd wariantów w bazie Mozart " + t.Item3.Symbol + " " + exc.Message + " " + Environment.NewLine;
                            continue;
                        }


                        // Counts only variants whose component query returned rows, so the
                        // numbering has no gaps: if the first of three variants has no components,
                        // the other two get numbers 1 and 2.
                        int wariantNo = 0;
                        foreach (Tuple<int, string> w in warianty)
                        {
                            List<Tuple<string, decimal, ITowarERP>> skladniki = new List<Tuple<string, decimal, ITowarERP>>();
                            try
                            {
                                // Selects component rows joined to the product view for their
                                // codes, ordered by variant and Kolejnosc; the variant OID is
                                // passed as @wariant alongside the product code.
                                using (DataTable dt = Program.BazaProdukcji.Baza.Zapytanie(@"SELECT *
                                    FROM [MozBrirazo2016].[dbo].[xpoSkladniki] SK
                                    LEFT OUTER JOIN [MozBrirazo2016].[dbo].[xpoTowView] TW ON TW.LocalId = SK.Skladnik
                                    WHERE ParentWariant IN
                                    (
                                    SELECT OID 
                                    FROM [MozBrirazo2016].[dbo].[xpoWarianty]
                                    WHERE Produkt = 
                                    (
                                    SELECT LocalId
                                    FROM [MozBrirazo2016].[dbo].[xpoTowView]
                                    WHERE Kod = @kod AND ParentWariant = @wariant
                                    ) AND AktywnyWariant = 1
                                    ) ORDER BY ParentWariant, Kolejnosc",
                                    new SqlParameter("@kod", t.Item3.Symbol),
                                    new SqlParameter("@wariant", w.Item1)))
                                {
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        ITowarERP TowarERP;
                                        foreach (DataRow dr in dt.Rows)
                                        {
                                            // A component is kept only if its code resolves to an
                                            // ERP product and its quantity is positive. Rejected
                                            // components are logged and left out, but the
                                            // variant's norm is still created, with an empty
                                            // component list if every row is rejected.
                                            if (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out TowarERP, out msg, dr["Kod"].NaString()) == false)
                                            {
                                                rozjazdy += "Brak składnika " + dr["Kod"].NaString() + " wariantu " + w.Item2 + " w bazie Mozart " + t.Item3.Symbol + " " + Environment.NewLine;
                                            }
                                            else if(dr["ilosc"].NaDecimal() <= 0)
                                            {
                                                rozjazdy += "Składnik " + dr["Kod"].NaString() + " wariantu " + w.Item2 + " z ilością 0 w bazie Mozart " + t.Item3.Symbol + " " + Environment.NewLine;
                                            }
                                            else
                                                skladniki.Add(new Tuple<string, decimal, ITowarERP>(dr["Kod"].NaString(), dr["ilosc"].NaDecimal(), TowarERP));
                                        }
                                    }
                                    else
                                    {
                                        // An empty result skips this variant before wariantNo is
                                        // incremented.
                                        rozjazdy += "Brak składników wariantu " + w.Item2 + " w bazie Mozart " + t.Item3.Symbol + " " + Environment.NewLine;
                                        continue;
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                rozjazdy += "Błąd wariantu " + w.Item2 + " w bazie Mozart " + t.Item3.Symbol + " " + exc.Message + " " + Environment.NewLine;
                                continue;
                            }

                            // The first variant to reach this point gets number 1.
                            wariantNo++;
                            // Builds a new norm (Id 0) for the product itself, with its name and
                            // symbol taken from the ERP product and the chosen brigade as default.
                            // The collections start empty and are filled in the next steps, and
                            // the user selected in the settings is assigned to Użytkownik.
                            NormaProdukcji np = new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Buffor = null,
                                Aktualna = true,
                                Aktywna = true,
                                DataDeaktywacji = DateTime.Now,
                                DataUtworzenia = DateTime.Now,
                                DomyslnieAkord = true,
                                DomyslnieUwolniony = false,
                                Testowy = false,
                                Zmiany = true,
                                Użytkownik = Ustawienia.Handler.WybranyUżytkownik,
                                RodzajPrzygotowania = RodzajPrzygotowania.Wymaga,
                                PowiazaneKomplety = new List<PowiazanyKompletNormy>(),
                                KosztyNormy = new List<KosztNormy>(),
                                PakowaniaWyrobu = new List<PakowanieWyrobu>(),
                                BezRW = false,
                                BezPW = false,
                                BezRWodpadow = false,
                                AutoPrzydzielanie = RodzajAutoPrzydzielania.NiePrzydzialaj,
                                TrybPrzydzielania = TrybAutoPrzydzielania.Plan,
                                WzorWydruku = null,
                                WzorWydrukuPalet = null,
                                RejestracjaFaktow = RejestracjaFaktow.Brak,
                                WagaKosztu = 100M,
                                RodzinaWyrobu = null,
                                KorygowanieSkladnikow = RodzajKorygowania.Brak,
                                Id_Tw = t.Item3.Id,
                                TowarGT = t.Item3,
                                DomyslnaBrygada = brygada,
                                Nazwa = t.Item3.Nazwa,
                                Symbol = t.Item3.Symbol,
                                CzasSprzatania = 0,
                                CzasSzykowania = 0,
                                StanMaszyny = "",
                                DodatkowyOpis = "",
                                KategoriaDokPW = 0,
                                KategoriaDokRW = 0,
                                KategoriaDokRWo = 0,
                                DokumentDefiniowalnyPW = 0,
                                DokumentDefiniowalnyRW = 0,
                                DokumentDefiniowalnyRWo = 0,
                                Usluga = null,
                                MnoznikUslugi = 1M,
                                IloscEtykiet = 1,
                                WariantNazwa = w.Item2,
                                WariantNumer = wariantNo,
                                SkladnikiWlasne = true,
                                Brygady = new List<BrygadaNormy>(),
                                PozycjeNormy = new List<PozycjaNormy>(),
                                SkladnikiNormy = new List<SkladnikNormy>(),
                                PolaDoPomiaru = new List<PolePomiaru>(),
                                TrybFaktow = TrybFaktow.DoZlecenCyklicznych,
                                TrybPomiarow = TrybPomiarow.BRAK,
                                KartaPomiarowa = null,
                                ParametrPomiaru = "",
                                MagazynPW_Id = 0,
                                KorygowanieSkladnikowEx = RodzajKorygowaniaEx.NONE
                            };

                            // Permits exactly one brigade on the norm, the one chosen by the row's
                            // kind.
                            np.Brygady.Add(new BrygadaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Buffor = null,
                                Dozwolona = true,
                                Norma = np,
                                Stanowisko = brygada
                            });
                            // Adds a single work position numbered 1, described as "Praca", with a
                            // time of 1 and the product itself as its item.
                            np.PozycjeNormy.Add(new PozycjaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Buffor = null,
                                Id_Tw = t.Item3.Id,
                                Symbol = t.Item3.Symbol,
                                Norma = np,
                                Numer = 1,
                                Opis = "Praca",
                                Czas = 1M
                            });
                            // Component order follows the query's Kolejnosc order; no
                            // deduplication is done, so an ERP product listed twice in the Mozart
                            // rows appears twice.
                            foreach (Tuple<string, decimal, ITowarERP> sk in skladniki)
                            {
                                np.SkladnikiNormy.Add(new SkladnikNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    DoUsuniecia = false,
                                    Norma = np,
                                    Ilosc = sk.Item2,
                                    TowarGT = sk.Item3,
                                    Wariant = 0,
                                    RodzajSkladnika = RodzajSkladnika.Zwykly,
                                    Modyfikator = ""
                                });
                            }
                            
                            NormaProdukcji[] normy;
                            // Existing norms for the product are reloaded for every variant, so a
                            // norm saved for an earlier variant in this loop is seen as well. If
                            // loading fails or yields null, the norm is not saved and nothing is
                            // logged.
                            if (NormaProdukcji.Wczytaj_WgIdTw(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, t.Item3.Id) && normy != null)
                            {
                                // A norm is saved only when no existing norm for the product has
                                // the same variant number, so rerunning the import adds only new
                                // numbers. For example, with existing numbers 1 and 2 and three
                                // active variants, only number 3 is saved, and existing norms are
                                // never updated.
                                if(normy.Count(c => c.WariantNumer == np.WariantNumer) == 0)
                                {
                                    // A failed save ends the method; norms saved earlier stay, and
                                    // neither the log entry nor the message is produced.
                                    if(np.Zapisz(Program.BazaProdukcji) == false) { return; }
                                }
                            }
                        }
                    }

                    // Writes all gathered discrepancies as one log entry stamped with the current
                    // time, even when the text is empty.
                    Ustawienia.Handler.ZrzucLog(DateTime.Now, rozjazdy, null);

                    // Shown only when every product and variant has been processed without an
                    // early return.
                    MessageBox.Show("GOTOWE");
                }
            }
        }
    }
}
