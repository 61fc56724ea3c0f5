namespace tordeTo.Encje
{
    /// <summary>
    /// A feature assigned to one contractor.
    /// </summary>
    public interface ICecha_KontrahentERP : IEncja
    {
        int Kontrahent_Id { get; }
        IKontrahentERP Kontrahent { get; set; }
        int Cecha_Id { get; }
        ICechaKontrahentaERP CechaKontrahenta { get; set; }
    }
}
