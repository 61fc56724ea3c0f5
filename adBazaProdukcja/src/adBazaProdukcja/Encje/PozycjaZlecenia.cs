/*
 * Holds one position of a production order as a row of _produkcjaGT_PozycjaZlecenia. Along with
 * the row it carries its links, its lazily read assignments, labels and custom fields, and the
 * queries the order screens need. Rows become objects in EncjaZRow, which every reader goes
 * through. Zapisz writes the whole row and, when asked, the custom fields, while the ZapiszTylko
 * methods change only chosen columns. Linked objects are kept as ids and resolved and cached on
 * first read, from the production database, the ERP or the shared _Buffor. KompletNaPozycje builds
 * a new unsaved position from ERP data, and the static readers sum or pick positions of active
 * orders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Position of a production order in _produkcjaGT_PozycjaZlecenia: the product (IdTw_Sub) with its
    /// quantities (ordered, from stock, available, to produce), the norm or manual time per piece, the
    /// workstation and hall, its own deadline, cascade state and cancellation, and its assignments.
    /// </summary>
    public class PozycjaZlecenia
    {
        /// <summary>
        /// Database handles from the constructor. The lazy getters use them, and Zapisz and
        /// ZapiszTylko fall back on bazaProdukcji when no database is passed.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Cache fields for the linked objects, filled by a setter or on first read. While a field
        /// is null and its id is not 0, the getter loads it again.
        /// </summary>
        private Zlecenie zlecenie;
        private NormaProdukcji normaProdukcji;
        private Stanowisko stanowisko;
        private Hala hala;
        private PozycjaZlecenia nadPozycjaZlecenia;
        private FlagaWlasna flagaWlasna;
        private Uzytkownik anulujacyPozycje;
        private IPozycjaDokumentuERP doPozycjaDokumentu;
        private ITowarERP towarGT;

        public _Buffor Buffor { get; set; }

        public PozycjaZlecenia(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        public int Id { get; set; }
        /// <summary>
        /// The link ids have private setters. Apart from EncjaZRow, they change only through the
        /// matching object setters, so each id and its cache stay in step.
        /// </summary>
        public int Zlecenie_Id { get; private set; }
        /// <summary>
        /// The product's ERP id. It is saved as it stands, 0 included, because IdTw_Sub is NOT NULL
        /// in the table.
        /// </summary>
        public int IdTw_Sub { get; set; }
        // Other names the callers use for IdTw_Sub, the product's ERP id.
        public int TowarID => IdTw_Sub;
        public int Towar_Id => IdTw_Sub;
        public int TowarGT_Id => IdTw_Sub;
        // Other names the callers use for TowarGT, the product, and for Id.
        public ITowarERP Wyrob => TowarGT;
        public ITowarERP Towar => TowarGT;
        public int pozycjaIdent => Id;
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public decimal Ilosc_Zlecenia { get; set; }
        // Other names the callers use for Ilosc_Zlecenia, the ordered quantity.
        public decimal Ilosc => Ilosc_Zlecenia;
        public decimal IloscWymagana => Ilosc_Zlecenia;
        /// <summary>
        /// Ilosc_Magazyn is the stock and Ilosc_Dostepne the unreserved part of it, as
        /// KompletNaPozycje fills them. Both stay 0 when stock was not asked for.
        /// </summary>
        public decimal Ilosc_Magazyn { get; set; }
        public decimal Ilosc_Dostepne { get; set; }
        /// <summary>
        /// This is the quantity that the Ilosc_Produkcja readers below add up over non-cancelled
        /// positions of active orders.
        /// </summary>
        public decimal Ilosc_Produkcja { get; set; }
        /// <summary>
        /// Minutes for the number of pieces given to CzasJednejSztukiSekundy. A value of 0 means no
        /// manual time, and the latest-manual-time reader skips such positions.
        /// </summary>
        public int Czas_z_reki { get; set; }
        public int NormaProdukcji_Id { get; private set; }
        public int Stanowisko_Id { get; private set; }
        public string Info { get; set; }
        /// <summary>
        /// KompletNaPozycje copies both defaults from the norm; without a norm both are false.
        /// </summary>
        public bool DomyslnieUwolniony { get; set; }
        public bool DomyslnieAkord { get; set; }
        /// <summary>
        /// The enums are stored as their int values, and EncjaZRow casts the stored int back.
        /// </summary>
        public RodzajPrzygotowania RodzajPrzygotowania_z_reki { get; set; }
        /// <summary>
        /// Cancelled positions are left out by the schedule, hall-warehouse and production-sum
        /// readers, and CzyProdukowac is false for them.
        /// </summary>
        public bool Anulowana { get; set; }
        public StatusTrybuPozycjiZlecenia StatusTrybu { get; set; }
        /// <summary>
        /// The delivery code. A null code is saved as an empty string, and the order creator's
        /// reader compares codes trimmed.
        /// </summary>
        public string KodDostawy { get; set; }
        public int Hala_Id { get; private set; }
        /// <summary>
        /// Points at another position of this same table, read through this class's own Wczytaj.
        /// </summary>
        public int NadPozycjaZlecenia_Id { get; private set; }
        public int FlagaWlasna_Id { get; private set; }
        public string FlagaWlasnaUwaga { get; set; }
        public int DoPozycjaDokumentu_Id { get; private set; }
        // Other name the callers use for DoPozycjaDokumentu_Id, the linked position of the external
        // (customer order) document; Dokument_Id is that document's id.
        public int PozycjaDokZewnetrznego_Id => DoPozycjaDokumentu_Id;
        public int Dokument_Id => DoPozycjaDokumentu == null ? 0 : DoPozycjaDokumentu.Handlowy_Id;
        /// <summary>
        /// A position linked to a document position counts as such an element (PodpietaPozycja),
        /// any other as a produced one.
        /// </summary>
        public RodzajElementu rodzaj => DoPozycjaDokumentu_Id != 0 ? RodzajElementu.PodpietaPozycja : RodzajElementu.ProdukowanaPozycja;
        /// <summary>
        /// To be produced: not cancelled and with an ordered quantity.
        /// </summary>
        public bool CzyProdukowac => !Anulowana && Ilosc_Zlecenia > 0;
        /// <summary>
        /// A plain id with a public setter and no linked object behind it; 0 is saved as NULL.
        /// </summary>
        public int DoPozycjaZlecenia_Id { get; set; }
        /// <summary>
        /// When null, TerminRealizacji and the brigade leader's list use the order's Termin
        /// instead.
        /// </summary>
        public DateTime? TerminPozycji { get; set; }
        public string ModyfikatorSkladnikow { get; set; }
        /// <summary>
        /// The canceller, date and reason are written together with Anulowana by
        /// ZapiszTylkoAnulowana.
        /// </summary>
        public int AnulujacyPozycje_Id { get; private set; }
        public DateTime? DataAnulowaniaPozycji { get; set; }
        public string PrzyczynaAnulowaniaPozycji { get; set; }

        public Zlecenie Zlecenie
        {
            get
            {
                // An order not saved yet is the one set, so its date already holds for the position.
                if (Zlecenie_Id == 0)
                    return zlecenie;

                // A saved order is read without cascading, or taken from the buffer when one is
                // set.
                if (zlecenie == null)
                {
                    if (Buffor == null)
                        Zlecenie.Wczytaj(out zlecenie, bazaProdukcji, bazaMagazyn, bazaKadry, Zlecenie_Id, false);
                    else
                        zlecenie = Buffor.GetZlecenie(Zlecenie_Id);
                }
                return zlecenie;
            }
            set
            {
                zlecenie = value;
                Zlecenie_Id = value == null ? 0 : value.Id;
            }
        }
        public NormaProdukcji NormaProdukcji
        {
            get
            {
                // With no norm linked, the getter gives null without a query; otherwise the norm
                // is read without cascading or taken from the buffer.
                if (NormaProdukcji_Id == 0)
                    return null;

                if (normaProdukcji == null)
                {
                    if (Buffor == null)
                        NormaProdukcji.Wczytaj(out normaProdukcji, bazaProdukcji, bazaMagazyn, bazaKadry, NormaProdukcji_Id, false);
                    else
                        normaProdukcji = Buffor.GetNormaProdukcji(NormaProdukcji_Id);
                }
                return normaProdukcji;
            }
            set
            {
                normaProdukcji = value;
                NormaProdukcji_Id = value == null ? 0 : value.Id;
            }
        }
        public Stanowisko Stanowisko
        {
            get
            {
                // With no workstation linked, the getter gives null; otherwise it reads the
                // station or asks the buffer.
                if (Stanowisko_Id == 0)
                    return null;

                if (stanowisko == null)
                {
                    if (Buffor == null)
                        Stanowisko.Wczytaj(out stanowisko, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko_Id, false);
                    else
                        stanowisko = Buffor.GetStanowisko(Stanowisko_Id);
                }
                return stanowisko;
            }
            set
            {
                stanowisko = value;
                Stanowisko_Id = value == null ? 0 : value.Id;
            }
        }
        public Hala Hala
        {
            get
            {
                // With no hall linked, the getter gives null; KompletNaPozycje's stock filter
                // treats a null hall as all warehouses.
                if (Hala_Id == 0)
                    return null;

                if (hala == null)
                {
                    if (Buffor == null)
                        Hala.Wczytaj(out hala, bazaProdukcji, bazaMagazyn, bazaKadry, Hala_Id, false);
                    else
                        hala = Buffor.GetHala(Hala_Id);
                }
                return hala;
            }
            set
            {
                hala = value;
                Hala_Id = value == null ? 0 : value.Id;
            }
        }
        public PozycjaZlecenia NadPozycjaZlecenia
        {
            get
            {
                if (NadPozycjaZlecenia_Id == 0)
                    return null;

                if (nadPozycjaZlecenia == null)
                {
                    // The parent is read through this class's own Wczytaj without cascading, so
                    // its assignments are not loaded with it.
                    if (Buffor == null)
                        PozycjaZlecenia.Wczytaj(out nadPozycjaZlecenia, bazaProdukcji, bazaMagazyn, bazaKadry, NadPozycjaZlecenia_Id, false);
                    else
                        nadPozycjaZlecenia = Buffor.GetPozycjaZlecenia(NadPozycjaZlecenia_Id);
                }
                return nadPozycjaZlecenia;
            }
            set
            {
                nadPozycjaZlecenia = value;
                NadPozycjaZlecenia_Id = value == null ? 0 : value.Id;
            }
        }
        public FlagaWlasna FlagaWlasna
        {
            get
            {
                if (FlagaWlasna_Id == 0)
                    return null;

                if (flagaWlasna == null)
                {
                    // This link always goes to the database, whether or not Buffor is set, and
                    // FlagaWlasna.Wczytaj receives only the production and warehouse handles.
                    Encje.FlagaWlasna.Wczytaj(out flagaWlasna, bazaProdukcji, bazaMagazyn, FlagaWlasna_Id, false);
                }
                return flagaWlasna;
            }
            set
            {
                flagaWlasna = value;
                FlagaWlasna_Id = value == null ? 0 : value.Id;
            }
        }
        public Uzytkownik AnulujacyPozycje
        {
            get
            {
                if (AnulujacyPozycje_Id == 0)
                    return null;

                if (anulujacyPozycje == null)
                {
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out anulujacyPozycje, bazaProdukcji, bazaMagazyn, bazaKadry, AnulujacyPozycje_Id, false);
                    else
                        anulujacyPozycje = Buffor.GetUzytkownik(AnulujacyPozycje_Id);
                }
                return anulujacyPozycje;
            }
            set
            {
                anulujacyPozycje = value;
                AnulujacyPozycje_Id = value == null ? 0 : value.Id;
            }
        }
        public IPozycjaDokumentuERP DoPozycjaDokumentu
        {
            get
            {
                if (DoPozycjaDokumentu_Id == 0)
                    return null;

                if (doPozycjaDokumentu == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        // The document position comes from the ERP, and its message is dropped. If
                        // nothing comes back, the next read asks the ERP again.
                        bazaMagazyn.PozycjeDokumentu.PobierzPozycjeDokumentu(out doPozycjaDokumentu, out komunikat, DoPozycjaDokumentu_Id);
                    }
                    else
                        doPozycjaDokumentu = Buffor.GetPozycjaGT(DoPozycjaDokumentu_Id);
                }
                return doPozycjaDokumentu;
            }
            set
            {
                doPozycjaDokumentu = value;
                // Dokument_Id and rodzaj follow this setter immediately, since both are computed
                // from it.
                DoPozycjaDokumentu_Id = value == null ? 0 : value.Id;
            }
        }
        public ITowarERP TowarGT
        {
            get
            {
                if (IdTw_Sub == 0)
                    return null;

                if (towarGT == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        // Without a buffer, the product is taken from the ERP by IdTw_Sub.
                        bazaMagazyn.Towary.PobierzTowar(out towarGT, out komunikat, IdTw_Sub);
                    }
                    else
                        towarGT = Buffor.GetTowarGT(IdTw_Sub);
                }
                return towarGT;
            }
            set
            {
                towarGT = value;
                // Setting the product changes only IdTw_Sub; Symbol and Nazwa keep their values
                // until they are set too, as KompletNaPozycje does.
                IdTw_Sub = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Only a flag for the editing windows; a position marked so is deleted by the caller.
        /// </summary>
        public bool DoUsuniecia { get; set; }

        /// <summary>
        /// Flags of the order editor's grid (a position added in this edit, a kind set
        /// automatically); not stored.
        /// </summary>
        public bool Dodany { get; set; }
        public bool AutoRodzaj { get; set; }

        private List<Przydział> przydziały;
        /// <summary>
        /// The position's assignments, read on first use for a saved position (through the buffer
        /// when set).
        /// </summary>
        public List<Przydział> Przydziały
        {
            get
            {
                // Neither branch assigns the result here. The loader or the buffer must set
                // Przydziały on this position, or the getter still returns null. An unsaved
                // position never loads and gives null unless a list was set.
                if (przydziały == null && Id > 0)
                {
                    if (Buffor == null)
                        Przydział.WczytajPrzydziałyPozycjiZlecenia(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                    else
                        Buffor.GetListaPrzydzialyPozycjiZlecenia(this);
                }
                return przydziały;
            }
            set { przydziały = value; }
        }
        private List<EtykietaPozycjiZlecenia> etykiety;
        /// <summary>
        /// Read on first use for a saved record (Id above 0); a new record starts with no list.
        /// </summary>
        public List<EtykietaPozycjiZlecenia> Etykiety
        {
            get
            {
                // The getter only returns the field, so WczytajEtykietyPozycjiZlecenia must set
                // Etykiety on this position. Labels are always read from the database, never from
                // the buffer.
                if (etykiety == null && Id > 0)
                    EtykietaPozycjiZlecenia.WczytajEtykietyPozycjiZlecenia(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return etykiety;
            }
            set { etykiety = value; }
        }
        private PolaWlasneObiektu polaWlasne;
        /// <summary>
        /// Never returns null: a record with no stored custom fields (or not saved yet) gets an
        /// empty set tied to it.
        /// </summary>
        public PolaWlasneObiektu PolaWlasne
        {
            get
            {
                if (polaWlasne == null)
                {
                    // Only a saved position can have stored custom fields, so Id 0 skips the
                    // query.
                    if (Id > 0)
                    {
                        if (Buffor == null)
                            PolaWlasneObiektu.Wczytaj_WgTypObiektId(out polaWlasne, bazaProdukcji, bazaMagazyn, bazaKadry, TypObiektuEncji.PozycjaZlecenia, Id);
                        else
                            polaWlasne = Buffor.GetPolaWlasne(TypObiektuEncji.PozycjaZlecenia, Id);
                    }
                    if (polaWlasne == null)
                    {
                        // A new set gets this position's Id, which is 0 for an unsaved position.
                        // ZapiszKaskadowo puts the real Id in before saving the set.
                        polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, Buffor);
                        polaWlasne.Obiekt_Id = Id;
                        polaWlasne.TypObiektu = TypObiektuEncji.PozycjaZlecenia;
                    }
                }
                return polaWlasne;
            }
        }

        public void PrzeliczPolaWlasne(PolaWlasne _polaWlasne, bool odswiez, bool serie)
        {
            // PolaWlasne never gives null, so this always forwards, first building an empty set
            // for a position that has none. The position itself is passed as the object whose
            // values are recalculated.
            if (PolaWlasne != null)
                PolaWlasne.PrzeliczWartosci(_polaWlasne, this, odswiez, serie);
        }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static PozycjaZlecenia EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The entity is built without a buffer; readers that hold one set it afterwards.
            PozycjaZlecenia encja = new PozycjaZlecenia(bazaProdukcji, bazaMagazyn, bazaKadry);

            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Zlecenie_Id = dr[prefix + "Zlecenie_Id"].NaInt2();
            encja.IdTw_Sub = dr[prefix + "IdTw_Sub"].NaInt2();
            encja.Symbol = dr[prefix + "Symbol"].NaString2();
            encja.Nazwa = dr[prefix + "Nazwa"].NaString2();
            encja.Ilosc_Zlecenia = dr[prefix + "Ilosc_Zlecenia"].NaDecimal2();
            encja.Ilosc_Magazyn = dr[prefix + "Ilosc_Magazyn"].NaDecimal2();
            encja.Ilosc_Dostepne = dr[prefix + "Ilosc_Dostepne"].NaDecimal2();
            encja.Ilosc_Produkcja = dr[prefix + "Ilosc_Produkcja"].NaDecimal2();
            encja.Czas_z_reki = dr[prefix + "Czas_z_reki"].NaInt2();
            encja.NormaProdukcji_Id = dr[prefix + "NormaProdukcji_Id"].NaInt2();
            encja.Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2();
            encja.Info = dr[prefix + "Info"].NaString2();
            encja.DomyslnieUwolniony = dr[prefix + "DomyslnieUwolniony"].NaBoolean2();
            encja.DomyslnieAkord = dr[prefix + "DomyslnieAkord"].NaBoolean2();
            // The stored ints are cast back to the enums. A value the enum does not define stays
            // as that bare number.
            encja.RodzajPrzygotowania_z_reki = (RodzajPrzygotowania)dr[prefix + "RodzajPrzygotowania_z_reki"].NaInt2();
            encja.Anulowana = dr[prefix + "Anulowana"].NaBoolean2();
            encja.StatusTrybu = (StatusTrybuPozycjiZlecenia)dr[prefix + "StatusTrybu"].NaInt2();
            encja.KodDostawy = dr[prefix + "KodDostawy"].NaString2();
            encja.Hala_Id = dr[prefix + "Hala_Id"].NaInt2();
            encja.NadPozycjaZlecenia_Id = dr[prefix + "NadPozycjaZlecenia_Id"].NaInt2();
            encja.FlagaWlasna_Id = dr[prefix + "FlagaWlasna_Id"].NaInt2();
            encja.FlagaWlasnaUwaga = dr[prefix + "FlagaWlasnaUwaga"].NaString2();
            // Dokument_Id and rodzaj are derived from this id as soon as it is read.
            encja.DoPozycjaDokumentu_Id = dr[prefix + "DoPozycjaDokumentu_Id"].NaInt2();
            encja.DoPozycjaZlecenia_Id = dr[prefix + "DoPozycjaZlecenia_Id"].NaInt2();
            encja.TerminPozycji = dr[prefix + "TerminPozycji"].NaDateN();
            encja.ModyfikatorSkladnikow = dr[prefix + "ModyfikatorSkladnikow"].NaString2();
            encja.AnulujacyPozycje_Id = dr[prefix + "AnulujacyPozycje_Id"].NaInt2();
            encja.DataAnulowaniaPozycji = dr[prefix + "DataAnulowaniaPozycji"].NaDateN();
            encja.PrzyczynaAnulowaniaPozycji = dr[prefix + "PrzyczynaAnulowaniaPozycji"].NaString2();

            return encja;
        }

        /// <summary>
        /// Id 0 inserts and takes the new identity into Id; any other Id updates that row. A passed
        /// database replaces the one held by the object. Any exception gives false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            try
            {
                // odp carries the transaction's result, including the new Id after an insert.
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    // A passed database serves this call only. Zero ids and null dates are sent as
                    // NULL, and null text as an empty string: Hala_Id 0 stores NULL, and a null
                    // Info stores "".
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_PozycjaZlecenia (
                                  Zlecenie_Id
                                  ,IdTw_Sub
                                  ,Symbol
                                  ,Nazwa
                                  ,Ilosc_Zlecenia
                                  ,Ilosc_Magazyn
                                  ,Ilosc_Dostepne
                                  ,Ilosc_Produkcja
                                  ,Czas_z_reki
                                  ,NormaProdukcji_Id
                                  ,Stanowisko_Id
                                  ,Info
                                  ,DomyslnieUwolniony
                                  ,DomyslnieAkord
                                  ,RodzajPrzygotowania_z_reki
                                  ,Anulowana
                                  ,StatusTrybu
                                  ,KodDostawy
                                  ,Hala_Id
                                  ,NadPozycjaZlecenia_Id
                                  ,FlagaWlasna_Id
                                  ,FlagaWlasnaUwaga
                                  ,DoPozycjaDokumentu_Id
                                  ,DoPozycjaZlecenia_Id
                                  ,TerminPozycji
                                  ,ModyfikatorSkladnikow
                                  ,AnulujacyPozycje_Id
                                  ,DataAnulowaniaPozycji
                                  ,PrzyczynaAnulowaniaPozycji
                            ) VALUES (
                                  @Zlecenie_Id
                                  ,@IdTw_Sub
                                  ,@Symbol
                                  ,@Nazwa
                                  ,@Ilosc_Zlecenia
                                  ,@Ilosc_Magazyn
                                  ,@Ilosc_Dostepne
                                  ,@Ilosc_Produkcja
                                  ,@Czas_z_reki
                                  ,@NormaProdukcji_Id
                                  ,@Stanowisko_Id
                                  ,@Info
                                  ,@DomyslnieUwolniony
                                  ,@DomyslnieAkord
                                  ,@RodzajPrzygotowania_z_reki
                                  ,@Anulowana
                                  ,@StatusTrybu
                                  ,@KodDostawy
                                  ,@Hala_Id
                                  ,@NadPozycjaZlecenia_Id
                                  ,@FlagaWlasna_Id
                                  ,@FlagaWlasnaUwaga
                                  ,@DoPozycjaDokumentu_Id
                                  ,@DoPozycjaZlecenia_Id
                                  ,@TerminPozycji
                                  ,@ModyfikatorSkladnikow
                                  ,@AnulujacyPozycje_Id
                                  ,@DataAnulowaniaPozycji
                                  ,@PrzyczynaAnulowaniaPozycji
                            )", new SqlParameter[] {
                                new SqlParameter("@Zlecenie_Id", Zlecenie_Id == 0 ? DBNull.Value : (object)Zlecenie_Id)
                                ,new SqlParameter("@IdTw_Sub", IdTw_Sub)
                                ,new SqlParameter("@Symbol", Symbol == null ? "" : Symbol)
                                ,new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@Ilosc_Zlecenia", Ilosc_Zlecenia)
                                ,new SqlParameter("@Ilosc_Magazyn", Ilosc_Magazyn)
                                ,new SqlParameter("@Ilosc_Dostepne", Ilosc_Dostepne)
                                ,new SqlParameter("@Ilosc_Produkcja", Ilosc_Produkcja)
                                ,new SqlParameter("@Czas_z_reki", Czas_z_reki)
                                ,new SqlParameter("@NormaProdukcji_Id", NormaProdukcji_Id == 0 ? DBNull.Value : (object)NormaProdukcji_Id)
                                ,new SqlParameter("@Stanowisko_Id", Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id)
                                ,new SqlParameter("@Info", Info == null ? "" : Info)
                                ,new SqlParameter("@DomyslnieUwolniony", DomyslnieUwolniony)
                                ,new SqlParameter("@DomyslnieAkord", DomyslnieAkord)
                                ,new SqlParameter("@RodzajPrzygotowania_z_reki", (int)RodzajPrzygotowania_z_reki)
                                ,new SqlParameter("@Anulowana", Anulowana)
                                ,new SqlParameter("@StatusTrybu", (int)StatusTrybu)
                                ,new SqlParameter("@KodDostawy", KodDostawy == null ? "" : KodDostawy)
                                ,new SqlParameter("@Hala_Id", Hala_Id == 0 ? DBNull.Value : (object)Hala_Id)
                                ,new SqlParameter("@NadPozycjaZlecenia_Id", NadPozycjaZlecenia_Id == 0 ? DBNull.Value : (object)NadPozycjaZlecenia_Id)
                                ,new SqlParameter("@FlagaWlasna_Id", FlagaWlasna_Id == 0 ? DBNull.Value : (object)FlagaWlasna_Id)
                                ,new SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga == null ? "" : FlagaWlasnaUwaga)
                                ,new SqlParameter("@DoPozycjaDokumentu_Id", DoPozycjaDokumentu_Id == 0 ? DBNull.Value : (object)DoPozycjaDokumentu_Id)
                                ,new SqlParameter("@DoPozycjaZlecenia_Id", DoPozycjaZlecenia_Id == 0 ? DBNull.Value : (object)DoPozycjaZlecenia_Id)
                                ,new SqlParameter("@TerminPozycji", TerminPozycji == null ? DBNull.Value : (object)TerminPozycji.Value)
                                ,new SqlParameter("@ModyfikatorSkladnikow", ModyfikatorSkladnikow == null ? "" : ModyfikatorSkladnikow)
                                ,new SqlParameter("@AnulujacyPozycje_Id", AnulujacyPozycje_Id == 0 ? DBNull.Value : (object)AnulujacyPozycje_Id)
                                ,new SqlParameter("@DataAnulowaniaPozycji", DataAnulowaniaPozycji == null ? DBNull.Value : (object)DataAnulowaniaPozycji.Value)
                                ,new SqlParameter("@PrzyczynaAnulowaniaPozycji", PrzyczynaAnulowaniaPozycji == null ? "" : PrzyczynaAnulowaniaPozycji)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Id is set only on success and before the cascade, so ZapiszKaskadowo
                        // hands the custom fields the new row's Id.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // Every column is written, overwriting anything changed in the row since it
                    // was read. The ZapiszTylko methods below change single groups of columns
                    // instead.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_PozycjaZlecenia
                                SET Zlecenie_Id = @Zlecenie_Id
                                    ,IdTw_Sub = @IdTw_Sub
                                    ,Symbol = @Symbol
                                    ,Nazwa = @Nazwa
                                    ,Ilosc_Zlecenia = @Ilosc_Zlecenia
                                    ,Ilosc_Magazyn = @Ilosc_Magazyn
                                    ,Ilosc_Dostepne = @Ilosc_Dostepne
                                    ,Ilosc_Produkcja = @Ilosc_Produkcja
                                    ,Czas_z_reki = @Czas_z_reki
                                    ,NormaProdukcji_Id = @NormaProdukcji_Id
                                    ,Stanowisko_Id = @Stanowisko_Id
                                    ,Info = @Info
                                    ,DomyslnieUwolniony = @DomyslnieUwolniony
                                    ,DomyslnieAkord = @DomyslnieAkord
                                    ,RodzajPrzygotowania_z_reki = @RodzajPrzygotowania_z_reki
                                    ,Anulowana = @Anulowana
                                    ,StatusTrybu = @StatusTrybu
                                    ,KodDostawy = @KodDostawy
                                    ,Hala_Id = @Hala_Id
                                    ,NadPozycjaZlecenia_Id = @NadPozycjaZlecenia_Id
                                    ,FlagaWlasna_Id = @FlagaWlasna_Id
                                    ,FlagaWlasnaUwaga = @FlagaWlasnaUwaga
                                    ,DoPozycjaDokumentu_Id = @DoPozycjaDokumentu_Id
                                    ,DoPozycjaZlecenia_Id = @DoPozycjaZlecenia_Id
                                    ,TerminPozycji = @TerminPozycji
                                    ,ModyfikatorSkladnikow = @ModyfikatorSkladnikow
                                    ,AnulujacyPozycje_Id = @AnulujacyPozycje_Id
                                    ,DataAnulowaniaPozycji = @DataAnulowaniaPozycji
                                    ,PrzyczynaAnulowaniaPozycji = @PrzyczynaAnulowaniaPozycji
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Zlecenie_Id", Zlecenie_Id == 0 ? DBNull.Value : (object)Zlecenie_Id)
                                ,new SqlParameter("@IdTw_Sub", IdTw_Sub)
                                ,new SqlParameter("@Symbol", Symbol == null ? "" : Symbol)
                                ,new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@Ilosc_Zlecenia", Ilosc_Zlecenia)
                                ,new SqlParameter("@Ilosc_Magazyn", Ilosc_Magazyn)
                                ,new SqlParameter("@Ilosc_Dostepne", Ilosc_Dostepne)
                                ,new SqlParameter("@Ilosc_Produkcja", Ilosc_Produkcja)
                                ,new SqlParameter("@Czas_z_reki", Czas_z_reki)
                                ,new SqlParameter("@NormaProdukcji_Id", NormaProdukcji_Id == 0 ? DBNull.Value : (object)NormaProdukcji_Id)
                                ,new SqlParameter("@Stanowisko_Id", Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id)
                                ,new SqlParameter("@Info", Info == null ? "" : Info)
                                ,new SqlParameter("@DomyslnieUwolniony", DomyslnieUwolniony)
                                ,new SqlParameter("@DomyslnieAkord", DomyslnieAkord)
                                ,new SqlParameter("@RodzajPrzygotowania_z_reki", (int)RodzajPrzygotowania_z_reki)
                                ,new SqlParameter("@Anulowana", Anulowana)
                                ,new SqlParameter("@StatusTrybu", (int)StatusTrybu)
                                ,new SqlParameter("@KodDostawy", KodDostawy == null ? "" : KodDostawy)
                                ,new SqlParameter("@Hala_Id", Hala_Id == 0 ? DBNull.Value : (object)Hala_Id)
                                ,new SqlParameter("@NadPozycjaZlecenia_Id", NadPozycjaZlecenia_Id == 0 ? DBNull.Value : (object)NadPozycjaZlecenia_Id)
                                ,new SqlParameter("@FlagaWlasna_Id", FlagaWlasna_Id == 0 ? DBNull.Value : (object)FlagaWlasna_Id)
                                ,new SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga == null ? "" : FlagaWlasnaUwaga)
                                ,new SqlParameter("@DoPozycjaDokumentu_Id", DoPozycjaDokumentu_Id == 0 ? DBNull.Value : (object)DoPozycjaDokumentu_Id)
                                ,new SqlParameter("@DoPozycjaZlecenia_Id", DoPozycjaZlecenia_Id == 0 ? DBNull.Value : (object)DoPozycjaZlecenia_Id)
                                ,new SqlParameter("@TerminPozycji", TerminPozycji == null ? DBNull.Value : (object)TerminPozycji.Value)
                                ,new SqlParameter("@ModyfikatorSkladnikow", ModyfikatorSkladnikow == null ? "" : ModyfikatorSkladnikow)
                                ,new SqlParameter("@AnulujacyPozycje_Id", AnulujacyPozycje_Id == 0 ? DBNull.Value : (object)AnulujacyPozycje_Id)
                                ,new SqlParameter("@DataAnulowaniaPozycji", DataAnulowaniaPozycji == null ? DBNull.Value : (object)DataAnulowaniaPozycji.Value)
                                ,new SqlParameter("@PrzyczynaAnulowaniaPozycji", PrzyczynaAnulowaniaPozycji == null ? "" : PrzyczynaAnulowaniaPozycji)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // With zapis_kaskadowy, the custom fields are saved afterwards with the same
                // database. A false from them is returned even though the row was already written
                // by the step above.
                return zapis_kaskadowy ? ZapiszKaskadowo(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji) : true;
            }
            catch
            {
                // An exception gives false; if it came after an insert, Id already holds the new
                // value.
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out PozycjaZlecenia encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaZlecenia
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // A null table, or any row count other than one, falls through to the null
                    // result.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        // Cascading loads the assignments straight from the database, since this
                        // entity has no buffer.
                        if (wczytywanie_kaskadowe) encja.WczytajKaskadowo();
                        return true;
                    }
                }
            }
            catch
            {
            }

            // A missing row and an exception both end with encja null.
            encja = null;
            return false;
        }

        /// <summary>
        /// The schedule's list of a brigade leader: positions not cancelled of orders in the given
        /// status, led by the given station (all when null), each as (order name, due date - the
        /// position's, else the order's -, position, ordered quantity, quantity assigned to
        /// assignments not removed, quantity produced by them). On success encje is replaced.
        /// </summary>
        public static bool Wczytaj_WgStatusNieanulowaneStanowiskaBrygadzisty(ref Tuple<string, DateTime, PozycjaZlecenia, decimal, decimal, decimal>[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, StatusZlecenia status, Stanowisko stanowiskoBrygadzisty)
        {
            try
            {
                // @Usuniety keeps removed assignments out of both sums below.
                List<SqlParameter> parametry = new List<SqlParameter> { new SqlParameter("@StatusZlecenia", (int)status), new SqlParameter("@Usuniety", (int)StatusPrzydzialu.Usuniety) };
                // Cancelled positions are left out. Without a station, every position of orders in
                // the given status is returned.
                string warunek = "z.StatusZlecenia = @StatusZlecenia AND pz.Anulowana = 0";
                if (stanowiskoBrygadzisty != null)
                {
                    warunek += " AND pz.Stanowisko_Id = @Stanowisko_Id";
                    parametry.Add(new SqlParameter("@Stanowisko_Id", stanowiskoBrygadzisty.Id));
                }
                // Each sum is a correlated subquery per position, and ISNULL makes a position with
                // no assignment or no production show 0. Assignments of 10 and 5 plus a removed
                // one of 3 give zl_Przydzielono 15. Production of 4 and 2 under them gives
                // zl_Wyprodukowano 6.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT pz.*, z.Nazwa AS zl_Nazwa, ISNULL(pz.TerminPozycji, z.Termin) AS zl_Termin,
                            (SELECT ISNULL(SUM(prz.Ilosc), 0) FROM _produkcjaGT_Przydzial prz
                                WHERE prz.PozycjaZlecenia_Id = pz.Id AND prz.StatusPrzydzialu <> @Usuniety) AS zl_Przydzielono,
                            (SELECT ISNULL(SUM(pro.Ilosc), 0) FROM _produkcjaGT_Produkcja pro
                                INNER JOIN _produkcjaGT_Przydzial prz ON prz.Id = pro.Przydzial_Id
                                WHERE prz.PozycjaZlecenia_Id = pz.Id AND prz.StatusPrzydzialu <> @Usuniety) AS zl_Wyprodukowano
                        FROM _produkcjaGT_PozycjaZlecenia pz
                        INNER JOIN _produkcjaGT_Zlecenie z ON z.Id = pz.Zlecenie_Id
                        WHERE " + warunek, parametry.ToArray(), null, null, 30))
                {
                    // A failed query returns false and leaves encje as it was.
                    if (dt == null)
                        return false;
                    List<Tuple<string, DateTime, PozycjaZlecenia, decimal, decimal, decimal>> lista = new List<Tuple<string, DateTime, PozycjaZlecenia, decimal, decimal, decimal>>();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Entities are built without a buffer, so their links are read straight
                        // from the databases.
                        PozycjaZlecenia e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                        lista.Add(new Tuple<string, DateTime, PozycjaZlecenia, decimal, decimal, decimal>(dr["zl_Nazwa"].NaString(), dr["zl_Termin"].NaDate(), e,
                            e.Ilosc_Zlecenia, dr["zl_Przydzielono"].NaDecimal(), dr["zl_Wyprodukowano"].NaDecimal()));
                    }
                    // encje is replaced only once every row has been read.
                    encje = lista.ToArray();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the rows of a query; an empty result gives an empty array and true, a failed query
        /// null and false. Each entity gets the passed buffer.
        /// </summary>
        private static bool Wczytaj_Zapytanie(out PozycjaZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                // The caller's SQL must select every column that EncjaZRow reads.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<PozycjaZlecenia> lista = new List<PozycjaZlecenia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaZlecenia e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            e.Buffor = buffor;
                            // Every position from one query gets the same buffer.
                            lista.Add(e);
                        }
                        encje = lista.ToArray();
                        return true;
                    }
                }
            }
            catch
            {
            }

            encje = null;
            return false;
        }

        /// <summary>
        /// Ids are sent as parameters, in parts of at most 2000 (the server's parameter limit).
        /// </summary>
        private static bool Wczytaj_WgKolumnaIds(out PozycjaZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            List<PozycjaZlecenia> wynik = new List<PozycjaZlecenia>();
            // A null ids array gives an empty array and true, without any query.
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    // Names run @id0, @id1 and so on within each part; for ids {8, 8, 2} the query
                    // reads IN (@id0, @id1).
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // kolumna and warunek go into the SQL text as they are; warunek, when given,
                    // must begin with AND.
                    if (!Wczytaj_Zapytanie(out PozycjaZlecenia[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_PozycjaZlecenia
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        // A failed part throws away every part read so far.
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            encje = wynik.ToArray();
            return true;
        }

        /// <summary>
        /// The positions of the given foreman's station (all when null) in orders created and due
        /// in the two filters' ranges. On success encje is replaced by the result.
        /// </summary>
        public static bool Wczytaj_WgBrygadzistyUtworzoneTerminem(ref PozycjaZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Stanowisko brygadzista, adKontrolki.GridScheme.adFiltrDaty utworzone, adKontrolki.GridScheme.adFiltrDaty termin, _Buffor buffor)
        {
            try
            {
                List<SqlParameter> parametry = new List<SqlParameter>();
                // "(1=1)" lets every following part start with AND, whether or not a station is
                // given.
                string warunek = " (1=1) ";
                if (brygadzista != null)
                {
                    warunek += " AND p.Stanowisko_Id = @Stanowisko_Id";
                    parametry.Add(new SqlParameter("@Stanowisko_Id", brygadzista.Id));
                }
                // One loop handles both date filters, each against its own column of the order:
                // the creation date and the deadline.
                foreach (var f in new[] { Tuple.Create(utworzone, "DataUtworzenia"), Tuple.Create(termin, "Termin") })
                {
                    // A filter that is null or has no option chosen adds no condition. With both
                    // unset and no station, every position is returned.
                    if (f.Item1 == null || f.Item1.WybranaOpcja == null) continue;
                    // WarunekSQLZakresieDat returns the condition text and its parameters, which
                    // join the shared list.
                    warunek += " AND " + f.Item1.WarunekSQLZakresieDat(out SqlParameter[] prm, "z." + f.Item2, f.Item2);
                    parametry.AddRange(prm);
                }
                // Positions without an order are dropped by the INNER JOIN. A failed query returns
                // false and leaves encje as it was.
                if (!Wczytaj_Zapytanie(out PozycjaZlecenia[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT p.*
                        FROM _produkcjaGT_PozycjaZlecenia p
                        INNER JOIN _produkcjaGT_Zlecenie z ON z.Id = p.Zlecenie_Id
                        WHERE " + warunek, parametry.ToArray()))
                    return false;
                encje = wynik;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Wczytaj_WgIds(out PozycjaZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "Id", ids);
        }

        /// <summary>
        /// Creates the table with its base columns; the columns added later come from the
        /// migrations. On an existing table the statement fails and this returns false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Id is an identity starting at 1, which is where Zapisz gets the new row's Id.
                // The quantities are decimal(16, 4) NOT NULL.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PozycjaZlecenia](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Zlecenie_Id] [int] NULL,
                            [IdTw_Sub] [int] NOT NULL,
                            [Symbol] [nvarchar](max) NULL,
                            [Nazwa] [nvarchar](max) NULL,
                            [Ilosc_Zlecenia] [decimal](16, 4) NOT NULL,
                            [Ilosc_Magazyn] [decimal](16, 4) NOT NULL,
                            [Ilosc_Dostepne] [decimal](16, 4) NOT NULL,
                            [Ilosc_Produkcja] [decimal](16, 4) NOT NULL,
                            [Czas_z_reki] [int] NOT NULL,
                            [NormaProdukcji_Id] [int] NULL,
                            [Stanowisko_Id] [int] NULL,
                            [Info] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_PozycjaZlecenia] PRIMARY KEY CLUSTERED
                        (
                            [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the custom fields with this position as their owner.
        /// </summary>
        private bool ZapiszKaskadowo(BazaProdukcji baza)
        {
            // A set never read through PolaWlasne has nothing to save, so this succeeds without a
            // query.
            if (polaWlasne == null)
                return true;
            // The owner is set here because a set created for an unsaved position holds Obiekt_Id
            // 0. Once the insert gives the position, say, Id 42, the set is saved for 42.
            polaWlasne.Obiekt_Id = Id;
            polaWlasne.TypObiektu = TypObiektuEncji.PozycjaZlecenia;
            return polaWlasne.Zapisz(baza, true);
        }

        private void WczytajKaskadowo()
        {
            // Reads the assignments straight from the database, whatever Buffor holds; the loader
            // must set Przydziały on this position.
            Przydział.WczytajPrzydziałyPozycjiZlecenia(this, bazaProdukcji, bazaMagazyn, bazaKadry);
        }

        /// <summary>
        /// Quantity already given out in assignments.
        /// </summary>
        public decimal Przypisano
        {
            // Reading Przydziały may load the list first, and an unsaved position without a list
            // counts 0. Assignments of 5 and 7 give 12; every assignment in the list is summed.
            get { return Przydziały == null ? 0 : Przydziały.Sum(p => p.Ilosc); }
        }

        /// <summary>
        /// The order's name and this line's place among its lines by Id, in the form the
        /// assignments' Wspolrzedne start with: "Z1//Poz 3//".
        /// </summary>
        public string Wspolrzedne
        {
            // Positions are counted from the order's list by Id. With positions 10, 12 and 15 and
            // this one at 12, the count is 2, giving "Z1//Poz 2//" for order Z1. Reading
            // Zlecenie.Pozycje may load the list, and with Id 0 only unsaved positions are
            // counted.
            get { return Zlecenie.Nazwa + "//Poz " + Zlecenie.Pozycje.Count(p => p.Id <= Id) + "//"; }
        }

        /// <summary>
        /// The position's own deadline, else the order's.
        /// </summary>
        public DateTime TerminRealizacji()
        {
            if (TerminPozycji.HasValue)
                return TerminPozycji.Value;
            // With no deadline and no order, this gives DateTime.MinValue, which sorts before
            // every real date.
            return Zlecenie == null ? DateTime.MinValue : Zlecenie.Termin;
        }

        /// <summary>
        /// Manual time of one piece in seconds: Czas_z_reki is minutes per rozdzielczosc pieces.
        /// </summary>
        public decimal CzasJednejSztukiSekundy(decimal rozdzielczosc)
        {
            // A resolution of 0 gives 0 instead of dividing by zero.
            if (rozdzielczosc == 0)
                return 0;
            // Example: Czas_z_reki 30 with rozdzielczosc 100 gives 30 * 60 / 100 = 18 seconds per
            // piece.
            return Czas_z_reki * 60m / rozdzielczosc;
        }

        private bool ZapiszTylko(BazaProdukcji _bazaProdukcji, string kolumny, params SqlParameter[] parametry)
        {
            try
            {
                // kolumny is a SET list placed into the SQL as it is and may use only the
                // parameters passed with it; @Id is added here. All other columns keep their
                // stored values, whatever the object holds. For an unsaved position the WHERE
                // matches no row.
                return ((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"UPDATE _produkcjaGT_PozycjaZlecenia
                                SET " + kolumny + @"
                                WHERE Id = @Id", parametry.Concat(new[] { new SqlParameter("@Id", Id) }).ToArray(), false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", new Odpowiedz());
            }
            catch
            {
                return false;
            }
        }

        public bool ZapiszTylkoAnulowana(BazaProdukcji _bazaProdukcji = null)
        {
            // The cancellation flag is written together with who, when and why, so all four always
            // change in one statement.
            return ZapiszTylko(_bazaProdukcji, "Anulowana = @Anulowana, AnulujacyPozycje_Id = @AnulujacyPozycje_Id, DataAnulowaniaPozycji = @DataAnulowaniaPozycji, PrzyczynaAnulowaniaPozycji = @PrzyczynaAnulowaniaPozycji",
                new SqlParameter("@Anulowana", Anulowana),
                new SqlParameter("@AnulujacyPozycje_Id", AnulujacyPozycje_Id == 0 ? DBNull.Value : (object)AnulujacyPozycje_Id),
                new SqlParameter("@DataAnulowaniaPozycji", DataAnulowaniaPozycji == null ? DBNull.Value : (object)DataAnulowaniaPozycji.Value),
                new SqlParameter("@PrzyczynaAnulowaniaPozycji", PrzyczynaAnulowaniaPozycji == null ? "" : PrzyczynaAnulowaniaPozycji));
        }

        public bool ZapiszTylkoStatusTrybu(BazaProdukcji _bazaProdukcji = null)
        {
            // Only the mode status is written, as its int value.
            return ZapiszTylko(_bazaProdukcji, "StatusTrybu = @StatusTrybu", new SqlParameter("@StatusTrybu", (int)StatusTrybu));
        }

        public bool ZapiszTylkoTermin(BazaProdukcji _bazaProdukcji = null)
        {
            // A null deadline stores NULL, after which TerminRealizacji uses the order's Termin
            // again.
            return ZapiszTylko(_bazaProdukcji, "TerminPozycji = @TerminPozycji", new SqlParameter("@TerminPozycji", TerminPozycji == null ? DBNull.Value : (object)TerminPozycji.Value));
        }

        public bool ZapiszTylkoInfo(BazaProdukcji _bazaProdukcji = null)
        {
            // A null Info is stored as an empty string.
            return ZapiszTylko(_bazaProdukcji, "Info = @Info", new SqlParameter("@Info", Info == null ? "" : Info));
        }

        public bool ZapiszTylkoIlosc(BazaProdukcji _bazaProdukcji = null)
        {
            // The four quantities are always written together.
            return ZapiszTylko(_bazaProdukcji, "Ilosc_Zlecenia = @Ilosc_Zlecenia, Ilosc_Magazyn = @Ilosc_Magazyn, Ilosc_Dostepne = @Ilosc_Dostepne, Ilosc_Produkcja = @Ilosc_Produkcja",
                new SqlParameter("@Ilosc_Zlecenia", Ilosc_Zlecenia), new SqlParameter("@Ilosc_Magazyn", Ilosc_Magazyn),
                new SqlParameter("@Ilosc_Dostepne", Ilosc_Dostepne), new SqlParameter("@Ilosc_Produkcja", Ilosc_Produkcja));
        }

        /// <summary>
        /// A new, unsaved position for the goods (Dodany until the order editor shows it): name and
        /// symbol from the ERP, the hall, the norm and its defaults. With zeStanami the stock in the hall's output warehouse (all
        /// warehouses without a hall) and what of it is not reserved are read from the ERP;
        /// iloscWProdukcji below zero is read from the active orders.
        /// </summary>
        public static PozycjaZlecenia KompletNaPozycje(ITowarERP towar, Hala hala, NormaProdukcji norma, bool zeStanami, decimal iloscWProdukcji, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Id 0 marks the position as unsaved, and the TowarGT, Hala and NormaProdukcji setters
            // fill the matching ids. Przydziały gets an empty list, so its getter never tries to
            // load. Ilosc_Zlecenia stays 0, so CzyProdukowac is false until a quantity is set.
            PozycjaZlecenia pozycja = new PozycjaZlecenia(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = 0,
                TowarGT = towar,
                Symbol = towar.Symbol,
                Nazwa = towar.Nazwa,
                Hala = hala,
                NormaProdukcji = norma,
                Info = "",
                KodDostawy = "",
                FlagaWlasnaUwaga = "",
                ModyfikatorSkladnikow = "",
                PrzyczynaAnulowaniaPozycji = "",
                StatusTrybu = StatusTrybuPozycjiZlecenia.ProstyNONE,
                DomyslnieUwolniony = norma != null && norma.DomyslnieUwolniony,
                DomyslnieAkord = norma != null && norma.DomyslnieAkord,
                Przydziały = new List<Przydział>(),
                Dodany = true
            };
            if (zeStanami)
            {
                ITowarERP[] zeStanamiTw;
                string err;
                // Stocks are used only when the ERP call succeeds and returns the product with a
                // stock list; otherwise both stock quantities stay 0.
                if (bazaMagazyn.Towary.PobierzTowaryZeStanami(out zeStanamiTw, out err, new[] { towar.Id }) && zeStanamiTw != null && zeStanamiTw.Length > 0 && zeStanamiTw[0].StanyMagazynowe != null)
                {
                    // Without a hall every warehouse counts; with one, only the hall's output
                    // warehouse does.
                    var stany = zeStanamiTw[0].StanyMagazynowe.Where(s => hala == null || s.Magazyn_Id == hala.MagazynWyjscia_Id).ToArray();
                    pozycja.Ilosc_Magazyn = stany.Sum(s => s.Stan);
                    // Reservations are netted over all counted warehouses before the floor at 0 is
                    // applied. Stocks of 10 with 4 reserved and 2 with 5 reserved give
                    // Ilosc_Magazyn 12 and Ilosc_Dostepne 6 + (-3) = 3. Only a negative total
                    // becomes 0.
                    pozycja.Ilosc_Dostepne = Math.Max(0, stany.Sum(s => s.Stan - s.StanRezerwacji));
                }
            }
            // A negative iloscWProdukcji asks for the current figure, and a failed read gives 0
            // because the reader sets ilosc to 0. A value of zero or more is used as given.
            if (iloscWProdukcji < 0)
            {
                decimal ilosc;
                Wczytaj_WgIdTw_Ilosc_Produkcja(out ilosc, bazaProdukcji, bazaMagazyn, bazaKadry, towar.Id);
                iloscWProdukcji = ilosc;
            }
            pozycja.Ilosc_Produkcja = iloscWProdukcji;
            return pozycja;
        }

        /// <summary>
        /// Sets zlecenie.Pozycje to the order's positions, ordered by Id.
        /// </summary>
        public static bool WczytajPozycjeZlecenia(Zlecenie zlecenie, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            if (Wczytaj_Zapytanie(out PozycjaZlecenia[] encje, bazaProdukcji, bazaMagazyn, bazaKadry, zlecenie.Buffor, @"
                        SELECT *
                        FROM _produkcjaGT_PozycjaZlecenia
                        WHERE Zlecenie_Id = @Zlecenie_Id
                        ORDER BY Id", new SqlParameter("@Zlecenie_Id", zlecenie.Id)))
            {
                // Each position gets this very order object, so Wspolrzedne and TerminRealizacji
                // use it without a query.
                foreach (var e in encje) e.Zlecenie = zlecenie;
                // After a failed query, zlecenie.Pozycje is left as it was.
                zlecenie.Pozycje = encje.ToList();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Positions not cancelled, on active orders, whose hall's warehouse (kolumna of the hall)
        /// is one of the given warehouses, with an optional further condition.
        /// </summary>
        private static bool Wczytaj_AktywneWgMagazynuHali(out PozycjaZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumnaHali, int[] magazyny, string warunek, params SqlParameter[] parametryWarunku)
        {
            // A null list counts as empty, and duplicate warehouses are dropped. Parameters are
            // named @mag0, @mag1 and so on.
            SqlParameter[] parametry = (magazyny ?? new int[0]).Distinct().Select((x, i) => new SqlParameter("@mag" + i, x)).ToArray();
            if (parametry.Length == 0)
            {
                // With no warehouses no position can match, so the query is skipped; it would
                // otherwise end in "IN ()", which SQL Server rejects.
                encje = new PozycjaZlecenia[0];
                return true;
            }
            // kolumnaHali and warunek go into the SQL as they are, and warunek must start with
            // AND. The INNER JOIN on the hall leaves out positions without one.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT p.*
                        FROM _produkcjaGT_PozycjaZlecenia p
                        INNER JOIN _produkcjaGT_Zlecenie z ON z.Id = p.Zlecenie_Id
                        INNER JOIN _produkcjaGT_Hala h ON h.Id = p.Hala_Id
                        WHERE z.StatusZlecenia = @Aktywne AND p.Anulowana = 0
                            AND h." + kolumnaHali + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek,
                        parametry.Concat(parametryWarunku).Concat(new[] { new SqlParameter("@Aktywne", (int)StatusZlecenia.Aktywne) }).ToArray());
        }

        /// <summary>
        /// For the order creator: positions of active orders of the product (with the delivery
        /// code, any code when null) made in a hall whose output warehouse is one of the given.
        /// </summary>
        public static bool Wczytaj_Kreator_PozycjaAktywnychZlecenProdukcjiMagWyjscia(out PozycjaZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int idTw, string kodDostawy, int[] magazyny)
        {
            // The product is always required; the delivery code only when one is given.
            List<SqlParameter> parametry = new List<SqlParameter> { new SqlParameter("@IdTw_Sub", idTw) };
            string warunek = " AND p.IdTw_Sub = @IdTw_Sub";
            if (kodDostawy != null)
            {
                // Both sides are trimmed, and a NULL code counts as empty. kodDostawy " A1 "
                // matches a stored "A1", and "" matches positions with no code.
                warunek += " AND LTRIM(RTRIM(ISNULL(p.KodDostawy, ''))) = @KodDostawy";
                parametry.Add(new SqlParameter("@KodDostawy", kodDostawy.Trim()));
            }
            // Only halls whose output warehouse is in magazyny count.
            return Wczytaj_AktywneWgMagazynuHali(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "MagazynWyjscia_Id", magazyny, warunek, parametry.ToArray());
        }

        /// <summary>
        /// For the order creator: positions of active orders made in a hall whose input warehouse
        /// is one of the given; they replace encje.
        /// </summary>
        public static bool Wczytaj_Kreator_PozycjaAktywnychZlecenProdukcjiMagWejscia(ref PozycjaZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] magazyny)
        {
            // On failure, encje keeps its old value.
            if (!Wczytaj_AktywneWgMagazynuHali(out PozycjaZlecenia[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "MagazynWejscia_Id", magazyny, ""))
                return false;
            encje = wynik;
            return true;
        }

        public static bool Wczytaj_Wszystkie(out PozycjaZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            // No filter at all: every position is returned, cancelled ones and those of orders in
            // any status included.
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_PozycjaZlecenia");
        }

        public static bool Wczytaj_WgIdsZlecen(out PozycjaZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] idsZlecen)
        {
            // Positions of all the given orders, read in parts of at most 2000 ids.
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "Zlecenie_Id", idsZlecen);
        }

        /// <summary>
        /// What is still to be produced of the given products: the Ilosc_Produkcja of positions
        /// that are not cancelled, on active orders, per product.
        /// </summary>
        public static bool Wczytaj_WgIdsTw_Ilosc_Produkcja(out Dictionary<int, decimal> encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw)
        {
            // The map is created before the queries, so all parts fill one map; any failure
            // replaces it with null.
            encje = new Dictionary<int, decimal>();
            try
            {
                // A null idsTw throws inside Distinct, and the catch turns that into false with
                // encje null.
                foreach (int[] czesc in idsTw.Distinct().ToArray().Pagination(2000))
                {
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@tw" + i, x)).ToArray();
                    // Cancelled positions and those of inactive orders add nothing, so a product
                    // with none is left out of the map rather than given 0.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT p.IdTw_Sub, SUM(p.Ilosc_Produkcja) AS Ilosc
                        FROM _produkcjaGT_PozycjaZlecenia p
                        INNER JOIN _produkcjaGT_Zlecenie z ON z.Id = p.Zlecenie_Id
                        WHERE z.StatusZlecenia = @Aktywne AND p.Anulowana = 0 AND p.IdTw_Sub IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + @")
                        GROUP BY p.IdTw_Sub", parametry.Concat(new[] { new SqlParameter("@Aktywne", (int)StatusZlecenia.Aktywne) }).ToArray(), null, null, 30))
                    {
                        if (dt == null)
                        {
                            encje = null;
                            return false;
                        }
                        // Distinct puts each product into one part only, so no key is written
                        // twice.
                        foreach (DataRow dr in dt.Rows)
                            encje[dr["IdTw_Sub"].NaInt()] = dr["Ilosc"].NaDecimal();
                    }
                }
                return true;
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        public static bool Wczytaj_WgIdTw_Ilosc_Produkcja(out decimal ilosc, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw)
        {
            if (Wczytaj_WgIdsTw_Ilosc_Produkcja(out Dictionary<int, decimal> encje, bazaProdukcji, bazaMagazyn, bazaKadry, new[] { idTw }))
            {
                // A product left out of the map has nothing in production and gives 0.
                ilosc = encje.ContainsKey(idTw) ? encje[idTw] : 0;
                return true;
            }
            // On a failed read the quantity is 0, as it would be for a product with nothing in
            // production.
            ilosc = 0;
            return false;
        }

        /// <summary>
        /// As Wczytaj_WgIdsTw_Ilosc_Produkcja, split by delivery code: (product, code, quantity).
        /// </summary>
        public static bool Wczytaj_WgIdsTw_Ilosc_Produkcja_zKodemDostawy(out Tuple<int, string, decimal>[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw)
        {
            List<Tuple<int, string, decimal>> wynik = new List<Tuple<int, string, decimal>>();
            try
            {
                foreach (int[] czesc in idsTw.Distinct().ToArray().Pagination(2000))
                {
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@tw" + i, x)).ToArray();
                    // NULL and empty codes are grouped as one empty code. Five pieces with a NULL
                    // code and 3 with "" give (product, "", 8).
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT p.IdTw_Sub, ISNULL(p.KodDostawy, '') AS KodDostawy, SUM(p.Ilosc_Produkcja) AS Ilosc
                        FROM _produkcjaGT_PozycjaZlecenia p
                        INNER JOIN _produkcjaGT_Zlecenie z ON z.Id = p.Zlecenie_Id
                        WHERE z.StatusZlecenia = @Aktywne AND p.Anulowana = 0 AND p.IdTw_Sub IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + @")
                        GROUP BY p.IdTw_Sub, ISNULL(p.KodDostawy, '')", parametry.Concat(new[] { new SqlParameter("@Aktywne", (int)StatusZlecenia.Aktywne) }).ToArray(), null, null, 30))
                    {
                        if (dt == null)
                        {
                            encje = null;
                            return false;
                        }
                        foreach (DataRow dr in dt.Rows)
                            wynik.Add(new Tuple<int, string, decimal>(dr["IdTw_Sub"].NaInt(), dr["KodDostawy"].NaString(), dr["Ilosc"].NaDecimal()));
                    }
                }
                // The result is built only after every part succeeds; a failure returns null.
                encje = wynik.ToArray();
                return true;
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        public static bool Wczytaj_WgIdTw_Ilosc_Produkcja_zKodemDostaw(out Tuple<string, decimal>[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw)
        {
            if (Wczytaj_WgIdsTw_Ilosc_Produkcja_zKodemDostawy(out Tuple<int, string, decimal>[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, new[] { idTw }))
            {
                // Only the product id is dropped; codes and quantities keep the order the query
                // gave them.
                encje = wynik.Select(t => new Tuple<string, decimal>(t.Item2, t.Item3)).ToArray();
                return true;
            }
            encje = null;
            return false;
        }

        /// <summary>
        /// For each product the latest position (highest Id) that meets the condition.
        /// </summary>
        private static bool Wczytaj_WgIdsTwOstatnia(out Dictionary<int, PozycjaZlecenia> encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw, string warunek)
        {
            // "Latest" means the highest Id, that is the position inserted last, since Id is an
            // identity.
            encje = new Dictionary<int, PozycjaZlecenia>();
            foreach (int[] czesc in idsTw.Distinct().ToArray().Pagination(2000))
            {
                SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@tw" + i, x)).ToArray();
                // warunek goes in as it is and must refer to the inner table as q. The inner query
                // takes, per product, the highest Id among matching positions, and the outer query
                // reads those rows in full. Positions 3 and 12 with a station and 9 without give
                // 12. No buffer is given.
                if (!Wczytaj_Zapytanie(out PozycjaZlecenia[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, null, @"
                        SELECT p.*
                        FROM _produkcjaGT_PozycjaZlecenia p
                        WHERE p.Id IN (SELECT MAX(q.Id) FROM _produkcjaGT_PozycjaZlecenia q
                                       WHERE " + warunek + " AND q.IdTw_Sub IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + @")
                                       GROUP BY q.IdTw_Sub)", parametry))
                {
                    // A failed part discards the map and everything read so far.
                    encje = null;
                    return false;
                }
                // The map is keyed by product; a product with no matching position has no entry.
                foreach (var e in wynik) encje[e.IdTw_Sub] = e;
            }
            return true;
        }

        public static bool Wczytaj_WgIdsTwOstatniBrygadzista(out Dictionary<int, PozycjaZlecenia> encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw)
        {
            // Only positions with a workstation set count.
            return Wczytaj_WgIdsTwOstatnia(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, idsTw, "q.Stanowisko_Id IS NOT NULL");
        }

        public static bool Wczytaj_WgIdsTwOstatniCzasZReki(out Dictionary<int, PozycjaZlecenia> encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw)
        {
            // Only positions with a positive manual time count.
            return Wczytaj_WgIdsTwOstatnia(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, idsTw, "q.Czas_z_reki > 0");
        }

        /// <summary>
        /// The latest position of the product with a workstation set; null (and true) when none.
        /// </summary>
        public static bool Wczytaj_WgIdTwOstatniBrygadzista(out PozycjaZlecenia encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw)
        {
            encja = null;
            if (!Wczytaj_WgIdsTwOstatniBrygadzista(out Dictionary<int, PozycjaZlecenia> encje, bazaProdukcji, bazaMagazyn, bazaKadry, new[] { idTw }))
                return false;
            // TryGetValue leaves encja null when the product has no such position.
            encje.TryGetValue(idTw, out encja);
            return true;
        }

        /// <summary>
        /// The latest position of the product with a manual time; null (and true) when none.
        /// </summary>
        public static bool Wczytaj_WgIdTwOstatniCzasZReki(out PozycjaZlecenia encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw)
        {
            encja = null;
            if (!Wczytaj_WgIdsTwOstatniCzasZReki(out Dictionary<int, PozycjaZlecenia> encje, bazaProdukcji, bazaMagazyn, bazaKadry, new[] { idTw }))
                return false;
            // TryGetValue leaves encja null when the product has no position with a manual time.
            encje.TryGetValue(idTw, out encja);
            return true;
        }

        public override string ToString()
        {
            // Symbol "AB" and Nazwa "Box" give "AB - Box". A null Symbol adds nothing, so Trim
            // leaves "- Box".
            return (Symbol + " - " + Nazwa).Trim();
        }

    }
}
