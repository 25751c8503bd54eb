namespace Ewid.Gml.Extractor
{
    partial class DzialkaExtractorFrm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DzialkaExtractorFrm));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.openFileBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.filePathLbl = new System.Windows.Forms.ToolStripLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.percentageLbl = new System.Windows.Forms.ToolStripLabel();
            this.stopButton = new System.Windows.Forms.ToolStripButton();
            this.infoSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.infoLabel = new System.Windows.Forms.ToolStripLabel();
            this.warnIcon = new System.Windows.Forms.ToolStripLabel();
            this.dlkStrip = new System.Windows.Forms.ToolStrip();
            this.dlkCounter = new System.Windows.Forms.ToolStripLabel();
            this.wladajacyBtn = new System.Windows.Forms.ToolStripButton();
            this.budynkiBtn = new System.Windows.Forms.ToolStripButton();
            this.klasouzytkiBtn = new System.Windows.Forms.ToolStripButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dlkList = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.mainPanel.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.dlkStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.toolStrip3);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(883, 33);
            this.mainPanel.TabIndex = 3;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileBtn,
            this.toolStripSeparator2,
            this.filePathLbl,
            this.progressBar,
            this.percentageLbl,
            this.stopButton,
            this.infoSeparator,
            this.infoLabel,
            this.warnIcon});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(883, 33);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // openFileBtn
            // 
            this.openFileBtn.AutoSize = false;
            this.openFileBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("openFileBtn.Image")));
            this.openFileBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openFileBtn.Name = "openFileBtn";
            this.openFileBtn.Size = new System.Drawing.Size(30, 30);
            this.openFileBtn.Text = "Wczytaj plik GML";
            this.openFileBtn.Click += new System.EventHandler(this.openFileBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 33);
            // 
            // filePathLbl
            // 
            this.filePathLbl.Name = "filePathLbl";
            this.filePathLbl.Size = new System.Drawing.Size(16, 30);
            this.filePathLbl.Text = "...";
            // 
            // progressBar
            // 
            this.progressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 30);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.Visible = false;
            // 
            // percentageLbl
            // 
            this.percentageLbl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.percentageLbl.AutoSize = false;
            this.percentageLbl.Name = "percentageLbl";
            this.percentageLbl.Size = new System.Drawing.Size(35, 30);
            this.percentageLbl.Text = "0%";
            this.percentageLbl.Visible = false;
            // 
            // stopButton
            // 
            this.stopButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.stopButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.stopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.stopButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.stopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(57, 30);
            this.stopButton.Text = "ANULUJ";
            this.stopButton.ToolTipText = "Przerwij wczytywanie pliku";
            this.stopButton.Visible = false;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // infoSeparator
            // 
            this.infoSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.infoSeparator.Name = "infoSeparator";
            this.infoSeparator.Size = new System.Drawing.Size(6, 33);
            this.infoSeparator.Visible = false;
            // 
            // infoLabel
            // 
            this.infoLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(56, 30);
            this.infoLabel.Text = "infoLabel";
            this.infoLabel.Visible = false;
            // 
            // warnIcon
            // 
            this.warnIcon.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.warnIcon.AutoSize = false;
            this.warnIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.warnIcon.Image = ((System.Drawing.Image)(resources.GetObject("warnIcon.Image")));
            this.warnIcon.Name = "warnIcon";
            this.warnIcon.Size = new System.Drawing.Size(20, 20);
            this.warnIcon.Text = "toolStripLabel1";
            this.warnIcon.Visible = false;
            // 
            // dlkStrip
            // 
            this.dlkStrip.AutoSize = false;
            this.dlkStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dlkStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dlkCounter,
            this.wladajacyBtn,
            this.budynkiBtn,
            this.klasouzytkiBtn});
            this.dlkStrip.Location = new System.Drawing.Point(0, 415);
            this.dlkStrip.Name = "dlkStrip";
            this.dlkStrip.Size = new System.Drawing.Size(883, 30);
            this.dlkStrip.TabIndex = 8;
            this.dlkStrip.Text = "toolStrip1";
            // 
            // dlkCounter
            // 
            this.dlkCounter.Name = "dlkCounter";
            this.dlkCounter.Size = new System.Drawing.Size(43, 27);
            this.dlkCounter.Text = "Ilość: 0";
            // 
            // wladajacyBtn
            // 
            this.wladajacyBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.wladajacyBtn.AutoSize = false;
            this.wladajacyBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wladajacyBtn.Image = ((System.Drawing.Image)(resources.GetObject("wladajacyBtn.Image")));
            this.wladajacyBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wladajacyBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wladajacyBtn.Name = "wladajacyBtn";
            this.wladajacyBtn.Size = new System.Drawing.Size(30, 30);
            this.wladajacyBtn.Text = "Podgląd władających";
            this.wladajacyBtn.Click += new System.EventHandler(this.wladajacyBtn_Click);
            // 
            // budynkiBtn
            // 
            this.budynkiBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.budynkiBtn.AutoSize = false;
            this.budynkiBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.budynkiBtn.Image = ((System.Drawing.Image)(resources.GetObject("budynkiBtn.Image")));
            this.budynkiBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.budynkiBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.budynkiBtn.Name = "budynkiBtn";
            this.budynkiBtn.Size = new System.Drawing.Size(30, 30);
            this.budynkiBtn.Text = "Podgląd budynków";
            this.budynkiBtn.Click += new System.EventHandler(this.budynkiBtn_Click);
            // 
            // klasouzytkiBtn
            // 
            this.klasouzytkiBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.klasouzytkiBtn.AutoSize = false;
            this.klasouzytkiBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.klasouzytkiBtn.Image = ((System.Drawing.Image)(resources.GetObject("klasouzytkiBtn.Image")));
            this.klasouzytkiBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.klasouzytkiBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.klasouzytkiBtn.Name = "klasouzytkiBtn";
            this.klasouzytkiBtn.Size = new System.Drawing.Size(30, 30);
            this.klasouzytkiBtn.Text = "Podgląd klasoużytków";
            this.klasouzytkiBtn.Click += new System.EventHandler(this.klasouzytkiBtn_Click);
            // 
            // dlkList
            // 
            this.dlkList.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.dlkList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader5,
            this.columnHeader1,
            this.columnHeader6,
            this.columnHeader8});
            this.dlkList.Dock = System.Windows.Forms.DockStyle.Top;
            this.dlkList.FullRowSelect = true;
            this.dlkList.HideSelection = false;
            this.dlkList.Location = new System.Drawing.Point(0, 33);
            this.dlkList.Name = "dlkList";
            this.dlkList.Size = new System.Drawing.Size(883, 379);
            this.dlkList.TabIndex = 9;
            this.dlkList.UseCompatibleStateImageBehavior = false;
            this.dlkList.View = System.Windows.Forms.View.Details;
            this.dlkList.SelectedIndexChanged += new System.EventHandler(this.dlkList_SelectedIndexChanged);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Id Dzialki";
            this.columnHeader11.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Nr działki";
            this.columnHeader5.Width = 201;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Obręb";
            this.columnHeader1.Width = 128;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Nr KW";
            this.columnHeader6.Width = 136;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Pow. Ewid. [ha]";
            this.columnHeader8.Width = 95;
            // 
            // DzialkaExtractorFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 445);
            this.Controls.Add(this.dlkList);
            this.Controls.Add(this.dlkStrip);
            this.Controls.Add(this.mainPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DzialkaExtractorFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Podgląd EGiB z pliku GML";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DzialkaExtractorFrm_FormClosing);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.dlkStrip.ResumeLayout(false);
            this.dlkStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
