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

        // Other names the callers use: IdCechy for CechaTowaru_Id, Nazwa for the feature's name.
        int IdCechy { get; }
        string Nazwa { get; }
    }
}
