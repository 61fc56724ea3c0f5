/*
 * Fills the wizard's grid of customer orders. On the first call it builds the six filter
 * dropdowns. On every call it reads the chosen filter values and fetches ZK documents by
 * warehouse, user, kit and date range, then narrows them in memory by status, flag and production
 * realisation. The result is bound to the grid as a DataTable. CzyRealizowaneWProdukcji stores its
 * production reads in two per-document dictionaries that it shares with the grid's row styling, so
 * each document is read once while its entry stays. The grid layout is saved before rebinding and
 * restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using adKontrolki.GridScheme;
using adKontrolkiADVv2.tordeToext;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    // The wizard's list of customer orders (ZK) to choose from.
    // Its columns follow what the grid's handlers read: 0 the document, "FW" its flag, 2 "SM" the
    // stock state that CustomDrawCell fills, "Nr pełny - Nr oryginału", and 12 the production
    // orders that RowStyle fills. The filters are the ones the designer lays out.
    public partial class F_KreatorZlecen
    {
        /// <summary>
        /// Loads the customer orders that match the filters into the list. The filter options are
        /// built on the first call.
        /// </summary>
        public void ZaladujListe()
        {
            string err;

            // FiltryWczytane is set only at the end of this block, so options are added once and
            // later calls reuse them.
            if (!adGridScheme1.FiltryWczytane)
            {
                // Filtr1 - warehouse of the order
                IMagazynERP[] magazyny;
                // A failed or empty read only leaves this filter without options; loading goes on.
                if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out magazyny, out err) && magazyny != null)
                    foreach (IMagazynERP m in magazyny.OrderBy(m => m.Symbol))
                        adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(m.Symbol + " - " + m.Nazwa, m), false);

                // Filtr2 - user who issued the order
                IUzytkownikERP[] uzytkownicy;
                if (Program.BazaMagazyn.Uzytkownicy.PobierzUzytkownikow(out uzytkownicy, out err) && uzytkownicy != null)
                    foreach (IUzytkownikERP u in uzytkownicy.OrderBy(u => u.Imie))
                        adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(u.Imie + " " + u.Nazwisko, u), false);

                // Filtr3 - realisation status of the order
                adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("niezrealizowane", StatusDokumentuGT.Zamówienie_nie_zrealizowane), false);
                adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("niezrealizowane bez rezerwacji", StatusDokumentuGT.Zamówienie_nie_zrealizowane_bez_rezerwacji), false);
                adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("niezrealizowane z rezerwacją", StatusDokumentuGT.Zamówienie_nie_zrealizowane_z_rezerwacją), false);
                adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("zrealizowane", StatusDokumentuGT.Zamówienie_zrealizowane), false);

                // Filtr4 - whether production orders already realise it
                adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("tak", true), false);
                adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("nie", false), false);

                // Filtr5 - a kit among the order's lines; -1 opens the kit picker (Filtr5_Wybrano)
                adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("(wybierz komplet...)", -1, true), false);

                // Filtr6 - own flag of the order, shown only where flags are defined
                if (!Program.BazaMagazyn.Flagi.PobierzFlagiGrupy(out flagi, GrupaFW_ERP.Dokumenty, out err))
                    flagi = null;
                // flagi is a field assigned only here, on the first load, so later reloads build
                // the FW column from the flags read then. A failed read sets it to null, which
                // hides both Filtr6 and the FW column.
                if (flagi != null && flagi.Count() > 0)
                    foreach (IFlagaERP f in flagi.OrderBy(f => f.Numer))
                        adGridScheme1.Filtr6.DodajOpcje(new FiltrOpcja(f.Text, f.Id), false);
                else
                    adGridScheme1.Filtr6.Visible = false;

                adGridScheme1.FiltryWczytane = true;
            }

            // A filter with nothing selected yields null through ?., and a null value means that
            // criterion is not applied below.
            IMagazynERP magazyn = (IMagazynERP)adGridScheme1.Filtr1.WybranaOpcja?.Wartosc;
            IUzytkownikERP uzytkownik = (IUzytkownikERP)adGridScheme1.Filtr2.WybranaOpcja?.Wartosc;
            StatusDokumentuGT? status = (StatusDokumentuGT?)adGridScheme1.Filtr3.WybranaOpcja?.Wartosc;
            bool? wProdukcji = (bool?)adGridScheme1.Filtr4.WybranaOpcja?.Wartosc;
            // The picker entry's value -1 can reach the query below as a kit Id, but the full
            // re-read skips it.
            int? idTw = (int?)adGridScheme1.Filtr5.WybranaOpcja?.Wartosc;
            int? idFlagi = (int?)adGridScheme1.Filtr6.WybranaOpcja?.Wartosc;

            // The layout is saved before the columns are cleared and regenerated, and it is
            // restored at the end even when the fetch fails.
            adGridScheme1.ZalpamietajUklad();

            IDokumentERP[] dokumenty;
            // Only warehouse, user, kit and the two dates go to the database; status, flag and
            // production are filtered on the returned documents.
            if (Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out dokumenty, out err, TypDokumentuGT.ZK, magazyn, uzytkownik,
                idTw, adGridScheme1.FiltrDaty1, adGridScheme1.FiltrDaty2) && dokumenty != null)
            {
                // With a kit filter only the matching lines come back; the wizard works on whole
                // orders, so they are read again with all their lines.
                if (idTw != null && idTw != -1 && dokumenty.Length > 0)
                    if (!Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out dokumenty, dokumenty.Select(d => d.Id).ToArray(), out err) || dokumenty == null)
                        dokumenty = new IDokumentERP[0];

                // The Where clauses are lazy and chained, so they run during the foreach.
                // CzyRealizowaneWProdukcji is therefore called only for documents that passed the
                // status and flag checks; for example, of 50 documents with 10 left by status, 10
                // are looked up.
                IEnumerable<IDokumentERP> lista = dokumenty;
                if (status != null)
                    lista = lista.Where(d => d.StatusDokumentuGT == status);
                // With a flag filter set, documents that have no own flag are dropped.
                if (idFlagi != null)
                    lista = lista.Where(d => d.FlagiWlasne != null && d.FlagiWlasne.IdFlagi == idFlagi);
                // Both sides are booleans here, so "tak" keeps documents with a production link
                // and "nie" keeps those without one.
                if (wProdukcji != null)
                    lista = lista.Where(d => CzyRealizowaneWProdukcji(d) == wProdukcji);

                // The column order must match the indexes used below: 0 is the hidden document, 1
                // the flag, 3 and 9 the dates, plus the indexes passed to WylaczFiltry.
                var t = new DataTable();
                t.Columns.Add("Dokument", typeof(IDokumentERP));
                t.Columns.Add("FW", typeof(string));
                t.Columns.Add("SM", typeof(string));
                t.Columns.Add("Data wystawienia", typeof(DateTime));
                t.Columns.Add("Nr pełny - Nr oryginału", typeof(string));
                t.Columns.Add("Wystawił", typeof(string));
                t.Columns.Add("Kontrahent", typeof(string));
                t.Columns.Add("Uwagi", typeof(string));
                t.Columns.Add("Kategoria", typeof(string));
                t.Columns.Add("Termin realizacji", typeof(DateTime));
                t.Columns.Add("Magazyn", typeof(string));
                t.Columns.Add("Status", typeof(string));
                t.Columns.Add("Realizowane w", typeof(string));

                // Rows are ordered by issue date, oldest first.
                foreach (IDokumentERP dok in lista.OrderBy(d => d.DataWyst))
                {
                    // The contractor is the recipient address name if found, else the payer's
                    // headquarters name, else the payer's symbol, else empty. NrPelny "ZK 5" with
                    // original " Z-7 " gives "ZK 5 - Z-7", and a blank original gives "ZK 5". A
                    // status such as Zamówienie_zrealizowane is shown as "Zamówienie
                    // zrealizowane".
                    t.Rows.Add(new object[] {
                        dok,
                        flagi == null || flagi.Count() == 0 || dok.FlagiWlasne == null ? "" : dok.FlagiWlasne.ToString(),
                        "",
                        dok.DataWyst,
                        dok.NrPelny + (dok.NrPelnyOryg != null && dok.NrPelnyOryg.Trim().Length > 0 ? " - " + dok.NrPelnyOryg.Trim() : ""),
                        dok.Wystawil,
                        buffor.GetAdresHistoriaGT(dok.OdbiorcaAdresH_Id) == null
                            ? (buffor.GetKontrahentGT(dok.Platnik_Id) == null ? ""
                                : buffor.GetKontrahentGT(dok.Platnik_Id).AdresSiedziby != null
                                    ? buffor.GetKontrahentGT(dok.Platnik_Id).AdresSiedziby.Nazwa
                                    : buffor.GetKontrahentGT(dok.Platnik_Id).Symbol)
                            : buffor.GetAdresHistoriaGT(dok.OdbiorcaAdresH_Id).Nazwa,
                        dok.Uwagi,
                        dok.Kategoria == null ? "" : dok.Kategoria.Nazwa,
                        dok.TerminRealizacji,
                        dok.Magazyn == null ? "" : dok.Magazyn.Symbol,
                        dok.StatusDokumentuGT.ToString().Replace('_', ' '),
                        ""
                    });
                }

                adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns and nulling the source makes the grid regenerate its
                // columns from the new table instead of keeping the old ones.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = t;

                // Column 0 keeps the document object for the grid's handlers but is never shown.
                adGridScheme1.UkryjCalkowicieKolumny(0);
                if (flagi == null || flagi.Count() == 0)
                    adGridScheme1.UkryjCalkowicieKolumny(1);
                // The flag column is fixed at 24 pixels even when it is hidden.
                adGridScheme1.GridView.Columns[1].MaxWidth = 24;
                adGridScheme1.GridView.Columns[1].MinWidth = 24;
                // Columns 3 and 9 are the issue date and the realisation deadline, shown as
                // day.month.year.
                adGridScheme1.GridView.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                adGridScheme1.GridView.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy";
                adGridScheme1.GridView.Columns[9].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                adGridScheme1.GridView.Columns[9].DisplayFormat.FormatString = "dd.MM.yyyy";

                // Columns whose values the filters already choose.
                adGridScheme1.WylaczFiltry(new int[] { 3, 5, 9, 10, 11 }, new adFiltr[] { adGridScheme1.FiltrDaty1, adGridScheme1.Filtr2, adGridScheme1.FiltrDaty2, adGridScheme1.Filtr1, adGridScheme1.Filtr3 });

                adGridScheme1.GridControl.EndUpdate();
            }
            adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Whether a production order is made for the order or linked to one of its lines; the
        /// reads are cached per order as RowStyle caches them.
        /// </summary>
        bool CzyRealizowaneWProdukcji(IDokumentERP dok)
        {
            // The entry is added even when the read fails or finds nothing; an empty array then
            // counts as "not in production" and is not read again.
            if (!zleceniaDokumentu.ContainsKey(dok.Id))
            {
                adBazaProdukcja.Encje.Zlecenie[] zl;
                zleceniaDokumentu.Add(dok.Id, adBazaProdukcja.Encje.Zlecenie.Wczytaj_WgIdDokumentu(out zl,
                    Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, dok.Id) && zl != null ? zl : new adBazaProdukcja.Encje.Zlecenie[0]);
            }
            // Links are looked up by the Ids of the document's lines; after the kit re-read these
            // are all of the order's lines.
            if (!powiazaniaDokumentu.ContainsKey(dok.Id))
            {
                adBazaProdukcja.Encje.ZlecenieElement[] zle;
                powiazaniaDokumentu.Add(dok.Id, adBazaProdukcja.Encje.ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out zle,
                    dok.PozycjeDokumentu.Select(p => p.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) && zle != null
                    ? zle : new adBazaProdukcja.Encje.ZlecenieElement[0]);
            }
            // Either source is enough; for example, no order made for the document but one line
            // linked to a production element gives true.
            return zleceniaDokumentu[dok.Id].Length > 0 || powiazaniaDokumentu[dok.Id].Length > 0;
        }
    }
}
