/*
 * Entity with only a settable Nazwa.
 */
namespace tordeTo.Encje
{
    public interface IScenariuszERP: IEncja
    {
        string Nazwa { get; set; }
    }
}
