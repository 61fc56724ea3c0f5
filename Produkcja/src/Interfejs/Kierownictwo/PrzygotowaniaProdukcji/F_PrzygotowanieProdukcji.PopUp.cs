using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    // The way in (PopUp) and the button states (UstawPrzyciski) of the
    // preparation window. PopUp locks the allocation as F_Zlecenie.PopUp locks an
    // order (FormClosed takes the lock off), reads the allocation again, fills the components and
    // one tab per warehouse movement; the buttons follow what each handler expects.
    public partial class F_PrzygotowanieProdukcji
    {
        /// <summary>Opened for viewing only: no movement can be added and no status changed.</summary>
        bool tylkoPodglad;

        /// <summary>
        /// Opens the preparation of an allocation. When another user is preparing it, or
        /// tylkoPodglad is asked for, the window only shows it.
        /// </summary>
        public static DialogResult PopUp(Przydział _przydzial, bool tylkoPodglad)
        {
            bool czyZalozono;
            Blokada blokada;
            if (!Blokada.ZalozBlokade(out czyZalozono, out blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, _przydzial.Id, Ustawienia.Handler.WybranyUżytkownik, 60))
            {
                MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji.", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tylkoPodglad = true;
            }
            else if (!czyZalozono)
            {
                MessageBox.Show("Nie można przygotowywać tego Przydziału produkcji ponieważ inny użytkownik właśnie go przygotowuje: " + blokada.Użytkownik + " od: " + blokada.Data.DataTimePL() + ". Przydział dostępny tylko do podglądu.", "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tylkoPodglad = true;
            }

            Przydział przydzial;
            if (!Przydział.Wczytaj(out przydzial, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, _przydzial.Id, false) || przydzial == null)
                przydzial = _przydzial;

            using (var form = new F_PrzygotowanieProdukcji())
            {
                form.przydzial = przydzial;
                form.tylkoPodglad = tylkoPodglad;
                form.Text = "Przygotowanie produkcji: " + przydzial.PozycjaZlecenia.Zlecenie.Nazwa + " - " + przydzial.StanowiskoPracownika.ToString();
                form.PokazPodsumowanie();
                foreach (var ruch in przydzial.RuchyMagazynowe.OrderBy(r => r.Id))
                    form.WstawZalkadke(przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == ruch.Rodzaj && r.Id < ruch.Id) + 1, ruch);
                form.UstawPrzyciski();
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// A closed allocation, or one only viewed, takes no movements. Excess issues and returns
        /// need an approved issue to follow; readiness can be set once the requirements are met;
        /// the station's bulk components only where bulk elements are kept.
        /// </summary>
        void UstawPrzyciski()
        {
            bool edycja = !tylkoPodglad
                && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone
                && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone;
            bool wydano = przydzial.RuchyMagazynowe.Any(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
                && r.Status == StatusRuchuMagazynowego.Zaakceptowane);

            f_dodajWydanie.Enabled = edycja;
            f_dodajWydanieNadmiarowe.Enabled = edycja && wydano;
            f_dodajPrzyjecie.Enabled = edycja && wydano;
            f_dodajMasowe.Enabled = edycja && Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0;
            f_ustawGotowosc.Enabled = edycja && !przydzial.Anulowane
                && (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce);
        }
    }
}
