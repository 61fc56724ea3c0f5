/*
 * Moves finished goods into a customer order's warehouse when a production order is accepted,
 * using the InsERT Subiekt GT or Navireo automation objects. The method opens an ERP session and
 * builds a first MM transfer from TalnerioMagMG from FIFO dispositions for each KreatorZasob. It
 * lowers each item's Ilosc by what it took, so that a second MM from TalnerioMagDOD covers only
 * the remainder. Each saved MM is linked to the ZK, and the first one is deleted on the paths
 * where the second cannot be built or saved. On success the ZK gets a flag, a comment and two
 * custom fields, and a service log entry is written. The finally block releases the COM objects,
 * closes the session and removes the wait form on every exit from the try block.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraSplashScreen;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Talnerio = Produkcja.IndywidualneRozwiazania.Talnerio;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// Creates up to two MM transfers into the ZK's warehouse, first from TalnerioMagMG and then
        /// from TalnerioMagDOD, links each saved one to dokZK and flags dokZK. Returns true only
        /// when every created transfer got an id. The out numbers and ids are empty or zero on any
        /// failure.
        /// </summary>
        public static bool Talnerio_ZrealizujZKprzyAkceptacjiZP( out string err, out string dokMMnrPelny, out int dokMMid, out string dokMMnrPelny2, out int dokMMid2, Form okno, IUzytkownikERP innyUser, IDokumentERP dokZK, Zlecenie zlecenie, Zlecenie[] zlecenia, KreatorZasob[] wyroby, bool calkowicie, bool wyswietl )
        {
            // COM references for the session, the document manager, both MM documents and their
            // position collections. They are declared here so that the finally block can release
            // whichever of them were created.
            InsERT.GT erpGT = null;
            InsERT.Subiekt subiekt = null;  
            InsERT.Navireo erpNavi = null;
            // Success flag for the whole run. It starts true and turns false only when a saved MM
            // yields no positive id. It gates the second MM, the ZK update and the return value.
            // An MM with no positions leaves it untouched, so a run that adds no positions still
            // counts as a success.
            bool zamykaniemsek = true;
            InsERT.SuDokumentyManager dokManager = null;
            InsERT.SuDokument dokument = null;
            InsERT.SuDokument dok = null;
            InsERT.SuPozycje pozycje = null;
            InsERT.SuDokument dok2 = null;
            InsERT.SuPozycje pozycje2 = null;
            err = "";
            // Ids and full numbers of the saved MMs. An id of 0 means that MM was not saved, and
            // the outputs, ZK texts and log entries are built only from the MMs whose id is
            // non-zero.
            int idDok = 0;
            string nrDok = "";
            int idDok2 = 0;
            string nrDok2 = "";
            try
            {
                // Only Subiekt GT and Navireo are handled. Any other ERP kind returns at once with
                // all outputs cleared. The finally block still runs, but in that case it closes no
                // session.
                if( Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT )
                {
                    err = "Brak ERP";
                    dokMMnrPelny = "";
                    dokMMid = 0;
                    dokMMnrPelny2 = "";
                    dokMMid2 = 0;
                    return false;
                }

                try
                {
                    // Showing the wait form is cosmetic, so any failure here is swallowed. A wait
                    // form that is already visible is closed before a new one is shown with the
                    // ERP-specific caption. DoEvents lets the form paint before the long COM calls
                    // start.
                    if( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible ) SplashScreenManager.Default.CloseWaitForm();
                    Type tWF = typeof( DevExpress.XtraWaitForm.DemoWaitForm );
                    SplashScreenManager.ShowForm( okno, tWF, false, false );
                    SplashScreenManager.Default.SetWaitFormDescription( "Proszę czekać..." );
                    if( Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT ) SplashScreenManager.Default.SetWaitFormCaption( "Uruchamianie Subiekta GT" );
                    if( Ustawienia.Handler.RodzajERP == RodzajERP.Navireo ) SplashScreenManager.Default.SetWaitFormCaption( "Uruchamianie Navireo" );
                    Application.DoEvents();
                }
                catch
                {
                }

                if( Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT )
                {
                    // The session opens with TalnerioMagMG as its current warehouse, which matches
                    // the sender of the first MM. On failure, the detailed err from UruchomSfere
                    // is replaced with a generic message and all outputs are cleared.
                    if( !UruchomSfere( out err, out erpGT, out subiekt, Talnerio.RI.TalnerioMagMG, innyUser, true ) )
                    {
                        ZamknijSfere( erpGT, subiekt );
                        err = "Błąd uruchamiania Subiekta GT.";
                        dokMMnrPelny = "";
                        dokMMid = 0;
                        dokMMnrPelny2 = "";
                        dokMMid2 = 0;
                        return false;
                    }
                    dokManager = subiekt.SuDokumentyManager;
                }
                if( Ustawienia.Handler.RodzajERP == RodzajERP.Navireo )
                {
                    // Same start-up path for Navireo. Both branches leave dokManager set, and
                    // every later step creates its documents through it.
                    if( !UruchomNavireo( out err, out erpNavi, Talnerio.RI.TalnerioMagMG, innyUser, false ) )
                    {
                        ZamknijNavireo( erpNavi );
                        err = "Błąd uruchamiania Navireo.";
                        dokMMnrPelny = "";
                        dokMMid = 0;
                        dokMMnrPelny2 = "";
                        dokMMid2 = 0;
                        return false;
                    }
                    dokManager = erpNavi.SuDokumentyManager;
                }

                // Dodawanie głównego dokumentu MM
                dok = dokManager.DodajMM();
                pozycje = dok.Pozycje;
                // The first MM moves goods from TalnerioMagMG into the warehouse of the customer
                // order.
                dok.MagazynNadawczyId = Talnerio.RI.TalnerioMagMG;
                dok.MagazynOdbiorczyId = dokZK.Magazyn_Id;
                // Positions are added only if the sender warehouse is in the first entry of the
                // order's creator warehouses. Otherwise this MM stays empty and is closed without
                // being saved.
                bool czyNadawczyToKreatorowy = zlecenie.MagazynyKreatora[0].Contains( (int)dok.MagazynNadawczyId );

                if( czyNadawczyToKreatorowy )
                {
                    // Quantities are taken from kZ.Ilosc, which the loop decreases. Whatever this
                    // MM cannot cover is left for the second MM from TalnerioMagDOD.
                    foreach( KreatorZasob kZ in wyroby.Where( p => p.Ilosc > 0 ) )
                    {
                        InsERT.SuPozycja poz = null;
                        try
                        {
                            bool limit3000;
                            IDyspozycjaERP[] dyspozycje;
                            // Asks for FIFO dispositions of this product and delivery code in
                            // TalnerioMagMG, up to the quantity still missing. A false result ends
                            // the whole run before anything is saved. A true result with no
                            // dispositions adds no position and leaves the full Ilosc for the
                            // second MM.
                            if( Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje( out dyspozycje, out err, out limit3000,
                                kZ.Towar.Id, kZ.KodDostawy, kZ.Ilosc, Talnerio.RI.TalnerioMagMG, KolejnoscDyspozycjiERP.FIFO, "" ) )
                            {
                                if( dyspozycje.Count() > 0 )
                                {
                                    poz = (InsERT.SuPozycja)pozycje.Dodaj( kZ.Towar.Id );
                                    // The quantity is zeroed so that it comes only from the
                                    // dispositions assigned in the loop below.
                                    poz.IloscJm = 0;
                                }
                                foreach( IDyspozycjaERP disp in dyspozycje )
                                {
                                    poz.Dysponuj( disp.DokMagRuch.Id, disp.Zadysponowane );
                                    // Example: an Ilosc of 10 with dispositions of 6 and 3 gives a
                                    // position of 9 and leaves Ilosc at 1. This item is then
                                    // picked up again by the TalnerioMagDOD loop. The KreatorZasob
                                    // objects are changed in place, so the caller's wyroby keep
                                    // the reduced quantities.
                                    kZ.Ilosc -= disp.Zadysponowane;
                                }
                            }
                            else
                            {
                                err = "Brak elementów typu: " + kZ.Towar.Nazwa + ", o kodzie dostawy: " + kZ.KodDostawy + ", na magazynie.";
                                dokMMnrPelny = "";
                                dokMMid = 0;
                                dokMMnrPelny2 = "";
                                dokMMid2 = 0;
                                return false;
                            }
                        }
                        finally
                        {
                            if( poz != null )
                            {
                                // Each position is released as soon as it is filled, including
                                // when the early return above leaves the loop.
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( poz );
                                poz = null;
                            }
                        }
                    }
                }
                dok.Uwagi = "Automatyczny dokument MM przed produkcją pod realizację " + dokZK.NrPelny;

                // An MM without positions is never saved, so its id stays 0 and it is left out of
                // the outputs and texts.
                if( dok.Pozycje.Liczba > 0 )
                {
                    InsERT.SuBraki braki = null;
                    try
                    {
                        // Reservations are skipped for shortages on this MM before it is saved.
                        // The shortages wrapper is released right away.
                        braki = dok.PozycjeBrakujace;
                        braki.PomijanieRezerwacji = true;
                    }
                    finally
                    {
                        if( braki != null )
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( braki );
                            braki = null;
                        }
                    }
                    // With wyswietl the MM opens in the ERP window and is saved from there.
                    // Otherwise it is saved directly, with no user interaction.
                    if( wyswietl )
                    {
                        PokazOkno( erpNavi, subiekt, "Przesunięcie międzymagazynowe", dok.Tytul.ToString(), false );
                        dok.Wyswietl( false );
                    }
                    else
                        dok.Zapisz();

                    // Reading Identyfikator shows whether the MM was saved. An exception, or an id
                    // of 0 or less, turns the run into a failure and skips the second MM entirely.
                    if( zamykaniemsek )
                    {
                        try
                        {
                            idDok = (int)dok.Identyfikator;
                        }
                        catch
                        {
                            zamykaniemsek = false;
                        }
                        if( idDok > 0 )
                            zamykaniemsek = true;
                        else
                            zamykaniemsek = false;
                    }

                    if( zamykaniemsek )
                    {
                        // Links the saved MM to the ZK in the warehouse database and keeps its
                        // full number for the outputs and the ZK texts.
                        Program.BazaMagazyn.Dokumenty.PowiazDokument( (int)dok.Identyfikator, dokZK.Id, dokZK.NrPelny );
                        nrDok = (string)dok.NumerPelny;
                    }
                }
                // Closed before the active warehouse is switched, because the next document is
                // created under TalnerioMagDOD.
                dok.Zamknij();

                // Dodawanie dokumentu MM
                if( zamykaniemsek )
                {
                    // The session's current warehouse is set to TalnerioMagDOD before DodajMM, so
                    // that the new document belongs to that warehouse.
                    if( Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT )
                        subiekt.MagazynId = Talnerio.RI.TalnerioMagDOD;
                    if( Ustawienia.Handler.RodzajERP == RodzajERP.Navireo )
                        erpNavi.MagazynId = Talnerio.RI.TalnerioMagDOD;

                    // The second MM goes from TalnerioMagDOD to the same ZK warehouse. It only
                    // takes items whose Ilosc is still positive after the first MM.
                    dok2 = dokManager.DodajMM();
                    pozycje2 = dok2.Pozycje;
                    dok2.MagazynNadawczyId = Talnerio.RI.TalnerioMagDOD;
                    dok2.MagazynOdbiorczyId = dokZK.Magazyn_Id;
                    // The creator-warehouse check is repeated for TalnerioMagDOD. If it fails,
                    // dok2 gets no positions and is not saved.
                    czyNadawczyToKreatorowy = zlecenie.MagazynyKreatora[0].Contains( (int)dok2.MagazynNadawczyId );

                    if( czyNadawczyToKreatorowy )
                    {
                        foreach( KreatorZasob kZ in wyroby.Where( p => p.Ilosc > 0 ) )
                        {
                            InsERT.SuPozycja poz = null;
                            try
                            {
                                bool limit3000;
                                IDyspozycjaERP[] dyspozycje;
                                if( Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje( out dyspozycje, out err, out limit3000,
                                    kZ.Towar.Id, kZ.KodDostawy, kZ.Ilosc, Talnerio.RI.TalnerioMagDOD, KolejnoscDyspozycjiERP.FIFO, "" ) )
                                {
                                    if( dyspozycje.Count() > 0 )
                                    {
                                        poz = (InsERT.SuPozycja)pozycje2.Dodaj( kZ.Towar.Id );
                                        poz.IloscJm = 0;
                                    }
                                    foreach( IDyspozycjaERP disp in dyspozycje )
                                    {
                                        poz.Dysponuj( disp.DokMagRuch.Id, disp.Zadysponowane );
                                        kZ.Ilosc -= disp.Zadysponowane;
                                    }
                                }
                                else
                                {
                                    // By this point the first MM may already be saved and linked,
                                    // so it is deleted before returning. dok2 itself has not been
                                    // saved yet.
                                    err = "Brak elementów typu: " + kZ.Towar.Nazwa + ", o kodzie dostawy: " + kZ.KodDostawy + ", na magazynie.";
                                    if( idDok != 0 )
                                        UsunDokument( idDok, true );
                                    dokMMnrPelny = "";
                                    dokMMid = 0;
                                    dokMMnrPelny2 = "";
                                    dokMMid2 = 0;
                                    return false;
                                }
                            }
                            finally
                            {
                                if( poz != null )
                                {
                                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( poz );
                                    poz = null;
                                }
                            }
                        }
                    }
                    dok2.Uwagi = "Automatyczny dokument MM przed produkcją pod realizację " + dokZK.NrPelny;
                }

                // dok2 is null when the first MM failed, so the zamykaniemsek test has to come
                // first; otherwise reading its positions would fail.
                if( zamykaniemsek && dok2.Pozycje.Liczba > 0 )
                {
                    InsERT.SuBraki braki = null;
                    try
                    {
                        braki = dok2.PozycjeBrakujace;
                        braki.PomijanieRezerwacji = true;
                    }
                    finally
                    {
                        if( braki != null )
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( braki );
                            braki = null;
                        }
                    }
                    if( wyswietl )
                    {
                        PokazOkno( erpNavi, subiekt, "Przesunięcie międzymagazynowe", dok2.Tytul.ToString(), false );
                        dok2.Wyswietl( false );
                    }
                    else
                        dok2.Zapisz();

                    if( zamykaniemsek )
                    {
                        try
                        {
                            // Same id check as for the first MM. The next step depends on whether
                            // dok2 got a positive id.
                            idDok2 = (int)dok2.Identyfikator;
                        }
                        catch
                        {
                            zamykaniemsek = false;
                        }
                        if( idDok2 > 0 )
                            zamykaniemsek = true;
                        else
                            zamykaniemsek = false;
                    }

                    if( zamykaniemsek )
                    {
                        Program.BazaMagazyn.Dokumenty.PowiazDokument( (int)dok2.Identyfikator, dokZK.Id, dokZK.NrPelny );
                        nrDok2 = (string)dok2.NumerPelny;
                    }
                    else
                    {
                        // If dok2 was not saved with an id, the first MM is deleted so that the
                        // failed run does not leave one transfer in place.
                        if( idDok != 0 )
                            UsunDokument( idDok, true );
                    }
                }
                if( dok2 != null )
                    dok2.Zamknij();

                // dok2 is closed and released here, before the ZK update, and set to null so that
                // the finally block skips it.
                if( dok2 != null )
                {
                    try
                    {
                        dok2.Zamknij();
                    }
                    catch
                    {
                    }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( dok2 );
                    dok2 = null;
                }

                try
                {
                    // The wait form is removed before the ZK flag and fields are written.
                    if( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible ) SplashScreenManager.CloseForm();
                }
                catch
                {
                }

                // The ZK is updated only on success. calkowicie picks the flag for full or partial
                // realization; the text differs only in its opening words.
                if( zamykaniemsek )
                {
                    // Aktualizacja statusu dokumentu
                    if( calkowicie )
                    {
                        // The MM list joins the numbers of the saved MMs. With both saved it reads
                        // "nr1, nr2", with one saved it holds that number alone, and with none it
                        // is empty. Linked orders are sorted by Id, have "ZP" replaced with "ZP*"
                        // and are deduplicated after that replacement. With no linked orders, only
                        // zlecenie.Nazwa is named. The same order list and MM list also go into
                        // the custom fields PoleWlasneZKoZP and PoleWlasneZKoMM.
                        UstawFlageIpola( new int[] { dokZK.Id }, GrupaFW_ERP.Dokumenty, Talnerio.RI.TalnerioFlagaZK_ZrealizowanoCalkowicie,
                            zlecenia.Count() == 0 ?
                            "Zrealizowano przed produkcją " + zlecenie.Nazwa + " przy pomocy: " +
                            ( idDok != 0 ? nrDok + ( idDok2 != 0 ? ", " : "" ) : "" ) +
                            ( idDok2 != 0 ? nrDok2 : "" )
                            :
                            "Zrealizowano przed produkcją " + zlecenie.Nazwa + ", powiązując: " +
                            string.Join( ", ", zlecenia.OrderBy( z => z.Id ).Select( z => z.Nazwa.Replace( "ZP", "ZP*" ) ).Distinct() ) + ", przy pomocy: " +
                            ( idDok != 0 ? nrDok + ( idDok2 != 0 ? ", " : "" ) : "" ) +
                            ( idDok2 != 0 ? nrDok2 : "" )
                            , TypObiektuPWR_ERP.Zamówienie_od_klienta,
                            new Tuple2<string, object>[] {
                            new Tuple2<string, object>( Talnerio.RI.PoleWlasneZKoZP,
                                zlecenia.Count() == 0 ? zlecenie.Nazwa : zlecenie.Nazwa + ", " + string.Join( ", ", zlecenia.OrderBy( z => z.Id ).Select( z => z.Nazwa.Replace( "ZP", "ZP*" ) ).Distinct() ) ),
                            new Tuple2<string, object>( Talnerio.RI.PoleWlasneZKoMM, ( idDok != 0 ? nrDok + ( idDok2 != 0 ? ", " : "" ) : "" ) + ( idDok2 != 0 ? nrDok2 : "" ) ) },
                            innyUser, true, subiekt, erpNavi );
                    }
                    else
                    {
                        UstawFlageIpola( new int[] { dokZK.Id }, GrupaFW_ERP.Dokumenty, Talnerio.RI.TalnerioFlagaZK_ZrealizowaneCzesciowo,
                            zlecenia.Count() == 0 ?
                            "Zrealizowano częściowo przed produkcją " + zlecenie.Nazwa + " przy pomocy: " +
                            ( idDok != 0 ? nrDok + ( idDok2 != 0 ? ", " : "" ) : "" ) +
                            ( idDok2 != 0 ? nrDok2 : "" )
                            :
                            "Zrealizowano częściowo przed produkcją " + zlecenie.Nazwa + ", powiązując: " +
                            string.Join( ", ", zlecenia.OrderBy( z => z.Id ).Select( z => z.Nazwa.Replace( "ZP", "ZP*" ) ).Distinct() ) + ", przy pomocy: " +
                            ( idDok != 0 ? nrDok + ( idDok2 != 0 ? ", " : "" ) : "" ) +
                            ( idDok2 != 0 ? nrDok2 : "" )
                            , TypObiektuPWR_ERP.Zamówienie_od_klienta,
                            new Tuple2<string, object>[] {
                            new Tuple2<string, object>( Talnerio.RI.PoleWlasneZKoZP,
                            zlecenia.Count() == 0 ? zlecenie.Nazwa : zlecenie.Nazwa + ", " + string.Join( ", ", zlecenia.OrderBy( z => z.Id ).Select( z => z.Nazwa.Replace( "ZP", "ZP*" ) ).Distinct() ) ),
                            new Tuple2<string, object>( Talnerio.RI.PoleWlasneZKoMM, ( idDok != 0 ? nrDok + ( idDok2 != 0 ? ", " : "" ) : "" ) + ( idDok2 != 0 ? nrDok2 : "" ) ) },
                            innyUser, true, subiekt, erpNavi );
                    }

                    // Dodawanie logu
                    new LogSerwisowy( Program.BazaProdukcji, Program.BazaMagazyn )
                    {
                        // The success entry records the ZK number followed by the MM list, with
                        // status Brak. The error entry below uses DoWyslania instead.
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera( false ),
                        Buffor = null,
                        Nazwa = "RI - zrealizuj ZK przed produkcją",
                        Opis = dokZK.NrPelny+" - "+( idDok != 0 ? nrDok + ( idDok2 != 0 ? ", " : "" ) : "" ) + ( idDok2 != 0 ? nrDok2 : "" ),
                        Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.Brak
                    }.Zapisz( Program.BazaProdukcji, true );
                }
                // Outputs carry only MMs with a non-zero id. The result is zamykaniemsek, so a run
                // that created no MM at all still returns true, with empty outputs.
                err = "";
                dokMMnrPelny = idDok != 0 ? nrDok : "";
                dokMMid = idDok != 0 ? idDok : 0;
                dokMMnrPelny2 = idDok2 != 0 ? nrDok2 : "";
                dokMMid2 = idDok2 != 0 ? idDok2 : 0;
                return zamykaniemsek;
            }
            catch( Exception ex )
            {
                // COM errors are turned into text by TranslateCOMException, with the exception
                // message as a fallback. The message is shown to the user before the outputs are
                // cleared.
                err = TranslateCOMException( ex );
                if( err.Length == 0 ) err = ex.Message;
                MessageBox.Show( err );
                dokMMnrPelny = "";
                dokMMid = 0;
                dokMMnrPelny2 = "";
                dokMMid2 = 0;
                // Dodawanie błędu w logu
                string nrDokk = "";
                string nrDokk2 = "";
                try
                {
                    if( idDok != 0 ) nrDokk = nrDok;
                }
                catch
                {
                }
                try
                {
                    if( idDok2 != 0 ) nrDokk2 = nrDok2;
                }
                catch
                {
                }

                // The error entry puts the ZK number, both MM numbers and the error text into
                // Opis, and is marked DoWyslania.
                new LogSerwisowy( Program.BazaProdukcji, Program.BazaMagazyn )
                {
                    Id = 0,
                    Data = Program.BazaProdukcji.CzasSerwera( false ),
                    Buffor = null,
                    Nazwa = "BŁĄD RI -- zrealizuj ZK przed produkcją",
                    Opis = dokZK.NrPelny + " - " + nrDokk + "," + nrDokk2 + err,
                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz( Program.BazaProdukcji, true );
                return false;
            }
            finally
            {
                // Runs on every exit from the try block. Each document is closed with errors
                // ignored, and each COM object is released and set to null.
                if( dokument != null )
                {
                    try
                    {
                        dokument.Zamknij();
                    }
                    catch
                    {
                    }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( dokument );
                    dokument = null;
                }
                if( pozycje != null )
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( pozycje );
                    pozycje = null;
                }
                if( pozycje2 != null )
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( pozycje2 );
                    pozycje2 = null;
                }
                if( dok != null )
                {
                    try
                    {
                        dok.Zamknij();
                    }
                    catch
                    {
                    }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( dok );
                    dok = null;
                }
                if( dok2 != null )
                {
                    try
                    {
                        dok2.Zamknij();
                    }
                    catch
                    {
                    }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( dok2 );
                    dok2 = null;
                }
                if( dokManager != null )
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM( dokManager );
                    dokManager = null;
                }


                // The session is closed only after every object obtained from it has been
                // released, then the wait form is removed if it is still visible.
                if( Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT )
                    ZamknijSfere( erpGT, subiekt );
                if( Ustawienia.Handler.RodzajERP == RodzajERP.Navireo )
                    ZamknijNavireo( erpNavi );
                try
                {
                    if( SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible ) SplashScreenManager.CloseForm();
                }
                catch
                {
                }
            }
        }
    }
}
