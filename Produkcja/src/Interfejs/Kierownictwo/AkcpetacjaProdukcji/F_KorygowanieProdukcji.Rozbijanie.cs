/*
 * Splits an accepted production result into two. The assignment (Przydział) shown in adGrupa3.Tag
 * is copied into a new assignment with its own new Produkcja record. The copy gets about half of
 * the quantity and half of the damaged quantity, and the original is reduced by the same rounded
 * amounts, so the two together still hold the starting totals. The copy is added to the form's
 * pozycja.Przydziały, then the table and the original's detail panel are redrawn. The file also
 * holds the form's Dispose override, which frees the designer components.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_KorygowanieProdukcji : Form
    {
        #region EVENTY
        /// <summary>
        /// Works only on the assignment currently held in adGrupa3.Tag; there are no parameters
        /// beyond the event arguments.
        /// </summary>
        private void f_rozbij_Click(object sender, EventArgs e)
        {
            // The type test already rejects null, so a missing or non-Przydział tag makes the
            // click do nothing.
            if (adGrupa3.Tag != null && adGrupa3.Tag is Przydział)
            {
                Przydział p = ((Przydział)adGrupa3.Tag);

                // A quantity of 0.001 or less would halve to 0.0005, which Math.Round with its
                // default to-even rounding turns into 0.000, leaving an empty copy. When Produkcja
                // is null only the assignment's own Ilosc is tested.
                if ((p.Produkcja != null && p.Produkcja.Ilosc <= 0.001m) || p.Ilosc <= 0.001m)
                {
                    MessageBox.Show("Nie można rozbić Wyniku produkcji na tak małą ilość.", "Rozbijanie Wyniku produkcji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only accepted results can be split (the button is enabled for them alone); any other state
                // leaves the button silent. Passing this check also guarantees Produkcja is not
                // null below.
                if (p.Produkcja != null && p.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane)
                {
                    // Only Yes proceeds; No, Cancel or closing the box leaves everything
                    // unchanged.
                    if (MessageBox.Show("Rozbić Wynik produkcji: " + p.Wspolrzedne + "?", "Rozbijanie Wyniku produkcji", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The copy gets Id 0 and empty blocks, stock movements and measurements,
                        // no paired assignment and no estimated dates. Its Ilosc follows the
                        // halving rule: above 2 the half is floored (7 gives 3, 2.5 gives 1),
                        // otherwise it is exact (2 gives 1, 1.5 gives 0.75), rounded to three
                        // decimals.
                        Przydział przyd = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Akordowy = p.Akordowy,
                            Anulowane = p.Anulowane,
                            AutoPauza = p.AutoPauza,
                            Bloczki = new List<Bloczek>(),
                            Brygadzista = p.Brygadzista,
                            Czas_z_reki = p.Czas_z_reki,
                            DataStartu = p.DataStartu,
                            DodatkoweInfo = p.DodatkoweInfo,
                            FlagaUwonienia = p.FlagaUwonienia,
                            FlagaWlasna = p.FlagaWlasna,
                            FlagaWlasnaUwaga = p.FlagaWlasnaUwaga,
                            Hala = p.Hala,

                            Ilosc = Math.Round(p.Ilosc > 2m ? Math.Floor(p.Ilosc / 2) : p.Ilosc / 2, 3),

                            NadPrzydzial = p.NadPrzydzial,
                            NormaProdukcji = p.NormaProdukcji,
                            NumerPorzadkowy = p.NumerPorzadkowy,
                            PozycjaZlecenia = p.PozycjaZlecenia,
                            RodzajPrzygotowania_z_reki = p.RodzajPrzygotowania_z_reki,
                            RuchyMagazynowe = new List<RuchMagazynowy>(),
                            Sparowany = null,
                            StanMaszynyPrzyStarcie = p.StanMaszynyPrzyStarcie,
                            StanowiskoPracownika = p.StanowiskoPracownika,
                            StatusPrzydzialu = p.StatusPrzydzialu,

                            TerminZP = p.TerminZP,
                            WydanoJuzWszystkieElementy = true,


                            SzacowanaDataOd = null,
                            SzacowanaDataDo = null,
                            ModyfikatorSkladnikowPrzydzialu = p.ModyfikatorSkladnikowPrzydzialu,

                            Pomiary = new List<Pomiar>(),

                            DataPrzydzielenia = p.DataPrzydzielenia
                        };

                        // The new record gets Id -1, zeroed PW/RW document ids, empty rejects,
                        // pallets and cost data, and a reset WMS extended status. The accepted
                        // status is copied, so the copy is also accepted. Ilosc and IloscNaWydruku
                        // use the same halving rule on the original's Ilosc. IloscUszkodzonych is
                        // halved on its own, so 1 damaged gives 0.5 to the copy.
                        adBazaProdukcja.Encje.Produkcja prod = new adBazaProdukcja.Encje.Produkcja(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = -1,
                            Akceptujacy = p.Produkcja.Akceptujacy,
                            Brygadzista = p.Produkcja.Brygadzista,
                            DataAkceptacji = p.Produkcja.DataAkceptacji,
                            DataFinalizacji = p.Produkcja.DataFinalizacji,
                            DataModyfikacji = p.Produkcja.DataModyfikacji,
                            DataWydruku = p.Produkcja.DataWydruku,
                            FlagaDrukowania = p.Produkcja.FlagaDrukowania,
                            Id_Dok_PW = 0,
                            Id_Dok_RW = 0,
                            Id_Dok_RW_odrzuty = 0,
                            Id_tw = p.Produkcja.Id_tw,

                            Ilosc = Math.Round(p.Produkcja.Ilosc > 2m ? Math.Floor(p.Produkcja.Ilosc / 2) : p.Produkcja.Ilosc / 2, 3),
                            IloscNaWydruku = Math.Round(p.Produkcja.Ilosc > 2m ? Math.Floor(p.Produkcja.Ilosc / 2) : p.Produkcja.Ilosc / 2, 3),
                            IloscNaWydruku2 = 0m,

                            IloscUszkodzonych = Math.Round(p.Produkcja.IloscUszkodzonych > 2m ? Math.Floor(p.Produkcja.IloscUszkodzonych / 2) : p.Produkcja.IloscUszkodzonych / 2, 3),


                            Modyfikowana = p.Produkcja.Modyfikowana,
                            Modyfikujacy = p.Produkcja.Modyfikujacy,
                            Montaz = null,
                            OdrzutyProdukcji = new List<OdrzutProdukcji>(),
                            Pracownik = p.Produkcja.Pracownik,
                            Przydzial = przyd,
                            StacjaRobocza = p.Produkcja.StacjaRobocza,
                            StacjaRoboczaWydruku = p.Produkcja.StacjaRoboczaWydruku,
                            Stanowisko = p.Produkcja.Stanowisko,
                            StatusProdukcji = p.Produkcja.StatusProdukcji,
                            TowarGT = p.Produkcja.TowarGT,
                            UwagaAutoAkceptacji = p.Produkcja.UwagaAutoAkceptacji,
                            Uwagi = p.Produkcja.Uwagi,
                            WynikAutoAkceptacji = p.Produkcja.WynikAutoAkceptacji,

                            Palety = new List<Paleta>(),

                            DaneKosztow = new List<DaneKosztuProdukcji>(),

                            PracownikRaportujacy = p.Produkcja.PracownikRaportujacy,
                            WMS_IloscPozostala = p.Produkcja.WMS_IloscPozostala,
                            WMS_Status = p.Produkcja.WMS_Status,
                            WMS_DataStatusu = p.Produkcja.WMS_DataStatusu,
                            WMS_PodPrzydzial = p.Produkcja.WMS_PodPrzydzial,
                            WMS_Magazyn = p.Produkcja.WMS_Magazyn,
                            WMS_LokalizacjaWMS = p.Produkcja.WMS_LokalizacjaWMS,
                            WMS_StatusEx = StatusExWMS.NONE,
                            WMS_NrOryginalu = "",
                            WMS_Opakowanie_Id = 0,
                            WMS_IloscOpakowania = 0,
                            WMS_SposobPakowania = null,
                        };

                        // Completes the two-way link; prod.Przydzial already points at przyd from
                        // the initializer.
                        przyd.Produkcja = prod;
                        // The copy takes the same coordinates as the original, so both show under
                        // one position.
                        przyd.UstawWspolrzedne(p.Wspolrzedne);

                        // Subtracting the rounded share keeps the sum exact: 7 leaves 4 on the
                        // original and 3 on the copy.
                        p.Ilosc = p.Ilosc - przyd.Ilosc;
                        // The record quantity is reduced separately from the assignment quantity,
                        // using prod's own halved value, so each pair still adds up even if the
                        // two started out different.
                        p.Produkcja.Ilosc = p.Produkcja.Ilosc - prod.Ilosc;
                        p.Produkcja.IloscUszkodzonych = p.Produkcja.IloscUszkodzonych - prod.IloscUszkodzonych;

                        // The copy joins the form's in-memory list only; this handler makes no
                        // database call.
                        pozycja.Przydziały.Add(przyd);

                        // The table is redrawn first so the new row appears, then the detail panel
                        // shows the reduced original.
                        PokazTabele();
                        PokazDaneWP(p);
                    }
                }
            }
        }


        /// <summary>
        /// This handler has no body, so resizing triggers no extra layout work here.
        /// </summary>
        private void F_KorygowanieProdukcji_Resize(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// When disposing is true, the designer's component container is freed before the base form
        /// cleans up. On the finalizer path (false), only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer added no components, so the check avoids a
            // null dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
