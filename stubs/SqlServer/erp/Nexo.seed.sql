-- Stand-in ERP seed data (nexo database) for tries: units, VAT rates, a warehouse, goods with one
-- kit, stock with its receipt (PZ, delivery codes), a company, a person and user, a customer order with
-- its lines, an own flag and the own company with its address. Made up for the stand-in; loaded after Nexo.schema.sql.
-- Operator 3C9A1E52-7B4D-4F08-A6E1-2D5B8C0F9A17 (Szef) has an empty password (Haslo NULL); a set
-- password is stored as SHA-256 of UTF-8(operator GUID in lower case + password).

INSERT INTO JednostkiMiar (Id, Symbol) VALUES (1, N'szt.')
INSERT INTO JednostkiMiar (Id, Symbol) VALUES (2, N'op.')

INSERT INTO StawkiVat (Id, Nazwa, Symbol, Stawka, Systemowa, NumerPorzadkowy, KolejnoscDlaSprzedazy, KolejnoscDlaZakupu) VALUES ('8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', N'23%', N'23', 0.23, 1, 1, 1, 1)
INSERT INTO StawkiVat (Id, Nazwa, Symbol, Stawka, Systemowa, NumerPorzadkowy, KolejnoscDlaSprzedazy, KolejnoscDlaZakupu) VALUES ('8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B308', N'8%', N'8', 0.08, 1, 2, 2, 2)

INSERT INTO Waluty (Id, Symbol) VALUES (1, N'PLN')
INSERT INTO Panstwa (Id, Nazwa, KodPanstwaUE, CzlonekUE) VALUES (1, N'Polska', N'PL', 1)
INSERT INTO Wojewodztwa (Id, Nazwa) VALUES (7, N'mazowieckie')

INSERT INTO Magazyny (Id, Symbol, Nazwa, Opis, MagazynGlowny, POS, Adres_Id) VALUES (1, N'MAG', N'Magazyn główny', N'', 1, 0, NULL)

INSERT INTO GrupyAsortymentu (Id, Nazwa, IsInRecycleBin) VALUES (1, N'Podstawowa', 0)
INSERT INTO GrupyAsortymentu (Id, Nazwa, IsInRecycleBin) VALUES (2, N'Wyroby gotowe', 0)
INSERT INTO CechyAsortymentu (Id, Nazwa, IsInRecycleBin) VALUES (1, N'Produkcja', 0)

INSERT INTO Asortymenty (Id, Symbol, Nazwa, Opis, Uwagi, PKWiU, PelnaCharakterystyka, Rodzaj_Id, Grupa_Id, StawkaVatSprzedaz_Id, StawkaVatKupno_Id, IsInRecycleBin) VALUES (1, N'BLAT-01', N'Blat dębowy 120x60', N'', N'', N'', N'', 2, 1, '8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', '8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', 0)
INSERT INTO Asortymenty (Id, Symbol, Nazwa, Opis, Uwagi, PKWiU, PelnaCharakterystyka, Rodzaj_Id, Grupa_Id, StawkaVatSprzedaz_Id, StawkaVatKupno_Id, IsInRecycleBin) VALUES (2, N'NOGA-01', N'Noga stalowa 72 cm', N'', N'', N'', N'', 2, 1, '8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', '8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', 0)
INSERT INTO Asortymenty (Id, Symbol, Nazwa, Opis, Uwagi, PKWiU, PelnaCharakterystyka, Rodzaj_Id, Grupa_Id, StawkaVatSprzedaz_Id, StawkaVatKupno_Id, IsInRecycleBin) VALUES (3, N'STOL-01', N'Stół dębowy 120x60', N'', N'', N'', N'', 4, 2, '8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', '8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', 0)
INSERT INTO CechyAsortymentuAsortyment (Asortymenty_Id, Cechy_Id) VALUES (3, 1)
INSERT INTO Asortymenty_PolaWlasneAsortyment (Id, PoleWlasne1) VALUES (3, N'')

INSERT INTO JednostkiMiarAsortymentow (Id, Asortyment_Id, AsortymentPodstawowej_Id, JednostkaMiary_Id, Masa, Objetosc) VALUES (1, 1, 1, 1, 12.5, 0)
INSERT INTO JednostkiMiarAsortymentow (Id, Asortyment_Id, AsortymentPodstawowej_Id, JednostkaMiary_Id, Masa, Objetosc) VALUES (2, 2, 2, 1, 1.2, 0)
INSERT INTO JednostkiMiarAsortymentow (Id, Asortyment_Id, AsortymentPodstawowej_Id, JednostkaMiary_Id, Masa, Objetosc) VALUES (3, 3, 3, 1, 17.5, 0)
INSERT INTO KodyKreskowe (Id, JednostkaMiaryAsortymentu_Id, JednostkaMiaryAsortymentuZKodemPodstawowym_Id, Kod) VALUES (1, 3, 3, N'5900000000042')

INSERT INTO SkladnikiKompletu (Id, Komplet_Id, Skladnik_Id, Ilosc, JednostkaMiaryAsortymentu_Id) VALUES (1, 3, 1, 1, 1)
INSERT INTO SkladnikiKompletu (Id, Komplet_Id, Skladnik_Id, Ilosc, JednostkaMiaryAsortymentu_Id) VALUES (2, 3, 2, 4, 2)

INSERT INTO StanyMagazynowe (Id, Asortyment_Id, Magazyn_Id, IloscDostepna, IloscZadysponowana, IloscZarezerwowanaDostawowo, IloscZarezerwowanaIlosciowo) VALUES (1, 1, 1, 40, 0, 0, 0)
INSERT INTO StanyMagazynowe (Id, Asortyment_Id, Magazyn_Id, IloscDostepna, IloscZadysponowana, IloscZarezerwowanaDostawowo, IloscZarezerwowanaIlosciowo) VALUES (2, 2, 1, 150, 0, 0, 0)
INSERT INTO StanWMagazynieZakresy (Asortyment_Id, Magazyn_Id, StanMinimalny, StanOptymalny) VALUES (1, 1, 5, 20)

-- Podmioty.Typ: 1 a person, 2 a company (whose Firmy row shares its Id).
INSERT INTO Podmioty (Id, Typ, Podtyp, NazwaSkrocona, NIP, Telefon, Uwagi, Aktywny, Jednorazowy, Domena) VALUES (1, 2, 1, N'MEBLEX', N'5260000000', N'22 000 00 00', N'', 1, 0, N'')
INSERT INTO Firmy (Id, Firma_Podmiot_Id, Nazwa, REGON) VALUES (1, 1, N'Meblex sp. z o.o.', N'123456785')
INSERT INTO Podmioty (Id, Typ, Podtyp, NazwaSkrocona, NIP, Telefon, Uwagi, Aktywny, Jednorazowy, Domena) VALUES (2, 1, 1, N'Nowak Anna', N'', N'', N'', 1, 0, N'')
INSERT INTO Osoby (Id, Podmiot_Id, Imie, Nazwisko, DrugieImie, PESEL, Plec, SeriaINumerDokumentuTozsamosci) VALUES (1, 2, N'Anna', N'Nowak', N'', N'', 2, N'')
INSERT INTO Pracownicy (Id, Osoba_Id, Aktywny, NazwiskoRodowe) VALUES (1, 1, 1, N'')
INSERT INTO Uzytkownicy (Id, Login, Haslo, Osoba_Id, Ukryty, PodstawoweKontoPocztoweId) VALUES ('3C9A1E52-7B4D-4F08-A6E1-2D5B8C0F9A17', N'Szef', NULL, 1, 0, NULL)
INSERT INTO Grupy (Id, Nazwa, TypPodmiotu) VALUES (1, N'Odbiorcy', 1)
-- The own company (Podtyp 11), whose basic address is the company's address (type 8) with a valid tax id.
INSERT INTO Podmioty (Id, Typ, Podtyp, NazwaSkrocona, NIP, Telefon, Uwagi, Aktywny, Jednorazowy, Domena) VALUES (4, 2, 11, N'STOLARNIA', N'5213000009', N'22 100 10 10', N'', 1, 0, N'')
INSERT INTO Firmy (Id, Firma_Podmiot_Id, Nazwa, REGON) VALUES (4, 4, N'Stolarnia Próbna sp. z o.o.', N'')
INSERT INTO Adresy (Id, LiniaCalosc, Panstwo_Id) VALUES (1, N'Fabryczna 1', 1)
INSERT INTO AdresySzczegoly (Id, Adres_Id, Gmina_Id, KodPocztowy, Miejscowosc, NrDomu, NrLokalu, Poczta, Ulica, Wojewodztwo_Id) VALUES (1, 1, NULL, N'05-500', N'Piaseczno', N'1', N'', N'Piaseczno', N'Fabryczna', 7)
INSERT INTO Adresy_AdresPodmiotu (Id, Podmiot_Id, PodmiotAdresuPodstawowego_Id) VALUES (1, 4, 4)
INSERT INTO PodmiotGrupa (Grupy_Id, Podmioty_Id) VALUES (1, 1)

INSERT INTO FlagiWlasne (Id, Nazwa, Kolor, SzybkaFlaga) VALUES (1, N'Do produkcji', 255, 1)
INSERT INTO KategorieDokumentow (Id, nazwa, Podtytul) VALUES (1, N'Sprzedaż', N'')

INSERT INTO Dokumenty (Id, Symbol, NumerWewnetrzny_Numer, NumerWewnetrzny_PelnaSygnatura, NumerWewnetrzny_RozszerzenieNumeru, NumerZewnetrzny, PodmiotId, OdbiorcaId, MagazynId, DataWprowadzenia, DataSprzedazy, TerminRealizacji, StatusDokumentuId, Tytul, Podtytul, Uwagi, KategoriaDokumentuId, Wartosc_NettoPoRabacie, Wartosc_BruttoPoRabacie, Wartosc_VatPoRabacie, KwotaDoZaplaty, Wystawil, Dokument_Waluta_Id)
    VALUES (1, N'ZK', 1, N'ZK 1/2024', N'', N'', 1, 1, 1, '2024-03-01 00:00:00.000', NULL, '2024-03-15 00:00:00.000', 1, N'Zamówienie od klienta', N'', N'', 1, 1798, 2211.54, 413.54, 2211.54, N'Anna Nowak', 1)
INSERT INTO PozycjeDokumentu (Id, Dokument_Id, LP, AsortymentAktualnyId, JednostkaMiaryAsId, Ilosc, IloscWJednostceBazowej, Cena_NettoPoRabacie, Cena_BruttoPoRabacie, Wartosc_NettoPoRabacie, Wartosc_BruttoPoRabacie, Wartosc_VatPoRabacie, StawkaVatId, Opis, Termin)
    VALUES (1, 1, 1, 3, 3, 2, 2, 899, 1105.77, 1798, 2211.54, 413.54, '8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', N'', NULL)

-- The receipt of the stock above: a PZ from a supplier, one batch (delivery code) per line.
INSERT INTO Podmioty (Id, Typ, Podtyp, NazwaSkrocona, NIP, Telefon, Uwagi, Aktywny, Jednorazowy, Domena) VALUES (3, 2, 1, N'TARTAK', N'7740001454', N'', N'', 1, 0, N'')
INSERT INTO Firmy (Id, Firma_Podmiot_Id, Nazwa, REGON) VALUES (3, 3, N'Tartak Las sp. j.', N'')
INSERT INTO Dokumenty (Id, Symbol, NumerWewnetrzny_Numer, NumerWewnetrzny_PelnaSygnatura, NumerWewnetrzny_RozszerzenieNumeru, NumerZewnetrzny, PodmiotId, OdbiorcaId, MagazynId, DataWprowadzenia, DataSprzedazy, TerminRealizacji, StatusDokumentuId, Tytul, Podtytul, Uwagi, KategoriaDokumentuId, Wartosc_NettoPoRabacie, Wartosc_BruttoPoRabacie, Wartosc_VatPoRabacie, KwotaDoZaplaty, Wystawil, Dokument_Waluta_Id)
    VALUES (2, N'PZ', 1, N'PZ 1/2024', N'', N'FV 12/02/2024', 3, 3, 1, '2024-02-20 00:00:00.000', NULL, NULL, 1, N'Przyjęcie zewnętrzne', N'', N'', NULL, 14500, 17835, 3335, 17835, N'Anna Nowak', 1)
INSERT INTO PozycjeDokumentu (Id, Dokument_Id, LP, AsortymentAktualnyId, JednostkaMiaryAsId, Ilosc, IloscWJednostceBazowej, Cena_NettoPoRabacie, Cena_BruttoPoRabacie, Wartosc_NettoPoRabacie, Wartosc_BruttoPoRabacie, Wartosc_VatPoRabacie, StawkaVatId, Opis, Termin, KosztMagazynowy, JednostkowyKosztMagazynowy)
    VALUES (2, 2, 1, 1, 1, 40, 40, 250, 307.5, 10000, 12300, 2300, '8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', N'', NULL, 10000, 250)
INSERT INTO PozycjeDokumentu (Id, Dokument_Id, LP, AsortymentAktualnyId, JednostkaMiaryAsId, Ilosc, IloscWJednostceBazowej, Cena_NettoPoRabacie, Cena_BruttoPoRabacie, Wartosc_NettoPoRabacie, Wartosc_BruttoPoRabacie, Wartosc_VatPoRabacie, StawkaVatId, Opis, Termin, KosztMagazynowy, JednostkowyKosztMagazynowy)
    VALUES (3, 2, 2, 2, 2, 150, 150, 30, 36.9, 4500, 5535, 1035, '8F0C2D4A-1B3E-4A5C-9D6E-7F8091A2B323', N'', NULL, 4500, 30)
INSERT INTO Partie (Id, Numer, Ilosc, Termin) VALUES (1, N'D/2024/01', 40, NULL)
INSERT INTO Partie (Id, Numer, Ilosc, Termin) VALUES (2, N'D/2024/02', 150, NULL)
INSERT INTO Przychody (Id, Asortyment_Id, Magazyn_Id, Ilosc, Data, Partia_Id) VALUES (1, 1, 1, 40, '2024-02-20 00:00:00.000', 1)
INSERT INTO Przychody (Id, Asortyment_Id, Magazyn_Id, Ilosc, Data, Partia_Id) VALUES (2, 2, 1, 150, '2024-02-20 00:00:00.000', 2)
INSERT INTO SpecyfikacjePozycji (Id, PozycjaDokumentu_Id, Partia_Id, Numer, Ilosc, JednostkaMiaryAsortymentu_Id, Termin) VALUES (1, 2, 1, N'D/2024/01', 40, 1, NULL)
INSERT INTO SpecyfikacjePozycji (Id, PozycjaDokumentu_Id, Partia_Id, Numer, Ilosc, JednostkaMiaryAsortymentu_Id, Termin) VALUES (2, 3, 2, N'D/2024/02', 150, 2, NULL)
