/*
 * Totals pallet quantities in base units and pairs each goods item's Id with its value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;

using System.Collections;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using InsERT.Moria.ModelDanych;
using adBazaProdukcja.Encje;
using InsERT.Moria.API;
using InsERT.Moria.DaneDomyslne;

namespace ProdukcjaNX
    {
    public static partial class SferaNX
        {
        /// <summary>
        /// Each pallet quantity is divided by its goods conversion factor and summed, so 10 with
        /// factor 2 adds 5; empty input gives 0.
        /// </summary>
        public static decimal przelicz_na_podstawowa_jednostk(IEnumerable<Tuple2<Paleta, IPozycjaDokumentuERP>> x) => x.Sum(p => p.Item1.Ilosc / p.Item1.TowarGT.PrzelicznikJm);
        /// <summary>
        /// Each value is copied unchanged next to the goods Id, with no conversion factor applied.
        /// </summary>
        public static Tuple2<int, decimal>[] przelicz_wartosci_na_podstawowe_jednostki(IEnumerable<Tuple2<ITowarERP, decimal>> pozycje) => pozycje.Select(x => new Tuple2<int, decimal>(x.Item1.Id, x.Item2)).ToArray();
        }
    }
