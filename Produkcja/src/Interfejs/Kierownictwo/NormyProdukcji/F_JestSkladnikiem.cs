using System;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    /// <summary>
    /// "Jest składnikiem": komplety ERP, w których towar występuje jako składnik, z ilością
    /// składnika w komplecie.
    /// </summary>
    public partial class F_JestSkladnikiem : Form
    {
        public F_JestSkladnikiem(int idTw)
        {
            InitializeComponent();

            ITowarERP towar;
            string err;
            if (Program.BazaMagazyn.Towary.PobierzTowar(out towar, out err, idTw) && towar != null)
                Text = "Jest składnikiem: " + towar.Symbol + " - " + towar.Nazwa;

            ITowarERP[] komplety;
            if (!Program.BazaMagazyn.Towary.PobierzTowary(out komplety, out err, RodzajTowaruERP.Komplet, 0) || komplety.Length == 0)
                return;
            if (!Program.BazaMagazyn.Towary.PobierzTowaryZeSkladnikami(out komplety, out err, komplety.Select(k => k.Id).ToArray()))
                return;
            foreach (ITowarERP k in komplety.OrderBy(k => k.Symbol))
                foreach (ISkladnikERP s in (k.Skladniki ?? new ISkladnikERP[0]).Where(s => s.SkladnikKompletu_Id == idTw))
                    f_komplety.Rows.Add(k.Symbol, k.Nazwa, s.Ilosc);
        }

        public static DialogResult PopUp(int idTw)
        {
            using (F_JestSkladnikiem f = new F_JestSkladnikiem(idTw))
            {
                return f.ShowDialog();
            }
        }
    }
}
