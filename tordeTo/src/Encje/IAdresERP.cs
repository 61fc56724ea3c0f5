namespace tordeTo.Encje
{
    /// <summary>
    /// An address of a contractor, employee or the firm itself, owned by the object IdObiektu
    /// and of kind TypAdresu, with its e-mail addresses and its history of changes.
    /// </summary>
    public interface IAdresERP : IEncja
    {
        int IdObiektu { get; set; }
        TypAdresuERP TypAdresu { get; set; }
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
        IAdresEmailERP[] AdresyEmail { get; set; }
        IAdresHistoriaERP[] AdresyHistoria { get; set; }
        IAdresHistoriaERP AdresyHistoriaOstatni { get; }
    }
}
