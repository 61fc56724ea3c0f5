/*
 * Keeps a file-version string in an XML element named Parametry, and provides static helpers that
 * read and write named module parameters stored as PoleUstawienia rows. Each helper maps the
 * module enum to a prefix and joins it to nazwa with an underscore to form the row name, then
 * loads that row by name. Getters create a missing row from the default, parse its text into the
 * requested type, and record the read time in Ustawienia.Handler.OstatniaSynchronizacjaParametrow,
 * so repeat reads within 60 seconds skip the database and return the caller's ref value. Setters
 * write the row and the ref value but leave those timestamps untouched.
 */
using adLicencja;
using zenmeLor;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Produkcja.UstawieniaProdukcja
{
    public class UstawieniaParametry : IKonfiguracja
    {
        /// <summary>
        /// Version text round-tripped through the Parametry XML element; none of the static
        /// parameter helpers below reads it.
        /// </summary>
        public String WersjaPliku { get; private set; }

        public string NazwaKorzenia
        {
            get
            {
                return "Parametry";
            }
        }

        public UstawieniaParametry()
        {
            // New instances carry this version until Deserializuj or UstawDane replaces it.
            WersjaPliku = "1.14.00";
        }

        public Boolean Deserializuj(XElement node)
        {
            // Element returns null when WersjaPliku is absent, so .Value then throws instead of
            // the method returning false; any element that is present is accepted.
            WersjaPliku = node.Element("WersjaPliku").Value.ToString();

            return true;
        }

        public XElement Serializuj()
        {
            // Written as CDATA so the version text is not XML-escaped; Deserializuj reads it back
            // through the element's Value.
            return new XElement(
                NazwaKorzenia,
                new XElement("WersjaPliku", new XCData(WersjaPliku.ToString()))
                );
        }

        public void UstawDane(String _WersjaPliku)
        {
            this.WersjaPliku = _WersjaPliku;
        }


        /// <summary>
        /// Returns the decimal parameter and also stores it in value. The caller must keep value
        /// between calls, because inside the 60-second window value itself is the result. defValue
        /// is used only when no row with this name exists yet, and it is then saved to the
        /// database.
        /// </summary>
        public static Decimal ParametrDecimal_Get(RodzajPosiadanejLicencji modul, String nazwa, ref Decimal value, Decimal defValue)
        {
            // Each branch tests a different enum member, so at most one of them matches, and any
            // other enum value keeps the empty prefix. Example: Kadry with nazwa "Stawka" gives
            // the row name ParKadr_Stawka, while an unmapped module gives _Stawka.
            String majak = "";
            if (modul == RodzajPosiadanejLicencji.BibliotekaPlikow)
                majak = "ParBibliotekiPlikow";
            if (modul == RodzajPosiadanejLicencji.Handlowiec)
                majak = "ParHandlowiec";
            if (modul == RodzajPosiadanejLicencji.Kadry)
                majak = "ParKadr";
            if (modul == RodzajPosiadanejLicencji.KolektorDanych)
                majak = "ParKolektor";
            if (modul == RodzajPosiadanejLicencji.Montazysta)
                majak = "ParMontazysta";
            if (modul == RodzajPosiadanejLicencji.Ogolne)
                majak = "ParOgolne";
            if (modul == RodzajPosiadanejLicencji.Technolog)
                majak = "ParTechnolog";
            if (modul == RodzajPosiadanejLicencji.Zaopatrzenie)
                majak = "ParZaopatrzenie";

            adBazaProdukcja.Encje.PoleUstawienia parametr;

            // Reads are throttled per full name: if this name was last loaded less than 60 seconds
            // ago, the ref value is returned without a query. Example: a load at second 0 and a
            // call at second 45 give 45, so no read happens; at second 65 the row is reloaded. All
            // types and modules share one dictionary, so a string getter and a decimal getter with
            // the same name also share one timestamp.
            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(majak + "_" + nazwa) && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[majak + "_" + nazwa]).TotalSeconds < 60)
            {
                return value;
            }

            // A missing row is created with Id 0 and the default as text, then saved so the next
            // read finds it; the new object's Wartosc is what gets parsed below.
            if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, majak + "_" + nazwa))
            {
                parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = majak + "_" + nazwa,
                    PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                    Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                    Wartosc = defValue.ToString(),
                    Użytkownik = null,
                };
                parametr.Zapisz(Program.BazaProdukcji, true);
            }

            // Updating through the indexer or calling Add keeps one timestamp per name; recording
            // it after the load or create starts the 60-second window.
            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(majak + "_" + nazwa))
                Ustawienia.Handler.OstatniaSynchronizacjaParametrow[majak + "_" + nazwa] = DateTime.Now;
            else
                Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add(majak + "_" + nazwa, DateTime.Now);

            // Wartosc is parsed twice, once for the ref value and once for the return, and both
            // results come from the same text.
            value = parametr.Wartosc.NaDecimal();
            return parametr.Wartosc.NaDecimal();
        }
        /// <summary>
        /// Writes newValue under the same prefix_nazwa row name: it creates the row if none exists,
        /// otherwise it overwrites Wartosc, and it saves in both cases. The read timestamp is not
        /// touched, so a getter still inside its 60-second window returns the caller's value, which
        /// is why value is updated here as well.
        /// </summary>
        public static void ParametrDecimal_Set(RodzajPosiadanejLicencji modul, String nazwa, ref Decimal value, Decimal newValue)
        {
            String majak = "";
            if (modul == RodzajPosiadanejLicencji.BibliotekaPlikow)
                majak = "ParBibliotekiPlikow";
            if (modul == RodzajPosiadanejLicencji.Handlowiec)
                majak = "ParHandlowiec";
            if (modul == RodzajPosiadanejLicencji.Kadry)
                majak = "ParKadr";
            if (modul == RodzajPosiadanejLicencji.KolektorDanych)
                majak = "ParKolektor";
            if (modul == RodzajPosiadanejLicencji.Montazysta)
                majak = "ParMontazysta";
            if (modul == RodzajPosiadanejLicencji.Ogolne)
                majak = "ParOgolne";
            if (modul == RodzajPosiadanejLicencji.Technolog)
                majak = "ParTechnolog";
            if (modul == RodzajPosiadanejLicencji.Zaopatrzenie)
                majak = "ParZaopatrzenie";

            adBazaProdukcja.Encje.PoleUstawienia parametr;
            // The load by name decides between insert and update; both paths store newValue
            // through NaString and call Zapisz with the same arguments.
            if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, majak + "_" + nazwa))
            {
                parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = majak + "_" + nazwa,
                    PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                    Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                    Wartosc = newValue.NaString(),
                    Użytkownik = null,
                };
                parametr.Zapisz(Program.BazaProdukcji, true);
            }
            else
            {
                parametr.Wartosc = newValue.NaString();
                parametr.Zapisz(Program.BazaProdukcji, true);
            }

            // Assigned after the save, so if Zapisz throws, the caller's value stays as it was.
            value = newValue;
        }
        /// <summary>
        /// Same flow as ParametrDecimal_Get, except the stored text is parsed by NaInt and a new
        /// row's default is written through Int32.ToString.
        /// </summary>
        public static Int32 ParametrInteger_Get(RodzajPosiadanejLicencji modul, String nazwa, ref Int32 value, Int32 defValue)
        {
            String majak = "";
            if (modul == RodzajPosiadanejLicencji.BibliotekaPlikow)
                majak = "ParBibliotekiPlikow";
            if (modul == RodzajPosiadanejLicencji.Handlowiec)
                majak = "ParHandlowiec";
            if (modul == RodzajPosiadanejLicencji.Kadry)
                majak = "ParKadr";
            if (modul == RodzajPosiadanejLicencji.KolektorDanych)
                majak = "ParKolektor";
            if (modul == RodzajPosiadanejLicencji.Montazysta)
                majak = "ParMontazysta";
            if (modul == RodzajPosiadanejLicencji.Ogolne)
                majak = "ParOgolne";
            if (modul == RodzajPosiadanejLicencji.Technolog)
                majak = "ParTechnolog";
            if (modul == RodzajPosiadanejLicencji.Zaopatrzenie)
                majak = "ParZaopatrzenie";

            adBazaProdukcja.Encje.PoleUstawienia parametr;

            // Same per-name 60-second check as in ParametrDecimal_Get; inside the window the ref
            // value comes back unchanged.
            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(majak + "_" + nazwa) && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[majak + "_" + nazwa]).TotalSeconds < 60)
            {
                return value;
            }

            if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, majak + "_" + nazwa))
            {
                parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = majak + "_" + nazwa,
                    PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                    Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                    Wartosc = defValue.ToString(),
                    Użytkownik = null,
                };
                parametr.Zapisz(Program.BazaProdukcji, true);
            }

            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(majak + "_" + nazwa))
                Ustawienia.Handler.OstatniaSynchronizacjaParametrow[majak + "_" + nazwa] = DateTime.Now;
            else
                Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add(majak + "_" + nazwa, DateTime.Now);

            // Text written by ParametrInteger_Set, or the default text from above, is converted
            // here through NaInt.
            value = parametr.Wartosc.NaInt();
            return parametr.Wartosc.NaInt();
        }
        /// <summary>
        /// Integer counterpart of ParametrDecimal_Set: it inserts or updates the prefix_nazwa row,
        /// saves it, then copies newValue into value.
        /// </summary>
        public static void ParametrInteger_Set(RodzajPosiadanejLicencji modul, String nazwa, ref Int32 value, Int32 newValue)
        {
            String majak = "";
            if (modul == RodzajPosiadanejLicencji.BibliotekaPlikow)
                majak = "ParBibliotekiPlikow";
            if (modul == RodzajPosiadanejLicencji.Handlowiec)
                majak = "ParHandlowiec";
            if (modul == RodzajPosiadanejLicencji.Kadry)
                majak = "ParKadr";
            if (modul == RodzajPosiadanejLicencji.KolektorDanych)
                majak = "ParKolektor";
            if (modul == RodzajPosiadanejLicencji.Montazysta)
                majak = "ParMontazysta";
            if (modul == RodzajPosiadanejLicencji.Ogolne)
                majak = "ParOgolne";
            if (modul == RodzajPosiadanejLicencji.Technolog)
                majak = "ParTechnolog";
            if (modul == RodzajPosiadanejLicencji.Zaopatrzenie)
                majak = "ParZaopatrzenie";

            adBazaProdukcja.Encje.PoleUstawienia parametr;
            if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, majak + "_" + nazwa))
            {
                parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = majak + "_" + nazwa,
                    PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                    Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                    Wartosc = newValue.NaString(),
                    Użytkownik = null,
                };
                parametr.Zapisz(Program.BazaProdukcji, true);
            }
            else
            {
                parametr.Wartosc = newValue.NaString();
                parametr.Zapisz(Program.BazaProdukcji, true);
            }

            value = newValue;
        }


        /// <summary>
        /// String variant: nothing is parsed, so the stored text is returned as it is, and a new
        /// row stores defValue directly without conversion.
        /// </summary>
        public static String ParametrString_Get(RodzajPosiadanejLicencji modul, String nazwa, ref String value, String defValue)
        {
            String majak = "";
            if (modul == RodzajPosiadanejLicencji.BibliotekaPlikow)
                majak = "ParBibliotekiPlikow";
            if (modul == RodzajPosiadanejLicencji.Handlowiec)
                majak = "ParHandlowiec";
            if (modul == RodzajPosiadanejLicencji.Kadry)
                majak = "ParKadr";
            if (modul == RodzajPosiadanejLicencji.KolektorDanych)
                majak = "ParKolektor";
            if (modul == RodzajPosiadanejLicencji.Montazysta)
                majak = "ParMontazysta";
            if (modul == RodzajPosiadanejLicencji.Ogolne)
                majak = "ParOgolne";
            if (modul == RodzajPosiadanejLicencji.Technolog)
                majak = "ParTechnolog";
            if (modul == RodzajPosiadanejLicencji.Zaopatrzenie)
                majak = "ParZaopatrzenie";

            adBazaProdukcja.Encje.PoleUstawienia parametr;

            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(majak + "_" + nazwa) && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[majak + "_" + nazwa]).TotalSeconds < 60)
            {
                return value;
            }

            // A missing row gets defValue as its text, so this read and later reads return exactly
            // that string.
            if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, majak + "_" + nazwa))
            {
                parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = majak + "_" + nazwa,
                    PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                    Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                    Wartosc = defValue,
                    Użytkownik = null,
                };

                parametr.Zapisz(Program.BazaProdukcji, true);
            }

            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(majak + "_" + nazwa))
                Ustawienia.Handler.OstatniaSynchronizacjaParametrow[majak + "_" + nazwa] = DateTime.Now;
            else
                Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add(majak + "_" + nazwa, DateTime.Now);

            // The ref value and the return value are the same stored string.
            value = parametr.Wartosc;
            return parametr.Wartosc;
        }
        /// <summary>
        /// String counterpart of the setters: newValue goes through NaString before it is stored,
        /// while value receives newValue itself rather than the converted text.
        /// </summary>
        public static void ParametrString_Set(RodzajPosiadanejLicencji modul, String nazwa, ref String value, String newValue)
        {
            String majak = "";
            if (modul == RodzajPosiadanejLicencji.BibliotekaPlikow)
                majak = "ParBibliotekiPlikow";
            if (modul == RodzajPosiadanejLicencji.Handlowiec)
                majak = "ParHandlowiec";
            if (modul == RodzajPosiadanejLicencji.Kadry)
                majak = "ParKadr";
            if (modul == RodzajPosiadanejLicencji.KolektorDanych)
                majak = "ParKolektor";
            if (modul == RodzajPosiadanejLicencji.Montazysta)
                majak = "ParMontazysta";
            if (modul == RodzajPosiadanejLicencji.Ogolne)
                majak = "ParOgolne";
            if (modul == RodzajPosiadanejLicencji.Technolog)
                majak = "ParTechnolog";
            if (modul == RodzajPosiadanejLicencji.Zaopatrzenie)
                majak = "ParZaopatrzenie";

            adBazaProdukcja.Encje.PoleUstawienia parametr;
            if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, majak + "_" + nazwa))
            {
                parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = majak + "_" + nazwa,
                    PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                    Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                    Wartosc = newValue.NaString(),
                    Użytkownik = null,
                };
                parametr.Zapisz(Program.BazaProdukcji, true);
            }
            else
            {
                parametr.Wartosc = newValue.NaString();
                parametr.Zapisz(Program.BazaProdukcji, true);
            }

            value = newValue;
        }


        /// <summary>
        /// Boolean flag stored as the text "1" or "0"; apart from that, the flow matches the other
        /// getters, including the 60-second short-cut that returns value.
        /// </summary>
        public static Boolean ParametrBool_Get(RodzajPosiadanejLicencji modul, String nazwa, ref Boolean value, Boolean defValue)
        {
            String majak = "";
            if (modul == RodzajPosiadanejLicencji.BibliotekaPlikow)
                majak = "ParBibliotekiPlikow";
            if (modul == RodzajPosiadanejLicencji.Handlowiec)
                majak = "ParHandlowiec";
            if (modul == RodzajPosiadanejLicencji.Kadry)
                majak = "ParKadr";
            if (modul == RodzajPosiadanejLicencji.KolektorDanych)
                majak = "ParKolektor";
            if (modul == RodzajPosiadanejLicencji.Montazysta)
                majak = "ParMontazysta";
            if (modul == RodzajPosiadanejLicencji.Ogolne)
                majak = "ParOgolne";
            if (modul == RodzajPosiadanejLicencji.Technolog)
                majak = "ParTechnolog";
            if (modul == RodzajPosiadanejLicencji.Zaopatrzenie)
                majak = "ParZaopatrzenie";

            adBazaProdukcja.Encje.PoleUstawienia parametr;

            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(majak + "_" + nazwa) && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[majak + "_" + nazwa]).TotalSeconds < 60)
            {
                return value;
            }

            if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, majak + "_" + nazwa))
            {
                // The default is stored as "1" for true and "0" for false, the same encoding the
                // Boolean setter writes.
                parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = majak + "_" + nazwa,
                    PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                    Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                    Wartosc = defValue ? "1" : "0",
                    Użytkownik = null,
                };
                parametr.Zapisz(Program.BazaProdukcji, true);
            }
            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(majak + "_" + nazwa))
                Ustawienia.Handler.OstatniaSynchronizacjaParametrow[majak + "_" + nazwa] = DateTime.Now;
            else
                Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add(majak + "_" + nazwa, DateTime.Now);

            // Only text whose NaInt result equals 1 reads as true, so stored "1" gives true, while
            // "0" and any other value that does not convert to 1 give false.
            value = parametr.Wartosc.NaInt() == 1;
            return parametr.Wartosc.NaInt() == 1;
        }
        /// <summary>
        /// Boolean setter: it shares the name ParametrInteger_Set, and overload resolution picks it
        /// when value and newValue are Boolean. It writes "1" or "0" so that ParametrBool_Get can
        /// decode the flag.
        /// </summary>
        public static void ParametrInteger_Set(RodzajPosiadanejLicencji modul, String nazwa, ref Boolean value, Boolean newValue)
        {
            String majak = "";
            if (modul == RodzajPosiadanejLicencji.BibliotekaPlikow)
                majak = "ParBibliotekiPlikow";
            if (modul == RodzajPosiadanejLicencji.Handlowiec)
                majak = "ParHandlowiec";
            if (modul == RodzajPosiadanejLicencji.Kadry)
                majak = "ParKadr";
            if (modul == RodzajPosiadanejLicencji.KolektorDanych)
                majak = "ParKolektor";
            if (modul == RodzajPosiadanejLicencji.Montazysta)
                majak = "ParMontazysta";
            if (modul == RodzajPosiadanejLicencji.Ogolne)
                majak = "ParOgolne";
            if (modul == RodzajPosiadanejLicencji.Technolog)
                majak = "ParTechnolog";
            if (modul == RodzajPosiadanejLicencji.Zaopatrzenie)
                majak = "ParZaopatrzenie";

            adBazaProdukcja.Encje.PoleUstawienia parametr;
            if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, majak + "_" + nazwa))
            {
                parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = majak + "_" + nazwa,
                    PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                    Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                    Wartosc = newValue ? "1" : "0",
                    Użytkownik = null,
                };
                parametr.Zapisz(Program.BazaProdukcji, true);
            }
            else
            {
                // For an existing row only Wartosc changes before the save; the other fields keep
                // what was loaded.
                parametr.Wartosc = newValue ? "1" : "0";
                parametr.Zapisz(Program.BazaProdukcji, true);
            }

            // Updated after the save, so a following ParametrBool_Get inside its 60-second window
            // returns the new flag.
            value = newValue;
        }
    }
}
