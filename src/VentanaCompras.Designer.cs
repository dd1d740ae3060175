namespace GalriVan
{
    partial class VentanaCompras
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelCompras = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelCompras
            // 
            this.panelCompras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCompras.Location = new System.Drawing.Point(0, 0);
            this.panelCompras.Name = "panelCompras";
            this.panelCompras.Size = new System.Drawing.Size(1259, 711);
            // 
            // VentanaCompras
            // 
            this.ClientSize = new System.Drawing.Size(1259, 711);
            this.Controls.Add(this.panelCompras);
            this.Name = "VentanaCompras";
            this.Text = "Compras";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelCompras;
    }
}
