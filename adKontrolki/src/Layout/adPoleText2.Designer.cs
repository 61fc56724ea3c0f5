using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace adKontrolki.Layout
{
    public partial class adPoleText2 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adCaption1 = new adCaption();
            this.adText21 = new adText2();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adText21.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adCaption1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adText21, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(322, 25);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.EnabledChanged += new System.EventHandler(this.tableLayoutPanel1_EnabledChanged);
            // 
            // adCaption1
            // 
            this.adCaption1.AutoSize = true;
            this.adCaption1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.adCaption1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adCaption1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adCaption1.Location = new System.Drawing.Point(3, 6);
            this.adCaption1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.adCaption1.Name = "adCaption1";
            this.adCaption1.Size = new System.Drawing.Size(146, 16);
            this.adCaption1.TabIndex = 1;
            this.adCaption1.Text = "Caption";
            // 
            // adText21
            // 
            this.adText21.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adText21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adText21.Error = false;
            this.adText21.LinkMode = false;
            this.adText21.Location = new System.Drawing.Point(152, 2);
            this.adText21.Margin = new System.Windows.Forms.Padding(1);
            this.adText21.Name = "adText21";
            this.adText21.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.adText21.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adText21.Properties.Appearance.Options.UseBorderColor = true;
            this.adText21.Properties.Appearance.Options.UseFont = true;
            this.adText21.Properties.AutoHeight = false;
            this.adText21.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.adText21.Properties.NullValuePromptShowForEmptyValue = true;
            this.adText21.Properties.ReadOnly = true;
            this.adText21.Size = new System.Drawing.Size(168, 21);
            this.adText21.TabIndex = 2;
            this.adText21.TextBack = "";
            this.adText21.TextChanged += new System.EventHandler(this.adText1_TextChanged);
            this.adText21.Click += new System.EventHandler(this.adText1_Click);
            this.adText21.MouseEnter += new System.EventHandler(this.adText1_MouseEnter);
            this.adText21.MouseLeave += new System.EventHandler(this.adText1_MouseLeave);
            // 
            // adPoleText2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "adPoleText2";
            this.Size = new System.Drawing.Size(322, 25);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adText21.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region deklaracje
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adCaption adCaption1;
        private adText2 adText21;
        #endregion
    }
}
