/*
 * Extension methods on ITowarERP that work out the component list of an assembled item. The list
 * comes from the item's own Skladniki, or from the norm's SkladnikiNormy when a production norm
 * has SkladnikiWlasne set. Skladniki, SkladnikizCechami and SkladnikiPlus share one algorithm and
 * differ only in which _Buffor loading method they call before each component's item is resolved
 * through GetTowarGT. With a buffer, each stores its result in buffor.SkladnikiTowaruNormy under
 * the key (item Id, norm Id or null), and SkladnikiZbufforem reads that dictionary first, falling
 * back to Skladniki on a miss. SkladnikiWzorzec returns plain (item, quantity) pairs and does not
 * touch any buffer.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

using tordeTo;
using tordeTo.Encje;

using soldeRio.Encje;
using dordaVio.Encje;

using adBazaProdukcja.Encje;

namespace adBazaProdukcja
{
    /// <summary>
    /// Holds no state of its own; the shared state lives in the _Buffor passed in, chiefly its
    /// SkladnikiTowaruNormy dictionary, which the three component builders write and
    /// SkladnikiZbufforem reads.
    /// </summary>
    public static class BazaSubiektExt
    {
        /// <summary>
        /// Cache-first variant: returns the array stored for (tw.Id, norma?.Id) if present,
        /// otherwise computes it through Skladniki, which also stores it. Because all three
        /// builders write to the same key, a hit may return an array produced by SkladnikizCechami
        /// or SkladnikiPlus rather than by Skladniki.
        /// </summary>
        public static ISkladnikERP[] SkladnikiZbufforem(this ITowarERP tw, NormaProdukcji norma, _Buffor buffor)
        {
            if (tw == null) return new ISkladnikERP[0];

            // Without a buffer there is nothing to look up, so the call passes straight to
            // Skladniki, which then neither caches nor resolves items from a buffer.
            if (buffor == null)
                return Skladniki(tw, norma, buffor);

            if (norma == null)
            {
                ISkladnikERP[] sk;
                // The norm part of the key is null here, matching the norma?.Id that Skladniki
                // writes when no norm is given.
                if (buffor.SkladnikiTowaruNormy.TryGetValue(new Tuple<int, int?>(tw.Id, null), out sk))
                {
                    return sk;
                }
                return Skladniki(tw, norma, buffor);
            }

            {
                ISkladnikERP[] sk;
                // A norm without SkladnikiWlasne is still keyed by its Id here, and Skladniki
                // stores that case under the same (tw.Id, norma.Id) key, so repeated calls hit the
                // cache.
                if (buffor.SkladnikiTowaruNormy.TryGetValue(new Tuple<int, int?>(tw.Id, norma.Id), out sk))
                {
                    return sk;
                }
                return Skladniki(tw, norma, buffor);
            }
        }

        /// <summary>
        /// Builds the component list. When the norm is absent or does not define its own
        /// components, the item's Skladniki are used; otherwise one new component object is created
        /// per norm entry, carrying the norm quantity and tw as Komplet.
        /// </summary>
        public static ISkladnikERP[] Skladniki(this ITowarERP tw, NormaProdukcji norma, _Buffor buffor = null)
        {
            if (tw == null) return new ISkladnikERP[0];

            if (norma == null || !norma.SkladnikiWlasne)
            {
                // Without a buffer the item's own array is returned unchanged and nothing is
                // cached.
                if (buffor == null)
                    return tw.Skladniki;

                // All component ids are passed to the buffer in one call before the per-component
                // GetTowarGT lookups below.
                buffor.ZaladujTowaryGT(tw.Skladniki.Select((x) => x.SkladnikKompletu_Id).ToArray());
                // This assigns SkladnikKompletu on the objects in tw.Skladniki itself, so the
                // item's components are changed in place; unlike the norm branch, entries whose
                // lookup gives null are kept.
                foreach (var sk in tw.Skladniki)
                    sk.SkladnikKompletu = buffor.GetTowarGT(sk.SkladnikKompletu_Id);

                // norma?.Id is null when no norm was passed and is the norm's Id when the norm has
                // no own components; these are the keys SkladnikiZbufforem looks up.
                buffor.SkladnikiTowaruNormy[new Tuple<int, int?>(tw.Id, norma?.Id)] = tw.Skladniki;
                return tw.Skladniki;
            }

            {
                var skladniki = new System.Collections.Generic.List<ISkladnikERP>();

                // Only the norm's component ids are passed here, not those of tw.Skladniki.
                if (buffor != null)
                    buffor.ZaladujTowaryGT(norma.SkladnikiNormy.Select((x) => x.Towar_Id).ToArray());

                foreach (var sk in norma.SkladnikiNormy)
                {
                    if (buffor == null)
                    {
                        // A component object is created only for SubiektGT, SubiektZalneTec or
                        // SubiektNX databases. For any other RodzajERP nothing is added, so the
                        // result stays empty.
                        if ((tw.Baza.RodzajERP == RodzajBazyERP.SubiektGT) || tw.Baza.RodzajERP == RodzajBazyERP.SubiektQuattro)
                        {
                            // No SkladnikKompletu is assigned in this branch, so the filter at the
                            // end drops the entry if that property is still null.
                            var skl = new SkladnikGT(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                            };
                            skladniki.Add(skl);
                        }
                        // This is a separate if, but the database kinds it tests exclude the
                        // previous one, so at most one object is added per norm entry.
                        if (tw.Baza.RodzajERP == RodzajBazyERP.SubiektNexo)
                        {
                            var skl = new SkladnikNX(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                            };
                            skladniki.Add(skl);
                        }
                    }
                    else
                    {
                        if ((tw.Baza.RodzajERP == RodzajBazyERP.SubiektGT) || tw.Baza.RodzajERP == RodzajBazyERP.SubiektQuattro)
                        {
                            // The component item comes from the buffer. If GetTowarGT returns null
                            // for this id, the entry is still built but is removed by the final
                            // filter.
                            var skl = new SkladnikGT(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                                SkladnikKompletu = buffor.GetTowarGT(sk.Towar_Id),
                            };
                            skladniki.Add(skl);
                        }
                        if (tw.Baza.RodzajERP == RodzajBazyERP.SubiektNexo)
                        {
                            // The Nexo variant also resolves its item through GetTowarGT.
                            var skl = new SkladnikNX(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                                SkladnikKompletu = buffor.GetTowarGT(sk.Towar_Id),
                            };
                            skladniki.Add(skl);
                        }
                    }
                }

                // The cached array and the returned array are two separate results of the same
                // filter. Example: a norm with three entries where one id resolves to null yields
                // a two-element array, both in the cache and as the return value.
                if (buffor != null && skladniki != null)
                    buffor.SkladnikiTowaruNormy[new Tuple<int, int?>(tw.Id, norma?.Id)] = skladniki.Where((s) => s.SkladnikKompletu != null).ToArray();

                return skladniki.Where((s) => s.SkladnikKompletu != null).ToArray();
            }
        }

        /// <summary>
        /// Same algorithm as Skladniki, except that the buffer is filled through
        /// ZaladujTowaryGTzCechami. The result goes to the same cache key, so it replaces whatever
        /// Skladniki or SkladnikiPlus stored there.
        /// </summary>
        public static ISkladnikERP[] SkladnikizCechami(this ITowarERP tw, NormaProdukcji norma, _Buffor buffor)
        {
            if (tw == null) return new ISkladnikERP[0];

            if (norma == null || !norma.SkladnikiWlasne)
            {
                if (buffor == null)
                    return tw.Skladniki;

                // As in Skladniki, the objects in tw.Skladniki get their SkladnikKompletu assigned
                // in place, and null lookups are not filtered out.
                buffor.ZaladujTowaryGTzCechami(tw.Skladniki.Select((x) => x.SkladnikKompletu_Id).ToArray());
                foreach (var sk in tw.Skladniki)
                    sk.SkladnikKompletu = buffor.GetTowarGT(sk.SkladnikKompletu_Id);

                buffor.SkladnikiTowaruNormy[new Tuple<int, int?>(tw.Id, norma?.Id)] = tw.Skladniki;
                return tw.Skladniki;
            }


            {
                var skladniki = new System.Collections.Generic.List<ISkladnikERP>();

                if (buffor != null)
                    buffor.ZaladujTowaryGTzCechami(norma.SkladnikiNormy.Select((x) => x.Towar_Id).ToArray());

                foreach (var sk in norma.SkladnikiNormy)
                {
                    if (buffor == null)
                    {
                        if ((tw.Baza.RodzajERP == RodzajBazyERP.SubiektGT) || tw.Baza.RodzajERP == RodzajBazyERP.SubiektQuattro)
                        {
                            var skl = new SkladnikGT(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                            };
                            skladniki.Add(skl);
                        }
                        if (tw.Baza.RodzajERP == RodzajBazyERP.SubiektNexo)
                        {
                            var skl = new SkladnikNX(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                            };
                            skladniki.Add(skl);
                        }
                    }
                    else
                    {
                        if ((tw.Baza.RodzajERP == RodzajBazyERP.SubiektGT) || tw.Baza.RodzajERP == RodzajBazyERP.SubiektQuattro)
                        {
                            var skl = new SkladnikGT(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                                SkladnikKompletu = buffor.GetTowarGT(sk.Towar_Id),
                            };
                            skladniki.Add(skl);
                        }
                        if (tw.Baza.RodzajERP == RodzajBazyERP.SubiektNexo)
                        {
                            var skl = new SkladnikNX(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                                SkladnikKompletu = buffor.GetTowarGT(sk.Towar_Id),
                            };
                            skladniki.Add(skl);
                        }
                    }
                }

                // Only entries with a resolved SkladnikKompletu are cached and returned, exactly
                // as in Skladniki.
                if (buffor != null && skladniki != null)
                    buffor.SkladnikiTowaruNormy[new Tuple<int, int?>(tw.Id, norma?.Id)] = skladniki.Where((s) => s.SkladnikKompletu != null).ToArray();

                return skladniki.Where((s) => s.SkladnikKompletu != null).ToArray();
            }
        }

        /// <summary>
        /// Same algorithm again, with the buffer filled through ZaladujTowaryGTplus; it shares the
        /// cache key with the other two builders, so the last call wins.
        /// </summary>
        public static ISkladnikERP[] SkladnikiPlus(this ITowarERP tw, NormaProdukcji norma, _Buffor buffor)
        {
            if (tw == null) return new ISkladnikERP[0];

            if (norma == null || !norma.SkladnikiWlasne)
            {
                if (buffor == null)
                    return tw.Skladniki;

                // Mutates tw.Skladniki in place like the matching branches above.
                buffor.ZaladujTowaryGTplus(tw.Skladniki.Select((x) => x.SkladnikKompletu_Id).ToArray());
                foreach (var sk in tw.Skladniki)
                    sk.SkladnikKompletu = buffor.GetTowarGT(sk.SkladnikKompletu_Id);

                buffor.SkladnikiTowaruNormy[new Tuple<int, int?>(tw.Id, norma?.Id)] = tw.Skladniki;
                return tw.Skladniki;
            }


            {
                var skladniki = new System.Collections.Generic.List<ISkladnikERP>();

                if (buffor != null)
                    buffor.ZaladujTowaryGTplus(norma.SkladnikiNormy.Select((x) => x.Towar_Id).ToArray());

                foreach (var sk in norma.SkladnikiNormy)
                {
                    if (buffor == null)
                    {
                        if ((tw.Baza.RodzajERP == RodzajBazyERP.SubiektGT) || tw.Baza.RodzajERP == RodzajBazyERP.SubiektQuattro)
                        {
                            var skl = new SkladnikGT(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                            };
                            skladniki.Add(skl);
                        }
                        if (tw.Baza.RodzajERP == RodzajBazyERP.SubiektNexo)
                        {
                            var skl = new SkladnikNX(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                            };
                            skladniki.Add(skl);
                        }
                    }
                    else
                    {
                        if ((tw.Baza.RodzajERP == RodzajBazyERP.SubiektGT) || tw.Baza.RodzajERP == RodzajBazyERP.SubiektQuattro)
                        {
                            var skl = new SkladnikGT(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                                SkladnikKompletu = buffor.GetTowarGT(sk.Towar_Id),
                            };
                            skladniki.Add(skl);
                        }
                        if (tw.Baza.RodzajERP == RodzajBazyERP.SubiektNexo)
                        {
                            var skl = new SkladnikNX(tw.Baza, tw.Id, sk.Towar_Id)
                            {
                                Id = 0,
                                Ilosc = sk.Ilosc,
                                Komplet = tw,
                                SkladnikKompletu = buffor.GetTowarGT(sk.Towar_Id),
                            };
                            skladniki.Add(skl);
                        }
                    }
                }

                // Null-item entries are dropped before both caching and returning.
                if (buffor != null && skladniki != null)
                    buffor.SkladnikiTowaruNormy[new Tuple<int, int?>(tw.Id, norma?.Id)] = skladniki.Where((s) => s.SkladnikKompletu != null).ToArray();

                return skladniki.Where((s) => s.SkladnikKompletu != null).ToArray();
            }
        }

        /// <summary>
        /// Returns (component item, quantity) pairs without any buffer and without filtering, so
        /// null items are kept. tw must be non-null: it is read without a null check.
        /// </summary>
        public static adWspolne.Tuple2<ITowarERP, decimal>[] SkladnikiWzorzec(this ITowarERP tw, NormaProdukcji norma)
        {
            if (norma == null || !norma.SkladnikiWlasne)
            {
                var skladniki = new System.Collections.Generic.List<adWspolne.Tuple2<ITowarERP, decimal>>();


                // SkladnikKompletu is taken as it stands, so it reflects any assignment made
                // earlier by a buffered call to Skladniki, SkladnikizCechami or SkladnikiPlus.
                foreach (var sk in tw.Skladniki)
                {
                    skladniki.Add(new adWspolne.Tuple2<ITowarERP, decimal>(sk.SkladnikKompletu, sk.Ilosc));
                }

                return skladniki.ToArray();
            }


            {
                var skladniki = new System.Collections.Generic.List<adWspolne.Tuple2<ITowarERP, decimal>>();

                foreach (var sk in norma.SkladnikiNormy)
                {
                    // For norm entries the item comes from each entry's TowarGT, paired with the
                    // quantity from the norm.
                    skladniki.Add(new adWspolne.Tuple2<ITowarERP, decimal>(sk.TowarGT, sk.Ilosc));
                }

                return skladniki.ToArray();
            }
        }
    }
}
