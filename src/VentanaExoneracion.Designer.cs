namespace Facturador
{
    partial class VentanaExoneracion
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
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxInstitucionExoneracion = new System.Windows.Forms.ComboBox();
            this.comboBoxTipoExoneracion = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelInstitucionExoneracion = new System.Windows.Forms.Label();
            this.textBoxNumeroExoneracion = new System.Windows.Forms.TextBox();
            this.labelNumeroExoneracion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerExoneracion = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownPorcentajeExonerado = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMontoExonerado = new System.Windows.Forms.TextBox();
            this.textBoxArticulo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxInciso = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.buttonGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPorcentajeExonerado)).BeginInit();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(36, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(156, 30);
            this.label12.TabIndex = 716;
            this.label12.Text = "Exoneración";
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // comboBoxInstitucionExoneracion
            // 
            this.comboBoxInstitucionExoneracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxInstitucionExoneracion.FormattingEnabled = true;
            this.comboBoxInstitucionExoneracion.Location = new System.Drawing.Point(318, 170);
            this.comboBoxInstitucionExoneracion.Name = "comboBoxInstitucionExoneracion";
            this.comboBoxInstitucionExoneracion.Size = new System.Drawing.Size(453, 24);
            this.comboBoxInstitucionExoneracion.TabIndex = 715;
            // 
            // comboBoxTipoExoneracion
            // 
            this.comboBoxTipoExoneracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxTipoExoneracion.FormattingEnabled = true;
            this.comboBoxTipoExoneracion.Location = new System.Drawing.Point(30, 100);
            this.comboBoxTipoExoneracion.Name = "comboBoxTipoExoneracion";
            this.comboBoxTipoExoneracion.Size = new System.Drawing.Size(741, 24);
            this.comboBoxTipoExoneracion.TabIndex = 714;
            this.comboBoxTipoExoneracion.SelectedIndexChanged += new System.EventHandler(this.comboBoxTipoExoneracion_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("SansSerif", 12F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(30, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(170, 19);
            this.label4.TabIndex = 713;
            this.label4.Text = "Tipo de exoneración:";
            // 
            // labelInstitucionExoneracion
            // 
            this.labelInstitucionExoneracion.AutoSize = true;
            this.labelInstitucionExoneracion.Font = new System.Drawing.Font("SansSerif", 12F, System.Drawing.FontStyle.Bold);
            this.labelInstitucionExoneracion.Location = new System.Drawing.Point(318, 150);
            this.labelInstitucionExoneracion.Name = "labelInstitucionExoneracion";
            this.labelInstitucionExoneracion.Size = new System.Drawing.Size(193, 19);
            this.labelInstitucionExoneracion.TabIndex = 711;
            this.labelInstitucionExoneracion.Text = "Institución que exonera:";
            // 
            // textBoxNumeroExoneracion
            // 
            this.textBoxNumeroExoneracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxNumeroExoneracion.Location = new System.Drawing.Point(30, 300);
            this.textBoxNumeroExoneracion.Name = "textBoxNumeroExoneracion";
            this.textBoxNumeroExoneracion.Size = new System.Drawing.Size(245, 22);
            this.textBoxNumeroExoneracion.TabIndex = 710;
            // 
            // labelNumeroExoneracion
            // 
            this.labelNumeroExoneracion.AutoSize = true;
            this.labelNumeroExoneracion.Font = new System.Drawing.Font("SansSerif", 12F, System.Drawing.FontStyle.Bold);
            this.labelNumeroExoneracion.Location = new System.Drawing.Point(30, 280);
            this.labelNumeroExoneracion.Name = "labelNumeroExoneracion";
            this.labelNumeroExoneracion.Size = new System.Drawing.Size(197, 19);
            this.labelNumeroExoneracion.TabIndex = 709;
            this.labelNumeroExoneracion.Text = "Número de exoneración:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(30, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 18);
            this.label1.TabIndex = 718;
            this.label1.Text = "Fecha de exoneración:";
            // 
            // dateTimePickerExoneracion
            // 
            this.dateTimePickerExoneracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dateTimePickerExoneracion.Location = new System.Drawing.Point(30, 170);
            this.dateTimePickerExoneracion.Name = "dateTimePickerExoneracion";
            this.dateTimePickerExoneracion.Size = new System.Drawing.Size(262, 22);
            this.dateTimePickerExoneracion.TabIndex = 717;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("SansSerif", 12F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(30, 230);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 19);
            this.label2.TabIndex = 719;
            this.label2.Text = "Porcentaje exonerado:";
            // 
            // numericUpDownPorcentajeExonerado
            // 
            this.numericUpDownPorcentajeExonerado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.numericUpDownPorcentajeExonerado.Location = new System.Drawing.Point(213, 230);
            this.numericUpDownPorcentajeExonerado.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDownPorcentajeExonerado.Name = "numericUpDownPorcentajeExonerado";
            this.numericUpDownPorcentajeExonerado.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownPorcentajeExonerado.TabIndex = 720;
            this.numericUpDownPorcentajeExonerado.ValueChanged += new System.EventHandler(this.numericUpDownPorcentajeExonerado_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("SansSerif", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(269, 230);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 19);
            this.label3.TabIndex = 721;
            this.label3.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("SansSerif", 12F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(314, 230);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 19);
            this.label6.TabIndex = 722;
            this.label6.Text = "Monto exonerado:";
            // 
            // textBoxMontoExonerado
            // 
            this.textBoxMontoExonerado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxMontoExonerado.Location = new System.Drawing.Point(464, 230);
            this.textBoxMontoExonerado.Name = "textBoxMontoExonerado";
            this.textBoxMontoExonerado.Size = new System.Drawing.Size(307, 22);
            this.textBoxMontoExonerado.TabIndex = 723;
            // 
            // textBoxArticulo
            // 
            this.textBoxArticulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxArticulo.Location = new System.Drawing.Point(278, 300);
            this.textBoxArticulo.Name = "textBoxArticulo";
            this.textBoxArticulo.Size = new System.Drawing.Size(245, 22);
            this.textBoxArticulo.TabIndex = 725;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("SansSerif", 12F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(274, 280);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(159, 19);
            this.label5.TabIndex = 724;
            this.label5.Text = "Número de artículo:";
            // 
            // textBoxInciso
            // 
            this.textBoxInciso.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxInciso.Location = new System.Drawing.Point(526, 300);
            this.textBoxInciso.Name = "textBoxInciso";
            this.textBoxInciso.Size = new System.Drawing.Size(245, 22);
            this.textBoxInciso.TabIndex = 727;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("SansSerif", 12F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(522, 280);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(148, 19);
            this.label7.TabIndex = 726;
            this.label7.Text = "Número de inciso:";
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonCancelar.Location = new System.Drawing.Point(30, 355);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(350, 115);
            this.buttonCancelar.TabIndex = 728;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
            this.buttonCancelar.MouseLeave += new System.EventHandler(this.buttonCancelar_MouseLeave);
            this.buttonCancelar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonCancelar_MouseMove);
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonGuardar.Location = new System.Drawing.Point(421, 355);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(350, 115);
            this.buttonGuardar.TabIndex = 729;
            this.buttonGuardar.Text = "Guardar";
            this.buttonGuardar.UseVisualStyleBackColor = true;
            this.buttonGuardar.Click += new System.EventHandler(this.buttonGuardar_Click);
            this.buttonGuardar.MouseLeave += new System.EventHandler(this.buttonGuardar_MouseLeave);
            this.buttonGuardar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonGuardar_MouseMove);
            // 
            // VentanaExoneracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 509);
            this.Controls.Add(this.buttonGuardar);
            this.Controls.Add(this.buttonCancelar);
            this.Controls.Add(this.textBoxInciso);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxArticulo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxMontoExonerado);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownPorcentajeExonerado);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePickerExoneracion);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.comboBoxInstitucionExoneracion);
            this.Controls.Add(this.comboBoxTipoExoneracion);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelInstitucionExoneracion);
            this.Controls.Add(this.textBoxNumeroExoneracion);
            this.Controls.Add(this.labelNumeroExoneracion);
            this.Name = "VentanaExoneracion";
            this.Text = "VentanaExoneracion";
            this.Load += new System.EventHandler(this.VentanaExoneracion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPorcentajeExonerado)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxInstitucionExoneracion;
        private System.Windows.Forms.ComboBox comboBoxTipoExoneracion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelInstitucionExoneracion;
        private System.Windows.Forms.TextBox textBoxNumeroExoneracion;
        private System.Windows.Forms.Label labelNumeroExoneracion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerExoneracion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownPorcentajeExonerado;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxMontoExonerado;
        private System.Windows.Forms.TextBox textBoxArticulo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxInciso;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonCancelar;
        private System.Windows.Forms.Button buttonGuardar;
    }
}
