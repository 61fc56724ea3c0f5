/*
 * Client-specific hooks for the W2 installations. Every method acts only when
 * Rozwiazania.OBECNY_NIP equals NIP_W2 or NIP_W2B; otherwise it returns false (0 for
 * RaportCPExport) and sets its out parameters to neutral values. The hooks lock automatic
 * acceptance for test kits, decide whether an assembled kit gets an MM document and issue that
 * document through Sfera.WystawMM, and print assignment data. They also check price-list item
 * features, show export buttons, write an Excel report header and flag assignments for
 * unstandardised work.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.Excel;
using Produkcja.Interfejs.Kierownictwo.Cenniki;
using Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji;
using Produkcja.Interfejs.Pracownicza;
using Produkcja.SferaSubiekt;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.W2
{
  public class RI
  {
    /// <summary>
    /// Values compared with Przydzial.FlagaWlasna_Id; W2FlagaWlasnaDoNienormowanych is checked by
    /// PrzerzucDoNienormowanych.
    /// </summary>
    public static int W2FlagaWlasnaNauka = 1;
    public static int W2FlagaWlasnaDoNienormowanych = 2;

    public static bool WymusTestyNaRecznaAkceptacje(F_KonczenieProdukcji okno, ITowarERP komplet)
    {
      if ((Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2) || (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B))
      {
        if (komplet != null)
          if (komplet.Symbol.ToLower().Contains("test") || komplet.Nazwa.ToLower().Contains("test"))
          {
            okno.f_aa.Checked = false;
            okno.f_aa.Enabled = false;
            okno.f_aa_info.Enabled = false;
            okno.f_aa_info.ForeColor = System.Drawing.Color.Gray;
            okno.f_aa.Appearance.BackColor = System.Drawing.Color.Gray;

            return true; // Wykonano kod specyficzny
          }

        // Returns false under W2 for null or non-test kits too, so true means the lock was
        // applied.
        return false; // Nie wykonuj kodu specyficznego
      }
      return false; // Nie jesteśmy w rozwiązaniu specyficznym
    }

    public static bool MontujKompletHandlowy(bool automat, ITowarERP komplet, out int id_handlowy)
    {
      if ((Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2) || (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B))
      {
        // A kit qualifies only if NajwyzszegoPoziomuTylkoAktywne is true, it has a feature with
        // CechaTowaru_Id 14, and its GrupaTowaru_Id is 6.
        if ((komplet.NajwyzszegoPoziomuTylkoAktywne == true) && (komplet.Cechy.Count(c => c.CechaTowaru_Id == 14) > 0) && (komplet.GrupaTowaru_Id == 6))
        {
          // Komplet handlowy montowany

          if (automat)
          {
            // In automatic mode the question is skipped and a qualifying kit always gets
            // id_handlowy 6; otherwise the user's Yes/No answer decides.
            id_handlowy = 6;
            return true;
          }

          if (MessageBox.Show("Montowany jest komplet handlowy. Po montażu utworzyć od razu dokument MM na magazyn handlowy?", "Montowanie kompletu handlowego", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            id_handlowy = 6;
            return true;
          }
          else
          {
            id_handlowy = -1;
            return false;
          }
        }
        else
        {
          // Every non-qualifying path pairs id_handlowy -1 with a false result.
          id_handlowy = -1;
          return false;
        }
      }
      else
      {
        id_handlowy = -1;
        return false;
      }
    }

    public static bool PrzesunKompletyHandlowe(bool automat, Form okno, IUzytkownikERP innyUser, ITowarERP komplet, decimal ilosc, int magZrodla)
    {
      if ((Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2) || (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B))
      {
        // Issues a single MM document for this one kit and quantity from magZrodla to 6, the same
        // value MontujKompletHandlowy returns in id_handlowy; the last argument is !automat, and
        // the three out results are discarded.
        Sfera.WystawMM(out string _, out int _, out string _, okno, innyUser, new[] { new System.Tuple<tordeTo.Encje.ITowarERP, decimal>(komplet, ilosc) }, magZrodla, 6, "", !automat);

        return true;
      }
      else
      {
        return false;
      }
    }

    public static bool DrukujListeRuchuMagazynowego(Przydział przydzial)
    {
      if ((Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2) || (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B))
      {
        // The same assignment data is sent to each printer number in the list, 2 through 7.
        W_PrzygotowanieProdukcji.WydrukujDanePrzydzialu2(przydzial, new int[] { 2, 3, 4, 5, 6, 7 } /* Lista drukarek, na które wysyłamy wydruki */);
        return true;
      }
      return false;
    }

    /// <summary>
    /// The return value only tells whether the W2 branch ran; ok carries the result of
    /// PozycjaCennika.PobierzCechy, and outside W2 it is true with a false return.
    /// </summary>
    public static bool ZaladujCechyTowarowCennika(out bool ok, PozycjaCennika nowa, ITowarERP tow)
    {
      if ((Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2) || (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B))
      {
        if (!PozycjaCennika.PobierzCechy(Program.BazaMagazyn, nowa))
        {
          // The splash form is closed before the message box is shown; any exception thrown while
          // closing is swallowed.
          try { if (SplashScreenManager.Default != null) if (SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm(); } catch { }

          Program.BazaMagazyn.CechyTowaru.PobierzCechyTowarow(out var cechy, out var _);
          // Only features with Id 14 to 22 inclusive are offered as choices in the message.
          cechy = cechy.Where(c => c.Id >= 14 && c.Id <= 22).ToArray();

          MessageBox.Show("Brak przypisanej cechy dla produktu: " + tow.Symbol + ". Trzeba nadać jedną z cech: \n\r "
            + string.Join("\n\r", cechy.Select(c => c.Nazwa)), "Brak cechy");

          ok = false;
          return true;
        }
        else
        {
          ok = true;
          return true;
        }
      }

      ok = true;
      return false;
    }

    public static bool ZaladujCechyTowarowCennika2(out bool ok, PozycjaCennika nowa, ITowarERP tow)
    {
      if ((Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2) || (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B))
      {
        // Same check as ZaladujCechyTowarowCennika, but the message omits the list of allowed
        // features.
        if (!PozycjaCennika.PobierzCechy(Program.BazaMagazyn, nowa))
        {
          try { if (SplashScreenManager.Default != null) if (SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm(); } catch { }

          MessageBox.Show("Brak przypisanej cechy dla produktu: " + tow.Symbol, "Brak cechy");
          ok = false;
          return true;
        }
        else
        {
          ok = true;
          return true;
        }
      }

      ok = true;
      return false;
    }

    public static bool CennikiExport(F_NowyCennik form)
    {
      if ((Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2) || (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B))
      {
        form.simpleButton1.Visible = true;
        form.simpleButton2.Visible = true;
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Fills header rows 1 and 2 of the sheet and returns 3, the row after them; outside W2 nothing
    /// is written and 0 is returned.
    /// </summary>
    public static int RaportCPExport(Worksheet ws, int? pracId, int wszyscy, adKontrolki.GridScheme.adFiltrDaty fd)
    {
      if ((Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2) || (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B))
      {
        Pracownik pracownik = null;
        if (pracId != null)
        {
          Pracownik.Wczytaj(out pracownik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pracId.Value, false);

          ws.Cells[1, 1] = "Pracownik:";
          ws.Cells[1, 2] = pracownik.Imie;
          ws.Cells[1, 3] = pracownik.Nazwisko;
          ws.Cells[1, 4] = pracownik.Uwaga;
        }
        else
        {
          ws.Cells[1, 1] = "Pracownicy:";
          // wszyscy values 0, 1 and 2 label all, active and inactive employees; any other value
          // leaves cell [1,2] unwritten.
          if (wszyscy == 0) ws.Cells[1, 2] = "(wszyscy)";
          if (wszyscy == 1) ws.Cells[1, 2] = "(wszyscy aktywni)";
          if (wszyscy == 2) ws.Cells[1, 2] = "(wszyscy nieaktywni)";
        }

        // Date cells are written only when an option is selected and ZakresDat succeeds; otherwise
        // row 2 holds at most the option label.
        if (fd.WybranaOpcja != null)
        {
          ws.Cells[2, 1] = fd.WybranaOpcja.Napis;
          if (fd.ZakresDat(out var dataOd, out var dataDo))
          {
            ws.Cells[2, 2] = dataOd.DataPL();
            ws.Cells[2, 3] = dataDo.DataPL();
          }
        }

        return 3;
      }
      return 0;
    }

    public static bool PrzerzucDoNienormowanych(adBazaProdukcja.Encje.Produkcja pro)
    {
      if ((Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2) || (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2B))
      {
        // True only when the assignment's FlagaWlasna_Id equals W2FlagaWlasnaDoNienormowanych (2).
        if (pro.Przydzial.FlagaWlasna_Id == W2FlagaWlasnaDoNienormowanych)
          return true;
        else
          return false;
      }
      else return false;
    }
  }
}
