/*
 * Turns one ERP document object into an XmlDocument holding a customer order, using LINQ to XML to
 * build the tree. The two public methods build nearly the same tree and differ in how the party
 * blocks are filled. ZKDoXML builds one Dokument element and appends to it, in order, the header,
 * any supplier, buyer or payer blocks whose source data exists, the items, the payments and the
 * totals, then wraps it in a Dokumenty root. ZKDoXMLfast nests the same sequence in a single
 * expression. Neither method keeps state between calls: each builds a fresh XDocument, converts it
 * at the end, and reports a failed conversion through a false result and a null out value.
 */
using System;
using System.Linq;
using tordeTo.Encje;
using adKontrolkiADVv2.HtmlNX.Encje;
using System.Xml;
using System.Xml.Linq;

namespace adKontrolkiADVv2.HtmlNX
{
    /// <summary>
    /// Builds the customer-order XML layout from an ERP document. ZKDoXML fills the supplier, buyer
    /// and payer blocks from the document. ZKDoXMLfast writes those blocks with empty values only.
    /// Both produce the same element order, because the layout is fixed.
    /// </summary>
    public class ZKKonwerter
    {
        /// <summary>
        /// Returns false and sets xml to null only when the final conversion to XmlDocument throws.
        /// Exceptions raised while the tree is being built, for example a null dokument, are not
        /// caught and reach the caller.
        /// </summary>
        public bool ZKDoXML(IMojDokumentERP dokument, out XmlDocument xml)
        {
            // xDoc stays empty until the end, when it receives exactly one root, Dokumenty. An
            // XDocument accepts only one root element, so adding another top-level element to it
            // would throw InvalidOperationException. In the header, values equal to "" are swapped
            // for null because an XElement with null content is written as a self-closing empty
            // element, while "" would give an open and close tag pair. Kategoria?.Nazwa gives an
            // empty Nazwa when no category is set. Numbers and dates are formatted by LINQ to XML
            // itself, so a decimal value such as 4.25 keeps its dot under any thread culture.
            XDocument xDoc = new XDocument();
            // The Dokument element is built on its own so that sections can be appended one by one
            // below. Each Add appends at the end, so the order of the Add calls is the order of
            // the elements in the output. Header, parties, items, payments and summary must stay
            // in that sequence.
            XElement docXML = new XElement("Dokument",
                new XAttribute("Ident", dokument.Id.ToString()),
                new XElement("Rodzaj",
                    new XElement("ZamowienieOdKlienta"),
                    new XElement("DokumentyVAT")
                    ),
                    new XElement("Naglowek",
                        new XElement("Typ", Convert.ToInt32(dokument.TypDokumentuGT)),
                        new XElement("Tytul", "Zamówienie od klienta"),
                        new XElement("Podtytul", dokument.Podtytul == "" ? null : dokument.Podtytul),
                        new XElement("Kategoria",
                            new XElement("Nazwa", dokument.Kategoria?.Nazwa)),
                        new XElement("Nr", dokument.Nr),
                        new XElement("NrPelny", dokument.NrPelny),
                        new XElement("Powiazania",
                            new XElement("NrOryginalu", dokument.NrPelnyOryg == "" ? null : dokument.NrPelnyOryg),
                            new XElement("Do", dokument.DoDokNrPelny == "" ? null : dokument.DoDokNrPelny)),
                        new XElement("MiejsceWystawienia", dokument.MscWyst),
                        new XElement("DataWystawienia", dokument.DataWyst),
                        new XElement("DataSprzedazy", dokument.DataMag),
                        new XElement("DataOtrzymania", dokument.DataOtrzm),
                        new XElement("JestDataDokonaniaZwrotu"),
                        new XElement("DataZakonczenia", dokument.DataZakonczenia),
                        new XElement("TransakcjaVAT", new XAttribute("Typ", "")),
                        new XElement("Waluta",
                            new XElement("Symbol", dokument.Waluta),
                            new XElement("Kurs", dokument.WalutaKurs)),
                        new XElement("Wystawil",
                            new XElement("Nazwisko", dokument.Wystawil == "" ? null : dokument.Wystawil)),
                        new XElement("Odebral",
                            new XElement("Nazwisko", dokument.Odebral == "" ? null : dokument.Odebral))
                    ));

            #region Nagłowek: Dostawca
            // The supplier block is written only when the supplier address exists. Without an
            // address, Dostawca is left out entirely rather than written empty.
            if (dokument.DostawcaAdresH != null)
            {
                // Every field is read straight from DostawcaAdresH without null checks, which
                // relies on the enclosing test. The Ident attributes take Wojwodztwo_Id and
                // Panstwo_Id as given. The names go through ?. because the related Wojewodztwo or
                // Panstwo object may be absent. For example, with Wojwodztwo_Id 7 and no
                // Wojewodztwo loaded, the output is a Wojewodztwo element with Ident="7" and an
                // empty Nazwa. Miasto is filled from Miejscowosc. Unlike Nabywca and Platnik,
                // Dostawca carries no Ident attribute of its own, so no supplier key appears in
                // the output.
                docXML.Add(new XElement("Dostawca",
                    new XElement("Symbol", dokument.DostawcaAdresH.Symbol),
                    new XElement("NIP", dokument.DostawcaAdresH.NIP),
                    new XElement("Adres",
                        new XElement("Nazwa", dokument.DostawcaAdresH.Nazwa),
                        new XElement("Ulica", dokument.DostawcaAdresH.Ulica),
                        new XElement("NrDomu", dokument.DostawcaAdresH.NrDomu),
                        new XElement("NrLokalu", dokument.DostawcaAdresH.NrLokalu),
                        new XElement("Kod", dokument.DostawcaAdresH.Kod),
                        new XElement("Miasto", dokument.DostawcaAdresH.Miejscowosc),
                        new XElement("Wojewodztwo",
                            new XAttribute("Ident", dokument.DostawcaAdresH.Wojwodztwo_Id),
                            new XElement("Nazwa", dokument.DostawcaAdresH.Wojewodztwo?.Nazwa)
                        ),
                        new XElement("Panstwo",
                            new XAttribute("Ident", dokument.DostawcaAdresH.Panstwo_Id),
                            new XElement("Nazwa", dokument.DostawcaAdresH.Panstwo?.Nazwa)
                        )
                        )));
            }
            #endregion

            #region Nagłówek: Nabywca
            // The buyer block depends on Odbiorca, while its contents come from OdbiorcaAdresH. A
            // buyer with no address still yields Nabywca, with empty child elements.
            if (dokument.Odbiorca != null)
            {
                // Odbiorca and its address are separate properties, so every address field goes
                // through ?. on OdbiorcaAdresH. The region Ident values use (object)x ?? "". The
                // cast gives both sides of ?? one type, and the fallback matters because
                // XAttribute rejects a null value with ArgumentNullException. For example, an
                // Odbiorca with Id 12 and a null OdbiorcaAdresH gives Nabywca Ident="12" with
                // empty Symbol, NIP and address lines, and both Wojewodztwo and Panstwo get
                // Ident="".
                docXML.Add(new XElement("Nabywca",
                            new XAttribute("Ident", dokument.Odbiorca?.Id ?? 0),
                            new XElement("Symbol", dokument.OdbiorcaAdresH?.Symbol),
                            new XElement("NIP", dokument.OdbiorcaAdresH?.NIP),
                            new XElement("Adres",
                                new XElement("Nazwa", dokument.OdbiorcaAdresH?.Nazwa),
                                new XElement("Ulica", dokument.OdbiorcaAdresH?.Ulica),
                                new XElement("NrDomu", dokument.OdbiorcaAdresH?.NrDomu),
                                new XElement("NrLokalu", dokument.OdbiorcaAdresH?.NrLokalu),
                                new XElement("Kod", dokument.OdbiorcaAdresH?.Kod),
                                new XElement("Miasto", dokument.OdbiorcaAdresH?.Miejscowosc),
                                new XElement("Wojewodztwo",
                                    new XAttribute("Ident", (object)dokument.OdbiorcaAdresH?.Wojwodztwo_Id ?? ""),
                                    new XElement("Nazwa", dokument.OdbiorcaAdresH?.Wojewodztwo?.Nazwa)
                        ),
                                new XElement("Panstwo",
                                    new XAttribute("Ident", (object)dokument.OdbiorcaAdresH?.Panstwo_Id ?? ""),
                                    new XElement("Nazwa", dokument.OdbiorcaAdresH?.Panstwo?.Nazwa)
                        )
                                )));
            }
            #endregion

            #region Nagłówek: Płatnik
            // The payer block is added only when Platnik is set. Like the buyer, its fields come
            // from the separate PlatnikAdresH.
            if (dokument.Platnik != null)
            {
                // Platnik?.Id has no ?? fallback, unlike the region attributes below it. It works
                // only because the enclosing if already excludes a null Platnik. If this block
                // were moved outside that test, a missing payer would pass null to XAttribute and
                // throw ArgumentNullException while the tree is built, and the try at the end
                // would not catch it. The address fields follow the buyer pattern. A payer set
                // without PlatnikAdresH still yields a full Platnik skeleton, with empty text
                // elements and empty region Ident attributes.
                docXML.Add(new XElement("Platnik",
                            new XAttribute("Ident", dokument.Platnik?.Id),
                            new XElement("Symbol", dokument.PlatnikAdresH?.Symbol),
                            new XElement("NIP", dokument.PlatnikAdresH?.NIP),
                            new XElement("Adres",
                                new XElement("Nazwa", dokument.PlatnikAdresH?.Nazwa),
                                new XElement("Ulica", dokument.PlatnikAdresH?.Ulica),
                                new XElement("NrDomu", dokument.PlatnikAdresH?.NrDomu),
                                new XElement("NrLokalu", dokument.PlatnikAdresH?.NrLokalu),
                                new XElement("Kod", dokument.PlatnikAdresH?.Kod),
                                new XElement("Miasto", dokument.PlatnikAdresH?.Miejscowosc),
                                new XElement("Wojewodztwo",
                                    new XAttribute("Ident", (object)dokument.PlatnikAdresH?.Wojwodztwo_Id ?? ""),
                                    new XElement("Nazwa", dokument.PlatnikAdresH?.Wojewodztwo?.Nazwa)
                        ),
                                new XElement("Panstwo",
                                    new XAttribute("Ident", (object)dokument.PlatnikAdresH?.Panstwo_Id ?? ""),
                                    new XElement("Nazwa", dokument.PlatnikAdresH?.Panstwo?.Nazwa)
                        )
                                )));
            }
            #endregion

            #region Pozycje dokumentu
            // Each item becomes one Pozycja in the source order of PozycjeDokumentu. The XElement
            // constructor enumerates the Select at once, so later changes to the collection do not
            // reach the tree. An empty collection gives an empty Pozycje element.
            docXML.Add(new XElement("Pozycje",

                dokument.PozycjeDokumentu.Select(
                    (pozycja, index) => new XElement("Pozycja",
                            new XAttribute("Ident", pozycja.Id),
                            new XElement("Lp", index+=1),
                            new XElement("Rabat", pozycja.Rabat),
                            new XElement("Jm", pozycja.Jm),
                            new XElement("Ilosc", pozycja.Ilosc),
                new XElement("Towar",
                    new XAttribute("Ident", pozycja.Towar_Id),
                    new XElement("Symbol", pozycja.Towar?.Symbol ?? pozycja.Opis),
                    new XElement("Nazwa", pozycja.Towar?.Nazwa ?? pozycja.Opis),
                    new XElement("PKWiU", string.IsNullOrEmpty(pozycja.Towar?.PKWiU) ? null : pozycja.Towar.PKWiU),
                    new XElement("SWW", string.IsNullOrEmpty(pozycja.Towar?.SWW) ? null : pozycja.Towar.SWW)
                        ),
                            new XElement("Cena",
                                new XElement("Netto", pozycja.CenaNetto),
                                new XElement("Brutto", pozycja.CenaBrutto)),
                            new XElement("Wartosc",
                                new XElement("Netto", pozycja.WartoscNetto),
                                new XElement("Brutto", pozycja.WartoscBrutto),
                                new XElement("VAT", pozycja.WartoscVat),
                                new XElement("Koszt", 0)),
                                pozycja.Vat != null ?
                                new XElement("StawkaVAT",
                                    new XAttribute("Ident", pozycja.Vat.Id),
                                    new XAttribute("Systemowa", pozycja.Vat.CzySystemowa),
                                    new XAttribute("Widoczna", pozycja.Vat.CzyWidoczna),
                                    new XAttribute("Pozycja", pozycja.Vat.Pozycja),
                                    new XElement("Nazwa", pozycja.Vat.Nazwa),
                                    new XElement("Symbol", pozycja.Vat.Symbol),
                                    new XElement("Stawka", pozycja.Vat.Stawka)
                                        ) : null
                        )
                    )
                ));
            #endregion

            #region PodsumowanieVAT, ZestawieniePrzedplat, Platnosci, FunduszePromocji
            // PodsumowanieVAT, ZestawieniePrzedplat and FunduszePromocji are always written empty.
            // In Platnosci, only the cash Kwota and the transfer Kwota come from the document;
            // every other payment field is a constant 0.
            docXML.Add(
                new XElement("PodsumowanieVAT"),
                new XElement("ZestawieniePrzedplat"),
                new XElement("Platnosci",
                    new XElement("PlatnoscGotowkowa",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", dokument.PlatnosciDokumentu.Where(platnosc => platnosc.FormaPlatnosci_Id == 1).Sum(plat => plat.KwotaPlatnosci)),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0),
                        new XElement("PrzedplataWaluta", 0),
                        new XElement("Przedplata", 0)
                        ),
                    new XElement("PlatnoscKarta",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", 0),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0),
                        new XElement("PlatnoscKartaPrzySprzedazy",
                            new XAttribute("Ident", 0),
                            new XElement("Nazwa"),
                            new XElement("Termin"),
                            new XElement("CentrumAutoryzacjiKart",
                                new XAttribute("Ident", 0),
                                new XElement("Symbol"),
                                new XElement("Nazwa"),
                                new XElement("NIP")
                                )
                            )
                        ),
                    new XElement("PlatnoscKredytem",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", 0),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0)
                        ),
                    new XElement("KredytKupiecki",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", 0),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0),
                        new XElement("TerminPlatnosci",
                            new XElement("LiczbaDni", 0),
                            new XElement("Data", 0)
                            ),
                        new XElement("TerminRealizacji",
                            new XElement("LiczbaDni", 0),
                            new XElement("Data", 0)
                            )
                        ),
                    new XElement("PlatnoscPrzelewem",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", dokument.PlatnosciDokumentu.Where(platnosc => platnosc.FormaPlatnosci_Id == 2).Sum(plat => plat.KwotaPlatnosci)),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0),
                        new XElement("PrzedplataWaluta", 0),
                        new XElement("Przedplata", 0)
                        )
                    ),
                new XElement("FunduszePromocji")
                );
            #endregion

            #region Podsumowanie
            // The totals are taken as stored on the document, not summed from the items. The
            // values written here can therefore differ from the sum of Pozycje.
            docXML.Add(
                new XElement("Podsumowanie",
                    new XElement("Uwagi", dokument.Uwagi),
                    new XElement("Wartosc",
                        new XElement("Netto", dokument.WartNetto),
                        new XElement("Brutto", dokument.WartBrutto),
                        new XElement("VAT", dokument.WartVat),
                        new XElement("DoZaplaty", dokument.DoZaplaty),
                        new XElement("OpakowanWydanych", 0),
                        new XElement("OpakowanZwroconych", 0),
                        new XElement("Koszt", 0)
                        )));
            #endregion

            // The root element Dokumenty holds the version element first and then the single
            // Dokument. The Dokument element was built completely before this point.
            xDoc.Add(new XElement("Dokumenty",
                new XElement("wersja", "1.0"), docXML));

            // By this point every property read, the item projection and both payment sums have
            // already run. A null PozycjeDokumentu or PlatnosciDokumentu would have thrown
            // ArgumentNullException from Select or Where before the try. For the sums, payments of
            // 100 and 50 with FormaPlatnosci_Id 1 and 30 with FormaPlatnosci_Id 2 give a cash
            // Kwota of 150 and a transfer Kwota of 30. Entries with any other Id are counted
            // nowhere, and an empty list gives 0 in both.
            try
            {
                // ToXmlDocument is the only step inside the try block. Any failure during
                // conversion is reported through the return value instead of an exception.
                xml = xDoc.ToXmlDocument();
                // Success is reported only after the assignment, so a caller that sees true gets
                // whatever the conversion returned in xml. xDoc is a local, and the method keeps
                // no reference to either tree, so repeated calls with the same dokument build
                // independent documents. A true result does not say whether the party blocks were
                // written. A caller that needs Dostawca, Nabywca or Platnik has to look for them
                // in xml, because this method leaves each one out when its source is null.
                return true;
            }
            catch (Exception)
            {
                // An out parameter must be assigned on every path before the method returns, so
                // the failure path sets xml to null explicitly. The caught exception is neither
                // logged nor rethrown: its type and message are dropped, and only the false result
                // reaches the caller. Callers must therefore test the return value before touching
                // xml, because dereferencing it after false throws NullReferenceException.
                xml = null;
                // false is the only failure signal. The XDocument built above is discarded with
                // the method's locals. The method's own code only reads dokument's properties and
                // assigns nothing back to it, so dokument is unchanged on both paths.
                return false;
            }
        }

        /// <summary>
        /// This variant builds the same layout in one expression. The category name and all three
        /// party blocks are written with empty strings, and the Ident attributes have empty values.
        /// This avoids reading Kategoria and the party address data, while keeping every element
        /// present. Unlike ZKDoXML, the party blocks are never left out.
        /// </summary>
        public bool ZKDoXMLfast(IMojDokumentERP dokument, out XmlDocument xml)
        {
            // Arguments are evaluated left to right, so dokument.Id is read first, and a null
            // dokument throws NullReferenceException before anything is built. Kategoria gets an
            // empty Nazwa whatever dokument.Kategoria holds. The party elements here receive ""
            // rather than null, so each is written with an open and close tag pair, whereas the
            // null-valued elements in ZKDoXML are self-closing; a textual comparison of the two
            // outputs will show that difference. In the item projection, Select passes a
            // zero-based index, and index += 1 changes only that call's copy. The third item
            // therefore gets Lp 3, and numbering restarts with each call.
            XDocument xDoc = new XDocument();
            // The whole tree, from the Dokumenty root to the summary, is nested in this single Add
            // call. Element order follows the argument order.
            xDoc.Add(new XElement("Dokumenty",
                new XElement("wersja", "1.0"), new XElement("Dokument",
                new XAttribute("Ident", dokument.Id.ToString()),
                new XElement("Rodzaj",
                    new XElement("ZamowienieOdKlienta"),
                    new XElement("DokumentyVAT")
                    ),
                    new XElement("Naglowek",
                        new XElement("Typ", Convert.ToInt32(dokument.TypDokumentuGT)),
                        new XElement("Tytul", "Zamówienie od klienta"),
                        new XElement("Podtytul", dokument.Podtytul == "" ? null : dokument.Podtytul),
                        new XElement("Kategoria",
                            new XElement("Nazwa", "")),
                        new XElement("Nr", dokument.Nr),
                        new XElement("NrPelny", dokument.NrPelny),
                        new XElement("Powiazania",
                            new XElement("NrOryginalu", dokument.NrPelnyOryg == "" ? null : dokument.NrPelnyOryg),
                            new XElement("Do", dokument.DoDokNrPelny == "" ? null : dokument.DoDokNrPelny)),
                        new XElement("MiejsceWystawienia", dokument.MscWyst),
                        new XElement("DataWystawienia", dokument.DataWyst),
                        new XElement("DataSprzedazy", dokument.DataMag),
                        new XElement("DataOtrzymania", dokument.DataOtrzm),
                        new XElement("JestDataDokonaniaZwrotu"),
                        new XElement("DataZakonczenia", dokument.DataZakonczenia),
                        new XElement("TransakcjaVAT", new XAttribute("Typ", "")),
                        new XElement("Waluta",
                            new XElement("Symbol", dokument.Waluta),
                            new XElement("Kurs", dokument.WalutaKurs)),
                        new XElement("Wystawil",
                            new XElement("Nazwisko", dokument.Wystawil == "" ? null : dokument.Wystawil)),
                        new XElement("Odebral",
                            new XElement("Nazwisko", dokument.Odebral == "" ? null : dokument.Odebral))),

                new XElement("Dostawca",
                    new XElement("Symbol", ""),
                    new XElement("NIP", ""),
                    new XElement("Adres",
                        new XElement("Nazwa", ""),
                        new XElement("Ulica", ""),
                        new XElement("NrDomu", ""),
                        new XElement("NrLokalu", ""),
                        new XElement("Kod", ""),
                        new XElement("Miasto", ""),
                        new XElement("Wojewodztwo",
                            new XAttribute("Ident", ""),
                            new XElement("Nazwa", "")
                        ),
                        new XElement("Panstwo",
                            new XAttribute("Ident", ""),
                            new XElement("Nazwa", "")
                        ))),

                new XElement("Nabywca",
                            new XAttribute("Ident", ""),
                            new XElement("Symbol", ""),
                            new XElement("NIP", ""),
                            new XElement("Adres",
                                new XElement("Nazwa", ""),
                                new XElement("Ulica", ""),
                                new XElement("NrDomu",""),
                                new XElement("NrLokalu", ""),
                                new XElement("Kod", ""),
                                new XElement("Miasto", ""),
                                new XElement("Wojewodztwo",
                                    new XAttribute("Ident", ""),
                                    new XElement("Nazwa", "")
                        ),
                                new XElement("Panstwo",
                                    new XAttribute("Ident", ""),
                                    new XElement("Nazwa", "")
                        ))),

                new XElement("Platnik",
                            new XAttribute("Ident", ""),
                            new XElement("Symbol", ""),
                            new XElement("NIP", ""),
                            new XElement("Adres",
                                new XElement("Nazwa",""),
                                new XElement("Ulica",""),
                                new XElement("NrDomu",""),
                                new XElement("NrLokalu",""),
                                new XElement("Kod", ""),
                                new XElement("Miasto", ""),
                                new XElement("Wojewodztwo",
                                    new XAttribute("Ident", ""),
                                    new XElement("Nazwa", "")
                        ),
                                new XElement("Panstwo",
                                    new XAttribute("Ident", ""),
                                    new XElement("Nazwa", "")
                        ))),
                #region Pozycje dokumentu

                new XElement("Pozycje",

                dokument.PozycjeDokumentu.Select(
                    (pozycja, index) => new XElement("Pozycja",
                            new XAttribute("Ident", pozycja.Id),
                            new XElement("Lp", index += 1),
                new XElement("Rabat", pozycja.Rabat),
                new XElement("Jm", pozycja.Jm),
                new XElement("Ilosc", pozycja.Ilosc),
                new XElement("Towar",
                    new XAttribute("Ident", pozycja.Towar_Id),
                    new XElement("Symbol", pozycja.Towar?.Symbol ?? pozycja.Opis),
                    new XElement("Nazwa", pozycja.Towar?.Nazwa ?? pozycja.Opis),
                    new XElement("PKWiU", string.IsNullOrEmpty(pozycja.Towar?.PKWiU) ? null : pozycja.Towar.PKWiU),
                    new XElement("SWW", string.IsNullOrEmpty(pozycja.Towar?.SWW) ? null : pozycja.Towar.SWW)
                        ),
                            new XElement("Cena",
                                new XElement("Netto", pozycja.CenaNetto),
                                new XElement("Brutto", pozycja.CenaBrutto)),
                            new XElement("Wartosc",
                                new XElement("Netto", pozycja.WartoscNetto),
                                new XElement("Brutto", pozycja.WartoscBrutto),
                                new XElement("VAT", pozycja.WartoscVat),
                                new XElement("Koszt", 0)),
                                pozycja.Vat != null ?
                                new XElement("StawkaVAT",
                                    new XAttribute("Ident", pozycja.Vat.Id),
                                    new XAttribute("Systemowa", pozycja.Vat.CzySystemowa),
                                    new XAttribute("Widoczna", pozycja.Vat.CzyWidoczna),
                                    new XAttribute("Pozycja", pozycja.Vat.Pozycja),
                                    new XElement("Nazwa", pozycja.Vat.Nazwa),
                                    new XElement("Symbol", pozycja.Vat.Symbol),
                                    new XElement("Stawka", pozycja.Vat.Stawka)
                                    ) : null
                            )
                    )
                ),

                new XElement("PodsumowanieVAT"),
                new XElement("ZestawieniePrzedplat"),
                new XElement("Platnosci",
                    new XElement("PlatnoscGotowkowa",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", dokument.PlatnosciDokumentu.Where(platnosc => platnosc.FormaPlatnosci_Id == 1).Sum(plat => plat.KwotaPlatnosci)),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0),
                        new XElement("PrzedplataWaluta", 0),
                        new XElement("Przedplata", 0)
                        ),
                    new XElement("PlatnoscKarta",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", 0),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0),
                        new XElement("PlatnoscKartaPrzySprzedazy",
                            new XAttribute("Ident", 0),
                            new XElement("Nazwa"),
                            new XElement("Termin"),
                            new XElement("CentrumAutoryzacjiKart",
                                new XAttribute("Ident", 0),
                                new XElement("Symbol"),
                                new XElement("Nazwa"),
                                new XElement("NIP")
                                )
                            )
                        ),
                    new XElement("PlatnoscKredytem",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", 0),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0)
                        ),
                    new XElement("KredytKupiecki",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", 0),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0),
                        new XElement("TerminPlatnosci",
                            new XElement("LiczbaDni", 0),
                            new XElement("Data", 0)
                            ),
                        new XElement("TerminRealizacji",
                            new XElement("LiczbaDni", 0),
                            new XElement("Data", 0)
                            )
                        ),
                    new XElement("PlatnoscPrzelewem",
                        new XElement("KwotaWalut", 0),
                        new XElement("Kwota", dokument.PlatnosciDokumentu.Where(platnosc => platnosc.FormaPlatnosci_Id == 2).Sum(plat => plat.KwotaPlatnosci)),
                        new XElement("DokWaluta", 0),
                        new XElement("DokWalKurs", 0),
                        new XElement("DokWalLiczbaJedn", 0),
                        new XElement("PrzedplataWaluta", 0),
                        new XElement("Przedplata", 0)
                        )),
                new XElement("FunduszePromocji"),
                new XElement("Podsumowanie",
                    new XElement("Uwagi", dokument.Uwagi),
                    new XElement("Wartosc",
                        new XElement("Netto", dokument.WartNetto),
                        new XElement("Brutto", dokument.WartBrutto),
                        new XElement("VAT", dokument.WartVat),
                        new XElement("DoZaplaty", dokument.DoZaplaty),
                        new XElement("OpakowanWydanych", 0),
                        new XElement("OpakowanZwroconych", 0),
                        new XElement("Koszt", 0)
                        )))));

            #endregion

            // Only the conversion is guarded here as well. As in ZKDoXML, an item without Towar
            // takes its Symbol and Nazwa from Opis, and a missing or empty PKWiU or SWW gives an
            // empty element.
            try
            {
                // As in ZKDoXML, a null Vat makes the ternary yield null, which XElement skips as
                // content. That item's Pozycja then has no StawkaVAT element at all, rather than
                // an empty one. When Towar and Opis are both null, Symbol and Nazwa end up as
                // self-closing empty elements. The item-level Koszt and the totals-level
                // OpakowanWydanych, OpakowanZwroconych and Koszt are fixed at 0 in both methods,
                // so no value from dokument reaches them.
                xml = xDoc.ToXmlDocument();
                // true has the same meaning as in ZKDoXML: xml holds the converted tree. A caller
                // can swap one method for the other, since both have the same signature. Their
                // output differs in the party blocks and the category name, though, so a consumer
                // reading Dostawca, Nabywca, Platnik or Kategoria data gets only empty strings
                // from this variant, while items, payments and totals match.
                return true;
            }
            catch (Exception)
            {
                // The out parameter is cleared for the same reason as in ZKDoXML: the compiler
                // demands an assignment on this path, and null marks that no document exists. The
                // caught exception's details are discarded here too, so this variant gives no more
                // information about a failure than the other one.
                xml = null;
                // false can come only from the conversion step. A caller that wants to tell a bad
                // source document from a failed conversion receives the first as an exception
                // thrown while the tree is built, and the second as this value.
                return false;
            }
        }


    }
}
