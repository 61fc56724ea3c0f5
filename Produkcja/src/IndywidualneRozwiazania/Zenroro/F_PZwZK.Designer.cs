namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    partial class F_PZwZK
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            button1 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(122, 44);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(145, 58);
            button1.TabIndex = 0;
            button1.Text = "(wybór PZ)";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // F_PZwZK
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(408, 176);
            Controls.Add(button1);
            Name = "F_PZwZK";
            Text = "F_PZwZK";
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button1;
    }
}
