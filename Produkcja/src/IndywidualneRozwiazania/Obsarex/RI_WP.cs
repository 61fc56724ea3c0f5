/*
 * Client-specific hooks for the Obsarex installation. Each method compares Rozwiazania.OBECNY_NIP
 * with NIP_Obsarex and returns false without acting for any other tax number, so true means the
 * Obsarex branch ran. The finalisation hooks hide the second tab control when the
 * production-finishing window opens, and show it again on confirm. The measurement hooks ask for
 * an attestation before an assignment's very first measurement. A clock hook reminds the worker to
 * add that first measurement once the preparation time has passed.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using Produkcja.Interfejs.Kierownictwo.Cenniki;
using Produkcja.Interfejs.Pracownicza;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Obsarex
{
  public static class RI_WP
  {
    public static bool OknoFinalizacjiProdukcji(F_KonczenieProdukcji okno, Przydział przydzial, decimal ilosc)
    {
      if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Obsarex)
      {
        // Hidden here without any condition; OknoFinalizacjiProdukcji_Zatwierdz shows it again
        // only if at least one tab page is visible, so a control with no visible pages stays
        // hidden.
        okno.xtraTabControl2.Visible = false;
        return true; // Wykonano kod specyficzny
      }
      else
      {
        return false; // Nie jesteśmy w rozwiązaniu specyficznym
      }
    }

    public static bool OknoFinalizacjiProdukcji_Zatwierdz(F_KonczenieProdukcji okno, Przydział przydzial)
    {
      if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Obsarex)
      {
        if (okno.xtraTabControl2.TabPages.Any(x => x.PageVisible))
          okno.xtraTabControl2.Visible = true;

        return true; // Wykonano kod specyficzny
      }
      else
      {
        return false; // Nie jesteśmy w rozwiązaniu specyficznym
      }
    }

    public static bool DodatkowaWalidacjaPomiaru(F_Pomiary okno, Przydział przydzial, Stanowisko stanowisko, Pracownik pracownik, StacjaRobocza stacja, Pomiar pomiar, bool byloJuzPoswiadczenie, out bool przerwac)
    {
      if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Obsarex)
      {
        przerwac = false;
        // Attestation is asked only when none was given yet and this is a new measurement (Id 0)
        // on an assignment with no measurements; cancelling the dialog sets przerwac to true.
        if (!byloJuzPoswiadczenie)
          if ((pomiar.Id == 0) && (przydzial.Pomiary.Count == 0))
          {
            using (var okno_poswiadczenie = new F_Poswiadczenie())
            {
              if (okno_poswiadczenie.ShowDialog(stanowisko) == DialogResult.OK)
                przerwac = false;
              else
                przerwac = true;
            }
          }

        return true; // Wykonano kod specyficzny
      }
      else
      {
        przerwac = false;
        return false; // Nie jesteśmy w rozwiązaniu specyficznym
      }
    }

    /// <summary>
    /// Przypomnienie o konieczności wykonania pierwszego pomiaru
    /// </summary>
    public static bool C_Pracownik_OdswiezanieZegara(C_Pracownik cPracownik, Timer timer)
    {
      if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Obsarex)
      {
        // Acts only on ticks whose current second is a multiple of 5, e.g. 10:00:05 but not
        // 10:00:07.
        if (DateTime.Now.Second % 5 == 0)
        {
          if (cPracownik.wybrany_przydzial != null)
            if (cPracownik.wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
              if (cPracownik.wybrany_przydzial.NormaProdukcji != null)
                if (cPracownik.wybrany_przydzial.NormaProdukcji.KartaPomiarowa != null)
                  if (cPracownik.wybrany_przydzial.Pomiary.Count == 0)
                  {
                    var minuty = (int)(DateTime.Now - cPracownik.wybrany_przydzial.DataStartu).TotalMinutes;
                    // CzasSzykowania is compared as minutes: with a start at 08:00 and
                    // CzasSzykowania 15, minuty reaches 15 at 08:15 and the reminder fires.
                    if (minuty >= cPracownik.wybrany_przydzial.NormaProdukcji.CzasSzykowania)
                    {
                      // The timer is disabled while the modal pop-up is open and re-enabled before
                      // the measurement entry is opened with pomiarBezAnuluj set.
                      timer.Enabled = false;

                      adKontrolki.adMsgBox.PopUpInfo("Pierwszy pomiar", "Należy dodać pierwszy pomiar",
                        "Należy dodać pierwszy pomiar", "OK");

                      cPracownik.pomiarBezAnuluj = true;
                      timer.Enabled = true;

                      cPracownik.c_SPomiary1_DodajPomiar(null, null);
                    }
                  }
        }

        return true; // Wykonano kod specyficzny
      }
      else return false;
    }
  }
}
