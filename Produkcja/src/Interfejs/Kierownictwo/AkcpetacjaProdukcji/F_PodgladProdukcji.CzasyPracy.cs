/*
 * Fills the grid on the production-view form with the time records of one production entry: the
 * blocks of its assignment, the same worker's other blocks, and the worker's breaks. On each
 * reload the handler sets up the filter options once, saves the grid layout, loads records for the
 * time span covered by the assignment's blocks, and keeps those matching the date filter. It then
 * builds a DataTable sorted by start time, adding one column per active custom field, and rebinds
 * the grid. The saved layout is restored at the end so that user column settings survive the
 * column rebuild.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolkiADVv2;
using adWspolne;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_PodgladProdukcji : Form
    {
        /// <summary>
        /// Reloads the grid; all data comes from the produkcja field and the Program databases, and
        /// all display choices come from the adGridScheme1 filters.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Numeric value that a checkbox custom field must equal to show as ticked, e.g.
            // WartoscN 1 gives true and 0 gives false.
            int lp = 1;
            {
                // Filter options are added only on the first load; the flag stops later reloads
                // from appending the same options again.
                if (!adGridScheme1.FiltryWczytane)
                {
                    // The default entry of Filtr1 has a null value, which later lets
                    // other-assignment blocks and breaks both be listed; true hides breaks and
                    // other blocks, false hides only other blocks.
                    adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
                    adGridScheme1.Filtr1.WartoscDefault = null;
                    adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("tylko czasy pracy", true, false));
                    adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("czasy pracy i przerwy", false, false));

                    // Filtr2 with value true widens the loaded span to whole days; the default
                    // null keeps the exact span of the assignment's blocks.
                    adGridScheme1.Filtr2.NapisDefault = "(do godzin w czasie pracy)";
                    adGridScheme1.Filtr2.WartoscDefault = null;
                    adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("do całego dnia", true, false));

                    adGridScheme1.FiltrDaty1.Visible = true;
                    adGridScheme1.FiltryWczytane = true;
                }

                // Saves the current layout before the columns are cleared and regenerated below;
                // PrzywrocUklad at the end reapplies it.
                adGridScheme1.ZalpamietajUklad();

                //zlecenia
                Bloczek[] bloczki = produkcja.Przydzial.Bloczki.ToArray();

                // Empty defaults keep the later loops working when the assignment has no blocks
                // and nothing is loaded.
                Bloczek[] bloczki2 = new Bloczek[] { };
                Przerwa[] przerwy = new Przerwa[] { };

                //pobranie
                if (bloczki.Count() > 0)
                {
                    // The load span runs from the earliest block start to the latest block end of
                    // this assignment, e.g. blocks 08:00–10:00 and 13:00–15:30 give 08:00–15:30.
                    DateTime od = bloczki.Min(b => b.Data_Od);
                    DateTime doDaty = bloczki.Max(b => b.Data_Do);

                    // A null selected option or a null value both compare as not true, so the span
                    // stays exact.
                    if (adGridScheme1.Filtr2.WybranaOpcja != null && (bool?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == true)
                    {
                        // From midnight of the first day to midnight after the last day, e.g.
                        // 08:00–15:30 on one day becomes 00:00 that day to 00:00 the next.
                        od = od.Date;
                        doDaty = doDaty.Date.AddDays(1);
                    }

                    // Loads every block of the same worker in the span; the out array may come
                    // back null, hence the checks that follow.
                    Bloczek.Wczytaj_WgIdPracownikaDataOD_DO(out bloczki2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, produkcja.Pracownik_Id, od, doDaty, null);
                    // Drops blocks already in the assignment by Id, e.g. assignment Ids 5 and 7
                    // with loaded Ids 5, 7 and 9 leave only 9.
                    if (bloczki2 != null && bloczki2.Count() > 0) bloczki2 = bloczki2.Where(b => bloczki.Count(bl => bl.Id == b.Id) == 0).ToArray();

                    Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out przerwy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, produkcja.Pracownik_Id, od, doDaty, null);
                }

                //obiekty do wyswietlenia
                List<DataObject> objs = new List<DataObject>();
                // A record is kept when its start or its end falls in the date filter's range; the
                // same test is applied to all three sources.
                foreach (Bloczek b in bloczki.Where(b => adGridScheme1.FiltrDaty1.WZakresieDat(b.Data_Od) || adGridScheme1.FiltrDaty1.WZakresieDat(b.Data_Do))) objs.Add(new DataObject { Data = b.Data_Od, Objekt = b });
                if (bloczki2 != null && bloczki2.Count() > 0) foreach (Bloczek b in bloczki2.Where(b => adGridScheme1.FiltrDaty1.WZakresieDat(b.Data_Od) || adGridScheme1.FiltrDaty1.WZakresieDat(b.Data_Do))) objs.Add(new DataObject { Data = b.Data_Od, Objekt = b });
                foreach (Przerwa p in przerwy.Where(b => adGridScheme1.FiltrDaty1.WZakresieDat(b.DataOd) || adGridScheme1.FiltrDaty1.WZakresieDat(b.DataDo))) objs.Add(new DataObject { Data = p.DataOd, Objekt = p });

                //dodanie do datatable
                DataTable dt = new DataTable();
                // Column order matters: the grid calls below refer to these columns by index, 0
                // being the entity object and 4 the duration.
                dt.Columns.Add("Obiekt", typeof(object));
                dt.Columns.Add("Pracownik", typeof(string));
                dt.Columns.Add("Data od", typeof(DateTime));
                dt.Columns.Add("Data do", typeof(DateTime));
                dt.Columns.Add("Czas", typeof(TimeSpan));
                dt.Columns.Add("Rodzaj", typeof(string));
                dt.Columns.Add("Opis", typeof(string));
                dt.Columns.Add("Uwaga pracownika", typeof(string));
                dt.Columns.Add("Był edytowany", typeof(bool));
                dt.Columns.Add("Data edycji", typeof(string));
                dt.Columns.Add("Edytujący", typeof(string));
                dt.Columns.Add("Zmieniono datę startu", typeof(bool));
                dt.Columns.Add("Poświadczający", typeof(string));

                // Becomes true when at least one active custom field exists, which decides whether
                // values are copied into block rows.
                bool zDodanymiPolami = false;
                // Custom field definitions for time blocks come from the settings; only active
                // ones are used, in Kolejnosc order, the same way in all three loops.
                PolaWlasne polaInfo = Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.BloczekCzasu);
                foreach (PoleWlasne pInfo in polaInfo.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                {
                    zDodanymiPolami = true;
                    
                    // Each field gets a column named with a leading space plus its name, and that
                    // key is reused for filling values and for formatting; a kind not listed here
                    // gets no column.
                    if (pInfo.Rodzaj == RodzajPola.Haczyk) dt.Columns.Add(" " + pInfo.Nazwa, typeof(bool));
                    if (pInfo.Rodzaj == RodzajPola.Tekst || pInfo.Rodzaj == RodzajPola.WynikSQL_Tekst || pInfo.Rodzaj == RodzajPola.SlownikSQL_Tekst || pInfo.Rodzaj == RodzajPola.SlownikPGT_Tekst) dt.Columns.Add(" " + pInfo.Nazwa, typeof(string));
                    if (pInfo.Rodzaj == RodzajPola.Data || pInfo.Rodzaj == RodzajPola.WynikSQL_Data || pInfo.Rodzaj == RodzajPola.SlownikSQL_Data || pInfo.Rodzaj == RodzajPola.SlownikPGT_Data) dt.Columns.Add(" " + pInfo.Nazwa, typeof(DateTime));
                    if (pInfo.Rodzaj == RodzajPola.Liczba || pInfo.Rodzaj == RodzajPola.WynikSQL_Liczba || pInfo.Rodzaj == RodzajPola.WynikMath_Liczba || pInfo.Rodzaj == RodzajPola.SlownikSQL_Liczba || pInfo.Rodzaj == RodzajPola.SlownikPGT_Liczba) dt.Columns.Add(" " + pInfo.Nazwa, typeof(decimal));
                }

                // Rows are added by start time across blocks and breaks alike; OrderBy is stable,
                // so equal times keep the insertion order.
                foreach (DataObject co in objs.OrderBy(c => c.Data))
                {
                    if (co.Objekt is Bloczek)
                    {
                        // Blocks and breaks are mixed in objs, so membership in the assignment is
                        // decided by matching Id against the original array.
                        if (bloczki.Count(b => b.Id == ((Bloczek)co.Objekt).Id) > 0)
                        {
                            dt.Rows.Add(new object[] {
                            co.Objekt,
                            ((Bloczek)co.Objekt).Pracownik.ToString(),
                            ((Bloczek)co.Objekt).Data_Od,
                            ((Bloczek)co.Objekt).Data_Do,
                            ((Bloczek)co.Objekt).Data_Do - ((Bloczek)co.Objekt).Data_Od,
                            "Wykonywanie zlecenia",
                            ((Bloczek)co.Objekt).Przydzial.ToString(),
                            "",
                            ((Bloczek)co.Objekt).BylEdytowany,
                            !((Bloczek)co.Objekt).BylEdytowany ? "-" : ((Bloczek)co.Objekt).DataEdycji.DataTimePL(),
                            ((Bloczek)co.Objekt).Edytujacy == null ? "-" : ((Bloczek)co.Objekt).Edytujacy.ToString(),
                            ((Bloczek)co.Objekt).ZmianaDatyStartu,
                            ((Bloczek)co.Objekt).Poswiadczajacy == null ? "-" : ((Bloczek)co.Objekt).Poswiadczajacy.ToString()
                            });

                            // Custom field values are filled only for the assignment's own blocks,
                            // into the row just added; other blocks' custom columns stay empty.
                            if (zDodanymiPolami)
                            {
                                foreach (PoleWlasne pInfo in polaInfo.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                                {
                                    // Each block must carry a field with the definition's Index,
                                    // because First throws when none matches; a null value leaves
                                    // the cell empty.
                                    if (pInfo.Rodzaj == RodzajPola.Haczyk && ((Bloczek)co.Objekt).PolaWlasne.Pola.First(p => p.Index == pInfo.Index).WartoscN != null) dt.Rows[dt.Rows.Count - 1][" " + pInfo.Nazwa] = (((Bloczek)co.Objekt).PolaWlasne.Pola.First(p => p.Index == pInfo.Index).WartoscN == lp);
                                    if ((pInfo.Rodzaj == RodzajPola.Tekst || pInfo.Rodzaj == RodzajPola.WynikSQL_Tekst || pInfo.Rodzaj == RodzajPola.SlownikSQL_Tekst || pInfo.Rodzaj == RodzajPola.SlownikPGT_Tekst) && ((Bloczek)co.Objekt).PolaWlasne.Pola.First(p => p.Index == pInfo.Index).WartoscS != null) dt.Rows[dt.Rows.Count - 1][" " + pInfo.Nazwa] = ((Bloczek)co.Objekt).PolaWlasne.Pola.First(p => p.Index == pInfo.Index).WartoscS;
                                    if ((pInfo.Rodzaj == RodzajPola.Data || pInfo.Rodzaj == RodzajPola.WynikSQL_Data || pInfo.Rodzaj == RodzajPola.SlownikSQL_Data || pInfo.Rodzaj == RodzajPola.SlownikPGT_Data) && ((Bloczek)co.Objekt).PolaWlasne.Pola.First(p => p.Index == pInfo.Index).WartoscD != null) dt.Rows[dt.Rows.Count - 1][" " + pInfo.Nazwa] = ((Bloczek)co.Objekt).PolaWlasne.Pola.First(p => p.Index == pInfo.Index).WartoscD;
                                    if ((pInfo.Rodzaj == RodzajPola.Liczba || pInfo.Rodzaj == RodzajPola.WynikSQL_Liczba || pInfo.Rodzaj == RodzajPola.WynikMath_Liczba || pInfo.Rodzaj == RodzajPola.SlownikSQL_Liczba || pInfo.Rodzaj == RodzajPola.SlownikPGT_Liczba) && ((Bloczek)co.Objekt).PolaWlasne.Pola.First(p => p.Index == pInfo.Index).WartoscN != null) dt.Rows[dt.Rows.Count - 1][" " + pInfo.Nazwa] = ((Bloczek)co.Objekt).PolaWlasne.Pola.First(p => p.Index == pInfo.Index).WartoscN;
                                }
                            }
                        }
                        else
                        {
                            // Blocks of other assignments are listed only while Filtr1's selected
                            // value is null.
                            if (adGridScheme1.Filtr1.WybranaOpcja.Wartosc == null)
                            {
                                dt.Rows.Add(new object[] {
                                co.Objekt,
                                ((Bloczek)co.Objekt).Pracownik.ToString(),
                                ((Bloczek)co.Objekt).Data_Od,
                                ((Bloczek)co.Objekt).Data_Do,
                                ((Bloczek)co.Objekt).Data_Do - ((Bloczek)co.Objekt).Data_Od,
                                "Wykonywanie innego zlecenia",
                                ((Bloczek)co.Objekt).Przydzial.ToString(),
                                "",
                                ((Bloczek)co.Objekt).BylEdytowany,
                                !((Bloczek)co.Objekt).BylEdytowany ? "-" : ((Bloczek)co.Objekt).DataEdycji.DataTimePL(),
                                ((Bloczek)co.Objekt).Edytujacy == null ? "-" : ((Bloczek)co.Objekt).Edytujacy.ToString(),
                                ((Bloczek)co.Objekt).ZmianaDatyStartu,
                                ((Bloczek)co.Objekt).Poswiadczajacy == null ? "-" : ((Bloczek)co.Objekt).Poswiadczajacy.ToString()
                                });
                            }
                        }
                    }

                    // Breaks get their own row type, with the excuse name and description joined
                    // as the description and the worker's note filled in.
                    if (co.Objekt is Przerwa)
                    {
                        // Value true of Filtr1 hides breaks; null and false show them.
                        if ((bool?)adGridScheme1.Filtr1.WybranaOpcja.Wartosc == true) continue;

                        dt.Rows.Add(new object[] {
                        co.Objekt,
                        ((Przerwa)co.Objekt).Pracownik.ToString(),
                        ((Przerwa)co.Objekt).DataOd,
                        ((Przerwa)co.Objekt).DataDo,
                        ((Przerwa)co.Objekt).DataDo - ((Przerwa)co.Objekt).DataOd,
                        "Przerwa",
                        ((Przerwa)co.Objekt).Wymówka.Nazwa + " - " + ((Przerwa)co.Objekt).Wymówka.Opis,
                        ((Przerwa)co.Objekt).UwagaPracownika,
                        ((Przerwa)co.Objekt).BylEdytowany,
                        !((Przerwa)co.Objekt).BylEdytowany ? "-" : ((Przerwa)co.Objekt).DataEdycji.DataTimePL(),
                        ((Przerwa)co.Objekt).Edytujacy == null ? "-" : ((Przerwa)co.Objekt).Edytujacy.ToString(),
                        ((Przerwa)co.Objekt).ZmianaDatyStartu,
                        ((Przerwa)co.Objekt).Poswiadczajacy == null ? "-" : ((Przerwa)co.Objekt).Poswiadczajacy.ToString()
                        });
                    }
                }

                // BeginUpdate holds grid repaints until EndUpdate below, while columns and data
                // source are replaced.
                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();
                // Clearing the source first, together with the cleared columns, lets the grid
                // rebuild its columns from the new table.
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;
                // Column 0 holds the entity object and is shown only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
                // Passes column indexes 1, 2, 3, 4, 5, 8, 9 and 11 together with the form's filter
                // controls to the grid helper.
                adGridScheme1.WylaczFiltry(new int[] { 1, 2, 3, 4, 5, 8, 9, 11 }, null, adGridScheme1.FiltrDaty1, adGridScheme1.FiltrDaty1, null, adGridScheme1.Filtr1, null, null, null);
                // Indexes 2, 3 and 9 are Data od, Data do and Data edycji; index 4 is the TimeSpan
                // duration.
                adGridScheme1.UstawTypDatyCzasu(2, 3, 9);
                adGridScheme1.UstawTypCzasuHHmmss(4);

                // Formats the custom field columns after binding, since they exist only once the
                // grid has generated them from the table.
                foreach (PoleWlasne pInfo in polaInfo.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                {
                    try
                    {
                        // Numeric fields with a non-empty format string get that custom format and
                        // right alignment; a blank format keeps the grid's default.
                        if (adGridScheme1.GridView.Columns.ColumnByFieldName(" " + pInfo.Nazwa) != null && (pInfo.Rodzaj == RodzajPola.Liczba || pInfo.Rodzaj == RodzajPola.WynikSQL_Liczba || pInfo.Rodzaj == RodzajPola.WynikMath_Liczba || pInfo.Rodzaj == RodzajPola.SlownikSQL_Liczba || pInfo.Rodzaj == RodzajPola.SlownikPGT_Liczba) && pInfo.Format.Trim() != "")
                        {
                            adGridScheme1.GridView.Columns[" " + pInfo.Nazwa].DisplayFormat.FormatType = FormatType.Custom;
                            adGridScheme1.GridView.Columns[" " + pInfo.Nazwa].DisplayFormat.FormatString = pInfo.Format.Trim();
                            adGridScheme1.GridView.Columns[" " + pInfo.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }

                        // Date fields are only right-aligned, keeping the grid's own date display.
                        if (adGridScheme1.GridView.Columns.ColumnByFieldName(" " + pInfo.Nazwa) != null && (pInfo.Rodzaj == RodzajPola.Data || pInfo.Rodzaj == RodzajPola.WynikSQL_Data || pInfo.Rodzaj == RodzajPola.SlownikSQL_Data || pInfo.Rodzaj == RodzajPola.SlownikPGT_Data))
                        {
                            adGridScheme1.GridView.Columns[" " + pInfo.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    catch { }
                }
            }
            // Ends the update started above so the grid repaints once with the new data.
            adGridScheme1.GridControl.EndUpdate();
            // Reapplies the layout saved before the columns were rebuilt.
            adGridScheme1.PrzywrocUklad();
        }
    }
}
