namespace OpenCvShp_Ap {
    partial class F_txtent2 {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent() {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "JPEGファイル(*.jpg)|*.jpg;*.jpeg;*.JPG;*.JPEG";
            this.openFileDialog1.CheckFileExists = true;
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // F_txtent2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(10, 10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "F_txtent2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "施工写真の選択";
            this.Load += new System.EventHandler(this.F_txtent2_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
