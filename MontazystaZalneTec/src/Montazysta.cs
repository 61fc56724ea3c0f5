using System;
using System.Linq;
using MontazystaZalneTec.Baza;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using NexoSfera;
using InsERT;
using MontazystaZalneTec.Baza.Encje;
using System.Runtime.InteropServices;


namespace MontazystaZalneTec
{
    #region Interop

    /// <summary>
    /// Udostępnia niezbędne metody do wykonywania operacji zwiazanych z montażami towarów lub demontażami składników montażu
    /// </summary>
    [ComVisible(false)]
    public static partial class Montazysta
    {
        //Navireo
        /// <summary>
        /// Wykonuje proporcjonalny montaż komletu
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="navireo">Wskaźnik sesji Navireo</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Uzytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="komplet">Towar który będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        /// <returns>powodzenie operacji</returns>
        /// <remarks>Metoda wykonuje Montaż wszystkich usług oraz składników z komletu, dodaje do dokumentu pozycje Usługi z towaru usługi_dodatkowe oraz conajmniej jedną pozycję WZ. Cena składników Komletu jest rozdzielana proporcjonalnie do cen detalicznych tworząc Złożenie</remarks>
        public static bool NV_MontujProporcjonalnie(out string err, out MontazGT montaz, Navireo navireo, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool? wyswietl, bool wylaczKontroleUprawnien, bool ignorujStany, bool bezRW, bool bezPW,
            int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // A plain proportional assembly passes null both as the component list and as the
            // output list, so the core method works only from komplet. The caller's ignorujStany
            // is forwarded. The Navireo session goes in the first slot and the Subiekt GT slot is
            // null.
            return MontujProporcjonalnie(out err, out montaz, navireo, null, bazaMagazyn, user, RodzajMontazu.Proporcjonalny, pochodzenie, uwagaMontazu, komplet, null, iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny, magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, ignorujStany, bezRW, bezPW, null, kategoriaRW, kategoriaPW, definiowalneRW,
                definiowalnePW, uslugiPracyRodzaj, dataRW, dataPW);
        }

        //GT
        /// <summary>
        /// Wykonuje proporcjonalny montaż komletu
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="subiekt">Wskaźnik sesji Subiekta GT</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Użytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="komplet">Towar który będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        /// <returns>powodzenie operacji</returns>
        /// <remarks>Metoda wykonuje Montaż wszystkich usług oraz składników z komletu, dodaje do dokumentu pozycje Usługi z towaru usługi_dodatkowe oraz conajmniej jedną pozycję WZ. Cena składników Komletu jest rozdzielana proporcjonalnie do cen detalicznych tworząc Złożenie</remarks>
        public static bool GT_MontujProporcjonalnie(out string err, out MontazGT montaz, Subiekt subiekt, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool? wyswietl, bool wylaczKontroleUprawnien, bool ignorujStany, bool bezRW, bool bezPW,
            int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // This is the same plain proportional call as the Navireo variant, with the Navireo
            // slot null and the Subiekt GT session in the second slot.
            return MontujProporcjonalnie(out err, out montaz, null, subiekt, bazaMagazyn, user, RodzajMontazu.Proporcjonalny, pochodzenie, uwagaMontazu, komplet, null, iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny, magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, ignorujStany, bezRW, bezPW, null, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW,
                uslugiPracyRodzaj, dataRW, dataPW);
        }

        //SubiektNexo
        /// <summary>
        /// Wykonuje proporcjonalny montaż komletu
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="nexo">Wskaźnik sesji Subiekta Nexo</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Uzytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="komplet">Towar który będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        /// <returns>powodzenie operacji</returns>
        /// <remarks>Metoda wykonuje Montaż wszystkich usług oraz składników z komletu, dodaje do dokumentu pozycje Usługi z towaru usługi_dodatkowe oraz conajmniej jedną pozycję WZ. Cena składników Komletu jest rozdzielana proporcjonalnie do cen detalicznych tworząc Złożenie</remarks>
        public static bool NX_MontujProporcjonalnie(out string err, out MontazGT montaz, SferaProxy nexo, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool wyswietl, bool wylaczKontroleUprawnien, bool ignorujStany, bool bezRW, bool bezPW,
            int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // This is the Nexo plain proportional variant. It uses the single-session overload of
            // MontujProporcjonalnie, so it passes one fewer argument before bazaMagazyn.
            return MontujProporcjonalnie(out err, out montaz, nexo, bazaMagazyn, user, RodzajMontazu.Proporcjonalny, pochodzenie, uwagaMontazu, komplet, null, iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny, magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, ignorujStany, bezRW, bezPW, null, kategoriaRW, kategoriaPW, definiowalneRW,
                definiowalnePW, uslugiPracyRodzaj, dataRW, dataPW);
        }

        //Navireo
        /// <summary>
        /// Wykonuje proporcjonalny montaż komletu wg wzorca
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="navireo">Wskaźnik sesji Navireo</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Uzytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="komplet">Towar który będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        /// <returns>powodzenie operacji</returns>
        /// <remarks>Metoda wykonuje Montaż wszystkich usług oraz składników z komletu wg wzorca, dodaje do dokumentu pozycje Usługi z towaru usługi_dodatkowe oraz conajmniej jedną pozycję WZ. Cena składników Komletu jest rozdzielana proporcjonalnie do cen detalicznych tworząc Złożenie</remarks>
        public static bool NV_MontujProporcjonalnieWgWzorca(out string err, out MontazGT montaz, Navireo navireo, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, Tuple2<ITowarERP, decimal>[] wzorzec, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool? wyswietl, bool wylaczKontroleUprawnien, bool bezRW,
            bool bezPW, int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // Each template pair is widened to a three-element tuple whose code element is an
            // empty string, because the template pairs carry no codes. Select throws if wzorzec is
            // null. The argument for ignorujStany is fixed to false, so a template assembly always
            // checks stock. No output list is passed, which leaves the result to the core method.
            return MontujProporcjonalnie(out err, out montaz, navireo, null, bazaMagazyn, user, RodzajMontazu.ProporcjonalnyWgWzorca, pochodzenie, uwagaMontazu, komplet, wzorzec.Select(w => new Tuple2<ITowarERP, decimal, string>(w.Item1, w.Item2, "")).ToArray(),
                iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny, magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, false, bezRW, bezPW, null, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW,
                uslugiPracyRodzaj, dataRW, dataPW);
        }


        //GT
        /// <summary>
        /// Wykonuje proporcjonalny montaż komletu wg wzorca
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="subiekt">Wskaźnik sesji Subiekta GT</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Użytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="komplet">Towar który będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        /// <returns>powodzenie operacji</returns>
        /// <remarks>>Metoda wykonuje Montaż wszystkich usług oraz składników z komletu wg wzorca, dodaje do dokumentu pozycje Usługi z towaru usługi_dodatkowe oraz conajmniej jedną pozycję WZ. Cena składników Komletu jest rozdzielana proporcjonalnie do cen detalicznych tworząc Złożenie</remarks>
        public static bool GT_MontujProporcjonalnieWgWzorca(out string err, out MontazGT montaz, Subiekt subiekt, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, Tuple2<ITowarERP, decimal>[] wzorzec, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool? wyswietl, bool wylaczKontroleUprawnien, bool bezRW,
            bool bezPW, int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // This forwards to the core method in the same way as the Navireo template variant,
            // with the Subiekt GT session in the second slot. The empty code strings and the fixed
            // false for ignorujStany apply here too.
            return MontujProporcjonalnie(out err, out montaz, null, subiekt, bazaMagazyn, user, RodzajMontazu.ProporcjonalnyWgWzorca, pochodzenie, uwagaMontazu, komplet, wzorzec.Select(w => new Tuple2<ITowarERP, decimal, string>(w.Item1, w.Item2, "")).ToArray(),
                iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny, magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, false, bezRW, bezPW, null, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW,
                uslugiPracyRodzaj, dataRW, dataPW);
        }

        //SubiektNexo
        /// <summary>
        /// Wykonuje proporcjonalny montaż komletu wg wzorca
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="nexo">Wskaźnik sesji Subiekta Nexo</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Użytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="komplet">Towar który będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        /// <returns>powodzenie operacji</returns>
        /// <remarks>>Metoda wykonuje Montaż wszystkich usług oraz składników z komletu wg wzorca, dodaje do dokumentu pozycje Usługi z towaru usługi_dodatkowe oraz conajmniej jedną pozycję WZ. Cena składników Komletu jest rozdzielana proporcjonalnie do cen detalicznych tworząc Złożenie</remarks>
        public static bool NX_MontujProporcjonalnieWgWzorca(out string err, out MontazGT montaz, SferaProxy nexo, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, Tuple2<ITowarERP, decimal>[] wzorzec, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool wyswietl, bool wylaczKontroleUprawnien, bool bezRW,
            bool bezPW, int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // This is the Nexo template variant, which uses the single-session overload. The
            // empty-code widening of wzorzec and the fixed false for ignorujStany are the same as
            // in the other two session types.
            return MontujProporcjonalnie(out err, out montaz, nexo, bazaMagazyn, user, RodzajMontazu.ProporcjonalnyWgWzorca, pochodzenie, uwagaMontazu, komplet, wzorzec.Select(w => new Tuple2<ITowarERP, decimal, string>(w.Item1, w.Item2, "")).ToArray(),
                iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny, magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, false, bezRW, bezPW, null, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW,
                uslugiPracyRodzaj, dataRW, dataPW);
        }


        //Navireo
        /// <summary>
        /// Wykonuje proporcjonalny (całościowy) montaż komletu
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="navireo">Wskaźnik sesji Navireo</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Użytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="komplet">Towar który będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        public static bool NV_MontujProporcjonalnieCalosciowo(out string err, out MontazGT montaz, Navireo navireo, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, Tuple2<ITowarERP, decimal>[] skladniki, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool? wyswietl, bool wylaczKontroleUprawnien, bool bezRW,
            bool bezPW, int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, Tuple2<ITowarERP, decimal, string, decimal>[] wyjscieKomIloscKodWagaceny, bool ignorujStany = false, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // The whole-set variant is the only kind that receives both the caller's ignorujStany,
            // which defaults to false, and the output list wyjscieKomIloscKodWagaceny. The
            // components in skladniki get empty code strings in the same way as a template does,
            // and Select throws if skladniki is null.
            return MontujProporcjonalnie(out err, out montaz, navireo, null, bazaMagazyn, user, RodzajMontazu.ProporcjonalnyCalosciowy, pochodzenie, uwagaMontazu, komplet, skladniki.Select(w => new Tuple2<ITowarERP, decimal, string>(w.Item1, w.Item2, "")).ToArray(),
                iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny, magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, ignorujStany, bezRW, bezPW, wyjscieKomIloscKodWagaceny, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW,
                uslugiPracyRodzaj, dataRW, dataPW);
        }


        //GT
        /// <summary>
        /// Wykonuje proporcjonalny (całościowy) montaż komletu
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="subiekt">Wskaźnik sesji Sybiekta GT</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Użytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="komplet">Towar który będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        public static bool GT_MontujProporcjonalnieCalosciowo(out string err, out MontazGT montaz, Subiekt subiekt, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, Tuple2<ITowarERP, decimal>[] skladniki, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool? wyswietl, bool wylaczKontroleUprawnien, bool bezRW,
            bool bezPW, int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, Tuple2<ITowarERP, decimal, string, decimal>[] wyjscieKomIloscKodWagaceny, bool ignorujStany = false, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // This forwards like the Navireo whole-set variant, with the Subiekt GT session in the
            // second slot and the Navireo slot null.
            return MontujProporcjonalnie(out err, out montaz, null, subiekt, bazaMagazyn, user, RodzajMontazu.ProporcjonalnyCalosciowy, pochodzenie, uwagaMontazu, komplet, skladniki.Select(w => new Tuple2<ITowarERP, decimal, string>(w.Item1, w.Item2, "")).ToArray(),
                iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny, magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, ignorujStany, bezRW, bezPW, wyjscieKomIloscKodWagaceny, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW,
                uslugiPracyRodzaj, dataRW, dataPW);
        }

        //SubiektNexo
        /// <summary>
        /// Wykonuje proporcjonalny (całościowy) montaż komletu
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="nexo">Wskaźnik sesji Subiekta Nexo</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Użytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="komplet">Towar który będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        public static bool NX_MontujProporcjonalnieCalosciowo(out string err, out MontazGT montaz, SferaProxy nexo, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, ITowarERP komplet, Tuple2<ITowarERP, decimal>[] skladniki, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool wyswietl, bool wylaczKontroleUprawnien, bool bezRW,
            bool bezPW, int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, Tuple2<ITowarERP, decimal, string, decimal>[] wyjscieKomIloscKodWagaceny, bool ignorujStany = false, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // This is the Nexo whole-set variant. It uses the single-session overload, and its
            // wyswietl parameter is non-nullable.
            return MontujProporcjonalnie(out err, out montaz, nexo, bazaMagazyn, user, RodzajMontazu.ProporcjonalnyCalosciowy, pochodzenie, uwagaMontazu, komplet, skladniki.Select(w => new Tuple2<ITowarERP, decimal, string>(w.Item1, w.Item2, "")).ToArray(),
                iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny, magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, ignorujStany, bezRW, bezPW, wyjscieKomIloscKodWagaceny, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW,
                uslugiPracyRodzaj, dataRW, dataPW);
        }


        //Navireo
        /// <summary>
        /// Wykonuje proporcjonalny (całościowy) montaż komletu ze Screenerem
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="navireo">Wskaźnik sesji Navireo</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Użytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="kompletPierwotny">Towar który jako <b>PK</b> pierwotny z <i>Screenera</i> będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        public static bool NV_MontujProporcjonalnieCalosciowoZkodami(out string err, out MontazGT montaz, Navireo navireo, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, Tuple2<ITowarERP, decimal, string, decimal>[] wyjscieKomIloscKodWagaceny, Tuple2<ITowarERP, decimal, string>[] wejscie, ITowarERP kompletPierwotny, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool? wyswietl, bool wylaczKontroleUprawnien, bool bezRW, bool bezPW, bool adv,
            int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // The adv flag alone chooses between the template kind and the plain kind of coded
            // assembly. The wejscie array is passed on unchanged, so the code strings in its third
            // element reach the core method. Unlike the plain assemblies, these overloads do not
            // expose ignorujStany and always pass false, so stock levels are always checked. The
            // output list wyjscieKomIloscKodWagaceny is passed through as given.
            return MontujProporcjonalnie(out err, out montaz, navireo, null, bazaMagazyn, user, adv ? RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv :
                                                    RodzajMontazu.ProporcjonalnyCalosciowyPaletami, pochodzenie, uwagaMontazu, kompletPierwotny, wejscie, iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny,
                                                magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, false, bezRW, bezPW, wyjscieKomIloscKodWagaceny, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW, uslugiPracyRodzaj, dataRW, dataPW);
        }


        //GT
        /// <summary>
        /// Wykonuje proporcjonalny (całościowy) montaż komletu ze Screenerem
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="subiekt">Wskaźnik sesji Subiekta GT</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Uzytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="kompletPierwotny">Towar który jako <b>PK</b> pierwotny z <i>Screenera</i> będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        public static bool GT_MontujProporcjonalnieCalosciowoZkodami(out string err, out MontazGT montaz, Subiekt subiekt, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, Tuple2<ITowarERP, decimal, string, decimal>[] wyjscieKomIloscKodWagaceny, Tuple2<ITowarERP, decimal, string>[] wejscie, ITowarERP kompletPierwotny, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool? wyswietl, bool wylaczKontroleUprawnien, bool bezRW, bool bezPW, bool adv,
            int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // Same as the Navireo variant, except the Subiekt GT session goes in the second slot
            // and the Navireo slot is null. Stock levels are always checked here because false is
            // passed in place of ignorujStany.
            return MontujProporcjonalnie(out err, out montaz, null, subiekt, bazaMagazyn, user, adv ? RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv :
                                                    RodzajMontazu.ProporcjonalnyCalosciowyPaletami, pochodzenie, uwagaMontazu, kompletPierwotny, wejscie, iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny,
                                                magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, false, bezRW, bezPW, wyjscieKomIloscKodWagaceny, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW, uslugiPracyRodzaj, dataRW, dataPW);
        }


        //SubiektNexo
        /// <summary>
        /// Wykonuje proporcjonalny (całościowy) montaż komletu ze Screenerem
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="montaz">Obiekt montażu</param>
        /// <param name="nexo">Wskaźnik sesji Subiekta Nexo</param>
        /// <param name="bazaMagazyn">Magazyn na którym są wykonywane operacje</param>
        /// <param name="user">Użytkownik wykonujący operacje</param>
        /// <param name="pochodzenie">PoleObce montażu</param>
        /// <param name="uwagaMontazu">Tekst w polu Uwaga dokumentu montażu</param>
        /// <param name="kompletPierwotny">Towar który jako <b>PK</b> pierwotny z <i>Screenera</i> będzie montowany</param>
        /// <param name="iloscSzt">Ilość w sztukach towaru</param>
        public static bool NX_MontujProporcjonalnieCalosciowoZkodami(out string err, out MontazGT montaz, SferaProxy nexo, IBazaERP bazaMagazyn, IUzytkownikERP user, PochodzenieMontazu pochodzenie, string uwagaMontazu, Tuple2<ITowarERP, decimal, string, decimal>[] wyjscieKomIloscKodWagaceny, Tuple2<ITowarERP, decimal, string>[] wejscie, ITowarERP kompletPierwotny, decimal iloscSzt, bool doliczUslugi, int poziomCen, uint cenaUslugi1do10, int magRwId, string uwagaRW, string kodDostawyRW, string kodUniwersalny, int magPwId, string uwagaPW, string kodDostawyPW, bool wyswietl, bool wylaczKontroleUprawnien, bool bezRW, bool bezPW, bool adv,
            int kategoriaRW, int kategoriaPW, int definiowalneRW, int definiowalnePW, Tuple2<ITowarERP, decimal, int>[] uslugiPracyRodzaj, DateTime? dataRW = null, DateTime? dataPW = null)
        {
            // The Nexo variant calls an overload of MontujProporcjonalnie that takes a single
            // session argument, so no null placeholder is passed. Its wyswietl parameter is a
            // plain bool rather than bool?, so the caller cannot leave the display choice unset.
            return MontujProporcjonalnie(out err, out montaz, nexo, bazaMagazyn, user, adv ? RodzajMontazu.ProporcjonalnyCalosciowyPaletamiAdv :
                                                    RodzajMontazu.ProporcjonalnyCalosciowyPaletami, pochodzenie, uwagaMontazu, kompletPierwotny, wejscie, iloscSzt, doliczUslugi, poziomCen, cenaUslugi1do10, magRwId, uwagaRW, kodDostawyRW, kodUniwersalny,
                                                magPwId, uwagaPW, kodDostawyPW, wyswietl, wylaczKontroleUprawnien, false, bezRW, bezPW, wyjscieKomIloscKodWagaceny, kategoriaRW, kategoriaPW, definiowalneRW, definiowalnePW, uslugiPracyRodzaj, dataRW, dataPW);
        }

        //Navireo
        /// <summary>
        /// Wykonuje rozmontowanie skłądników danego Montażu
        /// </summary>
        /// <param name="err">Zmienna wyjściowa, komunikat błędu</param>
        /// <param name="demontaz">Zmienna wyjściowa, Demontaż(Rozmontowanie)</param>
        /// <param name="montaz">Obiekt Montażu do Rozmontowania</param>
        /// <param name="navireo">Wskaźnik sesji programu Navireo</param>
        /// <param name="bazaMagazyn">Magazyn docelowy operacji magazynowych</param>
        /// <param name="user">Operator wykonujący operacje</param>
        /// <param name="uwagaDemontazu">Tekst w polu Uwaga dokumentu demontażu</param>
        /// <param name="iloscSzt">Ilość w sztukach</param>
        /// <param name="uwagaRW">Tekst w polu Uwaga dokumentu rozchodu wewnętrznego</param>
        /// <param name="uwagaPW">Tekst w polu Uwaga dokumentu przyjęcia wewnętrznego</param>
        /// <param name="wylaczKontroleUprawnien">Pozwala na ominięcie uprawnień</param>
        /// <returns>powodzenie operacji</returns>
        public static bool NV_Rozmontuj(out string err, out DemontazGT demontaz, MontazGT montaz, Navireo navireo,
                                        IBazaERP bazaMagazyn, IUzytkownikERP user, string uwagaDemontazu, decimal iloscSzt,
                                        string uwagaRW, int magPwId, string uwagaPW, bool wyswietl, bool wylaczKontroleUprawnien)
        {
            // The PW document is checked before the RW document, so when both documents have been
            // deleted the message names only the PW number. The number comes from the stored
            // DokumentPW_NrPelny field, because the document object itself is null here and cannot
            // supply it.
            if (montaz.DokumentPW == null)
            {
                // demontaz is set to null before returning false so that the out parameter is
                // always assigned on this early exit.
                err = "Nie można rozmontować, usunięto dokument: " + montaz.DokumentPW_NrPelny;
                demontaz = null;
                return false;
            }
            else if (montaz.DokumentRW == null)
            {
                err = "Nie można rozmontować, usunięto dokument: " + montaz.DokumentRW_NrPelny;
                demontaz = null;
                return false;
            }
            // The status check only writes a message into err and never returns, so an RW document
            // that is not approved does not stop the disassembly and execution still reaches
            // Rozmontuj below.
            if (montaz.DokumentRW.StatusDokumentuGT != StatusDokumentuGT.Wykonany)
            {
                err = "Nie można poprawnie wykonać rozmontowania, ponieważ dokument: " + montaz.DokumentRW_NrPelny + " ma odłożony skutek magazynowy.";
            }

            // Disassembly only runs when both documents of the assembly still exist. The Navireo
            // session goes in the first session slot and the Subiekt GT slot is null, which
            // mirrors how the Navireo assembly overloads call MontujProporcjonalnie.
            return Rozmontuj(out err, out demontaz, montaz, navireo, null, bazaMagazyn, user, uwagaDemontazu, iloscSzt, uwagaRW, magPwId, uwagaPW, wyswietl, wylaczKontroleUprawnien);
        }
    }
    #endregion
}
