/*
 * Adds the production-norm operations of BazaProdukcji: reordering an assignment in a worker
 * station's queue by due date, reading and versioning production norms, deleting norm requests,
 * collecting goods Ids through SQL over the _produkcjaGT_ tables, copying goods names from the ERP
 * into norms, and building local users and employees from ERP records. Norm loaders always receive
 * this object together with BazaMagazyn and BazaKadry. A new norm version is prepared by setting
 * the norm and all its child lists to Id 0 before Zapisz. Apart from PrzestawWgTerminu, each
 * method catches any exception and returns false, with its out values set to null.
 */
using tordeTo.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBazaProdukcja.Encje;
using tordeTo;
using adWspolne;

namespace adBazaProdukcja {
    public partial class BazaProdukcji {

        /// <summary>
        /// Puts the assignment at the head of its worker station's queue, then steps it forward one
        /// place at a time past every neighbour due on an earlier day. Returns true as soon as the
        /// new number is saved, whatever the steps report.
        /// </summary>
        public bool PrzestawWgTerminu(Przydział przydzial, Int32[] ignorowane) {
            Int32 numer = 1;
            // Only the date part is compared below, so the time of day never affects the order.
            DateTime termin = przydzial.PozycjaZlecenia.TerminRealizacji();
            
            if (Przydział.Wczytaj_MinNumerWgStanowiskoPracownika(out numer, this, BazaMagazyn, BazaKadry, przydzial.StanowiskoPracownika_Id)) {
                // With a lowest number of 5 in the queue the assignment gets 4, so it stands
                // before every other assignment of that station.
                przydzial.NumerPorzadkowy = numer - 1;
                if (przydzial.ZapiszTylkoNumerPorzadkowy(this)) {
                    
                    Przydział p1, p2;

                    // Two steps are taken without any date check before the loop begins comparing.
                    PrzesunPrzydzial(przydzial.Id, 1, out p1, out p2);
                    PrzesunPrzydzial(przydzial.Id, 1, out p1, out p2);

                    // The loop ends when a step reports false or when a later-due neighbour is
                    // found.
                    while (PrzesunPrzydzial(przydzial.Id, 1, out p1, out p2)) {

                        // A neighbour whose Id is in ignorowane is passed over without any date
                        // check, and stepping goes on.
                        if (!ignorowane.Contains(p1.Id)) {

                            // Example: for an assignment due on the 10th, a neighbour due on the
                            // 8th is passed, while one due on the 10th or later makes the
                            // assignment step back once. It therefore ends up before any neighbour
                            // due on the same day.
                            if (p1.PozycjaZlecenia.TerminRealizacji().Date < termin.Date) {
                                continue;
                            }
                            else {
                                PrzesunPrzydzial(przydzial.Id, -1, out p1, out p2);
                                break;
                            }
                        }
                    }

                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Works in one of two modes. A nonzero id_tw picks the single norm of that goods item
        /// whose Aktualna equals aktualna. An id_tw of 0 loads the norm with id_normy instead. "Not
        /// found" gives true with a null norma, while an ambiguous match or a failed load gives
        /// false.
        /// </summary>
        public Boolean PobierzKopieNormyProdukcji(out NormaProdukcji norma, int id_tw, int id_normy, Boolean aktualna = true) {

            try {
                NormaProdukcji[] normy;
                // This load runs in both modes, so a failure here returns false even when only
                // id_normy is used.
                if (NormaProdukcji.Wczytaj_WgIdTw(out normy, this, BazaMagazyn, BazaKadry, id_tw)) {

                    // Because && binds tighter than ||, this reads as (id_tw nonzero and no norm
                    // with the requested flag) or (id_tw zero and the norm with id_normy can't be
                    // loaded).
                    if (id_tw != 0 && normy.Count(no => no.Aktualna == aktualna) <= 0 || (id_tw == 0 && !(NormaProdukcji.Wczytaj(out norma, this, BazaMagazyn, BazaKadry, id_normy)))) {
                        norma = null;
                        return true;
                    }

                    NormaProdukcji wzor;
                    // Example: if two norms of the goods item have the requested flag, no choice
                    // is made and the result is false.
                    if (id_tw != 0)
                        if (normy.Count(no => no.Aktualna == aktualna) == 1) wzor = normy.Where(no => no.Aktualna == aktualna).ToArray()[0];
                        else {
                            norma = null;
                            return false;
                        }
                    else {
                        if (!(NormaProdukcji.Wczytaj(out wzor, this, BazaMagazyn, BazaKadry, id_normy, true))) {
                            norma = null;
                            return false;
                        }
                    }

                    // The result is always marked current, even when a non-current norm was asked
                    // for. Nothing is saved here.
                    wzor.Aktualna = true;
                    
                    norma = wzor;

                    return true;
                }

                norma = null;
                return false;
            }
            catch {
                norma = null;
                return false;
            }
        }

        /// <summary>
        /// Saves the edited norm as the new current version of its goods item and variant. With no
        /// current version it is simply inserted. With exactly one, that one is deactivated and the
        /// attached files follow the new Id. More than one current version returns false without
        /// saving anything.
        /// </summary>
        public Boolean ZapiszNorme(NormaProdukcji norma, Uzytkownik technolog) {

            try {
                NormaProdukcji[] normyTw;
                if (NormaProdukcji.Wczytaj_WgIdTw(out normyTw, this, BazaMagazyn, BazaKadry, norma.Id_Tw)) {
                    // Only norms of the same WariantNumer count, so other variants keep their own
                    // current versions.
                    normyTw = normyTw.Where(n => n.WariantNumer == norma.WariantNumer).ToArray();
                    if (normyTw.Count(n => n.Aktualna) <= 0) {

                        // Only KosztyNormy is checked for null. A null in any other child list
                        // raises an exception, and the catch turns it into false.
                        foreach (PozycjaNormy pn in norma.PozycjeNormy) {
                            pn.Id = 0;
                            // The norm's Symbol is copied onto the positions only in this
                            // first-version branch.
                            pn.Symbol = norma.Symbol;
                        }
                        foreach (SkladnikNormy sn in norma.SkladnikiNormy) sn.Id = 0;
                        if (norma.KosztyNormy != null) {
                            foreach (KosztNormy kn in norma.KosztyNormy) kn.Id = 0;
                        }
                        foreach (PakowanieWyrobu pw in norma.PakowaniaWyrobu) pw.Id = 0;
                        foreach (PowiazanyKompletNormy pk in norma.PowiazaneKomplety) pk.Id = 0;
                        foreach(BrygadaNormy bn in norma.Brygady)bn.Id = 0;
                        foreach (PolePomiaru pol in norma.PolaDoPomiaru) pol.Id = 0;

                        // Both dates get the same server time, so a current norm carries a
                        // DataDeaktywacji equal to its creation time.
                        norma.DataUtworzenia = CzasSerwera(false);
                        norma.DataDeaktywacji = CzasSerwera(false);
                        norma.Aktualna = true;
                        norma.Użytkownik = technolog;
                        norma.Id = 0;

                        // Components with no TowarGT are dropped before saving.
                        norma.SkladnikiNormy.RemoveAll(x=>x.TowarGT == null);

                        if (norma.Zapisz(this, true))
                            return true;

                        return false;

                    }
                    else if (normyTw.Count(n => n.Aktualna) == 1) {

                        NormaProdukcji norkaStara = normyTw.Where(n => n.Aktualna).ToArray()[0];

                        norkaStara.Aktualna = false;
                        norkaStara.DataDeaktywacji = CzasSerwera(false);
                        // The Id the edited norm arrived with is kept before it is cleared. It is
                        // the source for moving the files once the save has given the new version
                        // its Id.
                        Int32 stary = norma.Id;

                        foreach (PozycjaNormy pn in norma.PozycjeNormy) {
                            pn.Id = 0;
                        }
                        foreach (SkladnikNormy sn in norma.SkladnikiNormy) sn.Id = 0;
                        if (norma.KosztyNormy != null) {
                            foreach (KosztNormy kn in norma.KosztyNormy) kn.Id = 0;
                        }
                        foreach (PakowanieWyrobu pw in norma.PakowaniaWyrobu) pw.Id = 0;
                        foreach (PowiazanyKompletNormy pk in norma.PowiazaneKomplety) pk.Id = 0;
                        foreach (BrygadaNormy bn in norma.Brygady) bn.Id = 0;
                        foreach (PolePomiaru pol in norma.PolaDoPomiaru) pol.Id = 0;

                        norma.DataUtworzenia = CzasSerwera(false);
                        norma.DataDeaktywacji = CzasSerwera(false);
                        norma.Aktualna = true;
                        norma.Użytkownik = technolog;
                        norma.Id = 0;

                        norma.SkladnikiNormy.RemoveAll(x => x.TowarGT == null);

                        // The old version is deactivated before the new one is saved. If the
                        // new save fails, the old one is made current again, since no
                        // transaction is visible here.
                        if (!norkaStara.Zapisz(this, true)) return false;
                        if (!norma.Zapisz(this, true)) {
                            norkaStara.Aktualna = true;
                            norkaStara.Zapisz(this, true);
                            return false;
                        }
                        {

                            // The result depends only on the file move. Both norms are already
                            // saved at this point and stay saved if the move fails.
                            if (norma.PlikiMgr.PrzepiszPlikiNaNowyObiekt(stary, norma.Id))
                                return true;

                            return false;
                        }

                        return false;
                    }

                    // Reached when more than one version of this variant is current.
                    return false; ;
                }


                return false;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Saves the given norm as a separate new norm, prepared like a new version, with "(1)"
        /// appended to both its name and symbol. For example, symbol "ABC" becomes "ABC(1)". Other
        /// norms of the same goods item are not deactivated and Użytkownik is left as it is.
        /// </summary>
        public Boolean PowielSzablon(NormaProdukcji norma) {

            try {
                foreach (PozycjaNormy pn in norma.PozycjeNormy) {
                    pn.Id = 0;
                    pn.Symbol = norma.Symbol;
                }
                foreach (SkladnikNormy sn in norma.SkladnikiNormy) sn.Id = 0;
                if (norma.KosztyNormy != null) {
                    foreach (KosztNormy kn in norma.KosztyNormy) kn.Id = 0;
                }
                foreach (PakowanieWyrobu pw in norma.PakowaniaWyrobu) pw.Id = 0;
                foreach (PowiazanyKompletNormy pk in norma.PowiazaneKomplety) pk.Id = 0;
                foreach (BrygadaNormy bn in norma.Brygady) bn.Id = 0;
                foreach (PolePomiaru pol in norma.PolaDoPomiaru) pol.Id = 0;

                norma.DataUtworzenia = CzasSerwera(false);
                norma.DataDeaktywacji = CzasSerwera(false);
                norma.Aktualna = true;
                norma.Id = 0;

                norma.SkladnikiNormy.RemoveAll(x => x.TowarGT == null);
                norma.Nazwa += "(1)";
                norma.Symbol += "(1)";

                if (norma.Zapisz(this, true))
                    return true;

                return false;

            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Deletes creation requests for every goods item that already has a current norm. Then,
        /// for each norm in aktualizowane, it deletes the update requests of that norm's goods
        /// item. The first failed deletion returns false, and deletions made before it are kept.
        /// </summary>
        public Boolean OdswiezProsbyONormy(NormaProdukcji[] aktualizowane) {

            try {
                NormaProdukcji[] wszystkieAktualneNormy;
                if (NormaProdukcji.Wczytaj_WgAktualna(out wszystkieAktualneNormy, this, BazaMagazyn, BazaKadry, true)) {

                    // A goods item with several current norms, for example one per variant,
                    // appears here more than once.
                    int[] id_tw = wszystkieAktualneNormy.Select(x => x.Id_Tw).ToArray();

                    ProsbaONorme[] prosby;
                    if (ProsbaONorme.Wczytaj_WgIdTwTABRodzaj(out prosby, this, BazaMagazyn, BazaKadry, id_tw, RodzajProsby.Utworzenie)) {

                        foreach (ProsbaONorme pn in prosby) {
                            if (!ProsbaONorme.Usun(this, pn.Id)) return false;
                        }

                        foreach (NormaProdukcji n in aktualizowane) {
                            // Null entries in aktualizowane are skipped.
                            if (n != null) {
                                ProsbaONorme[] pA;
                                if (ProsbaONorme.Wczytaj_WgIdTwRodzaj(out pA, this, BazaMagazyn, BazaKadry, n.Id_Tw, RodzajProsby.Aktualizacja)) {
                                    foreach (ProsbaONorme pp in pA) {
                                        if (!ProsbaONorme.Usun(this, pp.Id)) return false;
                                    }
                                }
                                else return false;
                            }
                        }

                        return true;
                    }
                    else return false;
                }

                return false;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Returns every norm of the goods item except the current version of the given variant.
        /// This covers the older versions of that variant and all norms of the other variants,
        /// current ones included. The list is ordered oldest first by DataUtworzenia.
        /// </summary>
        public Boolean PobierzStareNormyProdukcji(out NormaProdukcji[] normy, int id_tw, int numerWariantu) {

            try {
                NormaProdukcji[] normyTw;
                if (NormaProdukcji.Wczytaj_WgIdTw(out normyTw, this, BazaMagazyn, BazaKadry, id_tw)) {

                    normy = normyTw.Where(n => ((n.WariantNumer == numerWariantu && n.Aktualna == false) || (n.WariantNumer != numerWariantu))).OrderBy(o => o.DataUtworzenia).ToArray();
                    
                    return true;
                }

                normy = null;
                return false;
            }
            catch {
                normy = null;
                return false;
            }
        }

        /// <summary>
        /// Lists the production-related goods: the products of norms and of order positions, the
        /// components the norms list themselves, and the components of those products' kits in
        /// the ERP. The kits are read through the ERP's own goods manager, which serves nexo
        /// (nexo true) and GT alike. Returns false with null on any failure.
        /// </summary>
        public Boolean WszystkieIdTowarowOkoloProdukcyjnych(out int[] id_tw, Boolean nexo) {
            try {
                // UNION removes duplicate rows only when both columns match. A goods item that is
                // both a product and a component therefore yields two rows, one with Produkt 1 and
                // one with Produkt 0.
                using (DataTable tab = Baza.Zapytanie(
                     @"
                        SELECT Id_Tw AS TwId, 1 AS Produkt FROM _produkcjaGT_Norma
                        UNION
                        SELECT IdTw_Sub AS TwId, 1 AS Produkt FROM _produkcjaGT_PozycjaZlecenia
                        UNION
                        SELECT Towar_Id AS TwId, 0 AS Produkt FROM _produkcjaGT_SkladnikNormy")) {
                    if (tab == null) {
                        id_tw = null;
                        return false;
                    }
                    List<int> li = new List<int>();
                    // Every Id is collected whatever its flag. The flag only selects which Ids are
                    // looked up in the ERP below.
                    foreach (DataRow row in tab.Rows) li.Add(row["TwId"].NaInt());
                    // Only products, that is norm goods and order-position goods, are looked up
                    // for their kit components.
                    int[] produkty = tab.Rows.Cast<DataRow>().Where(r => r["Produkt"].NaInt() == 1).Select(r => r["TwId"].NaInt()).Distinct().ToArray();
                    if (produkty.Length > 0) {
                        ITowarERP[] towary;
                        string err;
                        if (!BazaMagazyn.Towary.PobierzTowary(out towary, out err, produkty)) {
                            id_tw = null;
                            return false;
                        }
                        // Goods whose Skladniki is null add nothing.
                        li.AddRange(towary.Where(t => t.Skladniki != null).SelectMany(t => t.Skladniki).Select(s => s.SkladnikKompletu_Id));
                    }
                    // Duplicates from the rows and from the kit components are removed only here.
                    id_tw = li.Distinct().ToArray();
                    return true;
                }
            }
            catch {
                id_tw = null;
                return false;
            }
        }

        /// <summary>
        /// Counts, per goods item, its order positions plus its pallets with Rodzaj 2. With
        /// wiecejNizRaz false it returns goods counted at least once, otherwise only those counted
        /// more than once. Example: one position and one pallet sum to 2, so the item is in both
        /// lists, while a single position puts it only in the first.
        /// </summary>
        public Boolean IdTowarowJuzProdukowanych(out int[] id_tw, Boolean wiecejNizRaz) {
            try {
                if (!wiecejNizRaz) using (DataTable tab = Baza.Zapytanie(
                     @"
                        SELECT TwId AS IdTw_Sub, SUM(ILE) AS ILE FROM
                        (
                        SELECT IdTw_Sub AS TwId, COUNT(IdTw_Sub) AS ILE FROM _produkcjaGT_PozycjaZlecenia GROUP BY IdTw_Sub
                        UNION ALL
                        SELECT Id_tw AS TwId,COUNT(Id_tw) AS ILE FROM _produkcjaGT_Paleta WHERE Rodzaj = 2 GROUP BY Id_tw
                        ) T GROUP BY TwId
                        HAVING SUM(ILE) >= 1")) {
                    if (tab != null) {
                        List<int> li = new List<int>();
                        foreach (DataRow row in tab.Rows) {
                            li.Add(row["IdTw_Sub"].NaInt());
                        }
                        id_tw = li.ToArray();

                        return true;
                    }
                    else {
                        id_tw = null;
                        return false;
                    }

                }
                else using (DataTable tab = Baza.Zapytanie(
                    @"
                        SELECT TwId AS IdTw_Sub, SUM(ILE) AS ILE FROM
                        (
                        SELECT IdTw_Sub AS TwId, COUNT(IdTw_Sub) AS ILE FROM _produkcjaGT_PozycjaZlecenia GROUP BY IdTw_Sub
                        UNION ALL
                        SELECT Id_tw AS TwId,COUNT(Id_tw) AS ILE FROM _produkcjaGT_Paleta WHERE Rodzaj = 2 GROUP BY Id_tw
                        ) T GROUP BY TwId
                        HAVING SUM(ILE) > 1")) {

                    if (tab != null) {
                        List<int> li = new List<int>();
                        foreach (DataRow row in tab.Rows) {
                            li.Add(row["IdTw_Sub"].NaInt());
                        }
                        id_tw = li.ToArray();

                        return true;
                    }
                    else {
                        id_tw = null;
                        return false;
                    }
                        


                }
            }
            catch {
                id_tw = null;
                return false;
            }
        }

        /// <summary>
        /// Returns goods with a nonzero WMS status in production, order-position labels, stickers
        /// or pallets. Each such record must either have a positive remaining quantity or a status
        /// date later than today minus one year. Every goods item in
        /// _produkcjaGT_LokalizacjaWMSElement is added without conditions. UNION removes
        /// duplicates.
        /// </summary>
        public Boolean IdTowarowWMS(out int[] id_tw) {

            try {
                using (DataTable tab = Baza.Zapytanie(
                    @"
                        SELECT wp.Id_tw AS WMS_TowarId
                        FROM _produkcjaGT_Produkcja wp
                        WHERE ISNULL(wp.WMS_Status, 0) <> 0 AND (ISNULL(WMS_IloscPozostala, 0) > 0 OR WMS_DataStatusu > @data)
                        UNION
                        SELECT epz.Towar_Id AS WMS_TowarId
                        FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                        WHERE ISNULL(epz.WMS_Status, 0) <> 0 AND (ISNULL(WMS_IloscPozostala, 0) > 0 OR WMS_DataStatusu > @data)
                        UNION
                        SELECT nak.Id_tw AS WMS_TowarId
                        FROM _produkcjaGT_Naklejka nak
                        WHERE ISNULL(nak.WMS_Status, 0) <> 0 AND (ISNULL(WMS_IloscPozostala, 0) > 0 OR WMS_DataStatusu > @data)
                        UNION
                        SELECT pal.Id_tw AS WMS_TowarId
                        FROM _produkcjaGT_Paleta pal
                        WHERE ISNULL(pal.WMS_Status, 0) <> 0 AND (ISNULL(WMS_IloscPozostala, 0) > 0 OR WMS_DataStatusu > @data)

                        UNION
                        SELECT Towar_Id AS WMS_TowarId
                        FROM _produkcjaGT_LokalizacjaWMSElement", new SqlParameter("@data",DateTime.Today.AddYears(-1)))) {
                    if (tab != null) {
                        List<int> li = new List<int>();
                        foreach (DataRow row in tab.Rows) {
                            li.Add(row["WMS_TowarId"].NaInt());
                        }
                        id_tw = li.ToArray();

                        return true;
                    }
                    else {
                        id_tw = null;
                        return false;
                    }
                } 
            }
            catch {
                id_tw = null;
                return false;
            }
        }

        /// <summary>
        /// Like IdTowarowWMS but stricter: status must be exactly 1 and the remaining quantity
        /// above 0, with no date alternative. Goods from _produkcjaGT_LokalizacjaWMSElement are
        /// still added with no status, stock or warehouse filter.
        /// </summary>
        public Boolean IdTowarowWMStylkoZeStanem(out int[] id_tw, int[] mag_ids) {

            try {
                // A null or empty mag_ids leaves the always-true condition, so all warehouses
                // count.
                string magazyny = " (1=1) ";
                if (mag_ids!=null && mag_ids.Length>0) {
                    // Example: mag_ids {3, 7} gives " (WMS_Magazyn_Id IN (3,7)) ", and this text
                    // is inserted into each of the four filtered selects.
                    magazyny = " (WMS_Magazyn_Id IN (" + String.Join(",", mag_ids.Select(x => x.ToString()).ToArray()) + ")) ";
                }
                using (DataTable tab = Baza.Zapytanie(
                    @"
                        SELECT wp.Id_tw AS WMS_TowarId
                        FROM _produkcjaGT_Produkcja wp
                        WHERE ISNULL(wp.WMS_Status, 0) IN (1) AND ISNULL(WMS_IloscPozostala, 0) > 0 AND " + magazyny + @" 
                        UNION
                        SELECT epz.Towar_Id AS WMS_TowarId
                        FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                        WHERE ISNULL(epz.WMS_Status, 0) IN (1) AND ISNULL(WMS_IloscPozostala, 0) > 0 AND " + magazyny + @" 
                        UNION
                        SELECT nak.Id_tw AS WMS_TowarId
                        FROM _produkcjaGT_Naklejka nak
                        WHERE ISNULL(nak.WMS_Status, 0) IN (1) AND ISNULL(WMS_IloscPozostala, 0) > 0 AND " + magazyny + @" 
                        UNION
                        SELECT pal.Id_tw AS WMS_TowarId
                        FROM _produkcjaGT_Paleta pal
                        WHERE ISNULL(pal.WMS_Status, 0) IN (1) AND ISNULL(WMS_IloscPozostala, 0) > 0 AND " + magazyny + @" 

                        UNION
                        SELECT Towar_Id AS WMS_TowarId
                        FROM _produkcjaGT_LokalizacjaWMSElement", new SqlParameter("@data", DateTime.Today.AddYears(-1)))) {
                    if (tab != null) {
                        List<int> li = new List<int>();
                        foreach (DataRow row in tab.Rows) {
                            li.Add(row["WMS_TowarId"].NaInt());
                        }
                        id_tw = li.ToArray();

                        return true;
                    }
                    else {
                        id_tw = null;
                        return false;
                    }
                } 
            }
            catch {
                id_tw = null;
                return false;
            }
        }

        /// <summary>
        /// Copies the name and symbol of each norm's goods item from the ERP into the norm when
        /// either differs. Goods that the ERP can't return are skipped. The first failed save stops
        /// the run with false, and norms saved before it stay changed.
        /// </summary>
        public bool OdsiwezNormy() {
            try {
                Encje.NormaProdukcji[] norki;
                if (Encje.NormaProdukcji.Wczytaj_Wszystkie(out norki, this, BazaMagazyn, BazaKadry)) {

                    foreach (var norka in norki) {
                        ITowarERP twSuk;
                        string tw_Err;
                        if (BazaMagazyn.Towary.PobierzTowar(out twSuk, out tw_Err, norka.Id_Tw)) {

                            // Only the norm's values are trimmed before comparing. The ERP values
                            // are compared and stored as they come.
                            if (norka.Nazwa.Trim() != twSuk.Nazwa || norka.Symbol.Trim() != twSuk.Symbol) {
                                norka.Nazwa = twSuk.Nazwa;
                                norka.Symbol = twSuk.Symbol;

                                if (!norka.Zapisz(this, false)) {
                                    return false;
                                }
                            }

                        }
                        else continue;
                    }
                    return true;
                }
                else return false;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// With nor_id 0 this deletes every request for goods item id_tw. Otherwise it deletes the
        /// requests tied to norm nor_id, and id_tw is not used. It stops with false at the first
        /// failed deletion.
        /// </summary>
        public Boolean UsunProsbeONorme(int id_tw, int nor_id) {

            try {
                ProsbaONorme[] prosby;
                if (nor_id == 0) {
                    if (ProsbaONorme.Wczytaj_WgIdTw(out prosby, this, BazaMagazyn, BazaKadry, id_tw)) {
                        foreach (ProsbaONorme p in prosby) {
                            if (!ProsbaONorme.Usun(this, p.Id)) return false;
                        }
                        return true;
                    }
                    else return false;
                }
                else {
                    if (ProsbaONorme.Wczytaj_WgIdNor(out prosby, this, BazaMagazyn, BazaKadry, nor_id)) {
                        foreach (ProsbaONorme p in prosby) {
                            if (!ProsbaONorme.Usun(this, p.Id)) return false;
                        }
                        return true;
                    }
                    else return false;
                }
                
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Builds one unsaved local user per ERP user. Each has Id 0 and IdSub holding the ERP Id,
        /// and starts inactive, without rights and with an empty RFID.
        /// </summary>
        public Boolean PobierzUzytkownikow(out Uzytkownik[] użytkownicy) {

            try {
                String error;
                IUzytkownikERP[] uzytkownicy;
                if (BazaMagazyn.Uzytkownicy.PobierzUzytkownikow(out uzytkownicy, out error)) {

                    List<Uzytkownik> temp = new List<Uzytkownik>();
                    foreach (var u in uzytkownicy) {
                        temp.Add(new Uzytkownik(this, BazaMagazyn, BazaKadry) {
                            Id = 0,
                            IdSub = u.Id,
                            Aktywny = false,
                            Rola = Rola.BezUprawnien,
                            RFID = ""
                        });
                    }

                    użytkownicy = temp.ToArray();

                    return true;
                }

                użytkownicy = null;

                return false;
            }
            catch {
                użytkownicy = null;
                return false;
            }
        }

        /// <summary>
        /// Builds an unsaved local employee with Id 0, filled with the first name, surname and
        /// PESEL of the ERP employee pr_Id.
        /// </summary>
        public Boolean DociagnijPracownik(int pr_Id, out Pracownik pTemp) {

            try {
                String error;
                IPracownikERP pracownik;
                if (BazaKadry.Pracownicy.PobierzPracownika(out pracownik, out error, pr_Id)) {

                    pTemp = new Pracownik(this, BazaMagazyn, BazaKadry) {
                        Id = 0,
                        Imie = pracownik.Imie,
                        Nazwisko = pracownik.Nazwisko,
                        PESEL = pracownik.PESEL
                    };

                    return true;
                }

                pTemp = null;

                return false;
            }
            catch {
                pTemp = null;
                return false;
            }
        }
    }
}
