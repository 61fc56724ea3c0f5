namespace tordeTo.Encje
{
    /// <summary>
    /// An e-mail address belonging to an address.
    /// </summary>
    public interface IAdresEmailERP : IEncja
    {
        int Adres_Id { get; }
        IAdresERP Adres { get; set; }
        string Email { get; set; }
        RodzajAdresuEmailERP RodzajAdresuEmail { get; set; }
        bool Podstawowy { get; set; }
    }
}
