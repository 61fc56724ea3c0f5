/*
 * Books leftover output when the Talnerio installation completes a production order: it checks
 * that the order and every non-cancelled allocation are finished, then sums produced quantities
 * per product and delivery code. From those sums it subtracts what the products used up as
 * components of other positions and what earlier issue documents already moved. Positive
 * remainders go to the document routine, whose resulting documents are attached to the order and
 * saved. The return value says whether this path handled the call, and ok says whether it
 * succeeded.
 */
using adBazaProdukcja.Encje;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    public partial class RI
    {
        /// <summary>
        /// Every false return comes with ok false; a true return with ok false means the document
        /// routine failed after all checks passed.
        /// </summary>
        public static bool PrzyZakanczaniuZP(out bool ok, Zlecenie zlecenie, Form okno)
        {
            string bledy;

            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio)
            {
                if (zlecenie.StatusZlecenia != StatusZlecenia.Zakonczone)
                {
                    ok = false;

                    return false;
                }

                // Any non-cancelled allocation without a production record or not finished stops
                // the method before anything is written.
                foreach (PozycjaZlecenia pz in zlecenie.Pozycje)
                    foreach (Przydział pr in pz.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany))
                        if (pr.Produkcja == null || (pr.StatusPrzydzialu != StatusPrzydzialu.Zakończone && pr.StatusPrzydzialu != StatusPrzydzialu.Zakończone))
                        {
                            ok = false;

                            return false;
                        }


                Program.BazaMagazyn.Uzytkownicy.PobierzUzytkownika(out var subUser, out bledy, Ustawienia.Handler.ParametryMontazysta.AwpKonto);

                List<Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob> lista_doksiegowane =
                    new List<Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob>();

                // Sums produced quantity per product Id and delivery code; for example, two
                // allocations of product A with code K producing 10 and 5 give one entry of 15.
                foreach (PozycjaZlecenia pz in zlecenie.Pozycje)
                    foreach (Przydział pr in pz.Przydziały)
                        if (pr.Produkcja != null && (pr.StatusPrzydzialu == StatusPrzydzialu.Zakończone || pr.StatusPrzydzialu == StatusPrzydzialu.Zakończone))
                            if (lista_doksiegowane.Count(g => g.Towar.Id == pz.TowarGT.Id && g.KodDostawy == pz.KodDostawy) == 0)
                                lista_doksiegowane.Add(new Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob
                                {
                                    Towar = pz.TowarGT,
                                    KodDostawy = pz.KodDostawy,
                                    Ilosc = pr.Produkcja.Ilosc
                                });
                            else
                                lista_doksiegowane.Single(g => g.Towar.Id == pz.TowarGT.Id && g.KodDostawy == pz.KodDostawy).Ilosc += pr.Produkcja.Ilosc;


                foreach (PozycjaZlecenia pz in zlecenie.Pozycje)
                    foreach (Przydział pr in pz.Przydziały)
                        if (pr.Produkcja != null && (pr.StatusPrzydzialu == StatusPrzydzialu.Zakończone || pr.StatusPrzydzialu == StatusPrzydzialu.Zakończone))
                        {
                            // Components come from the position's production norm; a component
                            // already in the list under the same delivery code is reduced by
                            // produced quantity times its per-unit amount, so if A is a component
                            // of B at 2 per unit and B produced 3, A's 15 becomes 9.
                            var skl = adBazaProdukcja.BazaSubiektExt.Skladniki(pz.TowarGT, pz.NormaProdukcji, pz.Buffor);

                            foreach (var s in skl)
                                if (lista_doksiegowane.Count(g => g.Towar.Id == s.SkladnikKompletu.Id && g.KodDostawy == pz.KodDostawy) == 1)
                                    lista_doksiegowane.Single(g => g.Towar.Id == s.SkladnikKompletu.Id && g.KodDostawy == pz.KodDostawy).Ilosc -= pr.Produkcja.Ilosc * s.Ilosc;
                        }

                // Only stock documents in the input warehouse of the first position's hall count,
                // so the order needs at least one position here.
                var lista_rozchody = zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.RW]
                    .Where(d => d.DokumentGT != null && d.DokumentGT.Magazyn_Id == zlecenie.Pozycje[0].Hala.MagazynWejscia_Id)
                    .Select(d => d.DokumentGT);


                // Movements are matched by product and by the serial number of the position that
                // opened the series; continuing the example, a movement of 4 units of A with
                // serial K leaves 5.
                foreach (var d in lista_rozchody)
                    foreach (var poz in d.PozycjeDokumentu)
                        foreach (var mr in poz.DokMagRuchy)
                            if (lista_doksiegowane.Count(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny) == 1)
                                lista_doksiegowane.Single(g => g.Towar.Id == poz.Towar.Id && g.KodDostawy == mr.PoczatekSerii.PozycjaDokumentu.NumerSeryjny).Ilosc -= mr.Ilosc;


                // Entries left at zero or below are not passed on; if none is positive, only a
                // service log entry is written.
                if (lista_doksiegowane.Count(w => w.Ilosc > 0) > 0)
                {
                    var w_dok_produkcja = Produkcja.SferaSubiekt.Sfera.Talnerio_WystawMMprzyZakanczaniuZP(out bledy, out var dok_MM_nrpelny, out var dok_MM_Id, out var dok_RW_nrpelny,
                        out var dok_RW_Id, okno, subUser, zlecenie, zlecenie.Pozycje[0].Hala, lista_doksiegowane.Where(w => w.Ilosc > 0).ToArray(), Ustawienia.Handler.ParametryOgolne.TrybTestowania);

                    if (!w_dok_produkcja)
                    {
                        ok = false;
                        return true;
                    }

                    // A zero id means that document was not created; both the MM and the RW result
                    // are filed under the RW document type.
                    if (dok_MM_Id != 0)
                        zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.RW].Add(new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Buffor = null,
                            Dokument_Id = dok_MM_Id,
                            DoUsuniecia = false,
                            Id = 0,
                            NrPelny = dok_MM_nrpelny,
                            Typ = tordeTo.Encje.TypDokumentuGT.RW,
                            Zlecenie = zlecenie
                        });

                    if (dok_RW_Id != 0)
                        zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.RW].Add(new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Buffor = null,
                            Dokument_Id = dok_RW_Id,
                            DoUsuniecia = false,
                            Id = 0,
                            NrPelny = dok_RW_nrpelny,
                            Typ = tordeTo.Encje.TypDokumentuGT.RW,
                            Zlecenie = zlecenie
                        });

                    // Saves only the order's document list, not its other data.
                    zlecenie.ZapiszTylkoDokumenty(Program.BazaProdukcji);
                }
                else
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null, null) { Id = 0, Data = Program.BazaProdukcji.CzasSerwera(false), Buffor = null, Nazwa = "RI - wystaw MM po produkcji", Opis = zlecenie.Nazwa + " - (bez dokumentów)", Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(Program.BazaProdukcji, true);


                ok = true;

                return true;
            }
            else
            {
                ok = false;

                return false;
            }
        }

        /// <summary>
        /// Reports true only when the current installation's tax number is the Talnerio one.
        /// </summary>
        public static bool PominOknoZaleznosci() => Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Talnerio;
    }
}
