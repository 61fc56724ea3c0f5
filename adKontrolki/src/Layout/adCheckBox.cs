/*
 * Draws a check editor whose border colour shows its state: red while Error is set, otherwise dark
 * gray when read-only or disabled and deep sky blue when editable and enabled. The constructor
 * hooks one handler to both PropertiesChanged and EnabledChanged, so the colour is worked out
 * again whenever either changes, and that handler checks the private error flag first.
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


namespace adKontrolki.Layout {
    public class adCheckBox : CheckEdit {

        /// <summary>
        /// Read by the handler so that a red error border survives later property or enabled
        /// changes.
        /// </summary>
        private bool error;

        public bool Error {
            get { return error; }
            set {
                error = value;
                // Clearing the flag sets dark gray directly; the state-based colour comes back on
                // the next property or enabled change.
                if (value) Properties.Appearance.BorderColor = System.Drawing.Color.Red;
                else Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;                
                Refresh();
            }
        }

        public adCheckBox() {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;            
            PropertiesChanged += new EventHandler(AdCheckBox_PropertiesChanged);
            EnabledChanged += new EventHandler(AdCheckBox_PropertiesChanged);
        }


        void AdCheckBox_PropertiesChanged(object sender, EventArgs e) {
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
            // Repaints only on a real colour change: an editable box going disabled turns deep sky
            // blue into dark gray and repaints, while a second event that leaves it gray skips
            // Refresh.
            if (col != Properties.Appearance.BorderColor) Refresh();
        }
    }
}
