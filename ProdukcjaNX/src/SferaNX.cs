/*
 * Wraps one shared Sfera proxy for Nexo. UchwytNX opens or reopens it against a SQL Server
 * database and can log an operator in, ZamknijSfere tears it down, and WystawWZ uses it to issue
 * external issue documents for production pallets. The three methods share the static fields
 * proxy, zalogowano, aktualnyUser, aktualneHaslo and zaladowanoUI. WystawWZ refuses to run until
 * UchwytNX has logged an operator in, because only that path sets zalogowano. Outcomes come back
 * as a bool plus an out error text or array, with exceptions caught inside.
 */
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using NexoSfera;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace ProdukcjaNX
{
    public static partial class SferaNX
    {
        /// <summary>
        /// Returns true with err empty on success, otherwise false with a message. With a non-empty
        /// guidUsera it verifies the password and then logs that operator in. With Guid.Empty it
        /// leaves the login state unchanged and only initializes the proxy again with the given UI
        /// flag.
        /// </summary>
        public static bool UchwytNX(out string err, string serwer, string baza, bool auth, string user, string haslo, Guid guidUsera, string hasloUsera, bool UI = false, bool takzeGestor = false)
        {
            try
            {
                // Inicjacja proxy
                try
                {
                    // On a first call the login state is cleared before building the proxy, so no
                    // earlier user or password survives a new connection.
                    if (proxy == null)
                    {
                        // auth selects Windows integrated security. Otherwise the SQL login user
                        // and haslo go into the connection string.
                        aktualnyUser = Guid.Empty;
                        aktualneHaslo = "";
                        if (auth)
                        {
                            proxy = new NexoSfera.SferaProxy(new SqlConnectionStringBuilder() { DataSource = serwer, InitialCatalog = baza, IntegratedSecurity = auth });
                            zaladowanoUI = UI;
                            proxy.Initialize(true, UI, 1, takzeGestor);
                        }
                        else
                        {
                            proxy = new NexoSfera.SferaProxy(new SqlConnectionStringBuilder() { DataSource = serwer, InitialCatalog = baza, IntegratedSecurity = auth, UserID = user, Password = haslo });
                            zaladowanoUI = UI;
                            proxy.Initialize(true, UI, 1, takzeGestor);
                        }
                    }
                    else
                    {
                        // An existing proxy is rebuilt only when someone is logged in and a
                        // non-empty guidUsera asks for a different user, password or UI mode.
                        // Otherwise it is reused as is, even if serwer or baza differ from the
                        // ones it was opened with.
                        if (zalogowano && guidUsera.ToString() != Guid.Empty.ToString() && (aktualnyUser.ToString() != guidUsera.ToString() || aktualneHaslo != hasloUsera || zaladowanoUI != UI))
                        {
                            proxy.Dispose();
                            zalogowano = false;
                            aktualnyUser = Guid.Empty;
                            aktualneHaslo = "";
                            if (auth)
                            {
                                proxy = new NexoSfera.SferaProxy(new SqlConnectionStringBuilder() { DataSource = serwer, InitialCatalog = baza, IntegratedSecurity = auth });
                                zaladowanoUI = UI;
                                proxy.Initialize(true, UI, 1, takzeGestor);
                            }
                            else
                            {
                                proxy = new NexoSfera.SferaProxy(new SqlConnectionStringBuilder() { DataSource = serwer, InitialCatalog = baza, IntegratedSecurity = auth, UserID = user, Password = haslo });
                                zaladowanoUI = UI;
                                proxy.Initialize(true, UI, 1, takzeGestor);
                            }
                        }
                    }
                }
                catch (Exception wyjInit)
                {
                    // A proxy that failed to start is closed, so the next call starts a new one.
                    ZamknijSfere();
                    err = wyjInit.Message;
                    return false;
                }
                // Loguj operatora lub nie
                if (guidUsera.ToString() != Guid.Empty.ToString())
                {
                    // The password is checked first so a wrong one yields its own message instead
                    // of the generic login failure.
                    if (proxy.SprawdzHaslo(guidUsera, hasloUsera))
                    {
                        zaladowanoUI = UI;
                        if (proxy.ZalogujOperatora(guidUsera, hasloUsera, UI))
                        {
                            // These three assignments are what the reuse test above compares
                            // against, and zalogowano is what WystawWZ checks.
                            aktualnyUser = guidUsera;
                            aktualneHaslo = hasloUsera;
                            zalogowano = true;
                            err = "";
                            return true;
                        }
                        else
                        {
                            err = "Błąd logowania do Sfery Nexo";
                            return false;
                        }
                    }
                    else
                    {
                        err = "Błędne hasło użytkownika";
                        return false;
                    }
                }
                else
                {
                    // Without an operator no login is attempted, and zalogowano keeps its previous
                    // value.
                    zaladowanoUI = UI;
                    proxy.Initialize(true, UI, 1, takzeGestor);
                    err = "";
                    return true;
                }
            }
            catch (Exception wyj)
            {
                // Covers failures after initialization, such as the password check or login
                // throwing. The proxy is left open in that case.
                err = wyj.Message;
                return false;
            }
        }

        /// <summary>
        /// Resets every piece of shared state, so the next UchwytNX call builds a fresh proxy. It
        /// is safe to call when no proxy exists, and it swallows any error from Dispose.
        /// </summary>
        public static void ZamknijSfere()
        {
            try
            {
                try { if (proxy != null) proxy.Dispose(); }
                catch (Exception) { }
                proxy = null;

                zalogowano = false;
                aktualnyUser = Guid.Empty;
                aktualneHaslo = "";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Issues the documents inside the Sfera session. zkWZ pairs each source order with a slot
        /// that receives the issued WZ, and pp pairs each pallet with its production position. On
        /// success each pair's Item2 is set to the loaded document.
        /// </summary>
        public static bool WystawWZ(IBazaERP bazaERP, out string[] bledy, Tuple2<IDokumentERP, IDokumentERP>[] zkWZ, Tuple2<Paleta, IPozycjaDokumentuERP>[] pp, int userId2, string uwaga2, bool WZbezZK, string numerator)
        {
            try
            {
                // Needs an operator logged in through UchwytNX, not just an open proxy.
                if (proxy == null || !zalogowano)
                {
                    bledy = new[] { "Sfera Nexo nie została uruchomiona poprawnie" };
                    return false;
                }

                // -- PRZYGOTOWANIE DANYCH -- 
                #region Data prep

                Dictionary<int, int> _zk_WZ2 = new Dictionary<int, int>();
                // Each dictionary is keyed by the order Id. A duplicate Id in zkWZ makes Add
                // throw, and the outer catch returns false with that message.
                Dictionary<int, int[]> _zk_PP2 = new Dictionary<int, int[]>();
                Dictionary<int, string> _zk_odebral = new Dictionary<int, string>();
                Dictionary<int, decimal> _ppI2_Ilosc2 = new Dictionary<int, decimal>();
                Dictionary<int, Tuple2<int, decimal>[]> _zk_opak2 = new Dictionary<int, Tuple2<int, decimal>[]>();

                // Orders are processed oldest first, with Id breaking ties, so entries are added
                // in that order.
                foreach (var item in zkWZ.OrderBy(r => r.Item1.DataCzasUtworzenia).ThenBy(r => r.Item1.Id))
                {
                    _zk_WZ2.Add(item.Item1.Id, 0);
                    // For ZK documents the recipient name is taken from Wystawil; other document
                    // types use Odebral.
                    _zk_odebral.Add(item.Item1.Id, item.Item1.TypDokumentuNX == "ZK" ? item.Item1.Wystawil : item.Item1.Odebral);

                    // A position belongs to an order when its operation name contains the order's
                    // line name, ignoring case, and both warehouses match. The same position can
                    // therefore be assigned to several orders.
                    _zk_PP2.Add(item.Item1.Id, pp
                        .Where(r => r.Item2.OperacjeProdukcyjneNazwa.ToUpperInvariant().Contains(item.Item1.LinieProdukcyjneNazwa.ToUpperInvariant())
                               && r.Item2.MagazynZrodlowyId == item.Item1.MagazynZrodlowyID
                               && r.Item2.MagazynDocelowyId == item.Item1.MagazynDocelowyID)
                        .Select(r => r.Item2.Id).ToArray());

                    var _punkty = new List<Tuple2<ITowarERP, decimal>>();
                    foreach (var paleta in pp.Where(r => r.Item2.OperacjeProdukcyjneNazwa.ToUpperInvariant().Contains(item.Item1.LinieProdukcyjneNazwa.ToUpperInvariant())
                               && r.Item2.MagazynZrodlowyId == item.Item1.MagazynZrodlowyID
                               && r.Item2.MagazynDocelowyId == item.Item1.MagazynDocelowyID))
                    {
                        // Packaging is counted only for pallets that have a packaging item and a
                        // positive package count.
                        if (paleta.Item1.OpakowanieGT != null && paleta.Item1.IloscOpakowania > 0)
                        {
                            // A set with more than one standard component is split into those
                            // components. For example, 3 packages of a set holding 2 of A and 1 of
                            // B add 6 of A and 3 of B. Any other packaging counts as itself.
                            if (paleta.Item1.OpakowanieGT.Rodzaj == RodzajTowaruERP.Komplet && paleta.Item1.OpakowanieGT.Skladniki.Count(h => h.Typ == TypSkladnikaERP.Standardowy) > 1)
                            {
                                foreach (var skl in paleta.Item1.OpakowanieGT.Skladniki.Where(q => q.Typ == TypSkladnikaERP.Standardowy))
                                {
                                    // Totals are merged per item object. The == on the ITowarERP
                                    // interface compares references, so two different objects for
                                    // the same product stay separate entries.
                                    if (!_punkty.Any(r => r.Item1 == skl.SkladnikKompletu))
                                        _punkty.Add(new Tuple2<ITowarERP, decimal>(skl.SkladnikKompletu, paleta.Item1.IloscOpakowania * skl.Ilosc));
                                    else
                                        _punkty.First(r => r.Item1 == skl.SkladnikKompletu).Item2 += paleta.Item1.IloscOpakowania * skl.Ilosc;
                                }
                            }
                            else
                            {
                                if (!_punkty.Any(r => r.Item1 == paleta.Item1.OpakowanieGT))
                                    _punkty.Add(new Tuple2<ITowarERP, decimal>(paleta.Item1.OpakowanieGT, paleta.Item1.IloscOpakowania));
                                else
                                    _punkty.First(r => r.Item1 == paleta.Item1.OpakowanieGT).Item2 += paleta.Item1.IloscOpakowania;
                            }
                        }
                    }
                    // The items are reduced to pairs of item Id and total quantity before being
                    // passed into the Sfera action.
                    var _punkty2 = _punkty.Select(r => new Tuple2<int, decimal>(r.Item1.Id, r.Item2)).ToArray();
                    _zk_opak2.Add(item.Item1.Id, _punkty2);
                }

                // Each distinct position gets the total pieces across all its pallets. For
                // example, pallets of 40 and 60 on position 7 give 100.
                foreach (var pe in pp)
                {
                    if (!_ppI2_Ilosc2.ContainsKey(pe.Item2.Id))
                        _ppI2_Ilosc2.Add(pe.Item2.Id, pp.Where(r => r.Item2.Id == pe.Item2.Id).Sum(r => r.Item1.IloscSztuk));
                }

                // The remark is normalized with NaString before it goes into the parameters.
                uwaga2 = uwaga2.NaString();

                #endregion

                // -- AKCJA -- 
                var wynik = proxy.Uruchom(sferaK =>
                {
                    // The parameters factory supplies everything prepared above. The result
                    // carries a success flag, error texts and, per order Id, the id used to load
                    // the issued document.
                    return WystawWydaniaZewnetrzne(sferaK);
                }, () => new ParametryWydaniaZewnetrznego { _zk_WZ2 = _zk_WZ2, _zk_PP2 = _zk_PP2, _ppI2_Ilosc2 = _ppI2_Ilosc2, userId2 = userId2, uwaga2 = uwaga2, _zk_opak2 = _zk_opak2, _zk_odebral = _zk_odebral, WZbezZK = WZbezZK, numerator = numerator });

                // zworc poprawny wynik
                bledy = wynik.Value.Item2;
                // Documents are loaded back only when the whole action reports success.
                if (wynik.Value.Item1)
                {
                    foreach (var item in zkWZ)
                    {
                        var msg2 = "";
                        IDokumentERP doc;
                        // An order Id missing from the result map throws here, and the outer catch
                        // reports it as a failure.
                        if (bazaERP.Dokumenty.PobierzDokument(out doc, out msg2, wynik.Value.Item3[item.Item1.Id]))
                        {
                            item.Item2 = doc;
                        }
                        else
                        {
                            // A load failure replaces the error list but keeps the success result,
                            // because the documents already exist in Nexo.
                            bledy = new string[] { "Wystąpił błąd z wczytywaniem powstałych dokumentów WZ - spradź listę wystawionych dokumentów w Nexo" };
                        }
                        item.Item2 = doc;
                    }
                }
                // The method returns the action's flag, so true can come with the reload message
                // in bledy.
                return wynik.Value.Item1;
            }
            catch (Exception ex0)
            {
                bledy = new[] { ex0.Message };
                return false;
            }
        }
    }
}
