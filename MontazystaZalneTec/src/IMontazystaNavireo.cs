/*
 * Declares IMontazystaNavireo, requiring implementers to supply three parameterless void methods.
 */
namespace MontazystaZalneTec
{
    using System.Windows.Forms;
    using System.Data.SqlClient;

    using tordeTo;

    using InsERT;
    using adWspolne;

    public interface IMontazystaNavireo
    {
        void Montazownia();
        void Montuj();
        void PokazHistorieMontazy();
    }
}
