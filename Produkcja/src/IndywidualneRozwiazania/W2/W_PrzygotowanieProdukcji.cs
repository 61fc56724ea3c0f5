// The W2 printout of an assignment's data, which RI.DrukujListeRuchuMagazynowego calls.
// It prints the assignment's production card (the card template from the document
// library's parameters) on the printout printer of each workstation named in the list.
using adBazaProdukcja.Encje;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.W2
{
  public static class W_PrzygotowanieProdukcji
  {
    /// <summary>
    /// drukarki holds workstation ids; a station that is not found or has no printout printer is skipped.
    /// </summary>
    public static bool WydrukujDanePrzydzialu2(Przydział przydzial, int[] drukarki)
    {
      bool ok = true;
      foreach (int id in drukarki)
      {
        StacjaRobocza stacja;
        if (!StacjaRobocza.Wczytaj(out stacja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id) || stacja == null || string.IsNullOrWhiteSpace(stacja.DrukarkaWydrukow))
          continue;
        string blad;
        if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujKarteProdukcyjna(out blad, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji, stacja.DrukarkaWydrukow, przydzial, Ustawienia.Handler.WybranyUżytkownik.ToString(), false))
        {
          MessageBox.Show("Błąd wydruku (" + stacja.DrukarkaWydrukow + "): " + blad, "Wydruk karty produkcyjnej", MessageBoxButtons.OK, MessageBoxIcon.Error);
          ok = false;
        }
      }
      return ok;
    }
  }
}
