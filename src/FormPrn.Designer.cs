namespace OpenCvShp_Ap {
    partial class FormPrn {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button b_print;
        private System.Windows.Forms.Button b_close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown n_page;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.b_print = new System.Windows.Forms.Button();
            this.b_close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.n_page = new System.Windows.Forms.NumericUpDown();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_page)).BeginInit();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.AutoZoom = true;
            this.printPreviewControl1.Columns = 3;
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.b_print);
            this.panel1.Controls.Add(this.b_close);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.n_page);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 40;
            this.panel1.Name = "panel1";
            // 
            // b_print
            // 
            this.b_print.Location = new System.Drawing.Point(10, 6);
            this.b_print.Name = "b_print";
            this.b_print.Size = new System.Drawing.Size(100, 28);
            this.b_print.TabIndex = 0;
            this.b_print.Text = "印刷";
            this.b_print.UseVisualStyleBackColor = true;
            this.b_print.Click += new System.EventHandler(this.b_print_Click);
            // 
            // b_close
            // 
            this.b_close.Location = new System.Drawing.Point(120, 6);
            this.b_close.Name = "b_close";
            this.b_close.Size = new System.Drawing.Size(100, 28);
            this.b_close.TabIndex = 1;
            this.b_close.Text = "閉じる";
            this.b_close.UseVisualStyleBackColor = true;
            this.b_close.Click += new System.EventHandler(this.b_close_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(240, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.Text = "表示頁";
            // 
            // n_page
            // 
            this.n_page.Location = new System.Drawing.Point(295, 9);
            this.n_page.Minimum = 1;
            this.n_page.Name = "n_page";
            this.n_page.Size = new System.Drawing.Size(60, 22);
            this.n_page.TabIndex = 2;
            this.n_page.Value = 1;
            this.n_page.ValueChanged += new System.EventHandler(this.n_page_ValueChanged);
            // 
            // FormPrn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.panel1);
            this.Name = "FormPrn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "写真台帳の印刷";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.n_page)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
