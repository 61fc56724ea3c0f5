/*
 * Customer-specific hooks for one installation, active only when Rozwiazania.OBECNY_NIP equals
 * Rozwiazania.NIP_ValviNor; otherwise each returns false so the caller can fall back. They
 * generate pallet delivery codes from the product symbol and start date plus a two-digit sequence.
 * They also preset options when a new production norm is chosen and check that finished-goods
 * pallets carry a delivery code before a production result is accepted. A further hook copies the
 * custom fields (PolaWlasne) onto a pallet created from a PZ position, taking them from the pallet
 * found through the RW document linked to that PZ.
 */
using Produkcja;
using Produkcja.Properties;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using soldeRio;
using soldeRio.Encje;
using adBazaProdukcja.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adKontrolki;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;

namespace Produkcja.IndywidualneRozwiazania.ValviNor
{
    public  static class RI
    {


        public static bool PrzeliczPolaWlasneNaWageKosztu(Paleta pa)
        {

            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_ValviNor)
            {

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Builds the code as "&lt;symbol&gt;-&lt;yyMMdd&gt;-&lt;nn&gt;", using "XXXX" when the
        /// pallet has no product, and stores it in pa.KodDostawy. Returns false if loading the
        /// existing pallets fails, leaving the code unchanged.
        /// </summary>
        public static bool WygenerujKodDostawy(Paleta pa)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_ValviNor)
            {
                Paleta[] palety_tempp = null;
                // Pallets whose product has the CechaPaletowaRozszczelnionaId feature get no code,
                // yet the hook still reports success.
                if (pa.TowarGT != null && pa.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaRozszczelnionaId))
                {

                    return true;
                }

                // The date comes from the allocation's start date, or from today when the pallet
                // has no allocation.
                var d = pa.Przydzial == null ? DateTime.Today : pa.Przydzial.DataStartu;

                string kod="";

                if(pa.TowarGT==null) kod = $"XXXX-{d:yyMMdd}-";
                else kod = $"{pa.TowarGT.Symbol}-{d:yyMMdd}-";

                if (Paleta.Wczytaj_WgKodDostawyLIKE(out palety_tempp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, kod))
                {
                    // Keeps only codes that start with the exact prefix, so the sequence is
                    // counted within that symbol and date.
                    palety_tempp = palety_tempp.Where(x => x.KodDostawy.StartsWith(kod)).ToArray();
                    // The first pallet for a prefix gets "01".
                    if (palety_tempp.Count() == 0)
                        kod += "01";

                    else
                        kod += (palety_tempp.OrderBy(x => x.KodDostawy).Last().KodDostawy.Split('-').Last().NaInt()+1).NaString().PadLeft(2,'0');

                    pa.KodDostawy = kod;

                }
                else
                {
                    return false;
                }
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Presets the norm form: it selects the correction mode whose text matches
        /// TylkoSkladnikiStale and switches both f_alternatywneSkladniki and f_akordowy2 on. If no
        /// combo item matches, the previous selection stays.
        /// </summary>
        public static bool F_NormaProdukcji_PoWybraniuNowejNormy(F_NormaProdukcji f_NormaProdukcji)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_ValviNor)
            {

                // The value control must be a ComboBox, or the cast throws.
                foreach (var item in ((ComboBox)f_NormaProdukcji.f_korygowanieSkladnikow.ValueControl).Items)
                {
                    if (item.ToString() == ExRodzajPrzygotowania.GetNapis(RodzajKorygowania.TylkoSkladnikiStale))
                    {
                        ((ComboBox)f_NormaProdukcji.f_korygowanieSkladnikow.ValueControl).SelectedItem = item;
                        break;
                    }
                }
                f_NormaProdukcji.f_alternatywneSkladniki.Value = true;
                f_NormaProdukcji.f_akordowy2.Value = true;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Returns true whenever this installation's NIP matches, and the real verdict goes out
        /// through przerwac, where true tells the caller to stop. The checks apply only when the
        /// norm's correction mode is TylkoSkladniki or TylkoSkladnikiStale, and deleted pallets are
        /// ignored.
        /// </summary>
        public static bool DodatkowaWalidacjaWynikuProdukcji(F_PodgladProdukcji okno, adBazaProdukcja.Encje.Produkcja produkcja, out bool przerwac)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_ValviNor)
            {

                if (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
                {

                    if (produkcja.Palety != null)
                    {
                        // First pass, hard stop: a finished-goods pallet (feature CechaPaletowaId)
                        // with a blank delivery code and without the Rozszczelniona feature blocks
                        // the result after a warning.
                        foreach (var p in produkcja.Palety.Where(p => p.Status != StatusPalety.Usunieta))
                        {
                            if (p.TowarGT != null && p.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId))//to byly paletowe z wyrobem gotowym
                            {
                                if (p.KodDostawy.Trim() == "")
                                {
                                    if (!p.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaRozszczelnionaId))
                                    {
                                        MessageBox.Show(Produkcja.Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta + " " + p.NumerPelny + " " + p.TowarGT.Symbol + "-" + p.TowarGT.Nazwa + " nie posiada kodu dostawy.", "Brak kodu dostawy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        przerwac = true;
                                        return true;
                                    }
                                }
                            }
                        }
                        // Second pass, run only after the first pass finds nothing: pallets that
                        // do carry the Rozszczelniona feature and have a blank code only prompt,
                        // and answering No stops. Running the hard checks first means the user is
                        // never asked to continue and then blocked anyway.
                        foreach (var p in produkcja.Palety.Where(p => p.Status != StatusPalety.Usunieta))
                        {
                            if (p.TowarGT != null && p.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId))//to byly paletowe z wyrobem gotowym
                            {
                                if (p.KodDostawy.Trim() == "")
                                {
                                    if (p.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaRozszczelnionaId))
                                    {


                                        if (MessageBox.Show(Produkcja.Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta + " " + p.NumerPelny + " wyrobu gotowego " + p.TowarGT.Symbol + "-" + p.TowarGT.Nazwa + " nie posiada kodu dostawy. Kontynuować?", "Brak kodu dostawy wyrobu gotowego", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            przerwac = true;
                                            return true;
                                        }

                                    }
                                }
                            }
                        }
                    }

                }



                // Reached when no pallet failed, or when the norm's correction mode exempts it
                // from the checks.
                przerwac = false;
                return true;
            }
            else {przerwac = false; return false;}
        }

        /// <summary>
        /// Returns true when this installation's NIP matches, whether or not any fields were
        /// copied, and false otherwise. Fields are copied only when the position's warehouse
        /// document is a PZ whose DoDokument is an RW.
        /// </summary>
        public static bool Po_UtworzNaPodstawiePozycjiDokumentu(Paleta pal, IPozycjaDokumentuERP poz)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_ValviNor)
            {


                if (poz.Magazynowy != null && poz.Magazynowy.TypDokumentuGT == TypDokumentuGT.PZ)
                {
                    if (poz.Magazynowy.DoDokument != null && poz.Magazynowy.DoDokument.TypDokumentuGT == TypDokumentuGT.RW)
                    {
                        var dokRw = poz.Magazynowy.DoDokument;
                        var do_paleta_bii = new List<Paleta>();
                        // Collects every pallet loaded by batch id (SeriaId) from all movements of
                        // all RW positions. Movements with no batch (SeriaId 0 or less) are
                        // skipped, and a failed or empty load adds nothing.
                        foreach (var magPoz in dokRw.PozycjeDokumentu)
                        {
                            foreach (var item in magPoz.DokMagRuchy)
                            {
                                
                                if (item.SeriaId > 0)
                                {
                                    Paleta[] pal_tmp = null;
                                    
                                    if (Paleta.Wczytaj_WgSeriaId(out pal_tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,item.SeriaId, null))
                                    {
                                        if (pal_tmp != null)
                                            do_paleta_bii.AddRange(pal_tmp);
                                    }
                                }
                            }
                        }

                        Paleta pal_bii = null;

                        // Exactly one pallet found is used as the source. With several, the first
                        // one whose trimmed KodDostawy equals this pallet's is used, and with none
                        // matching or none found nothing is copied. The list is not de-duplicated,
                        // so the same pallet reached through two movements counts twice and goes
                        // through code matching.
                        if (do_paleta_bii.Count() == 1)
                            pal_bii = do_paleta_bii.First();
                        if (do_paleta_bii.Count() > 1)
                        {
                            if (do_paleta_bii.Count(x => x.KodDostawy.Trim() == pal.KodDostawy.Trim()) > 0)
                                pal_bii = do_paleta_bii.First(x => x.KodDostawy.Trim() == pal.KodDostawy.Trim());
                            else
                                pal_bii = null;
                        }

                        if (pal_bii != null)
                        {
                            // Copies the source pallet's PolaWlasne onto the new pallet.
                            pal.UstawPoleWlasne(pal_bii.PolaWlasne);
                        }

                    }
                }

                return true;
            }
            else return false;
        }
    }
}
