namespace Ewid.Gml.Extractor
{
    partial class BudynkiFrm
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez program Projektant formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BudynkiFrm));
            this.budStrip = new System.Windows.Forms.ToolStrip();
            this.budCounter = new System.Windows.Forms.ToolStripLabel();
            this.budList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.budStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // budStrip
            // 
            this.budStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.budStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.budCounter});
            this.budStrip.Location = new System.Drawing.Point(0, 193);
            this.budStrip.Name = "budStrip";
            this.budStrip.Size = new System.Drawing.Size(888, 25);
            this.budStrip.TabIndex = 3;
            this.budStrip.Text = "toolStrip2";
            // 
            // budCounter
            // 
            this.budCounter.Name = "budCounter";
            this.budCounter.Size = new System.Drawing.Size(43, 22);
            this.budCounter.Text = "Ilość: 0";
            // 
            // budList
            // 
            this.budList.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.budList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.budList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.budList.FullRowSelect = true;
            this.budList.HideSelection = false;
            this.budList.Location = new System.Drawing.Point(0, 0);
            this.budList.MultiSelect = false;
            this.budList.Name = "budList";
            this.budList.Size = new System.Drawing.Size(888, 193);
            this.budList.TabIndex = 4;
            this.budList.UseCompatibleStateImageBehavior = false;
            this.budList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nr budynku";
            this.columnHeader1.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 20;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Rodzaj wg KŚT";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Nr KW";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Adres";
            this.columnHeader5.Width = 207;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Kondygnacje nadz. / podz.";
            this.columnHeader6.Width = 140;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Dokument własności";
            this.columnHeader7.Width = 150;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Pow. zabudowy [m2]";
            this.columnHeader8.Width = 120;
            // 
            // BudynkiFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 218);
            this.Controls.Add(this.budList);
            this.Controls.Add(this.budStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BudynkiFrm";
            this.Text = "Budynki";
            this.budStrip.ResumeLayout(false);
            this.budStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
