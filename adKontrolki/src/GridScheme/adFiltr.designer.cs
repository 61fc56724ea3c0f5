namespace adKontrolki.GridScheme
{
    partial class adFiltr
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
            this.components = new System.ComponentModel.Container();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.adLinkLabelDown1 = new adKontrolki.GridScheme.adLinkLabelDown();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);

            this.SuspendLayout();
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(-3, 0);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(50, 13);
            this.adLabel1.TabIndex = 0;
            this.adLabel1.Text = "adLabel1";
            this.adLabel1.TextChanged += new System.EventHandler(this.adLabel1_TextChanged);
            // 
            // adLinkLabelDown1
            // 
            this.adLinkLabelDown1.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.adLinkLabelDown1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.adLinkLabelDown1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adLinkLabelDown1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.adLinkLabelDown1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.adLinkLabelDown1.Location = new System.Drawing.Point(73, 0);
            this.adLinkLabelDown1.Name = "adLinkLabelDown1";
            this.adLinkLabelDown1.Size = new System.Drawing.Size(114, 23);
            this.adLinkLabelDown1.TabIndex = 1;
            this.adLinkLabelDown1.TabStop = true;
            this.adLinkLabelDown1.Text = "adLinkLabelDown1";
            this.adLinkLabelDown1.Wybrany = false;
            this.adLinkLabelDown1.Click += new System.EventHandler(this.adLinkLabelDown1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowCheckMargin = true;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);

            // 
            // adFiltr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.adLinkLabelDown1);
            this.Controls.Add(this.adLabel1);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "adFiltr";
            this.Size = new System.Drawing.Size(224, 19);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.adFiltr_Paint);
            this.Resize += new System.EventHandler(this.adFiltr_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private adLabel adLabel1;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        protected adLinkLabelDown adLinkLabelDown1;
    }
}
