namespace Facturador
{
    partial class VentanaConsultas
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
            this.panelConsultas = new System.Windows.Forms.Panel();
            this.buttonNotaDebito = new System.Windows.Forms.Button();
            this.buttonNotaCredito = new System.Windows.Forms.Button();
            this.buttonExportar = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerHasta = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDesde = new System.Windows.Forms.DateTimePicker();
            this.comboBoxEstado = new System.Windows.Forms.ComboBox();
            this.comboBoxTipoDocumento = new System.Windows.Forms.ComboBox();
            this.comboBoxReceptor = new System.Windows.Forms.ComboBox();
            this.buttonEnviarCorreo = new System.Windows.Forms.Button();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.buttonDescargarAceptacion = new System.Windows.Forms.Button();
            this.buttonDescargarXML = new System.Windows.Forms.Button();
            this.buttonDescargaPDF = new System.Windows.Forms.Button();
            this.dataGridViewConsultas = new System.Windows.Forms.DataGridView();
            this.panelConsultas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConsultas)).BeginInit();
            this.SuspendLayout();
            // 
            // panelConsultas
            // 
            this.panelConsultas.Controls.Add(this.buttonNotaDebito);
            this.panelConsultas.Controls.Add(this.buttonNotaCredito);
            this.panelConsultas.Controls.Add(this.buttonExportar);
            this.panelConsultas.Controls.Add(this.label6);
            this.panelConsultas.Controls.Add(this.label5);
            this.panelConsultas.Controls.Add(this.label4);
            this.panelConsultas.Controls.Add(this.label3);
            this.panelConsultas.Controls.Add(this.label2);
            this.panelConsultas.Controls.Add(this.label1);
            this.panelConsultas.Controls.Add(this.dateTimePickerHasta);
            this.panelConsultas.Controls.Add(this.dateTimePickerDesde);
            this.panelConsultas.Controls.Add(this.comboBoxEstado);
            this.panelConsultas.Controls.Add(this.comboBoxTipoDocumento);
            this.panelConsultas.Controls.Add(this.comboBoxReceptor);
            this.panelConsultas.Controls.Add(this.buttonEnviarCorreo);
            this.panelConsultas.Controls.Add(this.textBoxEmail);
            this.panelConsultas.Controls.Add(this.buttonDescargarAceptacion);
            this.panelConsultas.Controls.Add(this.buttonDescargarXML);
            this.panelConsultas.Controls.Add(this.buttonDescargaPDF);
            this.panelConsultas.Controls.Add(this.dataGridViewConsultas);
            this.panelConsultas.Location = new System.Drawing.Point(0, 0);
            this.panelConsultas.Name = "panelConsultas";
            this.panelConsultas.Size = new System.Drawing.Size(1235, 714);
            this.panelConsultas.TabIndex = 0;
            // 
            // buttonNotaDebito
            // 
            this.buttonNotaDebito.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonNotaDebito.Location = new System.Drawing.Point(887, 473);
            this.buttonNotaDebito.Name = "buttonNotaDebito";
            this.buttonNotaDebito.Size = new System.Drawing.Size(282, 35);
            this.buttonNotaDebito.TabIndex = 19;
            this.buttonNotaDebito.Text = "Crear nota de débito";
            this.buttonNotaDebito.UseVisualStyleBackColor = true;
            this.buttonNotaDebito.Click += new System.EventHandler(this.buttonNotaDebito_Click);
            this.buttonNotaDebito.MouseLeave += new System.EventHandler(this.buttonNotaDebito_MouseLeave);
            this.buttonNotaDebito.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonNotaDebito_MouseMove);
            // 
            // buttonNotaCredito
            // 
            this.buttonNotaCredito.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonNotaCredito.Location = new System.Drawing.Point(887, 436);
            this.buttonNotaCredito.Name = "buttonNotaCredito";
            this.buttonNotaCredito.Size = new System.Drawing.Size(282, 35);
            this.buttonNotaCredito.TabIndex = 18;
            this.buttonNotaCredito.Text = "Crear nota de crédito";
            this.buttonNotaCredito.UseVisualStyleBackColor = true;
            this.buttonNotaCredito.Click += new System.EventHandler(this.buttonNotaCredito_Click);
            this.buttonNotaCredito.MouseLeave += new System.EventHandler(this.buttonNotaCredito_MouseLeave);
            this.buttonNotaCredito.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonNotaCredito_MouseMove);
            // 
            // buttonExportar
            // 
            this.buttonExportar.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonExportar.Location = new System.Drawing.Point(887, 577);
            this.buttonExportar.Name = "buttonExportar";
            this.buttonExportar.Size = new System.Drawing.Size(282, 115);
            this.buttonExportar.TabIndex = 17;
            this.buttonExportar.Text = "Exportar CSV";
            this.buttonExportar.UseVisualStyleBackColor = true;
            this.buttonExportar.Click += new System.EventHandler(this.buttonExportar_Click);
            this.buttonExportar.MouseLeave += new System.EventHandler(this.buttonExportar_MouseLeave);
            this.buttonExportar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonExportar_MouseMove);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(599, 503);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(155, 18);
            this.label6.TabIndex = 16;
            this.label6.Text = "Correo electrónico:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(314, 430);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 18);
            this.label5.TabIndex = 15;
            this.label5.Text = "Hasta:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(28, 430);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 18);
            this.label4.TabIndex = 14;
            this.label4.Text = "Desde:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(599, 430);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 18);
            this.label3.TabIndex = 13;
            this.label3.Text = "Estado en MMHH:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(314, 501);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 18);
            this.label2.TabIndex = 12;
            this.label2.Text = "Tipo de documento:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(28, 501);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 18);
            this.label1.TabIndex = 11;
            this.label1.Text = "Receptor:";
            // 
            // dateTimePickerHasta
            // 
            this.dateTimePickerHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dateTimePickerHasta.Location = new System.Drawing.Point(317, 449);
            this.dateTimePickerHasta.Name = "dateTimePickerHasta";
            this.dateTimePickerHasta.Size = new System.Drawing.Size(279, 22);
            this.dateTimePickerHasta.TabIndex = 10;
            this.dateTimePickerHasta.ValueChanged += new System.EventHandler(this.dateTimePickerHasta_ValueChanged);
            // 
            // dateTimePickerDesde
            // 
            this.dateTimePickerDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dateTimePickerDesde.Location = new System.Drawing.Point(31, 450);
            this.dateTimePickerDesde.Name = "dateTimePickerDesde";
            this.dateTimePickerDesde.Size = new System.Drawing.Size(280, 22);
            this.dateTimePickerDesde.TabIndex = 9;
            this.dateTimePickerDesde.ValueChanged += new System.EventHandler(this.dateTimePickerDesde_ValueChanged);
            // 
            // comboBoxEstado
            // 
            this.comboBoxEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxEstado.FormattingEnabled = true;
            this.comboBoxEstado.Location = new System.Drawing.Point(602, 448);
            this.comboBoxEstado.Name = "comboBoxEstado";
            this.comboBoxEstado.Size = new System.Drawing.Size(279, 24);
            this.comboBoxEstado.TabIndex = 8;
            this.comboBoxEstado.SelectedIndexChanged += new System.EventHandler(this.comboBoxEstado_SelectedIndexChanged);
            // 
            // comboBoxTipoDocumento
            // 
            this.comboBoxTipoDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxTipoDocumento.FormattingEnabled = true;
            this.comboBoxTipoDocumento.Location = new System.Drawing.Point(317, 522);
            this.comboBoxTipoDocumento.Name = "comboBoxTipoDocumento";
            this.comboBoxTipoDocumento.Size = new System.Drawing.Size(279, 24);
            this.comboBoxTipoDocumento.TabIndex = 7;
            this.comboBoxTipoDocumento.SelectedIndexChanged += new System.EventHandler(this.comboBoxTipoDocumento_SelectedIndexChanged);
            // 
            // comboBoxReceptor
            // 
            this.comboBoxReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxReceptor.FormattingEnabled = true;
            this.comboBoxReceptor.Location = new System.Drawing.Point(31, 522);
            this.comboBoxReceptor.Name = "comboBoxReceptor";
            this.comboBoxReceptor.Size = new System.Drawing.Size(280, 24);
            this.comboBoxReceptor.TabIndex = 6;
            this.comboBoxReceptor.SelectedIndexChanged += new System.EventHandler(this.comboBoxReceptor_SelectedIndexChanged);
            // 
            // buttonEnviarCorreo
            // 
            this.buttonEnviarCorreo.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonEnviarCorreo.Location = new System.Drawing.Point(887, 511);
            this.buttonEnviarCorreo.Name = "buttonEnviarCorreo";
            this.buttonEnviarCorreo.Size = new System.Drawing.Size(282, 35);
            this.buttonEnviarCorreo.TabIndex = 5;
            this.buttonEnviarCorreo.Text = "Enviar";
            this.buttonEnviarCorreo.UseVisualStyleBackColor = true;
            this.buttonEnviarCorreo.Click += new System.EventHandler(this.buttonEnviarCorreo_Click);
            this.buttonEnviarCorreo.MouseLeave += new System.EventHandler(this.buttonEnviarCorreo_MouseLeave);
            this.buttonEnviarCorreo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonEnviarCorreo_MouseMove);
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxEmail.Location = new System.Drawing.Point(602, 524);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(279, 22);
            this.textBoxEmail.TabIndex = 4;
            // 
            // buttonDescargarAceptacion
            // 
            this.buttonDescargarAceptacion.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonDescargarAceptacion.Location = new System.Drawing.Point(601, 577);
            this.buttonDescargarAceptacion.Name = "buttonDescargarAceptacion";
            this.buttonDescargarAceptacion.Size = new System.Drawing.Size(280, 115);
            this.buttonDescargarAceptacion.TabIndex = 3;
            this.buttonDescargarAceptacion.Text = "Descargar aceptación seleccionada";
            this.buttonDescargarAceptacion.UseVisualStyleBackColor = true;
            this.buttonDescargarAceptacion.Click += new System.EventHandler(this.buttonDescargarAceptacion_Click);
            this.buttonDescargarAceptacion.MouseLeave += new System.EventHandler(this.buttonDescargarAceptacion_MouseLeave);
            this.buttonDescargarAceptacion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDescargarAceptacion_MouseMove);
            // 
            // buttonDescargarXML
            // 
            this.buttonDescargarXML.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonDescargarXML.Location = new System.Drawing.Point(316, 577);
            this.buttonDescargarXML.Name = "buttonDescargarXML";
            this.buttonDescargarXML.Size = new System.Drawing.Size(280, 115);
            this.buttonDescargarXML.TabIndex = 2;
            this.buttonDescargarXML.Text = "Descargar XML seleccionado";
            this.buttonDescargarXML.UseVisualStyleBackColor = true;
            this.buttonDescargarXML.Click += new System.EventHandler(this.buttonDescargarXML_Click);
            this.buttonDescargarXML.MouseLeave += new System.EventHandler(this.buttonDescargarXML_MouseLeave);
            this.buttonDescargarXML.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDescargarXML_MouseMove);
            // 
            // buttonDescargaPDF
            // 
            this.buttonDescargaPDF.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonDescargaPDF.Location = new System.Drawing.Point(31, 577);
            this.buttonDescargaPDF.Name = "buttonDescargaPDF";
            this.buttonDescargaPDF.Size = new System.Drawing.Size(280, 115);
            this.buttonDescargaPDF.TabIndex = 1;
            this.buttonDescargaPDF.Text = "Descargar PDF seleccionado";
            this.buttonDescargaPDF.UseVisualStyleBackColor = true;
            this.buttonDescargaPDF.Click += new System.EventHandler(this.buttonDescargaPDF_Click);
            this.buttonDescargaPDF.MouseLeave += new System.EventHandler(this.buttonDescargaPDF_MouseLeave);
            this.buttonDescargaPDF.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDescargaPDF_MouseMove);
            // 
            // dataGridViewConsultas
            // 
            this.dataGridViewConsultas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewConsultas.Location = new System.Drawing.Point(31, 16);
            this.dataGridViewConsultas.Name = "dataGridViewConsultas";
            this.dataGridViewConsultas.Size = new System.Drawing.Size(1138, 376);
            this.dataGridViewConsultas.TabIndex = 0;
            this.dataGridViewConsultas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewConsultas_CellContentClick);
            // 
            // VentanaConsultas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 726);
            this.Controls.Add(this.panelConsultas);
            this.Name = "VentanaConsultas";
            this.Text = "VentanaConsultas";
            this.panelConsultas.ResumeLayout(false);
            this.panelConsultas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConsultas)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelConsultas;
        private System.Windows.Forms.DataGridView dataGridViewConsultas;
        private System.Windows.Forms.Button buttonDescargaPDF;
        private System.Windows.Forms.Button buttonDescargarAceptacion;
        private System.Windows.Forms.Button buttonDescargarXML;
        private System.Windows.Forms.Button buttonEnviarCorreo;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.ComboBox comboBoxEstado;
        private System.Windows.Forms.ComboBox comboBoxTipoDocumento;
        private System.Windows.Forms.ComboBox comboBoxReceptor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerHasta;
        private System.Windows.Forms.DateTimePicker dateTimePickerDesde;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonExportar;
        private System.Windows.Forms.Button buttonNotaDebito;
        private System.Windows.Forms.Button buttonNotaCredito;
    }
}
