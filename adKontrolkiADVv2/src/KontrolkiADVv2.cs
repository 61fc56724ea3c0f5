/*
 * Holds static settings shared by the controls, namely the ERP and program databases, a table-name
 * prefix, the application name and the user id, and fills adFiltr filters with product groups or
 * product features read through BazaSubiekt. Assigning BazaProgramu can immediately run a schema
 * migration, so PrefixTabelBazy and AutoMigruj should be set before it. Both loaders need
 * BazaSubiekt set first. They list fewer than 15 items flat and sorted, and otherwise group them
 * by the first word of each item's text, with a header for each group of more than one item. They
 * then apply any requested selection and store the result as the filter's default option.
 */
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adKontrolki.GridScheme;
using adWspolne;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace adKontrolkiADVv2
{
    public static class KontrolkiADVv2
    {
        public static IBazaERP BazaSubiekt { get; set; }
        private static MSSQL bazaProgramu;
        public static MSSQL BazaProgramu
        {
            get { return bazaProgramu; }
            set
            {
                bazaProgramu = value;
                // The rename runs on every assignment of a non-null value, not only the first.
                if (bazaProgramu != null && AutoMigruj)
                {
                    Odpowiedz odpowiedz = new Odpowiedz();
                    // The renamed column is built from the prefix: a prefix of "ABC" makes
                    // sp_rename turn ABC_UkladTabeli.Użytkownik_Id into Uzytkownik_Id, inside a
                    // serializable transaction.
                    bazaProgramu.Transakcja(new Zapytanie[]{new Zapytanie("EXEC sp_rename @nazwa, 'Uzytkownik_Id', 'COLUMN'", new SqlParameter[] { new SqlParameter("@nazwa", PrefixTabelBazy + "_UkladTabeli.Użytkownik_Id") }, false, false)}, System.Data.IsolationLevel.Serializable, "migracja polskie znaki", odpowiedz);
                }
            }
        }
        public static String PrefixTabelBazy { get; set; }
        public static string NazwaAplikacji { get; set; }
        public static int Uzytkownik_Id { get; set; }
        public static bool ZapisyFiltrow { get; set; }

        /// <summary>
        /// Must be set to false before BazaProgramu is assigned to skip the migration.
        /// </summary>
        public static bool AutoMigruj = true;

        #region wstawianie grup towarowych do filtrów
        /// <summary>
        /// The default idGrupy of -1 preselects nothing unless a group actually has that id.
        /// </summary>
        public static void ZaladujFiltrGrupTowarow(adKontrolki.GridScheme.adFiltr filtr, int idGrupy = -1)
        {
            string komunikat;
            IGrupaTowaruERP[] grupyTowarow;
            if (BazaSubiekt.GrupyTowarow.PobierzGrupyTowarow(out grupyTowarow, out komunikat))
            {
                // Unnamed groups are dropped here, and the later preselection lookup uses this
                // filtered array.
                grupyTowarow = grupyTowarow.Where(x => x.Nazwa.Length > 0).ToArray();
                filtr.NapisDefault = "(dowolnej)";
                filtr.WartoscDefault = null;
                IFiltrOpcja[] opcje;
                // Items are sorted by Nazwa, but the option text comes from ToString.
                if (grupyTowarow.Count() < 15)
                {
                    filtr.DodajOpcje(opcje = grupyTowarow.OrderBy(g => g.Nazwa).Select(gr => new FiltrOpcja(gr.ToString(), gr)).ToArray(), -1);
                }
                else
                {
                    int c = 0;
                    // The key is the uppercased text up to the first space, so "Farby olejne" and
                    // "Farby akrylowe" both fall under "FARBY". Keys are sorted alphabetically.
                    foreach (var x in grupyTowarow.GroupBy(x => x.ToString().ToUpper().Split(' ')[0]).Select(x=>new Tuple2<String, IGrupaTowaruERP[]>(x.Key, x.ToArray())).OrderBy(x=>x.Item1))
                    {
                        // A single-member group gets no header and appears as an ordinary option.
                        if (x.Item2.Count() == 1)
                        {
                            FiltrOpcja fo = new FiltrOpcja(x.Item2[0].ToString(), x.Item2[0]);
                            filtr.DodajOpcje(fo, false, false, -1);
                            c++;
                        }
                        else
                        {
                            // The header text is the key in title case, so "FARBY" becomes
                            // "Farby". c is incremented for the header before it is passed with
                            // the members, so the value passed counts every option added so far,
                            // including this header.
                            filtr.DodajOpcje(new FiltrOpcja(System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(x.Item1.NaString().ToLower())), true, false, -1);
                            c++;
                            filtr.DodajOpcje(opcje = x.Item2.OrderBy(g => g.Nazwa).Select(gr => new FiltrOpcja(gr.ToString(), gr)).ToArray(), c);
                        }
                    }
                }
                if (grupyTowarow.Any(x => x.Id == idGrupy))
                {
                    filtr.UstawWartosc(grupyTowarow.First(x => x.Id == idGrupy), true);
                }
                // Whatever ends up selected, or nothing, becomes the option the filter treats as
                // its default.
                filtr.OpcjaDomyslna = filtr.WybranaOpcja;
            }
        }
        #endregion
        #region wstawianie cech towarowych do filtrów
        /// <summary>
        /// idCech preselects several features, bolds marks features for highlighting, and excludeId
        /// hides features entirely.
        /// </summary>
        public static void ZaladujFiltrCechTowarow(adKontrolki.GridScheme.adFiltr filtr, int[] idCech = null, int[] bolds = null, int[] excludeId = null)
        {
            // Substituting an empty array lets every later bolds.Contains call run without a null
            // check.
            if (bolds == null) bolds = new int[] { };
            string komunikat;
            ICechaTowaruERP[] cechyTowarow;
            if (BazaSubiekt.CechyTowaru.PobierzCechyTowarow(out cechyTowarow, out komunikat))
            {
                // Features listed in excludeId are left out of the filter.
                cechyTowarow = cechyTowarow.Where(x => x.Nazwa.Length > 0 && (excludeId == null || !excludeId.Contains(x.Id))).ToArray();
                filtr.NapisDefault = "(dowolnej)";
                filtr.WartoscDefault = null;
                IFiltrOpcja[] fo;
                if (cechyTowarow.Count() < 15)
                {
                    filtr.DodajOpcje(fo = cechyTowarow.OrderBy(c => c.Nazwa).Select(ce => new FiltrOpcja(ce.ToString(), ce, bolds.Contains(ce.Id))).ToArray(), -1);
                }
                else
                {
                    int c = 0;
                    foreach (var x in cechyTowarow.GroupBy(x => x.ToString().ToUpper().Split(' ')[0]).Select(x => new Tuple2<String, ICechaTowaruERP[]>(x.Key, x.ToArray())).OrderBy(x => x.Item1))
                    {
                        // In grouped mode, bold features are added first as individual options,
                        // each counted in c, ahead of the rest of their group.
                        foreach (var z in x.Item2.Where(y => bolds.Contains(y.Id)))
                        {
                            FiltrOpcja opcja = new FiltrOpcja(z.ToString(), z);
                            filtr.DodajOpcje(opcja, false, true, -1);
                            c++;
                        }
                        if (x.Item2.Count(y => !bolds.Contains(y.Id)) == 1)
                        {
                            var pojedyncza = x.Item2.First(y => !bolds.Contains(y.Id));
                            FiltrOpcja opcja = new FiltrOpcja(pojedyncza.ToString(), pojedyncza);
                            filtr.DodajOpcje(opcja, false, bolds.Contains(pojedyncza.Id), -1);
                            c++;
                        }
                        else
                        {
                            // When every member of a group is bold, nothing more is added for that
                            // group.
                            if (x.Item2.Count(y => !bolds.Contains(y.Id)) > 1)
                            {
                                filtr.DodajOpcje(new FiltrOpcja(System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(x.Item1.NaString().ToLower())), true, false, -1);
                                c++;
                                filtr.DodajOpcje(fo = x.Item2.Where(y => !bolds.Contains(y.Id)).OrderBy(g => g.Nazwa).Select(gr => new FiltrOpcja(gr.ToString(), gr)).ToArray(), c);
                            }
                        }
                    }
                }
                // Matching runs against the filtered list, so an excluded or unnamed feature
                // cannot be preselected.
                if (idCech != null)
                    filtr.UstawWartosci(cechyTowarow.Where(x => idCech.Contains(x.Id)).ToArray(), true);
                filtr.OpcjaDomyslna = filtr.WybranaOpcja;
            }
        }
        #endregion
    }
}
