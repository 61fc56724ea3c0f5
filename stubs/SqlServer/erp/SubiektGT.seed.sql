-- Stand-in ERP seed data (Subiekt GT / Navireo database) for tries: a warehouse, VAT rates, goods,
-- one kit with its parts, stock, prices, the own company, a customer with its addresses, an order and a receipt,
-- users and employees. Made up for the stand-in; loaded after SubiektGT.schema.sql.

EXEC sp_addextendedproperty @name = N'inspdm', @value = 'true'

INSERT INTO pd__Podmiot (pd_TypKadr) VALUES (0)

INSERT INTO sl_Magazyn (mag_Id, mag_Symbol, mag_Nazwa, mag_Opis, mag_Glowny, mag_POS, mag_Status) VALUES (1, N'MAG', N'Magazyn główny', N'', 1, 0, 1)
INSERT INTO sl_Magazyn (mag_Id, mag_Symbol, mag_Nazwa, mag_Opis, mag_Glowny, mag_POS, mag_Status) VALUES (2, N'PROD', N'Magazyn produkcji', N'', 0, 0, 1)

INSERT INTO sl_StawkaVAT (vat_Id, vat_Nazwa, vat_Symbol, vat_Stawka, vat_Rodzaj, vat_Pozycja, vat_CzySystemowa, vat_CzyWidoczna) VALUES (100001, N'23%', N'23', 23, 1, 1, 1, 1)
INSERT INTO sl_StawkaVAT (vat_Id, vat_Nazwa, vat_Symbol, vat_Stawka, vat_Rodzaj, vat_Pozycja, vat_CzySystemowa, vat_CzyWidoczna) VALUES (100002, N'8%', N'8', 8, 1, 2, 1, 1)

INSERT INTO sl_Waluta (wl_Id, wl_Symbol, wl_Nazwa, wl_LiczbaJednostek, wl_Aktywna) VALUES (1, N'PLN', N'złoty polski', 1, 1)

INSERT INTO sl_GrupaTw (grt_Id, grt_Nazwa, grt_NrAnalityka) VALUES (1, N'Podstawowa', N'1')
INSERT INTO sl_GrupaTw (grt_Id, grt_Nazwa, grt_NrAnalityka) VALUES (2, N'Materiały', N'2')
INSERT INTO sl_GrupaTw (grt_Id, grt_Nazwa, grt_NrAnalityka) VALUES (3, N'Wyroby gotowe', N'3')

INSERT INTO sl_CechaTw (ctw_Id, ctw_Nazwa) VALUES (1, N'Produkcja')
INSERT INTO sl_CechaTw (ctw_Id, ctw_Nazwa) VALUES (2, N'Zakup')

INSERT INTO tw_Parametr (twp_Id, twp_NazwaCeny1, twp_NazwaCeny2, twp_NazwaCeny3, twp_Nazwa1, twp_Nazwa2) VALUES (1, N'Detaliczna', N'Hurtowa', N'Specjalna', N'Kolor', N'Wymiar')

-- goods: 1 = goods, 2 = service, 8 = kit
INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Rodzaj, tw_IdGrupa, tw_JednMiary, tw_IdVatSp, tw_IdVatZak, tw_Zablokowany, tw_PodstKodKresk, tw_Masa, tw_StanMin, tw_SklepInternet, tw_Uwagi, tw_PKWiU, tw_DostSymbol, tw_CzasDostawy, tw_Pole1)
    VALUES (1, N'BLAT-01', N'Blat dębowy 120x60', N'Blat z litego drewna', 1, 2, N'szt.', 100001, 100001, 0, N'5900000000011', 12.5, 5, 0, N'', N'', N'D-BL01', 3, N'')
INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Rodzaj, tw_IdGrupa, tw_JednMiary, tw_IdVatSp, tw_IdVatZak, tw_Zablokowany, tw_PodstKodKresk, tw_Masa, tw_StanMin, tw_SklepInternet, tw_Uwagi, tw_PKWiU, tw_DostSymbol, tw_CzasDostawy, tw_Pole1)
    VALUES (2, N'NOGA-01', N'Noga stalowa 72 cm', N'', 1, 2, N'szt.', 100001, 100001, 0, N'5900000000028', 1.2, 20, 0, N'', N'', N'D-NG01', 5, N'')
INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Rodzaj, tw_IdGrupa, tw_JednMiary, tw_IdVatSp, tw_IdVatZak, tw_Zablokowany, tw_PodstKodKresk, tw_Masa, tw_StanMin, tw_SklepInternet, tw_Uwagi, tw_PKWiU, tw_DostSymbol, tw_CzasDostawy, tw_Pole1)
    VALUES (3, N'WKRET-4x30', N'Wkręt 4x30', N'', 1, 2, N'szt.', 100001, 100001, 0, N'5900000000035', 0.002, 500, 0, N'', N'', N'', 2, N'')
INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Rodzaj, tw_IdGrupa, tw_JednMiary, tw_IdVatSp, tw_IdVatZak, tw_Zablokowany, tw_PodstKodKresk, tw_Masa, tw_StanMin, tw_SklepInternet, tw_Uwagi, tw_PKWiU, tw_DostSymbol, tw_CzasDostawy, tw_Pole1)
    VALUES (4, N'STOL-01', N'Stół dębowy 120x60', N'Stół z blatem dębowym', 8, 3, N'szt.', 100001, 100001, 0, N'5900000000042', 17.5, 0, 1, N'', N'31.01', N'', 7, N'')
INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Rodzaj, tw_IdGrupa, tw_JednMiary, tw_IdVatSp, tw_IdVatZak, tw_Zablokowany, tw_PodstKodKresk, tw_Masa, tw_StanMin, tw_SklepInternet, tw_Uwagi, tw_PKWiU, tw_DostSymbol, tw_CzasDostawy, tw_Pole1)
    VALUES (5, N'MONTAZ', N'Usługa montażu', N'', 2, 1, N'godz.', 100001, 100001, 0, N'', 0, 0, 0, N'', N'', N'', 0, N'')

INSERT INTO tw_Komplet (kpl_Id, kpl_IdKomplet, kpl_IdSkladnik, kpl_Liczba) VALUES (1, 4, 1, 1)
INSERT INTO tw_Komplet (kpl_Id, kpl_IdKomplet, kpl_IdSkladnik, kpl_Liczba) VALUES (2, 4, 2, 4)
INSERT INTO tw_Komplet (kpl_Id, kpl_IdKomplet, kpl_IdSkladnik, kpl_Liczba) VALUES (3, 4, 3, 16)

INSERT INTO tw_CechaTw (cht_Id, cht_IdCecha, cht_IdTowar) VALUES (1, 1, 4)
INSERT INTO tw_CechaTw (cht_Id, cht_IdCecha, cht_IdTowar) VALUES (2, 2, 1)
INSERT INTO tw_CechaTw (cht_Id, cht_IdCecha, cht_IdTowar) VALUES (3, 2, 2)

INSERT INTO tw_KodKreskowy (kk_Id, kk_IdTowar, kk_Kod) VALUES (1, 1, N'5900000000011')
INSERT INTO tw_KodKreskowy (kk_Id, kk_IdTowar, kk_Kod) VALUES (2, 4, N'5900000000042')

INSERT INTO tw_JednMiary (jm_Id, jm_IdTowar, jm_IdJednMiary, jm_Przelicznik, jm_DlaNaklejek) VALUES (1, 3, N'op.', 100, 0)

INSERT INTO tw_Stan (st_TowId, st_MagId, st_Stan, st_StanMin, st_StanMax, st_StanRez) VALUES (1, 1, 40, 5, 100, 0)
INSERT INTO tw_Stan (st_TowId, st_MagId, st_Stan, st_StanMin, st_StanMax, st_StanRez) VALUES (2, 1, 150, 20, 400, 0)
INSERT INTO tw_Stan (st_TowId, st_MagId, st_Stan, st_StanMin, st_StanMax, st_StanRez) VALUES (3, 1, 3000, 500, 10000, 0)
INSERT INTO tw_Stan (st_TowId, st_MagId, st_Stan, st_StanMin, st_StanMax, st_StanRez) VALUES (4, 1, 2, 0, 50, 2)
INSERT INTO tw_Stan (st_TowId, st_MagId, st_Stan, st_StanMin, st_StanMax, st_StanRez) VALUES (1, 2, 0, 0, 0, 0)

INSERT INTO tw_Cena (tc_Id, tc_IdTowar, tc_CenaNetto0, tc_CenaBrutto0, tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_WalutaId, tc_PodstawaKC) VALUES (1, 1, 200, 246, 320, 393.6, 300, 369, N'PLN', 1)
INSERT INTO tw_Cena (tc_Id, tc_IdTowar, tc_CenaNetto0, tc_CenaBrutto0, tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_WalutaId, tc_PodstawaKC) VALUES (2, 2, 25, 30.75, 40, 49.2, 36, 44.28, N'PLN', 1)
INSERT INTO tw_Cena (tc_Id, tc_IdTowar, tc_CenaNetto0, tc_CenaBrutto0, tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_WalutaId, tc_PodstawaKC) VALUES (3, 3, 0.05, 0.06, 0.1, 0.12, 0.08, 0.1, N'PLN', 1)
INSERT INTO tw_Cena (tc_Id, tc_IdTowar, tc_CenaNetto0, tc_CenaBrutto0, tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_WalutaId, tc_PodstawaKC) VALUES (4, 4, 350, 430.5, 899, 1105.77, 820, 1008.6, N'PLN', 1)
INSERT INTO tw_Cena (tc_Id, tc_IdTowar, tc_CenaNetto0, tc_CenaBrutto0, tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_WalutaId, tc_PodstawaKC) VALUES (5, 5, 0, 0, 80, 98.4, 80, 98.4, N'PLN', 1)

INSERT INTO sl_GrupaKh (grk_Id, grk_Nazwa) VALUES (1, N'Odbiorcy')
INSERT INTO kh__Kontrahent (kh_Id, kh_Symbol, kh_Rodzaj, kh_IdGrupa, kh_Osoba, kh_Jednorazowy, kh_Zablokowany, kh_EMail, kh_WWW, kh_REGON, kh_Uwagi, kh_Imie, kh_Nazwisko, kh_Kontakt)
    VALUES (1, N'MEBLEX', 1, 1, 0, 0, 0, N'biuro@meblex.example', N'', N'123456785', N'', N'', N'', N'Jan Kowalski')
INSERT INTO kh__Kontrahent (kh_Id, kh_Symbol, kh_Rodzaj, kh_IdGrupa, kh_Osoba, kh_Jednorazowy, kh_Zablokowany, kh_EMail, kh_WWW, kh_REGON, kh_Uwagi, kh_Imie, kh_Nazwisko, kh_Kontakt)
    VALUES (2, N'DREWPOL', 2, 1, 0, 0, 0, N'handel@drewpol.example', N'', N'', N'', N'', N'', N'')
INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Nazwa, adr_NazwaPelna, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_Poczta, adr_NIP, adr_Telefon, adr_IdPanstwo, adr_IdWojewodztwo, adr_Adres)
    VALUES (1, 1, 1, N'MEBLEX', N'Meblex sp. z o.o.', N'Meblex spółka z ograniczoną odpowiedzialnością', N'Leśna', N'5', N'', N'00-950', N'Warszawa', N'Warszawa', N'5260000005', N'22 000 00 00', 1, 7, N'Leśna 5')
INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Nazwa, adr_NazwaPelna, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_Poczta, adr_NIP, adr_Telefon, adr_IdPanstwo, adr_IdWojewodztwo, adr_Adres)
    VALUES (2, 2, 1, N'DREWPOL', N'Drewpol', N'Drewpol s.c.', N'Tartaczna', N'12', N'', N'30-001', N'Kraków', N'Kraków', N'6760000003', N'', 1, 6, N'Tartaczna 12')
INSERT INTO sl_Panstwo (pa_Id, pa_Nazwa, pa_KodPanstwaUE, pa_CzlonekUE) VALUES (1, N'Polska', N'PL', 1)
INSERT INTO sl_Wojewodztwo (woj_Id, woj_Nazwa) VALUES (6, N'małopolskie')
INSERT INTO sl_Wojewodztwo (woj_Id, woj_Nazwa) VALUES (7, N'mazowieckie')

INSERT INTO pd_Uzytkownik (uz_Id, uz_Identyfikator, uz_Imie, uz_Nazwisko, uz_Status, uz_EMail, uz_Haslo, uz_IdPracownika) VALUES (1, N'Szef', N'Anna', N'Nowak', 1, N'', N'', 1)
INSERT INTO sl_GrupaPrac (grp_Id, grp_Nazwa) VALUES (1, N'Produkcja')
INSERT INTO pr_Pracownik (pr_Id, pr_Imie, pr_Imie2, pr_Nazwisko, pr_NazwiskoRodowe, pr_Aktywny, pr_IdGrupy, pr_PESEL, pr_NIP, pr_Plec) VALUES (1, N'Anna', N'', N'Nowak', N'', 1, 1, N'', N'', 2)
INSERT INTO pr_Pracownik (pr_Id, pr_Imie, pr_Imie2, pr_Nazwisko, pr_NazwiskoRodowe, pr_Aktywny, pr_IdGrupy, pr_PESEL, pr_NIP, pr_Plec) VALUES (2, N'Piotr', N'', N'Wiśniewski', N'', 1, 1, N'', N'', 1)
INSERT INTO pr_Pracownik (pr_Id, pr_Imie, pr_Imie2, pr_Nazwisko, pr_NazwiskoRodowe, pr_Aktywny, pr_IdGrupy, pr_PESEL, pr_NIP, pr_Plec) VALUES (3, N'Marek', N'', N'Zieliński', N'', 1, 1, N'', N'', 1)

-- a customer order (16) for two tables and a warehouse receipt (10) of legs
INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_Nr, dok_NrPelny, dok_NrRoz, dok_MagId, dok_OdbiorcaId, dok_PlatnikId, dok_DataWyst, dok_DataMag, dok_TerminRealizacji, dok_Status, dok_JestRuchMag, dok_JestTylkoDoOdczytu, dok_WartNetto, dok_WartBrutto, dok_WartVat, dok_Waluta, dok_WalutaKurs, dok_Uwagi, dok_Tytul, dok_Podtytul, dok_Wystawil, dok_PersonelId)
    VALUES (1, 16, 0, 1, N'ZK 1/2024', N'', 1, 1, 1, '2024-03-01 00:00:00.000', '2024-03-01 00:00:00.000', '2024-03-15 00:00:00.000', 6, 0, 0, 1798, 2211.54, 413.54, N'PLN', 1, N'Pilne', N'Zamówienie od klienta', N'', N'Anna Nowak', 1)
INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_Nr, dok_NrPelny, dok_NrRoz, dok_MagId, dok_OdbiorcaId, dok_PlatnikId, dok_DataWyst, dok_DataMag, dok_TerminRealizacji, dok_Status, dok_JestRuchMag, dok_JestTylkoDoOdczytu, dok_WartNetto, dok_WartBrutto, dok_WartVat, dok_Waluta, dok_WalutaKurs, dok_Uwagi, dok_Tytul, dok_Podtytul, dok_Wystawil, dok_PersonelId)
    VALUES (2, 10, 0, 1, N'PZ 1/2024', N'', 1, 2, 2, '2024-02-20 00:00:00.000', '2024-02-20 00:00:00.000', NULL, 1, 1, 0, 2500, 3075, 575, N'PLN', 1, N'', N'Przyjęcie zewnętrzne', N'', N'Anna Nowak', 1)
INSERT INTO dok_Pozycja (ob_Id, ob_DokHanId, ob_DokHanLp, ob_DokMagId, ob_DokMagLp, ob_TowId, ob_TowRodzaj, ob_Ilosc, ob_IloscMag, ob_Jm, ob_CenaNetto, ob_CenaBrutto, ob_WartNetto, ob_WartBrutto, ob_WartVat, ob_VatId, ob_VatProc, ob_MagId, ob_Status, ob_Znak, ob_Opis, ob_Rabat)
    VALUES (1, 1, 1, NULL, NULL, 4, 8, 2, 2, N'szt.', 899, 1105.77, 1798, 2211.54, 413.54, 100001, 23, 1, 1, -1, N'', 0)
INSERT INTO dok_Pozycja (ob_Id, ob_DokHanId, ob_DokHanLp, ob_DokMagId, ob_DokMagLp, ob_TowId, ob_TowRodzaj, ob_Ilosc, ob_IloscMag, ob_Jm, ob_CenaNetto, ob_CenaBrutto, ob_WartNetto, ob_WartBrutto, ob_WartVat, ob_VatId, ob_VatProc, ob_MagId, ob_Status, ob_Znak, ob_Opis, ob_Rabat)
    VALUES (2, 2, 1, 2, 1, 2, 1, 100, 100, N'szt.', 25, 30.75, 2500, 3075, 575, 100001, 23, 1, 1, 1, N'', 0)
INSERT INTO dok_MagRuch (mr_Id, mr_DoId, mr_PozId, mr_TowId, mr_MagId, mr_SeriaId, mr_Data, mr_Ilosc, mr_Pozostalo, mr_Cena, mr_Termin)
    VALUES (1, 2, 2, 2, 1, 1, '2024-02-20 00:00:00.000', 100, 100, 25, NULL)
INSERT INTO vwDokMagWart (mw_PozId, mw_SeriaId, mw_Data, mw_Cena) VALUES (2, 1, '2024-02-20 00:00:00.000', 25)
-- the same receipt brings the tops and screws that the stock rows (tw_Stan) hold, as delivery lots
INSERT INTO dok_Pozycja (ob_Id, ob_DokHanId, ob_DokHanLp, ob_DokMagId, ob_DokMagLp, ob_TowId, ob_TowRodzaj, ob_Ilosc, ob_IloscMag, ob_Jm, ob_CenaNetto, ob_CenaBrutto, ob_WartNetto, ob_WartBrutto, ob_WartVat, ob_VatId, ob_VatProc, ob_MagId, ob_Status, ob_Znak, ob_Opis, ob_Rabat)
    VALUES (10, 2, 2, 2, 2, 1, 1, 40, 40, N'szt.', 200, 246, 8000, 9840, 1840, 100001, 23, 1, 1, 1, N'', 0)
INSERT INTO dok_Pozycja (ob_Id, ob_DokHanId, ob_DokHanLp, ob_DokMagId, ob_DokMagLp, ob_TowId, ob_TowRodzaj, ob_Ilosc, ob_IloscMag, ob_Jm, ob_CenaNetto, ob_CenaBrutto, ob_WartNetto, ob_WartBrutto, ob_WartVat, ob_VatId, ob_VatProc, ob_MagId, ob_Status, ob_Znak, ob_Opis, ob_Rabat)
    VALUES (11, 2, 3, 2, 3, 3, 1, 3000, 3000, N'szt.', 0.05, 0.0615, 150, 184.5, 34.5, 100001, 23, 1, 1, 1, N'', 0)
INSERT INTO dok_MagRuch (mr_Id, mr_DoId, mr_PozId, mr_TowId, mr_MagId, mr_SeriaId, mr_Data, mr_Ilosc, mr_Pozostalo, mr_Cena, mr_Termin)
    VALUES (2, 2, 10, 1, 1, 2, '2024-02-20 00:00:00.000', 40, 40, 200, NULL)
INSERT INTO dok_MagRuch (mr_Id, mr_DoId, mr_PozId, mr_TowId, mr_MagId, mr_SeriaId, mr_Data, mr_Ilosc, mr_Pozostalo, mr_Cena, mr_Termin)
    VALUES (3, 2, 11, 3, 1, 3, '2024-02-20 00:00:00.000', 3000, 3000, 0.05, NULL)
INSERT INTO vwDokMagWart (mw_PozId, mw_SeriaId, mw_Data, mw_Cena) VALUES (10, 2, '2024-02-20 00:00:00.000', 200)
INSERT INTO vwDokMagWart (mw_PozId, mw_SeriaId, mw_Data, mw_Cena) VALUES (11, 3, '2024-02-20 00:00:00.000', 0.05)

-- own flags of documents (group 1)
INSERT INTO fl__Flagi (flg_Id, flg_IdGrupy, flg_Numer, flg_Text, flg_Domyslna, flg_DomyslnyKomentarz, flg_IdUprNadaj, flg_IdUprZdejmij) VALUES (1, 1, 1, N'Do produkcji', 0, 0, NULL, NULL)
INSERT INTO fl__Flagi (flg_Id, flg_IdGrupy, flg_Numer, flg_Text, flg_Domyslna, flg_DomyslnyKomentarz, flg_IdUprNadaj, flg_IdUprZdejmij) VALUES (2, 1, 2, N'W produkcji', 0, 0, NULL, NULL)
INSERT INTO fl__Flagi (flg_Id, flg_IdGrupy, flg_Numer, flg_Text, flg_Domyslna, flg_DomyslnyKomentarz, flg_IdUprNadaj, flg_IdUprZdejmij) VALUES (3, 1, 3, N'Wyprodukowane', 0, 0, NULL, NULL)

-- own company (the subject's address, type 8) with a valid tax id
INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Nazwa, adr_NazwaPelna, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_Poczta, adr_NIP, adr_Telefon, adr_IdPanstwo, adr_IdWojewodztwo, adr_Adres)
    VALUES (3, 1, 8, N'STOLARNIA', N'Stolarnia Próbna', N'Stolarnia Próbna spółka z ograniczoną odpowiedzialnością', N'Fabryczna', N'1', N'', N'05-500', N'Piaseczno', N'Piaseczno', N'1234567802', N'22 100 10 10', 1, 7, N'Fabryczna 1')

-- the customer's delivery address (type 11), also listed among its delivery addresses
INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Nazwa, adr_NazwaPelna, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_Poczta, adr_NIP, adr_Telefon, adr_IdPanstwo, adr_IdWojewodztwo, adr_Adres)
    VALUES (4, 1, 11, N'MEBLEX', N'Meblex magazyn', N'Meblex spółka z ograniczoną odpowiedzialnością - magazyn', N'Składowa', N'9', N'', N'05-500', N'Piaseczno', N'Piaseczno', N'5260000005', N'', 1, 7, N'Składowa 9')
INSERT INTO adr_Historia (adrh_Id, adrh_IdAdresu, adrh_IdWersja, adrh_DataZmiany, adrh_Symbol, adrh_Nazwa, adrh_NazwaPelna, adrh_Ulica, adrh_NrDomu, adrh_NrLokalu, adrh_Kod, adrh_Miejscowosc, adrh_Poczta, adrh_NIP, adrh_IdPanstwo, adrh_IdWojewodztwo, adrh_Adres)
    VALUES (1, 4, 1, '2024-01-02 00:00:00.000', N'MEBLEX', N'Meblex magazyn', N'Meblex spółka z ograniczoną odpowiedzialnością - magazyn', N'Składowa', N'9', N'', N'05-500', N'Piaseczno', N'Piaseczno', N'5260000005', 1, 7, N'Składowa 9')
INSERT INTO kh_AdresyDostawy (adk_Id, adk_IdKhnt, adk_IdAdresuHist) VALUES (1, 1, 1)

-- a second position of the customer order: a spare table top
INSERT INTO dok_Pozycja (ob_Id, ob_DokHanId, ob_DokHanLp, ob_DokMagId, ob_DokMagLp, ob_TowId, ob_TowRodzaj, ob_Ilosc, ob_IloscMag, ob_Jm, ob_CenaNetto, ob_CenaBrutto, ob_WartNetto, ob_WartBrutto, ob_WartVat, ob_VatId, ob_VatProc, ob_MagId, ob_Status, ob_Znak, ob_Opis, ob_Rabat)
    VALUES (3, 1, 2, NULL, NULL, 1, 1, 1, 1, N'szt.', 320, 393.6, 320, 393.6, 73.6, 100001, 23, 1, 1, -1, N'', 0)
UPDATE dok__Dokument SET dok_WartNetto = 2118, dok_WartVat = 487.14, dok_WartBrutto = 2605.14 WHERE dok_Id = 1
