/*
 * A link-style control opens a context menu of options under itself when clicked. Picking an item
 * checks it, stores its option, shows the option's caption as the control's text and raises
 * Wybrano. WstawOpcje builds a new menu on each call. Each item's Tag holds its option object,
 * which MenuItem_Click reads back. WybierzOpcje sets the selection from code without touching
 * check marks or raising Wybrano.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace adKontrolki
{
    public class adLinkDownList : GridScheme.adLinkLabelDown
    {

        /// <summary>
        /// Set only by MenuItem_Click or WybierzOpcje, so it stays null until one of them runs.
        /// </summary>
        public adLinkDownListOption WybranaOpcja { get; private set; }
        public event EventHandler Wybrano;

        /// <summary>
        /// WstawOpcje assigns a new strip here on every call, so a reference taken earlier points
        /// to the old menu.
        /// </summary>
        public ContextMenuStrip Lista{get;private set;}
        private List<adLinkDownListOption> opcje;

        /// <summary>
        /// Owns each ContextMenuStrip created by the constructor and by WstawOpcje.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public adLinkDownList()
        {
            components = new System.ComponentModel.Container();
            Lista = new System.Windows.Forms.ContextMenuStrip(this.components);
            opcje = new List<adLinkDownListOption>();
            Lista.Name = "contextMenuStrip1";
            Lista.ShowCheckMargin = true;
            Lista.ShowImageMargin = false;
            Lista.Size = new System.Drawing.Size(120, 4);
            this.Click += new EventHandler(AdLinkDownList_Click);
        }

        /// <summary>
        /// The point is in the parent's coordinates, the same space AdLinkDownList_Click uses.
        /// </summary>
        public void WywolajClick(Point point)
        {
            Lista.Show(this.Parent, point);
        }

        private void AdLinkDownList_Click(object sender, EventArgs e)
        {
            Point pp = new Point(this.Left, this.Bottom);
            // Opens at the control's left edge, 17 pixels above its bottom: Left 10 and Bottom 30
            // give (10, 13) in Parent coordinates.
            Lista.Show(this.Parent, new Point(pp.X, pp.Y - 17));
        }

        /// <summary>
        /// In grouped mode, options A and B in group "X" and C in group "Y" give a header "X -&gt;"
        /// holding A and B, then C as a plain item, because "Y" occurs only once.
        /// </summary>
        public void WstawOpcje(adLinkDownListOption[] nowe_opcja, bool pogrupowane = false)
        {
            Lista = new System.Windows.Forms.ContextMenuStrip(this.components);
            opcje = new List<adLinkDownListOption>();
            Lista.Name = "contextMenuStrip1";
            Lista.ShowCheckMargin = true;
            Lista.ShowImageMargin = false;
            Lista.Size = new System.Drawing.Size(120, 4);
            if (!pogrupowane)
            {
                foreach (var opcja in nowe_opcja)
                {
                    opcje.Add(opcja);
                    ToolStripMenuItem poz = new ToolStripMenuItem();
                    poz.Name = "toolStripMenuItem";
                    poz.Text = opcja.Napis;
                    poz.Tag = opcja;
                    poz.Click += new EventHandler(MenuItem_Click);
                    Lista.Items.Add(poz);
                }
            }
            else
            {
                List<string> grupy = new List<string>();
                foreach (var opcja in nowe_opcja)
                {
                    if (opcja.Grupa != null && opcja.Grupa.Length > 0)
                    {
                        // A group with just one option is not worth a submenu, so that option
                        // falls through and is added flat.
                        if (nowe_opcja.Count(o => o.Grupa == opcja.Grupa) > 1)
                        {
                            // Only the group's first option builds the header and all its members;
                            // later members skip straight to continue.
                            if (grupy.Count(g => g == opcja.Grupa) == 0)
                            {
                                ToolStripMenuItem gr = new ToolStripMenuItem();
                                gr.Name = "toolStripMenuItem";
                                gr.Text = opcja.Grupa + " ->";
                                Lista.Items.Add(gr);
                                foreach (var subm in nowe_opcja.Where(o => (o.Grupa != null && o.Grupa.Trim() == opcja.Grupa.Trim())))
                                {
                                    opcje.Add(subm);
                                    ToolStripMenuItem poz = new ToolStripMenuItem();
                                    poz.Name = "toolStripMenuItem";
                                    poz.Text = subm.Napis;
                                    poz.Tag = subm;
                                    poz.Click += new EventHandler(MenuItem_Click);
                                    gr.DropDownItems.Add(poz);
                                }
                                grupy.Add(opcja.Grupa);
                            }
                            continue;
                        }
                    }
                    opcje.Add(opcja);
                    ToolStripMenuItem poz2 = new ToolStripMenuItem();
                    poz2.Name = "toolStripMenuItem";
                    poz2.Text = opcja.Napis;
                    poz2.Tag = opcja;
                    poz2.Click += new EventHandler(MenuItem_Click);
                    Lista.Items.Add(poz2);
                }
            }
        }

        /// <summary>
        /// Clears checks on top-level items and one level of submenu items, so only the clicked
        /// item stays checked.
        /// </summary>
        void MenuItem_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in Lista.Items)
            {
                item.Checked = false;
                foreach (ToolStripMenuItem podi in item.DropDownItems)
                {
                    podi.Checked = false;
                }
            }
            ((ToolStripMenuItem)sender).Checked = true;

            // The Tag was set to the option object when WstawOpcje built the item.
            WybranaOpcja = ((adLinkDownListOption)((ToolStripMenuItem)sender).Tag);
            Wybrany = true;
            this.Refresh();
            this.Text = WybranaOpcja.Napis;
            this.Refresh();

            // Raised after the text is updated, so handlers see the new WybranaOpcja and caption.
            if (Wybrano != null) Wybrano(this, e);

        }

        /// <summary>
        /// The menu's check marks are left as they were.
        /// </summary>
        public void WybierzOpcje(adLinkDownListOption opcja)
        {
            WybranaOpcja = opcja;
            this.Refresh();
            this.Text = WybranaOpcja.Napis;
            this.Refresh();
        }

        public override string ToString()
        {
            return this.Text;
        }

    }

    /// <summary>
    /// Napis is the displayed caption, and Grupa decides the submenu in grouped mode.
    /// </summary>
    public class adLinkDownListOption
    {
        public string Napis { get; set; }
        public string Grupa { get; set; }
        public object Wartosc { get; set; }

        public override string ToString()
        {
            return Napis;
        }
    }

}
