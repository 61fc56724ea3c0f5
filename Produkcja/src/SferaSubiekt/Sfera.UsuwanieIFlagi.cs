/*
 * Deletes documents and sets flags and custom fields on documents and other objects in Subiekt GT
 * or Navireo through the InsERT Sfera COM objects; flags can also be set through SQL. Which ERP is
 * used is read from Ustawienia.Handler.RodzajERP at each step. Most methods open their own
 * session, work inside try and close it in finally, while the overloads and the optional
 * _subiekt/_navireo parameters use a caller's session and leave it open. The document methods
 * release SuDokument before SuDokumentyManager in finally and show failures in a MessageBox,
 * whereas the flag methods write LogSerwisowy entries and carry on with the next id.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using InsERT;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;
using adWspolne;
using tordeTo;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// Opens a session for the configured ERP, loads the document by id and deletes it. Returns
        /// true only when the deletion call returns without throwing. It returns false when the ERP
        /// is neither kind, when the session fails to start, or when any call throws.
        /// wylaczKontrole reaches only the Navireo start-up, as wylaczKontrolaUprawnien; the
        /// Subiekt GT path does not use it.
        /// </summary>
        public static bool UsunDokument(int id_dokumentu, bool wylaczKontrole)
        {
            // All handles are declared before try and start as null, so finally can tell which
            // ones were created and release only those.
            GT gt = null;
            Subiekt subiekt = null;
            Navireo navireo = null;
            InsERT.SuDokumentyManager suDokMng = null;
            InsERT.SuDokument suDok = null;

            try
            {
                string blad = "";

                // Any other ERP kind returns false here before anything is opened; in finally none
                // of the close branches match, so nothing is released.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo &&
                    Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    blad = "Brak ERP";
                    return false;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // When start-up fails, whatever UruchomSfere put out is passed to ZamknijSfere
                    // and false is returned. The text in blad is not shown to the user.
                    if (!UruchomSfere(out blad, out gt, out subiekt))
                    {
                        ZamknijSfere(gt, subiekt);
                        return false;
                    }
                    // The two ERP checks test different values, so exactly one branch sets
                    // suDokMng before it is used below.
                    suDokMng = subiekt.SuDokumentyManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (!UruchomNavireo(out blad, out navireo, wylaczKontrolaUprawnien: wylaczKontrole))
                    {
                        ZamknijNavireo(navireo);
                        return false;
                    }
                    suDokMng = navireo.SuDokumentyManager;
                }

                // A failure either in loading the document or in deleting it goes to the catch
                // below; the document object loaded here is still closed and released in finally.
                suDok = suDokMng.WczytajDokument(id_dokumentu);
                suDok.Usun(false);

                return true;
            }
            catch (Exception ex)
            {
                // TranslateCOMException is tried first. When it returns an empty string, the raw
                // exception message is shown instead.
                string exSfera = TranslateCOMException(ex);
                if (exSfera.Length == 0) exSfera = ex.Message;
                MessageBox.Show(exSfera);
                return false;
            }
            finally
            {
                // Release order is the document, then the manager, then the session. Closing the
                // document sits in its own try with an empty catch, so a failing Zamknij still
                // lets ZwolnijObiektCOM run.
                if (suDok != null)
                {
                    try { suDok.Zamknij(); } catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDok);
                    suDok = null;
                }
                if (suDokMng != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDokMng);
                    suDokMng = null;
                }

                // The session is closed according to the ERP setting read at this moment, the same
                // check that chose which session to open.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(navireo);
            }
        }

        /// <summary>
        /// Overload for a caller's open Navireo session. It neither opens nor closes that session
        /// and only releases the manager and the document it took from it.
        /// </summary>
        public static bool UsunDokument(InsERT.Navireo navireo, int id_dokumentu, bool wylaczKontrole)
        {
            InsERT.SuDokumentyManager suDokMng = null;
            InsERT.SuDokument suDok = null;

            try
            {
                // Permission checking is turned off only for the duration of this call.
                if (wylaczKontrole) navireo.KontrolaUprawnien = false;
                suDokMng = navireo.SuDokumentyManager;

                suDok = suDokMng.WczytajDokument(id_dokumentu);
                suDok.Usun(false);

                return true;
            }
            catch (Exception ex)
            {
                string exSfera = TranslateCOMException(ex);
                if (exSfera.Length == 0) exSfera = ex.Message;
                MessageBox.Show(exSfera);
                return false;
            }
            finally
            {
                // The flag is set back to true whenever wylaczKontrole was set, not to whatever
                // value it had before the call. This runs before the COM objects are released.
                if (wylaczKontrole) navireo.KontrolaUprawnien = true;
                if (suDok != null)
                {
                    try { suDok.Zamknij(); } catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDok);
                    suDok = null;
                }
                if (suDokMng != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDokMng);
                    suDokMng = null;
                }
            }
        }

        /// <summary>
        /// Same steps as the Navireo overload, using a caller's Subiekt session. It has no
        /// permission switch.
        /// </summary>
        public static bool UsunDokument(InsERT.Subiekt subiekt, int id_dokumentu)
        {
            InsERT.SuDokumentyManager suDokMng = null;
            InsERT.SuDokument suDok = null;

            try
            {
                suDokMng = subiekt.SuDokumentyManager;

                suDok = suDokMng.WczytajDokument(id_dokumentu);
                suDok.Usun(false);

                return true;
            }
            catch (Exception ex)
            {
                string exSfera = TranslateCOMException(ex);
                if (exSfera.Length == 0) exSfera = ex.Message;
                MessageBox.Show(exSfera);
                return false;
            }
            finally
            {
                if (suDok != null)
                {
                    try { suDok.Zamknij(); } catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDok);
                    suDok = null;
                }
                if (suDokMng != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDokMng);
                    suDokMng = null;
                }
            }
        }

        /// <summary>
        /// Loads one document, optionally sets its flag and one custom field, then saves and closes
        /// it. An empty flaga skips the flag, and an empty poleWlasne skips the field. With both
        /// empty, the document is still loaded, saved and closed. innyUser and wylaczUprawnienia
        /// only affect how the session is started.
        /// </summary>
        public static bool UstawFlageNaDokumencie(int id_dokumentu, string flaga, string komentarz, IUzytkownikERP innyUser, string poleWlasne = "", string poleWartosc = "", bool wylaczUprawnienia = false)
        {
            GT gt = null;
            Subiekt subiekt = null;
            Navireo navireo = null;
            InsERT.SuDokumentyManager suDokMng = null;
            InsERT.SuDokument suDok = null;

            try
            {
                string blad = "";

                // Returns false before opening anything when the configured ERP is neither Navireo
                // nor Subiekt GT.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo &&
                    Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    blad = "Brak ERP";
                    return false;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // The session is opened as innyUser when one is given; -1 is passed as
                    // id_magazynu.
                    if (!UruchomSfere(out blad, out gt, out subiekt,
                                id_magazynu: -1, innyUser: innyUser))
                    {
                        ZamknijSfere(gt, subiekt);
                        return false;
                    }
                    suDokMng = subiekt.SuDokumentyManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    // Positional arguments follow the Subiekt call above: -1 as the store id, then
                    // innyUser, then the permission switch.
                    if (!UruchomNavireo(out blad, out navireo, -1, innyUser, wylaczUprawnienia))
                    {
                        ZamknijNavireo(navireo);
                        return false;
                    }
                    suDokMng = navireo.SuDokumentyManager;
                }

                // Any error from loading, setting or saving goes to the catch, which shows it in a
                // MessageBox and returns false.
                suDok = suDokMng.WczytajDokument(id_dokumentu);

                if (flaga != "")
                {
                    // The flag name and its comment are set together. The comment goes through
                    // Dotnij with a limit of 999.
                    suDok.FlagaNazwa = flaga;
                    suDok.FlagaKomentarz = adWspolne.Extensions.Dotnij(komentarz, 999);
                }

                if (poleWlasne != "")
                {
                    // The custom field value goes through Dotnij with a limit of 499, a lower
                    // limit than the flag comment gets.
                    suDok.set_PoleWlasne(poleWlasne, adWspolne.Extensions.Dotnij(poleWartosc, 499));
                }
                // Zamknij runs here after saving and again in finally. That second call is wrapped
                // in an empty catch, so an error from closing an already closed document is
                // swallowed before the object is released.
                suDok.Zapisz();
                suDok.Zamknij();

                return true;
            }
            catch (Exception ex)
            {
                string exSfera = TranslateCOMException(ex);
                if (exSfera.Length == 0) exSfera = ex.Message;
                MessageBox.Show(exSfera);
                return false;
            }
            finally
            {
                if (suDok != null)
                {
                    try { suDok.Zamknij(); } catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDok);
                    suDok = null;
                }
                if (suDokMng != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(suDokMng);
                    suDokMng = null;
                }

                // Closes the session this method opened, for whichever ERP is configured.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(navireo);
            }
        }

        /// <summary>
        /// Metoda odpowiada za ustawianie flag
        /// przez sferę albo przez SQL (poSQL)
        /// </summary>
        /// <param name="poSQL">Ustawiać flagi przez SQL</param>
        /// <param name="id_obiektu">ID obiektu</param>
        /// <param name="fw">Grupa flag</param>
        /// <param name="typObiektu">Typ obiektu dla flag</param>
        /// <param name="flagaId">Id flagi dokumentu</param>
        /// <param name="flaga">Flaga (zazwyczaj ?)</param>
        /// <param name="komentarz">Komentarz jaki jest wyświetlany na fladze</param>
        /// <param name="innyUser">Inny użytkownik ERP</param>
        /// <param name="wylaczUprawnienia">Dla Navireo</param>
        public static bool UstawFlage(
                bool poSQL,
                int[] id_obiektu,
                GrupaFW_ERP fw,
                TypObiektuFW_ERP typObiektu,
                int flagaId,
                string flaga,
                string komentarz,
                IUzytkownikERP innyUser, bool wylaczUprawnienia = false)
        {
            // Sfera path: the flag is identified by its name, flaga. The SQL path further down
            // identifies it by flagaId and typObiektu.
            if (!poSQL)
            {
                GT gt = null;
                Subiekt subiekt = null;
                Navireo navireo = null;

                try
                {
                    // blad only receives start-up errors here. The method reports failures through
                    // LogSerwisowy, not a dialog.
                    string blad = "";

                    if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo &&
                        Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                    {
                        blad = "Brak ERP";
                        return false;
                    }

                    if(Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    {
                        // Like UstawFlageNaDokumencie, the Sfera session starts with store id -1
                        // and the optional other user.
                        if (!UruchomSfere(out blad, out gt, out subiekt,
                                    id_magazynu: -1, innyUser: innyUser))
                        {
                            ZamknijSfere(gt, subiekt);
                            return false;
                        }

                        // Each id is tried on its own. A failure is logged as "ERROR UstawFlage
                        // ex2" and the loop continues, so the method still returns true even when
                        // every id failed.
                        foreach (int id in id_obiektu)
                        {
                            try
                            {
                                // The flag group enum is passed as its int value, and the comment
                                // goes through Dotnij with a limit of 999.
                                subiekt.UstawFlageWlasna((int)fw, id, flaga, adWspolne.Extensions.Dotnij(komentarz, 999));
                            }
                            catch (Exception e)
                            {
                                // Every log entry in this file is built the same way: the time
                                // comes from the production database server, Rodzaj is Informacja
                                // and Status is DoWyslania. Only Nazwa and Opis differ.
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    Data = Program.BazaProdukcji.CzasSerwera(),
                                    Nazwa = "ERROR UstawFlage ex2",
                                    Opis = e.Message,
                                    Rodzaj = RodzajLoguSerwisowego.Informacja,
                                    Serwisant = null,
                                    Status = StatusLoguSerwisowego.DoWyslania
                                }.Zapisz();
                            }
                        }
                    }
                    // Same per-id loop as the Subiekt GT branch, but the call goes through the
                    // Navireo object.
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    {
                        if (!UruchomNavireo(out blad, out navireo, -1, innyUser, wylaczUprawnienia))
                        {
                            ZamknijNavireo(navireo);
                            return false;
                        }

                        foreach(var id in id_obiektu)
                        {
                            try
                            {
                                navireo.UstawFlageWlasna((int)fw, id, flaga, adWspolne.Extensions.Dotnij(komentarz, 999));
                            }
                            catch (Exception e)
                            {
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    Data = Program.BazaProdukcji.CzasSerwera(),
                                    Nazwa = "ERROR UstawFlage ex2",
                                    Opis = e.Message,
                                    Rodzaj = RodzajLoguSerwisowego.Informacja,
                                    Serwisant = null,
                                    Status = StatusLoguSerwisowego.DoWyslania
                                }.Zapisz();
                            }
                        }
                    }

                    // True means only that a session opened and every id was attempted. It does
                    // not mean every flag was set.
                    return true;
                }
                catch (Exception e)
                {
                    // Reached only by errors outside the per-id try blocks, for example an
                    // exception thrown while the session is starting. The session is still closed
                    // in finally.
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(),
                        Nazwa = "ERROR UstawFlage",
                        Opis = e.Message,
                        Rodzaj = RodzajLoguSerwisowego.Informacja,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    }.Zapisz();

                    return false;
                }
                finally
                {
                    // The finally belongs only to the Sfera branch; the SQL branch opens no
                    // session.
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subiekt);
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(navireo);
                }
            }
            else
            {
                try
                {
                    // SQL path: no ERP session is opened. Each id goes to FlagiWlasne on the
                    // warehouse database together with innyUser.
                    foreach(var id in id_obiektu)
                    {
                        try
                        {
                            // A false result is not an exception, so it gets its own log entry
                            // with Opis "false", separate from the exception entry below.
                            if (!Program.BazaMagazyn.FlagiWlasne.UstawFlage(fw, typObiektu, id, flagaId, adWspolne.Extensions.Dotnij(komentarz, 999), innyUser))
                            {
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    Data = Program.BazaProdukcji.CzasSerwera(),
                                    Nazwa = "ERROR UstawFlageSQL",
                                    Opis = "false",
                                    Rodzaj = RodzajLoguSerwisowego.Informacja,
                                    Serwisant = null,
                                    Status = StatusLoguSerwisowego.DoWyslania
                                }.Zapisz();
                            }

                        }
                        catch (Exception e)
                        {
                            // An exception for one id is logged as "ERROR UstawFlageSQL ex2", and
                            // the loop moves on to the next id.
                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Data = Program.BazaProdukcji.CzasSerwera(),
                                Nazwa = "ERROR UstawFlageSQL ex2",
                                Opis = e.Message,
                                Rodzaj = RodzajLoguSerwisowego.Informacja,
                                Serwisant = null,
                                Status = StatusLoguSerwisowego.DoWyslania
                            }.Zapisz();
                        }
                    }
                    
                    // As in the Sfera branch, per-id failures do not change the result.
                    return true;
                }
                catch (Exception e)
                {
                    // Only errors outside the per-id try end up here. They are logged under the
                    // same name as a false result, "ERROR UstawFlageSQL", with the exception
                    // message as Opis.
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(),
                        Nazwa = "ERROR UstawFlageSQL",
                        Opis = e.Message,
                        Rodzaj = RodzajLoguSerwisowego.Informacja,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    }.Zapisz();

                    return false;
                }
            }
        }

        /// <summary>
        /// Ustawianie flag i pol wlasnych
        /// </summary>
        /// <param name="id_obiektu">ID obiektu</param>
        /// <param name="fw">Grupa flag</param>
        /// <param name="flaga">Flaga (zazwyczaj ?)</param>
        /// <param name="komentarz">Komentarz jaki jest wyświetlany na fladze</param>
        /// <param name="typObiektu">Typ obiektu dla pól wlasnych</param>
        /// <param name="poleWartosc">Pola wlasne</param>
        /// <param name="innyUser">Inny użytkownik ERP</param>
        /// <param name="wylaczUprawnienia">Dla Navireo</param>
        public static bool UstawFlageIpola(
                int[] id_obiektu,
                GrupaFW_ERP fw = (GrupaFW_ERP)98347585,
                string flaga = null,
                string komentarz = null,
                TypObiektuPWR_ERP typObiektu = (TypObiektuPWR_ERP)(-99887766),
                Tuple2<string, object>[] poleWartosc = null,
                IUzytkownikERP innyUser = null, bool wylaczUprawnienia = false, Subiekt _subiekt = null, Navireo _navireo = null)
        {
            // An empty id array returns true at once, without checking the ERP or opening a
            // session.
            if (id_obiektu.Count() == 0) return true;

            GT gt = null;
            Subiekt subiekt = null;
            Navireo navireo = null;

            try
            {
                string blad = "";

                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo &&
                    Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    blad = "Brak ERP";
                    return false;
                }


                
                // Subiekt GT branch. When _subiekt is given, it is used as is and gt stays null.
                // The finally then leaves that session open, because it closes only a session this
                // method started.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    if(_subiekt != null)
                    {
                        subiekt = _subiekt;
                    }
                    else
                    {
                        if (!UruchomSfere(out blad, out gt, out subiekt,
                                    id_magazynu: -1, innyUser: innyUser))
                        {
                            ZamknijSfere(gt, subiekt);
                            return false;
                        }
                    }

                    // For each id, the flag step runs first and then every custom field pair. Each
                    // call has its own try, so one failure does not stop the rest. For example,
                    // ids {5, 7} with two pairs in poleWartosc make two flag calls and four custom
                    // field calls.
                    foreach (int id in id_obiektu)
                    {
                        // The default fw value 98347585 means no group was given. The flag is
                        // written only when fw differs from that value and flaga is not null. With
                        // all defaults, the loop writes nothing and the method returns true.
                        if ((int)fw != 98347585 && flaga != null)
                        {
                            try
                            {
                                //Flaga natywnie przez Sferę
                                subiekt.UstawFlageWlasna((int)fw, id, flaga, adWspolne.Extensions.Dotnij(komentarz.NaString(), 999));
                            }
                            catch (Exception e)
                            {
                                // The log name carries the group, id, flag and comment so that the
                                // failed call can be found. The exception message goes in Opis.
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(), Nazwa = "ERROR UstawFlageIpola-Flaga " + +(int)fw + " " + id + " " + flaga + " " + adWspolne.Extensions.Dotnij(komentarz.NaString(), 999), Opis = e.Message, Rodzaj = RodzajLoguSerwisowego.Informacja, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                            }
                        }

                        // The default typObiektu value -99887766 likewise means no type was given.
                        // For example, a call with poleWartosc but the default typObiektu skips
                        // every custom field.
                        if ((int)typObiektu != (-99887766) && poleWartosc != null)
                        {
                            foreach (var p in poleWartosc)
                            {
                                try
                                {
                                    //Pole własne natywnie przez Sferę
                                    subiekt.UstawPoleWlasneWgId((int)typObiektu, id, p.Item1, p.Item2);
                                }
                                catch (Exception e)
                                {
                                    // The log name carries the object type, id, field name and
                                    // value of the failed call.
                                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                    { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(), Nazwa = "ERROR UstawFlageIpola-UstawPoleWlasneWgId " + (int)typObiektu + " " + id + " " + p.Item1 + " " + p.Item2, Opis = e.Message, Rodzaj = RodzajLoguSerwisowego.Informacja, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                                }
                            }
                        }
                    }

                    
                }
                

                // The Navireo branch works like the Subiekt GT one. A given _navireo is used
                // without calling UruchomNavireo and is left open.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if(_navireo != null)
                    {
                        navireo = _navireo;
                    }
                    else
                    {
                        // On a failed start this closes whatever was put out and returns false.
                        // The finally will also call ZamknijNavireo, because _navireo is null.
                        if (!UruchomNavireo(out blad, out navireo, -1, innyUser, wylaczUprawnienia))
                        {
                            ZamknijNavireo(navireo);
                            return false;
                        }
                    }

                    foreach (int id in id_obiektu)
                    {
                        // Same sentinel and null test as the Subiekt GT branch.
                        if ((int)fw != 98347585 && flaga != null)
                        {
                            try
                            {
                                //Flaga natywnie przez Sferę
                                navireo.UstawFlageWlasna((int)fw, id, flaga, adWspolne.Extensions.Dotnij(komentarz.NaString(), 999));
                            }
                            catch (Exception e)
                            {
                                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(), Nazwa = "ERROR UstawFlageIpola-Flaga " + +(int)fw + " " + id + " " + flaga + " " + adWspolne.Extensions.Dotnij(komentarz.NaString(), 999), Opis = e.Message, Rodzaj = RodzajLoguSerwisowego.Informacja, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                            }
                        }

                        // Same sentinel and null test for custom fields.
                        if ((int)typObiektu != (-99887766) && poleWartosc != null)
                        {
                            foreach (var p in poleWartosc)
                            {
                                try
                                {
                                    //Pole własne natywnie przez Sferę
                                    navireo.UstawPoleWlasneWgId((int)typObiektu, id, p.Item1, p.Item2);
                                }
                                catch (Exception e)
                                {
                                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                    { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(), Nazwa = "ERROR UstawFlageIpola-UstawPoleWlasneWgId " + (int)typObiektu + " " + id + " " + p.Item1 + " " + p.Item2, Opis = e.Message, Rodzaj = RodzajLoguSerwisowego.Informacja, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                                }
                            }
                        }
                    }                    

                    
                }

                // As in UstawFlage, returning true does not mean each call succeeded. Failed calls
                // show up only in LogSerwisowy.
                return true;
            }
            catch (Exception e)
            {
                // Reached only by errors outside the per-call try blocks, such as an exception
                // while the session is starting.
                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    Data = Program.BazaProdukcji.CzasSerwera(),
                    Nazwa = "ERROR UstawFlageIpola",
                    Opis = e.Message,
                    Rodzaj = RodzajLoguSerwisowego.Informacja,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz();

                return false;
            }
            finally
            {
                // The session is closed only when this method opened it. A session passed in
                // through _subiekt or _navireo stays open for its caller.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {if(_subiekt == null)
                    ZamknijSfere(gt, subiekt);
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (_navireo == null)   
                        ZamknijNavireo(navireo); 
                }
            }
        }       
    }
}
