namespace tordeTo.Encje
{
    /// <summary>
    /// Prices of one product. Level 0 is the base price and has its own currency fields (WalutaId,
    /// IdWalutaKurs, WalutaKurs, CenaNettoWaluta*, WalutaJedn, PodstawaKC). Levels 1 to 10 each
    /// have net and gross prices, Zysk, Narzut and Marza. IdWaluta runs over levels 0 to 10, but
    /// KursWaluty only over 1 to 10, since level 0 uses IdWalutaKurs. Towar_Id is read-only; Towar
    /// is the settable object for that key.
    /// </summary>
    public interface ITowarCenaERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// wymagane - identyfikator Towaru (Klucz obcy)
        /// </summary>
        int Towar_Id { get; }
        /// <summary>
        /// Właściwość jest okresowo wypełniana dodatkowymi informacjami (wcześniej należy użyć procedur uzupelnijDaneSlownikowe itp.)
        /// </summary>
        ITowarERP Towar { get; set; }
        /// <summary>
        /// Właściwość Cena Netto dla poziomu 0
        /// </summary>
        decimal CenaNetto0 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 0
        /// </summary>
        decimal CenaBrutto0 { get; set; }
        /// <summary>
        /// wymagane - Parametr waluty dla poziomu 0, identyfikator waluty (Klucz obcy)
        /// </summary>
        string WalutaId { get; set; }
        /// <summary>
        /// wymagane - Parametr waluty dla poziomu 0, kurs waluty (Klucz obcy)
        /// </summary>
        int IdWalutaKurs { get; set; }
        /// <summary>
        /// Właściwość jest okresowo wypełniana dodatkowymi informacjami (wcześniej należy użyć procedur uzupelnijDaneSlownikowe itp.)
        /// </summary>
        decimal WalutaKurs { get; set; }
        /// <summary>
        /// wymagane - właściwość Cena netto w walucie, dla poziomu 0
        /// </summary>
        decimal CenaNettoWaluta { get; set; }
        /// <summary>
        /// właściwość Cena netto w walucie 2, dla poziomu 0
        /// </summary>
        decimal CenaNettoWaluta2 { get; set; }
        /// <summary>
        /// właściwość cena waluta narzut, dla poziomu 0
        /// </summary>
        decimal CenaWalutaNarzut { get; set; }
        /// <summary>
        /// identyfikator waluty określającej w jakiej walucie została wprowadzona powyższa cena, dla poziomu 0 (wartość ze słownika walut)
        /// </summary>
        string WalutaJedn { get; set; }
        /// <summary>
        /// właściwość rodzaj ceny,  dla poziomu 0
        /// 1-netto
        /// 2-brutto
        /// </summary>
        int PodstawaKC { get; set; }
        /// <summary>
        /// Właściwość Cena Netto dla poziomu 1
        /// </summary>
        decimal CenaNetto1 { get; set; }
        /// <summary>
        ///  Właściwość Cena Netto dla poziomu 2
        /// </summary>
        decimal CenaNetto2 { get; set; }
        /// <summary>
        ///  Właściwość Cena Netto dla poziomu 3
        /// </summary>
        decimal CenaNetto3 { get; set; }
        /// <summary>
        ///  Właściwość Cena Netto dla poziomu 4
        /// </summary>
        decimal CenaNetto4 { get; set; }
        /// <summary>
        ///  Właściwość Cena Netto dla poziomu 5
        /// </summary>
        decimal CenaNetto5 { get; set; }
        /// <summary>
        /// Właściwość Cena Netto dla poziomu 6
        /// </summary>
        decimal CenaNetto6 { get; set; }
        /// <summary>
        /// Właściwość Cena Netto dla poziomu 7
        /// </summary>
        decimal CenaNetto7 { get; set; }
        /// <summary>
        /// Właściwość Cena Netto dla poziomu 8
        /// </summary>
        decimal CenaNetto8 { get; set; }
        /// <summary>
        /// Właściwość Cena Netto dla poziomu 9
        /// </summary>
        decimal CenaNetto9 { get; set; }
        /// <summary>
        /// Właściwość Cena Netto dla poziomu 10
        /// </summary>
        decimal CenaNetto10 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 1
        /// </summary>
        decimal CenaBrutto1 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 2
        /// </summary>
        decimal CenaBrutto2 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 3
        /// </summary>
        decimal CenaBrutto3 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 4
        /// </summary>
        decimal CenaBrutto4 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 5
        /// </summary>
        decimal CenaBrutto5 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 6
        /// </summary>
        decimal CenaBrutto6 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 7
        /// </summary>
        decimal CenaBrutto7 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 8
        /// </summary>
        decimal CenaBrutto8 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 9
        /// </summary>
        decimal CenaBrutto9 { get; set; }
        /// <summary>
        /// Właściwość Cena Brutto dla poziomu 10
        /// </summary>
        decimal CenaBrutto10 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 1
        /// </summary>
        decimal Zysk1 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 2
        /// </summary>
        decimal Zysk2 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 3
        /// </summary>        
        decimal Zysk3 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 4
        /// </summary>
        decimal Zysk4 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 5
        /// </summary>
        decimal Zysk5 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 6
        /// </summary>
        decimal Zysk6 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 7
        /// </summary>
        decimal Zysk7 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 8
        /// </summary>
        decimal Zysk8 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 9
        /// </summary>
        decimal Zysk9 { get; set; }
        /// <summary>
        /// właściwość Zysk dla poziomu 10
        /// </summary>
        decimal Zysk10 { get; set; }
        /// <summary>
        /// właściwość Narzut dla poziomu 1
        /// </summary>
        decimal Narzut1 { get; set; }
        /// <summary>
        ///  właściwość Narzut dla poziomu 2
        /// </summary>
        decimal Narzut2 { get; set; }
        /// <summary>
        ///  właściwość Narzut dla poziomu 3
        /// </summary>
        decimal Narzut3 { get; set; }
        /// <summary>
        /// właściwość Narzut dla poziomu 4
        /// </summary>
        decimal Narzut4 { get; set; }
        /// <summary>
        ///  właściwość Narzut dla poziomu 5
        /// </summary>
        decimal Narzut5 { get; set; }
        /// <summary>
        ///  właściwość Narzut dla poziomu 6
        /// </summary>
        decimal Narzut6 { get; set; }
        /// <summary>
        ///  właściwość Narzut dla poziomu 7
        /// </summary>
        decimal Narzut7 { get; set; }
        /// <summary>
        ///  właściwość Narzut dla poziomu 8
        /// </summary>
        decimal Narzut8 { get; set; }
        /// <summary>
        ///  właściwość Narzut dla poziomu 9
        /// </summary>
        decimal Narzut9 { get; set; }
        /// <summary>
        ///  właściwość Narzut dla poziomu 10
        /// </summary>
        decimal Narzut10 { get; set; }
        /// <summary>
        ///  właściwość Wskazniki cen Marża dla poziomu 1
        /// </summary>
        decimal Marza1 { get; set; }
        /// <summary>
        /// właściwość Wskazniki cen Marża dla poziomu 2
        /// </summary>
        decimal Marza2 { get; set; }
        /// <summary>
        /// właściwość Wskazniki cen Marża dla poziomu 3
        /// </summary>
        decimal Marza3 { get; set; }
        /// <summary>
        /// właściwość Wskazniki cen Marża dla poziomu 4
        /// </summary>
        decimal Marza4 { get; set; }
        /// <summary>
        /// właściwość Wskazniki cen Marża dla poziomu 5
        /// </summary>
        decimal Marza5 { get; set; }
        /// <summary>
        /// właściwość Wskazniki cen Marża dla poziomu 6
        /// </summary>
        decimal Marza6 { get; set; }
        /// <summary>
        /// właściwość Wskazniki cen Marża dla poziomu 7
        /// </summary>
        decimal Marza7 { get; set; }
        /// <summary>
        /// właściwość Wskazniki cen Marża dla poziomu 8
        /// </summary>
        decimal Marza8 { get; set; }
        /// <summary>
        /// właściwość Wskazniki cen Marża dla poziomu 9
        /// </summary>
        decimal Marza9 { get; set; }
        /// <summary>
        /// właściwość Wskazniki cen Marża dla poziomu 10
        /// </summary>
        decimal Marza10 { get; set; }
        #region parametry określanie waluty ceny - waluta identyfikator
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 0
        /// </summary>
        string IdWaluta0 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 1
        /// </summary>
        string IdWaluta1 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 2
        /// </summary>
        string IdWaluta2 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 3
        /// </summary>
        string IdWaluta3 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 4
        /// </summary>
        string IdWaluta4 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 5
        /// </summary>
        string IdWaluta5 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 6
        /// </summary>
        string IdWaluta6 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 7
        /// </summary>
        string IdWaluta7 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 8
        /// </summary>
        string IdWaluta8 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 9
        /// </summary>
        string IdWaluta9 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do waluty identyfikator poziomu 10
        /// </summary>
        string IdWaluta10 { get; set; }
        #endregion
        #region parametry określanie waluty ceny - kurs waluty identyfikator
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 1
        /// </summary>
        int KursWaluty1 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 2
        /// </summary>
        int KursWaluty2 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 3
        /// </summary>
        int KursWaluty3 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 4
        /// </summary>
        int KursWaluty4 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 5
        /// </summary>
        int KursWaluty5 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 6
        /// </summary>
        int KursWaluty6 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 7
        /// </summary>
        int KursWaluty7 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 8
        /// </summary>
        int KursWaluty8 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 9
        /// </summary>
        int KursWaluty9 { get; set; }
        /// <summary>
        /// właściwość odnosząca się do kursu waluty identyfikator poziomu 10
        /// </summary>
        int KursWaluty10 { get; set; }
        #endregion
        #region parametry określanie waluty ceny - kurs waluty data i bank
        /// <summary>
        /// właściwość przechowująca datę kursu waluty
        /// </summary>
        System.DateTime DataKursuWaluty { get; set; }
        /// <summary>
        /// właściwość przechowująca identyfikator banku z którego pobrany ma zostać kurs
        /// </summary>
        int BankKursuWaluty { get; set; }
        #endregion
        #endregion
    }
    /// <summary>
    /// Product contract. The *_Id keys are get-only, while the related objects have setters. The
    /// picture is offered in three read-only forms (Image, base64 string, bytes) for one image and
    /// for the list of images. Pole1 to Pole8 can also be read by number through Pole and Pola.
    /// </summary>
    public interface ITowarERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// wymagane - identyfikatr grupy towarów (KLucz obcy)
        /// </summary>
        int GrupaTowaru_Id { get; }
        /// <summary>
        /// właściwość jest okrewosowo wypełniana dodatkowymi informacjami (wcześniej należy użyć funkcji uzupelnijDaneSlownikowe)
        /// </summary>
        IGrupaTowaruERP GrupaTowaru { get; set; }
        /// <summary>
        /// opcjonalna pole wskazanie podstawowego dostawcy towaru (identyfikator dostawcy)
        /// </summary>
        int PodstDostawca_Id { get; }
        /// <summary>
        /// właściwość jest okresowo wypełniana dodatkowymi informacjami (wcześniej należy użyć funkcji uzupełnijDaneSlownikowe)
        /// </summary>
        IKontrahentERP PodstDostawca { get; set; }
        /// <summary>
        /// wymagane - symbol towaru 
        /// </summary>
        string Symbol { get; set; }
        // Other names the callers use: Kod for Symbol, TwrId and twr_IdTwr for Id, BD for
        // PolaRozszerzone (the product's own record of extended fields, null when it has none).
        string Kod { get; }
        int TwrId { get; }
        int twr_IdTwr { get; }
        IPolaWlasneRozszerzoneERP BD { get; }
        /// <summary>
        /// opcjonalna - nazwa towaru
        /// </summary>
        string Nazwa { get; set; }
        /// <summary>
        /// opcjonalne - opis towaru
        /// </summary>
        string Opis { get; set; }
        /// <summary>
        /// wymaganne - rodzaj towaru
        /// </summary>
        RodzajTowaruERP Rodzaj { get; set; }
        /// <summary>
        /// właściwość zwraca stany towaru na kodach dostaw
        /// </summary>
        IStanMagazynowyKoduDostawyERP[] StanyMagazynoweKodowDostaw { get; set; }
        /// <summary>
        /// wymagane - jendostki miary towaru
        /// </summary>
        string Jm { get; set; }
        /// <summary>
        /// opcjonalna właściwość towaru
        /// </summary>
        decimal PrzelicznikJm { get; set; }
        /// <summary>
        /// opcjonalna właściwość towaru
        /// </summary>
        string JmPrzelicznika { get; set; }
        /// <summary>
        /// właściwość opcjonalna dla towarów typu komplet
        /// </summary>
        ISkladnikERP[] Skladniki { get; set; }
        /// <summary>
        /// opcjonalna - właściwość towaru
        /// </summary>
        System.Drawing.Image Obrazek { get; }
        /// <summary>
        /// opcjonalna - obrazek
        /// </summary>
        string ObrazekS64 { get; }
        /// <summary>
        /// opcjonalna - obrazek
        /// </summary>
        byte[] ObrazekByte { get; }
        /// <summary>
        /// opcjonalna - obrazki towaru
        /// </summary>
        System.Drawing.Image[] Obrazki { get; }
        /// <summary>
        /// opcjonalna - obrazki towaru
        /// </summary>
        string[] ObrazkiS64 { get; }
        /// <summary>
        /// opcjonalna - obrazki towaru
        /// </summary>
        System.Collections.Generic.List<byte[]> ObrazkiByte { get; }
        /// <summary>
        /// opcjonalna - właściwość towaru
        /// </summary>
        decimal StanMin { get; set; }
        /// <summary>
        /// opcjonalna - właściwość towaru podstawowy kod kreskowy
        /// </summary>
        string PodstKodKresk { get; set; }
        /// <summary>
        /// opcjonalna - właściwość towaru kody kreskwoe
        /// </summary>
        IKodKreskowyERP[] KodyKreskowe { get; set; }
        /// <summary>
        /// właściwość opcjonalna towaru
        /// </summary>
        string[] WszystkieKodyKreskowe { get; }
        /// <summary>
        /// właściwość opcjonalna towaru
        /// </summary>
        ICecha_TowarERP[] Cechy { get; set; }
        /// <summary>
        /// opcjonalne - właściwość towaru
        /// </summary>
        decimal Masa { get; set; }
        /// <summary>
        /// opcjonalne - właściwość towaru
        /// </summary>
        string Uwagi { get; set; }
        /// <summary>
        /// opcjonalne - właściwość towaru
        /// </summary>
        bool Zablokowany { get; set; }
        /// <summary>
        /// opcjonalne - objętość towaru
        /// </summary>
        decimal Objetosc { get; set; }
        /// <summary>
        /// opcjonalna - jednostki miary towaru
        /// </summary>
        IJednostkiMiaryERP[] JednostkiMiary { get; set; }
        /// <summary>
        /// Właściwość ceny zdefiniowane dla towaru 
        /// </summary>
        ITowarCenaERP Ceny { get; set; }
        /// <summary>
        /// Właściwość opcjonalna wartości towaru pole 1
        /// </summary>
        string Pole1 { get; set; }
        /// <summary>
        /// Właściwość opcjonalna wartości towaru pole 2
        /// </summary>
        string Pole2 { get; set; }
        /// <summary>
        /// Właściwość opcjonalna wartości towaru pole 3
        /// </summary>
        string Pole3 { get; set; }
        /// <summary>
        /// Właściwość opcjonalna wartości towaru pole 4
        /// </summary>
        string Pole4 { get; set; }
        /// <summary>
        /// Właściwość opcjonalna wartości towaru pole 5
        /// </summary>
        string Pole5 { get; set; }
        /// <summary>
        /// Właściwość opcjonalna wartości towaru pole 6
        /// </summary>
        string Pole6 { get; set; }
        /// <summary>
        /// Właściwość opcjonalna wartości towaru pole 7
        /// </summary>
        string Pole7 { get; set; }
        /// <summary>
        /// Właściwość opcjonalna wartości towaru pole 8
        /// </summary>
        string Pole8 { get; set; }
        /// <summary>
        /// Właściwość określa czy towar jest kompletem najwyższego poziomu
        /// </summary>
        System.Nullable<bool> NajwyzszegoPoziomu { get; set; }
        /// <summary>
        /// właściwość określa czy uwzględniać tylko aktywne komplety najwyższego poziomu
        /// </summary>
        System.Nullable<bool> NajwyzszegoPoziomuTylkoAktywne { get; set; }
        /// <summary>
        /// właściwość określa brak pola własnego
        /// </summary>
        bool BrakPolaWlasnego { get; set; }
        /// <summary>
        /// właściwość określa rozszerzone pola wlasne
        /// </summary>
        IPolaWlasneRozszerzoneERP PolaRozszerzone { get; set; }
        #region Podprzypadek pola Vat
        /// <summary>
        /// klucz obcy - wymagany identyfikatr stawki vat sp
        /// </summary>
        int VatSp_Id { get; }
        /// <summary>
        /// guid vat sp
        /// </summary>
        string VatSp_GUID { get; }
        /// <summary>
        /// stawka vat zakup towaru
        /// </summary>
        IVatERP VatZak { get; set; }
        /// <summary>
        /// stawka vat zakupu 
        /// </summary>
        int VatZak_Id { get; }
        /// <summary>
        /// guid stawki vat zak
        /// </summary>
        string VatZak_GUID { get; }
        /// <summary>
        /// obiekt na stawke vat sp
        /// </summary>
        IVatERP VatSp { get; set; }
        #endregion
        /// <summary>
        /// opcjonalny kod PKwiU towaru
        /// </summary>
        string PKWiU { get; set; }
        /// <summary>
        /// opcjpnalny kod SWW towaru
        /// </summary>
        string SWW { get; set; }
        /// <summary>
        /// Właściwość określa symbol towaru u dostawcy.
        /// </summary>
        string SymbolUDostawcy { get; set; }
        /// <summary>
        /// Właściwość określa czas dostawy towaru.
        /// </summary>
        int CzasDostawy { get; set; }
        /// <summary>
        /// Właściwość przechowąjąca nazwę towaru na urządzeniu. 
        /// </summary>
        string NazwaNaUrzadzeniu { get; set; }
        /// <summary>
        /// Właściwość odpowiedzialne za PLU towaru.
        /// </summary>
        int PLU { get; set; }
        /// <summary>
        /// Właściwość określa maksymalny stan towaru w magazynie.
        /// </summary>
        decimal StanMaks { get; set; }
        /// <summary>
        /// Właściwość zwraca charakterystykę towaru.
        /// </summary>
        string Charakterystyka { get; }
        /// <summary>
        /// Właściwość określa minimalny stan towaru na stanowisku.
        /// </summary>
        decimal StanMinimalnyStanowiska { get; set; }
        /// <summary>
        /// Właściwość określa maksymalny stan towaru na stanowisku.
        /// </summary>
        decimal StanMaksymalnyStanowiska { get; set; }
        /// <summary>
        /// Whether the goods are issued to a station (not a service or a fee), what is left of them in
        /// stock counted in the upper unit and in grams, and whether they are a kit (Komplet).
        /// </summary>
        bool CzyPrzydzielalny { get; }
        decimal IloscPozostalaWJednostceNadrzednej { get; }
        decimal IloscPozostalaWGramach { get; }
        bool CzyJestPodTowaremSkompletowanym { get; }
        /// <summary>
        /// Właściwość określa wysokość towaru.
        /// </summary>
        decimal Wysokosc { get; set; }
        /// <summary>
        /// Właściwość określa szerokość towaru.
        /// </summary>
        decimal Szerokosc { get; set; }
        /// <summary>
        /// Właściwość określa głebokość towaru.
        /// </summary>
        decimal Glebokosc { get; set; }
        /// <summary>
        /// Właściwość opcjonalna zwraca bieżące stany magazynowe towaru
        /// </summary>
        IStanMagazynowyERP[] StanyMagazynowe { get; set; }
        /// <summary>
        /// Właściwość opcjonalna przechowuje kody kreskowe towaru razem
        /// </summary>
        string KodyKreskoweRazem { get; set; }
        /// <summary>
        /// Właściwość opcjonalna przechowujaca dowolny dodatkowy obiekt powiązany z towarem.
        /// </summary>
        object Tag { get; set; }
        /// <summary>
        /// Właściwość opcjonalna przechowujaca dowolny dodatkowy obiekt powiązany z towarem.
        /// </summary>
        object Tag2 { get; set; }
        /// <summary>
        /// Właściwość opcjonalna przechowujaca dowolny dodatkowy obiekt powiązany z towarem.
        /// </summary>
        object Tag3 { get; set; }
        #endregion

        #region Funkcje
        /// <summary>
        /// Funkcja zwraca wartość pola Pole1...Pole8 towaru o podanym numerze
        /// </summary>
        /// <param name="numer">numer pola</param>
        /// <returns>wartość pole typu string</returns>
        string Pole(int numer);
        /// <summary>
        /// Funkcja zwraca tablicę wartości pól towaru
        /// </summary>
        /// <returns>tablica stringów</returns>
        string[] Pola();
        /// <summary>
        /// funkcja zwraca wartość pola własnego o podanej nazwie
        /// </summary>
        /// <param name="nazwa">nazwa pola</param>
        /// <returns>zwraca wartość pola typu string</returns>
        string PolaWlasne(string nazwa);
        /// <summary>
        /// funkcja zwraca cenę dla wybranego poziomu
        /// </summary>
        /// <param name="poziom">poziom ceny</param>
        /// <returns>decimal</returns>
        decimal SubCenyPoziom(int poziom);
        /// <summary>
        /// Funkcja zwraca stany magazynowe towaru na daną datę
        /// </summary>
        /// <param name="data">Parametr określajacy datę zwrócenia stanów magazynowych</param>
        /// <param name="przeladuj">Parametr określa czy przeładować dane</param>
        /// <returns>Funkcja zwraca tablicę stanów magazynowych towaru</returns>
        IStanMagazynowyERP[] StanyMagazynoweNaDzien(System.DateTime data, bool przeladuj);
        /// <summary>
        /// Whether the product lies in the area (obszar) with this id: areas are product features
        /// (CechaTowaru_Id), so the product is in every area whose feature it carries.
        /// </summary>
        bool JestNaSciezceElementu(int idObszaru);
        #endregion

    }
    /// <summary>
    ///  interfejs tabeli towarów parametrów 
    /// </summary>
    public interface ITowarParametrERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// nazwa pola
        /// </summary>
        string NazwaPole1 { get; set; }
        /// <summary>
        /// nazwa pola
        /// </summary>
        string NazwaPole2 { get; set; }
        /// <summary>
        /// nazwa pola
        /// </summary>
        string NazwaPole3 { get; set; }
        /// <summary>
        /// nazwa pola
        /// </summary>
        string NazwaPole4 { get; set; }
        /// <summary>
        /// nazwa pola
        /// </summary>
        string NazwaPole5 { get; set; }
        /// <summary>
        /// nazwa pola
        /// </summary>
        string NazwaPole6 { get; set; }
        /// <summary>
        /// nazwa pola
        /// </summary>
        string NazwaPole7 { get; set; }
        /// <summary>
        /// nazwa pola
        /// </summary>
        string NazwaPole8 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny1 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny2 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny3 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny4 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny5 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny6 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny7 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny8 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny9 { get; set; }
        /// <summary>
        /// nazwa ceny
        /// </summary>
        string NazwaCeny10 { get; set; }
        #endregion
        #region Funkcje
        /// <summary>
        /// Numbered lookup over the named fields of this parameter set. Which numbers are accepted
        /// is decided by the implementing class.
        /// </summary>
        string Pola(int numer);
        #endregion

    }
    /// <summary>
    /// Sales deal. Foreign keys are read-only; the related objects (Etap, Scenariusz, Klient,
    /// MaObsluzyc, Oferta) are settable.
    /// </summary>
    public interface ITransakcjaERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// Klucz obcy
        /// identyfikator etapu przypisany do tej transakcji
        /// </summary>
        int Etap_Id { get; }
        /// <summary>
        /// Opcjonalny – pobierany na podstawie właściwości Etap_Id
        /// </summary>
        IEtapERP Etap { get; set; }
        /// <summary>
        /// wymagany – klucz obcy
        /// identyfikator ścieżki sprzedaży
        /// </summary>
        int Scenariusz_Id { get; }
        /// <summary>
        /// pobierany na podstawie właściwości Scenariusz_Id
        /// informacje o ścieżce sprzedaży
        /// </summary>
        IScenariuszERP Scenariusz { get; set; }
        /// <summary>
        /// wymagany klucz obcy
        /// identyfikator klienta dla tej transakcji
        /// </summary>
        int Klient_Id { get; }
        /// <summary>
        /// opcjonalny - pobierany na podstawie właściwości Klient_Id
        /// informacje o kliencie
        /// </summary>
        IAdresERP Klient { get; set; }
        /// <summary>
        /// opcjonalny – klucz obcy
        /// identyfikator pracownika obsługującego transakcję
        /// </summary>
        int MaObsluzyc_Id { get; }
        /// <summary>
        /// opcjonalny - pobierany na podstawie właściwości MaObsluzyc_Id
        /// informacje o pracowniku obsługującym transakcję
        /// </summary>
        IAdresERP MaObsluzyc { get; set; }
        /// <summary>
        /// opcjonalny tylko do odczytu
        /// właściwość zawiera identyfikator oferty przypisanej do tej transakcji 
        /// </summary>

        int Oferta_Id { get; }
        /// <summary>
        /// opcjonalny - pobierany na podstawie właściwości Oferta_Id
        /// dokument oferty
        /// </summary>
        IDokumentERP Oferta { get; set; }
        /// <summary>
        /// wymagany
        /// nazwa transakcji w liście
        /// </summary>
        string Nazwa { get; set; }
        /// <summary>
        /// wymagany
        /// data utworzenia transakcji
        /// </summary>
        System.DateTime DataUtworzenia { get; set; }
        /// <summary>
        /// wymagany
        /// planowana data zamknięcia transakcji
        /// </summary>
        System.DateTime PlanowanaDataZamkniecia { get; set; }
        /// <summary>
        /// wymagany
        /// krótki opis ostatniego statusu transakcji
        /// </summary>
        string StatusOpis { get; set; }
        #endregion

    }
    /// <summary>
    /// interfejs tabeli pracownicy umowy 
    /// </summary>
    public interface IUmowaERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// opcjonalny  - do wczytania informacji o stanowisku (bufforze)
        /// </summary>
        IBufforERP Buffor { get; set; }
        /// <summary>
        /// wymagany - identyfikator pracownika posiadającego tą umowę (klucz obcy)
        /// </summary>
        int Pracownik_Id { get; }
        /// <summary>
        /// właściwość opcjonalna - umożliwia wczytanie informacji o pracowniku
        /// </summary>
        IPracownikERP Pracownik { get; set; }
        /// <summary>
        /// wymagany - identyfikator powodu roziwązania (klucz obcy)
        /// </summary>
        int PowodRozwiazania_Id { get; }
        /// <summary>
        /// właściwość opcjonalna - umożliwia wczytanie informacji o powodzie rozwiazania umowy
        /// </summary>
        IPowodRozwiazaniaERP PowodRozwiazania { get; set; }
        /// <summary>
        /// wymagany - numer umowy
        /// </summary>
        string Numer { get; set; }
        /// <summary>
        /// wymagany - rodzaj umowy
        /// </summary>
        RodzajUmowyERP RodzajUmowy { get; set; }

        /// <summary>
        /// opcjonalny - data obowiązywania umowy od
        /// </summary>
        System.Nullable<System.DateTime> DataOd { get; set; }
        /// <summary>
        /// opcjonalny - data obowiązywania umowy do
        /// </summary>
        System.Nullable<System.DateTime> DataDo { get; set; }
        /// <summary>
        /// opcjonalny - data rozwiązania umowy
        /// </summary>
        System.Nullable<System.DateTime> DataRozwiazania { get; set; }
        /// <summary>
        /// Calendar assignments of this contract. Umowa_KalendarzNaDzien returns the one that
        /// applies on a given day.
        /// </summary>
        IUmowa_KalendarzERP[] Umowa_Kalendarze { get; set; }
        /// <summary>
        /// Per-day exceptions to the contract's working time; each exception holds its own list of
        /// time periods.
        /// </summary>
        IUmowaWyjatekCzasuPracyERP[] UmowaWyjatekCzasuPracy { get; set; }
        #endregion
        #region Funkcje
        /// <summary>
        /// funkcja zwraca rozpisanie czasu pracy umowy w kalendarzu na wybrany dzień
        /// </summary>
        /// <param name="data">data dla której pobrać informację</param>
        /// <returns>IUmowa_KalendarzERP</returns>
        IUmowa_KalendarzERP Umowa_KalendarzNaDzien(System.DateTime data);
        #endregion

    }
    /// <summary>
    /// interfejs wyjątków czasu pracy umowy
    /// </summary>
    public interface IUmowaWyjatekCzasuPracyERP : IEncja, IDzienPracyERP
    {
        #region Właściwości
        /// <summary>
        /// wymagany - denyfikator umowy (klucz obcy)
        /// </summary>
        int Umowa_Id { get; }
        /// <summary>
        /// opcjonalny - umożliwia wczytanie informacji o umowie
        /// </summary>
        IUmowaERP Umowa { get; set; }
        /// <summary>
        /// wymagany - data określająca datę obowiązywania czasu pracy
        /// </summary>
        System.DateTime Data { get; set; }

        /// <summary>
        /// czy dzień jest dniem ustawowo wolnym od pracy
        /// </summary>
        bool Ustawowy { get; set; }
        /// <summary>
        /// Time periods of this exception day, each linked back through UmowaWyjatekCzasuPracy_Id.
        /// </summary>
        IUmowaWyjatekCzasuPracyOkresERP[] UmowaWyjatkiCzasowPracyOkres { get; set; }



        #endregion

    }
    /// <summary>
    /// interfejs okresów wyjątków czasu pracy umowy
    /// </summary>
    public interface IUmowaWyjatekCzasuPracyOkresERP : IEncja,IGodzinyPracyERP
    {
        #region Właściwości
        /// <summary>
        /// wymagany - identyfikator wyjątku (klucz obcy)
        /// </summary>
        int UmowaWyjatekCzasuPracy_Id { get; }
        /// <summary>
        /// opcjonalny - umożliwia wczytanie informacji o bieżącym wyątku
        /// </summary>
        IUmowaWyjatekCzasuPracyERP UmowaWyjatekCzasuPracy { get; set; }
        #endregion

    }
    /// <summary>
    /// interfejs tabeli pracownicy umowy kalendarz
    /// </summary>
    public interface IUmowa_KalendarzERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// opcjonalny  - do wczytania informacji o stanowisku (bufforze)
        /// </summary>
        IBufforERP Buffor { get; set; }
        /// <summary>
        /// wymagany - identyfiaktor umowy (klucz obcy)
        /// </summary>
        int Umowa_Id { get; }
        /// <summary>
        /// opcjonalny - właściwość do wczytania informacji o umowie (identyfikatorze umowy)
        /// </summary>
        IUmowaERP Umowa { get; set; }
        /// <summary>
        /// wymagany - właściwość identyfikator kalendarza (klucz obcy)
        /// </summary>
        int Kalendarz_Id { get; }
        /// <summary>
        /// opcjonalny - właściwość do wczytania informacji o kalendarzu
        /// </summary>
        IKalendarzERP Kalendarz { get; set; }
        /// <summary>
        /// opcjonalny - data od ktorej obowiązuje kalendarz
        /// </summary>
        System.Nullable<System.DateTime> DataOd { get; set; }
        /// <summary>
        /// opcjonalny - data do której obowiązuje kalendarz
        /// </summary>
        System.Nullable<System.DateTime> DataDo { get; set; }
        /// <summary>
        /// właściwość licznik wymiaru czasu pracy
        /// </summary>
        int WymiarLicznik { get; set; }
        /// <summary>
        /// właściwość mianownik wymiaru czasu pracy
        /// </summary>
        int WymiarMianownik { get; set; }
        /// <summary>
        /// właściwość z czasem wymiaru czasu pracy na dobę
        /// </summary>
        int WymiarDobowy { get; set; }
        /// <summary>
        /// właściwość liczba nadgodzin po za którym należy się dodatek
        /// </summary>
        int DodatekZaNadgodzinyPo { get; set; }
        #endregion

    }
    /// <summary>
    /// interfejs tabeli uprawnienia
    /// </summary>
    public interface IUprawnienieERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// Permission entry. Magazynowe marks a permission that is assigned per warehouse through
        /// IUzytkownik_UprawnienieMagazynuERP. Checked is a settable boolean state.
        /// </summary>
        string Nazwa { get; set; }
        int Program { get; set; }
        string Modul { get; set; }
        bool Checked { get; set; }
        bool Magazynowe { get; set; }
        #endregion

    }
    /// <summary>
    /// interfejs tabeli TUrlop
    /// </summary>
    public interface IUrlopERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// Yearly leave record of one employee; Rok selects the year for the two leave amounts
        /// below it.
        /// </summary>
        int Pracownik_Id { get; }
        IPracownikERP Pracownik { get; set; }
        int Rok { get; set; }
        /// <summary>
        /// Leave carried over and leave entitlement are whole numbers (int).
        /// </summary>
        int ZaleglyUrlop { get; set; }
        int WymiarUrlopu { get; set; }
        #endregion

    }
    /// <summary>
    /// interfejs tabeli TUzytkownik
    /// </summary>
    public interface IUzytkownikERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// wymagany - identyfikator pracownika (klucz obcy)
        /// </summary>
        int Pracownik_Id { get; }
        /// <summary>
        /// opcjonalne - właściwość wypełniana okresowo
        /// </summary>
        IPracownikERP Pracownik { get; set; }
        /// <summary>
        /// identyfikator GUID użytkownika
        /// </summary>
        string GUID { get; set; }
        /// <summary>
        /// identyfikator użytkownika
        /// </summary>
        string Identyfikator { get; set; }
        /// <summary>
        /// wymagany - imie uuzytkownika
        /// </summary>
        string Imie { get; set; }
        /// <summary>
        /// wymagany - nazwisko uzytkownika
        /// </summary>
        string Nazwisko { get; set; }
        /// <summary>
        /// opcjonalne - hasło użytkownika
        /// </summary>
        string Haslo { get; set; }
        /// <summary>
        /// status uzytkownika aktywacja nie aktywacja
        /// </summary>
        StatusUzytkownikaERP Status { get; set; }
        /// <summary>
        /// opcjonalny email użytkownika
        /// </summary>
        string EMail { get; set; }
        /// <summary>
        /// właściwość przedstawiająca imię nazwisko w jednym stingu,
        /// do ustawienia właściwość imieNazwisko wykorzystaj właściwości
        /// imie i nazwisko
        /// </summary>
        string Imie_Nazwisko { get; }
        /// <summary>
        /// właściwość opcjonalna zestawienia
        /// </summary>
        IUzytkownik_ZestawienieERP[] Uzytkownik_Zestawienia { get; set; }
        /// <summary>
        /// właściwość opcjonalna przypisana do uzytkownika
        /// </summary>
        IUzytkownik_UprawnienieERP[] Uzytkownik_Uprawnienia { get; set; }
        /// <summary>
        /// właściwość magazynowe uprawnienia przypisane do uzytkownika do określonych magazynów
        /// </summary>
        IUzytkownik_UprawnienieMagazynuERP[] Uzytkownik_UprawnieniaMagazynu { get; set; }
        /// <summary>
        /// właściwość opcjonalna domyślny magazyn użytkownika
        /// </summary>
        IMagazynERP DomyslnyMagazyn { get; set; }
        /// <summary>
        /// właściwość zawiera listę magazynów dla których uzytkownik posiada uprawnienia
        /// </summary>
        IMagazynERP[] Dostepne_Magazyny { get; set; }
        /// <summary>
        /// właściwość opcjonalna pol własnych rozszerzonych patrz obiekt IPolaWlasneRozszerzoneERP
        /// </summary>
        IPolaWlasneRozszerzoneERP PolaRozszerzone { get; set; }
        #endregion
        #region Funkcje
        /// <summary>
        /// Funkcja sprawdza czy zawarta w parametrze kombinacja znaków odpowiada haslu uzytkownika
        /// </summary>
        /// <param name="_haslo">string, parametr określa hasło do sprawdzenia</param>
        /// <returns>true, jeżeli hasło jest poprawne</returns>
        bool CzyHasloPoprawne(string _haslo);
        #endregion

    }
    /// <summary>
    /// Link of a user to a default warehouse; both keys are read-only.
    /// </summary>
    public interface IUzytkownikMagazynDomyslnyERP : IEncja
    {
        #region Właściwości
        int Uzytkownik_Id { get; }
        IUzytkownikERP Uzytkownik { get; set; }
        int Magazyn_Id { get; }
        IMagazynERP Magazyn { get; set; }
        #endregion

    }
    /// <summary>
    /// Link table between a user and a permission; keys are read-only, objects settable.
    /// </summary>
    public interface IUzytkownik_UprawnienieERP : IEncja
    {
        #region Właściwości
        int Uzytkownik_Id { get; }
        IUzytkownikERP Uzytkownik { get; set; }
        int Uprawnienie_Id { get; }
        IUprawnienieERP Uprawnienie { get; set; }
        #endregion

    }
    public interface IUzytkownik_UprawnienieMagazynuERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// wymagany - identyfikator uzytkownika (klucz obcy)
        /// </summary>
        int Uzytkownik_Id { get; }
        /// <summary>
        /// opcjonalny ustawiany 
        /// </summary>
        IUzytkownikERP Uzytkownik { get; set; }
        /// <summary>
        /// wymagany - identyfikator uprawnienia (klucz obcy)
        /// </summary>
        int Uprawnienie_Id { get; }
        /// <summary>
        /// opcjonalny właściwość ustawiany do odczytu
        /// </summary>
        IUprawnienieERP Uprawnienie { get; set; }
        /// <summary>
        /// wymagany - identyfikator magazynu (klucz obcy)
        /// </summary>
        int Magazyn_Id { get; }
        /// <summary>
        /// opcjonalny do odczytu
        /// </summary>
        IMagazynERP Magazyn { get; set; }
        #endregion

    }
    /// <summary>
    /// Link of a user to a report; Uzytkownik_Zestawienia on the user holds these.
    /// </summary>
    public interface IUzytkownik_ZestawienieERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// identyfikator uzytkownika (Klucz obcy)
        /// </summary>
        int Uzytkownik_Id { get; }
        /// <summary>
        /// właśćiwość opcjonalna do wypełnienia, wypełniana okresowo
        /// </summary>
        IUzytkownikERP Uzytkownik { get; set; }
        /// <summary>
        /// identyfikator zestawienia (Klucz obcy)
        /// </summary>
        int Zestawienie_Id { get; }
        /// <summary>
        /// właściwość opcjonalna do wypełnienia wypełniana okresowo
        /// </summary>
        IZestawienieERP Zestawienie { get; set; }
        #endregion

    }
    /// <summary>
    /// Per-rate VAT totals of one document. VatProc is stored alongside Vat_Id, so the rate on the
    /// document is kept even if the rate definition changes.
    /// </summary>
    public interface IVatDokumentuERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// wymagany - klucz obcy dokumenty
        /// </summary>
        int Dokument_Id { get; }
        /// <summary>
        /// właściwość może i powinna być uzupełniona
        /// </summary>
        IDokumentERP Dokument { get; set; }
        /// <summary>
        /// guid stawki vat
        /// </summary>
        string VAT_GUID { get; }
        /// <summary>
        /// wymagany - klucz obcy definicji stawki vat
        /// </summary>
        int Vat_Id { get; }
        /// <summary>
        /// obiekt definicji VAT pobierany okresowo
        /// </summary>
        IVatERP Vat { get; set; }
        /// <summary>
        /// stawka procentowa vat
        /// </summary>
        decimal VatProc { get; set; }
        /// <summary>
        /// wymaganne - wartość netto pozycji objętych
        /// stawką vat
        /// </summary>
        decimal WartoscNetto { get; set; }
        /// <summary>
        /// wymagane - wartość vat pozycji dokumentu objętych
        /// stawką vat
        /// </summary>
        decimal WartoscVat { get; set; }
        /// <summary>
        /// wymagane - wartość brutto pozycji objętych
        /// stawką vat
        /// </summary>
        decimal WartoscBrutto { get; set; }
        #endregion

    }
    /// <summary>
    /// interfejs obsługi tabeli TVat
    /// </summary>
    public interface IVatERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// Identifying data of a VAT rate; VatSp_GUID and VatZak_GUID on products and VAT_GUID on
        /// documents hold this kind of GUID.
        /// </summary>
        string GUID { get; set; }
        string Nazwa { get; set; }
        /// <summary>
        /// stawka vat
        /// </summary>
        decimal Stawka { get; set; }
        string Symbol { get; set; }
        /// <summary>
        /// System and visibility flags of the rate.
        /// </summary>
        bool CzySystemowa { get; set; }
        bool CzyWidoczna { get; set; }
        /// <summary>
        /// Separate ordering positions for general, sales, purchase, RP and default lists.
        /// </summary>
        int Pozycja { get; set; }
        int PozycjaSprzedaz { get; set; }
        int PozycjaZakup { get; set; }
        int PozycjaRP { get; set; }
        int PozycjaDomyslna { get; set; }
        int Rodzaj { get; set; }
        #endregion

    }
    /// <summary>
    /// Currency definition.
    /// </summary>
    public interface IWalutaERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// symbol waluty
        /// </summary>
        string Symbol { get; set; }
        /// <summary>
        /// nazwa waluty
        /// </summary>
        string Nazwa { get; set; }
        /// <summary>
        /// Number of currency units, stored as an int.
        /// </summary>
        int LiczbaJednostek { get; set; }
        bool Aktywna { get; set; }
        #endregion

    }
    /// <summary>
    /// interfejs tabeli słownikowej województwa
    /// </summary>
    public interface IWojewodztwoERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// Read-only name: province entries are a fixed dictionary.
        /// </summary>
        string Nazwa { get; }
        #endregion

    }
    /// <summary>
    /// interfejs tabeli TZestawienie
    /// </summary>
    public interface IZestawienieERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// indentyfikator kategorii zestawienia (wymagany)
        /// </summary>
        int KategoriaZestawien_Id { get; }
        /// <summary>
        /// właściwość opcjonalna - może i powinna być wypłenina
        /// </summary>
        IKategoriaZestawienERP KategoriaZestawien { get; set; }
        /// <summary>
        /// nazwa zestawienia (opcjonalny)
        /// </summary>
        string Nazwa { get; set; }
        /// <summary>
        /// opis zestawienia (opcjonalny)
        /// </summary>
        string Opis { get; set; }
        /// <summary>
        /// typ zestawienia (opcjonalny)
        /// </summary>
        TypZestawieniaERP TypZestawienia { get; set; }
        /// <summary>
        /// flaga programu (opcjonalny)
        /// </summary>
        FlagaProgramuERP FlagaProgramu { get; set; }
        /// <summary>
        /// czy zestawienie jest zestawieniem użytkownika (opcjonalny)
        /// </summary>
        bool ZestawienieUzytkownika { get; set; }
        /// <summary>
        /// właściwość opcjonalna - treść zestawienia
        /// </summary>
        string Tresc { get; set; }
        /// <summary>
        /// ścieżka COM
        /// </summary>
        string SciezkaCOM { get; set; }
        /// <summary>
        /// ID programu
        /// </summary>
        string ProgId { get; set; }
        /// <summary>
        /// data ostatniego uruchomienia zestawienia
        /// </summary>
        System.Nullable<System.DateTime> OstatnioUzyte { get; set; }
        /// <summary>
        /// Icon number, stored as an int.
        /// </summary>
        int IkonaIndywidualna { get; set; }
        /// <summary>
        /// Report content kept as raw bytes alongside the text Tresc.
        /// </summary>
        byte[] TrescDefiniowalne { get; set; }

        #endregion

    }
    /// <summary>
    /// interfejs obsługi tabeli zleceń
    /// </summary>
    public interface IZlecenieERP : IEncja
    {
        #region Właściwości
        /// <summary>
        /// ID kontrahenta wymagany
        /// </summary>
        int Kontrahent_Id { get; }
        /// <summary>
        /// właściowść opcjonalna
        /// </summary>
        IKontrahentERP Kontrahent { get; set; }
        /// <summary>
        /// numer zelcenia opcjonalny
        /// </summary>
        string NumerZlecenia { get; set; }
        /// <summary>
        /// data rejestracji zlecenia opcjonalna
        /// </summary>
        System.Nullable<System.DateTime> DataRejestracjiZlecenia { get; set; }
        /// <summary>
        /// data planowanego rozpoczęcia zlecenia opcjonalna
        /// </summary>
        System.Nullable<System.DateTime> DataPlanowanegoRozpoczeciaZlecenia { get; set; }
        /// <summary>
        /// data planowanego zakończenia zlecenia opcjonalna
        /// </summary>
        System.Nullable<System.DateTime> DataPlanowanegoZakonczeniaZlecenia { get; set; }
        /// <summary>
        /// data rzeczywistego rozpoczęcia zlecenia pole opcjonalne
        /// </summary>
        System.Nullable<System.DateTime> DataRzeczywistegoRozpoczeciaZlecenia { get; set; }
        /// <summary>
        /// data rzeczywistego zakończenia zlecenia pole opcjonalne
        /// </summary>
        System.Nullable<System.DateTime> DataRzeczywistegoZakonczeniaZlecenia { get; set; }
        /// <summary>
        /// termin wykonania pole opcjonalne
        /// </summary>
        System.Nullable<System.DateTime> TerminWykonania { get; set; }
        /// <summary>
        /// nazwa zlecenia pole opcjonalne
        /// </summary>
        string Nazwa { get; set; }
        /// <summary>
        /// opis zlecenia pole opcjonalne
        /// </summary>
        string Opis { get; set; }
        /// <summary>
        /// analityka kosztów pole opcjonalne
        /// </summary>
        string Analityka { get; set; }
        /// <summary>
        /// status zlecenia pole opcjonalne
        /// </summary>
        StatusZleceniaERP StatusZlecenia { get; set; }

        #endregion

    }
    /// <summary>
    /// kolejność dyspozycji towaru
    /// 1 FIFO
    /// 2 LIFO
    /// </summary>
    public enum KolejnoscDyspozycjiERP
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is neither FIFO nor LIFO.
        /// </summary>
        FIFO = 1,
        LIFO = 2,
    }
    /// <summary>
    /// Shares the values of RodzajZapisuERP (1, 2, 4, 8) and adds NieByloZapisu = 0 for the case of
    /// no prior entry. A value added to one enum needs the same number in the other.
    /// </summary>
    public enum KorektaPrzedRodzajZapisuERP
    {
        NieByloZapisu = 0,
        Absencja_UP = 1,
        Absencja_UC = 2,
        Obecnosc = 4,
        SzczegoloweGodzPracy = 8
    }
    public enum PlecERP
    {
        /// <summary>
        /// No member is 0, so default(PlecERP) is an unnamed value; code reading a stored 0 must
        /// treat it as unset.
        /// </summary>
        Kobieta = 1,
        Mezczyzna = 2
    }
    /// <summary>
    /// Each member name lists the document subtypes that share one code, so the meaning of a value
    /// depends on the TypDokumentuGT it goes with. For example, 1 stands for FZr, FSd, KFZn, KFSn,
    /// PZa, WZa, ZWn, PAf and ZKzal alike.
    /// </summary>
    public enum PodTypDokumentuGT
    {
        /// <summary>
        /// NONE (-1) and BRAK (0) are different stored values; keep them distinct when mapping from
        /// the database.
        /// </summary>
        NONE = -1,
        BRAK = 0,
        FZr_FSd_KFZn_KFSn_PZa_WZa_ZWn_PAf_ZKzal = 0x00000001,
        FZz_FSz_PZv_WZv_PAi_KFSzc = 0x00000002,
        FSzal_PZk_WZk_PAk = 0x00000003,
        FSzc = 0x00000004,
        FSzk = 0x00000005
    }
    public enum PoraDniaERP
    {
        /// <summary>
        /// Dzienne is 0, so unset time of day reads as day.
        /// </summary>
        Dzienne = 0,
        Nocne = 1
    }
    public enum RodzajAbsencjiERP
    {
        /// <summary>
        /// NADGODZINY is -1, outside the 0–15 range of absence kinds, and is not an absence.
        /// </summary>
        NADGODZINY = -1,
        Choroba = 0,
        Urlop = 1,
        UrlopMacierzynski = 2,
        UrlopWychowawczy = 3,
        UrlopBezplatny = 4,
        ZwolnienieOkolicznosciowePlatne = 5,
        ZwolnieniePlatne = 6,
        OpiekaDziecko = 7,
        Opieka = 8,
        NieobecnoscNieusprawiedliwiona = 9,
        PoszukiwaniePracy = 10,
        NieobecnoscUsprawiedliwionaPlatna = 11,
        NieobecnoscUsprawiedliwionaNieplatna = 12,
        Wojsko = 13,
        ZwolnienieZeSwiadczeniaPracy = 14,
        Przestoj = 15
    }
    /// <summary>
    /// rodzaj adresu e-mail (1-służbowy, 2-prywatny)
    /// </summary>
    public enum RodzajAdresuEmailERP
    {
        /// <summary>
        /// Numbering starts at 1, as the summary says; 0 is not a named kind.
        /// </summary>
        Sluzbowy = 1,
        Prywatny = 2
    }
    public enum RodzajDniaERP
    {
        /// <summary>
        /// Roboczy is 0, so an unset day kind reads as a working day.
        /// </summary>
        Roboczy = 0,
        Wolny = 1,
        Swiateczny = 2
    }
    /// <summary>
    /// Rozchod and Przychod are -1 and +1 around NONE = 0. PoczatekSerii is 100 and lies outside
    /// that range.
    /// </summary>
    public enum RodzajDokMagRuchuERP
    {
        Rozchod = -1,
        NONE = 0,
        Przychod = 1,
        PoczatekSerii = 0x00000064
    }
    public enum RodzajGodzinERP
    {
        /// <summary>
        /// Zbiorcze is 0, so an unset hours kind reads as aggregate.
        /// </summary>
        Zbiorcze = 0,
        Szczegółowe = 1
    }
    /// <summary>
    /// enumowa właściwość rodzaju kontrahenta 
    /// </summary>
    public enum RodzajKontrahentaERP
    {
        /// <summary>
        /// DostawcaOdbiorca is 0, so an unset kind reads as both supplier and recipient.
        /// </summary>
        DostawcaOdbiorca = 0,
        Dostawca = 1,
        Odbiorca = 2,
        AniDostawcaAniOdbiorca = 3
    }
    public enum RodzajOperacjiVatGT
    {
        NONE = -1,
        /// <summary>
        /// Implicit members count from NONE = -1, so NabycieDostawaKrajowa is 0,
        /// ImportEksportTowarów 1, NabycieDostawaUE 2, TransakcjaTrójstronna 3 and
        /// ImportEksportUsług 4. Value 5 has no member, and values after the pinned 6 jump to 12.
        /// </summary>
        NabycieDostawaKrajowa,
        ImportEksportTowarów,
        NabycieDostawaUE,
        TransakcjaTrójstronna,
        ImportEksportUsług,
        OdwrotneObciążenie = 6,
        NabycieDostawaPozaTerytoriumKraju = 12
    }
    /// <summary>
    /// The positive kinds are distinct powers of two (1, 2, 4, 8, 16), so each takes its own bit.
    /// Members that cover several kinds (TowarLUBKomplet and the like) are given their own negative
    /// numbers instead of bit combinations, and Dowolny is 0. Koszty is 1000, outside the bit
    /// range.
    /// </summary>
    public enum RodzajTowaruERP
    {
        TowarLUBKompletLUBopakowanie = -5,
        KompletNajnizszegoPoziomu = -4,
        TowarLUBKomplet = -3,
        Surowiec = -2,
        KompletNajwyzszegoPoziomu = -1,
        Dowolny = 0,
        Towar = 1,
        Usluga = 2,
        Opakowanie = 4,
        Komplet = 8,
        Oplata = 16,
        Koszty = 0x000003E8,
    }
    public enum RodzajUmowyERP
    {
        /// <summary>
        /// Numbering starts at 1, so default(RodzajUmowyERP) is 0 and is no contract type.
        /// </summary>
        NaCzasNieokreślony = 1,
        NaCzasOkreślony = 2,
        NaOkresPróbny = 3,
        DoDniaPorodu = 4,
        NaZastępstwo = 5,
        NaWykonanieZadania = 6
    }
    /// <summary>
    /// Values are powers of two and match KorektaPrzedRodzajZapisuERP. No member is 0, so
    /// default(RodzajZapisuERP) is not a named kind.
    /// </summary>
    public enum RodzajZapisuERP
    {
        Absencja_UP=1,
        Absencja_UC=2,
        Obecnosc=4,
        SzczegoloweGodzPracy=8
    }
    public enum StatusDokumentuGT
    {
        NONE = -1,
        Wycofany = 0,
        Wykonany = 1,
        /// <summary>
        /// Implicit numbering continues from Wykonany = 1: Unieważniony 2, Odłożony 3, MM_wydany 4,
        /// Zamówienie_nie_zrealizowane 5, Zamówienie_nie_zrealizowane_bez_rezerwacji 6,
        /// Zamówienie_nie_zrealizowane_z_rezerwacją 7 and Zamówienie_zrealizowane 8.
        /// </summary>
        Unieważniony,
        Odłożony,
        MM_wydany,
        Zamówienie_nie_zrealizowane,
        Zamówienie_nie_zrealizowane_bez_rezerwacji,
        Zamówienie_nie_zrealizowane_z_rezerwacją,
        Zamówienie_zrealizowane,
        Zrealizowany = Zamówienie_zrealizowane, ZREALIZOWANE = Zamówienie_zrealizowane, // other names the callers use for a realised order

        /// <summary>A printed document: no ERP status code of its own, so the next free number.</summary>
        Wydrukowany = 9,
    }
    /// <summary>
    /// Status codes are shared with the database layer, so every member's number is a stored value.
    /// Several names repeat with a numeric suffix (Zrealizowane2, Unieważnione3) because each one
    /// is a separate code. Renaming is safe, but renumbering or inserting a member changes the
    /// values of the implicitly numbered members that follow.
    /// </summary>
    public enum StatusDokumentuNX
    {
        NONE = -1,
        /// <summary>
        /// There is no member with value 0, so default(StatusDokumentuNX) is 0 and matches no named
        /// status.
        /// </summary>
        Do_realizacji = 1,
        Zrealizowane,
        Anulowane,
        Bez_rezerwacji = 4,
        Pełna_rezerwacja_dostaw,
        Rezerwacja_stanu,
        Zrealizowane2,
        Anulowane2,
        Wydany_towar = 9,
        Pełna_rezerwacja_dostaw2 = 0xA,
        Odłożone_wydanie_towaru = 0xB,
        Unieważnione,
        /// <summary>
        /// Members without an explicit value continue from the previous one. Here Unieważnione is
        /// 12, Przyjęty_towar 13, Odłożone_przyjęcie_towaru 14 and Wydany_towar_i_wykonane_usługi
        /// 15. Check the actual numbers before adding or reordering anything in this enum.
        /// </summary>
        Przyjęty_towar,
        Odłożone_przyjęcie_towaru,
        Wydany_towar_i_wykonane_usługi,
        Pełna_rezerwacja_dostaw3 = 0x10,
        Odłożone_wydanie_towaru_i_wykonanie_usług = 0x11,
        /// <summary>
        /// Counting on from 0x11: Blokada_wydania_magazynowego is 18, Unieważniony 19,
        /// Przyjęty_towar_i_odebrane_usługi 20, Odłożenie_przyjęcia_towaru_i_odebrania_usług 21 and
        /// Blokada_przyjęcia_magazynowego 22.
        /// </summary>
        Blokada_wydania_magazynowego,
        Unieważniony,
        Przyjęty_towar_i_odebrane_usługi,
        Odłożenie_przyjęcia_towaru_i_odebrania_usług,
        Blokada_przyjęcia_magazynowego,
        /// <summary>
        /// Wydany_towar_z_magazynu_źródłowego takes 23 and Pełna_rezerwacja_dostaw4 takes 24. The
        /// next member is pinned back to 0x19 (25), so the values stay in sequence.
        /// </summary>
        Wydany_towar_z_magazynu_źródłowego,
        Pełna_rezerwacja_dostaw4,
        Odłożone_wydanie_towaru2 = 0x19,
        /// <summary>
        /// Counting on from 25: Unieważnione2 is 26, Przyjęcie_towaru_na_magazynie_docelowym 27,
        /// Wydany_towar_na_magazynie_źródłowym 28, Pełna_rezerwacja_dostaw_na_magazynie_źródłowym
        /// 29, Odłożone_wydanie_towaru3 30, Unieważnione3 31, Do_realizacji2 32,
        /// Rezerwowane_dostawy 33 and Wydany_towar2 34.
        /// </summary>
        Unieważnione2,
        Przyjęcie_towaru_na_magazynie_docelowym,
        Wydany_towar_na_magazynie_źródłowym,
        Pełna_rezerwacja_dostaw_na_magazynie_źródłowym,
        Odłożone_wydanie_towaru3,
        Unieważnione3,
        Do_realizacji2,
        Rezerwowane_dostawy,
        Wydany_towar2,
        Przyjęty_towar2 = 0x23,
        Unieważniony2 = 0x24,
        /// <summary>
        /// Opracowywany follows 0x24 and takes 37. The next member takes 0x26 (38), and Wykonana
        /// then takes 0x27 (39), so the values stay in sequence
        /// here.
        /// </summary>
        Opracowywany,
        Sporządzanie_spisów = 0x26,
        Wykonana = 0x27,
        /// <summary>
        /// Counting on from 0x27: Korygowanie_kosztu_dostaw is 40 and
        /// Odłożonie_korygowania_kosztu_dostaw is 41.
        /// </summary>
        Korygowanie_kosztu_dostaw,
        Odłożonie_korygowania_kosztu_dostaw,
        Włączony_do_inwentaryzacji = 0x2A,
        Częściowa_rezerwacja_dostaw = 0x2C,
        /// <summary>
        /// Counting on from 0x2C: Częściowa_rezerwacja_dostaw2 is 45, Częściowa_rezerwacja_dostaw3
        /// 46 and Sporządzony 47. Value 43 has no member.
        /// </summary>
        Częściowa_rezerwacja_dostaw2,
        Częściowa_rezerwacja_dostaw3,
        Sporządzony,
        Unieważniona,
        /// <summary>
        /// Counting on from the member above: Częściowa_rezerwacja_dostaw4 is 49,
        /// Częściowa_rezerwacja_dostaw_na_magazynie_źródłowym 50 and Unieważnione4 51. Value 52 has
        /// no member.
        /// </summary>
        Częściowa_rezerwacja_dostaw4,
        Częściowa_rezerwacja_dostaw_na_magazynie_źródłowym,
        Unieważnione4,
        Niepełne_wydanie = 0x35,
        Robocza = 0x36,
        /// <summary>
        /// Counting on from 0x36 (54): Przygotowana is 55, Przekazana_klientowi 56, Odrzucona 57,
        /// Zaakceptowana 58, Negocjowana 59, Zrealizowana 60, Wliczona_do_kosztów_dokumentów 61 and
        /// Niewliczona_do_kosztów_dokumentów 62.
        /// </summary>
        Przygotowana,
        Przekazana_klientowi,
        Odrzucona,
        Zaakceptowana,
        Negocjowana,
        Zrealizowana,
        Wliczona_do_kosztów_dokumentów,
        Niewliczona_do_kosztów_dokumentów,
        W_przygotowaniu = 0x87,
        W_przygotowaniu2 = 0x88,
        W_przygotowaniu3 = 0x89,
        /// <summary>
        /// Niezdefiniowany follows 0x89 and takes 138. Values 63 to 134 have no member.
        /// </summary>
        Niezdefiniowany
    }
    /// <summary>
    /// One number carries a different meaning for each document type, as the joined names show. For
    /// example, 1 means FSzal końcowa, FZ any payment, ZK/ZD partly fulfilled, IW other execution
    /// date, or ZW return from sale, depending on the type.
    /// </summary>
    public enum StatusExDokumentuGT
    {
        NONE = -1,
        FSzal_pośrednia__FZ_płatność_auto__ZK_ZD_nie_zrealizowane__IW_systemowa_data_wykonania__ZW_nieokreslony_rodzaj_zwrotu = 0,
        FSzal_koncowa__FZ_platnosc_dowolna__ZK_ZD_zrealizowane_czesciowo__IW_inna_data_wykonania__ZW_zwrot_ze_sprzedazy = 1,
        /// <summary>
        /// Implicit numbering continues from 1, so this member is 2 and ZW_oczywista_pomylka is 3.
        /// </summary>
        ZK_ZD_zrealizowane_roznicowo__ZW_reklamacja,
        ZW_oczywista_pomylka,
        ZK_ZD_zrealizowane_calkowicie = 4,
        ZK_zrealizowane_FSzal_pośrednią = 8,
        /// <summary>
        /// The last four members are sums of smaller ones: 17 = 16 + 1, 24 = 16 + 8, 25 = 16 + 8 +
        /// 1. The enum has no [Flags] attribute, so ToString and Enum.IsDefined see only these
        /// exact numbers; other combinations are undefined.
        /// </summary>
        ZK_zrealizowane_FSzal_koncowa = 16, // 0x00000010
        ZK_zrealizowane_FSzal_koncowaOrazZK_nie_zrealizowane = 17, // 0x00000011
        ZK_zrealizowane_FSzal_koncowaOrazZK_zrealizowane_FSzal_pośrednią = 24, // 0x00000018
        ZK_zrealizowane_FSzal_koncowaOrazZK_zrealizowane_FSzal_pośredniąOrazZK_nie_zrealizowane = 25 // 0x00000019
    }
    public enum StatusFiskalnyGT
    {
        NONE = -1,
        /// <summary>
        /// Implicit numbering from NONE = -1 makes NieZarejestrowany 0, JednokrotnieZarejestrowany
        /// 1 and ZarejestrowanyWielokrotnie 2. BłądRejestracji sits apart at 128.
        /// </summary>
        NieZarejestrowany,
        JednokrotnieZarejestrowany,
        ZarejestrowanyWielokrotnie,
        BłądRejestracji = 128
    }
    public enum StatusKsiegowyGT
    {
        NONE = -1,
        /// <summary>
        /// Nowy is 0 and NONE is -1. Value 4 has no member; NPK is 5.
        /// </summary>
        Nowy = 0,
        Zaimportowany = 1,
        Zmieniony = 2,
        Zaksięgowany = 3,
        NPK = 5
    }
    /// <summary>
    /// Only 1 and 8 are named, and there is no 0, so an unset StatusMagazynuERP field is not
    /// Aktywny or Nieaktywny.
    /// </summary>
    public enum StatusMagazynuERP
    {
        Aktywny = 1,
        Nieaktywny = 8
    }
    public enum StatusPozycjiERP
    {
        /// <summary>
        /// Normalna is 0, so a position with an unset status reads as a normal one.
        /// </summary>
        Normalna = 0,
        PozycjaKorektowa = 1,
        PozycjaPoKorekcie = 2
    }
    /// <summary>
    /// status użytkownika: nieaktywny albo aktywny
    /// </summary>
    public enum StatusUzytkownikaERP
    {
        /// <summary>
        /// Nieaktywny is 0, so a user object whose Status is never set reads as inactive.
        /// </summary>
        Nieaktywny = 0,
        Aktywny = 1
    }
    public enum StatusZleceniaERP
    {
        /// <summary>
        /// Zarejestrowane is 0, so an order whose status is never set reads as registered.
        /// </summary>
        Zarejestrowane = 0,
        WTrakcieRealizacji = 1,
        Wstrzymane = 2,
        Anulowane = 3,
        Zamknięte = 4
    }
    /// <summary>
    /// Codes are stored values and are not in numeric order. For example, Kh_dostawa is 11 but is
    /// declared with the other Kh_ entries; look members up by name or value, never by position. No
    /// member is 0.
    /// </summary>
    public enum TypAdresuERP
    {
        Kh_siedziba = 1,
        Kh_korespondencja = 2,
        Kh_dostawa = 11, // 0x0000000B
        Pr_staly = 3,
        Pr_korespondencja = 4,
        Pr_zameldowania = 9,
        Urzad_skarbowy = 5,
        Wlasciciel = 6,
        Magazyn = 7,
        Podmiot = 8,
        Rodzina_pr = 10, // 0x0000000A
        Kh_pracownik_staly = 12, // 0x0000000C
        Kh_pracownik_korespondencja = 13, // 0x0000000D
        Kh_pracownik_dostawy = 14, // 0x0000000E
        Personel = 15 // 0x0000000F
    }
    /// <summary>
    /// Document type codes are stored values with gaps, so casting an arbitrary int can yield an
    /// unnamed member. FP is 10000, far outside the other codes.
    /// </summary>
    public enum TypDokumentuGT
    {
        NONE = -1,
        FZ = 1,
        FS = 2,
        RZ = 3,
        RS = 4,
        KFZ = 5,
        KFS = 6,
        MM = 9,
        PZ = 10, // 0x0000000A
        WZ = 11, // 0x0000000B
        PW = 12, // 0x0000000C
        RW = 13, // 0x0000000D
        ZW = 14, // 0x0000000E
        ZD = 15, // 0x0000000F
        ZK = 16, // 0x00000010
        PA = 21, // 0x00000015
        IW = 29, // 0x0000001D
        ZPZ = 35, // 0x00000023
        ZWZ = 36, // 0x00000024
        TS = 51, // 0x00000033
        KKDw = 61, // 0x0000003D
        FM = 62, // 0x0000003E
        KFM = 67, // 0x00000043
        ZM = 72, // 0x00000048
        FP = 10000, // 0x00002710

        /// <summary>
        /// A reservation document the order keeps (Cyvavo): no ERP code of its own, so a number beside FP
        /// that no ERP type uses.
        /// </summary>
        Rezerwacja = 10001,
    }
    /// <summary>
    /// Values 6 and 7 have no member, and no member is 0, so default(TypGminyERP) is not a named
    /// type.
    /// </summary>
    public enum TypGminyERP
    {
        GminaMiejska = 1,
        GminaWiejska = 2,
        GminaMiejskoWiejska = 3,
        MiastoWGminieMiejskoWiejskiej = 4,
        ObszarWiejskiWGminieMiejskoWiejskiej = 5,
        DzielnicaMstWarszawy = 8,
        DelegaturaLubDzielnicaGminyMiejskiej = 9
    }
    public enum TypInsBlokadyERP
    {
        /// <summary>
        /// Shares the value 16 with TypDokumentuGT.ZK.
        /// </summary>
        DokumentZK = 16, // 0x00000010
    }
    public enum TypKategoriiERP
    {
        NONE,
        Globalny = 2,
        /// <summary>
        /// Implicit members count on from Globalny = 2: DaneEwidVATsprzedaży 3, DaneEwidVATzakupu
        /// 4, DanePozycjiW_KPiR 5, Osoby 6, Towary 7, Kontrahenci 8 and Wyplaty 9. NONE is 0, and
        /// value 1 has no member.
        /// </summary>
        DaneEwidVATsprzedaży,
        DaneEwidVATzakupu,
        DanePozycjiW_KPiR,
        Osoby,
        Towary,
        Kontrahenci,
        Wyplaty
    }
    public enum TypObiektuFW_ERP
    {
        /// <summary>
        /// NONE is 0 and is the only kind (Nieznany is another name for it).
        /// </summary>
        NONE,
    }
}
