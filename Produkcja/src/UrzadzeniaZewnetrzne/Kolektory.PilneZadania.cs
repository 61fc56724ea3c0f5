/*
 * Loads the urgent tasks for a warehouse hall for handheld collectors, taking the hall from
 * LUBhalaId or, when that is 0, from the warehouse worker loaded by magazynierId. It reads the
 * "ParZaopatrzenie_CechaMasowa" setting and passes it, with supply parameters from
 * Ustawienia.Handler, to Przydział.ListaPilnychZadanMagazyniera. On success err is empty and
 * zadania holds the list. Each failure, including an exception, sets a Polish message in err,
 * nulls zadania, writes a service log with its own error code and returns false.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using zenmeLor;
using adWspolne;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ExcelDataReader;
using NexoSfera;
using System;
using System.Timers;
using System.Transactions;
using System.Windows.Forms;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    static public partial class Kolektory
    {
        /// <summary>
        /// Returns true only with a non-null task array; a nonzero LUBhalaId takes precedence over
        /// magazynierId for choosing the hall.
        /// </summary>
        static public bool Kolektory_ListaPilnychZadan(BazaProdukcji bazaPGT, out string err, out PilneZadanie[] zadania, int magazynierId, int LUBhalaId = 0)
        {
            try
            {
                // parę wymaganych rzeczy
                Uzytkownik uzytkownik = null;
                // With a nonzero LUBhalaId the user is never loaded and uzytkownik stays null, so
                // later lines read it only in the LUBhalaId == 0 branch. For example, LUBhalaId =
                // 5 skips Uzytkownik.Wczytaj and goes straight to hall 5.
                if (LUBhalaId != 0 || (LUBhalaId == 0 && Uzytkownik.Wczytaj(out uzytkownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, magazynierId, false) && uzytkownik != null))
                {
                    // A user without the Magazynier module, or with Hala_Id 0 (no assigned hall),
                    // is rejected with error 003.
                    if (LUBhalaId != 0 || (LUBhalaId == 0 && uzytkownik.MaModul(RodzajModulu.Magazynier) && uzytkownik.Hala_Id != 0))
                    {
                        PoleUstawienia poleUstawienia;
                        // The setting is looked up by name; a failed lookup ends the call with
                        // error 002.
                        if (PoleUstawienia.WczytajWgNazwa(out poleUstawienia, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, "ParZaopatrzenie_CechaMasowa"))
                        {
                            PilneZadanie[] _zadania;
                            // The setting's Wartosc is converted with NaInt, and only tasks of
                            // priority Pilne are requested. A call that returns true but leaves
                            // _zadania null is still treated as failure.
                            if (Przydział.ListaPilnychZadanMagazyniera(out _zadania, LUBhalaId == 0 ? uzytkownik.Hala_Id : LUBhalaId, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, poleUstawienia.Wartosc.NaInt(), false, "",
                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, Ustawienia.Handler.ParametryZaopatrzenie.PorcjowanieMasowe, Ustawienia.Handler.ParametryZaopatrzenie.PolePorcjowanieMasowe,
                                PriorytetPilnegoZadania.Pilne, null, true, Ustawienia.Handler.ParametryZaopatrzenie.WydaniaNaBrygade) && _zadania != null)
                            {
                                err = "";
                                zadania = _zadania;
                                return true;
                            }
                            else
                            {
                                err = "Błąd wczytywania danych o pilnych zadaniach.";
                                zadania = null;
                                // Service log entries are stamped with the server time and queued
                                // with status DoWyslania; the magazynierId is appended to the code
                                // to identify the caller.
                                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ListaPilnychZaadan", Opis = "error 001 " + magazynierId.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                                return false;
                            }
                        }
                        else
                        {
                            err = "Błąd wczytywania danych o ustawieniu cechy elementów masowych.";
                            zadania = null;
                            new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ListaPilnychZaadan", Opis = "error 002 " + magazynierId.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                            return false;
                        }

                    }
                    else
                    {
                        err = "Użytkownik nie jest magazynierem albo ma nie określoną halę pracy.";
                        zadania = null;
                        new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ListaPilnychZaadan", Opis = "error 003 " + magazynierId.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                        return false;
                    }
                }
                else
                {
                    err = "Błąd wczytywania danych o użytkowniku.";
                    zadania = null;
                    // Error 004 covers both a failed Wczytaj and a load that succeeds but returns
                    // no user.
                    new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ListaPilnychZaadan", Opis = "error 004 " + magazynierId.ToString(), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "Nieokreślony błąd";
                zadania = null;
                // Only the log receives ex.Message; the caller gets a generic message in err.
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_ListaPilnychZaadan", Opis = "error 000 " + magazynierId.ToString() + " " + ex.Message, Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);
                return false;
            }
        }
    }

}
