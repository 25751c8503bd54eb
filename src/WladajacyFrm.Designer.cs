namespace Ewid.Gml.Extractor
{
    partial class WladajacyFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WladajacyFrm));
            this.wlStrip = new System.Windows.Forms.ToolStrip();
            this.wlCounter = new System.Windows.Forms.ToolStripLabel();
            this.wlList = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.wlStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // wlStrip
            // 
            this.wlStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wlStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wlCounter});
            this.wlStrip.Location = new System.Drawing.Point(0, 193);
            this.wlStrip.Name = "wlStrip";
            this.wlStrip.Size = new System.Drawing.Size(888, 25);
            this.wlStrip.TabIndex = 3;
            this.wlStrip.Text = "toolStrip2";
            // 
            // wlCounter
            // 
            this.wlCounter.Name = "wlCounter";
            this.wlCounter.Size = new System.Drawing.Size(43, 22);
            this.wlCounter.Text = "Ilość: 0";
            // 
            // wlList
            // 
            this.wlList.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.wlList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader10});
            this.wlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wlList.FullRowSelect = true;
            this.wlList.HideSelection = false;
            this.wlList.Location = new System.Drawing.Point(0, 0);
            this.wlList.MultiSelect = false;
            this.wlList.Name = "wlList";
            this.wlList.Size = new System.Drawing.Size(888, 193);
            this.wlList.TabIndex = 4;
            this.wlList.UseCompatibleStateImageBehavior = false;
            this.wlList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "F. wł.";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Osoba";
            this.columnHeader3.Width = 238;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Udział";
            this.columnHeader4.Width = 74;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Adres";
            this.columnHeader7.Width = 207;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Adres do korespondencji";
            this.columnHeader9.Width = 215;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Data nabycia";
            this.columnHeader10.Width = 82;
            // 
            // WladajacyFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 218);
            this.Controls.Add(this.wlList);
            this.Controls.Add(this.wlStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WladajacyFrm";
            this.Text = "Władający";
            this.wlStrip.ResumeLayout(false);
            this.wlStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
