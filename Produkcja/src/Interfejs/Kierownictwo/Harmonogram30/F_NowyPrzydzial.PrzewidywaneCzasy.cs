/*
 * Recomputes the preview in the assignment form. It builds unsaved Przydział objects from the
 * chosen worker entry, the quantity and the akord flag. It asks generatorBloczkow to estimate
 * their time blocks, then writes start and stop, work time, hall, warehouse workers, a composed
 * name and a highlight colour into the form's fields. There are three paths: a new assignment for
 * one station (positive id), a new assignment split across a pair of stations (negative id), and a
 * rework of the existing przydzial that keeps its identity. Results stay in the shared fields
 * ValuePrzydzial1 and ValuePrzydzial2, and the second is filled only for a pair.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using InsERT;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using DevExpress.Office.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.UI;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowyPrzydzial : Form
    {

        /// <summary>
        /// Ustala przewidywane czasy dla nowego przydzialu
        /// </summary>
        private void UstalPrzewidywaneCzasy(bool wybranoPracownika = false)
        {
            // Nothing happens unless the selected value is a boxed int other than zero and the
            // quantity is positive, so an empty selection or zero quantity leaves every field
            // exactly as the previous call left it. The pozycja and przydzial blocks below are
            // tested independently rather than as if/else, so when both are set the przydzial
            // block runs second and its values overwrite the fields written by the first.
            if (f_pracownik2.ValueControl.EditValue != null && f_pracownik2.ValueControl.EditValue is int && (int)f_pracownik2.ValueControl.EditValue != 0 && f_ilosc.Value > 0)
            {
                // A non-null pozycja means a new assignment is being prepared for that order
                // position; the worker entry's sign then decides between a single station and a
                // pair.
                if (pozycja != null)
                {
                    // Positive ids denote one station; because zero was excluded above, the else
                    // branch handles only negative ids, which denote a pair of stations.
                    if ((int)f_pracownik2.ValueControl.EditValue > 0)
                    {
                        // Finds the chosen entry among the control's items by id; SingleOrDefault
                        // throws if two items share that id, so ids in the list must be unique.
                        Stanowisko stanowisko = f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(x => x.Id == f_pracownik2.Value.NaInt())._Stanowisko;

                        // The station's task mode overrides the akord checkbox only when this call
                        // comes from choosing a worker: TylkoAkordowe forces it on, TylkoKolejkowe
                        // forces it off, and any other mode keeps the user's choice. Later calls,
                        // for example after a quantity change, leave the checkbox alone.
                        if (wybranoPracownika)
                        {
                            if (stanowisko.TrybZadan == TrybZadan.TylkoAkordowe)
                                f_akordowy.Value = true;
                            if (stanowisko.TrybZadan == TrybZadan.TylkoKolejkowe)
                                f_akordowy.Value = false;
                        }

                        // The status takes the preparation kind from NormaProdukcji when the
                        // position has one, otherwise from RodzajPrzygotowania_z_reki. Any of
                        // Wymaga, WymagaBezMM, WymagaProste or WymagaProsteBezMM gives a "to
                        // prepare" status, anything else the "in queue" one, each in its Akord_
                        // variant when the checkbox is set. Bloczki and Pomiary start empty and
                        // the estimated dates null, so any blocks come only from the generator
                        // call below.
                        ValuePrzydzial1 = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            PozycjaZlecenia = pozycja,
                            StatusPrzydzialu = f_akordowy.Value ? (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                   pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                   pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                   pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce : (
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
                            StanowiskoPracownika = stanowisko,
                            Bloczki = new List<Bloczek>(),
                            Ilosc = f_ilosc.Value,
                            Hala = pozycja.Hala,
                            TerminZP = pozycja.TerminRealizacji(),
                            SzacowanaDataOd = null,
                            SzacowanaDataDo = null,
                            ModyfikatorSkladnikowPrzydzialu = pozycja.ModyfikatorSkladnikow,
                            Pomiary = new List<Pomiar>(),
                            Akordowy = f_akordowy.Value,
                            DataPrzydzielenia = DateTime.Now
                        };
                        // A single station never has a second part, so a pair left over from a
                        // previous call is discarded here.
                        ValuePrzydzial2 = null;

                        // Blocks are estimated only for queued (non-akord) work of a station whose
                        // Rola is Pracownik; otherwise Bloczki stays empty.
                        if (!f_akordowy.Value && stanowisko.Rola == Rola.Pracownik)
                            generatorBloczkow.OszacujPrzydzialDodawany(ValuePrzydzial1, this);

                        // Repeats the estimation condition so the dates are shown exactly when
                        // blocks were computed. Otherwise both fields show "-".
                        if (!f_akordowy.Value && stanowisko.Rola == Rola.Pracownik)
                        {
                            // Start is the earliest Data_Od and stop the latest Data_Do over all
                            // blocks, with the colons escaped in the format string. If the
                            // generator produced no blocks, the text "(błąd wyznaczania)" is shown
                            // instead of a date.
                            f_start.Value = ValuePrzydzial1.Bloczki.Count() > 0 ? ValuePrzydzial1.Bloczki.OrderBy(b => b.Data_Od).Select(b=>b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : "(błąd wyznaczania)";
                            f_stop.Value = ValuePrzydzial1.Bloczki.Count() > 0 ? ValuePrzydzial1.Bloczki.OrderBy(b => b.Data_Do).Select(b=>b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : "(błąd wyznaczania)";
                        }
                        else
                        {
                            f_start.Value = "-";
                            f_stop.Value = "-";
                        }

                        // With a production norm, the time comes from CzasPotrzebnySekundNaSzt for
                        // the whole quantity at the configured resolution. Without one it is the
                        // position's per-piece seconds times the quantity, for example 45 s × 80
                        // pcs = 3600 s, shown by HHmmss as one hour.
                        f_praca.Value = pozycja.NormaProdukcji != null ? TimeSpan.FromSeconds((double)pozycja.NormaProdukcji.CzasPotrzebnySekundNaSzt(f_ilosc.Value, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, "")).HHmmss() :
                                                                        TimeSpan.FromSeconds((double)(pozycja.CzasJednejSztukiSekundy(rozdzielczosc: Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * f_ilosc.Value)).HHmmss();
                        f_hala.Value = pozycja.Hala.Nazwa;
                        // Lists only the hall's warehouse workers that have the Magazynier module,
                        // each rendered through its ToString and separated by "; ".
                        f_magazynierzy.Value = string.Join("; ", pozycja.Hala.Magazynierzy.Where(m => m.MaModul(RodzajModulu.Magazynier)).Select(m => $"{m}"));

                        // Builds the name from segments. Poz is the position's ordinal within the
                        // order, counted as positions whose Id is not greater than this one, so
                        // ids 10, 12 and 15 make position 12 "Poz 2". Prz is the existing
                        // assignment count plus one, i.e. the number the new one would get. Prac
                        // is the station name, or "XX" when none is known.
                        f_nazwaZlecenia.Value = $"{pozycja.Zlecenie.Nazwa}//Poz {pozycja.Zlecenie.Pozycje.Count(p => p.Id <= pozycja.Id)}//Prz {pozycja.Przydziały.Count + 1}//Prac {(ValuePrzydzial1 != null && ValuePrzydzial1.StanowiskoPracownika != null ? ValuePrzydzial1.StanowiskoPracownika.Nazwa : "XX")}";

                        // Resets the highlight before the two area checks so that a colour from a
                        // previously chosen worker does not linger.
                        f_pracownik2.ValueControl.BackColor = Color.White;

                        // Green when at least one feature of the product matches a feature id in
                        // the worker's recommended areas for today. It is skipped when the station
                        // has no Pracownik.
                        if (stanowisko.Pracownik != null && pozycja.TowarGT.Cechy.Count(c => stanowisko.Pracownik.ObszaryNaDzien(DateTime.Now, RodzajObszaru.Zalecany).Select(z => z.CechaTowaru_Id).Contains(c.CechaTowaru_Id)) > 0)
                        {
                            f_pracownik2.ValueControl.BackColor = Color.LightGreen;
                        }

                        // Pink when any product feature lies in the worker's not-recommended
                        // areas; it is checked after green, so it wins when both match.
                        if (stanowisko.Pracownik != null && pozycja.TowarGT.Cechy.Count(c => stanowisko.Pracownik.ObszaryNaDzien(DateTime.Now, RodzajObszaru.Niezalecany).Select(z => z.CechaTowaru_Id).Contains(c.CechaTowaru_Id)) > 0)
                        {
                            f_pracownik2.ValueControl.BackColor = Color.Pink;
                        }
                    }
                    else
                    {
                        // For a pair, the same entry is looked up twice to take both stations of
                        // its _ParaStanowisk.
                        Stanowisko stanowisko1 = f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(x => x.Id == f_pracownik2.Value.NaInt())._ParaStanowisk.Stanowisko1;
                        Stanowisko stanowisko2 = f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(x => x.Id == f_pracownik2.Value.NaInt())._ParaStanowisk.Stanowisko2;

                        // Only the first station's task mode can force the akord checkbox; the
                        // second station's mode is not consulted.
                        if (wybranoPracownika)
                        {
                            if (stanowisko1.TrybZadan == TrybZadan.TylkoAkordowe)
                                f_akordowy.Value = true;
                            if (stanowisko1.TrybZadan == TrybZadan.TylkoKolejkowe)
                                f_akordowy.Value = false;
                        }

                        // Same status rule as for a single station. The first part gets half the
                        // quantity, rounded up from three pieces upward: 7 gives 4, and 2 gives 1.
                        // Below 3 it is not rounded, so 1 gives 0.5.
                        ValuePrzydzial1 = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            PozycjaZlecenia = pozycja,
                            StatusPrzydzialu = f_akordowy.Value ? (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                   pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                   pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                   pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce : (
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
                            StanowiskoPracownika = stanowisko1,
                            Bloczki = new List<Bloczek>(),
                            Ilosc = f_ilosc.Value < 3 ? f_ilosc.Value / 2 : Math.Ceiling(f_ilosc.Value / 2),
                            Hala = pozycja.Hala,
                            TerminZP = pozycja.TerminRealizacji(),
                            SzacowanaDataOd = null,
                            SzacowanaDataDo = null,
                            ModyfikatorSkladnikowPrzydzialu = pozycja.ModyfikatorSkladnikow,
                            Pomiary = new List<Pomiar>(),
                            Akordowy = f_akordowy.Value,
                            DataPrzydzielenia = DateTime.Now
                        };

                        // The second part takes whatever the first did not, for example 7 − 4 = 3,
                        // so the two quantities always add up to the entered total. It is built
                        // after ValuePrzydzial1 because it reads that object's Ilosc.
                        ValuePrzydzial2 = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            PozycjaZlecenia = pozycja,
                            StatusPrzydzialu = f_akordowy.Value ? (pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                   pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                   pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                   pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                                                                   pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce : (
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                       pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                                                                       pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
                            StanowiskoPracownika = stanowisko2,
                            Bloczki = new List<Bloczek>(),
                            Ilosc = f_ilosc.Value - ValuePrzydzial1.Ilosc,
                            Hala = pozycja.Hala,
                            TerminZP = pozycja.TerminRealizacji(),
                            SzacowanaDataOd = null,
                            SzacowanaDataDo = null,
                            ModyfikatorSkladnikowPrzydzialu = pozycja.ModyfikatorSkladnikow,
                            Pomiary = new List<Pomiar>(),
                            Akordowy = f_akordowy.Value,
                            DataPrzydzielenia = DateTime.Now
                        };

                        // In the pair path both parts are estimated regardless of the akord flag
                        // or the stations' roles, first the part for Stanowisko1 and then the part
                        // for Stanowisko2.
                        generatorBloczkow.OszacujPrzydzialDodawany(ValuePrzydzial1, this);
                        generatorBloczkow.OszacujPrzydzialDodawany(ValuePrzydzial2, this);

                        // Dates are shown for a pair whenever it is queued work, with no role
                        // check here.
                        if (!f_akordowy.Value)
                        {
                            // Start begins as the first part's earliest block. The next line
                            // replaces it with the second part's earliest block if that part has
                            // blocks and either the first has none or its block starts earlier.
                            // The error text remains only when neither part has blocks.
                            f_start.Value = ValuePrzydzial1.Bloczki.Count() > 0 ? ValuePrzydzial1.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : "(błąd wyznaczania)";
                            if (ValuePrzydzial2.Bloczki.Count() > 0 && (ValuePrzydzial1.Bloczki.Count() == 0 || ValuePrzydzial2.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault() < ValuePrzydzial1.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault()))
                                f_start.Value = ValuePrzydzial2.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss");

                            // Stop is combined the same way, keeping whichever part's last Data_Do
                            // is later, so the range covers the work of both stations.
                            f_stop.Value = ValuePrzydzial1.Bloczki.Count() > 0 ? ValuePrzydzial1.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : "(błąd wyznaczania)";
                            if (ValuePrzydzial2.Bloczki.Count() > 0 && (ValuePrzydzial1.Bloczki.Count() == 0 || ValuePrzydzial2.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault() > ValuePrzydzial1.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault()))
                                f_stop.Value = ValuePrzydzial2.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss");
                        }
                        else
                        {
                            f_start.Value = "-";
                            f_stop.Value = "-";
                        }
                        // Work time is computed for half of the entered total, not for either
                        // part's Ilosc. With 7 pieces it is the time for 3.5 pieces, while the
                        // parts hold 4 and 3.
                        f_praca.Value = pozycja.NormaProdukcji != null ? TimeSpan.FromSeconds((double)pozycja.NormaProdukcji.CzasPotrzebnySekundNaSzt(f_ilosc.Value / 2, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, "")).HHmmss() :
                                                                        TimeSpan.FromSeconds((double)(pozycja.CzasJednejSztukiSekundy(rozdzielczosc: Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * f_ilosc.Value / 2)).HHmmss();
                        f_hala.Value = pozycja.Hala.Nazwa;
                        f_magazynierzy.Value = string.Join("; ", pozycja.Hala.Magazynierzy.Where(m => m.MaModul(RodzajModulu.Magazynier)).Select(m => $"{m}"));

                        // The name carries both station names, each falling back to "XX", joined
                        // as "Prac A + Prac B". The Poz and Prz segments are counted as in the
                        // single-station case.
                        f_nazwaZlecenia.Value = $"{pozycja.Zlecenie.Nazwa}//Poz {pozycja.Zlecenie.Pozycje.Count(p => p.Id <= pozycja.Id)}//Prz {pozycja.Przydziały.Count + 1}//Prac {(ValuePrzydzial1 != null && ValuePrzydzial1.StanowiskoPracownika != null ? ValuePrzydzial1.StanowiskoPracownika.Nazwa : "XX")} + Prac {(ValuePrzydzial2 != null && ValuePrzydzial2.StanowiskoPracownika != null ? ValuePrzydzial2.StanowiskoPracownika.Nazwa : "XX")}";

                        // Pairs always get the plain white background; the recommended and
                        // not-recommended area colouring is done only for single stations.
                        f_pracownik2.ValueControl.BackColor = Color.White;
                    }
                }

                // A non-null przydzial means an existing assignment is being reworked; its own
                // position and norm are used below.
                if (przydzial != null)
                {
                    // In this path the entry is always read through _Stanowisko, whatever the sign
                    // of its id.
                    Stanowisko stanowisko = f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(x => x.Id == f_pracownik2.Value.NaInt())._Stanowisko;

                    if (wybranoPracownika)
                    {
                        // The checkbox is forced by the station's task mode only when the chosen
                        // worker differs from the assignment's current station, so reopening an
                        // assignment with its own worker keeps its stored flag.
                        if (przydzial.StanowiskoPracownika_Id != stanowisko.Id && stanowisko.TrybZadan == TrybZadan.TylkoAkordowe)
                            f_akordowy.Value = true;
                        if (przydzial.StanowiskoPracownika_Id != stanowisko.Id && stanowisko.TrybZadan == TrybZadan.TylkoKolejkowe)
                            f_akordowy.Value = false;
                    }

                    // The copy keeps the original Id, position, status, NumerPorzadkowy and hall.
                    // Station, quantity and akord flag come from the form, and Bloczki starts
                    // empty for the generator. The status is copied, not recomputed from the
                    // preparation kind as in the new-assignment paths.
                    ValuePrzydzial1 = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = przydzial.Id,
                        PozycjaZlecenia = przydzial.PozycjaZlecenia,
                        StatusPrzydzialu = przydzial.StatusPrzydzialu,
                        StanowiskoPracownika = stanowisko,
                        Bloczki = new List<Bloczek>(),
                        Ilosc = f_ilosc.Value,
                        NumerPorzadkowy = przydzial.NumerPorzadkowy,
                        Hala = przydzial.Hala,
                        TerminZP = przydzial.PozycjaZlecenia.TerminRealizacji(),
                        SzacowanaDataOd = null,
                        SzacowanaDataDo = null,
                        ModyfikatorSkladnikowPrzydzialu = przydzial.PozycjaZlecenia.ModyfikatorSkladnikow,
                        Pomiary = new List<Pomiar>(),
                        Akordowy = f_akordowy.Value,
                        DataPrzydzielenia = DateTime.Now
                    };
                    // Editing always concerns one station, so any second part from an earlier call
                    // is dropped.
                    ValuePrzydzial2 = null;

                    if (!f_akordowy.Value && stanowisko.Rola == Rola.Pracownik)
                    {
                        // A different station means the assignment is placed into that worker's
                        // schedule as an added one; the same station means it is re-estimated in
                        // place through OszacujPrzydzialEdytowany.
                        if (przydzial.StanowiskoPracownika_Id != ValuePrzydzial1.StanowiskoPracownika_Id)
                            generatorBloczkow.OszacujPrzydzialDodawany(ValuePrzydzial1, this);
                        else
                            generatorBloczkow.OszacujPrzydzialEdytowany(ValuePrzydzial1, this);
                    }

                    if (!f_akordowy.Value && stanowisko.Rola == Rola.Pracownik)
                    {
                        // Unlike the new-assignment paths there is no check for an empty block
                        // list here. With no blocks, FirstOrDefault and LastOrDefault return
                        // default(DateTime), and that value is formatted into the fields.
                        f_start.Value = ValuePrzydzial1.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss");
                        f_stop.Value = ValuePrzydzial1.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss");
                    }
                    else
                    {
                        f_start.Value = "-";
                        f_stop.Value = "-";
                    }

                    // Prefers the assignment's own NormaProdukcji; without one it multiplies its
                    // position's per-piece seconds by the entered quantity, as in the
                    // single-station case.
                    f_praca.Value = (przydzial.NormaProdukcji != null ? TimeSpan.FromSeconds((double)przydzial.NormaProdukcji.CzasPotrzebnySekundNaSzt(f_ilosc.Value, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, "")).HHmmss() :
                                                                        TimeSpan.FromSeconds((double)(przydzial.PozycjaZlecenia.CzasJednejSztukiSekundy(rozdzielczosc: Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * f_ilosc.Value)).HHmmss());
                    f_hala.Value = przydzial.PozycjaZlecenia.Hala.Nazwa;

                    f_magazynierzy.Value = string.Join("; ", przydzial.PozycjaZlecenia.Hala.Magazynierzy.Where(m => m.MaModul(RodzajModulu.Magazynier)).Select(m => $"{m}"));

                    // For an unpaired assignment, Prz is the assignment's existing ordinal: the
                    // count of the position's assignments whose Id does not exceed its own, with
                    // no +1.
                    if (przydzial.Sparowany == null)
                    {
                        f_nazwaZlecenia.Value = $"{przydzial.PozycjaZlecenia.Zlecenie.Nazwa}//Poz {przydzial.PozycjaZlecenia.Zlecenie.Pozycje.Count(p => p.Id <= przydzial.PozycjaZlecenia.Id)}//Prz {przydzial.PozycjaZlecenia.Przydziały.Count(p => p.Id <= przydzial.Id)}//Prac {(ValuePrzydzial1 != null && ValuePrzydzial1.StanowiskoPracownika != null ? ValuePrzydzial1.StanowiskoPracownika.Nazwa : "XX")}";
                    }
                    else
                    {
                        // For a paired assignment, the order name and Poz come from the partner's
                        // position, while Prz is still counted on the assignment's own position.
                        // The "(sparowany z: …)" suffix then repeats order, position and
                        // assignment ordinal for the partner, followed by the partner station's
                        // name.
                        f_nazwaZlecenia.Value = $"{przydzial.Sparowany.PozycjaZlecenia.Zlecenie.Nazwa}//Poz {przydzial.Sparowany.PozycjaZlecenia.Zlecenie.Pozycje.Count(p => p.Id <= przydzial.Sparowany.PozycjaZlecenia.Id)}//Prz {przydzial.PozycjaZlecenia.Przydziały.Count(p => p.Id <= przydzial.Id)}//Prac {(ValuePrzydzial1 != null && ValuePrzydzial1.StanowiskoPracownika != null ? ValuePrzydzial1.StanowiskoPracownika.Nazwa : "XX")} (sparowany z: {przydzial.Sparowany.PozycjaZlecenia.Zlecenie.Nazwa}//Poz {przydzial.Sparowany.PozycjaZlecenia.Zlecenie.Pozycje.Count(p => p.Id <= przydzial.Sparowany.PozycjaZlecenia.Id)}//Prz {przydzial.Sparowany.PozycjaZlecenia.Przydziały.Count(p => p.Id <= przydzial.Sparowany.Id)}//Prac {przydzial.Sparowany.StanowiskoPracownika.Nazwa})";
                    }

                    f_pracownik2.ValueControl.BackColor = Color.White;

                    // The product whose features are compared is the new position's when pozycja
                    // is set, otherwise the edited assignment's position. As before, pink from the
                    // next check overrides green.
                    if (stanowisko.Pracownik != null && (pozycja != null ? pozycja.TowarGT : przydzial.PozycjaZlecenia.TowarGT).Cechy.Count(c => stanowisko.Pracownik.ObszaryNaDzien(DateTime.Now, RodzajObszaru.Zalecany).Select(z => z.CechaTowaru_Id).Contains(c.CechaTowaru_Id)) > 0)
                    {
                        f_pracownik2.ValueControl.BackColor = Color.LightGreen;
                    }

                    if (stanowisko.Pracownik != null && (pozycja != null ? pozycja.TowarGT : przydzial.PozycjaZlecenia.TowarGT).Cechy.Count(c => stanowisko.Pracownik.ObszaryNaDzien(DateTime.Now, RodzajObszaru.Niezalecany).Select(z => z.CechaTowaru_Id).Contains(c.CechaTowaru_Id)) > 0)
                    {
                        f_pracownik2.ValueControl.BackColor = Color.Pink;
                    }

                    // f_gdzie is shown only when the chosen station differs from the one stored on
                    // the assignment, i.e. when the assignment would move to another worker;
                    // otherwise it is hidden.
                    if (stanowisko != null && przydzial != null && stanowisko.Id != przydzial.StanowiskoPracownika_Id)
                    {
                        f_gdzie.Visible = true;
                    }
                    else
                    {
                        f_gdzie.Visible = false;
                    }
                }
            }
        }
    }
}
