namespace tordeTo.Encje
{
    /// <summary>
    /// A feature assigned to one product.
    /// </summary>
    public interface ICecha_TowarERP : IEncja
    {
        int Towar_Id { get; }
        ITowarERP Towar { get; set; }
        int CechaTowaru_Id { get; }
        ICechaTowaruERP CechaTowaru { get; set; }
    }
}
