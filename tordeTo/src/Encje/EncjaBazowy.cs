using System.Collections.Generic;
using System.Reflection;

namespace tordeTo.Encje
{
    /// <summary>
    /// Base of every ERP record class (*GT, *NX): the database it was read from, through which
    /// its lazy properties load related records, and its Id, which each class overrides.
    /// WartoscKolumny reads a value of the record by its name (a public property of the record
    /// class, matched without regard to case), null when the record has no such value.
    /// </summary>
    public abstract class EncjaBazowy : IEncja
    {
        public virtual int Id { get; set; }

        public IBazaERP Baza { get; private set; }

        protected EncjaBazowy(IBazaERP erp)
        {
            Baza = erp;
        }

        public object WartoscKolumny(string kolumna)
        {
            if (string.IsNullOrEmpty(kolumna)) return null;
            PropertyInfo pole = GetType().GetProperty(kolumna, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return pole == null || pole.GetIndexParameters().Length > 0 ? null : pole.GetValue(this, null);
        }

        public Dictionary<string, object> WartoscKolumn(params string[] kolumny)
        {
            var wartosci = new Dictionary<string, object>();
            foreach (string kolumna in kolumny ?? new string[0])
                wartosci[kolumna] = WartoscKolumny(kolumna);
            return wartosci;
        }
    }
}
