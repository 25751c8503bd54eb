namespace Ewid.Gml.Extractor
{
    // Klasa zawieraąca widok komponentów formularza
    partial class KlasouzytkiFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Resetuje wartosci w komponentach
        /// </summary>
        public void ResetComponents()
        {            
            this.kuList.Items.Clear();
            this.kuCounter.Text = "Ilość: 0";
        }

        /// <summary>
        /// Zwraca aktualną listę elementów na kontrolce listView
        /// </summary>
        public System.Windows.Forms.ListView KuList
        {
            get
            {
                return this.kuList;
            }
        }

        /// <summary>
        /// Metoda aktualizująca labele kontrolki
        /// </summary>
        public void UpdateLabels()
        {
            // Etykieta ilości
            this.kuCounter.Text = "Ilość: " + this.kuList.Items.Count.ToString();

            // Przypisuje sumę powierzchni
            double sum = 0.0;

            foreach (System.Windows.Forms.ListViewItem item in this.kuList.Items)
            {
                double value;
                if (double.TryParse(item.SubItems[3].Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                {
                    sum += value;
                }
            }

            string text = sum.ToString("F4");
            text = text.Replace(",", ".");

            this.powierzchniaLbl.Text = "Pow: " + text + " ha";
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KlasouzytkiFrm));
            this.kuStrip = new System.Windows.Forms.ToolStrip();
            this.kuCounter = new System.Windows.Forms.ToolStripLabel();
            this.powierzchniaLbl = new System.Windows.Forms.ToolStripLabel();
            this.kuList = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.kuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // kuStrip
            // 
            this.kuStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kuCounter,
            this.powierzchniaLbl});
            this.kuStrip.Location = new System.Drawing.Point(0, 166);
            this.kuStrip.Name = "kuStrip";
            this.kuStrip.Size = new System.Drawing.Size(320, 25);
            this.kuStrip.TabIndex = 4;
            this.kuStrip.Text = "toolStrip2";
            // 
            // kuCounter
            // 
            this.kuCounter.Name = "kuCounter";
            this.kuCounter.Size = new System.Drawing.Size(43, 22);
            this.kuCounter.Text = "Ilość: 0";
            // 
            // powierzchniaLbl
            // 
            this.powierzchniaLbl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.powierzchniaLbl.Name = "powierzchniaLbl";
            this.powierzchniaLbl.Size = new System.Drawing.Size(85, 22);
            this.powierzchniaLbl.Text = "Pow: 0.0000 ha";
            // 
            // kuList
            // 
            this.kuList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader7});
            this.kuList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kuList.FullRowSelect = true;
            this.kuList.HideSelection = false;
            this.kuList.Location = new System.Drawing.Point(0, 0);
            this.kuList.MultiSelect = false;
            this.kuList.Name = "kuList";
            this.kuList.Size = new System.Drawing.Size(320, 166);
            this.kuList.TabIndex = 5;
            this.kuList.UseCompatibleStateImageBehavior = false;
            this.kuList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Użytek";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Klasa";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Oznaczenie";
            this.columnHeader4.Width = 70;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Powierzchnia [ha]";
            this.columnHeader7.Width = 98;
            // 
            // KlasouzytkiFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 191);
            this.Controls.Add(this.kuList);
            this.Controls.Add(this.kuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KlasouzytkiFrm";
            this.Text = "Klasoużytki";
            this.kuStrip.ResumeLayout(false);
            this.kuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ToolStrip kuStrip;
        private System.Windows.Forms.ToolStripLabel kuCounter;
        private System.Windows.Forms.ToolStripLabel powierzchniaLbl;
        private System.Windows.Forms.ListView kuList;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader7;
    }
}
