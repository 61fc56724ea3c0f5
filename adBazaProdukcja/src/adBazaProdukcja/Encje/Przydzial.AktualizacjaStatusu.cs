/*
 * Decides, from the warehouse movements booked against a production assignment, whether every
 * material component of its product has been issued, and updates the assignment's issued flag and
 * queue status to match. AktualizujStatus works out, per component, the quantity needed and the
 * net quantity issued. It then follows one of two branches: a forward branch that can move the
 * assignment toward the queue, and a return branch (powrot) that can move it back. Piecework
 * assignments follow a parallel set of Akord_ statuses. EncjaZRow builds a new assignment from a
 * DataRow, reading each column under an optional name prefix.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Data;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace adBazaProdukcja.Encje
{
    public partial class Przydział : TreeList.IVirtualTreeListData, IEquatable<Przydział>
    {
        /// <summary>
        /// zaladujWtleNowaInstancje makes the method work on a freshly loaded copy instead of this
        /// object, and powrot selects the return branch. A nonzero cechamMasoweId, together with
        /// masoweNeutralne, lets the workstation exclude bulk components from the check. Each save
        /// call stores either the issued flag alone or the status together with it.
        /// </summary>
        public void AktualizujStatus(bool zaladujWtleNowaInstancje, bool powrot, int cechamMasoweId, bool masoweNeutralne)
        {
            Przydział p = this;
            // When true, p becomes a new instance read by this.Id with the same three database
            // handles; if that read fails, the method returns before any change.
            if (zaladujWtleNowaInstancje == true)
            {
                if (!Przydział.Wczytaj(out p, bazaProdukcji, bazaMagazyn, bazaKadry, this.Id))
                {
                    return;
                }
            }

            // Both flags start true. If no component qualifies, the loop never runs, so everything
            // counts as issued and nothing counts as held. If the product lookup fails, nothing is
            // changed or saved.
            bool wszystkoWydane = true;
            bool czyCoś = true;

            string s;
            ITowarERP tw;
            // Components come from the product given by the order line's IdTw_Sub; a failed lookup
            // falls to the else branch and returns.
            if (p.bazaMagazyn.Towary.PobierzTowar(out tw, out s, p.PozycjaZlecenia.IdTw_Sub))
            {
                // Services and fees are excluded, as are entries with no component product, so
                // only material items affect the two flags.
                foreach (var skl in tw.Skladniki(p.NormaProdukcji, p.Buffor).Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Usluga && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Oplata))
                {

                    // Zero means no bulk filter. A component carrying the given feature is skipped
                    // when the workstation reports a match, so it affects neither flag.
                    if (cechamMasoweId != 0)
                    {
                        if (skl.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == cechamMasoweId) > 0)
                        {
                            if (p.StanowiskoPracownika.CzyPasujeMUElementMasowy(skl.SkladnikKompletu_Id, masoweNeutralne))
                                continue;
                        }
                    }

                        // When the norm corrects only components (either TylkoSkladniki kind) and
                        // production exists, the base is the summed raw-material rejects for this
                        // component. Otherwise it is the production quantity, or the assignment
                        // quantity before production exists, times the component quantity, divided
                        // by the set's unit factor and multiplied by the component's. A
                        // damaged-element reject is added only when exactly one exists. Example:
                        // quantity 10, component quantity 2, both factors 1 and one damaged reject
                        // of 3 gives 10*2/1*1+3 = 23.
                        var ile_potrzeba =
                        ((p.NormaProdukcji != null && (p.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || p.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale)) && p.Produkcja != null ?
                        p.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec
                        && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc) :
                        (p.Produkcja == null ? p.Ilosc : p.Produkcja.Ilosc)
                        * skl.Ilosc
                        / skl.Komplet.PrzelicznikJm
                        * skl.SkladnikKompletu.PrzelicznikJm)
                        +
                        (p.Produkcja == null || p.Produkcja.OdrzutyProdukcji.Count(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony
                        && o.Id_tw == skl.SkladnikKompletu_Id) != 1 ? 0 : p.Produkcja.OdrzutyProdukcji.Single(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc);
                    // Net issued is accepted issues minus accepted returns plus accepted excess
                    // issues, counting only positions for this component; movements in any other
                    // status are ignored. Example: 25 issued, 5 returned and 2 excess gives 22,
                    // which against 23 needed clears wszystkoWydane.
                    var ile_wydano = p.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję
                    && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                        .SelectMany(r => r.PozycjeRuchuMagazynowego)
                        .Where(poz => poz.Id_tw == skl.SkladnikKompletu_Id)
                        .Sum(poz => poz.Ilosc) -
                        p.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
                        && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                            .Where(poz => poz.Id_tw == skl.SkladnikKompletu_Id)
                            .Sum(poz => poz.Ilosc) +
                        p.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję
                        && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                            .Where(poz => poz.Id_tw == skl.SkladnikKompletu_Id)
                            .Sum(poz => poz.Ilosc);

                    // One short component is enough to mark the whole assignment as not fully
                    // issued; nothing in the loop sets the flag back to true.
                    if (ile_potrzeba > ile_wydano)
                    {
                        wszystkoWydane = false;
                    }

                    // The same net sum as ile_wydano, recomputed. Any component with a positive
                    // net amount means material is still held at the assignment.
                    if ((p.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję
                         && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                         .SelectMany(r => r.PozycjeRuchuMagazynowego)
                         .Where(poz => poz.Id_tw == skl.SkladnikKompletu_Id)
                         .Sum(poz => poz.Ilosc) -
                        p.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji
                        && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                            .SelectMany(r => r.PozycjeRuchuMagazynowego)
                            .Where(poz => poz.Id_tw == skl.SkladnikKompletu_Id)
                            .Sum(poz => poz.Ilosc) +
                        p.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję
                            && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                .SelectMany(r => r.PozycjeRuchuMagazynowego)
                                .Where(poz => poz.Id_tw == skl.SkladnikKompletu_Id)
                                .Sum(poz => poz.Ilosc)) > 0)
                    {
                        czyCoś = false;
                    }
                }
            }
            else
            {
                return;
            }
            // In the forward branch the status only moves toward the queue. When not everything is
            // issued, the status is left as it is.
            if (!powrot)
            {
                // The preparing statuses (partially prepared or to prepare) jump straight to
                // queued. Any other status keeps its value, and only the flag is saved.
                if (wszystkoWydane)
                {
                    p.WydanoJuzWszystkieElementy = true;

                    // Piecework assignments go through the same transitions using the Akord_
                    // counterparts of each status.
                    if (p.Akordowy == false)
                    {
                        if (p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo
                                || p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                        {
                            p.StatusPrzydzialu = StatusPrzydzialu.W_kolejce;
                            p.ZapiszTylkoStatusiWydano(p.bazaProdukcji);
                        }
                        else
                        {
                            p.ZapiszTylkoWydano(p.bazaProdukcji);
                        }
                    }
                    else
                    {
                        if (p.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo
                                || p.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania)
                        {
                            p.StatusPrzydzialu = StatusPrzydzialu.Akord_W_kolejce;
                            p.ZapiszTylkoStatusiWydano(p.bazaProdukcji);
                        }
                        else
                        {
                            p.ZapiszTylkoWydano(p.bazaProdukcji);
                        }
                    }
                }
                else
                {
                    // Only the issued flag is touched, and only when the stored value was true, so
                    // nothing is saved when nothing changed.
                    if (wszystkoWydane != p.WydanoJuzWszystkieElementy)
                    {
                        p.WydanoJuzWszystkieElementy = false;
                        p.ZapiszTylkoWydano(p.bazaProdukcji);
                    }
                }
            }
            else
            {
                // In the return branch, when material is still held and everything needed is still
                // issued, nothing is changed or saved.
                if (!czyCoś)
                {
                    // A queued assignment that is now short drops back to partially prepared;
                    // other statuses keep their value.
                    if (!wszystkoWydane)
                    {
                        p.WydanoJuzWszystkieElementy = false;

                        if (p.Akordowy == false)
                        {
                            if (p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                            {
                                p.StatusPrzydzialu = StatusPrzydzialu.PrzygotowaneCzesciowo;
                                p.ZapiszTylkoStatusiWydano(p.bazaProdukcji);
                            }
                            else
                            {
                                p.ZapiszTylkoWydano(p.bazaProdukcji);
                            }
                        }
                        else
                        {
                            if (p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                            {
                                p.StatusPrzydzialu = StatusPrzydzialu.Akord_PrzygotowaneCzesciowo;
                                p.ZapiszTylkoStatusiWydano(p.bazaProdukcji);
                            }
                            else
                            {
                                p.ZapiszTylkoWydano(p.bazaProdukcji);
                            }
                        }
                    }
                }
                else
                {
                    // Nothing is held any more, which includes the case where no component
                    // qualified, so a partially prepared or queued assignment goes back to
                    // to-prepare.
                    p.WydanoJuzWszystkieElementy = false;

                    if (p.Akordowy == false)
                    {
                        if (p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo
                        || p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                        {
                            p.StatusPrzydzialu = StatusPrzydzialu.DoPrzygotowania;
                            p.ZapiszTylkoStatusiWydano(p.bazaProdukcji);
                        }
                        else
                        {
                            p.ZapiszTylkoWydano(p.bazaProdukcji);
                        }
                    }
                    else
                    {
                        if (p.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo
                        || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                        {
                            p.StatusPrzydzialu = StatusPrzydzialu.Akord_DoPrzygotowania;
                            p.ZapiszTylkoStatusiWydano(p.bazaProdukcji);
                        }
                        else
                        {
                            p.ZapiszTylkoWydano(p.bazaProdukcji);
                        }
                    }
                }
            }
            // Only the status is carried back to this object, which matters when p is a reloaded
            // copy; its issued flag is not copied. When p is this, the assignment changes nothing.
            this.StatusPrzydzialu = p.StatusPrzydzialu;
        }


        /// <summary>
        /// The prefix is prepended to every column name, so with prefix "P_" the id is read from
        /// column "P_Id". Every listed column must exist in the row, or the DataRow indexer throws.
        /// </summary>
        private static Przydział EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry
            , string prefix = "")
        {
            // Each column goes through its matching Na...2 conversion helper. The status,
            // preparation-kind and flag enums are read as integers and cast.
            return new Przydział(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                DodatkoweInfo = dr[prefix + "DodatkoweInfo"].NaString2(),
                StatusPrzydzialu = (StatusPrzydzialu)dr[prefix + "StatusPrzydzialu"].NaInt2(),
                NumerPorzadkowy = dr[prefix + "NumerPorzadkowy"].NaInt2(),
                Anulowane = dr[prefix + "Anulowane"].NaBoolean2(),
                AutoPauza = dr[prefix + "AutoPauza"].NaBoolean2(),
                Brygadzista_Id = dr[prefix + "Brygadzista_Id"].NaInt2(),
                StanowiskoPracownika_Id = dr[prefix + "StanowiskoPracownika_Id"].NaInt2(),
                PozycjaZlecenia_Id = dr[prefix + "PozycjaZlecenia_Id"].NaInt2(),
                Produkcja_Id = dr[prefix + "Produkcja_Id"].NaInt2(),
                NormaProdukcji_Id = dr[prefix + "NormaProdukcji_Id"].NaInt2(),
                czas_z_reki = dr[prefix + "Czas_z_reki"].NaInt2(),
                RodzajPrzygotowania_z_reki = (RodzajPrzygotowania)dr[prefix + "RodzajPrzygotowania_z_reki"].NaInt2(),
                WydanoJuzWszystkieElementy = dr[prefix + "WydanoJuzWszystkieElementy"].NaBoolean2(),
                FlagaUwonienia = (FlagaUwonieniaPrzydzialu)dr[prefix + "FlagaUwonienia"].NaInt2(),
                wspolrzedne = dr[prefix + "Wspolrzedne"].NaString2(),
                Akordowy = dr[prefix + "Akordowy"].NaBoolean2(),
                DataStartu = dr[prefix + "DataStartu"].NaDate2(),
                FlagaWlasna_Id = dr[prefix + "FlagaWlasna_Id"].NaInt2(),
                FlagaWlasnaUwaga = dr[prefix + "FlagaWlasnaUwaga"].NaString2(),
                Hala_Id = dr[prefix + "Hala_Id"].NaInt2(),
                NadPrzydzial_Id = dr[prefix + "NadPrzydzial_Id"].NaInt2(),
                StanMaszynyPrzyStarcie = dr[prefix + "StanMaszynyPrzyStarcie"].NaString2(),
                Sparowany_Id = dr[prefix + "Sparowany_Id"].NaInt2(),
                TerminZP = dr[prefix + "TerminZP"].NaDate2(),
                SzacowanaDataOd = dr[prefix + "SzacowanaDataOd"].NaDateN2(),
                SzacowanaDataDo = dr[prefix + "SzacowanaDataDo"].NaDateN2(),
                ModyfikatorSkladnikowPrzydzialu = dr[prefix + "ModyfikatorSkladnikowPrzydzialu"].NaString2(),
                DataPrzydzielenia = dr[prefix + "DataPrzydzielenia"].NaDateN2(),
            };
        }
    }
}
