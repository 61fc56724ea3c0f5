-- Stand-in ERP schema (nexo database, schema ModelDanychContainer): only the tables and columns
-- that the program's SQL uses, types judged from the column names. Load: --load Nexo_NAME=erp/Nexo.schema.sql,erp/Nexo.seed.sql (the
-- program tells nexo by the database name prefix Nexo_)

CREATE TABLE [dbo].[JednostkiMiarAsortymentow](
    [Asortyment_Id] int NULL,
    [AsortymentPodstawowej_Id] int NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [JednostkaMiary_Id] int NULL,
    [Masa] decimal(19,4) NULL,
    [Objetosc] decimal(19,4) NULL,
    [RozmiarDlugosc] decimal(19,4) NULL,
    [RozmiarSzerokosc] decimal(19,4) NULL,
    [RozmiarWysokosc] decimal(19,4) NULL
)

CREATE TABLE [dbo].[Asortymenty](
    [Grupa_Id] int NULL,
    [id] [int] IDENTITY(1,1) NOT NULL,
    [IsInRecycleBin] bit NULL,
    [Nazwa] nvarchar(255) NULL,
    [Opis] nvarchar(max) NULL,
    [PelnaCharakterystyka] nvarchar(max) NULL,
    [PKWiU] nvarchar(20) NULL,
    [Rodzaj_Id] int NULL,
    [StawkaVatKupno_Id] uniqueidentifier NULL,
    [StawkaVatSprzedaz_Id] uniqueidentifier NULL,
    [Symbol] nvarchar(50) NULL,
    [Uwagi] nvarchar(max) NULL
)

CREATE TABLE [dbo].[JednostkiMiar](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[Podmioty](
    [Aktywny] bit NULL,
    [Domena] nvarchar(255) NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Jednorazowy] bit NULL,
    [NazwaSkrocona] nvarchar(255) NULL,
    [NIP] nvarchar(20) NULL,
    [Podtyp] int NULL,
    [Telefon] nvarchar(50) NULL,
    [Typ] int NULL,
    [Uwagi] nvarchar(max) NULL
)

CREATE TABLE [dbo].[SkladnikiKompletu](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Ilosc] decimal(19,4) NULL,
    [JednostkaMiaryAsortymentu_Id] int NULL,
    [Komplet_Id] int NULL,
    [Skladnik_Id] int NULL
)

CREATE TABLE [dbo].[Osoby](
    [DrugieImie] nvarchar(255) NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Imie] nvarchar(255) NULL,
    [Nazwisko] nvarchar(255) NULL,
    [PESEL] nvarchar(11) NULL,
    [Plec] int NULL,
    [Podmiot_Id] int NULL,
    [SeriaINumerDokumentuTozsamosci] nvarchar(30) NULL
)

CREATE TABLE [dbo].[PozycjeDokumentu](
    [AsortymentAktualnyId] int NULL,
    [Cena_BruttoPoRabacie] decimal(19,4) NULL,
    [Cena_NettoPoRabacie] decimal(19,4) NULL,
    [Cena_RabatWartosc] decimal(19,4) NULL,
    [Dokument_Id] int NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Ilosc] decimal(19,4) NULL,
    [IloscWJednostceBazowej] decimal(19,4) NULL,
    [JednostkaMiaryAsId] int NULL,
    [JednostkowyKosztMagazynowy] decimal(19,4) NULL,
    [KosztMagazynowy] decimal(19,4) NULL,
    [LP] int NULL,
    [Opis] nvarchar(max) NULL,
    [PozycjaZrodlowa_Id] int NULL,
    [PrzyczynaRozbieznosciId] int NULL,
    [StawkaVatId] uniqueidentifier NULL,
    [Termin] datetime NULL,
    [Wartosc_BruttoPoRabacie] decimal(19,4) NULL,
    [Wartosc_NettoPoRabacie] decimal(19,4) NULL,
    [Wartosc_VatPoRabacie] decimal(19,4) NULL,
    [Wydanie_Id] int NULL
)

CREATE TABLE [dbo].[Firmy](
    [Firma_Podmiot_Id] int NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL,
    [REGON] nvarchar(20) NULL
)

CREATE TABLE [dbo].[GrupyAsortymentu](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [IsInRecycleBin] bit NULL,
    [Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[Magazyny](
    [Adres_Id] int NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [MagazynGlowny] bit NULL,
    [Nazwa] nvarchar(255) NULL,
    [Opis] nvarchar(max) NULL,
    [POS] bit NULL,
    [Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[Kontakty](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Podmiot_Id] int NULL,
    [Podstawowy] bit NULL,
    [Rodzaj_Id] int NULL,
    [Wartosc] nvarchar(255) NULL
)

CREATE TABLE [dbo].[DaneAsortymentuDlaPodmiotow](
    [AsortymentDlaKtoregoDostawcaPodstawowy_Id] int NULL,
    [Podmiot_Id] int NULL,
    [SredniCzasDostawy] int NULL,
    [Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[PodmiotGrupa](
    [Grupy_Id] int NULL,
    [Podmioty_Id] int NULL
)

CREATE TABLE [dbo].[Asortymenty_PolaWlasneAsortyment](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [PoleWlasne1] nvarchar(255) NULL,
    [PoleWlasne2] nvarchar(255) NULL,
    [PoleWlasne3] nvarchar(255) NULL,
    [PoleWlasne4] nvarchar(255) NULL,
    [PoleWlasne5] nvarchar(255) NULL,
    [PoleWlasne6] nvarchar(255) NULL,
    [PoleWlasne7] nvarchar(255) NULL,
    [PoleWlasne8] nvarchar(255) NULL
)

CREATE TABLE [dbo].[KodyKreskowe](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [JednostkaMiaryAsortymentu_Id] int NULL,
    [JednostkaMiaryAsortymentuZKodemPodstawowym_Id] int NULL,
    [Kod] nvarchar(50) NULL
)

CREATE TABLE [dbo].[KodyPLUMap](
    [JednostkaMiaryAsortymentu_Id] int NULL,
    [KodPLU] int NULL
)

CREATE TABLE [dbo].[StanWMagazynieZakresy](
    [Asortyment_Id] int NULL,
    [Magazyn_Id] int NULL,
    [StanMinimalny] decimal(19,4) NULL,
    [StanOptymalny] decimal(19,4) NULL
)

CREATE TABLE [dbo].[PrzelicznikiJednostekMiarAsortymentu](
    [JednostkaNadrzedna_Id] int NULL,
    [JednostkaPodrzedna_Id] int NULL,
    [LiczbaJednostkiNadrzednej] decimal(19,4) NULL,
    [LiczbaJednostkiPodrzednej] decimal(19,4) NULL
)

CREATE TABLE [dbo].[SpecyfikacjePozycji](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Ilosc] decimal(19,4) NULL,
    [JednostkaMiaryAsortymentu_Id] int NULL,
    [Komplet_Id] int NULL,
    [Numer] nvarchar(50) NULL,
    [Partia_Id] int NULL,
    [PozycjaDokumentu_Id] int NULL,
    [Skladnik_Id] int NULL,
    [Termin] datetime NULL
)

CREATE TABLE [dbo].[Dokumenty](
    [AdresMojejFirmyId] int NULL,
    [AdresOdbiorcyId] int NULL,
    [AdresPlatnikaId] int NULL,
    [DataSprzedazy] datetime NULL,
    [DataWprowadzenia] datetime NULL,
    [Dokument_DokumentPowiazany_Id] int NULL,
    [Dokument_FlagaWlasna_Id] int NULL,
    [Dokument_FlagHeader_Id] int NULL,
    [Dokument_Waluta_Id] int NULL,
    [DokumentHandlowy_DataMagazynowa] nvarchar(255) NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [KategoriaDokumentuId] int NULL,
    [KwotaDoZaplaty] decimal(19,4) NULL,
    [MagazynId] int NULL,
    [MiejsceWprowadzeniaTekst] nvarchar(255) NULL,
    [NumerWewnetrzny_Numer] int NULL,
    [NumerWewnetrzny_PelnaSygnatura] nvarchar(50) NULL,
    [NumerWewnetrzny_RozszerzenieNumeru] nvarchar(20) NULL,
    [NumerZewnetrzny] nvarchar(50) NULL,
    [OdbiorcaId] int NULL,
    [Odebral] nvarchar(50) NULL,
    [PodmiotId] int NULL,
    [Podtytul] nvarchar(255) NULL,
    [PoziomCenId] int NULL,
    [StatusDokumentuId] int NULL,
    [Symbol] nvarchar(50) NULL,
    [TerminRealizacji] datetime NULL,
    [Tytul] nvarchar(255) NULL,
    [Uwagi] nvarchar(max) NULL,
    [Wartosc_BruttoPoRabacie] decimal(19,4) NULL,
    [Wartosc_NettoPoRabacie] decimal(19,4) NULL,
    [Wartosc_VatPoRabacie] decimal(19,4) NULL,
    [WartoscOpakowanPrzyjetych] decimal(19,4) NULL,
    [WartoscOpakowanWydanych] decimal(19,4) NULL,
    [WartoscTowarowBrutto] decimal(19,4) NULL,
    [WartoscTowarowNetto] decimal(19,4) NULL,
    [Wystawil] nvarchar(50) NULL,
    [WystawilaOsobaId] int NULL
)

CREATE TABLE [dbo].[Rozchody](
    [Asortyment_Id] int NULL,
    [Data] datetime NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Ilosc] decimal(19,4) NULL,
    [Magazyn_Id] int NULL,
    [Partia_Id] int NULL,
    [PrzychodPierwotny_Id] int NULL,
    [PrzychodZrodlowy_Id] int NULL,
    [Wydanie_Id] int NULL,
    [Zwrot_id] int NULL
)

CREATE TABLE [dbo].[Przychody](
    [Asortyment_Id] int NULL,
    [Data] datetime NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Ilosc] decimal(19,4) NULL,
    [Magazyn_Id] int NULL,
    [Partia_Id] int NULL,
    [PrzychodPierwotny_Id] int NULL,
    [Zwrot_id] int NULL
)

CREATE TABLE [dbo].[Zwroty](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [PozycjaDokumentuId] int NULL
)

CREATE TABLE [dbo].[DokumentDokument](
    [DokumentyRealizowane_Id] int NULL,
    [DokumentyRealizujace_Id] int NULL
)

CREATE TABLE [dbo].[ElementyKartotekKsiegowych](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [NumerAnalityki] nvarchar(20) NULL
)

CREATE TABLE [dbo].[ElementyKartotekZrodlowych](
    [ElementKartotekiKsiegowej_Id] int NULL,
    [GrupaAsortymentu_Id] int NULL
)

CREATE TABLE [dbo].[CechyAsortymentu](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [IsInRecycleBin] bit NULL,
    [Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[CechyAsortymentuAsortyment](
    [Asortymenty_Id] int NULL,
    [Cechy_Id] int NULL
)

CREATE TABLE [dbo].[Adresy_AdresPodmiotu](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Podmiot_Id] int NULL,
    [PodmiotAdresuDostaw_Id] int NULL,
    [PodmiotAdresuKorespondencyjnego_Id] int NULL,
    [PodmiotAdresuPodstawowego_Id] int NULL
)

CREATE TABLE [dbo].[StanyMagazynowe](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Asortyment_Id] int NULL,
    [Magazyn_Id] int NULL,
    [IloscDostepna] decimal(19,4) NULL,
    [IloscZadysponowana] decimal(19,4) NULL,
    [IloscZarezerwowanaDostawowo] decimal(19,4) NULL,
    [IloscZarezerwowanaIlosciowo] decimal(19,4) NULL
)

CREATE TABLE [dbo].[StawkiVat](
    [Id] uniqueidentifier NOT NULL,
    [KolejnoscDlaSprzedazy] int NULL,
    [KolejnoscDlaZakupu] int NULL,
    [Nazwa] nvarchar(255) NULL,
    [NumerPorzadkowy] int NULL,
    [Stawka] decimal(10,4) NULL,
    [Symbol] nvarchar(50) NULL,
    [Systemowa] bit NULL
)

CREATE TABLE [dbo].[Gminy](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [KodGus] nvarchar(10) NULL,
    [Nazwa] nvarchar(255) NULL,
    [Powiat_Id] int NULL,
    [TypGminy] int NULL
)

CREATE TABLE [dbo].[Powiaty](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[AdresySzczegoly](
    [Adres_Id] int NULL,
    [Gmina_Id] int NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [KodPocztowy] nvarchar(10) NULL,
    [Miejscowosc] nvarchar(50) NULL,
    [NrDomu] nvarchar(255) NULL,
    [NrLokalu] nvarchar(255) NULL,
    [Poczta] nvarchar(50) NULL,
    [Ulica] nvarchar(255) NULL,
    [Wojewodztwo_Id] int NULL
)

CREATE TABLE [dbo].[Pracownicy](
    [Aktywny] bit NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [NazwiskoRodowe] nvarchar(255) NULL,
    [Osoba_Id] int NULL
)

CREATE TABLE [dbo].[AdresHistorie](
    [Adres_Id] int NULL,
    [AdresDlaKtoregoNajnowszy_Id] int NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [LiniaCalosc] nvarchar(max) NULL,
    [Panstwo_Id] int NULL,
    [TypAdresu_Id] int NULL
)

CREATE TABLE [dbo].[Adresy_AdresOddzialu](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Oddzial_Id] int NULL
)

CREATE TABLE [dbo].[Cechy](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL,
    [TypPodmiotu] int NULL
)

CREATE TABLE [dbo].[Grupy](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL,
    [TypPodmiotu] int NULL
)

CREATE TABLE [dbo].[JednostkiOrganizacyjne](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[CechaPodmiot](
    [Cechy_Id] int NULL,
    [Podmioty_Id] int NULL
)

CREATE TABLE [dbo].[KontaPocztowe](
    [Adres] nvarchar(255) NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL
)

CREATE TABLE [dbo].[Uzytkownicy](
    [Haslo] varbinary(max) NULL,
    [Id] uniqueidentifier NOT NULL,
    [Login] nvarchar(50) NULL,
    [Osoba_Id] int NULL,
    [PodstawoweKontoPocztoweId] int NULL,
    [Ukryty] bit NULL
)

CREATE TABLE [dbo].[Adresy](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [LiniaCalosc] nvarchar(max) NULL,
    [Panstwo_Id] int NULL
)

CREATE TABLE [dbo].[FlagiWlasne](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Kolor] int NULL,
    [Nazwa] nvarchar(255) NULL,
    [SzybkaFlaga] bit NULL
)

CREATE TABLE [dbo].[EtapyScenariuszaObslugiKlienta](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[Kasy](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL,
    [Opis] nvarchar(max) NULL,
    [Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[KategorieDokumentow](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [nazwa] nvarchar(255) NULL,
    [Podtytul] nvarchar(255) NULL
)

CREATE TABLE [dbo].[Panstwa](
    [CzlonekUE] bit NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [KodPanstwaUE] nvarchar(5) NULL,
    [Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[Partie](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Ilosc] decimal(19,4) NULL,
    [Komentarz] nvarchar(max) NULL,
    [Numer] nvarchar(50) NULL,
    [Termin] datetime NULL
)

CREATE TABLE [dbo].[PrzyczynyKorekt](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[ScenariuszeProcesu](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[Waluty](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[Wojewodztwa](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[Asortymenty_PolaWlasneAsortyment_Adv](
    [Id] [int] IDENTITY(1,1) NOT NULL
)

CREATE TABLE [dbo].[Asortymenty_PolaWlasneAsortyment_Adv2](
    [Id] [int] IDENTITY(1,1) NOT NULL
)

CREATE TABLE [dbo].[CentraGromadzeniaFinansow_RachunekBankowy](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [KodSWIFTId] int NULL,
    [NumerBezSeparatorow] nvarchar(255) NULL,
    [Opis] nvarchar(max) NULL,
    [Waluta_Id] int NULL,
    [Wlasciciel_Id] int NULL,
    [WlascicielPodstawowego_Id] int NULL
)

CREATE TABLE [dbo].[FlagHeaders](
    [Added] datetime NULL,
    [Description] nvarchar(max) NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Modified] datetime NULL,
    [AddedBy] uniqueidentifier NULL,
    [AddedByName] nvarchar(255) NULL,
    [ModifiedBy] uniqueidentifier NULL,
    [ModifiedByName] nvarchar(255) NULL
)

CREATE TABLE [dbo].[FormyPlatnosci](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[KodySWIFT](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [NazwaBanku] nvarchar(255) NULL
)

CREATE TABLE [dbo].[PlatnosciDokumentow](
    [DokumentId] int NULL,
    [FormaPlatnosci_Id] int NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [KwotaDokumentu] decimal(19,4) NULL,
    [KwotaPlatnosci] decimal(19,4) NULL,
    [Termin] datetime NULL,
    [TerminDni] int NULL
)
