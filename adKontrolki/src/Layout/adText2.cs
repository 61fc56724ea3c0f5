/*
 * Shows a text editor that starts read-only, with a border colour that signals state: red while
 * Error is set, dark gray when read-only or disabled, and deep sky blue when editable and enabled.
 * The Error setter and one handler hooked to both PropertiesChanged and EnabledChanged apply the
 * same rule, the handler reading the private error flag so an error stays red. LinkMode swaps the
 * mouse cursor, and TextBack holds a string this class itself never reads.
 */
using System;
using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using System.Drawing.Imaging;
using adWspolne;


namespace adKontrolki.Layout {    
    public class adText2 : TextEdit {

        private bool error;

        public bool Error {
            get {return error;}
            set {
                error = value;
                // Unlike the check box, clearing the error here works out the state colour at once
                // instead of waiting for a later change.
                if (value) Properties.Appearance.BorderColor = System.Drawing.Color.Red;
                else {
                    if (Properties.ReadOnly) Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
                    else {
                        if (Enabled)
                            Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
                        else
                            Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
                    }
                }
                Refresh();
            }
        }
        private string textBack;


        public string TextBack {
            get { return textBack; }
            set { textBack = value; }
        }


        public adText2() {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            // Read-only at creation, so the dark gray border set below agrees with the colour rule
            // until a caller makes the editor editable.
            Properties.ReadOnly = true;
            TextBack = "";
            this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            PropertiesChanged += new EventHandler(AdText2_PropertiesChanged);
            EnabledChanged += new EventHandler(AdText2_PropertiesChanged);
        }

        void AdText2_PropertiesChanged(object sender, EventArgs e) {
            Color col = Properties.Appearance.BorderColor;
            if (!error) { 
                if (Properties.ReadOnly)
                    Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
                else {
                    if (Enabled)
                        Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
                    else
                        Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
                }
            } else Properties.Appearance.BorderColor = System.Drawing.Color.Red; 
            // Refresh runs only when the colour really changed, so repeated events leave painting
            // alone.
            if (col != Properties.Appearance.BorderColor) Refresh();
        }

        private bool linkMode;

        public bool LinkMode {
            get { return linkMode; }
            set { 
                linkMode = value;
                // Hand cursor in link mode; otherwise the cursor follows ReadOnly as it stands at
                // this moment and is not updated if ReadOnly changes later.
                if (value) {
                    this.Cursor = Cursors.Hand;
                }
                else {
                    if (this.Properties.ReadOnly) this.Cursor = Cursors.Arrow;
                    else this.Cursor = Cursors.IBeam;
                }
            }
        }
    }
}
