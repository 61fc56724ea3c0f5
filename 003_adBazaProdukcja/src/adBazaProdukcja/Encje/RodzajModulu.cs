namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0 and therefore the default.
    /// </summary>
    public enum RodzajModulu
    {
        NONE=0,
        Technolog=1,
        Magazynier=2,
        Handlowiec=3,
        Logistyk=4,

        // Other names the callers use for the four modules; the module lists are built once per value.
        // Technologist: norms, technology, production and its planning (colours: Technolodzy).
        Produkcja = Technolog,
        ProduckjaWModulePodstawowym = Technolog,
        ProdukcjaIZarzadzanieProdukcja = Technolog,
        TechnologiaProdukcji = Technolog,
        Normy = Technolog,
        Norma = Technolog,
        Kartyrodzajedeklaracji = Technolog,
        Montazysta = Technolog,
        Kierownictwo = Technolog,
        kierownikProdukcji = Technolog,
        Statystyki = Technolog,
        Planowanie = Technolog,
        Harmonogramowanie = Technolog,
        // Warehouseman: warehouse, supply, a hall's warehousemen and stations (colours: Magazynierzy).
        Magazyn = Magazynier,
        MagazynWMS = Magazynier,
        KOMP_MAG = Magazynier,
        ProdukcjaMagazyn = Magazynier,
        NarzędziaMagazyny = Magazynier,
        Narzędziowy = Magazynier,
        Zaopatrzenie = Magazynier,
        Admin = Magazynier,
        Operatorski = Magazynier,
        Работа = Magazynier,
        HarmonogramWModulePodstawowym = Magazynier,
        // Salesman: price lists (colours: Handlowcy).
        Cenniki = Handlowiec,
        ModulCenniki = Handlowiec,
        Administracja = Handlowiec,
        // Logistician: production orders (colours: Logistycy).
        Logistyka = Logistyk,
        ModulProdukcja = Logistyk,
        Czasowki = Logistyk

    }
}
