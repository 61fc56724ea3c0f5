/*
 * Undoes assemblies in the warehouse. It either disassembles part of an assembled set, receiving
 * its components back with a PW and issuing the set with an RW, or deletes an assembly together
 * with its documents. The GT_ and NX_ entry points check that the assembly's original PW and RW
 * still exist and then hand over to Rozmontuj. Rozmontuj splits the requested count over the
 * original RW's stock movements, saves the PW, then the RW, pairs them and appends a DemontazGT
 * record to the assembly. A failure after the PW is saved deletes it again through UsunPW.
 * Document deletion goes through either the Subiekt/Navireo COM document manager, with retries, or
 * a Sfera proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using MontazystaZalneTec.Baza.Encje;
using InsERT;
using NexoSfera;

namespace MontazystaZalneTec {
    public static partial class Montazysta {

        /// <summary>
        /// Returns false with the missing document's full number when the assembly's PW or RW has
        /// been removed. Otherwise it passes Subiekt on with a null Navireo, so Rozmontuj takes its
        /// document manager and warehouse switching from Subiekt alone.
        /// </summary>
        public static bool GT_Rozmontuj(out string err, out DemontazGT demontaz, MontazGT montaz, InsERT.Subiekt subiekt, IBazaERP bazaMagazyn, IUzytkownikERP user,
            string uwagaDemontazu, decimal iloscSzt, string uwagaRW, int magPwId, string uwagaPW, bool wyswietl, bool wylaczKontroleUprawnien) {
            if (montaz.DokumentPW == null) { err = "Nie można rozmontować, usunięto dokument: " + montaz.DokumentPW_NrPelny; demontaz = null; return false; }
            if (montaz.DokumentRW == null) { err = "Nie można rozmontować, usunięto dokument: " + montaz.DokumentRW_NrPelny; demontaz = null; return false; }
            if (montaz.DokumentRW.StatusDokumentuGT != StatusDokumentuGT.Wykonany) err = "Nie można poprawnie wykonać rozmontowania, ponieważ dokument: " + montaz.DokumentRW_NrPelny + " ma odłożony skutek magazynowy.";
            return Rozmontuj(out err, out demontaz, montaz, null, subiekt, bazaMagazyn, user, uwagaDemontazu, iloscSzt, uwagaRW, magPwId, uwagaPW, wyswietl, wylaczKontroleUprawnien);
        }
        /// <summary>
        /// Makes the same document checks as GT_Rozmontuj, then hands the Sfera proxy to the
        /// Rozmontuj overload that takes it.
        /// </summary>
        public static bool NX_Rozmontuj(out string err, out DemontazGT demontaz, MontazGT montaz, SferaProxy nexo, IBazaERP bazaMagazyn, IUzytkownikERP user,
            string uwagaDemontazu, decimal iloscSzt, string uwagaRW, int magPwId, string uwagaPW, bool wyswietl, bool wylaczKontroleUprawnien) {
            if (montaz.DokumentPW == null) { err = "Nie można rozmontować, usunięto dokument: " + montaz.DokumentPW_NrPelny; demontaz = null; return false; }
            if (montaz.DokumentRW == null) { err = "Nie można rozmontować, usunięto dokument: " + montaz.DokumentRW_NrPelny; demontaz = null; return false; }
            if (montaz.DokumentRW.StatusDokumentuGT != StatusDokumentuGT.Wykonany) err = "Nie można poprawnie wykonać rozmontowania, ponieważ dokument: " + montaz.DokumentRW_NrPelny + " ma odłożony skutek magazynowy.";
            return Rozmontuj(out err, out demontaz, montaz, nexo, bazaMagazyn, user, uwagaDemontazu, iloscSzt, uwagaRW, magPwId, uwagaPW, wyswietl, wylaczKontroleUprawnien);
        }

        /// <summary>
        /// Loads the assembly by id and deletes its PW, then its RW, then its own record. It
        /// returns false at the first failed step, and also when the load fails. Each document
        /// deletion can take up to five attempts with growing pauses (see UsunDokument).
        /// </summary>
        public static bool UsunWrazZDokumentami(int montazId, IBazaERP bazaMgazyn, InsERT.Navireo navireo, InsERT.Subiekt subiekt, bool wylaczKontroleUprawnien) {
            MontazGT montaz;
            if (MontazGT.Wczytaj(out montaz, bazaMgazyn, montazId, false)) {
                if (montaz.DokumentPW != null) {
                    if (!UsunDokument(montaz.DokumentPW.Id, navireo, subiekt, wylaczKontroleUprawnien)) return false;
                }
                // The reference is cleared even when no PW was linked, so the object no longer
                // points at a deleted document.
                montaz.DokumentPW = null;
                if (montaz.DokumentRW != null) {
                    if (!UsunDokument(montaz.DokumentRW.Id, navireo, subiekt, wylaczKontroleUprawnien)) return false;
                }
                montaz.DokumentRW = null;
                if (!MontazGT.Usun(bazaMgazyn.BazaSQL, montaz.Id)) return false;
                // Id 0 marks the in-memory object as no longer stored.
                montaz.Id = 0;
                return true;
            } else return false;
        }
        /// <summary>
        /// Unlike the id overload, a failed step does not stop the rest. Every deletion is still
        /// attempted, the result is false if any of them failed, and the references and Id are
        /// cleared regardless.
        /// </summary>
        public static bool UsunWrazZDokumentami(MontazGT montaz, IBazaERP bazaMgazyn, InsERT.Navireo navireo, InsERT.Subiekt subiekt, bool wylaczKontroleUprawnien) {
            bool b = true;
            if (montaz.DokumentPW != null) {
                if (!UsunDokument(montaz.DokumentPW.Id, navireo, subiekt, wylaczKontroleUprawnien)) b = false;
            }
            montaz.DokumentPW = null;
            if (montaz.DokumentRW != null) {
                if (!UsunDokument(montaz.DokumentRW.Id, navireo, subiekt, wylaczKontroleUprawnien)) b = false;
            }
            montaz.DokumentRW = null;
            if (!MontazGT.Usun(bazaMgazyn.BazaSQL, montaz.Id)) b = false;
            montaz.Id = 0;
            return b;
        }
        /// <summary>
        /// Stops at the first failed deletion like the id overload, and any exception thrown along
        /// the way also yields false. References cleared before the failure stay cleared.
        /// </summary>
        public static bool UsunWrazZDokumentami(MontazGT montaz, IBazaERP bazaMgazyn, SferaProxy nexo, bool wylaczKontroleUprawnien) {
            try {
                if (montaz.DokumentPW != null) {
                    if (!UsunDokument(montaz.DokumentPW.Id, nexo, wylaczKontroleUprawnien)) return false;
                }
                montaz.DokumentPW = null;
                if (montaz.DokumentRW != null) {
                    if (!UsunDokument(montaz.DokumentRW.Id, nexo, wylaczKontroleUprawnien)) return false;
                }
                montaz.DokumentRW = null;
                if (!MontazGT.Usun(bazaMgazyn.BazaSQL, montaz.Id)) return false;
                montaz.Id = 0;
                return true;
            } catch (System.Exception) {
                return false;
            }
        }

        /// <summary>
        /// Reads the PrefixMontazu setting and caches it in prefixMontazu; once the field holds a
        /// value, the database is not read again. When the setting does not exist yet, it is
        /// created with a default text and saved, so later reads find it.
        /// </summary>
        public static string PrefixMontazu(IBazaERP bazaMgazyn) {
            if (prefixMontazu != null) return prefixMontazu;
            PoleUstawienia p;
            if (!PoleUstawienia.WczytajWgNazwa(out p, bazaMgazyn, "PrefixMontazu")) {
                p = new PoleUstawienia(bazaMgazyn) { Id = 0, Nazwa = "PrefixMontazu", Wartosc = "Montażysta montowanie: ", Uzytkownik_Id = 0 };
                p.Zapisz(bazaMgazyn, true);
            }
            prefixMontazu = p.Wartosc.NaString();
            return p.Wartosc.NaString();
        }
        /// <summary>
        /// Uses the same read-once pattern for the disassembly prefix, which Rozmontuj puts in
        /// front of both the PW and RW remarks.
        /// </summary>
        public static string PrefixDemontazu(IBazaERP bazaMgazyn) {
            if (prefixDemontazu != null) return prefixDemontazu;
            PoleUstawienia p;
            if (!PoleUstawienia.WczytajWgNazwa(out p, bazaMgazyn, "PrefixDemontazu")) {
                p = new PoleUstawienia(bazaMgazyn) { Id = 0, Nazwa = "PrefixDemontazu", Wartosc = "Montażysta demontowanie: ", Uzytkownik_Id = 0 };
                p.Zapisz(bazaMgazyn, true);
            }
            prefixDemontazu = p.Wartosc.NaString();
            return p.Wartosc.NaString();
        }

        /// <summary>
        /// Changes a product of kind Towar by writing the raw code 8 into tw_Rodzaj of its
        /// tw__Towar row and into ob_TowRodzaj of every dok_Pozycja row for that product. It uses
        /// direct SQL rather than the ERP objects. A product of any other kind, or a failed load,
        /// returns false with a message in err.
        /// </summary>
        public static bool ZamienTowarNaKomplet(out string err, int twId, IBazaERP bazaMgazyn) {
            ITowarERP t;
            if (bazaMgazyn.Towary.PobierzTowar(out t, out err, twId) && t != null) {
                if (t.Rodzaj == RodzajTowaruERP.Towar) {
                    try {
                        using (var dt = bazaMgazyn.BazaSQL.Zapytanie(@"
                            UPDATE tw__Towar
                            SET tw_Rodzaj = 8
                            WHERE tw_Id = @Id", new[] { new System.Data.SqlClient.SqlParameter("@Id", twId) }, 10)) {
                            // A null result from the query helper is treated as a failed update.
                            if (dt == null) {
                                err = "Błąd zamiany rodzaju kartoteki towarowej"; return false;
                            }
                            // The second update runs as a separate statement, so if it fails the
                            // product row keeps the new kind while existing document positions
                            // keep the old one.
                            using (var dt2 = bazaMgazyn.BazaSQL.Zapytanie(@"
                                UPDATE dok_Pozycja
                                SET ob_TowRodzaj = 8
                                WHERE ob_TowId = @Id", new[] { new System.Data.SqlClient.SqlParameter("@Id", twId) }, 10)) {
                                if (dt2 == null) {
                                    err = "Błąd zamiany rodzaju kartoteki towarowej"; return false;
                                }
                                return true;
                            }
                        }
                    } catch (Exception ex) {
                        // Exceptions from either query are returned as their message rather than
                        // thrown.
                        err = ex.Message;
                        return false;
                    }
                } else { err = "Zamienić można tylko kartotekę Towaru"; return false; }
            } else { err = "Błąd pobierania danych o kartotece towarowej"; return false; }
        }

        /// <summary>
        /// Cuts a string to at most max_dlugosc characters; for example, Dotnij(499) turns a
        /// 600-character remark into its first 499. Shorter strings come back unchanged, and a null
        /// string throws because Length is read.
        /// </summary>
        static string Dotnij(this string dane, int max_dlugosc) {
            if (dane.Length > max_dlugosc) return dane.Substring(0, max_dlugosc);
            else return dane;
        }
        #region Usuwanie Dokumentów z Subiekta

        /// <summary>
        /// Tries deletion up to five times, sleeping 2, 4, 6, 8 and then 10 seconds after failed
        /// attempts. A document that cannot be deleted therefore blocks the caller for about 30
        /// seconds before false is returned. An id of zero or less counts as nothing to delete and
        /// returns true at once.
        /// </summary>
        public static bool UsunDokument(int id_dokumentu, Navireo navireo, InsERT.Subiekt subiekt, bool wylaczKontroleUprawnien) {
            for (int i = 1; i <= 5; i++) {
                if (id_dokumentu > 0)
                    if (!UsunDokumentProba(id_dokumentu, navireo, subiekt, wylaczKontroleUprawnien)) {
                        System.Threading.Thread.Sleep(i * 2 * 1000);
                        continue;
                    }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Makes one deletion attempt; every exception is caught and turned into false so the retry
        /// loop can try again.
        /// </summary>
        static bool UsunDokumentProba(int id_dokumentu, Navireo navireo, InsERT.Subiekt subiekt, bool wylaczKontroleUprawnien) {
            InsERT.SuDokumentyManager dm = null;
            SuDokument dok = null;
            try {
                dm = null;
                // With both objects given, the Navireo manager, assigned second, is the one used.
                if (subiekt == null && navireo == null) return false;
                if (subiekt != null) dm = subiekt.SuDokumentyManager;
                if (navireo != null) dm = navireo.SuDokumentyManager;
                // Permission checks can only be switched off through Navireo; the finally block
                // switches them back on even when the attempt failed.
                if (wylaczKontroleUprawnien && navireo != null) navireo.KontrolaUprawnien = false;
                dok = dm.WczytajDokument(id_dokumentu);
                dok.Usun(false);
                return true;
            } catch (Exception ex) {
                var errSubiekt = SferaCore.TranslateCOMException(ex);
                if (errSubiekt.Length == 0) errSubiekt = ex.Message;
                return false;
            } finally {
                try {
                    if (wylaczKontroleUprawnien && navireo != null) navireo.KontrolaUprawnien = true;
                } catch { }
                // Closing and releasing the COM objects in finally happens after every attempt; a
                // failing Zamknij is ignored so the release still runs.
                if (dok != null) {
                    try {
                        dok.Zamknij();
                    } catch { }
                    SferaCore.ZwolnijObiektCOM(dok);
                    dok = null;
                }
                if (dm != null) {
                    SferaCore.ZwolnijObiektCOM(dm);
                    dm = null;
                }
            }
        }

        #endregion

        #region Usuwanie dokumentów z Sfery
        /// <summary>
        /// Runs the deletion inside nexo.Uruchom, with the lambda reading the document id through
        /// cx.Var from the anonymous object built by the second lambda. The document is picked by
        /// Id among all logistics documents and passed to Znajdz, whose result supplies MoznaUsunac
        /// and Usun. Every failure, inside or outside the lambda, ends as false with no message
        /// returned.
        /// </summary>
        public static bool UsunDokument(int id_dokumentu, SferaProxy nexo, bool wylaczKontroleUprawnien) {
            try {
                var result = nexo.Uruchom(cx => {
                    try {
                        var dokId = cx.Var(a => a.id_dokumentu);
                        var doc = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumenty>().Dane.Wszystkie().Where(d => d.Id == dokId).FirstOrDefault();
                        var od = cx.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumenty>().Znajdz(doc);

                        // A document reported as not deletable is left alone and counted as a
                        // failure without calling Usun.
                        bool val = od.MoznaUsunac;
                        if (!val) return cx.CreateFailure("");

                        val = od.Usun();
                        if (!val) return cx.CreateFailure("");

                        return cx.CreateSuccess();
                    } catch (System.Exception) {
                        return cx.CreateFailure("");
                    }
                }, () => new { id_dokumentu });
                return result.IsSuccess;
            } catch (System.Exception) {
                return false;
            }
        }
        #endregion

        #region Rozmontuj


        /// <summary>
        /// Deletes the PW already saved when its RW fails, so no unpaired receipt stays in the
        /// warehouse. Returns the error text of a failed deletion, or "" (also when no PW was saved).
        /// </summary>
        static string UsunPW(InsERT.SuDokumentyManager dm, int id_OkPW) {
            if (id_OkPW > 0) {
                try {
                    // A null result from Wczytaj is skipped and still returns an empty string.
                    var pw = (InsERT.SuDokument)dm.Wczytaj(id_OkPW);
                    if (pw != null)
                        pw.Usun(false);
                } catch (Exception ex) {
                    return "Błąd Usuwania PW, " + SferaCore.TranslateCOMException(ex);
                }
            }
            return "";
        }

        /// <summary>
        /// Disassembles iloscSzt sets. It saves a PW that receives the components into warehouse
        /// magPwId, then an RW that issues the sets from the original PW's warehouse. It then pairs
        /// the two and stores a DemontazGT on the assembly. It returns true with err empty and
        /// demontaz set, or false with err filled and demontaz null. Component quantities per set
        /// are the original RW quantity divided by IloscZmontowana, so a zero assembled count makes
        /// the division throw before any document is created.
        /// </summary>
        static bool Rozmontuj(out string err, out DemontazGT demontaz, MontazGT montaz, Navireo navireo, InsERT.Subiekt subiekt, IBazaERP bazaMagazyn, IUzytkownikERP user,
                string uwagaDemontazu, decimal iloscSzt, string uwagaRW, int magPwId, string uwagaPW, bool wyswietl, bool wylaczKontroleUprawnien) {
                // Each entry holds an original RW position, the stock movement it is taken from
                // (null for services) and the quantity to receive back.
                var sw = new List<Tuple2<IPozycjaDokumentuERP, IDokMagRuchERP, decimal>>();
                // Wyliczam ilości do zwolnienia
                foreach (var p in montaz.DokumentRW.PozycjeDokumentu) {
                    // Only stock-carrying kinds are split over movements. Each movement's Ilosc is
                    // lowered in memory as it is used up, so later passes see only what is left.
                    if (p.RodzajTowaru == RodzajTowaruERP.Towar || p.RodzajTowaru == RodzajTowaruERP.Opakowanie || p.RodzajTowaru == RodzajTowaruERP.Komplet) {
                        var ruchy = p.DokMagRuchy.ToArray();
                        // Sets disassembled earlier are first taken off the newest movements so
                        // they are not returned twice. For example, 10 units used for 5 sets is 2
                        // per set; with 1 set already disassembled, 2 is removed from the newest
                        // movement, or spread onto older ones if it holds less.
                        if (montaz.Ilosc_JuzZdemontowano > 0m) {
                            var il = p.IloscMagazynowa / montaz.IloscZmontowana * montaz.Ilosc_JuzZdemontowano;
                            foreach (var r in ruchy.OrderByDescending(r => r.Id)) {
                                if (r.Ilosc >= il) {
                                    r.Ilosc -= il; il = 0; break;
                                } else {
                                    il -= r.Ilosc; r.Ilosc = 0;
                                }
                            }
                        }
                        // Computes the quantity to return for this disassembly, again taken newest
                        // first. For example, 2 per set and iloscSzt 2 gives 4, and movements
                        // holding 3 and then 5 produce entries of 3 and 1. If the movements hold
                        // less than needed, only what they hold is recorded.
                        var dodRw = p.IloscMagazynowa / montaz.IloscZmontowana * iloscSzt;
                        foreach (var r in ruchy.Where(r => r.Ilosc > 0).OrderByDescending(r => r.Id)) {

                            if (r.Ilosc >= dodRw) {
                                sw.Add(new Tuple2<IPozycjaDokumentuERP, IDokMagRuchERP, decimal>(p, r, dodRw));
                                r.Ilosc -= dodRw; dodRw = 0; break;
                            } else {
                                sw.Add(new Tuple2<IPozycjaDokumentuERP, IDokMagRuchERP, decimal>(p, r, r.Ilosc)); dodRw -= r.Ilosc; r.Ilosc = 0;
                            }
                        }
                    }
                    // Services have no stock movements, so they get one entry with the
                    // proportional quantity; the PW loop below adds no line for them.
                    if (p.RodzajTowaru == RodzajTowaruERP.Usluga) {
                        sw.Add(new Tuple2<IPozycjaDokumentuERP, IDokMagRuchERP, decimal>(p, null, p.IloscMagazynowa / montaz.IloscZmontowana * iloscSzt));
                    }
                }
                InsERT.SuDokumentyManager dm = null;
                #region Przychód Wewnętrzny
                SuDokument pw = null;
                SuPozycje pwps = null;
                SuPozycja pwp = null;
                SuDokument rw = null;
                SuPozycje rwps = null;
                SuPozycja rwp = null;
                int id_OkPW, id_OkRW;
                decimal wartoscPW;
                try {
                    // These switches stay in force for the whole operation; permission control is
                    // turned back on in the outer finally.
                    if (wylaczKontroleUprawnien && navireo != null) navireo.KontrolaUprawnien = false;
                    // The PW is created in the warehouse chosen by the caller.
                    if (navireo != null) navireo.MagazynId = magPwId;
                    if (subiekt != null) subiekt.MagazynId = magPwId;
                    // When both objects are given, the Subiekt manager, assigned last, wins, which
                    // is the opposite order to UsunDokumentProba.
                    if (navireo != null) dm = navireo.SuDokumentyManager;
                    if (subiekt != null) dm = subiekt.SuDokumentyManager;
                    try {
                        pw = dm.DodajPW();
                        pwps = pw.Pozycje;
                        foreach (var id in sw) {
                            pwp = null;
                            try {
                                if (id.Item1.RodzajTowaru == RodzajTowaruERP.Towar || id.Item1.RodzajTowaru == RodzajTowaruERP.Opakowanie || id.Item1.RodzajTowaru == RodzajTowaruERP.Komplet) {
                                    // Each goods entry becomes its own PW line, so one RW position
                                    // split over two movements gives two lines.
                                    pwp = (InsERT.SuPozycja)pwps.Dodaj(id.Item1.Towar_Id);
                                    pwp.Jm = id.Item1.Towar.Jm;
                                    pwp.IloscJm = id.Item3;
                                    // A serial number on the position that started the movement's
                                    // series is carried into the delivery code.
                                    if (id.Item2.PoczatekSerii.PozycjaDokumentu.NumerSeryjny.NaString().Length > 0) pwp.KodDostawy = id.Item2.PoczatekSerii.PozycjaDokumentu.NumerSeryjny;
                                    // The line value is the movement's price times the returned
                                    // quantity, rounded to two decimals; for example, 3.333 × 3 =
                                    // 9.999 becomes 10.00.
                                    pwp.WartoscNettoPoRabacie = Math.Round(id.Item2.Cena * id.Item3, 2);
                                }
                            } catch (Exception e) {
                                // The PW has not been saved at this point, so closing it is the
                                // only cleanup.
                                err = "Błąd dodawania pozycji do PW: " + SferaCore.TranslateCOMException(e);
                                demontaz = null;
                                pw.Zamknij();
                                return false;
                            } finally {
                                if (pwp != null) {
                                    SferaCore.ZwolnijObiektCOM(pwp);
                                    pwp = null;
                                }
                            }
                        }
                        // The remark is the disassembly prefix, the assembly's origin and the
                        // caller's text, cut to 499 characters.
                        pw.Uwagi = (PrefixDemontazu(bazaMagazyn) + montaz.Pochodzenie.ToString() + " - " + uwagaPW).Dotnij(499);
                        // With wyswietl the PW goes through Wyswietl instead of Zapisz, and
                        // outside Navireo a window named after the document title is shown first.
                        if (wyswietl) {
                            if (!JestesmyWNavireo) SferaCore.PokazOkno(navireo, subiekt, "Przychód wewnętrzny", pw.Tytul.ToString(), false);
                            pw.Wyswietl(false);
                        } else
                            pw.Zapisz();
                        try {
                            // A missing or non-positive identifier is taken to mean the PW was not
                            // saved, and the operation stops before any RW exists.
                            id_OkPW = (int)pw.Identyfikator;
                        } catch { id_OkPW = -1; err = "Błąd zapisu PW"; demontaz = null; pw.Zamknij(); return false; }

                        if (!(id_OkPW > 0)) { id_OkPW = -1; err = "Błąd zapisu2 PW"; demontaz = null; pw.Zamknij(); return false; }
                        // The PW net total is kept because the RW lines below are valued at it.
                        wartoscPW = (decimal)pw.WartoscNetto;
                        pw.Zamknij();
                    } catch (System.Exception e) {
                        err = "Błąd tworzenia PW: " + SferaCore.TranslateCOMException(e); demontaz = null; return false;
                    }

                    #endregion

                    #region Rozchód Wewnętrzny
                    // The RW issues from the warehouse where the original PW received the
                    // assembled set.
                    if (navireo != null) navireo.MagazynId = montaz.DokumentPW.Magazyn_Id;
                    if (subiekt != null) subiekt.MagazynId = montaz.DokumentPW.Magazyn_Id;

                    try {
                        rw = dm.DodajRW();
                        rwps = rw.Pozycje;
                        // The price level is copied from the original RW.
                        rw.PoziomCenyId = montaz.DokumentRW.PoziomCeny_Id;
                        // Adds one RW line per goods position of the original PW.
                        foreach (var p in montaz.DokumentPW.PozycjeDokumentu) {
                            rwp = null;
                            try {
                                if (p.RodzajTowaru == RodzajTowaruERP.Towar || p.RodzajTowaru == RodzajTowaruERP.Opakowanie || p.RodzajTowaru == RodzajTowaruERP.Komplet) {
                                    rwp = (InsERT.SuPozycja)rwps.Dodaj(p.Towar_Id);
                                    rwp.IloscJm = 0;
                                    rwp.Jm = p.Towar.Jm;
                                    // The quantity to issue is iloscSzt divided by the set's unit
                                    // conversion factor, disposed from that warehouse's series
                                    // movements with stock left, newest first. For example,
                                    // iloscSzt 2, factor 1 and series with 1.5 and then 3 left
                                    // give Dysponuj 1.5 and then 0.5.
                                    decimal il = iloscSzt / montaz.Komplet.PrzelicznikJm;
                                    foreach (var r in p.DokMagRuchy.SelectMany(r => r.RuchySerii).Where(r => r.Magazyn_Id == montaz.DokumentPW.Magazyn_Id && r.Pozostalo > 0m).OrderByDescending(r => r.Id)) {
                                        if (r.Pozostalo >= il) {
                                            rwp.Dysponuj(r.Id, il);
                                            il = 0;
                                            break;
                                        } else {
                                            rwp.Dysponuj(r.Id, r.Pozostalo);
                                            il -= r.Pozostalo;
                                        }

                                    }
                                    // Each RW line is valued at the whole PW net total, so with
                                    // one line the issued value equals the received value.
                                    rwp.WartoscNettoPoRabacie = wartoscPW;
                                }
                            } catch (Exception e) {
                                err = "Błąd dodawania pozycji do RW: " + SferaCore.TranslateCOMException(e);
                                // From here on a saved PW exists, so every failure path deletes it
                                // through UsunPW and appends any deletion error to err.
                                err += UsunPW(dm, id_OkPW);
                                demontaz = null;
                                rw.Zamknij();
                                return false;
                            } finally {
                                if (rwp != null) {
                                    SferaCore.ZwolnijObiektCOM(rwp);
                                    rwp = null;
                                }
                            }
                        }
                        rw.Uwagi = (PrefixDemontazu(bazaMagazyn) + montaz.Pochodzenie.ToString() + " - " + uwagaRW).Dotnij(499);
                        // The missing-items collection of the RW is set to skip reservations
                        // before saving, and it is released right after.
                        InsERT.SuBraki braki = null;
                        try {
                            braki = rw.PozycjeBrakujace;
                            braki.PomijanieRezerwacji = true;
                        } finally {
                            if (braki != null) {
                                SferaCore.ZwolnijObiektCOM(braki);
                                braki = null;
                            }
                        }
                        if (wyswietl) {
                            if (!JestesmyWNavireo) SferaCore.PokazOkno(navireo, subiekt, "Rozchód wewnętrzny", rw.Tytul.ToString(), false);
                            rw.Wyswietl(false);
                        } else
                            rw.Zapisz();
                        try {
                            id_OkRW = (int)rw.Identyfikator;
                        } catch (Exception e) {
                            id_OkRW = -1; err = "Błąd zapisu RW, " + SferaCore.TranslateCOMException(e);
                            err += UsunPW(dm, id_OkPW);
                            demontaz = null;
                            rw.Zamknij();
                            return false;
                        }
                        // As with the PW, a non-positive identifier means the RW was not saved.
                        if (!(id_OkRW > 0)) {
                            id_OkRW = -1; err = "Błąd zapisu2 RW";
                            err += UsunPW(dm, id_OkPW);
                            demontaz = null;
                            rw.Zamknij();
                            return false;
                        }
                        rw.Zamknij();
                    } catch (System.Exception e) {
                        err = "Błąd tworzenia RW: " + SferaCore.TranslateCOMException(e);
                        err += UsunPW(dm, id_OkPW);
                        demontaz = null; return false;
                    }
                    #endregion

                    IDokumentERP rwDok, dokPW;
                    // These loads overwrite err; it is set again before returning.
                    bazaMagazyn.Dokumenty.PobierzDokument(out rwDok, out err, id_OkRW);
                    bazaMagazyn.Dokumenty.PobierzDokument(out dokPW, out err, id_OkPW);
                    // The new PW and RW are linked to each other together with their full numbers.
                    bazaMagazyn.ParujDokumenty(id_OkPW, dokPW.NrPelny, id_OkRW, rwDok.NrPelny);
                    // The disassembly record is stamped with the server's time.
                    DemontazGT dem = new DemontazGT(bazaMagazyn) {
                        Id = 0,
                        Montaz = montaz,
                        DataWykonania = bazaMagazyn.CzasSerwera(false),
                        IloscDemontowana = iloscSzt,
                        Uzytkownik = user,
                        DokumentRW = rwDok,
                        DokumentPW = dokPW,
                        Uwagi = uwagaDemontazu
                    };
                    montaz.Demontaze.Add(dem);
                    // If the assembly cannot be saved, the unsaved record is removed from the
                    // in-memory list so it matches the database; the PW and RW saved above stay in
                    // place.
                    if (!montaz.Zapisz(bazaMagazyn, true)) {
                        montaz.Demontaze.RemoveAll(m => m.Id == 0 || m.Id == dem.Id);
                        err = "Montaz.Zapisz()";
                        demontaz = null;
                        return false;
                    }
                    err = "";
                    demontaz = dem;
                    return true;
                }
                catch (Exception ex) {
                    // Any other exception is returned as translated COM error text.
                    err = SferaCore.TranslateCOMException(ex);
                    demontaz = null;
                    return false;
                } finally {
                    // Cleanup runs on every path: permission control is restored, and each COM
                    // object still referenced is released. The documents were already closed on
                    // most paths above, so the repeated Zamknij calls ignore errors.
                    try {
                        if (wylaczKontroleUprawnien && navireo != null) navireo.KontrolaUprawnien = true;
                    } catch { }
                    if (rwp != null) {
                        SferaCore.ZwolnijObiektCOM(rwp);
                        rwp = null;
                    }
                    if (pwps != null) {
                        SferaCore.ZwolnijObiektCOM(pwps);
                        pwps = null;
                    }
                    if (rwps != null) {
                        SferaCore.ZwolnijObiektCOM(rwps);
                        rwps = null;
                    }
                    if (rw != null) {
                        try {
                            rw.Zamknij();
                        } catch { }
                        SferaCore.ZwolnijObiektCOM(rw);
                        rw = null;
                    }
                    if (pw != null) {
                        try {
                            pw.Zamknij();
                        } catch { }
                        SferaCore.ZwolnijObiektCOM(pw);
                        pw = null;
                    }
                    if (dm != null) {
                        SferaCore.ZwolnijObiektCOM(dm);
                        dm = null;
                    }
                }
            }
        #endregion 

    }
}
