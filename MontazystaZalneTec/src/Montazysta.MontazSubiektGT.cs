/*
 * Assembles finished articles from stock in two stages. First an RW document lists the components
 * drawn from warehouse magRwId, checked against stock levels or delivery dispositions. Then a PW
 * document lists the output articles in magPwId, priced from the RW's saved stock value plus any
 * service lines put on the RW. Component quantities come either from a pattern array or from the
 * kit's own component list, depending on the assembly kind, and the PW value can be split across
 * several output articles. If the PW cannot be built or saved, the already saved RW is loaded
 * again and deleted; when both documents exist they are paired and a MontazGT record is saved, and
 * the finally block releases every COM wrapper the method touched.
 */
namespace MontazystaZalneTec
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    using adKontrolkiADVv2;

    using tordeTo;
    using tordeTo.Encje;

    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;

    using adWspolne;
    using soldeRio;

    using MontazystaZalneTec.Baza.Encje;

    public static partial class Montazysta
    {
        /// <summary>
        /// Returns true with montaz set to the saved MontazGT and err empty, or false with montaz
        /// null and err holding a message. Either navireo or subiekt may be passed; when both are,
        /// the subiekt document manager is the one used. bezRW or bezPW skips that document and
        /// leaves its id at 0. wzorzec entries are (article, quantity, delivery code),
        /// kompletyWyjscioweIloscKodWaga entries are (article, quantity, delivery code, factor used
        /// to weight the cost split), and uslugiPracyRodzaj entries are (article, quantity, pricing
        /// mode).
        /// </summary>
        private static bool MontujProporcjonalnie(out string err, out MontazGT montaz, InsERT.Navireo navireo, InsERT.Subiekt subiekt, IBazaERP bazaMagazyn, IUzytkownikERP user, RodzajMontazu rodzaj, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, Tuple2<ITowarERP, decimal, string>[] wzorzec, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool? wyswietl, bool wylaczKontroleUprawnien, bool ignorujStany, bool bezRW, bool bezPW, Tuple2<ITowarERP, decimal, string, decimal>[] kompletyWyjscioweIloscKodWaga, int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW, DateTime? dataPW)
        {
            // Warehouse of the RW stage; the same id drives the manager's MagazynId, the summed
            // stock checks and the FIFO dispositions while the RW is built.
            var magRwId1 = magRwId;

            // comList is the kit whose component list and unit factor drive quantities for the
            // non-pattern kinds, and whose line is put on the PW when no output list is given.
            ITowarERP comList = komplet;

            // These COM wrappers live at method scope so the outer finally block can close and
            // release whichever of them were created, including after any early return.
            InsERT.SuDokumentyManager dman = null;
            InsERT.SuDokument dok = null;
            InsERT.SuPozycje poz = null;

            InsERT.SuDokument dok2 = null;
            InsERT.SuPozycje poz2 = null;

            // Every RW line added is kept here, both so the newest one can be read through Last()
            // and so each can be released in the finally block.
            var tList = new List<InsERT.SuPozycja>();

            // Net value of the service lines on the RW; it is added to RWwartosc when the PW
            // values are set, so services raise the cost carried by the assembled articles.
            decimal uslugiWartosc = 0;
            // Stock value of the saved RW, read only after saving; stays 0 when bezRW is set.
            decimal RWwartosc = 0;
            // For both ids, 0 means the document was not made (bezRW or bezPW), a positive value
            // means it was saved, and -1 marks a failed save. The RW is deleted on a PW failure
            // only while RWid is positive.
            int RWid = 0;
            int PWid = 0;
            // Set when a component quantity was lowered to the stock on hand, or when a
            // disposition reported a shortage that ignorujStany let through; it triggers the
            // information message before the RW is shown or saved.
            bool pomniejszono = false;
            try
            {
                // Permission control on navireo is switched off for the whole run and switched
                // back on in the outer finally, whichever path the method leaves by.
                if (wylaczKontroleUprawnien && navireo != null)
                    navireo.KontrolaUprawnien = false;
                if (navireo != null)
                    navireo.MagazynId = magRwId1;
                if (subiekt != null)
                    subiekt.MagazynId = magRwId1;

                // When both objects are passed, dman ends up as the subiekt manager because that
                // assignment runs second.
                if (navireo != null)
                    dman = navireo.SuDokumentyManager;
                if (subiekt != null)
                    dman = subiekt.SuDokumentyManager;

                // The warehouse id is checked again after the manager has been fetched and reset
                // if it differs, so the RW is created while magRwId1 is the active warehouse.
                if (navireo != null && navireo.MagazynId != magRwId1)
                    navireo.MagazynId = magRwId1;
                if (subiekt != null && subiekt.MagazynId != magRwId1)
                    subiekt.MagazynId = magRwId1;

                // Any exception escaping the RW stage lands in the catch at the end of it with the
                // prefix "Błąd tworzenia RW"; no PW exists yet, so nothing is deleted there.
                try
                {
                    if (!bezRW)
                    {
                        // A definiowalneRW of 0 creates a standard RW; any other value is passed
                        // to DodajDokumentDefiniowalny as the id of the document definition to
                        // use.
                        if (definiowalneRW == 0)
                            dok = dman.DodajRW();
                        else
                            dok = dman.DodajDokumentDefiniowalny(definiowalneRW);
                        poz = dok.Pozycje;

                        // poziomCen is stored on the RW before any line is added and before
                        // PrzeliczWedlugPoziomuCen runs over the stock lines.
                        dok.PoziomCenyId = poziomCen;

                        // Only the date part of dataRW is used; with null the document keeps the
                        // issue date it was created with.
                        if (dataRW != null)
                            dok.DataWystawienia = dataRW.Value.Date;

                        IEnumerable<Tuple2<ITowarERP, decimal, string>> skladyWzorca;
                        // Pattern kinds take components from wzorzec, dropping entries that have
                        // no article and keeping each entry's own delivery code. Every other kind
                        // reads the kit's Skladniki, turning each into (component, quantity per
                        // kit, null code).
                        switch (rodzaj)
                        {
                            case RodzajMontazu.ProporcjonalnyWgWzorca:
                            case RodzajMontazu.ProporcjonalnyCalosciowy:
                            case RodzajMontazu.ProporcjonalnyCalosciowyPaletami:
                            case RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv:
                                skladyWzorca = wzorzec.Where(z => z.Item1 != null);
                                break;
                            default:
                                skladyWzorca = comList.Skladniki.Where(t => t.SkladnikKompletu != null).Select(t => new Tuple2<ITowarERP, decimal, string>(t.SkladnikKompletu, t.Ilosc, null));
                                break;
                        }
                        foreach (var skladSkrj in skladyWzorca)
                        {
                            try
                            {
                                // Only stock-type articles (goods, returnable packaging, kits)
                                // are issued here. Plain services are added later and
                                // only when doliczUslugi is set.
                                if (skladSkrj.Item1.Rodzaj == RodzajTowaruERP.Towar || skladSkrj.Item1.Rodzaj == RodzajTowaruERP.Opakowanie || skladSkrj.Item1.Rodzaj == RodzajTowaruERP.Komplet)
                                {
                                    // The line starts with quantity 0 and the article's unit, and
                                    // its quantity is chosen only after the stock or disposition
                                    // handling below.
                                    tList.Add(poz.Dodaj(skladSkrj.Item1.Id));
                                    tList.Last().IloscJm = 0;
                                    tList.Last().Jm = skladSkrj.Item1.Jm;
                                    decimal ilosc;
                                    // Whole-batch kinds treat Item2 as the total for the batch and
                                    // only convert units: 12 with a PrzelicznikJm of 4 gives 3,
                                    // and with no kit the divisor is 1. Other kinds treat Item2 as
                                    // the amount per kit and multiply by iloscSzt: 2 per kit with
                                    // PrzelicznikJm 1 and iloscSzt 5 gives 10.
                                    switch (rodzaj)
                                    {
                                        case RodzajMontazu.ProporcjonalnyCalosciowy:
                                        case RodzajMontazu.ProporcjonalnyCalosciowyPaletami:
                                        case RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv:
                                            ilosc = skladSkrj.Item2 / ((comList != null) ? (comList.PrzelicznikJm) : (1));
                                            break;
                                        default:
                                            ilosc = (skladSkrj.Item2 / comList.PrzelicznikJm) * iloscSzt;
                                            break;
                                    }

                                    var ilosc2 = ilosc;
                                    IDyspozycjaERP[] ids;
                                    string err2;
                                    bool brak;
                                    // Dispatch against specific deliveries happens only for pallet
                                    // kinds whose line has its own delivery code, and for kit
                                    // components in the other kinds when kodDostawyRW is given.
                                    // Every other line just gets a quantity and leaves delivery
                                    // choice to the document.
                                    if ((rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami && skladSkrj.Item3 != null) || (rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv && skladSkrj.Item3 != null) || (rodzaj != RodzajMontazu.ProporcjonalnyCalosciowyPaletami && rodzaj != RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv && (skladSkrj.Item1.Rodzaj == RodzajTowaruERP.Komplet) && kodDostawyRW != null))
                                    {
                                        // PobierzDyspozycje picks stock movements in FIFO order
                                        // for the delivery code, which is the line's own code for
                                        // pallet kinds and kodDostawyRW otherwise. The line is
                                        // accepted when the call returns true and either
                                        // ignorujStany is set or brak is false; each returned
                                        // disposition is then assigned to the line with its
                                        // movement id and its disposed quantity.
                                        if (bazaMagazyn.DokMagRuchy.PobierzDyspozycje(out ids, out err, out brak, skladSkrj.Item1.Id, (rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv) ? (skladSkrj.Item3) : (kodDostawyRW), ilosc2, magRwId1, KolejnoscDyspozycjiERP.FIFO, kodUniwersalny) == true && ((ignorujStany || brak == false) ? true : ignorujStany))
                                        {
                                            // A shortage let through by ignorujStany is reported
                                            // later through the pomniejszono message rather than
                                            // stopping the run.
                                            if (brak == true) pomniejszono = true;
                                            foreach (var did in ids)
                                                tList.Last().Dysponuj(did.DokMagRuch.Id, did.Zadysponowane);
                                        }
                                        else
                                        {
                                            // Any refusal, whether the lookup failed or stock is
                                            // short with ignorujStany off, ends the run with the
                                            // article name and delivery code in err; the unsaved
                                            // RW is closed and no document has been saved yet.
                                            err2 = @"Brak elementów typu: " + skladSkrj.Item1.Nazwa + ", o kodzie dostawy: " + ((rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv) ? (skladSkrj.Item3) : (kodDostawyRW)) + ", na magazynie.";
                                            err = err2;
                                            montaz = null;
                                            dok.Zamknij();
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        // Without dispositions, ignorujStany caps the quantity at
                                        // the summed stock of this article in magRwId1: needing 10
                                        // with 6 on hand puts 6 on the line and sets pomniejszono.
                                        // With ignorujStany off the full computed quantity is
                                        // written as it stands.
                                        if (ignorujStany)
                                        {
                                            if (skladSkrj.Item1.StanyMagazynowe.Where(s => s.Magazyn_Id == magRwId1).Sum(s => s.Stan) < ilosc)
                                            {
                                                pomniejszono = true;
                                                tList.Last().IloscJm = skladSkrj.Item1.StanyMagazynowe.Where(s => s.Magazyn_Id == magRwId1).Sum(s => s.Stan);
                                            }
                                            else tList.Last().IloscJm = ilosc;
                                        }
                                        else tList.Last().IloscJm = ilosc;
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // A failure on one component aborts the whole RW: the document is
                                // closed unsaved and the lines already added are released by the
                                // outer finally.
                                err = @"Błąd dodawania pozycji do RW: " + SferaCore.TranslateCOMException(e);
                                montaz = null;
                                dok.Zamknij();
                                return false;
                            }
                        }

                        // Runs once, after the stock lines and before any service line exists;
                        // service lines get their prices set explicitly below.
                        poz.PrzeliczWedlugPoziomuCen();

                        // With doliczUslugi, service articles are added to the RW with explicitly
                        // chosen prices and their net values are summed into uslugiWartosc for the
                        // PW cost.
                        if (doliczUslugi)
                        {
                            switch (rodzaj)
                            {
                                case RodzajMontazu.ProporcjonalnyWgWzorca:
                                case RodzajMontazu.ProporcjonalnyCalosciowy:
                                case RodzajMontazu.ProporcjonalnyCalosciowyPaletami:
                                case RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv:
                                    // For pattern kinds the service lines come from the wzorzec
                                    // entries of kind Usluga, which the stock loop above passed
                                    // over.
                                    var skladyWzorcaOpcjaUslug = wzorzec.Where(z => z.Item1 != null && z.Item1.Rodzaj == RodzajTowaruERP.Usluga);
                                    foreach (var skladSkrj in skladyWzorcaOpcjaUslug)
                                    {
                                        try
                                        {
                                            if (skladSkrj.Item1.Rodzaj == RodzajTowaruERP.Usluga)
                                            {


                                                tList.Add(poz.Dodaj(skladSkrj.Item1.Id));

                                                tList.Last().Jm = skladSkrj.Item1.Jm;

                                                var t = tList.Last();

                                                // Same quantity rule as for stock lines: whole-batch
                                                // kinds only convert Item2 by the kit's unit factor,
                                                // the rest multiply the per-kit amount by iloscSzt.
                                                switch (rodzaj)
                                                {
                                                    case RodzajMontazu.ProporcjonalnyCalosciowy:
                                                    case RodzajMontazu.ProporcjonalnyCalosciowyPaletami:
                                                    case RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv:
                                                        t.IloscJm = skladSkrj.Item2 / ((comList != null) ? (comList.PrzelicznikJm) : (1));
                                                        break;
                                                    default:
                                                        t.IloscJm = (skladSkrj.Item2 / comList.PrzelicznikJm) * iloscSzt;
                                                        break;
                                                }

                                                // cenaUslugi1do10 selects which net price of the
                                                // article becomes the price before discount: 1 to 10
                                                // select CenaNetto1 to CenaNetto10, while 0 or
                                                // anything above 10 falls back to CenaNetto1. For
                                                // example 3 gives CenaNetto3 and 15 gives
                                                // CenaNetto1.
                                                if (cenaUslugi1do10 == 0)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto1;
                                                if (10 < cenaUslugi1do10)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto1;
                                                if (cenaUslugi1do10 == 1)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto1;
                                                if (cenaUslugi1do10 == 2)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto2;
                                                if (cenaUslugi1do10 == 3)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto3;
                                                if (cenaUslugi1do10 == 4)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto4;
                                                if (cenaUslugi1do10 == 5)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto5;
                                                if (cenaUslugi1do10 == 6)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto6;
                                                if (cenaUslugi1do10 == 7)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto7;
                                                if (cenaUslugi1do10 == 8)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto8;
                                                if (cenaUslugi1do10 == 9)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto9;
                                                if (cenaUslugi1do10 == 10)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto10;
                                                // The line's net value after discount is read right
                                                // after its price is set and added to the running
                                                // service total.
                                                uslugiWartosc +=
                                                    tList.Last().WartoscNettoPoRabacie;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // An error on a service line closes the unsaved RW and
                                            // returns false, just as an error on a stock line
                                            // does.
                                            err = @"Błąd dodawania pozycji usługi do RW: " + SferaCore.TranslateCOMException(e);
                                            montaz = null;
                                            dok.Zamknij();
                                            return false;
                                        }
                                    }
                                    break;
                                // For the kit kinds the service lines are the kit components of
                                // kind Usluga, each with its quantity per kit from Skladniki and
                                // no delivery code.
                                case RodzajMontazu.Proporcjonalny:
                                case RodzajMontazu.ProporcjonalnySzczegolowy:
                                default:
                                    foreach (var skladSkrj in comList.Skladniki.Where(t => t.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga).Select(t => new Tuple2<ITowarERP, decimal, string>(t.SkladnikKompletu, t.Ilosc, null)))
                                    {
                                        try
                                        {
                                            if (skladSkrj.Item1.Rodzaj == RodzajTowaruERP.Usluga)
                                            {
                                                tList.Add(poz.Dodaj(skladSkrj.Item1.Id));

                                                tList.Last().Jm = skladSkrj.Item1.Jm;



                                                var t = tList.Last();

                                                switch (rodzaj)
                                                {
                                                    case RodzajMontazu.ProporcjonalnyCalosciowy:
                                                    case RodzajMontazu.ProporcjonalnyCalosciowyPaletami:
                                                    case RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv:
                                                        t.IloscJm = skladSkrj.Item2 / ((comList != null) ? (comList.PrzelicznikJm) : (1));
                                                        break;
                                                    default:
                                                        t.IloscJm = (skladSkrj.Item2 / comList.PrzelicznikJm) * iloscSzt;
                                                        break;
                                                }

                                                // Price chosen by the same rule as for pattern
                                                // services: 0 or a value above 10 means CenaNetto1.
                                                if (cenaUslugi1do10 == 0)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto1;
                                                if (10 < cenaUslugi1do10)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto1;
                                                if (cenaUslugi1do10 == 1)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto1;
                                                if (cenaUslugi1do10 == 2)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto2;
                                                if (cenaUslugi1do10 == 3)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto3;
                                                if (cenaUslugi1do10 == 4)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto4;
                                                if (cenaUslugi1do10 == 5)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto5;
                                                if (cenaUslugi1do10 == 6)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto6;
                                                if (cenaUslugi1do10 == 7)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto7;
                                                if (cenaUslugi1do10 == 8)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto8;
                                                if (cenaUslugi1do10 == 9)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto9;
                                                if (cenaUslugi1do10 == 10)
                                                    tList.Last().CenaNettoPrzedRabatem = skladSkrj.Item1.Ceny.CenaNetto10;
                                                uslugiWartosc +=
                                                    tList.Last().WartoscNettoPoRabacie;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            err = @"Błąd dodawania pozycji usługi do RW: " + SferaCore.TranslateCOMException(e);
                                            montaz = null;
                                            dok.Zamknij();
                                            return false;
                                        }
                                    }
                                    break;
                            }
                        }

                        #region usluga ppracy
                        // Labour services are added whether or not doliczUslugi is set; entries
                        // with no article or a quantity of 0 or less are skipped. Item2 goes onto
                        // the line as given, with no unit conversion and no multiplying by
                        // iloscSzt.
                        if (uslugiPracyRodzaj != null && uslugiPracyRodzaj.Count() > 0)
                        {
                            foreach (var pracy in uslugiPracyRodzaj)
                            {
                                if (pracy.Item1 != null && pracy.Item2 > 0)
                                {
                                    try
                                    {
                                        tList.Add(poz.Dodaj(pracy.Item1.Id));
                                        // Modes 0, 1 and 2 price the line from the article's price
                                        // table by cenaUslugi1do10; a mode outside 0 to 3 leaves
                                        // the line with only its article set.
                                        if (pracy.Item3 == 0 || pracy.Item3 == 1 || pracy.Item3 == 2)
                                        {
                                            tList.Last().Jm = pracy.Item1.Jm;

                                            tList.Last().IloscJm = pracy.Item2;

                                            if (cenaUslugi1do10 == 0)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto1;
                                            if (10 < cenaUslugi1do10)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto1;
                                            if (cenaUslugi1do10 == 1)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto1;
                                            if (cenaUslugi1do10 == 2)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto2;
                                            if (cenaUslugi1do10 == 3)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto3;
                                            if (cenaUslugi1do10 == 4)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto4;
                                            if (cenaUslugi1do10 == 5)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto5;
                                            if (cenaUslugi1do10 == 6)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto6;
                                            if (cenaUslugi1do10 == 7)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto7;
                                            if (cenaUslugi1do10 == 8)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto8;
                                            if (cenaUslugi1do10 == 9)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto9;
                                            if (cenaUslugi1do10 == 10)
                                                tList.Last().CenaNettoPrzedRabatem = pracy.Item1.Ceny.CenaNetto10;

                                        }

                                        // Mode 3 takes its price from dok.WartoscMagazynowa as
                                        // read at this point, while the RW is still unsaved and
                                        // holds only the lines added before this one.
                                        if (pracy.Item3 == 3)
                                        {
                                            tList.Last().Jm = pracy.Item1.Jm;

                                            tList.Last().IloscJm = pracy.Item2;

                                            tList.Last().CenaNettoPrzedRabatem = dok.WartoscMagazynowa;
                                        }

                                        // Labour value counts toward the PW cost only when
                                        // doliczUslugi is set; otherwise the labour line stays on
                                        // the RW without raising uslugiWartosc.
                                        if (doliczUslugi)
                                            uslugiWartosc +=
                                                tList.Last().WartoscNettoPoRabacie;
                                    }
                                    catch (Exception e)
                                    {
                                        // A failure on a labour line closes the unsaved RW and
                                        // aborts the run with the translated message.
                                        err = @"Błąd dodawania pozycji usługi roboczej do RW: " + SferaCore.TranslateCOMException(e);
                                        montaz = null;
                                        dok.Zamknij();
                                        return false;
                                    }
                                }
                            }
                        }
                        #endregion

                        // The RW remark joins PrefixMontazu, pochodzenie and uwagaRW as prefix,
                        // origin, " - ", remark, and the result passes through Dotnij with 499
                        // before being stored.
                        dok.Uwagi = Dotnij($"{PrefixMontazu(bazaMagazyn)}{pochodzenie} - {uwagaRW}", 499);

                        // A kategoriaRW of 0 leaves the document's category as it was created.
                        if (kategoriaRW != 0)
                            dok.KategoriaId = kategoriaRW;

                        {
                            // PomijanieRezerwacji is set on the PozycjeBrakujace object, whose
                            // wrapper is released at once in the finally even if setting the flag
                            // throws.
                            InsERT.SuBraki bs = null;
                            try
                            {
                                bs = dok.PozycjeBrakujace;

                                bs.PomijanieRezerwacji = true;
                            }
                            finally { if (bs is InsERT.SuBraki) { SferaCore.ZwolnijObiektCOM(bs); bs = null; } }
                        }

                        // wyswietl true or null means an interactive run: the shortage message may
                        // appear, true opens the RW window, and null saves silently but opens the
                        // window if saving throws. wyswietl false only saves, with no message.
                        if (wyswietl == true || wyswietl == null)
                        {
                            if (pomniejszono) MessageBox.Show("Niektóre ilości elementów zostały pomniejszone do aktualnych stanów magazynowych.", "Ignorowane braki magazynowe", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            if (wyswietl == true)
                            {
                                // Outside JestesmyWNavireo, SferaCore.PokazOkno is called with the
                                // RW title before Wyswietl opens the document.
                                if (!JestesmyWNavireo) SferaCore.PokazOkno(navireo, subiekt, "Rozchód wewnętrzny", dok.Tytul.ToString());
                                dok.Wyswietl(false);
                            }
                            else
                            {
                                try { dok.Zapisz(); }
                                catch
                                {
                                    if (!JestesmyWNavireo)
                                        SferaCore.PokazOkno(navireo, subiekt, "Rozchód wewnętrzny", dok.Tytul.ToString());
                                    dok.Wyswietl(false);
                                }
                            }

                            // After showing or saving, the service total is rebuilt from the lines
                            // of kind Usluga as they now stand on the RW, replacing the sum
                            // gathered while adding them. Positions are read as Element[idpoz +
                            // 1], so they are addressed from 1 to Liczba; a line that fails to
                            // read is skipped, and each wrapper is released in turn.
                            if (doliczUslugi)
                            {
                                decimal uslugiWartosc2 = 0;
                                for (int idpoz = 0; idpoz < poz.Liczba; idpoz++)
                                {
                                    InsERT.SuPozycja pozz = null;
                                    try
                                    {
                                        pozz = poz.Element[idpoz + 1];

                                        if ((int)pozz.TowarRodzaj == (int)RodzajTowaruERP.Usluga)
                                            uslugiWartosc2 +=
                                                pozz.WartoscNettoPoRabacie;
                                    }
                                    catch { }
                                    finally
                                    {
                                        if (pozz != null)
                                        {
                                            SferaCore.ZwolnijObiektCOM(pozz);
                                            pozz = null;
                                        }
                                    }
                                }
                                uslugiWartosc = uslugiWartosc2;
                            }
                        }
                        else
                            dok.Zapisz();

                        // Identyfikator confirms the RW was saved: an exception or an id of 0 or
                        // less both count as a failed save, close the RW and return false before
                        // any PW is made.
                        try
                        {
                            RWid = dok.Identyfikator;
                        }
                        catch (Exception e)
                        {
                            RWid = -1;
                            err = @"Błąd zapisu RW, " + SferaCore.TranslateCOMException(e);
                            montaz = null;
                            dok.Zamknij();
                            return false;
                        }
                        if (RWid <= 0)
                        {
                            RWid = -1;
                            err = @"Błąd zapisu2 RW";
                            montaz = null;
                            dok.Zamknij();
                            return false;
                        }
                        // RWwartosc is read only after saving and becomes the base cost spread
                        // over the PW lines.
                        RWwartosc = dok.WartoscMagazynowa;
                        dok.Zamknij();
                    }
                    else
                    {
                        // Without an RW, the PW lines are priced by the PW's own recalculation
                        // instead of by RWwartosc.
                        RWid = 0;
                        RWwartosc = 0;
                    }
                }
                catch (Exception e)
                {
                    err = "Błąd tworzenia RW: " + SferaCore.TranslateCOMException(e);
                    montaz = null;
                    return false;
                }

                // The active warehouse switches to magPwId before the PW is created; this method
                // does not switch it back afterwards.
                if (navireo != null && navireo.MagazynId != magPwId)
                    navireo.MagazynId = magPwId;
                if (subiekt != null && subiekt.MagazynId != magPwId)
                    subiekt.MagazynId = magPwId;

                try
                {
                    if (!bezPW)
                    {
                        // definiowalnePW works like definiowalneRW: 0 creates a standard PW, any
                        // other value names the document definition.
                        if (definiowalnePW == 0)
                            dok2 = dman.DodajPW();
                        else
                            dok2 = dman.DodajDokumentDefiniowalny(definiowalnePW);
                        poz2 = dok2.Pozycje;

                        // The price level goes on the PW only when there is no RW, because
                        // otherwise every PW value is written from RWwartosc.
                        if (bezRW)
                            dok2.PoziomCenyId = poziomCen;

                        if (dataPW != null)
                            dok2.DataWystawienia = dataPW.Value.Date;

                        InsERT.SuPozycja pozz2 = null;
                        try
                        {
                            // For Proporcjonalny, ProporcjonalnyWgWzorca and
                            // ProporcjonalnyCalosciowy with no output list, the PW gets one kit
                            // line: iloscSzt converted by the kit's unit factor, so 10 with
                            // PrzelicznikJm 2 gives 5. It is valued at RWwartosc plus
                            // uslugiWartosc unless PoprawCeneNaRWNa1Grosz returns true; with bezRW
                            // the PW is recalculated first and the line's own value is handed to
                            // that helper.
                            switch (rodzaj)
                            {
                                case RodzajMontazu.Proporcjonalny:
                                case RodzajMontazu.ProporcjonalnyWgWzorca:
                                case RodzajMontazu.ProporcjonalnyCalosciowy:
                                    if (kompletyWyjscioweIloscKodWaga == null)
                                    {
                                        pozz2 = poz2.Dodaj(comList.Id);

                                        pozz2.Jm = comList.Jm;

                                        pozz2.IloscJm = (iloscSzt / comList.PrzelicznikJm);
                                        if (kodDostawyPW != null)
                                            pozz2.KodDostawy = kodDostawyPW;

                                        if (!bezRW)
                                        {
                                            if (!IndywidualneRozwiazania.Rozwiazania.PoprawCeneNaRWNa1Grosz(bazaMagazyn, pozz2, RWwartosc))
                                            {
                                                pozz2.WartoscNettoPoRabacie = RWwartosc + uslugiWartosc;
                                            }
                                        }
                                        else
                                        {
                                            dok2.Przelicz();
                                            IndywidualneRozwiazania.Rozwiazania.PoprawCeneNaRWNa1Grosz(bazaMagazyn, pozz2, pozz2.WartoscNettoPoRabacie);
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // For the plain pallet kind, each output of kind Towar gets a line
                            // whose value is the RW cost plus services, split by quantity against
                            // the quantity sum of all outputs: with 360 to share and outputs of 10
                            // and 20, the line for 10 gets 120.
                            if (rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami)
                                foreach (var artykuly in kompletyWyjscioweIloscKodWaga.Where(k => k.Item1.Rodzaj == RodzajTowaruERP.Towar))
                                {
                                    try
                                    {
                                        pozz2 = poz2.Dodaj(artykuly.Item1.Id);

                                        pozz2.Jm = artykuly.Item1.Jm;

                                        pozz2.IloscJm = (artykuly.Item2 / artykuly.Item1.PrzelicznikJm);
                                        if (artykuly.Item3 != null)
                                            pozz2.KodDostawy = artykuly.Item3;
                                        if (!bezRW)
                                        {
                                            if (!IndywidualneRozwiazania.Rozwiazania.PoprawCeneNaRWNa1Grosz(bazaMagazyn, pozz2, RWwartosc))
                                            {
                                                pozz2.WartoscNettoPoRabacie =
                                                    (
                                                    (RWwartosc + uslugiWartosc) * artykuly.Item2 /
                                                    kompletyWyjscioweIloscKodWaga.Sum(k => k.Item2)
                                                    );
                                            }
                                        }
                                        else
                                        {
                                            dok2.Przelicz();
                                            IndywidualneRozwiazania.Rozwiazania.PoprawCeneNaRWNa1Grosz(bazaMagazyn, pozz2, pozz2.WartoscNettoPoRabacie);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failure on any PW line closes the unsaved PW, then
                                        // loads the saved RW by RWid and deletes it; a failure
                                        // while deleting is appended to err and the RW wrapper is
                                        // still closed and released.
                                        err = @"Błąd dodawania pozycji do PW: " + SferaCore.TranslateCOMException(e);
                                        montaz = null;
                                        dok2.Zamknij();
                                        if (RWid > 0)
                                        {
                                            try
                                            {
                                                dok = dman.Wczytaj(RWid);
                                                if (dok != null)
                                                    dok.Usun(false);
                                            }
                                            catch (Exception e2)
                                            {
                                                err += @"Błąd Usuwania RW, " + SferaCore.TranslateCOMException(e2);
                                            }
                                            finally
                                            {
                                                if (dok != null)
                                                {
                                                    try { dok.Zamknij(); }
                                                    catch { }
                                                    SferaCore.ZwolnijObiektCOM(dok);
                                                    dok = null;
                                                }
                                            }
                                        }
                                        return false;
                                    }
                                    finally
                                    {
                                        // pozz2 is released after each line and set to null, so
                                        // the next Dodaj gets a fresh wrapper and the enclosing
                                        // finally does not release it again.
                                        if (pozz2 != null)
                                        {
                                            SferaCore.ZwolnijObiektCOM(pozz2);
                                            pozz2 = null;
                                        }
                                    }
                                }

                            // This loop runs for the advanced pallet kind and whenever an explicit
                            // list of outputs is given for a kind other than the plain pallet kind,
                            // and spreads the cost by quantity times weight (Item4).
                            if (rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv || (rodzaj != RodzajMontazu.ProporcjonalnyCalosciowyPaletami && kompletyWyjscioweIloscKodWaga != null))
                                foreach (var artykuly in ((rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami)?kompletyWyjscioweIloscKodWaga.Where(k => k.Item1.Rodzaj == RodzajTowaruERP.Towar) : kompletyWyjscioweIloscKodWaga))
                                {
                                    try
                                    {
                                        pozz2 = poz2.Dodaj(artykuly.Item1.Id);

                                        pozz2.Jm = artykuly.Item1.Jm;

                                        pozz2.IloscJm = (artykuly.Item2 / artykuly.Item1.PrzelicznikJm);
                                        if (artykuly.Item3 != null)
                                            pozz2.KodDostawy = artykuly.Item3;
                                        try
                                        {
                                            // Outside the advanced pallet kind, a line whose
                                            // article differs from the first output gets that
                                            // first output's Symbol as its Opis; any exception
                                            // here is swallowed so the line is still priced.
                                            if (rodzaj != RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv && artykuly != kompletyWyjscioweIloscKodWaga[0] && artykuly.Item1.Id != kompletyWyjscioweIloscKodWaga[0].Item1.Id)
                                            {
                                                pozz2.Opis = kompletyWyjscioweIloscKodWaga[0].Item1.Symbol;
                                            }
                                        }
                                        catch { }
                                        if (!bezRW)
                                        {
                                            if (!IndywidualneRozwiazania.Rozwiazania.PoprawCeneNaRWNa1Grosz(bazaMagazyn, pozz2, RWwartosc))
                                            {
                                                // With 300 to share and outputs (10, factor 1) and
                                                // (5, factor 4), the denominator is 10 + 20 = 30, so
                                                // the lines get 100 and 200; a computed share of
                                                // 0.004 is raised to 0.01, and results are rounded
                                                // to two decimals. A factor of 0 or less, or a
                                                // denominator of 0 or less, gives the line a value
                                                // of 0.
                                                if (artykuly.Item4 <= 0)
                                                {
                                                    pozz2.WartoscNettoPoRabacie = 0;
                                                }
                                                else
                                                {
                                                    var suma = RWwartosc + uslugiWartosc;

                                                    var mianownik = kompletyWyjscioweIloscKodWaga.Sum(k => k.Item2 * k.Item4);

                                                    if (mianownik > 0)
                                                    {
                                                        var licznik = artykuly.Item2 * artykuly.Item4;

                                                        var wynik = Math.Max(0.01M, suma * licznik / mianownik);

                                                        pozz2.WartoscNettoPoRabacie =
                                                            Math.Round(wynik, 2);
                                                    }
                                                    else
                                                    {
                                                        pozz2.WartoscNettoPoRabacie = 0;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            dok2.Przelicz();
                                            IndywidualneRozwiazania.Rozwiazania.PoprawCeneNaRWNa1Grosz(bazaMagazyn, pozz2, pozz2.WartoscNettoPoRabacie);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        err = @"Błąd dodawania pozycji do PW: " + SferaCore.TranslateCOMException(e);
                                        montaz = null;
                                        dok2.Zamknij();
                                        if (RWid > 0)
                                        {
                                            try
                                            {
                                                dok = dman.Wczytaj(RWid);
                                                if (dok != null)
                                                    dok.Usun(false);
                                            }
                                            catch (Exception e2)
                                            {
                                                err += @"Błąd Usuwania RW, " + SferaCore.TranslateCOMException(e2);
                                            }
                                            finally
                                            {
                                                if (dok != null)
                                                {
                                                    try { dok.Zamknij(); } catch { }
                                                    SferaCore.ZwolnijObiektCOM(dok);
                                                    dok = null;
                                                }
                                            }
                                        }
                                        return false;
                                    }
                                    finally
                                    {
                                        if (pozz2 != null)
                                        {
                                            SferaCore.ZwolnijObiektCOM(pozz2);
                                            pozz2 = null;
                                        }
                                    }
                                }
                        }
                        catch (Exception e)
                        {
                            // Errors outside the per-line handlers, such as while adding the
                            // single kit line, get the same rollback: the PW is closed and the
                            // saved RW is deleted.
                            err = @"Błąd dodawania pozycji do PW, " + SferaCore.TranslateCOMException(e);
                            montaz = null;
                            dok2.Zamknij();
                            if (RWid > 0)
                            {
                                try
                                {
                                    dok = dman.Wczytaj(RWid);
                                    if (dok != null)
                                        dok.Usun(false);
                                }
                                catch (Exception e2)
                                {
                                    err += @"Błąd Usuwania RW, " + SferaCore.TranslateCOMException(e2);
                                }
                                finally
                                {
                                    if (dok != null)
                                    {
                                        try { dok.Zamknij(); } catch { }
                                        SferaCore.ZwolnijObiektCOM(dok);
                                        dok = null;
                                    }
                                }
                            }
                            return false;
                        }
                        finally
                        {
                            if (pozz2 != null)
                            {
                                SferaCore.ZwolnijObiektCOM(pozz2);
                                pozz2 = null;
                            }
                        }

                        // The PW remark has the same layout as the RW remark, with uwagaPW as its
                        // last part.
                        dok2.Uwagi = Dotnij($"{PrefixMontazu(bazaMagazyn)}{pochodzenie} - {uwagaPW}", 499);

                        if (kategoriaPW != 0)
                            dok2.KategoriaId = kategoriaPW;

                        // Same three-way wyswietl handling as the RW, but with no shortage message
                        // and no rebuilding of service values afterwards.
                        if (wyswietl == true)
                        {
                            if (!JestesmyWNavireo) SferaCore.PokazOkno(navireo, subiekt, "Przychód wewnętrzny", dok2.Tytul.ToString());
                            dok2.Wyswietl(false);
                        }
                        else if (wyswietl == false)
                            dok2.Zapisz();
                        else
                        {
                            try { dok2.Zapisz(); }
                            catch
                            {
                                if (!JestesmyWNavireo)
                                    SferaCore.PokazOkno(navireo, subiekt, "Przychód wewnętrzny", dok2.Tytul.ToString());
                                dok2.Wyswietl(false);
                            }
                        }

                        // The PW save check mirrors the RW one; on failure the PW is closed and
                        // the saved RW is loaded and deleted before returning false.
                        try
                        {
                            PWid = dok2.Identyfikator;
                        }
                        catch
                        {
                            PWid = -1;
                            err = @"Błąd zapisu PW";
                            montaz = null;
                            dok2.Zamknij();
                            if (RWid > 0)
                            {
                                try
                                {
                                    dok = dman.Wczytaj(RWid);
                                    if (dok != null)
                                        dok.Usun(false);
                                }
                                catch (Exception e2)
                                {
                                    err += @"Błąd Usuwania RW, " + SferaCore.TranslateCOMException(e2);
                                }
                                finally
                                {
                                    if (dok != null)
                                    {
                                        try { dok.Zamknij(); } catch { }
                                        SferaCore.ZwolnijObiektCOM(dok);
                                        dok = null;
                                    }
                                }
                            }
                            return false;
                        }
                        if (PWid <= 0)
                        {
                            PWid = -1;
                            err = @"Błąd zapisu2 PW";
                            montaz = null;
                            dok2.Zamknij();
                            if (RWid > 0)
                            {
                                try
                                {
                                    dok = dman.Wczytaj(RWid);
                                    if (dok != null)
                                        dok.Usun(false);
                                }
                                catch (Exception e2)
                                {
                                    err += @"Błąd Usuwania RW, " + SferaCore.TranslateCOMException(e2);
                                }
                                finally
                                {
                                    if (dok != null)
                                    {
                                        try { dok.Zamknij(); } catch { }
                                        SferaCore.ZwolnijObiektCOM(dok);
                                        dok = null;
                                    }
                                }
                            }
                            return false;
                        }
                        dok2.Zamknij();

                    }
                    else
                    {
                        PWid = 0;
                    }
                }
                catch (Exception e)
                {
                    // Any other exception in the PW stage also deletes the saved RW, appending any
                    // deletion error to err before returning false.
                    err = @"Błąd tworzenia PW: " + SferaCore.TranslateCOMException(e);
                    if (RWid > 0)
                    {
                        try
                        {
                            dok = dman.Wczytaj(RWid);
                            if (dok != null)
                                dok.Usun(false);
                        }
                        catch (Exception e2)
                        {
                            err += @"Błąd Usuwania RW, " + SferaCore.TranslateCOMException(e2);
                        }
                        finally
                        {
                            if (dok != null)
                            {
                                try { dok.Zamknij(); } catch { }
                                SferaCore.ZwolnijObiektCOM(dok);
                                dok = null;
                            }
                        }
                    }
                    montaz = null;
                    return false;
                }

                // Both documents are fetched through bazaMagazyn and paired only when both were
                // created and found; err is overwritten by these lookups and reset to empty on
                // success.
                IDokumentERP rw = null, pw = null;

                if (RWid > 0)
                    bazaMagazyn.Dokumenty.PobierzDokument(out rw, out err, RWid);
                if (PWid > 0)
                    bazaMagazyn.Dokumenty.PobierzDokument(out pw, out err, PWid);
                if (RWid > 0 && PWid > 0 && rw != null && pw != null)
                {
                    bazaMagazyn.ParujDokumenty(PWid, pw.NrPelny, RWid, rw.NrPelny);
                }

                // Wykonajmy montaż:
                var m = new MontazGT(bazaMagazyn)
                {
                    Id = 0,

                    Komplet = ((rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletami || rodzaj == RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv) ? ((kompletyWyjscioweIloscKodWaga.Count() == 0) ? null : kompletyWyjscioweIloscKodWaga[0].Item1) : ((comList != null) ? (comList) : ((kompletyWyjscioweIloscKodWaga.Count() == 0) ? null : kompletyWyjscioweIloscKodWaga[0].Item1))),

                    Komplet_KodDostawy = kodDostawyPW.NaString(),

                    DataWykonania = bazaMagazyn.CzasSerwera(),
                    IloscZmontowana = iloscSzt,
                    Uzytkownik = user,
                    DokumentRW = rw,
                    DokumentPW = pw,
                    Pochodzenie = pochodzenie,
                    Rodzaj = RodzajMontazu.Proporcjonalny,
                    Uwagi = uwagaMontazu,
                    Demontaze = new List<DemontazGT>()
                };

                // The record takes Komplet from the first output for pallet kinds (null if that
                // list is empty), otherwise from comList, falling back to the first output. Its
                // Rodzaj is set to Proporcjonalny whatever rodzaj was, and IloscZmontowana is
                // iloscSzt. A false result from Zapisz returns with both documents left saved.
                if (!m.Zapisz(bazaMagazyn, true))
                {
                    err = "Montaz.Zapisz()";
                    montaz = null;
                    return false;
                }
                else
                {
                    err = "";
                    montaz = m;
                    return true;
                }
            }
            catch (Exception e)
            {
                // Exceptions outside the stage handlers return only the translated message; no
                // document is deleted from here.
                err = SferaCore.TranslateCOMException(e);
                montaz = null;
                return false;
            }
            finally
            {
                // Cleanup runs on every exit: permission control is restored, then the RW line
                // wrappers, both position collections and both documents (each closed first,
                // errors ignored) are released, with the manager last.
                try
                {
                    if (wylaczKontroleUprawnien && navireo != null)
                        navireo.KontrolaUprawnien = true;
                }
                catch { }
                // Each slot is set to null after release so no wrapper is released twice.
                for (int i = 0; i < tList.Count; i++)
                {
                    if (tList[i] != null)
                    {
                        SferaCore.ZwolnijObiektCOM(tList[i]);
                        tList[i] = null;
                    }
                }
                if (poz2 != null)
                {
                    SferaCore.ZwolnijObiektCOM(poz2);
                    poz2 = null;
                }
                if (poz != null)
                {
                    SferaCore.ZwolnijObiektCOM(poz);
                    poz = null;
                }
                if (dok != null)
                {
                    try { dok.Zamknij(); } catch { }
                    SferaCore.ZwolnijObiektCOM(dok);
                    dok = null;
                }
                if (dok2 != null)
                {
                    try { dok2.Zamknij(); } catch { }
                    SferaCore.ZwolnijObiektCOM(dok2);
                    dok2 = null;
                }
                if (dman != null)
                {
                    SferaCore.ZwolnijObiektCOM(dman);
                    dman = null;
                }
            }
        }
    }
}
