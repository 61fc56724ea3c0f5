/*
 * Shows a modal window with a tree of an ERP item and the items it is made of, each labelled with
 * symbol, name and quantity. The constructor loads the root item, and DodajSkladniki then adds its
 * components recursively, with one ERP query per expanded node for all of that node's component
 * cards. The set of Ids passed down holds the path from the root to the current node. Each child
 * gets its own copy of that set, so sibling branches never block each other. PopUp creates, shows
 * and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    /// <summary>
    /// Drzewo kompletu ERP: składniki towaru z ilościami, rozwijane poziom po poziomie aż do
    /// towarów bez składników. Komplet zawierający sam siebie (pośrednio) nie jest rozwijany
    /// drugi raz na tej samej ścieżce.
    /// </summary>
    public partial class F_DrzewoKompletu : Form
    {
        public F_DrzewoKompletu(int idTw)
        {
            InitializeComponent();

            ITowarERP[] towary;
            string err;
            // If the lookup fails or finds nothing, the window still opens, empty and with its
            // designer title.
            if (!Program.BazaMagazyn.Towary.PobierzTowaryZeSkladnikami(out towary, out err, new[] { idTw }) || towary.Length == 0)
                return;
            Text = "Drzewo kompletu: " + towary[0].Symbol + " - " + towary[0].Nazwa;
            TreeNode korzen = f_drzewo.Nodes.Add(towary[0].Symbol + " - " + towary[0].Nazwa);
            // The path starts with the root Id, so a component that leads back to the root is
            // listed but not expanded.
            DodajSkladniki(korzen, towary[0], new HashSet<int> { idTw });
            f_drzewo.ExpandAll();
        }

        private void DodajSkladniki(TreeNode wezel, ITowarERP komplet, HashSet<int> sciezka)
        {
            ISkladnikERP[] skladniki = komplet.Skladniki ?? new ISkladnikERP[0];
            if (skladniki.Length == 0) return;
            ITowarERP[] towary;
            string err;
            // Distinct removes repeated Ids from the query. If the query fails, this node gets no
            // children at all.
            if (!Program.BazaMagazyn.Towary.PobierzTowaryZeSkladnikami(out towary, out err, skladniki.Select(s => s.SkladnikKompletu_Id).Distinct().ToArray()))
                return;
            foreach (ISkladnikERP s in skladniki)
            {
                ITowarERP t = towary.FirstOrDefault(x => x.Id == s.SkladnikKompletu_Id);
                // A component with no matching card shows its bare Id and is never expanded. The
                // format "0.####" gives 2.5 for 2.5, 3 for 3.0 and 1.2346 for 1.23456.
                TreeNode n = wezel.Nodes.Add((t == null ? s.SkladnikKompletu_Id.ToString() : t.Symbol + " - " + t.Nazwa) + "  x " + s.Ilosc.ToString("0.####"));
                if (t != null && !sciezka.Contains(t.Id))
                    DodajSkladniki(n, t, new HashSet<int>(sciezka) { t.Id });
            }
        }

        public static DialogResult PopUp(int idTw)
        {
            // The using block disposes the form once the dialog closes.
            using (F_DrzewoKompletu f = new F_DrzewoKompletu(idTw))
            {
                return f.ShowDialog();
            }
        }
    }
}
