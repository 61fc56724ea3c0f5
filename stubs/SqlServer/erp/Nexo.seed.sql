-- Stand-in ERP seed data (nexo database) for tries: units, VAT rates, a warehouse, goods with one
-- kit, stock, a company, a person and user, a customer order with its lines and an own flag.
-- Made up for the stand-in; loaded after Nexo.schema.sql.

INSERT INTO JednostkiMiar (Id, Symbol) VALUES (1, N'szt.')
INSERT INTO JednostkiMiar (Id, Symbol) VALUES (2, N'op.')

INSERT INTO StawkiVat (Id, Nazwa, Symbol, Stawka, Systemowa, NumerPorzadkowy, KolejnoscDlaSprzedazy, KolejnoscDlaZakupu) VALUES (1, N'23%', N'23', 23, 1, 1, 1, 1)
INSERT INTO StawkiVat (Id, Nazwa, Symbol, Stawka, Systemowa, NumerPorzadkowy, KolejnoscDlaSprzedazy, KolejnoscDlaZakupu) VALUES (2, N'8%', N'8', 8, 1, 2, 2, 2)

INSERT INTO Waluty (Id, Symbol) VALUES (1, N'PLN')
INSERT INTO Panstwa (Id, Nazwa, KodPanstwaUE, CzlonekUE) VALUES (1, N'Polska', N'PL', 1)
INSERT INTO Wojewodztwa (Id, Nazwa) VALUES (7, N'mazowieckie')

INSERT INTO Magazyny (Id, Symbol, Nazwa, Opis, MagazynGlowny, POS, Adres_Id) VALUES (1, N'MAG', N'Magazyn główny', N'', 1, 0, NULL)

INSERT INTO GrupyAsortymentu (Id, Nazwa, IsInRecycleBin) VALUES (1, N'Podstawowa', 0)
INSERT INTO GrupyAsortymentu (Id, Nazwa, IsInRecycleBin) VALUES (2, N'Wyroby gotowe', 0)
INSERT INTO CechyAsortymentu (Id, Nazwa, IsInRecycleBin) VALUES (1, N'Produkcja', 0)

INSERT INTO Asortymenty (Id, Symbol, Nazwa, Opis, Uwagi, PKWiU, PelnaCharakterystyka, Rodzaj_Id, Grupa_Id, StawkaVatSprzedaz_Id, StawkaVatKupno_Id, IsInRecycleBin) VALUES (1, N'BLAT-01', N'Blat dębowy 120x60', N'', N'', N'', N'', 1, 1, 1, 1, 0)
INSERT INTO Asortymenty (Id, Symbol, Nazwa, Opis, Uwagi, PKWiU, PelnaCharakterystyka, Rodzaj_Id, Grupa_Id, StawkaVatSprzedaz_Id, StawkaVatKupno_Id, IsInRecycleBin) VALUES (2, N'NOGA-01', N'Noga stalowa 72 cm', N'', N'', N'', N'', 1, 1, 1, 1, 0)
INSERT INTO Asortymenty (Id, Symbol, Nazwa, Opis, Uwagi, PKWiU, PelnaCharakterystyka, Rodzaj_Id, Grupa_Id, StawkaVatSprzedaz_Id, StawkaVatKupno_Id, IsInRecycleBin) VALUES (3, N'STOL-01', N'Stół dębowy 120x60', N'', N'', N'', N'', 3, 2, 1, 1, 0)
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

INSERT INTO Podmioty (Id, Typ, Podtyp, NazwaSkrocona, NIP, Telefon, Uwagi, Aktywny, Jednorazowy, Domena) VALUES (1, 1, 1, N'MEBLEX', N'5260000000', N'22 000 00 00', N'', 1, 0, N'')
INSERT INTO Firmy (Id, Firma_Podmiot_Id, Nazwa, REGON) VALUES (1, 1, N'Meblex sp. z o.o.', N'123456785')
INSERT INTO Podmioty (Id, Typ, Podtyp, NazwaSkrocona, NIP, Telefon, Uwagi, Aktywny, Jednorazowy, Domena) VALUES (2, 2, 1, N'Nowak Anna', N'', N'', N'', 1, 0, N'')
INSERT INTO Osoby (Id, Podmiot_Id, Imie, Nazwisko, DrugieImie, PESEL, Plec, SeriaINumerDokumentuTozsamosci) VALUES (1, 2, N'Anna', N'Nowak', N'', N'', 2, N'')
INSERT INTO Pracownicy (Id, Osoba_Id, Aktywny, NazwiskoRodowe) VALUES (1, 1, 1, N'')
INSERT INTO Uzytkownicy (Id, Login, Osoba_Id, Ukryty, PodstawoweKontoPocztoweId) VALUES (1, N'Szef', 1, 0, NULL)
INSERT INTO Grupy (Id, Nazwa, TypPodmiotu) VALUES (1, N'Odbiorcy', 1)
INSERT INTO PodmiotGrupa (Grupy_Id, Podmioty_Id) VALUES (1, 1)

INSERT INTO FlagiWlasne (Id, Nazwa, Kolor, SzybkaFlaga) VALUES (1, N'Do produkcji', 255, 1)
INSERT INTO KategorieDokumentow (Id, nazwa, Podtytul) VALUES (1, N'Sprzedaż', N'')

INSERT INTO Dokumenty (Id, Symbol, NumerWewnetrzny_Numer, NumerWewnetrzny_PelnaSygnatura, NumerWewnetrzny_RozszerzenieNumeru, NumerZewnetrzny, PodmiotId, OdbiorcaId, MagazynId, DataWprowadzenia, DataSprzedazy, TerminRealizacji, StatusDokumentuId, Tytul, Podtytul, Uwagi, KategoriaDokumentuId, Wartosc_NettoPoRabacie, Wartosc_BruttoPoRabacie, Wartosc_VatPoRabacie, KwotaDoZaplaty, Wystawil, Dokument_Waluta_Id)
    VALUES (1, N'ZK', 1, N'ZK 1/2024', N'', N'', 1, 1, 1, '2024-03-01 00:00:00.000', NULL, '2024-03-15 00:00:00.000', 1, N'Zamówienie od klienta', N'', N'', 1, 1798, 2211.54, 413.54, 2211.54, N'Anna Nowak', 1)
INSERT INTO PozycjeDokumentu (Id, Dokument_Id, LP, AsortymentAktualnyId, JednostkaMiaryAsId, Ilosc, IloscWJednostceBazowej, Cena_NettoPoRabacie, Cena_BruttoPoRabacie, Wartosc_NettoPoRabacie, Wartosc_BruttoPoRabacie, Wartosc_VatPoRabacie, StawkaVatId, Opis, Termin)
    VALUES (1, 1, 1, 3, 3, 2, 2, 899, 1105.77, 1798, 2211.54, 413.54, 1, N'', NULL)
