/*
 * Maps the production-setting enums a norm carries (preparation kind, fact registration, component
 * correction, auto-assignment mode and kind) to Polish display labels through switch statements,
 * one GetNapis overload per enum, and lists the preparation kinds a picker can offer. Nothing is
 * stored, and each result depends only on the argument passed.
 */
using System;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Display labels for the preparation kind and the other production settings a norm carries,
    /// written as extension methods so callers can write value.GetNapis(). A value without a case
    /// gives "-".
    /// </summary>
    public static class ExRodzajPrzygotowania
    {
        /// <summary>
        /// The switch matches named cases only. So NONE, and any int cast to RodzajPrzygotowania
        /// that has no case here, falls through to the final return.
        /// </summary>
        public static string GetNapis(this RodzajPrzygotowania rodzaj)
        {
            switch (rodzaj)
            {
                case RodzajPrzygotowania.NieWymaga: return "Nie wymaga przygotowania";
                case RodzajPrzygotowania.Wymaga: return "Wymaga przygotowania";
                case RodzajPrzygotowania.WymagaProste: return "Wymaga przygotowania prostego";
                case RodzajPrzygotowania.WymagaBezMM: return "Wymaga przygotowania bez MM";
                case RodzajPrzygotowania.WymagaProsteBezMM: return "Wymaga przygotowania prostego bez MM";
            }

            return "-";
        }

        /// <summary>
        /// Every preparation kind, each value once, except NONE and the given one.
        /// </summary>
        public static RodzajPrzygotowania[] GetAllRodzaje(RodzajPrzygotowania pomin)
        {
            // Enum.GetValues yields a value once per name, so two names sharing one value would
            // appear twice, and Distinct keeps one of them. Example: with pomin set to Wymaga,
            // neither NONE nor Wymaga is returned, and every other member is, in the order
            // Enum.GetValues gives.
            return Enum.GetValues(typeof(RodzajPrzygotowania)).Cast<RodzajPrzygotowania>().Distinct()
                .Where(r => r != RodzajPrzygotowania.NONE && r != pomin).ToArray();
        }

        /// <summary>
        /// A RejestracjaFaktow value without a case here shows "-". Wczytaj_WgAktualnaFaktow in
        /// NormaProdukcji treats every value except Brak as registering facts.
        /// </summary>
        public static string GetNapis(this RejestracjaFaktow rejestracja)
        {
            switch (rejestracja)
            {
                case RejestracjaFaktow.Brak: return "Brak";
                case RejestracjaFaktow.Poswiadczenie: return "Poświadczenie";
                case RejestracjaFaktow.BezOgraniczen: return "Bez ograniczeń";
                case RejestracjaFaktow.BezOgraniczenPlusPoswiadczenieInneStanowiska: return "Bez ograniczeń + poświadczenie na innych stanowiskach";
                case RejestracjaFaktow.BezOgraniczenPlusInneStanowiska: return "Bez ograniczeń + inne stanowiska";
            }

            return "-";
        }

        public static string GetNapis(this RodzajKorygowania korygowanie)
        {
            switch (korygowanie)
            {
                case RodzajKorygowania.Brak: return "Brak";
                case RodzajKorygowania.TylkoSkladniki: return "Tylko składniki";
                case RodzajKorygowania.TylkoSkladnikiStale: return "Tylko składniki stałe";
                case RodzajKorygowania.ProdukcjaPaletami: return "Produkcja paletami";
                case RodzajKorygowania.ProdukcjaPaletamiAdv: return "Produkcja paletami (rozszerzona)";
            }

            return "-";
        }

        /// <summary>
        /// TrybAutoPrzydzielania and RodzajAutoPrzydzielania both have a Domyslnie member with the
        /// same label, so the label alone does not show which setting it came from.
        /// </summary>
        public static string GetNapis(this TrybAutoPrzydzielania tryb)
        {
            switch (tryb)
            {
                case TrybAutoPrzydzielania.Domyslnie: return "Domyślnie";
                case TrybAutoPrzydzielania.NaKoniec: return "Na koniec kolejki";
                case TrybAutoPrzydzielania.Na3miejsce: return "Na 3. miejsce w kolejce";
                case TrybAutoPrzydzielania.WedlugTerminu: return "Według terminu";
                case TrybAutoPrzydzielania.WedlugMaszyny: return "Według maszyny";
            }

            return "-";
        }

        public static string GetNapis(this RodzajAutoPrzydzielania rodzaj)
        {
            switch (rodzaj)
            {
                case RodzajAutoPrzydzielania.Domyslnie: return "Domyślnie";
                case RodzajAutoPrzydzielania.NaBrygade: return "Na brygadę";
                case RodzajAutoPrzydzielania.Na1Stanowisko: return "Na pierwsze stanowisko";
                case RodzajAutoPrzydzielania.NiePrzydzialaj: return "Nie przydzielaj";
            }

            return "-";
        }
    }
}
