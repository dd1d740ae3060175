namespace Facturador
{
    partial class VentanaVentas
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VentanaVentas));
            this.comboBoxNombreReceptor = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxIdentificacionReceptor = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxTipoComprobante = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxCondicionVenta = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxArchivosAdjuntos = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxComentarios = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxSubTotal = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxIVAN = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxTotal = new System.Windows.Forms.TextBox();
            this.buttonProcesar = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxDescuento = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxSubTotalNeto = new System.Windows.Forms.TextBox();
            this.comboBoxMoneda = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.panelVentas = new System.Windows.Forms.Panel();
            this.buttonOtrosCargos = new System.Windows.Forms.Button();
            this.textBoxOtrosCargos = new System.Windows.Forms.TextBox();
            this.dGVFilasFactura = new System.Windows.Forms.DataGridView();
            this.textBoxFechaReferencia = new System.Windows.Forms.TextBox();
            this.labelFechaReferencia = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelAceptacion = new System.Windows.Forms.Panel();
            this.labelProceso = new System.Windows.Forms.Label();
            this.labelConsecutivo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonProduccion = new System.Windows.Forms.RadioButton();
            this.radioButtonPruebas = new System.Windows.Forms.RadioButton();
            this.comboBoxRazonNC = new System.Windows.Forms.ComboBox();
            this.textBoxReferencia = new System.Windows.Forms.TextBox();
            this.labelReferencia = new System.Windows.Forms.Label();
            this.labelRazonNC = new System.Windows.Forms.Label();
            this.comboBoxActividadReceptor = new System.Windows.Forms.ComboBox();
            this.labelActividadReceptor = new System.Windows.Forms.Label();
            this.comboBoxActividadEmisor = new System.Windows.Forms.ComboBox();
            this.labelActEmisor = new System.Windows.Forms.Label();
            this.labelActividadEmisor = new System.Windows.Forms.Label();
            this.textBoxCaja = new System.Windows.Forms.TextBox();
            this.textBoxSucursal = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBoxTipoIdentificacionReceptor = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxMedioPago = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxTipoCambio = new System.Windows.Forms.TextBox();
            this.comboBoxDistrito = new System.Windows.Forms.ComboBox();
            this.textBoxTelefono = new System.Windows.Forms.TextBox();
            this.labelOtrasSenas = new System.Windows.Forms.Label();
            this.labelTelefono = new System.Windows.Forms.Label();
            this.textBoxOtrasSenas = new System.Windows.Forms.TextBox();
            this.comboBoxCanton = new System.Windows.Forms.ComboBox();
            this.comboBoxProvincia = new System.Windows.Forms.ComboBox();
            this.labelDistrito = new System.Windows.Forms.Label();
            this.labelCanton = new System.Windows.Forms.Label();
            this.labelProvincia = new System.Windows.Forms.Label();
            this.panelVentas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFilasFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelAceptacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxNombreReceptor
            // 
            this.comboBoxNombreReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxNombreReceptor.FormattingEnabled = true;
            this.comboBoxNombreReceptor.Location = new System.Drawing.Point(15, 40);
            this.comboBoxNombreReceptor.Name = "comboBoxNombreReceptor";
            this.comboBoxNombreReceptor.Size = new System.Drawing.Size(485, 24);
            this.comboBoxNombreReceptor.TabIndex = 2;
            this.comboBoxNombreReceptor.SelectedIndexChanged += new System.EventHandler(this.comboBoxNombreReceptor_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(15, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Nombre:";
            // 
            // comboBoxIdentificacionReceptor
            // 
            this.comboBoxIdentificacionReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxIdentificacionReceptor.FormattingEnabled = true;
            this.comboBoxIdentificacionReceptor.Location = new System.Drawing.Point(560, 40);
            this.comboBoxIdentificacionReceptor.Name = "comboBoxIdentificacionReceptor";
            this.comboBoxIdentificacionReceptor.Size = new System.Drawing.Size(171, 24);
            this.comboBoxIdentificacionReceptor.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(560, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "Identificación:";
            // 
            // comboBoxTipoComprobante
            // 
            this.comboBoxTipoComprobante.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxTipoComprobante.FormattingEnabled = true;
            this.comboBoxTipoComprobante.ItemHeight = 16;
            this.comboBoxTipoComprobante.Location = new System.Drawing.Point(205, 190);
            this.comboBoxTipoComprobante.Name = "comboBoxTipoComprobante";
            this.comboBoxTipoComprobante.Size = new System.Drawing.Size(214, 24);
            this.comboBoxTipoComprobante.TabIndex = 10;
            this.comboBoxTipoComprobante.SelectedIndexChanged += new System.EventHandler(this.comboBoxTipoComprobante_SelectedIndexChanged);
            this.comboBoxTipoComprobante.TextChanged += new System.EventHandler(this.comboBoxTipoComprobante_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(205, 168);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(138, 18);
            this.label8.TabIndex = 11;
            this.label8.Text = "Tipo Documento:";
            // 
            // comboBoxCondicionVenta
            // 
            this.comboBoxCondicionVenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxCondicionVenta.FormattingEnabled = true;
            this.comboBoxCondicionVenta.Location = new System.Drawing.Point(1013, 190);
            this.comboBoxCondicionVenta.Name = "comboBoxCondicionVenta";
            this.comboBoxCondicionVenta.Size = new System.Drawing.Size(157, 24);
            this.comboBoxCondicionVenta.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(1013, 170);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 18);
            this.label7.TabIndex = 13;
            this.label7.Text = "Condición de venta:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(15, 170);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 18);
            this.label9.TabIndex = 15;
            this.label9.Text = "Sucursal:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(108, 170);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 18);
            this.label10.TabIndex = 17;
            this.label10.Text = "Caja:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(492, 235);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 18);
            this.label11.TabIndex = 22;
            this.label11.Text = "Precio:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(596, 236);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 18);
            this.label13.TabIndex = 24;
            this.label13.Text = "Desc.";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(140, 236);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(161, 18);
            this.label14.TabIndex = 25;
            this.label14.Text = "Producto o servicio:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(83, 236);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 18);
            this.label15.TabIndex = 26;
            this.label15.Text = "Cant.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(779, 236);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(82, 18);
            this.label16.TabIndex = 29;
            this.label16.Text = "Impuesto:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(1058, 236);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 18);
            this.label17.TabIndex = 31;
            this.label17.Text = "Total:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F);
            this.label2.Location = new System.Drawing.Point(365, 631);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 19);
            this.label2.TabIndex = 67;
            this.label2.Text = "Archivos adjuntos:";
            // 
            // textBoxArchivosAdjuntos
            // 
            this.textBoxArchivosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxArchivosAdjuntos.Location = new System.Drawing.Point(503, 626);
            this.textBoxArchivosAdjuntos.Name = "textBoxArchivosAdjuntos";
            this.textBoxArchivosAdjuntos.Size = new System.Drawing.Size(346, 22);
            this.textBoxArchivosAdjuntos.TabIndex = 68;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F);
            this.label12.Location = new System.Drawing.Point(365, 670);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 19);
            this.label12.TabIndex = 69;
            this.label12.Text = "Observaciones:";
            // 
            // textBoxComentarios
            // 
            this.textBoxComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxComentarios.Location = new System.Drawing.Point(485, 665);
            this.textBoxComentarios.Name = "textBoxComentarios";
            this.textBoxComentarios.Size = new System.Drawing.Size(364, 22);
            this.textBoxComentarios.TabIndex = 70;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(907, 470);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(81, 22);
            this.label19.TabIndex = 73;
            this.label19.Text = "Subtotal:";
            // 
            // textBoxSubTotal
            // 
            this.textBoxSubTotal.Font = new System.Drawing.Font("Cambria", 12F);
            this.textBoxSubTotal.Location = new System.Drawing.Point(1025, 470);
            this.textBoxSubTotal.Name = "textBoxSubTotal";
            this.textBoxSubTotal.Size = new System.Drawing.Size(145, 26);
            this.textBoxSubTotal.TabIndex = 74;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(907, 581);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(92, 22);
            this.label21.TabIndex = 77;
            this.label21.Text = "Impuesto:";
            // 
            // textBoxIVAN
            // 
            this.textBoxIVAN.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxIVAN.Location = new System.Drawing.Point(1025, 581);
            this.textBoxIVAN.Name = "textBoxIVAN";
            this.textBoxIVAN.Size = new System.Drawing.Size(145, 26);
            this.textBoxIVAN.TabIndex = 78;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(918, 663);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 22);
            this.label22.TabIndex = 79;
            this.label22.Text = "Total:";
            // 
            // textBoxTotal
            // 
            this.textBoxTotal.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTotal.Location = new System.Drawing.Point(1025, 655);
            this.textBoxTotal.Name = "textBoxTotal";
            this.textBoxTotal.Size = new System.Drawing.Size(145, 30);
            this.textBoxTotal.TabIndex = 80;
            // 
            // buttonProcesar
            // 
            this.buttonProcesar.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonProcesar.Location = new System.Drawing.Point(15, 578);
            this.buttonProcesar.Name = "buttonProcesar";
            this.buttonProcesar.Size = new System.Drawing.Size(320, 115);
            this.buttonProcesar.TabIndex = 81;
            this.buttonProcesar.Text = "Procesar Factura";
            this.buttonProcesar.UseVisualStyleBackColor = true;
            this.buttonProcesar.Click += new System.EventHandler(this.buttonProcesar_Click);
            this.buttonProcesar.MouseLeave += new System.EventHandler(this.buttonProcesar_MouseLeave);
            this.buttonProcesar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonProcesar_MouseMove);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(652, 236);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(47, 18);
            this.label23.TabIndex = 83;
            this.label23.Text = "Subt.";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(907, 507);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(100, 22);
            this.label20.TabIndex = 95;
            this.label20.Text = "Descuento:";
            // 
            // textBoxDescuento
            // 
            this.textBoxDescuento.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescuento.Location = new System.Drawing.Point(1025, 507);
            this.textBoxDescuento.Name = "textBoxDescuento";
            this.textBoxDescuento.Size = new System.Drawing.Size(145, 26);
            this.textBoxDescuento.TabIndex = 96;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(907, 544);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(102, 22);
            this.label24.TabIndex = 97;
            this.label24.Text = "Subtotal N.:";
            // 
            // textBoxSubTotalNeto
            // 
            this.textBoxSubTotalNeto.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSubTotalNeto.Location = new System.Drawing.Point(1025, 544);
            this.textBoxSubTotalNeto.Name = "textBoxSubTotalNeto";
            this.textBoxSubTotalNeto.Size = new System.Drawing.Size(145, 26);
            this.textBoxSubTotalNeto.TabIndex = 98;
            // 
            // comboBoxMoneda
            // 
            this.comboBoxMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxMoneda.FormattingEnabled = true;
            this.comboBoxMoneda.Location = new System.Drawing.Point(560, 190);
            this.comboBoxMoneda.Name = "comboBoxMoneda";
            this.comboBoxMoneda.Size = new System.Drawing.Size(206, 24);
            this.comboBoxMoneda.TabIndex = 99;
            this.comboBoxMoneda.SelectedIndexChanged += new System.EventHandler(this.comboBoxMoneda_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label27.Location = new System.Drawing.Point(560, 170);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(73, 18);
            this.label27.TabIndex = 100;
            this.label27.Text = "Moneda:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label25.Location = new System.Drawing.Point(15, 120);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(55, 18);
            this.label25.TabIndex = 103;
            this.label25.Text = "Email:";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxEmail.Location = new System.Drawing.Point(15, 140);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(317, 22);
            this.textBoxEmail.TabIndex = 104;
            this.textBoxEmail.TextChanged += new System.EventHandler(this.textBoxEmail_TextChanged);
            // 
            // panelVentas
            // 
            this.panelVentas.Controls.Add(this.buttonOtrosCargos);
            this.panelVentas.Controls.Add(this.textBoxOtrosCargos);
            this.panelVentas.Controls.Add(this.dGVFilasFactura);
            this.panelVentas.Controls.Add(this.textBoxFechaReferencia);
            this.panelVentas.Controls.Add(this.labelFechaReferencia);
            this.panelVentas.Controls.Add(this.pictureBoxLogo);
            this.panelVentas.Controls.Add(this.panelAceptacion);
            this.panelVentas.Controls.Add(this.comboBoxRazonNC);
            this.panelVentas.Controls.Add(this.textBoxReferencia);
            this.panelVentas.Controls.Add(this.labelReferencia);
            this.panelVentas.Controls.Add(this.labelRazonNC);
            this.panelVentas.Controls.Add(this.comboBoxActividadReceptor);
            this.panelVentas.Controls.Add(this.labelActividadReceptor);
            this.panelVentas.Controls.Add(this.comboBoxActividadEmisor);
            this.panelVentas.Controls.Add(this.labelActEmisor);
            this.panelVentas.Controls.Add(this.labelActividadEmisor);
            this.panelVentas.Controls.Add(this.textBoxCaja);
            this.panelVentas.Controls.Add(this.textBoxSucursal);
            this.panelVentas.Controls.Add(this.label28);
            this.panelVentas.Controls.Add(this.label18);
            this.panelVentas.Controls.Add(this.comboBoxTipoIdentificacionReceptor);
            this.panelVentas.Controls.Add(this.label6);
            this.panelVentas.Controls.Add(this.comboBoxMedioPago);
            this.panelVentas.Controls.Add(this.label5);
            this.panelVentas.Controls.Add(this.textBoxTipoCambio);
            this.panelVentas.Controls.Add(this.comboBoxDistrito);
            this.panelVentas.Controls.Add(this.textBoxEmail);
            this.panelVentas.Controls.Add(this.textBoxTelefono);
            this.panelVentas.Controls.Add(this.labelOtrasSenas);
            this.panelVentas.Controls.Add(this.labelTelefono);
            this.panelVentas.Controls.Add(this.textBoxOtrasSenas);
            this.panelVentas.Controls.Add(this.comboBoxCanton);
            this.panelVentas.Controls.Add(this.label25);
            this.panelVentas.Controls.Add(this.comboBoxProvincia);
            this.panelVentas.Controls.Add(this.label27);
            this.panelVentas.Controls.Add(this.comboBoxMoneda);
            this.panelVentas.Controls.Add(this.labelDistrito);
            this.panelVentas.Controls.Add(this.textBoxSubTotalNeto);
            this.panelVentas.Controls.Add(this.labelCanton);
            this.panelVentas.Controls.Add(this.label24);
            this.panelVentas.Controls.Add(this.labelProvincia);
            this.panelVentas.Controls.Add(this.textBoxDescuento);
            this.panelVentas.Controls.Add(this.label20);
            this.panelVentas.Controls.Add(this.label23);
            this.panelVentas.Controls.Add(this.buttonProcesar);
            this.panelVentas.Controls.Add(this.textBoxTotal);
            this.panelVentas.Controls.Add(this.label22);
            this.panelVentas.Controls.Add(this.textBoxIVAN);
            this.panelVentas.Controls.Add(this.label21);
            this.panelVentas.Controls.Add(this.textBoxSubTotal);
            this.panelVentas.Controls.Add(this.label19);
            this.panelVentas.Controls.Add(this.textBoxComentarios);
            this.panelVentas.Controls.Add(this.label12);
            this.panelVentas.Controls.Add(this.textBoxArchivosAdjuntos);
            this.panelVentas.Controls.Add(this.label2);
            this.panelVentas.Controls.Add(this.label17);
            this.panelVentas.Controls.Add(this.label16);
            this.panelVentas.Controls.Add(this.label15);
            this.panelVentas.Controls.Add(this.label14);
            this.panelVentas.Controls.Add(this.label13);
            this.panelVentas.Controls.Add(this.label11);
            this.panelVentas.Controls.Add(this.label10);
            this.panelVentas.Controls.Add(this.label9);
            this.panelVentas.Controls.Add(this.label7);
            this.panelVentas.Controls.Add(this.comboBoxCondicionVenta);
            this.panelVentas.Controls.Add(this.label8);
            this.panelVentas.Controls.Add(this.comboBoxTipoComprobante);
            this.panelVentas.Controls.Add(this.label3);
            this.panelVentas.Controls.Add(this.comboBoxIdentificacionReceptor);
            this.panelVentas.Controls.Add(this.label1);
            this.panelVentas.Controls.Add(this.comboBoxNombreReceptor);
            this.panelVentas.Location = new System.Drawing.Point(0, 0);
            this.panelVentas.Name = "panelVentas";
            this.panelVentas.Size = new System.Drawing.Size(1235, 703);
            this.panelVentas.TabIndex = 0;
            this.panelVentas.Paint += new System.Windows.Forms.PaintEventHandler(this.panelVentas_Paint);
            // 
            // buttonOtrosCargos
            // 
            this.buttonOtrosCargos.Font = new System.Drawing.Font("Cambria", 14.25F);
            this.buttonOtrosCargos.Location = new System.Drawing.Point(894, 612);
            this.buttonOtrosCargos.Name = "buttonOtrosCargos";
            this.buttonOtrosCargos.Size = new System.Drawing.Size(126, 38);
            this.buttonOtrosCargos.TabIndex = 711;
            this.buttonOtrosCargos.Text = "Otros Cargos:";
            this.buttonOtrosCargos.UseVisualStyleBackColor = true;
            this.buttonOtrosCargos.Click += new System.EventHandler(this.buttonOtrosCargos_Click);
            // 
            // textBoxOtrosCargos
            // 
            this.textBoxOtrosCargos.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxOtrosCargos.Location = new System.Drawing.Point(1026, 618);
            this.textBoxOtrosCargos.Name = "textBoxOtrosCargos";
            this.textBoxOtrosCargos.Size = new System.Drawing.Size(145, 26);
            this.textBoxOtrosCargos.TabIndex = 710;
            // 
            // dGVFilasFactura
            // 
            this.dGVFilasFactura.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVFilasFactura.Location = new System.Drawing.Point(15, 257);
            this.dGVFilasFactura.Name = "dGVFilasFactura";
            this.dGVFilasFactura.Size = new System.Drawing.Size(1156, 199);
            this.dGVFilasFactura.TabIndex = 708;
            this.dGVFilasFactura.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVFilasFactura_CellContentClick);
            this.dGVFilasFactura.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVFilasFactura_CellEndEdit);
            this.dGVFilasFactura.CurrentCellDirtyStateChanged += new System.EventHandler(this.dGVFilasFactura_CurrentCellDirtyStateChanged);
            this.dGVFilasFactura.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dGVFilasFactura_DefaultValuesNeeded);
            this.dGVFilasFactura.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGVFilasFactura_EditingControlShowing);
            // 
            // textBoxFechaReferencia
            // 
            this.textBoxFechaReferencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxFechaReferencia.Location = new System.Drawing.Point(532, 470);
            this.textBoxFechaReferencia.Name = "textBoxFechaReferencia";
            this.textBoxFechaReferencia.Size = new System.Drawing.Size(317, 22);
            this.textBoxFechaReferencia.TabIndex = 703;
            // 
            // labelFechaReferencia
            // 
            this.labelFechaReferencia.AutoSize = true;
            this.labelFechaReferencia.Font = new System.Drawing.Font("Cambria", 12F);
            this.labelFechaReferencia.Location = new System.Drawing.Point(365, 475);
            this.labelFechaReferencia.Name = "labelFechaReferencia";
            this.labelFechaReferencia.Size = new System.Drawing.Size(165, 19);
            this.labelFechaReferencia.TabIndex = 702;
            this.labelFechaReferencia.Text = "Fecha de la referencia:";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.InitialImage")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(991, 22);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(179, 145);
            this.pictureBoxLogo.TabIndex = 701;
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelAceptacion
            // 
            this.panelAceptacion.Controls.Add(this.labelProceso);
            this.panelAceptacion.Controls.Add(this.labelConsecutivo);
            this.panelAceptacion.Controls.Add(this.groupBox1);
            this.panelAceptacion.Location = new System.Drawing.Point(15, 462);
            this.panelAceptacion.Name = "panelAceptacion";
            this.panelAceptacion.Size = new System.Drawing.Size(320, 115);
            this.panelAceptacion.TabIndex = 700;
            // 
            // labelProceso
            // 
            this.labelProceso.AutoSize = true;
            this.labelProceso.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold);
            this.labelProceso.Location = new System.Drawing.Point(9, 65);
            this.labelProceso.Name = "labelProceso";
            this.labelProceso.Size = new System.Drawing.Size(75, 22);
            this.labelProceso.TabIndex = 688;
            this.labelProceso.Text = "Proceso";
            // 
            // labelConsecutivo
            // 
            this.labelConsecutivo.AutoSize = true;
            this.labelConsecutivo.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConsecutivo.Location = new System.Drawing.Point(3, 23);
            this.labelConsecutivo.Name = "labelConsecutivo";
            this.labelConsecutivo.Size = new System.Drawing.Size(109, 22);
            this.labelConsecutivo.TabIndex = 687;
            this.labelConsecutivo.Text = "Consecutivo";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonProduccion);
            this.groupBox1.Controls.Add(this.radioButtonPruebas);
            this.groupBox1.Location = new System.Drawing.Point(224, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(93, 68);
            this.groupBox1.TabIndex = 686;
            this.groupBox1.TabStop = false;
            // 
            // radioButtonProduccion
            // 
            this.radioButtonProduccion.AutoSize = true;
            this.radioButtonProduccion.Location = new System.Drawing.Point(11, 39);
            this.radioButtonProduccion.Name = "radioButtonProduccion";
            this.radioButtonProduccion.Size = new System.Drawing.Size(79, 17);
            this.radioButtonProduccion.TabIndex = 1;
            this.radioButtonProduccion.TabStop = true;
            this.radioButtonProduccion.Text = "Producción";
            this.radioButtonProduccion.UseVisualStyleBackColor = true;
            // 
            // radioButtonPruebas
            // 
            this.radioButtonPruebas.AutoSize = true;
            this.radioButtonPruebas.Location = new System.Drawing.Point(13, 13);
            this.radioButtonPruebas.Name = "radioButtonPruebas";
            this.radioButtonPruebas.Size = new System.Drawing.Size(64, 17);
            this.radioButtonPruebas.TabIndex = 0;
            this.radioButtonPruebas.TabStop = true;
            this.radioButtonPruebas.Text = "Pruebas";
            this.radioButtonPruebas.UseVisualStyleBackColor = true;
            // 
            // comboBoxRazonNC
            // 
            this.comboBoxRazonNC.FormattingEnabled = true;
            this.comboBoxRazonNC.Location = new System.Drawing.Point(503, 548);
            this.comboBoxRazonNC.Name = "comboBoxRazonNC";
            this.comboBoxRazonNC.Size = new System.Drawing.Size(346, 21);
            this.comboBoxRazonNC.TabIndex = 699;
            // 
            // textBoxReferencia
            // 
            this.textBoxReferencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxReferencia.Location = new System.Drawing.Point(491, 509);
            this.textBoxReferencia.Name = "textBoxReferencia";
            this.textBoxReferencia.Size = new System.Drawing.Size(358, 22);
            this.textBoxReferencia.TabIndex = 698;
            // 
            // labelReferencia
            // 
            this.labelReferencia.AutoSize = true;
            this.labelReferencia.Font = new System.Drawing.Font("Cambria", 12F);
            this.labelReferencia.Location = new System.Drawing.Point(365, 514);
            this.labelReferencia.Name = "labelReferencia";
            this.labelReferencia.Size = new System.Drawing.Size(125, 19);
            this.labelReferencia.TabIndex = 697;
            this.labelReferencia.Text = "Clave referencia:";
            // 
            // labelRazonNC
            // 
            this.labelRazonNC.AutoSize = true;
            this.labelRazonNC.Font = new System.Drawing.Font("Cambria", 12F);
            this.labelRazonNC.Location = new System.Drawing.Point(365, 551);
            this.labelRazonNC.Name = "labelRazonNC";
            this.labelRazonNC.Size = new System.Drawing.Size(140, 19);
            this.labelRazonNC.TabIndex = 695;
            this.labelRazonNC.Text = "Motivo de emisión:";
            // 
            // comboBoxActividadReceptor
            // 
            this.comboBoxActividadReceptor.FormattingEnabled = true;
            this.comboBoxActividadReceptor.Location = new System.Drawing.Point(503, 587);
            this.comboBoxActividadReceptor.Name = "comboBoxActividadReceptor";
            this.comboBoxActividadReceptor.Size = new System.Drawing.Size(346, 21);
            this.comboBoxActividadReceptor.TabIndex = 693;
            this.comboBoxActividadReceptor.SelectedIndexChanged += new System.EventHandler(this.comboBoxActividadReceptor_SelectedIndexChanged);
            // 
            // labelActividadReceptor
            // 
            this.labelActividadReceptor.AutoSize = true;
            this.labelActividadReceptor.Font = new System.Drawing.Font("Cambria", 12F);
            this.labelActividadReceptor.Location = new System.Drawing.Point(365, 593);
            this.labelActividadReceptor.Name = "labelActividadReceptor";
            this.labelActividadReceptor.Size = new System.Drawing.Size(137, 19);
            this.labelActividadReceptor.TabIndex = 692;
            this.labelActividadReceptor.Text = "Actividad receptor";
            // 
            // comboBoxActividadEmisor
            // 
            this.comboBoxActividadEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxActividadEmisor.FormattingEnabled = true;
            this.comboBoxActividadEmisor.Location = new System.Drawing.Point(560, 140);
            this.comboBoxActividadEmisor.Name = "comboBoxActividadEmisor";
            this.comboBoxActividadEmisor.Size = new System.Drawing.Size(373, 24);
            this.comboBoxActividadEmisor.TabIndex = 691;
            this.comboBoxActividadEmisor.SelectedIndexChanged += new System.EventHandler(this.comboBoxActividadEmisor_SelectedIndexChanged);
            // 
            // labelActEmisor
            // 
            this.labelActEmisor.AutoSize = true;
            this.labelActEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelActEmisor.Location = new System.Drawing.Point(705, 120);
            this.labelActEmisor.Name = "labelActEmisor";
            this.labelActEmisor.Size = new System.Drawing.Size(61, 18);
            this.labelActEmisor.TabIndex = 690;
            this.labelActEmisor.Text = "label29";
            // 
            // labelActividadEmisor
            // 
            this.labelActividadEmisor.AutoSize = true;
            this.labelActividadEmisor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelActividadEmisor.Location = new System.Drawing.Point(560, 120);
            this.labelActividadEmisor.Name = "labelActividadEmisor";
            this.labelActividadEmisor.Size = new System.Drawing.Size(137, 18);
            this.labelActividadEmisor.TabIndex = 689;
            this.labelActividadEmisor.Text = "Actividad emisor:";
            // 
            // textBoxCaja
            // 
            this.textBoxCaja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxCaja.Location = new System.Drawing.Point(108, 190);
            this.textBoxCaja.Name = "textBoxCaja";
            this.textBoxCaja.Size = new System.Drawing.Size(84, 22);
            this.textBoxCaja.TabIndex = 653;
            // 
            // textBoxSucursal
            // 
            this.textBoxSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxSucursal.Location = new System.Drawing.Point(15, 190);
            this.textBoxSucursal.Name = "textBoxSucursal";
            this.textBoxSucursal.Size = new System.Drawing.Size(84, 22);
            this.textBoxSucursal.TabIndex = 652;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label28.Location = new System.Drawing.Point(15, 235);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(44, 18);
            this.label28.TabIndex = 646;
            this.label28.Text = "Cód:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(752, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 18);
            this.label18.TabIndex = 644;
            this.label18.Text = "Tipo Identificación:";
            // 
            // comboBoxTipoIdentificacionReceptor
            // 
            this.comboBoxTipoIdentificacionReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxTipoIdentificacionReceptor.FormattingEnabled = true;
            this.comboBoxTipoIdentificacionReceptor.Location = new System.Drawing.Point(755, 40);
            this.comboBoxTipoIdentificacionReceptor.Name = "comboBoxTipoIdentificacionReceptor";
            this.comboBoxTipoIdentificacionReceptor.Size = new System.Drawing.Size(178, 24);
            this.comboBoxTipoIdentificacionReceptor.TabIndex = 643;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(775, 170);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 18);
            this.label6.TabIndex = 642;
            this.label6.Text = "Medio de pago:";
            // 
            // comboBoxMedioPago
            // 
            this.comboBoxMedioPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxMedioPago.FormattingEnabled = true;
            this.comboBoxMedioPago.Location = new System.Drawing.Point(775, 190);
            this.comboBoxMedioPago.Name = "comboBoxMedioPago";
            this.comboBoxMedioPago.Size = new System.Drawing.Size(229, 24);
            this.comboBoxMedioPago.TabIndex = 641;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(425, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 18);
            this.label5.TabIndex = 640;
            this.label5.Text = "TC:";
            // 
            // textBoxTipoCambio
            // 
            this.textBoxTipoCambio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTipoCambio.Location = new System.Drawing.Point(425, 190);
            this.textBoxTipoCambio.Name = "textBoxTipoCambio";
            this.textBoxTipoCambio.Size = new System.Drawing.Size(75, 22);
            this.textBoxTipoCambio.TabIndex = 639;
            this.textBoxTipoCambio.Leave += new System.EventHandler(this.textBoxTipoCambio_Leave);
            // 
            // comboBoxDistrito
            // 
            this.comboBoxDistrito.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxDistrito.FormattingEnabled = true;
            this.comboBoxDistrito.Location = new System.Drawing.Point(352, 90);
            this.comboBoxDistrito.Name = "comboBoxDistrito";
            this.comboBoxDistrito.Size = new System.Drawing.Size(148, 24);
            this.comboBoxDistrito.TabIndex = 638;
            this.comboBoxDistrito.SelectedIndexChanged += new System.EventHandler(this.comboBoxDistrito_SelectedIndexChanged);
            // 
            // textBoxTelefono
            // 
            this.textBoxTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTelefono.Location = new System.Drawing.Point(352, 140);
            this.textBoxTelefono.Name = "textBoxTelefono";
            this.textBoxTelefono.Size = new System.Drawing.Size(148, 22);
            this.textBoxTelefono.TabIndex = 625;
            // 
            // labelOtrasSenas
            // 
            this.labelOtrasSenas.AutoSize = true;
            this.labelOtrasSenas.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelOtrasSenas.Location = new System.Drawing.Point(560, 70);
            this.labelOtrasSenas.Name = "labelOtrasSenas";
            this.labelOtrasSenas.Size = new System.Drawing.Size(100, 18);
            this.labelOtrasSenas.TabIndex = 634;
            this.labelOtrasSenas.Text = "Otras señas";
            // 
            // labelTelefono
            // 
            this.labelTelefono.AutoSize = true;
            this.labelTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelTelefono.Location = new System.Drawing.Point(352, 120);
            this.labelTelefono.Name = "labelTelefono";
            this.labelTelefono.Size = new System.Drawing.Size(74, 18);
            this.labelTelefono.TabIndex = 629;
            this.labelTelefono.Text = "Teléfono";
            // 
            // textBoxOtrasSenas
            // 
            this.textBoxOtrasSenas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxOtrasSenas.Location = new System.Drawing.Point(560, 90);
            this.textBoxOtrasSenas.Name = "textBoxOtrasSenas";
            this.textBoxOtrasSenas.Size = new System.Drawing.Size(373, 22);
            this.textBoxOtrasSenas.TabIndex = 623;
            // 
            // comboBoxCanton
            // 
            this.comboBoxCanton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxCanton.FormattingEnabled = true;
            this.comboBoxCanton.Location = new System.Drawing.Point(182, 90);
            this.comboBoxCanton.Name = "comboBoxCanton";
            this.comboBoxCanton.Size = new System.Drawing.Size(150, 24);
            this.comboBoxCanton.TabIndex = 637;
            this.comboBoxCanton.SelectedIndexChanged += new System.EventHandler(this.comboBoxCanton_SelectedIndexChanged);
            // 
            // comboBoxProvincia
            // 
            this.comboBoxProvincia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxProvincia.FormattingEnabled = true;
            this.comboBoxProvincia.Location = new System.Drawing.Point(15, 90);
            this.comboBoxProvincia.Name = "comboBoxProvincia";
            this.comboBoxProvincia.Size = new System.Drawing.Size(150, 24);
            this.comboBoxProvincia.TabIndex = 636;
            this.comboBoxProvincia.SelectedIndexChanged += new System.EventHandler(this.comboBoxProvincia_SelectedIndexChanged);
            // 
            // labelDistrito
            // 
            this.labelDistrito.AutoSize = true;
            this.labelDistrito.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelDistrito.Location = new System.Drawing.Point(352, 70);
            this.labelDistrito.Name = "labelDistrito";
            this.labelDistrito.Size = new System.Drawing.Size(63, 18);
            this.labelDistrito.TabIndex = 633;
            this.labelDistrito.Text = "Distrito";
            // 
            // labelCanton
            // 
            this.labelCanton.AutoSize = true;
            this.labelCanton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelCanton.Location = new System.Drawing.Point(182, 70);
            this.labelCanton.Name = "labelCanton";
            this.labelCanton.Size = new System.Drawing.Size(62, 18);
            this.labelCanton.TabIndex = 632;
            this.labelCanton.Text = "Cantón";
            // 
            // labelProvincia
            // 
            this.labelProvincia.AutoSize = true;
            this.labelProvincia.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelProvincia.Location = new System.Drawing.Point(15, 70);
            this.labelProvincia.Name = "labelProvincia";
            this.labelProvincia.Size = new System.Drawing.Size(78, 18);
            this.labelProvincia.TabIndex = 631;
            this.labelProvincia.Text = "Provincia";
            // 
            // VentanaVentas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1259, 711);
            this.Controls.Add(this.panelVentas);
            this.Name = "VentanaVentas";
            this.Text = "VentanaVentas";
            this.panelVentas.ResumeLayout(false);
            this.panelVentas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFilasFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelAceptacion.ResumeLayout(false);
            this.panelAceptacion.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox comboBoxNombreReceptor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxIdentificacionReceptor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxTipoComprobante;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxCondicionVenta;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxArchivosAdjuntos;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxComentarios;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxSubTotal;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxIVAN;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxTotal;
        private System.Windows.Forms.Button buttonProcesar;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxDescuento;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxSubTotalNeto;
        private System.Windows.Forms.ComboBox comboBoxMoneda;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Panel panelVentas;
        private System.Windows.Forms.ComboBox comboBoxDistrito;
        private System.Windows.Forms.ComboBox comboBoxCanton;
        private System.Windows.Forms.ComboBox comboBoxProvincia;
        private System.Windows.Forms.TextBox textBoxOtrasSenas;
        private System.Windows.Forms.Label labelOtrasSenas;
        private System.Windows.Forms.Label labelDistrito;
        private System.Windows.Forms.Label labelCanton;
        private System.Windows.Forms.Label labelProvincia;
        private System.Windows.Forms.TextBox textBoxTelefono;
        private System.Windows.Forms.Label labelTelefono;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxTipoCambio;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxMedioPago;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBoxTipoIdentificacionReceptor;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBoxSucursal;
        private System.Windows.Forms.TextBox textBoxCaja;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonProduccion;
        private System.Windows.Forms.RadioButton radioButtonPruebas;
        private System.Windows.Forms.Label labelConsecutivo;
        private System.Windows.Forms.Label labelActividadReceptor;
        private System.Windows.Forms.ComboBox comboBoxActividadEmisor;
        private System.Windows.Forms.Label labelActEmisor;
        private System.Windows.Forms.Label labelActividadEmisor;
        private System.Windows.Forms.ComboBox comboBoxActividadReceptor;
        private System.Windows.Forms.Label labelRazonNC;
        private System.Windows.Forms.TextBox textBoxReferencia;
        private System.Windows.Forms.Label labelReferencia;
        private System.Windows.Forms.ComboBox comboBoxRazonNC;
        private System.Windows.Forms.Panel panelAceptacion;
        private System.Windows.Forms.Label labelProceso;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.TextBox textBoxFechaReferencia;
        private System.Windows.Forms.Label labelFechaReferencia;
        private System.Windows.Forms.DataGridView dGVFilasFactura;
        private System.Windows.Forms.Button buttonOtrosCargos;
        private System.Windows.Forms.TextBox textBoxOtrosCargos;
    }
}
