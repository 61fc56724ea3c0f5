namespace tordeTo.Encje
{
    /// <summary>
    /// An address as it stood at one time (the copy a document keeps), linked to the current
    /// address it came from (AdresOryginalny).
    /// </summary>
    public interface IAdresHistoriaERP : IEncja
    {
        int Adres_Id { get; }
        IAdresERP AdresOryginalny { get; set; }
        string Nazwa { get; set; }
        string PelnaNazwa { get; set; }
        string Telefon { get; set; }
        string Faks { get; set; }
        string Ulica { get; set; }
        string NrDomu { get; set; }
        string NrLokalu { get; set; }
        string AdresCaly { get; set; }
        string Kod { get; set; }
        string Miejscowosc { get; set; }
        int Wojwodztwo_Id { get; }
        IWojewodztwoERP Wojewodztwo { get; set; }
        int Panstwo_Id { get; }
        IPanstwoERP Panstwo { get; set; }
        string NIP { get; set; }
        string Poczta { get; set; }
        int Gmina_Id { get; }
        IGminaERP Gmina { get; set; }
        string Powiat { get; set; }
        string SkrytkaPocztowa { get; set; }
        string Symbol { get; set; }
    }
}
