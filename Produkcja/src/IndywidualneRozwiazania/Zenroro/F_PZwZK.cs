/*
 * Lets a user pick a PZ document and then a ZK document, and creates one pallet for each PZ line
 * that has a product and a positive warehouse quantity, tagging every pallet with the ZK's full
 * number. Before the ZK is asked for, it loads all workstations and active worker-role stations
 * and caches the current production norm for each product, requiring an active default packing.
 * Any missing prerequisite or wrong document type shows a message and stops. The first loaded
 * workstation and first filtered station serve for every pallet.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolkiADVv2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    public partial class F_PZwZK : Form
    {
        public F_PZwZK()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Creates, shows modally and disposes the form, returning the dialog's result to the
        /// caller.
        /// </summary>
        public static DialogResult PopUp()
        {
            using (F_PZwZK f_WydajRW = new F_PZwZK())
            {
                return f_WydajRW.ShowDialog();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (adWybierzDokument wd = new adWybierzDokument())
            {
                // Cache keyed by product id, so a product appearing on several PZ lines has its
                // norm loaded and checked only once.
                Dictionary<int, NormaProdukcji> normy = new Dictionary<int, NormaProdukcji>();
                StacjaRobocza[] stacje;
                StacjaRobocza.Wczytaj_Wszystkie(out stacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

                Stanowisko[] stRob;
                Stanowisko.Wczytaj_Wszystkie(out stRob, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                // Only active stations with the worker role remain; since stacje[0] and stRob[0]
                // are used for every pallet, both arrays must be non-empty, which the next check
                // enforces.
                stRob = stRob.Where(s => s.Aktywne && s.Rola == Rola.Pracownik).ToArray();
                if (stacje.Length == 0 || stRob.Length == 0)
                {
                    MessageBox.Show("Brak stacji roboczej lub aktywnego stanowiska pracownika");
                    return;
                }

                // The picker is not limited to a type here; the chosen document's type is checked
                // afterwards, so a wrong choice only produces a message.
                if (wd.PopUp(tordeTo.Encje.TypDokumentuGT.NONE) == DialogResult.OK)
                {
                    if (wd.Value_Dokument != null)
                    {
                        if (wd.Value_Dokument.TypDokumentuGT == TypDokumentuGT.PZ)
                        {
                            foreach (IPozycjaDokumentuERP p in wd.Value_Dokument.PozycjeDokumentu.Where(p => p.Towar != null && p.IloscMagazynowa > 0))
                            {
                                if (!normy.ContainsKey(p.Towar_Id))
                                {
                                    NormaProdukcji[] norm;
                                    // Only the first returned norm is kept; an empty result counts
                                    // the same as a failed load.
                                    if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out norm, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, p.Towar_Id, true) && norm.Length > 0)
                                    {
                                        normy.Add(p.Towar_Id, norm.First());

                                        // At least one packing must be both active and default,
                                        // otherwise pallet creation below would have no packing to
                                        // use.
                                        if (norm.First().PakowaniaWyrobu.Where(x => x.Aktywne && x.Domyslne).Count() == 0)
                                        {
                                            MessageBox.Show("Brak domyślnego sposobu pakowania dla: " + p.Towar.Symbol + " - " + p.Towar.Nazwa);
                                            // Returning here aborts before the ZK is chosen, so no
                                            // pallet is created unless every product passes
                                            // validation.
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Brak Normyprodukcji dla: " + p.Towar.Symbol + " - " + p.Towar.Nazwa);
                                        return;
                                    }
                                }
                            }

                            using (adWybierzDokument wd2 = new adWybierzDokument())
                            {
                                MessageBox.Show("Wybierz ZK do tego PZ");
                                if (wd2.PopUp(tordeTo.Encje.TypDokumentuGT.NONE) == DialogResult.OK)
                                {
                                    if (wd2.Value_Dokument != null)
                                    {
                                        if (wd2.Value_Dokument.TypDokumentuGT == TypDokumentuGT.ZK)
                                        {
                                            // Walks the PZ lines again with the same filter as the
                                            // validation loop, so every product met here already
                                            // has an entry in normy.
                                            foreach (IPozycjaDokumentuERP p in wd.Value_Dokument.PozycjeDokumentu.Where(p => p.Towar != null && p.IloscMagazynowa > 0))
                                            {
                                                // Packing is the active default one with the lowest
                                                // Id, e.g. defaults with Id 7 and 3 give Id 3; its
                                                // product and quantity are passed alongside it.
                                                Paleta paleta = Paleta.UtworzNaPodstawiePozycjiDokumentu(
                                                    Program.BazaProdukcji,
                                                    Program.BazaMagazyn,
                                                    Program.BazaKadry,
                                                    p,
                                                    stacje[0],
                                                    stRob[0],
                                                    wd2.Value_Dokument.NrPelny,
                                                    null,
                                                    normy[p.Towar_Id].PakowaniaWyrobu.Where(x => x.Aktywne && x.Domyslne).OrderBy(x => x.Id).First().TowarGT,
                                                    normy[p.Towar_Id].PakowaniaWyrobu.Where(x => x.Aktywne && x.Domyslne).OrderBy(x => x.Id).First().Ilosc,
                                                    normy[p.Towar_Id].PakowaniaWyrobu.Where(x => x.Aktywne && x.Domyslne).OrderBy(x => x.Id).First(),
                                                    null);

                                                // Stopping here leaves pallets already created for
                                                // earlier lines in place; this method does not
                                                // remove them.
                                                if (paleta == null)
                                                {
                                                    MessageBox.Show("Nie udało się wystawić palety");
                                                    return;
                                                }
                                            }

                                            // Reached only when every qualifying line produced a
                                            // pallet.
                                            MessageBox.Show("GOTOWE!");
                                        }
                                        else
                                        {
                                            MessageBox.Show("To nie jest ZK");
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("To nie jest PZ");
                        }
                    }
                }
            }
        }
    }
}
