/*
 * Represents one warehouse movement with its date, quantity, remainder, price and term, plus links
 * to a document item, parent movement, child movements, series movements, product, warehouse and
 * series start. Each link is loaded through Baza on first read and cached. A failed lookup returns
 * null and leaves the cache empty, so later reads retry. Id-based links treat 0 as no link, while
 * the child and series lists are requested by passing this movement itself. EncjaZRow builds an
 * instance from a DataRow, giving the ids to the constructor and the values to the initializer.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Data;

namespace dordaVio.Encje
{
    /// <summary>
    /// Ruch w magazynie w subiekcie Nexo
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DokMagRuchNX : EncjaBazowy, IDokMagRuchERP
    {
        /// <summary>
        /// Caches for the navigation getters; each stays null until a lookup succeeds or its setter
        /// assigns a value.
        /// </summary>
        private IPozycjaDokumentuERP pozycjaDokumentu;
        private IDokMagRuchERP nadRuch;
        private IDokMagRuchERP[] podRuchy;
        private IDokMagRuchERP[] ruchySerii;
        private ITowarERP towar;
        private IMagazynERP magazyn;
        private IDokMagRuchERP poczatekSerii;

        /// <summary>
        /// Identyfikator rekordu
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Identyfikator rekordu pozycji dokumentu
        /// </summary>
        public int PozycjaDokumentu_Id { get; private set; }
        /// <summary>
        /// Rekord Pozycji Dokumentu
        /// </summary>
        public IPozycjaDokumentuERP PozycjaDokumentu
        {
            get
            {
                if (pozycjaDokumentu == null)
                {
                    // Id 0 means no document item, so null is returned without a query.
                    if (PozycjaDokumentu_Id != 0)
                    {
                        string komunikat;
                        IPozycjaDokumentuERP k;
                        // The lookup message is discarded; on failure null is returned and nothing
                        // is cached.
                        if (Baza.PozycjeDokumentu.PobierzPozycjeDokumentu(out k, out komunikat, PozycjaDokumentu_Id))
                        {
                            pozycjaDokumentu = k;
                            return pozycjaDokumentu;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return pozycjaDokumentu;
            }
            set
            {
                pozycjaDokumentu = value;
                // Keeps the id in step, e.g. an item with Id 120 sets PozycjaDokumentu_Id to 120;
                // null sets 0.
                PozycjaDokumentu_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Identyfikator rekordu nadrzędnego ruchu w magazynie
        /// </summary>
        public int NadRuch_Id { get; private set; }
        /// <summary>
        /// Rekord nadrzędnego ruchu w magazynie
        /// </summary>
        public IDokMagRuchERP NadRuch
        {
            get
            {
                if (nadRuch == null)
                {
                    if (NadRuch_Id != 0)
                    {
                        string komunikat;
                        IDokMagRuchERP w;
                        // The parent is fetched as kind NONE. The same id with another kind
                        // passed to PobierzRuch may resolve differently.
                        if (Baza.DokMagRuchy.PobierzRuch(out w, out komunikat, NadRuch_Id, RodzajDokMagRuchuERP.NONE))
                        {
                            nadRuch = w;
                            return nadRuch;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return nadRuch;
            }
            set
            {
                nadRuch = value;
                // Assigning a parent with Id 9 sets NadRuch_Id to 9; the getter then returns that
                // object without a query.
                NadRuch_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Podrzędne ruchy w magazynie
        /// </summary>
        public IDokMagRuchERP[] PodRuchy
        {
            get
            {
                // There is no id check here: while the cache is null the query runs on every read,
                // keyed by this instance.
                if (podRuchy == null)
                {
                    string komunikat;
                    IDokMagRuchERP[] w;
                    // A failed query yields null rather than an empty array, so callers must
                    // handle null.
                    if (Baza.DokMagRuchy.PobierzPodRuchyRuchu(out w, out komunikat, this))
                    {
                        podRuchy = w;
                        return podRuchy;
                    }
                    else
                        return null;
                }
                else
                    return podRuchy;
            }
            set
            {
                // No id is kept for the list; assigning null clears the cache and forces a query
                // on the next read.
                podRuchy = value;
            }
        }

        public IDokMagRuchERP[] RuchySerii
        {
            get
            {
                if (ruchySerii == null)
                {
                    string komunikat;
                    IDokMagRuchERP[] w;
                    // Same pattern as PodRuchy: the series is requested by passing this movement,
                    // and only a successful result is cached.
                    if (Baza.DokMagRuchy.PobierzSerieRuchu(out w, out komunikat, this))
                    {
                        ruchySerii = w;
                        return ruchySerii;
                    }
                    else
                        return null;
                }
                else
                    return ruchySerii;
            }
            set
            {
                ruchySerii = value;
            }
        }

        /// <summary>
        /// Identyfikator towaru
        /// </summary>
        public int Towar_Id { get; private set; }
        /// <summary>
        /// Rekord towaru
        /// </summary>
        public ITowarERP Towar
        {
            get
            {
                if (towar == null)
                {
                    if (Towar_Id != 0)
                    {
                        string komunikat;
                        ITowarERP t;
                        // Product is loaded by Towar_Id; id 0 or a failed lookup gives null.
                        if (Baza.Towary.PobierzTowar(out t, out komunikat, Towar_Id))
                        {
                            towar = t;
                            return towar;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return towar;
            }
            set
            {
                towar = value;
                Towar_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Identyfikator magazynu
        /// </summary>
        public int Magazyn_Id { get; private set; }
        /// <summary>
        /// Rekord magazynu
        /// </summary>
        public IMagazynERP Magazyn
        {
            get
            {
                if (magazyn == null)
                {
                    if (Magazyn_Id != 0)
                    {
                        string komunikat;
                        IMagazynERP m;
                        // Warehouse is loaded by Magazyn_Id, with the same null rules as the other
                        // id-based links.
                        if (Baza.Magazyny.PobierzMagazyn(out m, out komunikat, Magazyn_Id))
                        {
                            magazyn = m;
                            return magazyn;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return magazyn;
            }
            set
            {
                magazyn = value;
                Magazyn_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// SeriaId is publicly settable and is also written by the PoczatekSerii setter; changing
        /// it directly does not clear an already cached poczatekSerii.
        /// </summary>
        public int SeriaId { get; set; }
        public IDokMagRuchERP PoczatekSerii
        {
            get
            {
                if (poczatekSerii == null)
                {
                    if (SeriaId != 0)
                    {
                        string komunikat;
                        IDokMagRuchERP m;
                        // The series start is looked up by SeriaId with kind PoczatekSerii, while
                        // NadRuch uses kind NONE.
                        if (Baza.DokMagRuchy.PobierzRuch(out m, out komunikat, SeriaId, RodzajDokMagRuchuERP.PoczatekSerii))
                        {
                            poczatekSerii = m;
                            return poczatekSerii;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                    return poczatekSerii;
            }
            set
            {
                poczatekSerii = value;
                SeriaId = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Filled from an integer cast, which C# accepts for any int, including values with no
        /// named member.
        /// </summary>
        public RodzajDokMagRuchuERP Rodzaj { get; set; }
        public DateTime Data { get; set; }
        public decimal Ilosc { get; set; }
        public decimal Pozostalo { get; set; }
        public decimal Cena { get; set; }
        /// <summary>
        /// Termin is nullable and read with NaDateN, while Data is read with NaDate into a
        /// non-nullable DateTime.
        /// </summary>
        public DateTime? Termin { get; set; }
        
        /// <summary>
        /// Only records the four ids; no related record is loaded until its getter is read.
        /// </summary>
        public DokMagRuchNX(IBazaERP erp, int _PozycjaDokumentu_Id, int _NadRuch_Id, int _Towar_Id, int _Magazyn_Id)
            : base(erp)
        {
            PozycjaDokumentu_Id = _PozycjaDokumentu_Id;
            NadRuch_Id = _NadRuch_Id;
            Towar_Id = _Towar_Id;
            Magazyn_Id = _Magazyn_Id;
        }

        public static IDokMagRuchERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Constructor arguments are, in order, document item, parent, product and warehouse,
            // from mr_PozId, mr_DoId, mr_TowId and mr_MagId. The Rodzaj column has no mr_ prefix,
            // so the row must supply a column with exactly that name.
            return new DokMagRuchNX(bazaSubiekta, r["mr_PozId"].NaInt(), r["mr_DoId"].NaInt(), r["mr_TowId"].NaInt(), r["mr_MagId"].NaInt())
            {
                Id = r["mr_Id"].NaInt(),
                Cena = r["mr_Cena"].NaDecimal(),
                Rodzaj = (RodzajDokMagRuchuERP)r["Rodzaj"].NaInt(),
                Data = r["mr_Data"].NaDate(),
                Ilosc = r["mr_Ilosc"].NaDecimal(),
                Pozostalo = r["mr_Pozostalo"].NaDecimal(),
                SeriaId = r["mr_SeriaId"].NaInt(),
                Termin = r["mr_Termin"].NaDateN(),
            };
        }
    }
}
