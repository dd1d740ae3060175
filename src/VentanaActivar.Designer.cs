namespace Facturador
{
    partial class VentanaActivar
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
            this.panelActivar = new System.Windows.Forms.Panel();
            this.labelTitulo = new System.Windows.Forms.Label();
            this.labelPlanActual = new System.Windows.Forms.Label();
            this.labelPlan = new System.Windows.Forms.Label();
            this.comboBoxPlan = new System.Windows.Forms.ComboBox();
            this.labelComprobante = new System.Windows.Forms.Label();
            this.textBoxComprobante = new System.Windows.Forms.TextBox();
            this.buttonSeleccionarComprobante = new System.Windows.Forms.Button();
            this.buttonEnviar = new System.Windows.Forms.Button();
            this.panelActivar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelActivar
            // 
            this.panelActivar.Controls.Add(this.labelTitulo);
            this.panelActivar.Controls.Add(this.labelPlanActual);
            this.panelActivar.Controls.Add(this.labelPlan);
            this.panelActivar.Controls.Add(this.comboBoxPlan);
            this.panelActivar.Controls.Add(this.labelComprobante);
            this.panelActivar.Controls.Add(this.textBoxComprobante);
            this.panelActivar.Controls.Add(this.buttonSeleccionarComprobante);
            this.panelActivar.Controls.Add(this.buttonEnviar);
            this.panelActivar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActivar.Location = new System.Drawing.Point(0, 0);
            this.panelActivar.Name = "panelActivar";
            this.panelActivar.Size = new System.Drawing.Size(1235, 703);
            // 
            // labelTitulo
            // 
            this.labelTitulo.AutoSize = true;
            this.labelTitulo.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelTitulo.Location = new System.Drawing.Point(36, 24);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Text = "Activación";
            // 
            // labelPlanActual
            // 
            this.labelPlanActual.AutoSize = true;
            this.labelPlanActual.Location = new System.Drawing.Point(40, 80);
            this.labelPlanActual.Name = "labelPlanActual";
            // 
            // labelPlan
            // 
            this.labelPlan.AutoSize = true;
            this.labelPlan.Location = new System.Drawing.Point(40, 150);
            this.labelPlan.Name = "labelPlan";
            this.labelPlan.Text = "Plan";
            // 
            // comboBoxPlan
            // 
            this.comboBoxPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlan.Location = new System.Drawing.Point(220, 146);
            this.comboBoxPlan.Name = "comboBoxPlan";
            this.comboBoxPlan.Size = new System.Drawing.Size(360, 24);
            this.comboBoxPlan.TabIndex = 1;
            // 
            // labelComprobante
            // 
            this.labelComprobante.AutoSize = true;
            this.labelComprobante.Location = new System.Drawing.Point(40, 196);
            this.labelComprobante.Name = "labelComprobante";
            this.labelComprobante.Text = "Comprobante de pago";
            // 
            // textBoxComprobante
            // 
            this.textBoxComprobante.Location = new System.Drawing.Point(220, 192);
            this.textBoxComprobante.Name = "textBoxComprobante";
            this.textBoxComprobante.ReadOnly = true;
            this.textBoxComprobante.Size = new System.Drawing.Size(360, 22);
            this.textBoxComprobante.TabIndex = 2;
            // 
            // buttonSeleccionarComprobante
            // 
            this.buttonSeleccionarComprobante.Location = new System.Drawing.Point(596, 188);
            this.buttonSeleccionarComprobante.Name = "buttonSeleccionarComprobante";
            this.buttonSeleccionarComprobante.Size = new System.Drawing.Size(120, 30);
            this.buttonSeleccionarComprobante.TabIndex = 3;
            this.buttonSeleccionarComprobante.Text = "Seleccionar...";
            this.buttonSeleccionarComprobante.Click += new System.EventHandler(this.buttonSeleccionarComprobante_Click);
            this.buttonSeleccionarComprobante.MouseLeave += new System.EventHandler(this.buttonSeleccionarComprobante_MouseLeave);
            this.buttonSeleccionarComprobante.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonSeleccionarComprobante_MouseMove);
            // 
            // buttonEnviar
            // 
            this.buttonEnviar.Location = new System.Drawing.Point(220, 250);
            this.buttonEnviar.Name = "buttonEnviar";
            this.buttonEnviar.Size = new System.Drawing.Size(200, 38);
            this.buttonEnviar.TabIndex = 4;
            this.buttonEnviar.Text = "Enviar solicitud";
            this.buttonEnviar.Click += new System.EventHandler(this.buttonEnviar_Click);
            this.buttonEnviar.MouseLeave += new System.EventHandler(this.buttonEnviar_MouseLeave);
            this.buttonEnviar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonEnviar_MouseMove);
            // 
            // VentanaActivar
            // 
            this.ClientSize = new System.Drawing.Size(1259, 711);
            this.Controls.Add(this.panelActivar);
            this.Name = "VentanaActivar";
            this.Text = "Activar";
            this.panelActivar.ResumeLayout(false);
            this.panelActivar.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelActivar;
        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Label labelPlanActual;
        private System.Windows.Forms.Label labelPlan;
        private System.Windows.Forms.ComboBox comboBoxPlan;
        private System.Windows.Forms.Label labelComprobante;
        private System.Windows.Forms.TextBox textBoxComprobante;
        private System.Windows.Forms.Button buttonSeleccionarComprobante;
        private System.Windows.Forms.Button buttonEnviar;
    }
}
