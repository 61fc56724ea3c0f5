/*
 * Fills a filter control with non-archived employees fetched through Program.BazaProdukcji, using
 * the optional buffer. Fixed entries for all, all active and all inactive come first. Active
 * employees follow, listed flat or, from 15 upward, grouped under first-letter headers, and
 * inactive ones go last. The given employee, if found, is selected, and the current selection
 * becomes the filter's default option.
 */
using System;
using System.Linq;
using adKontrolki;
using adKontrolki.GridScheme;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.Interfejs.Kontrolki
{
    public class Inne
    {
        public static void ZaladujFiltrPracownikow(adFiltr filtr, int idPracownika = -1, _Buffor _buffor = null)
        {
            Pracownik[] pracownicy;
            // If the fetch returns false, the filter is left unchanged.
            if (Program.BazaProdukcji.PobierzPracownikowNiearchiwalnych(out pracownicy, _buffor))
            {
                filtr.NapisDefault = "(wszyscy)";
                filtr.WartoscDefault = 0;

                filtr.DodajOpcje(new FiltrOpcja("(wszyscy aktywni)", 1), false);

                filtr.DodajOpcje(new FiltrOpcja("(wszyscy nieaktywni)", 2), false);

                // Counts the options added after the default: the two fixed ones, then each header
                // or single entry added below. Group members are passed this count, which then
                // matches the header just added.
                int indexOpcji = 2;

                if (pracownicy.Count(p => !p.Aktywny) > 0)
                {
                    filtr.DodajOpcje(new FiltrOpcja("(nieaktywni)", 3), true);
                    indexOpcji++;
                }

                if (pracownicy.Where(p => p.Aktywny).Count() < 15)
                    filtr.DodajOpcje(
                        pracownicy.Where(p => p.Aktywny).OrderBy(p => p.ToString()).
                        Select(x => new adKontrolki.GridScheme.FiltrOpcja(x.ToString(), x)).ToArray());
                else
                {
                    // Groups by the upper-cased first character of the display text, in character
                    // order. For example, Adam, Anna and Bartosz give header A with two entries,
                    // then Bartosz alone.
                    foreach (Tuple2<char, Pracownik[]> kod in pracownicy.Where(p => p.Aktywny).
                        GroupBy(c => c.ToString().ToUpper()[0]).Select(c => new Tuple2<char, Pracownik[]>(c.Key, c.ToArray())).OrderBy(x => x.Item1))
                    {
                        if (kod.Item2.Count() == 1)
                        {
                            FiltrOpcja opcj = new FiltrOpcja(kod.Item2[0].ToString(), kod.Item2[0]);
                            filtr.DodajOpcje(opcj, false);
                            indexOpcji++;
                        }
                        else
                        {
                            //Dodanie grupującej nazwy kategorii
                            filtr.DodajOpcje(new FiltrOpcja(kod.Item1.NaString(), null), true);
                            indexOpcji++;

                            //Dodanie pracowników z danej grupy
                            filtr.DodajOpcje(kod.Item2.OrderBy(x => x.ToString()).Select(x => new 
                                adKontrolki.GridScheme.FiltrOpcja(x.ToString(), x)).ToArray(), indexOpcji);
                        }
                    }
                }

                filtr.DodajOpcje(pracownicy.Where(p => !p.Aktywny).OrderBy(p => p.ToString()).
                    Select(x => new adKontrolki.GridScheme.FiltrOpcja(x.ToString(), x)).ToArray(), 3);


                // With the default of -1, nothing is selected unless an employee has that Id.
                if (pracownicy.Any(x => x.Id == idPracownika))
                    filtr.UstawWartosc(pracownicy.First(x => x.Id == idPracownika), true);

                filtr.OpcjaDomyslna = filtr.WybranaOpcja;
            }
        }
    }
}
