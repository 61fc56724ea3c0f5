/*
 * Refreshes the assignment grid f_pozycja, whose rows each carry a Przydział object in cell 0, in
 * two passes. The first pass copies a workstation from each assignment whose norm has Skojarzony
 * linked sets onto unassigned rows for the matching sub-product, and builds a partner assignment
 * when the source is paired. The second pass writes the release flag, piece-rate flag, worker or
 * pair choice, quantity, time text and extra info into the cells, either for every row or only for
 * the passed assignment. Time text comes from the blocks for regular work, and for piece-rate work
 * from norm durations added up over przydzialy plus the rough times in generatorBloczkow.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30{
public partial class F_NowePrzydzialy : Form{
/// <summary>
/// przydzial limits the second pass to one row. It is reset to null as soon as the first pass
/// changes any row, so a propagated workstation is also shown in every row it touched.
/// </summary>
void OdswiezPrzydzialy(Przydział przydzial=null) {
    // The outer loop reads each object's current state. A row that gets a workstation earlier in
    // this pass can therefore act as a source itself when the loop reaches it, so the workstation
    // can chain through several rows.
    foreach (DataGridViewRow wiersz in f_pozycja.Rows) {
        Przydział przyd = (Przydział)wiersz.Cells[0].Value;
        // A row is a source only if its norm has at least one Skojarzony linked set and it already
        // has a workstation to pass on.
        if (przyd.NormaProdukcji!=null&&przyd.NormaProdukcji.PowiazaneKomplety.Count(x=>x.RodzajPowiazania==RodzajPowiazania.Skojarzony)>0&&przyd.StanowiskoPracownika!=null) {
            foreach (DataGridViewRow wiersz2 in f_pozycja.Rows) {
                if (wiersz!=wiersz2) {
                    Przydział przyd2=(Przydział)wiersz2.Cells[0].Value;
                    // With KodyDostaw off, this is true for every pair of rows. With it on, the
                    // rows must share a delivery code, or one of them must carry KodUniwersalny.
                    // For example, codes A and B do not match, but A paired with the universal
                    // code does.
                    if ((!Ustawienia.Handler.ParametryMontazysta.KodyDostaw||przyd.PozycjaZlecenia.KodDostawy==przyd2.PozycjaZlecenia.KodDostawy)||(Ustawienia.Handler.ParametryMontazysta.KodyDostaw&&(przyd.PozycjaZlecenia.KodDostawy==Ustawienia.Handler.ParametryMontazysta.KodUniwersalny||przyd2.PozycjaZlecenia.KodDostawy==Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))) {
                        // Only rows that still have no workstation are filled, so the first
                        // matching source in grid order wins. The target's IdTw_Sub must equal the
                        // Towar_Id of one of the source's Skojarzony linked sets.
                        if (przyd2.StanowiskoPracownika==null&&przyd.NormaProdukcji.PowiazaneKomplety.Count(k=>k.RodzajPowiazania==RodzajPowiazania.Skojarzony&&k.Towar_Id==przyd2.PozycjaZlecenia.IdTw_Sub)>0) {
                            przyd2.StanowiskoPracownika=przyd.StanowiskoPracownika;
                            // Resetting the filter makes the second pass refresh all rows, because
                            // several rows may have changed.
                            przydzial=null;
                            // An unpaired source clears any partner the target had. A paired
                            // source gives the target a fresh partner assignment on the source
                            // partner's workstation.
                            if (przyd.Sparowany==null) przyd2.Sparowany=null; else {
 // The new partner starts unsaved (Id 0), with empty block and stock-movement lists, the current
 // user as supervisor and the current time as start.
 Przydział przyd3=new Przydział(Program.BazaProdukcji,Program.BazaMagazyn,Program.BazaKadry,przyd2.PozycjaZlecenia.Buffor){Id=0,Akordowy=przyd2.Akordowy,Anulowane=false,AutoPauza=false,Bloczki=new List<Bloczek>(),Brygadzista=Ustawienia.Handler.WybranyUżytkownik,Czas_z_reki=przyd2.PozycjaZlecenia.Czas_z_reki,DataStartu=DateTime.Now};
                            // Remarks from the order position are copied only when
                            // PrzenosUwagiNaPrzydzialy is on; otherwise the text is empty.
                            przyd3.DodatkoweInfo=!Ustawienia.Handler.ParametryOgolne.PrzenosUwagiNaPrzydzialy ? "" : przyd2.PozycjaZlecenia.Info;
                            przyd3.FlagaUwonienia=przyd2.FlagaUwonienia;
                            przyd3.FlagaWlasna=przyd2.FlagaWlasna;
                            przyd3.FlagaWlasnaUwaga=przyd2.FlagaWlasnaUwaga.NaString();
                            // Quantity is what remains of the order after every assignment of the
                            // position that is not ZakonczonyAnulowany. Example: an order of 100
                            // with live assignments of 40 and 20 gives 40.
                            przyd3.Ilosc=przyd2.PozycjaZlecenia.Ilosc_Zlecenia-przyd2.PozycjaZlecenia.Przydziały.Where(p=>p.StatusPrzydzialu!=StatusPrzydzialu.ZakonczonyAnulowany).Sum(p=>p.Ilosc);
                            przyd3.NormaProdukcji=przyd2.PozycjaZlecenia.NormaProdukcji;
                            przyd3.NumerPorzadkowy=0;
                            przyd3.NumerWkolejce=0;
                            przyd3.PozycjaZlecenia=przyd2.PozycjaZlecenia;
                            przyd3.Produkcja=null;
                            // The position's norm decides the preparation kind; the manually
                            // entered kind is used only when the position has no norm.
                            przyd3.RodzajPrzygotowania_z_reki=przyd2.PozycjaZlecenia.NormaProdukcji==null ? przyd2.PozycjaZlecenia.RodzajPrzygotowania_z_reki : przyd2.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania;
                            przyd3.RuchyMagazynowe=new List<RuchMagazynowy>();
                            // The partner is placed on the workstation of the source's partner, so
                            // the pair mirrors the source pair.
                            przyd3.StanowiskoPracownika=przyd.Sparowany.StanowiskoPracownika;
                            // Any of the four Wymaga kinds (Wymaga, WymagaBezMM, WymagaProste,
                            // WymagaProsteBezMM), taken from the norm or from the manual kind when
                            // there is no norm, sends the assignment to preparation. Otherwise it
                            // is queued. Piece-rate assignments get the Akord_ variants of these
                            // two statuses.
                            przyd3.StatusPrzydzialu=przyd2.Akordowy ? ((przyd2.PozycjaZlecenia.NormaProdukcji!=null&&przyd2.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania==RodzajPrzygotowania.Wymaga||przyd2.PozycjaZlecenia.NormaProdukcji==null&&przyd2.PozycjaZlecenia.RodzajPrzygotowania_z_reki==RodzajPrzygotowania.Wymaga||przyd2.PozycjaZlecenia.NormaProdukcji!=null&&przyd2.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania==RodzajPrzygotowania.WymagaBezMM||przyd2.PozycjaZlecenia.NormaProdukcji==null&&przyd2.PozycjaZlecenia.RodzajPrzygotowania_z_reki==RodzajPrzygotowania.WymagaBezMM||przyd2.PozycjaZlecenia.NormaProdukcji!=null&&przyd2.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania==RodzajPrzygotowania.WymagaProste||przyd2.PozycjaZlecenia.NormaProdukcji==null&&przyd2.PozycjaZlecenia.RodzajPrzygotowania_z_reki==RodzajPrzygotowania.WymagaProste||przyd2.PozycjaZlecenia.NormaProdukcji!=null&&przyd2.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania==RodzajPrzygotowania.WymagaProsteBezMM||przyd2.PozycjaZlecenia.NormaProdukcji==null&&przyd2.PozycjaZlecenia.RodzajPrzygotowania_z_reki==RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce) : (przyd2.PozycjaZlecenia.NormaProdukcji!=null&&przyd2.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania==RodzajPrzygotowania.Wymaga||przyd2.PozycjaZlecenia.NormaProdukcji==null&&przyd2.PozycjaZlecenia.RodzajPrzygotowania_z_reki==RodzajPrzygotowania.Wymaga||przyd2.PozycjaZlecenia.NormaProdukcji!=null&&przyd2.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania==RodzajPrzygotowania.WymagaBezMM||przyd2.PozycjaZlecenia.NormaProdukcji==null&&przyd2.PozycjaZlecenia.RodzajPrzygotowania_z_reki==RodzajPrzygotowania.WymagaBezMM||przyd2.PozycjaZlecenia.NormaProdukcji!=null&&przyd2.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania==RodzajPrzygotowania.WymagaProste||przyd2.PozycjaZlecenia.NormaProdukcji==null&&przyd2.PozycjaZlecenia.RodzajPrzygotowania_z_reki==RodzajPrzygotowania.WymagaProste||przyd2.PozycjaZlecenia.NormaProdukcji!=null&&przyd2.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania==RodzajPrzygotowania.WymagaProsteBezMM||przyd2.PozycjaZlecenia.NormaProdukcji==null&&przyd2.PozycjaZlecenia.RodzajPrzygotowania_z_reki==RodzajPrzygotowania.WymagaProsteBezMM) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce;
                            przyd3.WydanoJuzWszystkieElementy=false;
                            przyd3.Hala=przyd2.PozycjaZlecenia.Hala;
                            // The link is made both ways here and on the next line, so each
                            // assignment of the pair sees the other through Sparowany.
                            przyd3.Sparowany=przyd2;
                            przyd3.TerminZP=przyd2.PozycjaZlecenia.TerminRealizacji();
                            przyd3.SzacowanaDataOd=null;
                            przyd3.SzacowanaDataDo=null;
                            przyd3.ModyfikatorSkladnikowPrzydzialu=przyd2.PozycjaZlecenia.ModyfikatorSkladnikow;
                            przyd3.Pomiary=new List<Pomiar>();
                            przyd3.DataPrzydzielenia=DateTime.Now;
przyd2.Sparowany=przyd3;                            }
                        }
                    }
                }
            }
        }
    }
    // Second pass: the grid is brought in line with the objects. Each cell is written only when
    // its shown value differs, so unchanged cells are not reassigned and raise no value-change
    // event.
    foreach (DataGridViewRow wiersz in f_pozycja.Rows) {
        Przydział przyd = (Przydział)wiersz.Cells[0].Value;
        // The empty branch skips every row except the passed assignment's, while a filter is still
        // set.
        if (przydzial!=null&&przyd!=przydzial) {
        } else {
            // The checkbox is true exactly for UwolnionyZKolejki. It is rewritten only when it
            // contradicts NormalnyTryb or UwolnionyZKolejki; other flag values leave it as it is.
            if (((bool)wiersz.Cells[Column6.Index].Value&&przyd.FlagaUwonienia==FlagaUwonieniaPrzydzialu.NormalnyTryb)||(!(bool)wiersz.Cells[Column6.Index].Value&&przyd.FlagaUwonienia==FlagaUwonieniaPrzydzialu.UwolnionyZKolejki)) {
                wiersz.Cells[Column6.Index].Value=przyd.FlagaUwonienia==FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
            }
            if ((bool)wiersz.Cells[Column7.Index].Value!=przyd.Akordowy) {
                wiersz.Cells[Column7.Index].Value=przyd.Akordowy;
            }
            // The worker cell is replaced in three cases. The "(wybierz)" placeholder is shown
            // while a workstation is set. A single-workstation choice names a different
            // workstation. A pair choice has a first workstation other than the assignment's, or a
            // second one other than its partner's.
            if (wiersz.Cells[Column8.Index].Value!=null) {
                if ((wiersz.Cells[Column8.Index].Value.NaString()=="(wybierz)"&&przyd.StanowiskoPracownika!=null)||(wiersz.Cells[Column8.Index].Value.NaString()!="(wybierz)"&&((PracownikDoWyboru)wiersz.Cells[Column8.Index].Value)._Stanowisko!=null&&((PracownikDoWyboru)wiersz.Cells[Column8.Index].Value)._Stanowisko!=przyd.StanowiskoPracownika)||(wiersz.Cells[Column8.Index].Value.NaString()!="(wybierz)"&&((PracownikDoWyboru)wiersz.Cells[Column8.Index].Value)._ParaStanowisk!=null&&(((PracownikDoWyboru)wiersz.Cells[Column8.Index].Value)._ParaStanowisk.Stanowisko1.Id!=przyd.StanowiskoPracownika_Id||(przyd.Sparowany!=null&&((PracownikDoWyboru)wiersz.Cells[Column8.Index].Value)._ParaStanowisk.Stanowisko2_Id!=przyd.Sparowany.StanowiskoPracownika_Id)))) {
                    if (przyd.Sparowany==null) {
                        wiersz.Cells[Column8.Index].Value=new PracownikDoWyboru {_Stanowisko=przyd.StanowiskoPracownika,_ParaStanowisk=null,_DataZakonczenia=null};
                    } else {
                        // A paired assignment is shown as the entry in pary whose two workstations
                        // match it and its partner. Single throws when no pair, or more than one,
                        // matches.
                        wiersz.Cells[Column8.Index].Value=new PracownikDoWyboru {_Stanowisko=null,_ParaStanowisk=pary.Single(p=>p.Stanowisko1_Id==przyd.StanowiskoPracownika_Id&&p.Stanowisko2_Id==przyd.Sparowany.StanowiskoPracownika_Id),_DataZakonczenia=null};
                    }
                }
            }
            // The quantity cell is compared as a decimal, so a value that only looks different as
            // text is not rewritten.
            if (wiersz.Cells[Column10.Index].Value.NaString().NaDecimal()!=przyd.Ilosc) {
                wiersz.Cells[Column10.Index].Value=przyd.Ilosc;
            }
            string dataOd,dataDo;
            if (!przyd.Akordowy) {
                if (przyd.Sparowany==null) {
                    // With blocks, the span runs from the earliest Data_Od to the latest Data_Do.
                    // Without blocks, an unpaired assignment shows "-" when its workstation's role
                    // is not Pracownik, and "(błąd wyznaczania)" when there is no workstation or
                    // the role is Pracownik.
                    dataOd=przyd.Bloczki.Count()>0 ? przyd.Bloczki.OrderBy(b=>b.Data_Od).Select(b=>b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : (przyd.StanowiskoPracownika!=null&&przyd.StanowiskoPracownika.Rola!=Rola.Pracownik) ? "-" : "(błąd wyznaczania)";
                    dataDo=przyd.Bloczki.Count()>0 ? przyd.Bloczki.OrderBy(b=>b.Data_Do).Select(b=>b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : (przyd.StanowiskoPracownika!=null&&przyd.StanowiskoPracownika.Rola!=Rola.Pracownik) ? "-" : "(błąd wyznaczania)";
                } else {
                    // A paired assignment without its own blocks always shows "(błąd
                    // wyznaczania)", whatever its role.
                    dataOd=przyd.Bloczki.Count()>0 ? przyd.Bloczki.OrderBy(b=>b.Data_Od).Select(b=>b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : "(błąd wyznaczania)";
                    // f_start takes the partner's earliest start when that comes before this row's
                    // start, or when this row has no blocks. The form has one f_start for the
                    // whole grid, so each qualifying row overwrites it and the last one in grid
                    // order decides.
                    if (przyd.Sparowany.Bloczki.Count()>0&&(przyd.Bloczki.Count()==0||przyd.Bloczki.OrderBy(b=>b.Data_Od).Select(b=>b.Data_Od).FirstOrDefault()>przyd.Sparowany.Bloczki.OrderBy(b=>b.Data_Od).Select(b=>b.Data_Od).FirstOrDefault())) f_start.Value=przyd.Sparowany.Bloczki.OrderBy(b=>b.Data_Od).Select(b=>b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss");
                    dataDo=przyd.Bloczki.Count()>0 ? przyd.Bloczki.OrderBy(b=>b.Data_Do).Select(b=>b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : "(błąd wyznaczania)";
                    // f_stop takes the partner's latest end when it falls after this row's, under
                    // the same rules and overwriting as f_start.
                    if (przyd.Sparowany.Bloczki.Count()>0&&(przyd.Bloczki.Count()==0||przyd.Bloczki.OrderBy(b=>b.Data_Do).Select(b=>b.Data_Do).LastOrDefault()<przyd.Sparowany.Bloczki.OrderBy(b=>b.Data_Do).Select(b=>b.Data_Do).LastOrDefault())) f_stop.Value=przyd.Sparowany.Bloczki.OrderBy(b=>b.Data_Do).Select(b=>b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss");
                }
                // Regular work shows "start|end" in a single cell.
                if (wiersz.Cells[Column12.Index].Value.NaString()!=dataOd+"|"+dataDo) {
                    wiersz.Cells[Column12.Index].Value=dataOd+"|"+dataDo;
                }
            } else {
                // Piece-rate work has no start date; the cell shows a duration and, where one can
                // be worked out, a running total.
                dataOd="-";
                if (przyd.Sparowany==null) {
                    // The duration comes from the norm, with the third argument true when
                    // StanMaszyny is not blank. Without a norm it is the per-piece time of the
                    // position multiplied by the quantity.
                    dataDo=(przyd.NormaProdukcji!=null) ? adWspolne.Extensions.HHmmss(przyd.NormaProdukcji.CzasPotrzebnySekundNaSzt(przyd.Ilosc,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,przyd.NormaProdukcji.StanMaszyny.Trim()!="")) : adWspolne.Extensions.HHmmss(przyd.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*przyd.Ilosc);
                } else {
                    // A pair splits the quantity, so each workstation is timed for half of it.
                    // Example: a quantity of 10 is timed as 5.
                    dataDo=(przyd.NormaProdukcji!=null) ? adWspolne.Extensions.HHmmss(przyd.NormaProdukcji.CzasPotrzebnySekundNaSzt(przyd.Ilosc/2,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,przyd.NormaProdukcji.StanMaszyny.Trim()!="")) : adWspolne.Extensions.HHmmss(przyd.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*(przyd.Ilosc/2));
                }
                // A paired assignment or a workstation without a rough time goes to the
                // first branch. Only unpaired rows whose workstation has a rough time reach
                // the else branch.
                if (przyd.Sparowany!=null||generatorBloczkow.PrzyblizoneCzasy.Count(c=>c.Item1==przyd.StanowiskoPracownika_Id)==0) {
                    if (przyd.Sparowany!=null) {
                        string dataDo2="-";
                        decimal sumaPowiazan=0;
                        // The earlier load on this workstation sums the piece-rate entries placed
                        // before this assignment in przydzialy that use this workstation directly
                        // or through their partner. Paired entries count for half their quantity.
                        // Single throws unless this assignment appears exactly once in przydzialy.
                        // Example: an earlier unpaired entry of 100 plus an earlier paired entry
                        // of 80 for its half gives 180.
                        if (przyd.StanowiskoPracownika_Id!=0) sumaPowiazan=przydzialy.Where(p=>p.Item2.Akordowy&&przydzialy.IndexOf(p)<przydzialy.IndexOf(przydzialy.Single(q=>q.Item2==przyd))).Where(p=>p.Item2.StanowiskoPracownika_Id==przyd.StanowiskoPracownika_Id||(p.Item2.Sparowany!=null&&p.Item2.Sparowany.StanowiskoPracownika_Id==przyd.StanowiskoPracownika_Id)).Select(p=>p.Item2.Sparowany==null ? (p.Item2.NormaProdukcji!=null ? p.Item2.NormaProdukcji.CzasPotrzebnySekundNaSzt(p.Item2.Ilosc,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,p.Item2.NormaProdukcji.StanMaszyny.Trim()!="") : p.Item2.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*p.Item2.Ilosc) : (p.Item2.NormaProdukcji!=null ? p.Item2.NormaProdukcji.CzasPotrzebnySekundNaSzt(p.Item2.Ilosc/2,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,p.Item2.NormaProdukcji.StanMaszyny.Trim()!="") : p.Item2.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*(p.Item2.Ilosc/2))).Sum(x=>x);
                        decimal sumaPowiazan2=0;
                        // The same sum for the partner's workstation. Entries are still ordered by
                        // this assignment's position in przydzialy.
                        if (przyd.Sparowany.StanowiskoPracownika_Id!=0) sumaPowiazan2=przydzialy.Where(p=>p.Item2.Akordowy&&przydzialy.IndexOf(p)<przydzialy.IndexOf(przydzialy.Single(q=>q.Item2==przyd))).Where(p=>p.Item2.StanowiskoPracownika_Id==przyd.Sparowany.StanowiskoPracownika_Id||(p.Item2.Sparowany!=null&&p.Item2.Sparowany.StanowiskoPracownika_Id==przyd.Sparowany.StanowiskoPracownika_Id)).Select(p=>p.Item2.Sparowany==null ? (p.Item2.NormaProdukcji!=null ? p.Item2.NormaProdukcji.CzasPotrzebnySekundNaSzt(p.Item2.Ilosc,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,p.Item2.NormaProdukcji.StanMaszyny.Trim()!="") : p.Item2.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*p.Item2.Ilosc) : (p.Item2.NormaProdukcji!=null ? p.Item2.NormaProdukcji.CzasPotrzebnySekundNaSzt(p.Item2.Ilosc/2,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,p.Item2.NormaProdukcji.StanMaszyny.Trim()!="") : p.Item2.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*(p.Item2.Ilosc/2))).Sum(x=>x);
                        // The rough time is converted with
                        // Item3*60/RozdzielczoscNormyProdukcji. Example: Item3 of 30 with a
                        // resolution of 60 gives 30. A workstation missing from the list adds 0.
                        decimal ostatnieCzasy=generatorBloczkow.PrzyblizoneCzasy.Count(c=>c.Item1==przyd.StanowiskoPracownika_Id)==0 ? 0 : generatorBloczkow.PrzyblizoneCzasy.First(c=>c.Item1==przyd.StanowiskoPracownika_Id).Item3*60/Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji;
                        decimal ostatnieCzasy2=generatorBloczkow.PrzyblizoneCzasy.Count(c=>c.Item1==przyd.Sparowany.StanowiskoPracownika_Id)==0 ? 0 : generatorBloczkow.PrzyblizoneCzasy.First(c=>c.Item1==przyd.Sparowany.StanowiskoPracownika_Id).Item3*60/Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji;
                        // The total adds up both workstations. Each adds its rough time, its
                        // earlier load and its own half of this assignment.
                        dataDo2=adWspolne.Extensions.HHmmss((przyd.NormaProdukcji!=null ? ostatnieCzasy+sumaPowiazan+przyd.NormaProdukcji.CzasPotrzebnySekundNaSzt(przyd.Ilosc/2,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,przyd.NormaProdukcji.StanMaszyny.Trim()!="") : ostatnieCzasy+sumaPowiazan+przyd.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*(przyd.Ilosc/2))+(przyd.NormaProdukcji!=null ? ostatnieCzasy2+sumaPowiazan2+przyd.NormaProdukcji.CzasPotrzebnySekundNaSzt(przyd.Ilosc/2,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,przyd.NormaProdukcji.StanMaszyny.Trim()!="") : ostatnieCzasy2+sumaPowiazan2+przyd.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*(przyd.Ilosc/2)));
                        // "Czas*" marks a norm with a non-blank machine state. The total follows
                        // the row's own duration.
                        if (wiersz.Cells[Column12.Index].Value.NaString()!=((przyd.NormaProdukcji!=null&&przyd.NormaProdukcji.StanMaszyny.Trim()!="") ? "Czas*: " : "Czas:")+dataDo+" | Łącznie: "+dataDo2) {
                            wiersz.Cells[Column12.Index].Value=((przyd.NormaProdukcji!=null&&przyd.NormaProdukcji.StanMaszyny.Trim()!="") ? "Czas*: " : "Czas:")+dataDo+" | Łącznie: "+dataDo2;
                        }
                    } else {
                        // Without a rough time for the workstation, no total is shown.
                        if (wiersz.Cells[Column12.Index].Value.NaString()!=((przyd.NormaProdukcji!=null&&przyd.NormaProdukcji.StanMaszyny.Trim()!="") ? "Czas*: " : "Czas:")+dataDo) {
                            wiersz.Cells[Column12.Index].Value=((przyd.NormaProdukcji!=null&&przyd.NormaProdukcji.StanMaszyny.Trim()!="") ? "Czas*: " : "Czas:")+dataDo;
                        }
                    }
                } else {
                    string dataDo2="-";
                    decimal sumaPowiazan=0;
                    // The earlier load is counted as on the paired branch. Id 0 is treated as "no
                    // workstation" and contributes nothing.
                    if (przyd.StanowiskoPracownika_Id!=0) sumaPowiazan=przydzialy.Where(p=>p.Item2.Akordowy&&przydzialy.IndexOf(p)<przydzialy.IndexOf(przydzialy.Single(q=>q.Item2==przyd))).Where(p=>p.Item2.StanowiskoPracownika_Id==przyd.StanowiskoPracownika_Id||(p.Item2.Sparowany!=null&&p.Item2.Sparowany.StanowiskoPracownika_Id==przyd.StanowiskoPracownika_Id)).Select(p=>p.Item2.Sparowany==null ? (p.Item2.NormaProdukcji!=null ? p.Item2.NormaProdukcji.CzasPotrzebnySekundNaSzt(p.Item2.Ilosc,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,p.Item2.NormaProdukcji.StanMaszyny.Trim()!="") : p.Item2.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*p.Item2.Ilosc) : (p.Item2.NormaProdukcji!=null ? p.Item2.NormaProdukcji.CzasPotrzebnySekundNaSzt(p.Item2.Ilosc/2,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,p.Item2.NormaProdukcji.StanMaszyny.Trim()!="") : p.Item2.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*(p.Item2.Ilosc/2))).Sum(x=>x);
                    if (przyd.Sparowany==null) {
                        // First finds an entry, because this branch is reached only when the
                        // workstation has a rough time. Example: a rough time of 10 at resolution
                        // 1 gives 600; with an earlier load of 180 and this assignment's 300, the
                        // total is 1080, passed to HHmmss.
                        dataDo2=(przyd.NormaProdukcji!=null) ? adWspolne.Extensions.HHmmss((generatorBloczkow.PrzyblizoneCzasy.First(c=>c.Item1==przyd.StanowiskoPracownika_Id).Item3*60/Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)+sumaPowiazan+przyd.NormaProdukcji.CzasPotrzebnySekundNaSzt(przyd.Ilosc,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,przyd.NormaProdukcji.StanMaszyny.Trim()!="")) : adWspolne.Extensions.HHmmss((generatorBloczkow.PrzyblizoneCzasy.First(c=>c.Item1==przyd.StanowiskoPracownika_Id).Item3*60/Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)+sumaPowiazan+przyd.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*przyd.Ilosc);
                    } else {
                        dataDo2=(przyd.NormaProdukcji!=null) ? adWspolne.Extensions.HHmmss((generatorBloczkow.PrzyblizoneCzasy.First(c=>c.Item1==przyd.StanowiskoPracownika_Id).Item3*60/Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)+sumaPowiazan+przyd.NormaProdukcji.CzasPotrzebnySekundNaSzt(przyd.Ilosc/2,Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,przyd.NormaProdukcji.StanMaszyny.Trim()!="")) : adWspolne.Extensions.HHmmss((generatorBloczkow.PrzyblizoneCzasy.First(c=>c.Item1==przyd.StanowiskoPracownika_Id).Item3*60/Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)+sumaPowiazan+przyd.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*(przyd.Ilosc/2));
                    }
                    if (wiersz.Cells[Column12.Index].Value.NaString()!=((przyd.NormaProdukcji!=null&&przyd.NormaProdukcji.StanMaszyny.Trim()!="") ? "Czas*: " : "Czas:")+dataDo+" | Łącznie: "+dataDo2) {
                        wiersz.Cells[Column12.Index].Value=((przyd.NormaProdukcji!=null&&przyd.NormaProdukcji.StanMaszyny.Trim()!="") ? "Czas*: " : "Czas:")+dataDo+" | Łącznie: "+dataDo2;
                    }
                }
            }
            // Extra info is synced last; for a freshly built partner it holds the copied remarks
            // or an empty string.
            if (wiersz.Cells[Column13.Index].Value.NaString()!=przyd.DodatkoweInfo) {
                wiersz.Cells[Column13.Index].Value=przyd.DodatkoweInfo;
            }
        }
    }
}
}}
