// The label and production-card printing of ParametryBibliotekiPlikow (used by
// the workstation print window, the order preparation, the pallet, goods and WMS-location screens, the
// collectors). A label template (WzorWydruku.WzorDrukowania) holds "<Name>KEY</Name>" placeholders, as the
// templates the migrations save do; each is filled from the object printed. A ZEBRA template is sent raw to
// the printer, any other is printed as its filled lines through the system print queue; an A4 location
// template and the production card are an XtraReport bound to the object. A printer name that is a file path gets the filled text in that file.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using tordeTo.Encje;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryBibliotekiPlikow
    {
        #region etykiety

        /// <summary>
        /// Labels a production result. The printer is resolved by Drukarka: a name passed in wins,
        /// otherwise the station's label printer is used. The result also supplies its Przydzial
        /// (order fields) and TowarGT (goods fields). If DrukZebra fails, the method returns false
        /// with its err and records nothing.
        /// </summary>
        public bool DrukujEtykiete(out string err, adBazaProdukcja.Encje.Produkcja wynik, decimal ilosc, WzorWydruku wzor, string drukarka, StacjaRobocza stacja, BazaProdukcji bPGT)
        {
            // The result goes in DrukujZebra's wynik slot, so its barcode, date and worker fields
            // are used. TowarGT only adds the TW_ fields, because the wynik branch is checked
            // before the towar branch.
            if (!DrukujZebra(out err, bPGT, wzor, Drukarka(drukarka, stacja), null, null, wynik, wynik == null ? null : wynik.Przydzial, null, wynik == null ? null : wynik.TowarGT, ilosc)) return false;
            // A print made for a workstation is recorded on the object, which leaves the station's print queue.
            if (stacja != null && wynik != null) { wynik.FlagaDrukowania = FlagaDrukowania.Wydrukowano; wynik.DataWydruku = (bPGT ?? Program.BazaProdukcji).CzasSerwera(); wynik.StacjaRoboczaWydruku = stacja; wynik.ZapiszTylkoFlagaDrukowaniaIStacja(bPGT); }
            return true;
        }

        /// <summary>
        /// Labels a pallet in the same way as the result overload. Its fields come from the paleta
        /// branch, which has first priority in DrukujZebra; the worker is the pallet's Raportujacy.
        /// </summary>
        public bool DrukujEtykiete(out string err, Paleta paleta, decimal ilosc, WzorWydruku wzor, string drukarka, StacjaRobocza stacja, BazaProdukcji bPGT)
        {
            if (!DrukujZebra(out err, bPGT, wzor, Drukarka(drukarka, stacja), null, paleta, null, paleta == null ? null : paleta.Przydzial, null, paleta == null ? null : paleta.TowarGT, ilosc)) return false;
            // The print is recorded only when a station is given. Calls made without one, such as
            // DrukujEtykieteNaklejki, leave the pallet's flag, date and station unchanged. The
            // print time is the server time from bPGT or, when that is null,
            // Program.BazaProdukcji.
            if (stacja != null && paleta != null) { paleta.FlagaDrukowania = FlagaDrukowania.Wydrukowano; paleta.DataWydruku = (bPGT ?? Program.BazaProdukcji).CzasSerwera(); paleta.StacjaRoboczaWydruku = stacja; paleta.ZapiszTylkoFlagaDrukowaniaIStacja(bPGT); }
            return true;
        }

        /// <summary>
        /// Labels a sticker. Its fields come from the naklejka branch, which DrukujZebra checks
        /// right after paleta.
        /// </summary>
        public bool DrukujEtykiete(out string err, Naklejka naklejka, decimal ilosc, WzorWydruku wzor, string drukarka, StacjaRobocza stacja, BazaProdukcji bPGT)
        {
            if (!DrukujZebra(out err, bPGT, wzor, Drukarka(drukarka, stacja), naklejka, null, null, naklejka == null ? null : naklejka.Przydzial, null, naklejka == null ? null : naklejka.TowarGT, ilosc)) return false;
            // As for the pallet, the flag, date and station are stored only after a successful
            // print at a station.
            if (stacja != null && naklejka != null) { naklejka.FlagaDrukowania = FlagaDrukowania.Wydrukowano; naklejka.DataWydruku = (bPGT ?? Program.BazaProdukcji).CzasSerwera(); naklejka.StacjaRoboczaWydruku = stacja; naklejka.ZapiszTylkoFlagaDrukowaniaIStacja(bPGT); }
            return true;
        }

        public bool DrukujEtykieteNaklejki(out string err, Naklejka naklejka, decimal ilosc, WzorWydruku wzor, string drukarka, BazaProdukcji bPGT)
        {
            // With a null station, Drukarka returns the printer name unchanged and the sticker's
            // print flag is never set.
            return DrukujEtykiete(out err, naklejka, ilosc, wzor, drukarka, null, bPGT);
        }

        public bool DrukujEtykieteTowaru(out string err, ITowarERP towar, int ilosc, WzorWydruku wzor, string drukarka, BazaProdukcji bPGT)
        {
            // The int quantity widens to decimal. With no object or assignment given, the barcode
            // comes from EAN13Etykiety built from the goods and quantity, and ZLECENIE stays
            // empty.
            return DrukujZebra(out err, bPGT, wzor, drukarka, null, null, null, null, null, towar, ilosc);
        }

        public bool DrukujEtykieteLokalizacji(out string err, LokalizacjaWMS lokalizacja, WzorWydruku wzor, string drukarka, BazaProdukcji bPGT)
        {
            // The quantity is fixed at 1. An A4 template for a location takes the report branch in
            // DrukujZebra; other kinds print as a label.
            return DrukujZebra(out err, bPGT, wzor, drukarka, null, null, null, null, lokalizacja, null, 1);
        }

        /// <summary>
        /// Fills the template from the objects given (any may be null) and prints it wzor.Kopie times.
        /// </summary>
        public bool DrukujZebra(out string err, BazaProdukcji bPGT, WzorWydruku wzor, string drukarka, Naklejka naklejka, Paleta paleta,
            adBazaProdukcja.Encje.Produkcja wynik, Przydział przydzial, LokalizacjaWMS lokalizacja, ITowarERP towar, decimal ilosc)
        {
            // err is set before the try so the out parameter is assigned on every return path.
            err = "";
            try
            {
                // Checking the template and printer first means an unusable target fails before
                // any field or barcode is built.
                if (!SprawdzDrukarke(out err, wzor, drukarka))
                    return false;

                // Keys are the placeholder names of the template. Any key not set here is replaced
                // by empty text in WypelnijWzor.
                Dictionary<string, string> pola = new Dictionary<string, string>();
                if (towar != null)
                {
                    pola["TW_SYMBOL_P"] = towar.Symbol;
                    pola["TW_NAZWA_P"] = towar.Nazwa;
                    // The format "0.###" drops trailing zeros and rounds to three decimals:
                    // 12.5000 with Jm "kg" gives "12.5 kg", and 1.23456 gives "1.235".
                    pola["TW_ILOSC_JM"] = ilosc.ToString("0.###") + " " + towar.Jm;
                }
                pola["ILOSC"] = ilosc.ToString("0.###");
                // DATA_GODZINA is taken from the server clock, not the local one.
                pola["DATA_GODZINA"] = (bPGT ?? Program.BazaProdukcji).CzasSerwera(false).DataTimePL();

                // Only the first non-null of paleta, naklejka, wynik, lokalizacja and towar, in
                // that order, supplies the barcode and the delivery, worker or location fields.
                EAN13Etykiety ean = null;
                if (paleta != null)
                {
                    ean = new EAN13Etykiety(paleta);
                    pola["KOD_DOSTAWY"] = paleta.KodDostawy;
                    pola["DATA_DOSTAWY"] = paleta.DataUtworzenia.DataPL();
                    pola["PRACOWNIK"] = paleta.Raportujacy == null ? "" : paleta.Raportujacy.ToString();
                    pola["STANOWISKO"] = paleta.Stanowisko == null ? "" : paleta.Stanowisko.Nazwa;
                }
                else if (naklejka != null)
                {
                    ean = new EAN13Etykiety(naklejka);
                    pola["KOD_DOSTAWY"] = naklejka.KodDostawy;
                    pola["DATA_DOSTAWY"] = naklejka.DataUtworzenia.DataPL();
                    pola["PRACOWNIK"] = naklejka.Pracownik == null ? "" : naklejka.Pracownik.ToString();
                    pola["STANOWISKO"] = naklejka.Stanowisko == null ? "" : naklejka.Stanowisko.Nazwa;
                }
                else if (wynik != null)
                {
                    ean = new EAN13Etykiety(wynik);
                    // A result has no KOD_DOSTAWY, so that placeholder prints empty; its
                    // DATA_DOSTAWY is the finalisation date.
                    pola["DATA_DOSTAWY"] = wynik.DataFinalizacji.DataPL();
                    pola["PRACOWNIK"] = wynik.Pracownik == null ? "" : wynik.Pracownik.ToString();
                    pola["STANOWISKO"] = wynik.Stanowisko == null ? "" : wynik.Stanowisko.Nazwa;
                }
                else if (lokalizacja != null)
                {
                    ean = new EAN13Etykiety(lokalizacja);
                    pola["SYMBOL"] = lokalizacja.Symbol;
                    pola["NAZWA"] = lokalizacja.Nazwa;
                    pola["MAGAZYN"] = lokalizacja.Magazyn1 == null ? "" : lokalizacja.Magazyn1.Symbol;
                }
                else if (towar != null)
                    ean = new EAN13Etykiety(towar, ilosc, bPGT ?? Program.BazaProdukcji);
                // With no source object the barcode is empty. EAN13 holds the same value under a
                // second key, so templates using either name get it.
                pola["KOD_KRESKOWY"] = ean == null ? "" : ean.Kod;
                pola["EAN13"] = pola["KOD_KRESKOWY"];

                // Each link of the chain is checked. If any is missing, ZLECENIE and
                // ODBIORCA_NAZWA are never set and print empty.
                if (przydzial != null && przydzial.PozycjaZlecenia != null && przydzial.PozycjaZlecenia.Zlecenie != null)
                {
                    Zlecenie zlecenie = przydzial.PozycjaZlecenia.Zlecenie;
                    pola["ZLECENIE"] = zlecenie.Nazwa;
                    pola["ODBIORCA_NAZWA"] = zlecenie.Kontrahent == null || zlecenie.Kontrahent.AdresSiedziby == null ? "" : zlecenie.Kontrahent.AdresSiedziby.Nazwa;
                }

                // A Kopie of 0 or less still prints once.
                int kopie = Math.Max(1, wzor.Kopie);
                // An A4 location template is rendered as a report from the same field values as
                // the label. DrukujRaport makes the copies itself, so the loop below is skipped.
                // An A4 template without a location goes on to DrukujTekst.
                if (wzor.Rodzaj == RodzajWzoruWydruku.A4 && lokalizacja != null)
                    return DrukujRaport(out err, wzor, drukarka, new LokalizacjaDruk { Symbol = pola["SYMBOL"], Nazwa = pola["NAZWA"], Magazyn = pola["MAGAZYN"], EAN13 = pola["EAN13"] }, kopie);

                // The template is filled once, and every copy gets the same text.
                string tekst = WypelnijWzor(wzor.WzorDrukowania, pola);
                for (int k = 0; k < kopie; k++)
                {
                    // ZEBRA and NONE templates are sent raw after ZastapPolskieZnaki; any other
                    // kind is printed as plain lines.
                    if (wzor.Rodzaj == RodzajWzoruWydruku.ZEBRA || wzor.Rodzaj == RodzajWzoruWydruku.NONE)
                    {
                        // The first refused copy stops the loop with an error, while copies
                        // already sent stay printed.
                        if (!SendStringToPrinter(drukarka, tekst.ZastapPolskieZnaki()))
                        {
                            err = "Drukarka " + drukarka + " nie przyjęła wydruku";
                            return false;
                        }
                    }
                    else
                        DrukujTekst(drukarka, tekst);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including ones from DrukujTekst or the report, becomes the err
                // text with false, so callers never see a throw from here.
                err = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// A template exists and its printer is installed here (or names a file).
        /// </summary>
        public bool SprawdzDrukarke(out string err, WzorWydruku wzor, string drukarka)
        {
            err = "";
            // The checks run in order: template, its content, printer name, then where the printer
            // is.
            if (wzor == null)
            {
                err = "Nie wybrano wzoru wydruku";
                return false;
            }
            if (string.IsNullOrEmpty(wzor.WzorDrukowania))
            {
                err = "Wzór wydruku " + wzor.Nazwa + " jest pusty";
                return false;
            }
            if (string.IsNullOrWhiteSpace(drukarka))
            {
                err = "Nie wskazano drukarki";
                return false;
            }
            // A file path is accepted without checking that the file or folder exists; the file is
            // created or appended when printing.
            if (CzyPlik(drukarka))
                return true;
            // The name must match an entry of LokalneDrukarki, ignoring case: "zebra1" matches
            // "ZEBRA1".
            if (!LokalneDrukarki.Contains(drukarka, StringComparer.OrdinalIgnoreCase))
            {
                err = "Nie znaleziono drukarki: " + drukarka;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the text unchanged (RAW) to the printer, or appends it to the file the name points at.
        /// </summary>
        public bool SendStringToPrinter(string szPrinterName, string szString)
        {
            // Output is appended, so repeated prints pile up in one file, written as UTF-8.
            if (CzyPlik(szPrinterName))
            {
                File.AppendAllText(szPrinterName, szString, Encoding.UTF8);
                return true;
            }
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // On non-Windows systems the lp command gets the printer after -d and "-o raw",
                // and the text arrives on standard input.
                ProcessStartInfo psi = new ProcessStartInfo("lp", "-d \"" + szPrinterName + "\" -o raw") { UseShellExecute = false, RedirectStandardInput = true };
                using (Process p = Process.Start(psi))
                {
                    p.StandardInput.Write(szString);
                    // Closing standard input ends lp's input so it can finish. WaitForExit has to
                    // come before ExitCode, which is only available once the process has exited;
                    // success means exit code 0.
                    p.StandardInput.Close();
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            // On Windows the text is encoded with Encoding.Default, while file output uses UTF-8,
            // so the same text may differ in bytes between the two targets.
            byte[] bajty = Encoding.Default.GetBytes(szString);
            IntPtr hPrinter;
            // If opening fails there is no handle, and false is returned before any cleanup is
            // needed.
            if (!OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
                return false;
            bool wynik = false;
            // The "RAW" data type makes the spooler pass the bytes to the printer without driver
            // rendering. pOutputFile stays null.
            DOCINFOA di = new DOCINFOA { pDocName = "Etykieta", pDataType = "RAW" };
            // Level 1 tells StartDocPrinter the structure has the DOCINFOA layout.
            if (StartDocPrinter(hPrinter, 1, di))
            {
                if (StartPagePrinter(hPrinter))
                {
                    // The bytes are copied into unmanaged memory for WritePrinter and freed right
                    // after the write. The result is WritePrinter's return value.
                    IntPtr pBytes = Marshal.AllocCoTaskMem(bajty.Length);
                    Marshal.Copy(bajty, 0, pBytes, bajty.Length);
                    int zapisane;
                    wynik = WritePrinter(hPrinter, pBytes, bajty.Length, out zapisane);
                    Marshal.FreeCoTaskMem(pBytes);
                    // The page, the document and then the printer are closed in reverse order, and
                    // each end call runs only if its start succeeded.
                    EndPagePrinter(hPrinter);
                }
                EndDocPrinter(hPrinter);
            }
            ClosePrinter(hPrinter);
            return wynik;
        }

        #endregion

        #region karta produkcyjna

        /// <summary>
        /// Prints the production card of an assignment with an A4 template. tylkoPozostale leaves out the
        /// components already accepted; sekcje splits the components by goods feature (null: the rest).
        /// zablokuj, when given, is disabled while the card prints.
        /// </summary>
        public bool DrukujKarteProdukcyjna(out string err, WzorWydruku wzor, string drukarka, Przydział przydzial, string uzytkownik, bool tylkoPozostale,
            Tuple<string, int?>[] sekcje = null, Control zablokuj = null)
        {
            err = "";
            // A missing or empty template is rejected before the control is touched, so it is
            // never left disabled.
            if (wzor == null || string.IsNullOrEmpty(wzor.WzorDrukowania))
            {
                err = "Nie wybrano wzoru karty produkcyjnej";
                return false;
            }
            // The finally block turns the control back on after success, a false return or an
            // exception.
            if (zablokuj != null) zablokuj.Enabled = false;
            try
            {
                // A null przydzial throws inside KartaProdukcyjna, and the catch below turns that
                // into err.
                KartaProdukcyjnaDOK karta = KartaProdukcyjna(przydzial, uzytkownik, tylkoPozostale, sekcje);
                // An empty printer name makes DrukujRaport print to the default printer.
                return DrukujRaport(out err, wzor, drukarka, karta, Math.Max(1, wzor.Kopie));
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
            finally
            {
                if (zablokuj != null) zablokuj.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the single record the card report binds to; the server time comes from
        /// Program.BazaProdukcji.
        /// </summary>
        private KartaProdukcyjnaDOK KartaProdukcyjna(Przydział przydzial, string uzytkownik, bool tylkoPozostale, Tuple<string, int?>[] sekcje)
        {
            PozycjaZlecenia poz = przydzial.PozycjaZlecenia;
            // Each link may be null; a missing order, product or address leaves the matching card
            // fields empty.
            Zlecenie zlecenie = poz == null ? null : poz.Zlecenie;
            ITowarERP produkt = poz == null ? null : poz.TowarGT;
            IAdresERP adres = zlecenie == null || zlecenie.Kontrahent == null ? null : zlecenie.Kontrahent.AdresSiedziby;

            KartaProdukcyjnaDOK karta = new KartaProdukcyjnaDOK
            {
                DataWydruku = Program.BazaProdukcji.CzasSerwera(false).DataTimePL(),
                PracownikWydruku = uzytkownik,
                Wspolrzedne = przydzial.Wspolrzedne,
                Termin = przydzial.TerminZP.DataPL(),
                NumerZKcaly = zlecenie == null || zlecenie.Dokumenty == null || !zlecenie.Dokumenty.ContainsKey(TypDokumentuGT.ZK) ? ""
                    : string.Join(", ", zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(d => d.NrPelny)),
                Klient1 = adres == null ? "" : adres.Nazwa,
                Klient2 = adres == null ? "" : adres.PelnaNazwa,
                Klient3 = adres == null ? "" : adres.AdresCaly,
                Klient4 = adres == null ? "" : adres.Kod + " " + adres.Miejscowosc,
                ProduktSymbol = produkt == null ? "" : produkt.Symbol,
                ProduktNazwa = produkt == null ? "" : produkt.Nazwa,
                ProduktIlość = przydzial.Ilosc.ToString("0.###") + (produkt == null ? "" : " " + produkt.Jm),
            };

            // The components issued to production for this assignment, summed per goods.
            var skladniki = (przydzial.RuchyMagazynowe ?? new List<RuchMagazynowy>())
                .Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
                    && (!tylkoPozostale || r.Status != StatusRuchuMagazynowego.Zaakceptowane))
                .SelectMany(r => r.PozycjeRuchuMagazynowego ?? new List<PozycjaRuchuMagazynowego>())
                .Where(p => p.TowarGT != null)
                .GroupBy(p => p.Id_tw)
                .Select(g => new { Towar = g.First().TowarGT, Ilosc = g.Sum(p => p.Ilosc) })
                .ToList();

            // Turns goods into numbered card rows. Each call starts lp at 0, so every list is
            // numbered from 1, and LP and LP2 carry the same number. ToList runs the Select at
            // once, so the numbers follow list order. The quantity is the first entry of skladniki
            // with the same Id. The components come from the issue and excess-issue movements,
            // leaving out accepted ones when tylkoPozostale is set, with missing lists treated as
            // empty and positions grouped by Id_tw.
            Func<IEnumerable<ITowarERP>, List<PozycjaKartaProdukcyjnaDOK>> pozycje = towary =>
            {
                int lp = 0;
                return towary.Select(t => new PozycjaKartaProdukcyjnaDOK
                {
                    LP = (++lp).ToString(),
                    LP2 = lp.ToString(),
                    Symbol = t.Symbol,
                    Nazwa = t.Nazwa,
                    Ilosc = skladniki.First(s => s.Towar.Id == t.Id).Ilosc.ToString("0.###"),
                    Jm = t.Jm,
                    Uwagi = t.Uwagi,
                    SymbolUdostawcy = t.SymbolUDostawcy,
                    Lokalizacja = ""
                }).ToList();
            };

            // The main list holds every component whether or not sections are given.
            karta.Pozycje = pozycje(skladniki.Select(s => s.Towar));
            // Sekcje is never null; it stays empty when sekcje is null.
            karta.Sekcje = new List<SekcjaKartyProdukcyjnejDOK>();
            if (sekcje != null)
            {
                // These are all feature ids named by the sections. A section without a feature
                // collects the goods carrying none of them.
                int[] cechySekcji = sekcje.Where(s => s.Item2.HasValue).Select(s => s.Item2.Value).ToArray();
                foreach (Tuple<string, int?> s in sekcje)
                {
                    // For sections (A,5), (B,7), (R,null): goods with features {5} go to A, {5,7}
                    // to both A and B, and {9} or no features to R. Two null sections would each
                    // get the same leftovers.
                    IEnumerable<ITowarERP> towary = skladniki.Select(k => k.Towar).Where(t => s.Item2.HasValue
                        ? t.Cechy != null && t.Cechy.Any(c => c.CechaTowaru_Id == s.Item2.Value)
                        : t.Cechy == null || !t.Cechy.Any(c => cechySekcji.Contains(c.CechaTowaru_Id)));
                    // Each section numbers its rows from 1; Opis is always empty.
                    karta.Sekcje.Add(new SekcjaKartyProdukcyjnejDOK { CechaId = s.Item2, Naglowek = s.Item1, Opis = "", Pozycje = pozycje(towary) });
                }
            }
            return karta;
        }

        #endregion

        #region pomocnicze

        private static string Drukarka(string drukarka, StacjaRobocza stacja)
        {
            // For example, "" with a station whose DrukarkaEtykiet is "Z1" gives "Z1", while "P2"
            // stays "P2". If both are empty the result is empty, and SprawdzDrukarke rejects it.
            return string.IsNullOrWhiteSpace(drukarka) && stacja != null ? stacja.DrukarkaEtykiet : drukarka;
        }

        private static bool CzyPlik(string drukarka)
        {
            // "C:\etykiety.txt" counts as a file. A UNC printer share such as "\\serwer\Zebra" is
            // rooted but starts with \\, so it counts as a printer. A relative name like "a.txt"
            // is not rooted and is also treated as a printer name.
            return !string.IsNullOrWhiteSpace(drukarka) && Path.IsPathRooted(drukarka) && !drukarka.StartsWith(@"\\");
        }

        /// <summary>
        /// Puts each value in place of its "&lt;Name&gt;KEY&lt;/Name&gt;"; a key with no value is left empty. '^' is
        /// taken out of the values, as the printer reads it as a command.
        /// </summary>
        public static string WypelnijWzor(string wzorzec, Dictionary<string, string> pola)
        {
            // The lazy pattern matches each tag pair separately: "<Name>ILOSC</Name> szt" with
            // ILOSC "5" gives "5 szt". Keys match exactly and are case-sensitive. '.' does not
            // match a newline, so a tag broken across lines is left as it is. A null template
            // gives "".
            return Regex.Replace(wzorzec ?? "", "<Name>(.*?)</Name>", m =>
                pola.ContainsKey(m.Groups[1].Value) ? (pola[m.Groups[1].Value] ?? "").Replace("^", "") : "");
        }

        private static bool DrukujRaport(out string err, WzorWydruku wzor, string drukarka, object dane, int kopie)
        {
            err = "";
            // The template text is the report layout, read back as UTF-8.
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(wzor.WzorDrukowania)))
            {
                DevExpress.XtraReports.UI.XtraReport rep = DevExpress.XtraReports.UI.XtraReport.FromStream(stream, true);
                // The data is wrapped in a one-element list so the report sees a single record.
                rep.DataSource = new List<object> { dane };
                for (int k = 0; k < kopie; k++)
                {
                    // With a file target, every copy is exported as PDF to the same path. An empty
                    // name prints to the default printer. Errors surface only as exceptions, which
                    // the callers catch; otherwise the method always returns true.
                    if (CzyPlik(drukarka)) rep.ExportToPdf(drukarka);
                    else if (string.IsNullOrWhiteSpace(drukarka)) rep.Print();
                    else rep.Print(drukarka);
                }
            }
            return true;
        }

        /// <summary>
        /// A filled label template printed as its text lines (the XML tags taken out) through the system queue.
        /// </summary>
        private static void DrukujTekst(string drukarka, string tekst)
        {
            // The XML declaration and every tag become line breaks, and blank lines are dropped.
            // For example, "<a><b>X 5</b><c/>Y</a>" gives the lines "X 5" and "Y".
            string[] linie = Regex.Replace(tekst, "<\\?.*?\\?>|<[^>]+>", "\n").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
            if (CzyPlik(drukarka))
            {
                // A file target gets the lines appended instead of printed.
                File.AppendAllLines(drukarka, linie, Encoding.UTF8);
                return;
            }
            using (PrintDocument pd = new PrintDocument())
            using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
            {
                pd.PrinterSettings.PrinterName = drukarka;
                // Lines are drawn from the top margin down by one font height each. The handler
                // never sets HasMorePages, so the output is a single page.
                pd.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    foreach (string l in linie)
                    {
                        e.Graphics.DrawString(l, font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
                };
                // Print runs the handler before returning, so the font and the document can be
                // disposed right after it.
                pd.Print();
            }
        }

        /// <summary>
        /// Sequential ANSI layout with the fields in the order the spooler reads them: document
        /// name, output file, data type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        /// <summary>
        /// The A entry points take ANSI strings, matching CharSet.Ansi and the LPStr fields of
        /// DOCINFOA.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);
        /// <summary>
        /// dwCount is the byte count. dwWritten receives the number of bytes the spooler took.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        #endregion
    }
}
