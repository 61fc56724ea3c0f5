-- Stand-in ERP schema (Subiekt GT / Navireo database): only the tables and columns that the
-- program's SQL uses, types judged from the column names
-- and, where the code reads a column through a converter (NaInt, NaBoolean ...), from that use; each table's key
-- column comes first, the one spIdentyfikator numbers. Load: --load NAME=erp/gt/SubiektGT.schema.sql,erp/gt/SubiektGT.seed.sql

CREATE TABLE [dbo].[tw__Towar](
    [tw_Id] int NULL,
    [tw_Charakter] nvarchar(max) NULL,
    [tw_CzasDostawy] int NULL,
    [tw_DostSymbol] nvarchar(50) NULL,
    [tw_Glebokosc] decimal(19,4) NULL,
    [tw_IdGrupa] int NULL,
    [tw_IdPodstDostawca] int NULL,
    [tw_IdVatSp] int NULL,
    [tw_IdVatZak] int NULL,
    [tw_JednMiary] nvarchar(20) NULL,
    [tw_Masa] decimal(19,4) NULL,
    [tw_Nazwa] nvarchar(255) NULL,
    [tw_Objetosc] decimal(19,4) NULL,
    [tw_Opis] nvarchar(max) NULL,
    [tw_PKWiU] nvarchar(20) NULL,
    [tw_PLU] int NULL,
    [tw_PodstKodKresk] nvarchar(20) NULL,
    [tw_Pole1] nvarchar(255) NULL,
    [tw_Pole2] nvarchar(255) NULL,
    [tw_Pole3] nvarchar(255) NULL,
    [tw_Pole4] nvarchar(255) NULL,
    [tw_Pole5] nvarchar(255) NULL,
    [tw_Pole6] nvarchar(255) NULL,
    [tw_Pole7] nvarchar(255) NULL,
    [tw_Pole8] nvarchar(255) NULL,
    [tw_Rodzaj] int NULL,
    [tw_SklepInternet] bit NULL,
    [tw_StanMaks] decimal(19,4) NULL,
    [tw_StanMin] decimal(19,4) NULL,
    [tw_SWW] nvarchar(20) NULL,
    [tw_Symbol] nvarchar(50) NULL,
    [tw_Szerokosc] decimal(19,4) NULL,
    [tw_UrzNazwa] nvarchar(255) NULL,
    [tw_Uwagi] nvarchar(max) NULL,
    [tw_Wysokosc] decimal(19,4) NULL,
    [tw_Zablokowany] bit NULL
)

CREATE TABLE [dbo].[dok__Dokument](
    [dok_Id] int NULL,
    [dok_AdresDostawyAdreshId] int NULL,
    [dok_CenyKurs] decimal(19,4) NULL,
    [dok_CenyPoziom] int NULL,
    [dok_CenyTyp] int NULL,
    [dok_DataMag] datetime NULL,
    [dok_DataOtrzym] datetime NULL,
    [dok_DataWyst] datetime NULL,
    [dok_DataZakonczenia] datetime NULL,
    [dok_DefiniowalnyId] int NULL,
    [dok_DoDokDataWyst] datetime NULL,
    [dok_DoDokId] int NULL,
    [dok_DoDokNrPelny] nvarchar(30) NULL,
    [dok_JestRuchMag] bit NULL,
    [dok_JestTylkoDoOdczytu] bit NULL,
    [dok_KartaId] int NULL,
    [dok_KatId] int NULL,
    [dok_KodRodzajuTransakcji] int NULL,
    [dok_KredytId] int NULL,
    [dok_KwDoZaplaty] decimal(19,4) NULL,
    [dok_KwGotowka] decimal(19,4) NULL,
    [dok_KwKarta] decimal(19,4) NULL,
    [dok_KwKredyt] decimal(19,4) NULL,
    [dok_KwPrzelew] decimal(19,4) NULL,
    [dok_MagId] int NULL,
    [dok_MscWyst] nvarchar(255) NULL,
    [dok_Nr] int NULL,
    [dok_NrPelny] nvarchar(30) NULL,
    [dok_NrPelnyOryg] nvarchar(30) NULL,
    [dok_NrRoz] nvarchar(10) NULL,
    [dok_OdbiorcaAdreshId] int NULL,
    [dok_OdbiorcaId] int NULL,
    [dok_Odebral] nvarchar(50) NULL,
    [dok_PersonelId] int NULL,
    [dok_PlatId] int NULL,
    [dok_PlatnikAdreshId] int NULL,
    [dok_PlatnikId] int NULL,
    [dok_PlatTermin] datetime NULL,
    [dok_Podtyp] int NULL,
    [dok_Podtytul] nvarchar(255) NULL,
    [dok_RodzajOperacjiVat] int NULL,
    [dok_Status] int NULL,
    [dok_StatusBlok] bit NULL,
    [dok_StatusEx] int NULL,
    [dok_StatusFiskal] int NULL,
    [dok_StatusKsieg] int NULL,
    [dok_TerminRealizacji] datetime NULL,
    [dok_TransakcjaId] int NULL,
    [dok_Typ] int NULL,
    [dok_Tytul] nvarchar(255) NULL,
    [dok_Uwagi] nvarchar(max) NULL,
    [dok_UwagiExt] nvarchar(max) NULL,
    [dok_VenderoData] datetime NULL,
    [dok_VenderoId] int NULL,
    [dok_VenderoStatus] int NULL,
    [dok_VenderoSymbol] nvarchar(50) NULL,
    [dok_Waluta] nvarchar(3) NULL,
    [dok_WalutaKurs] decimal(19,4) NULL,
    [dok_WartBrutto] decimal(19,4) NULL,
    [dok_WartMag] decimal(19,4) NULL,
    [dok_WartNetto] decimal(19,4) NULL,
    [dok_WartOpZwr] decimal(19,4) NULL,
    [dok_WartTwBrutto] decimal(19,4) NULL,
    [dok_WartTwNetto] decimal(19,4) NULL,
    [dok_WartVat] decimal(19,4) NULL,
    [dok_Wystawil] nvarchar(50) NULL,
    [dok_ZlecenieId] int NULL
)

CREATE TABLE [dbo].[tw_Komplet](
    [kpl_Id] int NULL,
    [kpl_IdKomplet] int NULL,
    [kpl_IdSkladnik] int NULL,
    [kpl_Liczba] decimal(19,4) NULL
)

CREATE TABLE [dbo].[dok_Pozycja](
    [ob_Id] int NULL,
    [ob_Akcyza] bit NULL,
    [ob_AkcyzaKwota] decimal(19,4) NULL,
    [ob_AkcyzaWartosc] decimal(19,4) NULL,
    [ob_CenaBrutto] decimal(19,4) NULL,
    [ob_CenaMag] decimal(19,4) NULL,
    [ob_CenaNabycia] decimal(19,4) NULL,
    [ob_CenaNetto] decimal(19,4) NULL,
    [ob_CenaWaluta] decimal(19,4) NULL,
    [ob_DoId] int NULL,
    [ob_DokHanId] int NULL,
    [ob_DokHanLp] int NULL,
    [ob_DokMagId] int NULL,
    [ob_DokMagLp] int NULL,
    [ob_Ilosc] decimal(19,4) NULL,
    [ob_IloscMag] decimal(19,4) NULL,
    [ob_Jm] nvarchar(20) NULL,
    [ob_KategoriaId] int NULL,
    [ob_MagId] int NULL,
    [ob_NumerSeryjny] nvarchar(40) NULL,
    [ob_Opis] nvarchar(max) NULL,
    [ob_PrzyczynaKorektyId] int NULL,
    [ob_Rabat] decimal(19,4) NULL,
    [ob_Status] int NULL,
    [ob_Termin] datetime NULL,
    [ob_TowId] int NULL,
    [ob_TowRodzaj] int NULL,
    [ob_VatId] int NULL,
    [ob_VatProc] decimal(19,4) NULL,
    [ob_WartBrutto] decimal(19,4) NULL,
    [ob_WartMag] decimal(19,4) NULL,
    [ob_WartNabycia] decimal(19,4) NULL,
    [ob_WartNetto] decimal(19,4) NULL,
    [ob_WartVat] decimal(19,4) NULL,
    [ob_Znak] int NULL
)

CREATE TABLE [dbo].[dok_MagRuch](
    [mr_Id] int NULL,
    [mr_Cena] decimal(19,4) NULL,
    [mr_Data] datetime NULL,
    [mr_DoId] int NULL,
    [mr_Ilosc] decimal(19,4) NULL,
    [mr_MagId] int NULL,
    [mr_PozId] int NULL,
    [mr_Pozostalo] decimal(19,4) NULL,
    [mr_SeriaId] int NULL,
    [mr_Termin] datetime NULL,
    [mr_TowId] int NULL
)

CREATE TABLE [dbo].[sl_GrupaTw](
    [grt_Id] int NULL,
    [grt_Nazwa] nvarchar(255) NULL,
    [grt_NrAnalityka] nvarchar(20) NOT NULL DEFAULT N''
)

CREATE TABLE [dbo].[kh__Kontrahent](
    [kh_Id] int NULL,
    [kh_EMail] nvarchar(255) NULL,
    [kh_IdGrupa] int NULL,
    [kh_Imie] nvarchar(255) NULL,
    [kh_Jednorazowy] bit NULL,
    [kh_Kontakt] nvarchar(255) NULL,
    [kh_Nazwisko] nvarchar(255) NULL,
    [kh_NrAnalitykaD] nvarchar(20) NULL,
    [kh_NrAnalitykaO] nvarchar(20) NULL,
    [kh_NrDowodu] nvarchar(30) NULL,
    [kh_Osoba] bit NULL,
    [kh_PESEL] nvarchar(11) NULL,
    [kh_REGON] nvarchar(20) NULL,
    [kh_Rodzaj] int NULL,
    [kh_Symbol] nvarchar(50) NULL,
    [kh_Uwagi] nvarchar(max) NULL,
    [kh_WWW] nvarchar(255) NULL,
    [kh_Zablokowany] bit NULL
)

CREATE TABLE [dbo].[tw_CechaTw](
    [cht_Id] int NULL,
    [cht_IdCecha] int NULL,
    [cht_IdTowar] int NULL
)

CREATE TABLE [dbo].[tw_Stan](
    [st_MagId] int NULL,
    [st_Stan] decimal(16,4) NULL,
    [st_StanMax] decimal(19,4) NULL,
    [st_StanMin] decimal(19,4) NULL,
    [st_StanRez] decimal(19,4) NULL,
    [st_TowId] int NULL
)

CREATE TABLE [dbo].[adr__Ewid](
    [adr_Id] int NULL,
    [adr_Adres] nvarchar(255) NULL,
    [adr_Faks] nvarchar(255) NULL,
    [adr_Gmina] nvarchar(255) NULL,
    [adr_IdGminy] int NULL,
    [adr_IdObiektu] int NULL,
    [adr_IdPanstwo] int NULL,
    [adr_IdWojewodztwo] int NULL,
    [adr_Kod] nvarchar(10) NULL,
    [adr_Miejscowosc] nvarchar(50) NULL,
    [adr_Nazwa] nvarchar(255) NULL,
    [adr_NazwaPelna] nvarchar(255) NULL,
    [adr_NIP] nvarchar(20) NULL,
    [adr_NrDomu] nvarchar(255) NULL,
    [adr_NrLokalu] nvarchar(255) NULL,
    [adr_Poczta] nvarchar(50) NULL,
    [adr_Powiat] nvarchar(50) NULL,
    [adr_Skrytka] nvarchar(255) NULL,
    [adr_Symbol] nvarchar(50) NULL,
    [adr_Telefon] nvarchar(50) NULL,
    [adr_TypAdresu] int NULL,
    [adr_Ulica] nvarchar(255) NULL
)

CREATE TABLE [dbo].[pw_Dane](
    [pwd_Id] int NULL,
    [pwd_Data01] datetime NULL,
    [pwd_Data02] datetime NULL,
    [pwd_Data03] datetime NULL,
    [pwd_Data04] datetime NULL,
    [pwd_Data05] datetime NULL,
    [pwd_Data06] datetime NULL,
    [pwd_Data07] datetime NULL,
    [pwd_Data08] datetime NULL,
    [pwd_Data09] datetime NULL,
    [pwd_Data10] datetime NULL,
    [pwd_Fk01] int NULL,
    [pwd_Fk02] int NULL,
    [pwd_Fk03] int NULL,
    [pwd_Fk04] int NULL,
    [pwd_Fk05] int NULL,
    [pwd_Fk06] int NULL,
    [pwd_Fk07] int NULL,
    [pwd_Fk08] int NULL,
    [pwd_Fk09] int NULL,
    [pwd_Fk10] int NULL,
    [pwd_Flaga01] bit NULL,
    [pwd_Flaga02] bit NULL,
    [pwd_Flaga03] bit NULL,
    [pwd_Flaga04] bit NULL,
    [pwd_Flaga05] bit NULL,
    [pwd_Flaga06] bit NULL,
    [pwd_Flaga07] bit NULL,
    [pwd_Flaga08] bit NULL,
    [pwd_Flaga09] bit NULL,
    [pwd_Flaga10] bit NULL,
    [pwd_IdObiektu] int NULL,
    [pwd_IdPozycji] int NULL,
    [pwd_Kwota01] decimal(19,4) NULL,
    [pwd_Kwota02] decimal(19,4) NULL,
    [pwd_Kwota03] decimal(19,4) NULL,
    [pwd_Kwota04] decimal(19,4) NULL,
    [pwd_Kwota05] decimal(19,4) NULL,
    [pwd_Kwota06] decimal(19,4) NULL,
    [pwd_Kwota07] decimal(19,4) NULL,
    [pwd_Kwota08] decimal(19,4) NULL,
    [pwd_Kwota09] decimal(19,4) NULL,
    [pwd_Kwota10] decimal(19,4) NULL,
    [pwd_Liczba01] decimal(19,4) NULL,
    [pwd_Liczba02] decimal(19,4) NULL,
    [pwd_Liczba03] decimal(19,4) NULL,
    [pwd_Liczba04] decimal(19,4) NULL,
    [pwd_Liczba05] decimal(19,4) NULL,
    [pwd_Liczba06] decimal(19,4) NULL,
    [pwd_Liczba07] decimal(19,4) NULL,
    [pwd_Liczba08] decimal(19,4) NULL,
    [pwd_Liczba09] decimal(19,4) NULL,
    [pwd_Liczba10] decimal(19,4) NULL,
    [pwd_Tekst01] nvarchar(255) NULL,
    [pwd_Tekst02] nvarchar(255) NULL,
    [pwd_Tekst03] nvarchar(255) NULL,
    [pwd_Tekst04] nvarchar(255) NULL,
    [pwd_Tekst05] nvarchar(255) NULL,
    [pwd_Tekst06] nvarchar(255) NULL,
    [pwd_Tekst07] nvarchar(255) NULL,
    [pwd_Tekst08] nvarchar(255) NULL,
    [pwd_Tekst09] nvarchar(255) NULL,
    [pwd_Tekst10] nvarchar(255) NULL,
    [pwd_TypObiektu] int NULL
)

CREATE TABLE [dbo].[sl_CechaTw](
    [ctw_Id] int NULL,
    [ctw_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[tw_KodKreskowy](
    [kk_Id] int NULL,
    [kk_IdTowar] int NULL,
    [kk_Kod] nvarchar(20) NULL
)

CREATE TABLE [dbo].[tw_ZdjecieTw](
    [zd_Glowne] bit NULL,
    [zd_IdTowar] int NULL,
    [zd_Zdjecie] varbinary(max) NULL
)

CREATE TABLE [dbo].[adr_Historia](
    [adrh_Id] int NULL,
    [adrh_Adres] nvarchar(255) NULL,
    [adrh_DataZmiany] datetime NULL,
    [adrh_Faks] nvarchar(255) NULL,
    [adrh_Gmina] nvarchar(255) NULL,
    [adrh_IdAdresu] int NULL,
    [adrh_IdGminy] int NULL,
    [adrh_IdPanstwo] int NULL,
    [adrh_IdWersja] int NULL,
    [adrh_IdWojewodztwo] int NULL,
    [adrh_IdZmienil] int NULL,
    [adrh_Kod] nvarchar(10) NULL,
    [adrh_Miejscowosc] nvarchar(50) NULL,
    [adrh_Nazwa] nvarchar(255) NULL,
    [adrh_NazwaPelna] nvarchar(255) NULL,
    [adrh_NIP] nvarchar(20) NULL,
    [adrh_NrDomu] nvarchar(255) NULL,
    [adrh_NrLokalu] nvarchar(255) NULL,
    [adrh_Poczta] nvarchar(50) NULL,
    [adrh_Powiat] nvarchar(50) NULL,
    [adrh_Skrytka] nvarchar(255) NULL,
    [adrh_Symbol] nvarchar(50) NULL,
    [adrh_Telefon] nvarchar(50) NULL,
    [adrh_Ulica] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_Magazyn](
    [mag_Id] int NULL,
    [mag_Glowny] bit NULL,
    [mag_Nazwa] nvarchar(255) NULL,
    [mag_Opis] nvarchar(max) NULL,
    [mag_POS] bit NULL,
    [mag_Status] int NULL,
    [mag_Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[dok_Vat](
    [vt_Id] int NULL,
    [vt_DokId] int NULL,
    [vt_VatId] int NULL,
    [vt_VatProc] decimal(19,4) NULL,
    [vt_WartBrutto] decimal(19,4) NULL,
    [vt_WartNetto] decimal(19,4) NULL,
    [vt_WartVat] decimal(19,4) NULL
)

CREATE TABLE [dbo].[pd_Uzytkownik](
    [uz_Id] int NULL,
    [uz_EMail] nvarchar(255) NULL,
    [uz_Haslo] nvarchar(255) NULL,
    [uz_Identyfikator] nvarchar(50) NULL,
    [uz_IdPracownika] int NULL,
    [uz_Imie] nvarchar(255) NULL,
    [uz_Nazwisko] nvarchar(255) NULL,
    [uz_Status] bit NULL
)

CREATE TABLE [dbo].[plb_Umowa](
    [up_Id] int NULL,
    [up_DataDo] datetime NULL,
    [up_DataOd] datetime NULL,
    [up_DataRozwiazania] datetime NULL,
    [up_IdPracownika] int NULL,
    [up_Numer] nvarchar(50) NULL,
    [up_PowodRozwiazaniaId] int NULL,
    [up_Rodzaj] int NULL
)

CREATE TABLE [dbo].[plb_UmowaKalendarz](
    [uk_Id] int NULL,
    [uk_DataDo] datetime NULL,
    [uk_DataOd] datetime NULL,
    [uk_DodatekZaNadgodzinyPo] int NULL,
    [uk_IdKalendarza] int NULL,
    [uk_IdUmowy] int NULL,
    [uk_WymiarDobowy] decimal(19,4) NULL,
    [uk_WymiarLicznik] decimal(19,4) NULL,
    [uk_WymiarMianownik] decimal(19,4) NULL
)

CREATE TABLE [dbo].[pr_Pracownik](
    [pr_Id] int NULL,
    [pr_Aktywny] bit NULL,
    [pr_IdGrupy] int NULL,
    [pr_Imie] nvarchar(255) NULL,
    [pr_Imie2] nvarchar(255) NULL,
    [pr_Nazwisko] nvarchar(255) NULL,
    [pr_NazwiskoRodowe] nvarchar(255) NULL,
    [pr_NIP] nvarchar(20) NULL,
    [pr_PESEL] nvarchar(11) NULL,
    [pr_Plec] int NULL
)

CREATE TABLE [dbo].[pw_Pole](
    [pwp_Id] int NULL,
    [pwp_Nazwa] nvarchar(255) NULL,
    [pwp_Pole] nvarchar(20) NULL,
    [pwp_TypObiektu] int NULL
)

CREATE TABLE [dbo].[tw_Parametr](
    [twp_Id] int NULL,
    [twp_Nazwa1] nvarchar(50) NULL,
    [twp_Nazwa2] nvarchar(50) NULL,
    [twp_Nazwa3] nvarchar(50) NULL,
    [twp_Nazwa4] nvarchar(50) NULL,
    [twp_Nazwa5] nvarchar(50) NULL,
    [twp_Nazwa6] nvarchar(50) NULL,
    [twp_Nazwa7] nvarchar(50) NULL,
    [twp_Nazwa8] nvarchar(50) NULL,
    [twp_NazwaCeny1] nvarchar(50) NULL,
    [twp_NazwaCeny10] nvarchar(50) NULL,
    [twp_NazwaCeny2] nvarchar(50) NULL,
    [twp_NazwaCeny3] nvarchar(50) NULL,
    [twp_NazwaCeny4] nvarchar(50) NULL,
    [twp_NazwaCeny5] nvarchar(50) NULL,
    [twp_NazwaCeny6] nvarchar(50) NULL,
    [twp_NazwaCeny7] nvarchar(50) NULL,
    [twp_NazwaCeny8] nvarchar(50) NULL,
    [twp_NazwaCeny9] nvarchar(50) NULL
)

CREATE TABLE [dbo].[adr_Email](
    [am_Id] int NULL,
    [am_Email] nvarchar(255) NULL,
    [am_IdAdres] int NULL,
    [am_Podstawowy] bit NULL,
    [am_Rodzaj] int NULL
)

CREATE TABLE [dbo].[dok_DokumentDefiniowalny](
    [dd_Id] int NULL,
    [dd_DokPodtyp] int NULL,
    [dd_DokTyp] int NULL,
    [dd_Nazwa] nvarchar(255) NULL,
    [dd_Skrot] nvarchar(20) NULL,
    [dd_WzwId] int NULL
)

CREATE TABLE [dbo].[ecp_Absencja](
    [ecpa_Id] int NULL,
    [ecpa_IdZapis] int NULL,
    [ecpa_KodChoroby] nvarchar(10) NULL,
    [ecpa_KodPrzerwy] nvarchar(10) NULL,
    [ecpa_MiesSkladStale] decimal(19,4) NULL,
    [ecpa_MiesSkladZmienne] decimal(19,4) NULL,
    [ecpa_NrChoroby] nvarchar(20) NULL,
    [ecpa_NrZwolnienia] nvarchar(20) NULL,
    [ecpa_OpisAbsencji] int NULL,
    [ecpa_Pierwotnie3xx] bit NULL,
    [ecpa_PodstawaUrlWych] decimal(19,4) NULL,
    [ecpa_Procent] decimal(19,4) NULL,
    [ecpa_Rodzaj] int NULL,
    [ecpa_UrlopNaZadanie] bit NULL,
    [ecpa_WspolczynnikWaloryzacji] decimal(19,4) NULL,
    [ecpa_Wypadek] bit NULL
)

CREATE TABLE [dbo].[ecp_Godzina](
    [ecpg_Id] int NULL,
    [ecpg_Do] int NULL,
    [ecpg_IdZapis] int NULL,
    [ecpg_Od] int NULL,
    [ecpg_PoraDnia] int NULL
)

CREATE TABLE [dbo].[ecp__Zapis](
    [ecp_Id] int NULL,
    [ecp_Data] datetime NULL,
    [ecp_DataDo] datetime NULL,
    [ecp_IdPrac] int NULL,
    [ecp_Korekta] bit NULL,
    [ecp_KorektaIdRozliczajacejWyplaty] int NULL,
    [ecp_KorektaKiedy] datetime NULL,
    [ecp_KorektaKto] int NULL,
    [ecp_KorektaPrzedRodzajZapisu] int NULL,
    [ecp_KorektaRozliczWyplata] bit NULL,
    [ecp_PrzedKorekta] bit NULL,
    [ecp_RodzajZapisu] int NULL
)

CREATE TABLE [dbo].[fl__Flagi](
    [flg_Id] int NULL,
    [flg_Domyslna] bit NULL,
    [flg_DomyslnyKomentarz] nvarchar(255) NULL,
    [flg_IdGrupy] int NULL,
    [flg_IdUprNadaj] int NULL,
    [flg_IdUprZdejmij] int NULL,
    [flg_Numer] int NULL,
    [flg_Text] nvarchar(255) NULL
)

CREATE TABLE [dbo].[ins_blokada](
    [counter] int NULL,
    [locktime] datetime NULL,
    [obextra] int NULL,
    [obid] int NULL,
    [obtype] int NULL,
    [username] nvarchar(255) NULL,
    [workstation] nvarchar(255) NULL
)

CREATE TABLE [dbo].[kh_CechaKh](
    [ck_Id] int NULL,
    [ck_IdCecha] int NULL,
    [ck_IdKhnt] int NULL
)

CREATE TABLE [dbo].[pd_Sesja](
    [ss_apid] int NULL,
    [ss_data] datetime NULL,
    [ss_data_blokady_rach] datetime NULL,
    [ss_data_zamkniecia] datetime NULL,
    [ss_hid] int NULL,
    [ss_ignore] bit NULL,
    [ss_mag_id] int NULL,
    [ss_rok_obr_id] int NULL,
    [ss_spid] int NULL,
    [ss_uid] int NULL
)

CREATE TABLE [dbo].[pr_Urlopy](
    [pur_Id] int NULL,
    [pur_IdPracownika] int NULL,
    [pur_Rok] int NULL,
    [pur_WymiarUrlopu] decimal(19,4) NULL,
    [pur_ZaleglyUrlop] decimal(19,4) NULL
)

CREATE TABLE [dbo].[sl_CechaKh](
    [ckh_Id] int NULL,
    [ckh_Nazwa] nvarchar(50) NULL
)

CREATE TABLE [dbo].[sl_CrmEtap](
    [trd_Id] int NULL,
    [trd_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_CrmScenariusz](
    [trc_Id] int NULL,
    [trc_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_GrupaKh](
    [grk_Id] int NULL,
    [grk_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_KalendWyjatek](
    [slw_Id] int NULL,
    [slw_Data] datetime NULL,
    [slw_IdKalend] int NULL,
    [slw_IleDzienne] decimal(19,4) NULL,
    [slw_IleNocne] decimal(19,4) NULL,
    [slw_Nazwa] nvarchar(255) NULL,
    [slw_Rodzaj] int NULL,
    [slw_Ustawowy] bit NULL
)

CREATE TABLE [dbo].[sl_Waluta](
    [wl_Id] int NULL,
    [wl_Aktywna] bit NULL,
    [wl_LiczbaJednostek] decimal(19,4) NULL,
    [wl_Nazwa] nvarchar(255) NULL,
    [wl_Symbol] nvarchar(3) NULL
)

CREATE TABLE [dbo].[sl_Wlasny](
    [sw_Id] int NULL,
    [sw_Nazwa] nvarchar(255) NULL,
    [sw_SlownikId] int NULL
)

CREATE TABLE [dbo].[tr__Transakcja](
    [tr_Id] int NULL,
    [tr_DataUtworzenia] datetime NULL,
    [tr_Etap] int NULL,
    [tr_Klient] int NULL,
    [tr_MaObsluzyc] int NULL,
    [tr_Nazwa] nvarchar(255) NULL,
    [tr_Oferta] int NULL,
    [tr_PlanowanaDataZamkniecia] datetime NULL,
    [tr_Scenariusz] int NULL,
    [tr_StatusOpis] nvarchar(255) NULL
)

CREATE TABLE [dbo].[dks_Kasa](
    [ks_Id] int NULL,
    [ks_Nazwa] nvarchar(255) NULL,
    [ks_Opis] nvarchar(max) NULL,
    [ks_Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[fl_Wartosc](
    [flw_CzasOstatniejZmiany] datetime NULL,
    [flw_IdFlagi] int NULL,
    [flw_IdGrupyFlag] int NULL,
    [flw_IdObiektu] int NULL,
    [flw_IdUzytkownika] int NULL,
    [flw_Komentarz] nvarchar(max) NULL,
    [flw_TypObiektu] int NULL
)

CREATE TABLE [dbo].[gt_Transformacja](
    [gtt_Id] int NULL,
    [gtt_DefinicjaId] int NULL,
    [gtt_Transformacja] nvarchar(max) NULL
)

CREATE TABLE [dbo].[pd_Uprawnienie](
    [upr_Id] int NULL,
    [upr_Checked] bit NULL,
    [upr_Magazynowe] bit NULL,
    [upr_Modul] nvarchar(255) NULL,
    [upr_Nazwa] nvarchar(255) NULL,
    [upr_Program] int NULL
)

CREATE TABLE [dbo].[pd_UzytkUpraw](
    [uzup_Id] int NULL,
    [uzup_UprawId] int NULL,
    [uzup_UzytkId] int NULL
)

CREATE TABLE [dbo].[pk_KartotekaPozycja](
    [kwp_Id] int NULL,
    [kwp_IdKartoteki] int NULL,
    [kwp_Nazwa] nvarchar(255) NULL,
    [kwp_NrAnalityki] nvarchar(20) NULL
)

CREATE TABLE [dbo].[plb_UmowaWyjatekCzasuPracy](
    [uwcp_Id] int NULL,
    [uwcp_Data] datetime NULL,
    [uwcp_IdUmowy] int NULL,
    [uwcp_IleDzienne] decimal(19,4) NULL,
    [uwcp_IleNocne] decimal(19,4) NULL,
    [uwcp_Nazwa] nvarchar(255) NULL,
    [uwcp_Rodzaj] int NULL,
    [uwcp_Ustawowy] bit NULL
)

CREATE TABLE [dbo].[plb_UmowaWyjatekCzasuPracyOkres](
    [uwg_Id] int NULL,
    [uwg_Do] int NULL,
    [uwg_IdWyj] int NULL,
    [uwg_Od] int NULL,
    [uwg_PoraDnia] int NULL
)

CREATE TABLE [dbo].[sl_CechaPr](
    [cpr_Id] int NULL,
    [cpr_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_CrmTransakcjaNieudana](
    [trn_Id] int NULL,
    [trn_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_Gmina](
    [gm_Id] int NULL,
    [gm_KodGUS] nvarchar(10) NULL,
    [gm_Nazwa] nvarchar(255) NULL,
    [gm_Powiat] nvarchar(50) NULL,
    [gm_Typ] int NULL
)

CREATE TABLE [dbo].[sl_GratPrzyczynaRozwUmowy](
    [gpru_Id] int NULL,
    [gpru_Kod] nvarchar(10) NULL,
    [gpru_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_GrupaPrac](
    [grp_Id] int NULL,
    [grp_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_KalendCykl](
    [slc_Id] int NULL,
    [slc_IdKalend] int NULL,
    [slc_Od] datetime NULL
)

CREATE TABLE [dbo].[sl_KalendDzien](
    [sld_Id] int NULL,
    [sld_IdCykl] int NULL,
    [sld_IleDzienne] decimal(19,4) NULL,
    [sld_IleNocne] decimal(19,4) NULL,
    [sld_Nazwa] nvarchar(255) NULL,
    [sld_Nr] int NULL,
    [sld_Rodzaj] int NULL
)

CREATE TABLE [dbo].[sl_KalendGodzina](
    [slg_Id] int NULL,
    [slg_Do] int NULL,
    [slg_IdDzien] int NULL,
    [slg_Od] int NULL,
    [slg_PoraDnia] int NULL
)

CREATE TABLE [dbo].[sl_KalendWyjGodzina](
    [slwg_Id] int NULL,
    [slwg_Do] int NULL,
    [slwg_IdWyj] int NULL,
    [slwg_Od] int NULL,
    [slwg_PoraDnia] int NULL
)

CREATE TABLE [dbo].[sl_Kalendarz](
    [slk_Id] int NULL,
    [slk_Nazwa] nvarchar(255) NULL,
    [slk_RodzajGodzin] int NULL
)

CREATE TABLE [dbo].[sl_Kategoria](
    [kat_Id] int NULL,
    [kat_Nazwa] nvarchar(255) NULL,
    [kat_Podtytul] nvarchar(255) NULL,
    [kat_Typ] int NULL
)

CREATE TABLE [dbo].[sl_KategoriaDokumentu](
    [kd_Id] int NULL,
    [kd_Domyslna] bit NULL,
    [kd_Nazwa] nvarchar(255) NULL,
    [kd_Opis] nvarchar(max) NULL
)

CREATE TABLE [dbo].[sl_KategoriaZestawien](
    [kz_Id] int NULL,
    [kz_Ikona] int NULL,
    [kz_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_OpisAbsencji](
    [oa_Id] int NULL,
    [oa_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_Panstwo](
    [pa_Id] int NULL,
    [pa_CzlonekUE] bit NULL,
    [pa_KodPanstwaUE] nvarchar(5) NULL,
    [pa_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_PrzyczynaKorekty](
    [pkr_Id] int NULL,
    [pkr_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[sl_StawkaVAT](
    [vat_Id] int NULL,
    [vat_CzySystemowa] bit NULL,
    [vat_CzyWidoczna] bit NULL,
    [vat_Nazwa] nvarchar(255) NULL,
    [vat_PozDomyslna] int NULL,
    [vat_PozRR] int NULL,
    [vat_PozSprzedaz] int NULL,
    [vat_Pozycja] int NULL,
    [vat_PozZakup] int NULL,
    [vat_Rodzaj] int NULL,
    [vat_Stawka] decimal(10,2) NULL,
    [vat_Symbol] nvarchar(50) NULL
)

CREATE TABLE [dbo].[sl_Wojewodztwo](
    [woj_Id] int NULL,
    [woj_Nazwa] nvarchar(255) NULL
)

CREATE TABLE [dbo].[vwDokMagWart](
    [mw_Cena] decimal(19,4) NULL,
    [mw_Data] datetime NULL,
    [mw_PozId] int NULL,
    [mw_SeriaId] int NULL
)

CREATE TABLE [dbo].[zlp__Zlecenie](
    [zlpz_Id] int NULL,
    [zlpz_Analityka] nvarchar(255) NULL,
    [zlpz_DataPlanowanegoRozpoczeciaZlecenia] datetime NULL,
    [zlpz_DataPlanowanegoZakonczeniaZlecenia] datetime NULL,
    [zlpz_DataRejestracjiZlecenia] datetime NULL,
    [zlpz_DataRzeczywistegoRozpoczeciaZlecenia] datetime NULL,
    [zlpz_DataRzeczywistegoZakonczeniaZlecenia] datetime NULL,
    [zlpz_IdKontrahenta] int NULL,
    [zlpz_Nazwa] nvarchar(255) NULL,
    [zlpz_NumerZlecenia] nvarchar(255) NULL,
    [zlpz_Opis] nvarchar(max) NULL,
    [zlpz_StatusZlecenia] int NULL,
    [zlpz_TerminWykonania] datetime NULL
)

CREATE TABLE [dbo].[zst_EwidProfil](
    [pf_IdObiektu] int NULL,
    [pf_IdUzytkownika] int NULL
)

CREATE TABLE [dbo].[zst__Ewid](
    [zst_Id] int NULL,
    [zst_DataUzycia] datetime NULL,
    [zst_Dll] nvarchar(max) NULL,
    [zst_IdKategorii] int NULL,
    [zst_Ikona] int NULL,
    [zst_Nazwa] nvarchar(255) NULL,
    [zst_Opis] nvarchar(max) NULL,
    [zst_ProgFlagi] int NULL,
    [zst_ProgId] int NULL,
    [zst_Tresc] nvarchar(max) NULL,
    [zst_TrescDefiniowalne] nvarchar(max) NULL,
    [zst_Typ] int NULL,
    [zst_User] bit NULL
)

CREATE TABLE [dbo].[gt_Definicja](
    [gtd_Id] int NULL,
    [gtd_Definicja] nvarchar(max) NULL
)

CREATE TABLE [dbo].[kh_AdresyDostawy](
    [adk_Id] int NULL,
    [adk_IdAdresuHist] int NULL,
    [adk_IdKhnt] int NULL
)

CREATE TABLE [dbo].[nk_Szablon](
    [nu_Id] int NULL,
    [nu_IdZrodlaDanych] int NULL
)

CREATE TABLE [dbo].[pd_UzytkMagazyn](
    [uzm_IdMagazynu] int NULL,
    [uzm_IdUzytkownika] int NULL
)

CREATE TABLE [dbo].[pd_UzytkUprawMag](
    [uzupm_Id] int NULL,
    [uzupm_MagId] int NULL,
    [uzupm_UprawId] int NULL,
    [uzupm_UzytkId] int NULL
)

CREATE TABLE [dbo].[pd__Podmiot](
    [pd_TypKadr] int NULL
)

CREATE TABLE [dbo].[pr_CechaPr](
    [cp_Id] int NULL,
    [cp_IdCecha] int NULL,
    [cp_IdPrac] int NULL
)

CREATE TABLE [dbo].[rb__RachBankowy](
    [rb_Id] int NULL,
    [rb_Bank] nvarchar(255) NULL,
    [rb_IBAN] bit NULL,
    [rb_IdObiektu] int NULL,
    [rb_IdWaluty] int NULL,
    [rb_Nazwa] nvarchar(255) NULL,
    [rb_Numer] nvarchar(50) NULL,
    [rb_Podstawowy] bit NULL,
    [rb_TypObiektu] int NULL
)

CREATE TABLE [dbo].[sl_MagazynProfil](
    [pf_IdObiektu] int NULL,
    [pf_IdUzytkownika] int NULL
)

CREATE TABLE [dbo].[tw_Cena](
    [tc_Id] int NULL,
    [tc_BankKursuWaluty] int NULL,
    [tc_CenaBrutto0] decimal(19,4) NULL,
    [tc_CenaBrutto1] decimal(19,4) NULL,
    [tc_CenaBrutto10] decimal(19,4) NULL,
    [tc_CenaBrutto2] decimal(19,4) NULL,
    [tc_CenaBrutto3] decimal(19,4) NULL,
    [tc_CenaBrutto4] decimal(19,4) NULL,
    [tc_CenaBrutto5] decimal(19,4) NULL,
    [tc_CenaBrutto6] decimal(19,4) NULL,
    [tc_CenaBrutto7] decimal(19,4) NULL,
    [tc_CenaBrutto8] decimal(19,4) NULL,
    [tc_CenaBrutto9] decimal(19,4) NULL,
    [tc_CenaNetto0] decimal(19,4) NULL,
    [tc_CenaNetto1] decimal(19,4) NULL,
    [tc_CenaNetto10] decimal(19,4) NULL,
    [tc_CenaNetto2] decimal(19,4) NULL,
    [tc_CenaNetto3] decimal(19,4) NULL,
    [tc_CenaNetto4] decimal(19,4) NULL,
    [tc_CenaNetto5] decimal(19,4) NULL,
    [tc_CenaNetto6] decimal(19,4) NULL,
    [tc_CenaNetto7] decimal(19,4) NULL,
    [tc_CenaNetto8] decimal(19,4) NULL,
    [tc_CenaNetto9] decimal(19,4) NULL,
    [tc_CenaNettoWaluta] decimal(19,4) NULL,
    [tc_CenaNettoWaluta2] decimal(19,4) NULL,
    [tc_CenaWalutaNarzut] decimal(19,4) NULL,
    [tc_DataKursuWaluty] datetime NULL,
    [tc_IdTowar] int NULL,
    [tc_IdWaluta0] nvarchar(3) NULL,
    [tc_IdWaluta1] nvarchar(3) NULL,
    [tc_IdWaluta10] nvarchar(3) NULL,
    [tc_IdWaluta2] nvarchar(3) NULL,
    [tc_IdWaluta3] nvarchar(3) NULL,
    [tc_IdWaluta4] nvarchar(3) NULL,
    [tc_IdWaluta5] nvarchar(3) NULL,
    [tc_IdWaluta6] nvarchar(3) NULL,
    [tc_IdWaluta7] nvarchar(3) NULL,
    [tc_IdWaluta8] nvarchar(3) NULL,
    [tc_IdWaluta9] nvarchar(3) NULL,
    [tc_IdWalutaKurs] int NULL,
    [tc_KursWaluty1] decimal(19,4) NULL,
    [tc_KursWaluty10] decimal(19,4) NULL,
    [tc_KursWaluty2] decimal(19,4) NULL,
    [tc_KursWaluty3] decimal(19,4) NULL,
    [tc_KursWaluty4] decimal(19,4) NULL,
    [tc_KursWaluty5] decimal(19,4) NULL,
    [tc_KursWaluty6] decimal(19,4) NULL,
    [tc_KursWaluty7] decimal(19,4) NULL,
    [tc_KursWaluty8] decimal(19,4) NULL,
    [tc_KursWaluty9] decimal(19,4) NULL,
    [tc_Marza1] decimal(19,4) NULL,
    [tc_Marza10] decimal(19,4) NULL,
    [tc_Marza2] decimal(19,4) NULL,
    [tc_Marza3] decimal(19,4) NULL,
    [tc_Marza4] decimal(19,4) NULL,
    [tc_Marza5] decimal(19,4) NULL,
    [tc_Marza6] decimal(19,4) NULL,
    [tc_Marza7] decimal(19,4) NULL,
    [tc_Marza8] decimal(19,4) NULL,
    [tc_Marza9] decimal(19,4) NULL,
    [tc_Narzut1] decimal(19,4) NULL,
    [tc_Narzut10] decimal(19,4) NULL,
    [tc_Narzut2] decimal(19,4) NULL,
    [tc_Narzut3] decimal(19,4) NULL,
    [tc_Narzut4] decimal(19,4) NULL,
    [tc_Narzut5] decimal(19,4) NULL,
    [tc_Narzut6] decimal(19,4) NULL,
    [tc_Narzut7] decimal(19,4) NULL,
    [tc_Narzut8] decimal(19,4) NULL,
    [tc_Narzut9] decimal(19,4) NULL,
    [tc_PodstawaKC] int NULL,
    [tc_WalutaId] nvarchar(3) NULL,
    [tc_WalutaJedn] int NULL,
    [tc_WalutaKurs] decimal(19,4) NULL,
    [tc_Zysk1] decimal(19,4) NULL,
    [tc_Zysk10] decimal(19,4) NULL,
    [tc_Zysk2] decimal(19,4) NULL,
    [tc_Zysk3] decimal(19,4) NULL,
    [tc_Zysk4] decimal(19,4) NULL,
    [tc_Zysk5] decimal(19,4) NULL,
    [tc_Zysk6] decimal(19,4) NULL,
    [tc_Zysk7] decimal(19,4) NULL,
    [tc_Zysk8] decimal(19,4) NULL,
    [tc_Zysk9] decimal(19,4) NULL
)

CREATE TABLE [dbo].[tw_JednMiary](
    [jm_Id] int NULL,
    [jm_DlaNaklejek] bit NULL,
    [jm_IdJednMiary] nvarchar(10) NULL,
    [jm_IdTowar] int NULL,
    [jm_Przelicznik] decimal(19,4) NULL
)

CREATE TABLE [dbo].[_Syvazo_Monter_Demontaze](
    [id_montazu] nvarchar(255) NULL,
    [opis] nvarchar(255) NULL
)

CREATE TABLE [dbo].[_Syvazo_Monter_Montaze](
    [opis] nvarchar(255) NULL,
    [pochodzenie] nvarchar(255) NULL
)

CREATE TABLE [dbo].[__LogistykGT_ZlecenieLogistyczne](
    [zl_Id] int NULL,
    [zl_TransportId] int NULL
)

CREATE TABLE [dbo].[__LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja](
    [lp_Id] int NULL,
    [lp_Anulowana] bit NULL,
    [lp_Ilosc] decimal(19,4) NULL,
    [lp_IloscGotowa] decimal(19,4) NULL,
    [lp_IloscMag] decimal(19,4) NULL,
    [lp_Jm] nvarchar(20) NULL,
    [lp_JmMag] nvarchar(20) NULL,
    [lp_Nietypowa] bit NULL,
    [lp_Status] int NULL,
    [lp_TowarId] int NULL,
    [lp_Zablokowane] bit NULL,
    [lp_ZamowienieOdKlientaId] int NULL,
    [lp_ZamowienieOdKlientaPozycjaId] int NULL,
    [lp_ZlecenieId] int NULL,
    [lp_ZlecenieLogistyczneId] int NULL,
    [lp_ZleceniePozycjaId] int NULL
)

CREATE TABLE [dbo].[__LogistykGT_ZlecenieTransportowe](
    [lt_Id] int NULL,
    [lt_DataWyjazdu] datetime NULL,
    [lt_NumerPelny] nvarchar(50) NULL
)

