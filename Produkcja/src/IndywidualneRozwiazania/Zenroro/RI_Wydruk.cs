/*
 * Builds printed and emailed outputs for delivery documents and fills label templates for goods
 * receipts. DrukujDokWZ adds up the items of the given delivery documents into an RIDrukDokument
 * and picks a stored report template. It reads the printer and copy-count settings, creating them
 * if missing, then prints through DevExpress, exports a PDF and can email it together with the
 * tab-separated pallet list from PaletyTXT. DrukujEtykietePrzyjecia replaces <Name>TOKEN</Name>
 * placeholders in a raw printer template and sends the text to a printer, or saves it to a file in
 * test mode. Errors are written to LogSerwisowy or returned through err, and both methods report
 * the outcome as a boolean instead of throwing.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    /// <summary>
    /// Stateless static helper with no fields. Settings and service logs go through the global
    /// Program.Baza* connections. DrukujDokWZ loads templates and rejects through the _bazaPGT
    /// argument, while PaletyTXT loads rejects through Program.BazaProdukcji.
    /// </summary>
    public static class RI_Wydruk
    {
        #region WZ

        /// <summary>
        /// wwzz must hold at least one document: the first supplies the date, payer, remarks and
        /// issuer, and the last supplies the printed number and the file names. zkWZ pairs an order
        /// (Item1) with a delivery document (Item2). A kopii of -1 prints nothing but still exports
        /// and may email. Returns true once the print branch has run, even if single copies or the
        /// email failed, and false when no template is found or an exception escapes.
        /// </summary>
        public static bool DrukujDokWZ(adBazaProdukcja.BazaProdukcji _bazaPGT, IDokumentERP[] wwzz, Tuple2<IDokumentERP, IDokumentERP>[] zkWZ, Int32 kopii, bool domyslnaDrukarka, bool wyslijEmailem)
        {
            try
            {
                // Filled by the reject lookup below and used only to replace the print date.
                OdrzutProdukcji[] oo = null;

                #region poz

                // One row per product and linked order: (product, summed warehouse quantity, order
                // or null). For example, product A at 2.0 in one document and 3.0 in another, both
                // linked to the same order, gives a single row A 5.0. A at 1.0 in a document with
                // no order gets its own row with a null order.
                List<Tuple2<ITowarERP, decimal, IDokumentERP>> poz = new List<Tuple2<ITowarERP, decimal, IDokumentERP>>();

                foreach (IDokumentERP WZ in wwzz)
                {
                    IDokumentERP ZK = null;

                    // The order is the Item1 of the first pair whose Item2 has this document's Id.
                    // If no pair matches, every position of the document falls into the rows
                    // without an order.
                    if (zkWZ.Any(x => x.Item2.Id == WZ.Id)) ZK = zkWZ.First(x => x.Item2.Id == WZ.Id).Item1;

                    // Positions without a product are skipped. Sorting by warehouse line number
                    // fixes the order in which new rows first appear, and that order becomes the
                    // printed row order.
                    foreach (IPozycjaDokumentuERP poz_ in WZ.PozycjeDokumentu.Where(p => p.Towar != null).OrderBy(p => p.DokumentMagazynowyLp))
                    {
                        if (ZK != null)
                        {
                            // The quantity is added in place on the row returned by First(), which
                            // compiles only because Tuple2 is a class with a settable Item2. The
                            // row is shared, not copied.
                            if (!poz.Any(p => p.Item1.Id == poz_.Towar_Id && p.Item3 != null && p.Item3.Id == ZK.Id))
                                poz.Add(new Tuple2<ITowarERP, decimal, IDokumentERP>(poz_.Towar, poz_.IloscMagazynowa, ZK));
                            else
                                poz.Where(p => p.Item1.Id == poz_.Towar_Id && p.Item3 != null && p.Item3.Id == ZK.Id).First().Item2 += poz_.IloscMagazynowa;
                        }
                        else
                        {
                            // Rows without an order are keyed by product alone, so the same
                            // product from several unlinked documents adds into one row.
                            if (!poz.Any(p => p.Item1.Id == poz_.Towar_Id && p.Item3 == null))
                                poz.Add(new Tuple2<ITowarERP, decimal, IDokumentERP>(poz_.Towar, poz_.IloscMagazynowa, ZK));
                            else
                                poz.Where(p => p.Item1.Id == poz_.Towar_Id && p.Item3 == null).First().Item2 += poz_.IloscMagazynowa;
                        }
                    }
                }

                #endregion
                // Numerator stays empty unless the first document's subtitle contains "/20" and
                // both the part before the first slash and the part after it equal their
                // OczyscIntegera result. For example, "12/2024" splits into "12" and "2024". The
                // "/20" check guarantees that index [1] exists.
                string Numerator = "";
                if (wwzz[0].Podtytul.NaString().Contains("/20") && wwzz[0].Podtytul.NaString().Split('/')[0].OczyscIntegera() == wwzz[0].Podtytul.NaString().Split('/')[0] &&
                    wwzz[0].Podtytul.NaString().Split('/')[1].OczyscIntegera() == wwzz[0].Podtytul.NaString().Split('/')[1])
                {
                    Numerator = wwzz[0].Podtytul.NaString();
                }

                // DataWyst.Value throws when the date is null, and the outer catch then logs the
                // error and returns false.
                DateTime d = wwzz[0].DataWyst.Value;
                // If rejects of kind RozchodDokumentem with a DokumentGT exist for these
                // documents, the creation date of the first one replaces the document date. Any
                // failure here is swallowed and the document date is kept.
                try
                {
                    if (OdrzutProdukcji.WczytajOdrzutyPaletyWgIdsDokumentow(out oo, _bazaPGT, _bazaPGT.BazaMagazyn, _bazaPGT.BazaKadry, null, wwzz.Select(x => x.Id).ToArray())
                        && oo != null && oo.Count(x => x.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem && x.DokumentGT != null) > 0)
                    {
                        d = oo.First(x => x.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem && x.DokumentGT != null).DataUtworzenia.Value;
                    }
                }
                catch
                {

                }

                // The recipient block uses the payer's address entry when present and otherwise
                // only Platnik as text, with empty address lines. SumaMas adds mass times quantity
                // over all rows, so 1.25 kg × 4 plus 0.5 kg × 2 gives "6.000". The English remarks
                // differ only by one replaced Polish phrase.
                RIDrukDokument dokument = new RIDrukDokument
                {
                    MiejsceWyst = "Miasteczko",
                    DataWyst = d.DataTimePL(),
                    DataWystENG = d.ToString("dd-MM-yyyy HH:mm"),
                    Odbiorca = wwzz[0].PlatnikAdresH == null ? wwzz[0].Platnik.NaString() : wwzz[0].PlatnikAdresH.PelnaNazwa.NaString(),
                    OdbiorcaAdres = wwzz[0].PlatnikAdresH == null ? "" : wwzz[0].PlatnikAdresH.AdresCaly.NaString(),
                    OdbiorcaKodMiasto = wwzz[0].PlatnikAdresH == null ? "" : wwzz[0].PlatnikAdresH.Kod.NaString() + ", " + wwzz[0].PlatnikAdresH.Miejscowosc.NaString(),
                    WZnumer = "Wydanie zewnętrzne " + wwzz.Last().NrPelny.NaString(),
                    WZnumerENG = "Delivery note " + wwzz.Last().NrPelny.NaString(),
                    Pozycje = new List<RIDrukPozycja>(),
                    SumaMas = poz.Sum(p => p.Item1.Masa * p.Item2).ToString("0.000"),
                    Uwagi = wwzz[0].Uwagi.NaString(),
                    UwagiENG = wwzz[0].Uwagi.NaString().Replace("Dane kierowcy", "Driver information"),
                    Wystawil = wwzz[0].Wystawil.NaString(),
                    Odebral = wwzz[0].Odebral.NaString(),
                    Numerator = Numerator
                };

                // Running position number, printed as "1.", "2." and so on in the row order built
                // above.
                Int32 i = 1;
                foreach (var z in poz)
                {
                    // NrZamowienia uses NrPelnyOryg when the linked document's TypDokumentuNX is
                    // "ZK", otherwise NrPelny, and "-" when there is no order. In Kod and Kod2,
                    // '#' is removed from every inserted value, so '#' appears only in the fixed
                    // prefixes. Kod2 always uses the first document's Id and the quantity in
                    // converted units rounded to a whole number, for example 4.2 × 10 gives "42".
                    dokument.Pozycje.Add(new RIDrukPozycja
                    {
                        Lp = i.ToString() + ".",
                        Symbol = z.Item1.Symbol.NaString().Trim(),
                        Nazwa = z.Item1.Nazwa.NaString().Trim(),
                        FSC = z.Item1.Pole1.NaString().Trim(),
                        NrZamowienia = (z.Item3 == null ? "-" : (z.Item3.TypDokumentuNX == "ZK" ? z.Item3.NrPelnyOryg.NaString() : z.Item3.NrPelny.NaString())),
                        Ilosc = z.Item2.ToString("0.000"),
                        Jm = z.Item1.Jm.NaString(),
                        Masa = z.Item1.Masa.ToString("0.000"),
                        MasaCalkowita = (z.Item1.Masa * z.Item2).ToString("0.000"),
                        Kod = "#400" + (z.Item3 == null ? "-" : z.Item3.NrPelnyOryg.NaString().Trim()).Replace("#", "") + "#241" + z.Item1.Symbol.NaString().Trim().Replace("#", ""),
                        Kod2 = "#241" + z.Item1.Symbol.NaString().Trim().Replace("#", "") + "#10" + wwzz[0].Id.NaString() + "#30" + (z.Item2 * z.Item1.PrzelicznikJm).ToString("0"),
                    });

                    i++;
                }

                // The template is chosen in two steps: first by the recipient's contractor
                // features, then by the fallback below.
                adBazaProdukcja.Encje.WzorWydruku wz = null;

                try
                {
                    if (adBazaProdukcja.Encje.WzorWydruku.Wczytaj_Wszystkie(out adBazaProdukcja.Encje.WzorWydruku[] ww, _bazaPGT, _bazaPGT.BazaMagazyn, _bazaPGT.BazaKadry))
                    {
                        // Every recipient feature whose name starts with "PGTwydrukWZ_" names a
                        // template. The loop does not stop at a match, so a later matching feature
                        // overrides an earlier one. Failures for one feature are swallowed and the
                        // loop goes on to the next.
                        foreach (var wy in wwzz[0].Odbiorca.Cechy.Where(x => x.CechaKontrahenta != null && x.CechaKontrahenta.Nazwa.NaString().StartsWith("PGTwydrukWZ_")))
                        {
                            try
                            {
                                // Only the text between the first and the second underscore is
                                // used, so "PGTwydrukWZ_export" gives "EXPORT" and
                                // "PGTwydrukWZ_a_b" gives "A". A name with nothing after the
                                // prefix gives an empty string, which is compared like any other
                                // name.
                                string nazwa = wy.CechaKontrahenta.Nazwa.NaString().Split('_')[1].ToUpper();

                                // A match needs a PGT_Rozchody template of kind A4 whose trimmed,
                                // upper-cased name equals the feature part. Among several matches
                                // the lowest Id wins.
                                if (ww.Any(w => w.TypObiektu == adBazaProdukcja.Encje.TypObiektu.PGT_Rozchody && w.Rodzaj == RodzajWzoruWydruku.A4 && w.Nazwa.NaString().ToUpper().Trim() == nazwa.Trim()))
                                {
                                    wz = ww.Where(w => w.TypObiektu == adBazaProdukcja.Encje.TypObiektu.PGT_Rozchody && w.Rodzaj == RodzajWzoruWydruku.A4 && w.Nazwa.NaString().ToUpper().Trim() == nazwa.Trim()).OrderBy(w => w.Id).First();
                                }
                            }
                            catch
                            {

                            }
                        }

                    }
                }
                catch
                {
                }

                // Fallback: the lowest-Id PGT_Rozchody template of any kind. If none exists, wz
                // stays null and the method logs the missing template and returns false.
                if (wz == null)
                {
                    if (WzorWydruku.Wczytaj_Wszystkie(out adBazaProdukcja.Encje.WzorWydruku[] ww, _bazaPGT, _bazaPGT.BazaMagazyn, _bazaPGT.BazaKadry))
                    {
                        if (ww.Count(w => w.TypObiektu == adBazaProdukcja.Encje.TypObiektu.PGT_Rozchody) > 0)
                        {
                            wz = ww.Where(w => w.TypObiektu == adBazaProdukcja.Encje.TypObiektu.PGT_Rozchody).OrderBy(w => w.Id).First();
                        }
                    }
                }

                // The printer name comes from the "RI_DrukarkaWZ" setting. If the setting is
                // missing, it is saved with an empty value so it exists for later editing, and the
                // empty value then selects the default printer.
                PoleUstawienia pu;

                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "RI_DrukarkaWZ"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "RI_DrukarkaWZ",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "",
                        Użytkownik = null
                    };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }

                string drukarka = pu.Wartosc.NaString();

                // The copy count comes from "RI_KopieWZ", which is created with "3" when missing.
                PoleUstawienia puKopie;

                if (!PoleUstawienia.WczytajWgNazwa(out puKopie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "RI_KopieWZ"))
                {
                    puKopie = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "RI_KopieWZ",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "3",
                        Użytkownik = null
                    };
                    puKopie.Zapisz(Program.BazaProdukcji, true);
                }

                Int32 kopieDomyslne = puKopie.Wartosc.NaInt();

                // Worked cases: kopii -1 gives 0 copies, but the PDF and email still follow. kopii
                // 0 with the setting "3" gives 3. kopii 0 with a setting of 0 or non-numeric text
                // stays 0 and the print loop does not run. A positive kopii is used as given.
                if (kopii == -1) kopii = 0;
                else if (kopii <= 0 && kopieDomyslne > 0) kopii = kopieDomyslne;

                if (wz != null)
                {
                    // An empty printer setting forces the system default printer, so the branch
                    // below is entered whenever a template exists.
                    if (drukarka.NaString().Trim() == "") domyslnaDrukarka = true;

                    if (drukarka.NaString().Trim().Length > 0 || domyslnaDrukarka)
                    {
                        // The report layout is rebuilt from the template text stored in the
                        // database.
                        using (Stream stream = GenerateStreamFromString(wz.WzorDrukowania))
                        {
                            DevExpress.XtraReports.UI.XtraReport rep = DevExpress.XtraReports.UI.XtraReport.FromStream(stream, true);
                            // The BindingSource is first set to the RIDrukDokument type, so the
                            // report sees the data shape while it initializes, and only then to
                            // the filled document. The order must stay: type, report assignment,
                            // EndInit, instance.
                            BindingSource bind = new BindingSource();
                            ((System.ComponentModel.ISupportInitialize)bind).BeginInit();
                            bind.DataSource = typeof(RIDrukDokument);
                            rep.DataSource = bind;
                            ((System.ComponentModel.ISupportInitialize)bind).EndInit();
                            bind.DataSource = dokument;

                            // A single print tool prints every copy of the same report instance.
                            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(rep);

                            // Each copy is a separate Print call with a 500 ms pause between
                            // copies, and DoEvents lets the UI process messages in between. A
                            // failed copy is retried once after 500 ms. A second failure is logged
                            // and the loop moves on to the next copy.
                            for (int k = 0; k < kopii; k++)
                            {
                                try
                                {
                                    if (!domyslnaDrukarka) printTool.Print(drukarka);
                                    else printTool.Print();
                                    Application.DoEvents();
                                    if (k + 1 < kopii) Thread.Sleep(500);
                                }
                                catch
                                {
                                    Thread.Sleep(500);
                                    try
                                    {
                                        if (!domyslnaDrukarka) printTool.Print(drukarka);
                                        else printTool.Print();
                                        Application.DoEvents();
                                        if (k + 1 < kopii) Thread.Sleep(500);
                                    }
                                    catch (Exception ex)
                                    {
                                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                        {
                                            Data = Program.BazaProdukcji.CzasSerwera(false),
                                            Rodzaj = RodzajLoguSerwisowego.Informacja,
                                            Nazwa = "DrukujDokWZ",
                                            Opis = "Print " + ex.Message,
                                            Status = StatusLoguSerwisowego.Brak
                                        }.Zapisz();
                                    }
                                }
                            }

                            // The PDF is exported after printing, whatever the copy count, and is
                            // used only as the email attachment.
                            MemoryStream pdf = new MemoryStream();
                            rep.ExportToPdf(pdf);

                            string[] emaile = new string[0];

                            // Recipients are looked up only when at least one row is linked to an
                            // order document.
                            if (poz.Where(x => x.Item3 != null).Select(x => x.Item3.Id).Distinct().ToArray().Length != 0)
                            {
                                try
                                {
                                    // For each linked order document, the query finds a person
                                    // whose first and last name equal Wystawil when the document
                                    // symbol is 'ZK', otherwise Odebral. It returns the basic
                                    // contact value of that person's entity joined with the
                                    // entity's Uwagi, separated by ';'. Order Ids are written
                                    // straight into the IN list.
                                    emaile = Program.BazaMagazyn.BazaSQL.ResultArray<string>(@"
                                            SELECT k.Wartosc + ';' + ISNULL(p.Uwagi, '')
                                            FROM ModelDanychContainer.Dokumenty d
                                            LEFT OUTER JOIN ModelDanychContainer.Osoby o ON (o.Imie + ' ' + o.Nazwisko) = IIF(d.Symbol='ZK', d.Wystawil, d.Odebral)
                                            LEFT OUTER JOIN ModelDanychContainer.Kontakty k ON k.Podmiot_Id = o.Podmiot_Id AND k.Rodzaj_Id = 3 AND k.Podstawowy = 1
                                            LEFT OUTER JOIN ModelDanychContainer.Podmioty p ON p.Id = o.Podmiot_Id
                                            WHERE d.Id IN (" + string.Join(", ", poz.Where(x => x.Item3 != null).Select(x => x.Item3.Id.ToString()).ToArray())
                                            + ") AND (o.Imie + ' ' + o.Nazwisko) IS NOT NULL AND (o.Imie + ' ' + o.Nazwisko) <> '_ _'");

                                    List<string> adresy = new List<string>();

                                    try
                                    {
                                        foreach (string wiersz in emaile.Where(x => x.NaString().Trim().Length > 0).Distinct())
                                        {
                                            try
                                            {
                                                foreach (string adres in wiersz.Split(';'))
                                                {
                                                    try
                                                    {
                                                        if (adres.Trim().Length > 0 && adres.Trim().IsValidEmail()) adresy.Add(adres.Trim());
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // The raw query rows are replaced by the validated addresses.
                                    // If the query itself throws, emaile stays empty and no email
                                    // is sent.
                                    emaile = adresy.ToArray();
                                }
                                catch
                                {
                                }
                            }

                            // Sending needs the caller's flag, at least one address, and a payer
                            // feature whose upper-cased name contains "PGTWYSYLAWZ". The payer's
                            // features decide this, while the template choice above used the
                            // recipient's features.
                            if (wyslijEmailem && emaile.Length != 0 && wwzz[0].Platnik.Cechy.Any(x => x.CechaKontrahenta != null && x.CechaKontrahenta.Nazwa.NaString().ToUpper().Contains("PGTWYSYLAWZ")))
                            {
                                // Subject and body come from the settings "RI_EmailTemat" and
                                // "RI_EmailTresc", which are created with placeholder text when
                                // missing.
                                PoleUstawienia temat;
                                PoleUstawienia tresc;

                                if (!PoleUstawienia.WczytajWgNazwa(out temat, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "RI_EmailTemat"))
                                {
                                    temat = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                    {
                                        Id = 0,
                                        NadPoleUstawienia = null,
                                        Nazwa = "RI_EmailTemat",
                                        PodPola = new List<PoleUstawienia>(),
                                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                        Wartosc = "temat",
                                        Użytkownik = null
                                    };
                                    temat.Zapisz(Program.BazaProdukcji, true);
                                }

                                if (!PoleUstawienia.WczytajWgNazwa(out tresc, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "RI_EmailTresc"))
                                {
                                    tresc = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                    {
                                        Id = 0,
                                        NadPoleUstawienia = null,
                                        Nazwa = "RI_EmailTresc",
                                        PodPola = new List<PoleUstawienia>(),
                                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                        Wartosc = "tresc",
                                        Użytkownik = null
                                    };
                                    tresc.Zapisz(Program.BazaProdukcji, true);
                                }

                                List<Tuple<string, byte[]>> zalaczniki = new List<Tuple<string, byte[]>>();
                                // The PDF is named after the last document's number with '/'
                                // replaced by '_', for example "WZ/5/2024" becomes
                                // "WZ_5_2024.pdf".
                                zalaczniki.Add(new Tuple<string, byte[]>(wwzz.Last().NrPelny.NaString().Replace("/", "_") + ".pdf", pdf.ToArray()));

                                // A pallet list is attached when the payer also has a feature
                                // containing "PGTWYSYLATXT". It covers every delivery document in
                                // zkWZ (Item2), which need not be the same set as wwzz.
                                if (wwzz[0].Platnik.Cechy.Any(x => x.CechaKontrahenta != null && x.CechaKontrahenta.Nazwa.NaString().ToUpper().Contains("PGTWYSYLATXT")))
                                {
                                    string txt = PaletyTXT(_bazaPGT, zkWZ.Select(x => x.Item2).ToArray());

                                    // PaletyTXT returns "" instead of null when it fails, so in
                                    // that case this check still attaches a file.
                                    if (txt != null)
                                    {
                                        // The text file name uses the last document's subtitle
                                        // with '/' replaced by '_', behind the "Truck_" prefix.
                                        string nazwaPliku = "Truck_" + wwzz.Last().Podtytul.NaString().Replace("/", "_");
                                        zalaczniki.Add(new Tuple<string, byte[]>(nazwaPliku + ".txt", Encoding.UTF8.GetBytes(txt)));
                                    }
                                }

                                // The distinct original numbers of the linked orders are joined
                                // with ", ", and the title is the last document's number, " - "
                                // and its trimmed subtitle. Both are passed to the mailer along
                                // with the subject and body.
                                string zamowienia = string.Join(", ", poz.Where(x => x.Item3 != null).Select(x => x.Item3.NrPelnyOryg.NaString()).Distinct().ToArray());
                                string tytulDokumentu = wwzz.Last().NrPelny.NaString() + " - " + wwzz.Last().Podtytul.NaString().Trim();

                                string blad = null;
                                // The email is sent once and retried once. Only the error from the
                                // retry is logged, and the first error is discarded.
                                if (!ProdukcjaNX.SferaNX.WyslijEmaila(out blad, emaile, temat.Wartosc.NaString(), tresc.Wartosc.NaString(), zalaczniki.ToArray(), zamowienia, tytulDokumentu))
                                {
                                    string bladPonowny = null;
                                    if (!ProdukcjaNX.SferaNX.WyslijEmaila(out bladPonowny, emaile, temat.Wartosc.NaString(), tresc.Wartosc.NaString(), zalaczniki.ToArray(), zamowienia, tytulDokumentu))
                                    {
                                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                        {
                                            Data = Program.BazaProdukcji.CzasSerwera(false),
                                            Rodzaj = RodzajLoguSerwisowego.Informacja,
                                            Nazwa = "WyslijEmaila",
                                            Opis = "Print " + bladPonowny,
                                            Status = StatusLoguSerwisowego.Brak
                                        }.Zapisz();
                                    }
                                }
                            }
                        }

                        // Returns true even if copies or the email failed, because those failures
                        // are only logged.
                        return true;
                    }
                    else
                    {
                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Data = Program.BazaProdukcji.CzasSerwera(false),
                            Rodzaj = RodzajLoguSerwisowego.Informacja,
                            Nazwa = "DrukujDokWZ",
                            Opis = "Brak drukarki ",
                            Status = StatusLoguSerwisowego.Brak
                        }.Zapisz();

                        return false;
                    }
                }
                else
                {
                    // No template was found, so nothing is printed or sent.
                    new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Data = Program.BazaProdukcji.CzasSerwera(false),
                        Rodzaj = RodzajLoguSerwisowego.Informacja,
                        Nazwa = "DrukujDokWZ",
                        Opis = "Brak wzorca ",
                        Status = StatusLoguSerwisowego.Brak
                    }.Zapisz();

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception not caught inside, such as an empty wwzz, a null issue date or a
                // failed template load, ends here. It is logged with its message and the method
                // returns false.
                new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Data = Program.BazaProdukcji.CzasSerwera(false),
                    Rodzaj = RodzajLoguSerwisowego.Informacja,
                    Nazwa = "DrukujDokWZ",
                    Opis = "Błąd drukowania dokumentów3 " + ex.Message,
                    Status = StatusLoguSerwisowego.Brak
                }.Zapisz();

                return false;
            }
        }

        /// <summary>
        /// Builds a tab-separated table, one header line and one line per pallet, for pallets
        /// released by the given documents. The pallets are taken from rejects of kind
        /// RozchodDokumentem and sorted by pallet Id. Pallets without a TowarGT get no line.
        /// Returns "" when the reject lookup reports failure or anything throws.
        /// </summary>
        static String PaletyTXT(adBazaProdukcja.BazaProdukcji _bazaPGT, IDokumentERP[] wwzz)
        {
            try
            {
                OdrzutProdukcji[] oo = null;
                if (OdrzutProdukcji.WczytajOdrzutyPaletyWgIdsDokumentow(out oo, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, wwzz.Select(x => x.Id).ToArray()))
                {
                    oo = oo.Where(x => x.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem).ToArray();
                    // No Distinct is applied here, so a pallet referenced by two rejects produces
                    // two lines.
                    Paleta[] pp = oo.Select(x => x.Paleta).OrderBy(x => x.Id).ToArray();
                    string txt = "";
                    txt += "Numer\tData utworzenia\tRaportujący\tSymbol\tNazwa\tIlość początkowa\tJm\tKod dostawy\tDokument przychodowy\tUwagi\tSposób pakowania\tOpakowanie\tZlecenie\tKontrahent\tRozchodowany na" + Environment.NewLine;

                    foreach (var p in pp)
                    {
                        // The last column joins two sets: the coordinates of planned or
                        // post-assembly consumptions that have an assignment, with their last two
                        // characters cut off, and the document numbers of consumptions released by
                        // a non-blank document. For example, "R1-05" becomes "R1-". Union drops
                        // duplicates. A coordinate shorter than two characters makes Substring
                        // throw, and the whole method then returns "".
                        string pu = String.Join(", ", p.ZurzyciaPaletyBezDokNULL.Where(z => (z.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || z.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu) && z.Przydzial != null)
                           .Select(z => z.Przydzial.Wspolrzedne.Substring(0, z.Przydzial.Wspolrzedne.Length - 2))
                            .Union(p.ZurzyciaPaletyBezDokNULL.Where(d => d.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem && d.DokumentNrPelny.Trim().Length > 0)
                            .Select(d => d.DokumentNrPelny)));

                        if (p.TowarGT != null)
                        {
                            // The unit column shows Jm when PrzelicznikJm is 1 and otherwise
                            // JmPrzelicznika. Missing packaging prints "(brak)", and the order
                            // column is "NrPelny - NrPelnyOryg" or empty.
                            txt += p.Id + "\t" + p.DataUtworzenia.DataPL() + "\t" + p.Raportujacy + "\t" + p.TowarGT.Symbol + "\t" + p.TowarGT.Nazwa + "\t"
                                + p.Ilosc.ToString("0.000") + "\t" + (p.TowarGT.PrzelicznikJm == 1 ? p.TowarGT.Jm : p.TowarGT.JmPrzelicznika) + "\t"
                                + p.KodDostawy + "\t" + p.DokumentNrPelny + "\t" + p.Uwagi + "\t" + (p.SposobPakowania == null ? "(brak)" : p.SposobPakowania.Nazwa)
                                + "\t" + (p.SposobPakowania != null && p.SposobPakowania.TowarGT != null ? p.SposobPakowania.TowarGT.Symbol + " - " + p.SposobPakowania.TowarGT.Nazwa : "(brak)")
                                + "\t" + (p.DokumentZK == null ? "" : p.DokumentZK.NrPelny + " - " + p.DokumentZK.NrPelnyOryg)
                                + "\t" + (p.Kontrahent == null ? "" : p.Kontrahent.ToString()) + "\t" + pu + Environment.NewLine;
                        }

                    }

                    return txt;
                }
                else return "";
            }
            catch
            {

                return "";
            }
        }

        /// <summary>
        /// Writes the text through a StreamWriter with its default encoding and rewinds to position
        /// 0, so the report loader reads from the start. The writer is not disposed, which leaves
        /// the stream open. The caller's using block disposes the stream.
        /// </summary>
        private static Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        #endregion

        #region etykiety przyjec

        /// <summary>
        /// Fills the raw printer template in four passes. The token suffix x is "" in pass 1 and
        /// "_1", "_2", "_3" in passes 2–4, so &lt;Name&gt;PODMIOT_NAZWA_2&lt;/Name&gt; is filled in
        /// pass 3. Checks look at the untouched template while replacements change wz, so a token
        /// already replaced is simply not found again. '^' is removed from inserted values. dd must
        /// hold at least one document, otherwise the catch returns false with err set.
        /// </summary>
        public static Boolean DrukujEtykietePrzyjecia(out String err, Naklejka[] nn, IDokumentERP[] dd, adBazaProdukcja.Encje.WzorWydruku wzor, String drukarka, adBazaProdukcja.BazaProdukcji bPGT)
        {
            try
            {
                // Working copy of the template. Every pass replaces tokens in it, and it is the
                // text finally printed or saved.
                String wz = wzor.WzorDrukowania;
                String x = "";

                // Each pass fills the same sections. Tokens without a suffix (ZD_PZ_n,
                // TW_SYMBOL_Pn, TW_NAZWA_Pn and the cleared TW_ILOSC_JMk_Pn) can only match in
                // pass 1.
                for (Int32 i = 1; i <= 4; i++)
                {
                    #region podmioty (firma)

                    // Company name, address and country come from the licence holder data in the
                    // global settings.
                    if (wzor.WzorDrukowania.Contains("<Name>PODMIOT_NAZWA" + x + "</Name>")) wz = wz.Replace("<Name>PODMIOT_NAZWA" + x + "</Name>", Ustawienia.Handler.Licencja_Firma.PelnaNazwa.Replace("^", ""));
                    if (wzor.WzorDrukowania.Contains("<Name>PODMIOT_ADRES" + x + "</Name>")) wz = wz.Replace("<Name>PODMIOT_ADRES" + x + "</Name>", Ustawienia.Handler.Licencja_Firma.AdresCaly.Replace("^", ""));
                    if (wzor.WzorDrukowania.Contains("<Name>PODMIOT_KOD_MIASTO" + x + "</Name>")) wz = wz.Replace("<Name>PODMIOT_KOD_MIASTO" + x + "</Name>", (Ustawienia.Handler.Licencja_Firma.Kod + ", " + Ustawienia.Handler.Licencja_Firma.Miejscowosc).Replace("^", ""));
                    if (wzor.WzorDrukowania.Contains("<Name>PODMIOT_PRANSTWO" + x + "</Name>")) wz = wz.Replace("<Name>PODMIOT_PRANSTWO" + x + "</Name>", Ustawienia.Handler.Licencja_Firma.Panstwo.Nazwa.Replace("^", ""));

                    #endregion

                    #region odbiorca

                    // The recipient is the first document's Odbiorca. Without a recipient or a
                    // seat address, every recipient token is replaced with "".
                    IKontrahentERP odb = dd[0].Odbiorca;

                    if (odb != null && odb.AdresSiedziby != null)
                    {
                        // Each search includes the closing "</Name>", so ODBIORCA_NAZWA does not
                        // match inside ODBIORCA_NAZWA2, and ODBIORCA_KOD_MIASTO does not match
                        // inside ODBIORCA_KOD_MIASTO_PANSTWO.
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_NAZWA" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_NAZWA" + x + "</Name>", odb.AdresSiedziby.Nazwa.Replace("^", ""));
                        // NAZWA2 is the full name with the short name removed, for example "Alpha
                        // Trading" minus "Alpha" leaves " Trading".
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_NAZWA2" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_NAZWA2" + x + "</Name>", odb.AdresSiedziby.PelnaNazwa.Replace(odb.AdresSiedziby.Nazwa, "").Replace("^", ""));
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_NAZWA_PELNA" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_NAZWA_PELNA" + x + "</Name>", odb.AdresSiedziby.PelnaNazwa.Replace("^", ""));
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_ADRES" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_ADRES" + x + "</Name>", odb.AdresSiedziby.AdresCaly.Replace("^", ""));
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_KOD_MIASTO" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_KOD_MIASTO" + x + "</Name>", (odb.AdresSiedziby.Kod + ", " + odb.AdresSiedziby.Miejscowosc).Replace("^", ""));
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_KOD_MIASTO_PANSTWO" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_KOD_MIASTO_PANSTWO" + x + "</Name>", (odb.AdresSiedziby.Kod + ", " + odb.AdresSiedziby.Miejscowosc + "  " + odb.AdresSiedziby.Panstwo.Nazwa).Replace("^", ""));
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_PRANSTWO" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_PRANSTWO" + x + "</Name>", odb.AdresSiedziby.Panstwo.Nazwa.Replace("^", ""));
                    }
                    else
                    {
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_NAZWA" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_NAZWA" + x + "</Name>", "");
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_NAZWA2" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_NAZWA2" + x + "</Name>", "");
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_NAZWA_PELNA" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_NAZWA_PELNA" + x + "</Name>", "");
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_ADRES" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_ADRES" + x + "</Name>", "");
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_KOD_MIASTO" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_KOD_MIASTO" + x + "</Name>", "");
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_KOD_MIASTO_PANSTWO" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_KOD_MIASTO_PANSTWO" + x + "</Name>", "");
                        if (wzor.WzorDrukowania.Contains("<Name>ODBIORCA_PRANSTWO" + x + "</Name>")) wz = wz.Replace("<Name>ODBIORCA_PRANSTWO" + x + "</Name>", "");
                    }

                    #endregion

                    // Issuer, original number and delivery date always come from the first
                    // document.
                    if (wzor.WzorDrukowania.Contains("<Name>PRACOWNIK" + x + "</Name>")) wz = wz.Replace("<Name>PRACOWNIK" + x + "</Name>", dd[0].Wystawil);
                    if (wzor.WzorDrukowania.Contains("<Name>NR_ORYGINALU" + x + "</Name>")) wz = wz.Replace("<Name>NR_ORYGINALU" + x + "</Name>", dd[0].NrPelnyOryg);
                    if (wzor.WzorDrukowania.Contains("<Name>DATA_DOSTAWY" + x + "</Name>")) wz = wz.Replace("<Name>DATA_DOSTAWY" + x + "</Name>", dd[0].DataWyst.Value.DataPL());

                    #region PZ,ZL,SPRO,ZN

                    // Five document slots, ZD_PZ_0 to ZD_PZ_4, each filled as "subtitle, number",
                    // or "(brak), number" when the subtitle is blank. Slots beyond the number of
                    // documents are cleared.
                    for (Int32 z = 0; z <= 4; z++)
                    {
                        if (z < dd.Count())
                        {
                            if (wzor.WzorDrukowania.Contains("<Name>ZD_PZ_" + z.ToString() + "</Name>")) wz = wz.Replace("<Name>ZD_PZ_" + z.ToString() + "</Name>", (dd[z].Podtytul.Trim() == "" ? "(brak)" : dd[z].Podtytul.Replace("^", "")) + ", " + dd[z].NrPelny.Replace("^", ""));
                        }
                        else
                        {
                            if (wzor.WzorDrukowania.Contains("<Name>ZD_PZ_" + z.ToString() + "</Name>")) wz = wz.Replace("<Name>ZD_PZ_" + z.ToString() + "</Name>", "");
                        }
                    }

                    #endregion

                    #region towary

                    // Unlike the WZ rows, products are merged by product Id alone across all
                    // documents, and their serial numbers are collected. The first entry keeps its
                    // serial even when blank, later blank serials are skipped. The list is rebuilt
                    // in every pass.
                    List<Tuple2<ITowarERP, decimal, List<String>>> poz = new List<Tuple2<ITowarERP, decimal, List<String>>>();

                    foreach (IDokumentERP d in dd)
                    {
                        IPozycjaDokumentuERP[] ppoz = d.PozycjeDokumentu;

                        for (Int32 p = 0; p < ppoz.Length; p++)
                        {
                            IPozycjaDokumentuERP poz_ = ppoz[p];

                            if (poz_.Towar != null)
                            {
                                if (!poz.Any(t => t.Item1.Id == poz_.Towar_Id)) poz.Add(new Tuple2<ITowarERP, decimal, List<String>>(poz_.Towar, poz_.IloscMagazynowa, new List<String> { poz_.NumerSeryjny.Trim() }));
                                else
                                {
                                    poz.First(t => t.Item1.Id == poz_.Towar_Id).Item2 += poz_.IloscMagazynowa;
                                    if (poz_.NumerSeryjny.Trim().Length > 0) poz.First(t => t.Item1.Id == poz_.Towar_Id).Item3.Add(poz_.NumerSeryjny.Trim());
                                }
                            }
                        }
                    }

                    // Nine product slots, P0 to P8. Products after the ninth are not printed.
                    for (Int32 p = 0; p <= 8; p++)
                    {
                        if (p < poz.Count())
                        {
                            if (wzor.WzorDrukowania.Contains("<Name>TW_SYMBOL_P" + p.ToString() + "</Name>")) wz = wz.Replace("<Name>TW_SYMBOL_P" + p.ToString() + "</Name>", poz[p].Item1.Symbol.Replace("^", ""));
                            if (wzor.WzorDrukowania.Contains("<Name>TW_NAZWA_P" + p.ToString() + "</Name>")) wz = wz.Replace("<Name>TW_NAZWA_P" + p.ToString() + "</Name>", poz[p].Item1.Nazwa.Replace("^", ""));

                            // Up to five units per product, in unit Id order, each showing the
                            // total quantity divided by that unit's Przelicznik. For example, 120
                            // with a factor of 12 prints "10.000" followed by the unit name. Units
                            // the product does not have are cleared.
                            for (Int32 j = 0; j <= 4; j++)
                            {
                                if (poz[p].Item1.JednostkiMiary.Count() >= j + 1)
                                {
                                    IJednostkiMiaryERP jm = poz[p].Item1.JednostkiMiary.OrderBy(m => m.Id).ToArray()[j];

                                    if (wzor.WzorDrukowania.Contains("<Name>TW_ILOSC_JM" + j.ToString() + "_P" + p.ToString() + x + "</Name>"))
                                        wz = wz.Replace("<Name>TW_ILOSC_JM" + j.ToString() + "_P" + p.ToString() + x + "</Name>", (poz[p].Item2 / jm.Przelicznik).ToString("0.000") + " " + jm.NazwaJednMiary.Replace("^", ""));
                                }
                                else
                                {
                                    if (wzor.WzorDrukowania.Contains("<Name>TW_ILOSC_JM" + j.ToString() + "_P" + p.ToString() + x + "</Name>")) wz = wz.Replace("<Name>TW_ILOSC_JM" + j.ToString() + "_P" + p.ToString() + x + "</Name>", "");
                                }
                            }
                        }
                        else
                        {
                            // Empty product slots clear only the unsuffixed quantity tokens, so a
                            // suffixed quantity token for an empty slot stays in the text.
                            if (wzor.WzorDrukowania.Contains("<Name>TW_SYMBOL_P" + p.ToString() + "</Name>")) wz = wz.Replace("<Name>TW_SYMBOL_P" + p.ToString() + "</Name>", "");
                            if (wzor.WzorDrukowania.Contains("<Name>TW_NAZWA_P" + p.ToString() + "</Name>")) wz = wz.Replace("<Name>TW_NAZWA_P" + p.ToString() + "</Name>", "");
                            if (wzor.WzorDrukowania.Contains("<Name>TW_ILOSC_JM0_P" + p.ToString() + "</Name>")) wz = wz.Replace("<Name>TW_ILOSC_JM0_P" + p.ToString() + "</Name>", "");
                            if (wzor.WzorDrukowania.Contains("<Name>TW_ILOSC_JM1_P" + p.ToString() + "</Name>")) wz = wz.Replace("<Name>TW_ILOSC_JM1_P" + p.ToString() + "</Name>", "");
                            if (wzor.WzorDrukowania.Contains("<Name>TW_ILOSC_JM2_P" + p.ToString() + "</Name>")) wz = wz.Replace("<Name>TW_ILOSC_JM2_P" + p.ToString() + "</Name>", "");
                            if (wzor.WzorDrukowania.Contains("<Name>TW_ILOSC_JM3_P" + p.ToString() + "</Name>")) wz = wz.Replace("<Name>TW_ILOSC_JM3_P" + p.ToString() + "</Name>", "");
                            if (wzor.WzorDrukowania.Contains("<Name>TW_ILOSC_JM4_P" + p.ToString() + "</Name>")) wz = wz.Replace("<Name>TW_ILOSC_JM4_P" + p.ToString() + "</Name>", "");
                        }
                    }

                    #endregion

                    // The current server time is inserted, not the local clock.
                    if (wzor.WzorDrukowania.Contains("<Name>DATA_GODZINA" + x + "</Name>")) wz = wz.Replace("<Name>DATA_GODZINA" + x + "</Name>", Program.BazaProdukcji.CzasSerwera(false).DataTimePL());

                    // Sets the suffix used by the next pass, which is why pass 1 uses no suffix.
                    x = "_" + i.ToString();
                }

                // In normal mode the text is sent raw to the named printer after
                // ZastapPolskieZnaki.
                if (!Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
                {
                    Ustawienia.Handler.ParametryBibliotekiPlikow.SendStringToPrinter(drukarka, wz.ZastapPolskieZnaki());
                }
                else
                {
                    // In test mode a save dialog is offered, prefilled with a desktop file name
                    // built from the current local time.
                    SaveFileDialog sfd = new SaveFileDialog
                    {
                        FileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\PPZZ" + DateTime.Now.ToString() + ".txt",
                        Filter = "Text File|*.txt",
                        Title = "Zapis naklejki do pliku"
                    };
                    DialogResult wynik = sfd.ShowDialog();

                    if (wynik == DialogResult.OK && sfd.FileName != "")
                    {
                        // The saved file gets the filled text without ZastapPolskieZnaki, so it
                        // can differ from what the printer would receive.
                        System.IO.File.WriteAllText(sfd.FileName, wz);
                    }
                }

                err = "";
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as an empty dd or missing country data, is returned through
                // err instead of thrown.
                err = ex.Message;
                return false;
            }
        }

        #endregion
    }
}
