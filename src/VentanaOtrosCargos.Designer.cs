namespace GalriVan
{
    partial class VentanaOtrosCargos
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
            this.labelTitulo = new System.Windows.Forms.Label();
            this.labelTipoCargo = new System.Windows.Forms.Label();
            this.comboBoxTipoCargo = new System.Windows.Forms.ComboBox();
            this.labelDescripcion = new System.Windows.Forms.Label();
            this.textBoxDescripcion = new System.Windows.Forms.TextBox();
            this.labelPorcentaje = new System.Windows.Forms.Label();
            this.numericUpDownPorcentaje = new System.Windows.Forms.NumericUpDown();
            this.labelMonto = new System.Windows.Forms.Label();
            this.textBoxMonto = new System.Windows.Forms.TextBox();
            this.buttonAgregar = new System.Windows.Forms.Button();
            this.buttonEliminar = new System.Windows.Forms.Button();
            this.dataGridViewCargos = new System.Windows.Forms.DataGridView();
            this.buttonAceptar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCargos)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitulo
            // 
            this.labelTitulo.AutoSize = true;
            this.labelTitulo.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelTitulo.Location = new System.Drawing.Point(36, 24);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Text = "Otros cargos";
            // 
            // labelTipoCargo
            // 
            this.labelTipoCargo.AutoSize = true;
            this.labelTipoCargo.Location = new System.Drawing.Point(40, 80);
            this.labelTipoCargo.Name = "labelTipoCargo";
            this.labelTipoCargo.Text = "Tipo de cargo";
            // 
            // comboBoxTipoCargo
            // 
            this.comboBoxTipoCargo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTipoCargo.Location = new System.Drawing.Point(180, 76);
            this.comboBoxTipoCargo.Name = "comboBoxTipoCargo";
            this.comboBoxTipoCargo.Size = new System.Drawing.Size(420, 24);
            this.comboBoxTipoCargo.TabIndex = 1;
            // 
            // labelDescripcion
            // 
            this.labelDescripcion.AutoSize = true;
            this.labelDescripcion.Location = new System.Drawing.Point(40, 116);
            this.labelDescripcion.Name = "labelDescripcion";
            this.labelDescripcion.Text = "Descripción";
            // 
            // textBoxDescripcion
            // 
            this.textBoxDescripcion.Location = new System.Drawing.Point(180, 112);
            this.textBoxDescripcion.Name = "textBoxDescripcion";
            this.textBoxDescripcion.Size = new System.Drawing.Size(420, 22);
            this.textBoxDescripcion.TabIndex = 2;
            // 
            // labelPorcentaje
            // 
            this.labelPorcentaje.AutoSize = true;
            this.labelPorcentaje.Location = new System.Drawing.Point(40, 152);
            this.labelPorcentaje.Name = "labelPorcentaje";
            this.labelPorcentaje.Text = "Porcentaje";
            // 
            // numericUpDownPorcentaje
            // 
            this.numericUpDownPorcentaje.Location = new System.Drawing.Point(180, 148);
            this.numericUpDownPorcentaje.Name = "numericUpDownPorcentaje";
            this.numericUpDownPorcentaje.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownPorcentaje.TabIndex = 3;
            this.numericUpDownPorcentaje.ValueChanged += new System.EventHandler(this.numericUpDownPorcentaje_ValueChanged);
            // 
            // labelMonto
            // 
            this.labelMonto.AutoSize = true;
            this.labelMonto.Location = new System.Drawing.Point(300, 152);
            this.labelMonto.Name = "labelMonto";
            this.labelMonto.Text = "Monto";
            // 
            // textBoxMonto
            // 
            this.textBoxMonto.Location = new System.Drawing.Point(360, 148);
            this.textBoxMonto.Name = "textBoxMonto";
            this.textBoxMonto.Size = new System.Drawing.Size(140, 22);
            this.textBoxMonto.TabIndex = 4;
            // 
            // buttonAgregar
            // 
            this.buttonAgregar.Location = new System.Drawing.Point(520, 144);
            this.buttonAgregar.Name = "buttonAgregar";
            this.buttonAgregar.Size = new System.Drawing.Size(80, 30);
            this.buttonAgregar.TabIndex = 5;
            this.buttonAgregar.Text = "Agregar";
            this.buttonAgregar.Click += new System.EventHandler(this.buttonAgregar_Click);
            this.buttonAgregar.MouseLeave += new System.EventHandler(this.buttonAgregar_MouseLeave);
            this.buttonAgregar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonAgregar_MouseMove);
            // 
            // dataGridViewCargos
            // 
            this.dataGridViewCargos.AllowUserToAddRows = false;
            this.dataGridViewCargos.ReadOnly = true;
            this.dataGridViewCargos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCargos.Location = new System.Drawing.Point(40, 190);
            this.dataGridViewCargos.Name = "dataGridViewCargos";
            this.dataGridViewCargos.Size = new System.Drawing.Size(560, 180);
            this.dataGridViewCargos.TabIndex = 6;
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new System.Drawing.Point(40, 386);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new System.Drawing.Size(120, 34);
            this.buttonEliminar.TabIndex = 7;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.Click += new System.EventHandler(this.buttonEliminar_Click);
            this.buttonEliminar.MouseLeave += new System.EventHandler(this.buttonEliminar_MouseLeave);
            this.buttonEliminar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonEliminar_MouseMove);
            // 
            // buttonAceptar
            // 
            this.buttonAceptar.Location = new System.Drawing.Point(480, 386);
            this.buttonAceptar.Name = "buttonAceptar";
            this.buttonAceptar.Size = new System.Drawing.Size(120, 34);
            this.buttonAceptar.TabIndex = 8;
            this.buttonAceptar.Text = "Aceptar";
            this.buttonAceptar.Click += new System.EventHandler(this.buttonAceptar_Click);
            this.buttonAceptar.MouseLeave += new System.EventHandler(this.buttonAceptar_MouseLeave);
            this.buttonAceptar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonAceptar_MouseMove);
            // 
            // VentanaOtrosCargos
            // 
            this.ClientSize = new System.Drawing.Size(640, 440);
            this.Controls.Add(this.labelTitulo);
            this.Controls.Add(this.labelTipoCargo);
            this.Controls.Add(this.comboBoxTipoCargo);
            this.Controls.Add(this.labelDescripcion);
            this.Controls.Add(this.textBoxDescripcion);
            this.Controls.Add(this.labelPorcentaje);
            this.Controls.Add(this.numericUpDownPorcentaje);
            this.Controls.Add(this.labelMonto);
            this.Controls.Add(this.textBoxMonto);
            this.Controls.Add(this.buttonAgregar);
            this.Controls.Add(this.dataGridViewCargos);
            this.Controls.Add(this.buttonEliminar);
            this.Controls.Add(this.buttonAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VentanaOtrosCargos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Otros cargos";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCargos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Label labelTipoCargo;
        private System.Windows.Forms.ComboBox comboBoxTipoCargo;
        private System.Windows.Forms.Label labelDescripcion;
        private System.Windows.Forms.TextBox textBoxDescripcion;
        private System.Windows.Forms.Label labelPorcentaje;
        private System.Windows.Forms.NumericUpDown numericUpDownPorcentaje;
        private System.Windows.Forms.Label labelMonto;
        private System.Windows.Forms.TextBox textBoxMonto;
        private System.Windows.Forms.Button buttonAgregar;
        private System.Windows.Forms.Button buttonEliminar;
        private System.Windows.Forms.DataGridView dataGridViewCargos;
        private System.Windows.Forms.Button buttonAceptar;
    }
}
