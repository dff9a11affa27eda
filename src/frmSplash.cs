using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrisaFen
{
    public class frmSplash : Form
    {
        private Label lblProduct;
        private Label lblLoading;

        public frmSplash()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblLoading = new Label();
            base.SuspendLayout();
            this.lblProduct.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            this.lblProduct.Location = new Point(12, 50);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(376, 50);
            this.lblProduct.Text = "MBOX Converter";
            this.lblProduct.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLoading.Location = new Point(12, 120);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(376, 23);
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            base.ClientSize = new Size(400, 200);
            base.Controls.Add(this.lblProduct);
            base.Controls.Add(this.lblLoading);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmSplash";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MBOX Converter";
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
