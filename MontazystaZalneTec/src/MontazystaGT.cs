namespace MontazystaZalneTec
{
    public static partial class Montazysta
    {
    }
}
