/*
 * Uses the InsERT Sfera COM interface of Subiekt GT or Navireo, chosen by
 * Ustawienia.Handler.RodzajERP, to issue internal stock documents and print product labels. Each
 * public operation follows the same sequence: show a DevExpress wait form, start a session
 * (UruchomSfere for Subiekt GT, UruchomNavireo for Navireo), close the wait form, and work through
 * the session's managers. In finally, each operation releases the COM objects it obtained and
 * closes the session. WystawInwentaryzacje builds RW and PW documents per warehouse and deletes
 * the ones already made if a later one fails. DrukujEtykietyTowarow prints labels for a set of
 * products, and WystawRW_TESTdyspozycji builds one RW from fixed values. The wait form is shared
 * static state through SplashScreenManager.Default, so each operation first closes any form that
 * is already visible.
 */
using InsERT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Produkcja.IndywidualneRozwiazania;
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <param name="dok_rw">[dok_id, dok_l_nr], ...</param>
        /// <param name="dok_pw">[dok_id, dok_l_nr], ...</param>
        /// <param name="pozycjeRW">[mag_id, tw_Id, ilosc, opis], ...</param>
        /// <param name="pozycjePW">[mag_id, tw_Id, ilosc, opis], ...</param>
        public static bool WystawInwentaryzacje(out string err, out Tuple2<int, string>[] dok_rw, out Tuple2<int, string>[] dok_pw, Form okno, Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>[] pozycjeRW, string uwagiRW, Tuple2<int, tordeTo.Encje.ITowarERP, decimal, string>[] pozycjePW, string uwagiPW, bool wyswietl, tordeTo.Encje.IUzytkownikERP innyUser= null, bool wylaczUprawnienia=false)
        {
            err = ""; 
            // The COM references are declared outside the try, so finally can close whatever was
            // obtained before an early return or an exception.
            GT gt = null;
            Subiekt subiekt = null;
            Navireo nav = null;
            SuDokumentyManager dokMan = null;
            SuDokument dok = null;
            SuPozycje poz = null;
            // rw and pw collect the identifier and full number of each document after it is saved
            // or displayed. They feed both the returned arrays and the deletion pass in the inner
            // catch.
            List<Tuple2<int, string>> rw = new List<Tuple2<int, string>>(), pw = new List<Tuple2<int, string>>();

            try
            {
                // Only Subiekt GT and Navireo are handled. For any other ERP kind no session is
                // started, err is set and both output arrays are null.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT) { err = "Brak ERP"; dok_pw = null; dok_rw = null; return false; }

                try
                {
                    // The wait form is shown only when a parent form is given. Any failure in this
                    // block is swallowed, so a UI problem does not stop the ERP work.
                    if (okno != null)
                    {
                        //zamyka ewentualne inne okno oczekiwania
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                        //WINDOW - wiadmość o uruchamianiu
                        Type splashFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, splashFormType, false, false);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                        if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.SubiektGT)
                        {
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                        }
                        if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.Navireo)
                        {
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                        }

                        //OCZEKIWANIE - poczekaj na uruchomienie okna
                        Application.DoEvents();
                    }
                }
                catch
                {
                    //do nothing
                }
                //uruchom serwis zaczytaj z sejsowych subiektGT i Navireo!!
                if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.SubiektGT)
                {
                    // The session starts with warehouse -1, which leaves the session default in
                    // place, because each document group switches the warehouse later. If startup
                    // fails, the pair is closed and err is replaced with a fixed message.
                    if (!UruchomSfere(out err, out gt, out subiekt, -1, innyUser))
                    {
                        ZamknijSfere(gt, subiekt);
                        err = "Błąd uruchamiania Subiekta GT.";
                        dok_pw = null; dok_rw = null;
                        return false;
                    }

                    // After startup only one of subiekt and nav is non-null. The code below uses
                    // that to choose the type cast and the UsunDokument overload.
                    dokMan = subiekt.SuDokumentyManager;
                }
                if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.Navireo)
                {
                    // Navireo starts with the same -1 warehouse and innyUser. A failure follows
                    // the same close-and-fixed-message pattern.
                    if (!UruchomNavireo(out err, out nav, -1, innyUser))
                    {
                        ZamknijNavireo(nav);
                        err = "Błąd uruchamiania Navireo.";
                        dok_pw = null; dok_rw = null;
                        return false;
                    }

                    dokMan = nav.SuDokumentyManager;
                }

                try
                {
                    // zamyka okno oczekiwania
                    if (okno != null)
                    {
                        // The wait form is closed once the session is up, before any document is
                        // built or shown. Finally tries again in case this step was skipped.
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                }
                catch
                {
                    //do nothing
                }

                // dodaj dokumenty
                try
                {
                    //RW
                    if (pozycjeRW.Length != 0)
                    {
                        // One RW document is made per warehouse id (Item1). For example, positions
                        // for warehouses 1, 1, 3 give two documents: warehouse 1 with two
                        // positions and warehouse 3 with one. An empty array makes no RW.
                        foreach (var gr in pozycjeRW.GroupBy(x => x.Item1))
                        {
                            // The session's warehouse is switched before DodajRW, so the document
                            // is created while this group's warehouse is current. gr.First().Item1
                            // is the same value as the group key.
                            if (nav != null) ((_Navireo)nav).MagazynId = gr.First().Item1;
                            if (subiekt != null) ((_Subiekt)subiekt).MagazynId = gr.First().Item1;

                            dok = dokMan.DodajRW();

                            poz = dok.Pozycje;

                            // il holds, per product id, the stock still available in this
                            // warehouse group. It is filled on a product's first position and
                            // drawn down by later ones, so repeated positions for one product
                            // cannot together exceed the stock.
                            Dictionary<int, decimal> il = new Dictionary<int, decimal>();

                            // dodaj pozycje
                            foreach (var tow in gr)
                            {
                                if (!il.ContainsKey(tow.Item2.Id))
                                {
                                    tow.Item2.StanyMagazynowe = null;

                                    // Available stock is the sum of Stan over the product's stock
                                    // entries whose Magazyn_Id matches this group's warehouse.
                                    il.Add(tow.Item2.Id, tow.Item2.StanyMagazynowe.Where(x => x.Magazyn_Id == gr.First().Item1).Sum(x => x.Stan));
                                }

                                //// dodaj pozycję
                                SuPozycja pozycja = null;
                                try
                                {
                                    // The position is created from the product id, then unit,
                                    // quantity and description are set on it. Finally releases the
                                    // COM position even if a setter threw, and the exception still
                                    // reaches the catch below that deletes the documents already
                                    // made.
                                    pozycja = poz.Dodaj(tow.Item2.Id);

                                    pozycja.Jm = tow.Item2.Jm;
                                    // ilość rezerwacji minimalnie dostępna
                                    decimal _il = il[tow.Item2.Id];
                                    // The RW quantity is clamped to the remaining stock. Example:
                                    // stock 5 and positions asking 3 then 4. The first gets 3,
                                    // leaving 2; the second gets min(4, 2) = 2, leaving 0; a third
                                    // would get 0.
                                    pozycja.IloscJm = Math.Min(tow.Item3, _il);
                                    // The remaining stock is reduced by the quantity read back
                                    // from the position and never goes below 0.
                                    il[tow.Item2.Id] = Math.Max(0, _il - (decimal)pozycja.IloscJm);

                                    pozycja.Opis = tow.Item4;
                                }
                                finally
                                {
                                    if (pozycja != null)
                                    {
                                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycja); pozycja = null;
                                    }
                                }
                            }

                            ////dodaj uwagi
                            dok.Uwagi = uwagiRW;

                            // wyswietl rigi dokument

                            if (wyswietl)
                            {
                                // With wyswietl the document goes to the ERP's own window instead
                                // of being saved here. Its identifier and full number are read
                                // only after that call returns.
                                PokazOkno(nav, subiekt, "Rozchód wewnętrzny", dok.Tytul.ToString(), false);
                                dok.Wyswietl(false);
                            }
                            else dok.Zapisz();
                            // The entry is recorded only after save or display, so the document
                            // being built when a failure happens is not in rw. Finally closes and
                            // releases that document.
                            rw.Add(new Tuple2<int, string>((int)dok.Identyfikator, (string)dok.NumerPelny));
                            dok.Zamknij();

                            // para obiektów, ktorych serwis nie zdążył zwolnic
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(poz); poz = null;
                            // Both references are set to null after release, so finally neither
                            // closes nor releases them a second time.
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok); dok = null;
                        }
                    }

                    //PW
                    if (pozycjePW.Length != 0)
                    {
                        // PW documents are grouped by warehouse in the same way and are made only
                        // after every RW group has finished.
                        foreach (var gr in pozycjePW.GroupBy(x => x.Item1))
                        {
                            if (nav != null) ((_Navireo)nav).MagazynId = gr.First().Item1;
                            if (subiekt != null) ((_Subiekt)subiekt).MagazynId = gr.First().Item1;

                            dok = dokMan.DodajPW();

                            poz = dok.Pozycje;

                            // dodaj pozycje
                            foreach (var tow in gr)
                            {
                                //// dodaj pozycję
                                SuPozycja pozycja = null;
                                try
                                {
                                    pozycja = poz.Dodaj(tow.Item2.Id);

                                    pozycja.Jm = tow.Item2.Jm;
                                    // PW quantities are used as requested, with no stock check and
                                    // no clamp like the one on the RW side.
                                    pozycja.IloscJm = tow.Item3;

                                    pozycja.Opis = tow.Item4;
                                }
                                finally
                                {
                                    if (pozycja != null)
                                    {
                                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycja); pozycja = null;
                                    }
                                }
                            }

                            ////dodaj uwagi
                            dok.Uwagi = uwagiPW;

                            ////zapisz
                            if (wyswietl)
                            {
                                PokazOkno(nav, subiekt, "Przychód wewnętrzny", dok.Tytul.ToString(), false);
                                dok.Wyswietl(false);
                            }
                            else dok.Zapisz();
                            // As with RW, the identifier and full number are recorded after save
                            // or display and before the document is closed.
                            pw.Add(new Tuple2<int, string>((int)dok.Identyfikator, (string)dok.NumerPelny));
                            dok.Zamknij();

                            // para obiektów, ktorych serwis nie zdążył zwolnic
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(poz); poz = null;
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok); dok = null;
                        }
                    }
                }
                catch
                {
                    //bool całościowo... albo oba dokumenty OK, albo ani INW_PW i INW_RW nie zostanie na bazie
                    foreach (var del in pw)
                    {
                        // Any failure while building documents deletes every document already
                        // recorded, PW first and then RW, through the session that is still open.
                        // wylaczUprawnienia is passed only to the Navireo overload. No message box
                        // is shown here, and err is not set.
                        if (nav != null) UsunDokument(nav, del.Item1, wylaczUprawnienia);
                        if (subiekt != null) UsunDokument(subiekt, del.Item1);
                    }
                    foreach (var del in rw)
                    {
                        if (nav != null) UsunDokument(nav, del.Item1, wylaczUprawnienia);
                        if (subiekt != null) UsunDokument(subiekt, del.Item1);
                    }

                    dok_pw = null; dok_rw = null;
                    return false;
                }

                // Reached only when both loops finish. The arrays keep creation order, with one
                // entry per warehouse group.
                dok_pw = pw.ToArray(); dok_rw = rw.ToArray();
                return true;
            }
            catch (Exception exc)
            {
                // Failures outside the inner try, such as session startup, land here. err comes
                // from TranslateCOMException, or from exc.Message when that returns empty, and is
                // shown in a message box before returning false.
                err = TranslateCOMException(exc);
                if (err.Length == 0) err = exc.Message;

                MessageBox.Show(err);
                dok_pw = null; dok_rw = null;
                return false;
            }
            finally
            {
                //ze względu na interaktywny eksport Subiekta, klasy należy zamknąć
                if (dok != null)
                {
                    // dok is non-null here only when an exception left a document open. A failing
                    // Zamknij is ignored, so the releases and the session close below still run.
                    try { dok.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok); dok = null;
                }

                if (dokMan != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokMan); dokMan = null;
                }

                // The session is closed according to the ERP kind, after its documents and manager
                // have been released.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(nav);
                //zamknij serwis

                try
                {
                    // zamyka okno oczekiwania
                    if (okno != null)
                    {
                        // The wait form is closed again here to cover the returns and exceptions
                        // that skipped the earlier close.
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                }
                catch
                {
                    //do nothing
                }
            }
        }


        /// <param name="towary">twId, ilosc</param>
        public static bool DrukujEtykietyTowarow(out string err, Form okno, tordeTo.Encje.IUzytkownikERP innyUser, Tuple<int, decimal>[] towary, bool wyswietl)
        {
            err = "";

            // A null or empty product list returns success without starting a wait form or an ERP
            // session.
            if (towary == null || towary.Count() == 0) return true;

            GT gt = null;
            Subiekt subiekt = null;
            Navireo nav = null;
            bool blad = true;
            Okno oknoERP = null;
            TowaryManager man = null;
            TowaryKolekcja towaryko = null;


            try
            {
                // Any ERP kind other than Subiekt GT or Navireo returns false before anything is
                // started.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                { err = "Brak ERP"; return false; }

                //waitform
                try
                {
                    //zamyka ewentualne inne okno oczekiwania
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null
                        && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                    //WINDOW - wiadmość o uruchamianiu
                    Type splashFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    // Unlike WystawInwentaryzacje, this wait form is shown whatever okno holds.
                    // Errors in this block are swallowed.
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, splashFormType, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                    if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.SubiektGT)
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    }
                    if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.Navireo)
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    }

                    //OCZEKIWANIE - poczekaj na uruchomienie okna
                    Application.DoEvents();
                }
                catch
                {
                    //do nothing
                }

                // przygotuj selecta
                string select = "tw_Id IN (" + string.Join(", ", towary.Select(x => x.Item1.ToString())) + ")";

                // Only when the current NIP equals NIP_Hydraulics, each pair's decimal is written
                // to tw_Objetosc of its product by a parameterised UPDATE on the warehouse
                // database, before the ERP session starts. A failing row is skipped and the rest
                // still run.
                if(IndywidualneRozwiazania.Rozwiazania.OBECNY_NIP == IndywidualneRozwiazania.Rozwiazania.NIP_Hydraulics)
                {
                    foreach (var item in towary)
                    {
                        try
                        {
                            DataTable dt1;
                            Program.BazaMagazyn.BazaSQL.Result(
                                    @"UPDATE tw__Towar SET tw_Objetosc = @obj  WHERE tw_Id = @twId",
                                    new SqlParameter[] { new SqlParameter("@twId", item.Item1), new SqlParameter("@obj", item.Item2) },
                                    out dt1);
                        }
                        catch
                        {
                            // nic nie róbimy!
                        }
                    }
                }

                //uruchom serwis zaczytaj z sejsowych subiektGT i Navireo!!
                if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.SubiektGT)
                {
                    // Startup failure closes the pair, replaces err with a fixed message and
                    // returns false. Finally then releases nothing else, because the manager and
                    // collection are still null.
                    if (!UruchomSfere(out err, out gt, out subiekt, -1, innyUser))
                    {
                        ZamknijSfere(gt, subiekt);
                        err = "Błąd uruchamiania Subiekta GT.";
                        return false;
                    }

                    man = subiekt.TowaryManager;
                    // The collection filter is built from the product ids; for example, ids 5 and
                    // 12 give "tw_Id IN (5, 12)". The ids are ints, so the filter holds only
                    // digits, commas and spaces.
                    towaryko = man.OtworzKolekcje(select);
                }
                if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.Navireo)
                {
                    if (!UruchomNavireo(out err, out nav, -1, innyUser))
                    {
                        ZamknijNavireo(nav);
                        err = "Błąd uruchamiania Navireo.";
                        return false;
                    }

                    man = nav.TowaryManager;
                    // Navireo opens its collection with the same filter through its own
                    // TowaryManager.
                    towaryko = man.OtworzKolekcje(select);
                }

                //waitform
                try
                {
                    // zamyka okno oczekiwania
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null
                        && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible
                        ) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                {
                    //do nothing
                }

                // The label template is the lowest nu_Id in nk_Szablon with nu_IdZrodlaDanych = 2.
                // It is read directly through SQL, not through Sfera.
                int szablonId = Program.BazaMagazyn.BazaSQL.Result<int>(
                    "SELECT TOP 1 nu_Id FROM nk_Szablon WHERE nu_IdZrodlaDanych = 2 ORDER BY nu_Id");

                //ustawienie okna ERPO
                if (wyswietl && subiekt != null)
                {
                    // When a preview is requested, the ERP window is made visible and then hidden
                    // again before printing. oknoERP is kept so finally can release it.
                    oknoERP = subiekt.Okno;
                    oknoERP.Widoczne = true;
                    oknoERP.Widoczne = false;
                }
                if (wyswietl && nav != null)
                {
                    oknoERP = nav.Okno;
                    oknoERP.Widoczne = true;
                    oknoERP.Widoczne = false;
                }


                // drukuj etiklety
                towaryko.DrukujNaklejkiZTowarami(szablonId, 1, null, false, 1, 1, null, false, wyswietl);
                // Success is reported once the print call returns. The decimals in towary are used
                // only by the UPDATE above and never reach the print call.
                return true;
            }
            catch (Exception exc)
            {
                // Errors from startup, the template query or printing are translated, or fall back
                // to exc.Message, then shown to the user before returning false.
                err = TranslateCOMException(exc);
                if (err.Length == 0) err = exc.Message;

                MessageBox.Show(err);
                return false;
            }
            finally
            {
                // The release order is window, then collection, then manager, and then the
                // session. Each is checked for null because an early return can leave the later
                // ones unset.
                if (oknoERP != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(oknoERP); oknoERP = null;
                }
                if (towaryko != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towaryko); towaryko = null;
                }
                if (man != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(man); man = null;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(nav);

                //waitform
                try
                {
                    // zamyka okno oczekiwania
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null
                        && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible
                        ) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                {
                    //do nothing
                }
            }
        }

        public static bool WystawRW_TESTdyspozycji(out string err, out int dokId, Form okno, tordeTo.Encje.IUzytkownikERP innyUser, int magId, 
            string uwaga)
        {
            err = "";

            // maksymalna długosć Uwagi to 500 znaków
            string uw = uwaga;
            if (uw.Length >= 500) uw = uw.Substring(0, 499);

            GT gt = null;
            Subiekt subiekt = null;
            Navireo nav = null;
            bool blad = true;
            SuDokumentyManager dokMan = null;
            SuDokument dok = null;
            SuPozycje poz = null;
            SuPozycja pozycja = null;
            SuPozycja pozycja2 = null;
            SuPozycja pozycja3 = null;
            SuPozycja pozycja4 = null;
            SuPozycja pozycja5 = null;
            SuPozycja pozycja6 = null;



            try
            {
                // Any ERP kind other than Subiekt GT or Navireo returns false with dokId 0.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                { err = "Brak ERP"; dokId = 0; return false; }

                //waitform
                try
                {
                    //zamyka ewentualne inne okno oczekiwania
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null
                        && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                    //WINDOW - wiadmość o uruchamianiu
                    Type splashFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, splashFormType, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                    if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.SubiektGT)
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    }
                    if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.Navireo)
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    }

                    //OCZEKIWANIE - poczekaj na uruchomienie okna
                    Application.DoEvents();
                }
                catch
                {
                    //do nothing
                }


                //uruchom serwis zaczytaj z sejsowych subiektGT i Navireo!!
                if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.SubiektGT)
                {
                    // Unlike the other operations, this session starts with magId as its
                    // warehouse, so the RW is created for that warehouse.
                    if (!UruchomSfere(out err, out gt, out subiekt, magId, innyUser))
                    {
                        ZamknijSfere(gt, subiekt);
                        err = "Błąd uruchamiania Subiekta GT.";
                        dokId = 0;
                        return false;
                    }

                    dokMan = subiekt.SuDokumentyManager;
                }
                if (Ustawienia.Handler.RodzajERP == Produkcja.RodzajERP.Navireo)
                {
                    if (!UruchomNavireo(out err, out nav, magId, innyUser))
                    {
                        ZamknijNavireo(nav);
                        err = "Błąd uruchamiania Navireo.";
                        dokId = 0;
                        return false;
                    }

                    dokMan = nav.SuDokumentyManager;
                }


                //waitform
                try
                {
                    // zamyka okno oczekiwania
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null
                        && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible
                        ) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                {
                    //do nothing
                }

                // dodaj dokument
                dok = dokMan.DodajRW();

                poz = dok.Pozycje;

                // PoziomCenyId is set before any position is added. Prices are recalculated from
                // the price level only after all six positions exist.
                dok.PoziomCenyId = -1;

                // dodaj mankament w rozbijaniu ( id - z bazy subiekta )

                // blachy ( mankament w technologii )
                pozycja = poz.Dodaj(10386);
                // The first four positions use the same product id with quantity 0, and each is
                // passed to Dysponuj with a fixed pair of numbers. The last two use other product
                // ids with fixed quantities and no Dysponuj call.
                pozycja.IloscJm = 0;
                pozycja.Jm = "szt.";
                pozycja.Dysponuj(475910, 11);

                pozycja2 = poz.Dodaj(10386);
                pozycja2.IloscJm = 0;
                pozycja2.Jm = "szt.";
                pozycja2.Dysponuj(475911, 11);

                // ramy
                pozycja3 = poz.Dodaj(10386);
                pozycja3.IloscJm = 0;
                pozycja3.Jm = "szt.";
                pozycja3.Dysponuj(475909, 1);

                pozycja4 = poz.Dodaj(10386);
                pozycja4.IloscJm = 0;
                pozycja4.Jm = "szt.";
                pozycja4.Dysponuj(475912, 1);

                // ( błędy formuł )
                pozycja5 = poz.Dodaj(10387);
                pozycja5.Jm = "szt.";
                pozycja5.IloscJm = 22;

                pozycja6 = poz.Dodaj(10388);
                pozycja6.Jm = "szt.";
                pozycja6.IloscJm = 44;

                // przelicz pozycje wedlug poziomu ceny tak aby razem z dokumentem nie zapisać cen 0
                dok.Pozycje.PrzeliczWedlugPoziomuCen();

                // dodaj uwagi
                dok.Uwagi = "Montażysta montowanie: Produkcja - ZP 2586 / 2019//Poz 1//Prz 1//Prac PALETY";

                //zapisz i wyświetl
                dok.Wyswietl(false);

                // dokId stays 0 unless a positive identifier can be read from the document after
                // display.
                dokId = 0;

                // jeżeli jest problem z zapisaniem!! złap błąd
                if (blad)
                {
                    // blad starts true, so this block always runs. If Identyfikator throws, or
                    // gives 0 or less, the method returns false with dokId 0. An identifier of
                    // 1234 returns true with dokId 1234.
                    try { dokId = (int)dok.Identyfikator; } catch { blad = false; }
                    if (dokId > 0) blad = true; else blad = false;
                }

                // dok is not set to null after this close, so finally calls Zamknij on it again,
                // ignoring any error, and then releases it.
                dok.Zamknij();

                return blad;
            }
            catch (Exception exc)
            {
                // Exceptions are translated, or fall back to exc.Message, shown in a message box,
                // and reported as false with dokId 0.
                err = TranslateCOMException(exc);
                if (err.Length == 0) err = exc.Message;

                MessageBox.Show(err);
                dokId = 0;
                return false;
            }
            finally
            {
                ////ze względu na interaktywny eksport Subiekta i wystawii dokumentów, klasy należy zamknąć
                if (dok != null)
                {
                    try { dok.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok); dok = null;
                }

                if (dokMan != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokMan); dokMan = null;
                }

                // The session is closed according to the ERP kind after the document and manager
                // have been released.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(nav);

                //waitform
                try
                {
                    // zamyka okno oczekiwania
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null
                        && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible
                        ) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// Starts a Subiekt GT Sfera session for the application's selected user, or for innyUser
        /// when given. On success the caller owns gt and subiekt and must close them with
        /// ZamknijSfere. Connection data comes from the Magazyn connection stored in the production
        /// database. With rezerwujLicencje, it probes the session and restarts it while the
        /// database reports a lock, up to a fixed number of retries.
        /// </summary>
        public static bool UruchomSfere(out string err, out GT gt, out Subiekt subiekt, int id_magazynu = -1, tordeTo.Encje.IUzytkownikERP innyUser = null, bool rezerwujLicencje=true)
        {
            // The outputs are cleared first so every return path leaves them defined.
            gt = null;
            subiekt = null;


            //uruchom i upewnij się czy isnieje instancja Subiekta GT
            try
            {
                gt = new GT();

                // zczytaj dane połączeniowe bazy danych
                adBazaProdukcja.Encje.Polaczenie dbpol = null;
                // If the stored connection cannot be read, the method returns false with a short
                // marker in err and subiekt still null.
                if (!(adBazaProdukcja.Encje.Polaczenie.Wczytaj(out dbpol, Program.BazaProdukcji, adBazaProdukcja.Encje.RodzajPolaczenia.Magazyn, false)))
                {
                    err = " PobierzPolaczenie() ";
                    subiekt = null;
                    return false;
                }
                // stwórz builder do połączenia i przypisz dane autoryzacyjne
                SqlConnectionStringBuilder stringbuilder = new SqlConnectionStringBuilder(dbpol.ConnectionString);
                // Server, database, user and password are copied from the stored connection
                // string. IntegratedSecurity selects Windows authentication; anything else selects
                // mixed.
                gt.Serwer = stringbuilder.DataSource;
                gt.Baza = stringbuilder.InitialCatalog;

                if (stringbuilder.IntegratedSecurity) gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                else gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;

                gt.Uzytkownik = stringbuilder.UserID;
                gt.UzytkownikHaslo = stringbuilder.Password;
                gt.Produkt = ProduktEnum.gtaProduktSubiekt;


                // ustaw operatora na uzytkownika zalogowanego do aplikacji Produkcja
                string oper = innyUser == null ? 
                    (Ustawienia.Handler.WybranyUżytkownik.Nazwisko + " " + Ustawienia.Handler.WybranyUżytkownik.Imie).Trim()
                    : (innyUser.Nazwisko + " " + innyUser.Imie).Trim();

                // The operator name is the surname, a space and the first name, trimmed; a surname
                // X with an empty first name gives "X" with no trailing space. innyUser, when
                // given, replaces the selected user for both the name and the password.
                gt.Operator = oper;



                // użyj hasła uzytkonwnika subiekta ze zczytaną nazwą
                string _haslo =  innyUser == null? Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.Haslo: innyUser.Haslo;

                gt.OperatorHaslo = _haslo;

                // operatorhaslo pozwala zalogować się wszystkim użytkownikom (w domyślnej konfiguracji InsERT) bez względu jakie jest kr_StanowiskoKasa. PO uruchomieniu można zmienić operatora na dowolnego

                // uruchom serwis - zaloguj się operatorem przez ktorego uruchamiane jest oprogramowanie: nie wyswietla widocznego okna, sluzy do wykonywania programistycznych operacji, nie rezerwuje licencji, blokuje zmiane uzytkownika
                subiekt = (Subiekt)gt.Uruchom(2, 6);

                // err is cleared once the session has started. The lock retries below never set
                // it.
                err = "";


                // wymuś rezerwaqcję licencji ponieważ potrzeba wykonania aktualizacji bazy itp.termin płatności, cena brutto w dok prz
                // ta operacja pozwoli wyrzucić komunikat zablokowanego rekordu, bez dalszego brnięcia w dokument
                int i = 20; bool locked = false;
                // The first pass only probes. Each later pass counts i down from 20 and stops at
                // 0; otherwise it waits 3 s, ends and releases the locked session, and starts a
                // new one. Traced through, that is at most 19 restarts and 57 s of waiting before
                // it gives up with locked still true.
                if (rezerwujLicencje)
                {
                    do
                    {
                        if (locked)
                        {
                            i--;
                            if (i == 0)
                            {
                                // narazie nie wyrzucam błędu bo używamy tego kodu do dopasowania sie do serwisu Sfery
                                break;
                            }

                            System.Threading.Thread.Sleep(3000);

                            if (subiekt != null)
                            {
                                subiekt.Zakoncz();
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(subiekt); subiekt = null;
                            }
                            subiekt = (Subiekt)gt.Uruchom(2, 6);
                        }

                        // jesli nie mozna załadowac towaru id 0 i wywali błąd RecordLocked to blokada jest na całej bazie
                        Towar towar = null;
                        TowaryManager towM = null;
                        try
                        {
                            towM = subiekt.TowaryManager;
                            // Loading product 0 is the probe. Success, or any error other than the
                            // HRESULT compared below, counts as unlocked and ends the loop; only
                            // that HRESULT makes the loop repeat.
                            towar = towM.WczytajTowar(0);
                            locked = false;
                        }
                        catch (Exception exc)
                        {
                            if (exc.HResult == unchecked((int)0x800412BE))  //// "RecordLocked"
                                locked = true;
                            else
                                locked = false;
                        }
                        finally
                        {
                            // The probe's product and manager are closed and released on every
                            // pass, so no probe object outlives its pass or its session.
                            if (towar != null)
                            {
                                try
                                {
                                    towar.Zamknij();
                                }
                                catch { }
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towar); towar = null;
                            }

                            if (towM != null)
                            {
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towM); towM = null;
                            }
                        }




                    } while (locked);
                    // When the retries run out while still locked, a service log entry of kind
                    // BrakLicencjiSfery with status DoWyslania is saved. The method still goes on
                    // and returns true with the session it holds.
                    if (locked)
                    {
                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null, null)
                        {
                            Id = 0,
                            Data = Program.BazaProdukcji.CzasSerwera(false),
                            Buffor = null,
                            Nazwa = "Zabrakło licencji Sfery",
                            Opis = "Zabrakło licencji Sfery",
                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BrakLicencjiSfery,
                            Serwisant = null,
                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                        }.Zapisz(Program.BazaProdukcji, true);
                    }
                }

                // ustaw magazyn na ustalone przez produkcję
                if (id_magazynu != -1)
                    subiekt.MagazynId = id_magazynu;

            }
            catch (Exception exc)
            {
                // Any exception ends the session if one exists, releases gt, and returns false
                // with both outputs null. err comes from TranslateCOMException, or from
                // exc.Message when that is empty.
                err = TranslateCOMException(exc);
                if (err.Length == 0) err = exc.Message;

                if (subiekt != null)
                {
                    subiekt.Zakoncz();
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(subiekt); subiekt = null;
                }

                if (gt != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(gt); gt = null;
                }



                return false;
            }

            return true;
        }

    }
}
