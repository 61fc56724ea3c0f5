namespace tordeTo.Encje
{
    /// <summary>
    /// A feature assigned to one employee.
    /// </summary>
    public interface ICecha_PracownikERP : IEncja
    {
        int Pracownik_Id { get; }
        IPracownikERP Pracownik { get; set; }
        int Cecha_Id { get; }
        ICechaPracownikaERP CechaPracownika { get; set; }
    }
}
