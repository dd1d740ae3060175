namespace Facturador
{
    partial class VentanaProductos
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelProductos = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxCodigoUnidad = new System.Windows.Forms.ComboBox();
            this.textBoxDescripcionCabys = new System.Windows.Forms.TextBox();
            this.buttonBuscadorCabys = new System.Windows.Forms.Button();
            this.textBoxCodigo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxTipo = new System.Windows.Forms.ComboBox();
            this.labelTipo = new System.Windows.Forms.Label();
            this.buttonModificarProducto = new System.Windows.Forms.Button();
            this.textBoxPrecioIVAI = new System.Windows.Forms.TextBox();
            this.labelPrecioIVAI = new System.Windows.Forms.Label();
            this.textBoxIVANeto = new System.Windows.Forms.TextBox();
            this.labelIVANeto = new System.Windows.Forms.Label();
            this.comboBoxUnidad = new System.Windows.Forms.ComboBox();
            this.labelUnidades = new System.Windows.Forms.Label();
            this.comboIVA = new System.Windows.Forms.ComboBox();
            this.buttonExportarMaterial = new System.Windows.Forms.Button();
            this.labelIVA = new System.Windows.Forms.Label();
            this.textPrecioUnitario = new System.Windows.Forms.TextBox();
            this.labelPrecio = new System.Windows.Forms.Label();
            this.textDescripcion = new System.Windows.Forms.TextBox();
            this.labelDescripcion = new System.Windows.Forms.Label();
            this.textCodigoCabys = new System.Windows.Forms.TextBox();
            this.labelCodigo = new System.Windows.Forms.Label();
            this.buttonBorrarProducto = new System.Windows.Forms.Button();
            this.buttonAgregarProducto = new System.Windows.Forms.Button();
            this.dGVProductos = new System.Windows.Forms.DataGridView();
            this.labelMateriales = new System.Windows.Forms.Label();
            this.panelProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // panelProductos
            // 
            this.panelProductos.Controls.Add(this.label5);
            this.panelProductos.Controls.Add(this.label4);
            this.panelProductos.Controls.Add(this.label3);
            this.panelProductos.Controls.Add(this.label2);
            this.panelProductos.Controls.Add(this.comboBoxCodigoUnidad);
            this.panelProductos.Controls.Add(this.textBoxDescripcionCabys);
            this.panelProductos.Controls.Add(this.buttonBuscadorCabys);
            this.panelProductos.Controls.Add(this.textBoxCodigo);
            this.panelProductos.Controls.Add(this.label1);
            this.panelProductos.Controls.Add(this.comboBoxTipo);
            this.panelProductos.Controls.Add(this.labelTipo);
            this.panelProductos.Controls.Add(this.buttonModificarProducto);
            this.panelProductos.Controls.Add(this.textBoxPrecioIVAI);
            this.panelProductos.Controls.Add(this.labelPrecioIVAI);
            this.panelProductos.Controls.Add(this.textBoxIVANeto);
            this.panelProductos.Controls.Add(this.labelIVANeto);
            this.panelProductos.Controls.Add(this.comboBoxUnidad);
            this.panelProductos.Controls.Add(this.labelUnidades);
            this.panelProductos.Controls.Add(this.comboIVA);
            this.panelProductos.Controls.Add(this.buttonExportarMaterial);
            this.panelProductos.Controls.Add(this.labelIVA);
            this.panelProductos.Controls.Add(this.textPrecioUnitario);
            this.panelProductos.Controls.Add(this.labelPrecio);
            this.panelProductos.Controls.Add(this.textDescripcion);
            this.panelProductos.Controls.Add(this.labelDescripcion);
            this.panelProductos.Controls.Add(this.textCodigoCabys);
            this.panelProductos.Controls.Add(this.labelCodigo);
            this.panelProductos.Controls.Add(this.buttonBorrarProducto);
            this.panelProductos.Controls.Add(this.buttonAgregarProducto);
            this.panelProductos.Controls.Add(this.dGVProductos);
            this.panelProductos.Controls.Add(this.labelMateriales);
            this.panelProductos.Location = new System.Drawing.Point(0, 0);
            this.panelProductos.Name = "panelProductos";
            this.panelProductos.Size = new System.Drawing.Size(1235, 705);
            this.panelProductos.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(459, 369);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(318, 25);
            this.label5.TabIndex = 196;
            this.label5.Text = "Información del producto:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 369);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(177, 25);
            this.label4.TabIndex = 195;
            this.label4.Text = "Código Cabys:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(16, 460);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 18);
            this.label3.TabIndex = 194;
            this.label3.Text = "Descripción:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(465, 463);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 18);
            this.label2.TabIndex = 193;
            this.label2.Text = "Cód.";
            // 
            // comboBoxCodigoUnidad
            // 
            this.comboBoxCodigoUnidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxCodigoUnidad.FormattingEnabled = true;
            this.comboBoxCodigoUnidad.Location = new System.Drawing.Point(464, 486);
            this.comboBoxCodigoUnidad.Name = "comboBoxCodigoUnidad";
            this.comboBoxCodigoUnidad.Size = new System.Drawing.Size(67, 24);
            this.comboBoxCodigoUnidad.TabIndex = 192;
            this.comboBoxCodigoUnidad.SelectedIndexChanged += new System.EventHandler(this.comboBoxCodigoUnidad_SelectedIndexChanged);
            // 
            // textBoxDescripcionCabys
            // 
            this.textBoxDescripcionCabys.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxDescripcionCabys.Location = new System.Drawing.Point(20, 487);
            this.textBoxDescripcionCabys.Multiline = true;
            this.textBoxDescripcionCabys.Name = "textBoxDescripcionCabys";
            this.textBoxDescripcionCabys.Size = new System.Drawing.Size(366, 84);
            this.textBoxDescripcionCabys.TabIndex = 191;
            // 
            // buttonBuscadorCabys
            // 
            this.buttonBuscadorCabys.Font = new System.Drawing.Font("Microsoft New Tai Lue", 12F, System.Drawing.FontStyle.Bold);
            this.buttonBuscadorCabys.Location = new System.Drawing.Point(198, 374);
            this.buttonBuscadorCabys.Name = "buttonBuscadorCabys";
            this.buttonBuscadorCabys.Size = new System.Drawing.Size(188, 51);
            this.buttonBuscadorCabys.TabIndex = 188;
            this.buttonBuscadorCabys.Text = "Ir al Buscador Cabys";
            this.buttonBuscadorCabys.UseVisualStyleBackColor = true;
            this.buttonBuscadorCabys.Click += new System.EventHandler(this.buttonBuscadorCabys_Click);
            this.buttonBuscadorCabys.MouseLeave += new System.EventHandler(this.buttonBuscadorCabys_MouseLeave);
            this.buttonBuscadorCabys.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonBuscadorCabys_MouseMove);
            // 
            // textBoxCodigo
            // 
            this.textBoxCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxCodigo.Location = new System.Drawing.Point(464, 432);
            this.textBoxCodigo.Name = "textBoxCodigo";
            this.textBoxCodigo.Size = new System.Drawing.Size(150, 22);
            this.textBoxCodigo.TabIndex = 187;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(464, 409);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 18);
            this.label1.TabIndex = 186;
            this.label1.Text = "Código";
            // 
            // comboBoxTipo
            // 
            this.comboBoxTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxTipo.FormattingEnabled = true;
            this.comboBoxTipo.Location = new System.Drawing.Point(636, 430);
            this.comboBoxTipo.Name = "comboBoxTipo";
            this.comboBoxTipo.Size = new System.Drawing.Size(241, 24);
            this.comboBoxTipo.TabIndex = 185;
            // 
            // labelTipo
            // 
            this.labelTipo.AutoSize = true;
            this.labelTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelTipo.Location = new System.Drawing.Point(636, 407);
            this.labelTipo.Name = "labelTipo";
            this.labelTipo.Size = new System.Drawing.Size(41, 18);
            this.labelTipo.TabIndex = 184;
            this.labelTipo.Text = "Tipo";
            // 
            // buttonModificarProducto
            // 
            this.buttonModificarProducto.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonModificarProducto.Location = new System.Drawing.Point(317, 575);
            this.buttonModificarProducto.Name = "buttonModificarProducto";
            this.buttonModificarProducto.Size = new System.Drawing.Size(290, 115);
            this.buttonModificarProducto.TabIndex = 182;
            this.buttonModificarProducto.Text = "Modificar producto / servicio";
            this.buttonModificarProducto.UseVisualStyleBackColor = true;
            this.buttonModificarProducto.Click += new System.EventHandler(this.buttonModificarProducto_Click);
            this.buttonModificarProducto.MouseLeave += new System.EventHandler(this.buttonModificarProducto_MouseLeave);
            this.buttonModificarProducto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonModificarProducto_MouseMove);
            // 
            // textBoxPrecioIVAI
            // 
            this.textBoxPrecioIVAI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxPrecioIVAI.Location = new System.Drawing.Point(1059, 484);
            this.textBoxPrecioIVAI.Name = "textBoxPrecioIVAI";
            this.textBoxPrecioIVAI.Size = new System.Drawing.Size(151, 22);
            this.textBoxPrecioIVAI.TabIndex = 181;
            // 
            // labelPrecioIVAI
            // 
            this.labelPrecioIVAI.AutoSize = true;
            this.labelPrecioIVAI.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelPrecioIVAI.Location = new System.Drawing.Point(1059, 461);
            this.labelPrecioIVAI.Name = "labelPrecioIVAI";
            this.labelPrecioIVAI.Size = new System.Drawing.Size(90, 18);
            this.labelPrecioIVAI.TabIndex = 180;
            this.labelPrecioIVAI.Text = "Precio IVAI";
            // 
            // textBoxIVANeto
            // 
            this.textBoxIVANeto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxIVANeto.Location = new System.Drawing.Point(899, 484);
            this.textBoxIVANeto.Name = "textBoxIVANeto";
            this.textBoxIVANeto.Size = new System.Drawing.Size(150, 22);
            this.textBoxIVANeto.TabIndex = 179;
            // 
            // labelIVANeto
            // 
            this.labelIVANeto.AutoSize = true;
            this.labelIVANeto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelIVANeto.Location = new System.Drawing.Point(899, 461);
            this.labelIVANeto.Name = "labelIVANeto";
            this.labelIVANeto.Size = new System.Drawing.Size(73, 18);
            this.labelIVANeto.TabIndex = 178;
            this.labelIVANeto.Text = "IVA Neto";
            // 
            // comboBoxUnidad
            // 
            this.comboBoxUnidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxUnidad.FormattingEnabled = true;
            this.comboBoxUnidad.Location = new System.Drawing.Point(559, 484);
            this.comboBoxUnidad.Name = "comboBoxUnidad";
            this.comboBoxUnidad.Size = new System.Drawing.Size(318, 24);
            this.comboBoxUnidad.TabIndex = 176;
            this.comboBoxUnidad.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnidad_SelectedIndexChanged);
            // 
            // labelUnidades
            // 
            this.labelUnidades.AutoSize = true;
            this.labelUnidades.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelUnidades.Location = new System.Drawing.Point(555, 463);
            this.labelUnidades.Name = "labelUnidades";
            this.labelUnidades.Size = new System.Drawing.Size(60, 18);
            this.labelUnidades.TabIndex = 175;
            this.labelUnidades.Text = "Unidad";
            // 
            // comboIVA
            // 
            this.comboIVA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboIVA.FormattingEnabled = true;
            this.comboIVA.Items.AddRange(new object[] {
            "13.00",
            "8.00",
            "4.00",
            "2.00",
            "1.00",
            "0.50",
            "0.00",
            ""});
            this.comboIVA.Location = new System.Drawing.Point(1067, 430);
            this.comboIVA.Name = "comboIVA";
            this.comboIVA.Size = new System.Drawing.Size(143, 24);
            this.comboIVA.TabIndex = 174;
            this.comboIVA.SelectedIndexChanged += new System.EventHandler(this.comboIVA_SelectedIndexChanged);
            // 
            // buttonExportarMaterial
            // 
            this.buttonExportarMaterial.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonExportarMaterial.Location = new System.Drawing.Point(920, 575);
            this.buttonExportarMaterial.Name = "buttonExportarMaterial";
            this.buttonExportarMaterial.Size = new System.Drawing.Size(290, 115);
            this.buttonExportarMaterial.TabIndex = 173;
            this.buttonExportarMaterial.Text = "Exportar CSV";
            this.buttonExportarMaterial.UseVisualStyleBackColor = true;
            this.buttonExportarMaterial.Click += new System.EventHandler(this.buttonExportarMaterial_Click);
            this.buttonExportarMaterial.MouseLeave += new System.EventHandler(this.buttonExportarMaterial_MouseLeave);
            this.buttonExportarMaterial.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonExportarMaterial_MouseMove);
            // 
            // labelIVA
            // 
            this.labelIVA.AutoSize = true;
            this.labelIVA.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelIVA.Location = new System.Drawing.Point(1067, 407);
            this.labelIVA.Name = "labelIVA";
            this.labelIVA.Size = new System.Drawing.Size(80, 18);
            this.labelIVA.TabIndex = 169;
            this.labelIVA.Text = "Tarifa IVA";
            // 
            // textPrecioUnitario
            // 
            this.textPrecioUnitario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textPrecioUnitario.Location = new System.Drawing.Point(899, 432);
            this.textPrecioUnitario.Name = "textPrecioUnitario";
            this.textPrecioUnitario.Size = new System.Drawing.Size(150, 22);
            this.textPrecioUnitario.TabIndex = 167;
            this.textPrecioUnitario.Leave += new System.EventHandler(this.textPrecioUnitario_Leave);
            // 
            // labelPrecio
            // 
            this.labelPrecio.AutoSize = true;
            this.labelPrecio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelPrecio.Location = new System.Drawing.Point(899, 409);
            this.labelPrecio.Name = "labelPrecio";
            this.labelPrecio.Size = new System.Drawing.Size(57, 18);
            this.labelPrecio.TabIndex = 168;
            this.labelPrecio.Text = "Precio";
            // 
            // textDescripcion
            // 
            this.textDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textDescripcion.Location = new System.Drawing.Point(464, 548);
            this.textDescripcion.Name = "textDescripcion";
            this.textDescripcion.Size = new System.Drawing.Size(746, 22);
            this.textDescripcion.TabIndex = 166;
            // 
            // labelDescripcion
            // 
            this.labelDescripcion.AutoSize = true;
            this.labelDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelDescripcion.Location = new System.Drawing.Point(464, 524);
            this.labelDescripcion.Name = "labelDescripcion";
            this.labelDescripcion.Size = new System.Drawing.Size(244, 18);
            this.labelDescripcion.TabIndex = 165;
            this.labelDescripcion.Text = "Descripción producto / servicio";
            // 
            // textCodigoCabys
            // 
            this.textCodigoCabys.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textCodigoCabys.Location = new System.Drawing.Point(20, 432);
            this.textCodigoCabys.Name = "textCodigoCabys";
            this.textCodigoCabys.Size = new System.Drawing.Size(366, 22);
            this.textCodigoCabys.TabIndex = 164;
            // 
            // labelCodigo
            // 
            this.labelCodigo.AutoSize = true;
            this.labelCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelCodigo.Location = new System.Drawing.Point(20, 407);
            this.labelCodigo.Name = "labelCodigo";
            this.labelCodigo.Size = new System.Drawing.Size(114, 18);
            this.labelCodigo.TabIndex = 163;
            this.labelCodigo.Text = "Código Cabys";
            // 
            // buttonBorrarProducto
            // 
            this.buttonBorrarProducto.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonBorrarProducto.Location = new System.Drawing.Point(620, 575);
            this.buttonBorrarProducto.Name = "buttonBorrarProducto";
            this.buttonBorrarProducto.Size = new System.Drawing.Size(290, 115);
            this.buttonBorrarProducto.TabIndex = 171;
            this.buttonBorrarProducto.Text = "Borrar producto / servicio";
            this.buttonBorrarProducto.UseVisualStyleBackColor = true;
            this.buttonBorrarProducto.Click += new System.EventHandler(this.buttonBorrarProducto_Click);
            this.buttonBorrarProducto.MouseLeave += new System.EventHandler(this.buttonBorrarProducto_MouseLeave);
            this.buttonBorrarProducto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonBorrarProducto_MouseMove);
            // 
            // buttonAgregarProducto
            // 
            this.buttonAgregarProducto.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold);
            this.buttonAgregarProducto.Location = new System.Drawing.Point(20, 575);
            this.buttonAgregarProducto.Name = "buttonAgregarProducto";
            this.buttonAgregarProducto.Size = new System.Drawing.Size(290, 115);
            this.buttonAgregarProducto.TabIndex = 170;
            this.buttonAgregarProducto.Text = "Agregar producto / servicio";
            this.buttonAgregarProducto.UseVisualStyleBackColor = true;
            this.buttonAgregarProducto.Click += new System.EventHandler(this.buttonAgregarProducto_Click);
            this.buttonAgregarProducto.MouseLeave += new System.EventHandler(this.buttonAgregarProducto_MouseLeave);
            this.buttonAgregarProducto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonAgregarProducto_MouseMove);
            // 
            // dGVProductos
            // 
            this.dGVProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVProductos.Location = new System.Drawing.Point(20, 50);
            this.dGVProductos.Name = "dGVProductos";
            this.dGVProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVProductos.Size = new System.Drawing.Size(1190, 301);
            this.dGVProductos.TabIndex = 162;
            this.dGVProductos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVProductos_CellContentClick);
            // 
            // labelMateriales
            // 
            this.labelMateriales.AutoSize = true;
            this.labelMateriales.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMateriales.Location = new System.Drawing.Point(20, 20);
            this.labelMateriales.Name = "labelMateriales";
            this.labelMateriales.Size = new System.Drawing.Size(366, 25);
            this.labelMateriales.TabIndex = 161;
            this.labelMateriales.Text = "Lista de productos y servicios:";
            // 
            // VentanaProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1259, 711);
            this.Controls.Add(this.panelProductos);
            this.Name = "VentanaProductos";
            this.Text = "VentanaProductos";
            this.panelProductos.ResumeLayout(false);
            this.panelProductos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVProductos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelProductos;
        private System.Windows.Forms.TextBox textBoxCodigo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxTipo;
        private System.Windows.Forms.Label labelTipo;
        private System.Windows.Forms.Button buttonModificarProducto;
        private System.Windows.Forms.TextBox textBoxPrecioIVAI;
        private System.Windows.Forms.Label labelPrecioIVAI;
        private System.Windows.Forms.TextBox textBoxIVANeto;
        private System.Windows.Forms.Label labelIVANeto;
        private System.Windows.Forms.ComboBox comboBoxUnidad;
        private System.Windows.Forms.Label labelUnidades;
        private System.Windows.Forms.ComboBox comboIVA;
        private System.Windows.Forms.Button buttonExportarMaterial;
        private System.Windows.Forms.Label labelIVA;
        private System.Windows.Forms.TextBox textPrecioUnitario;
        private System.Windows.Forms.Label labelPrecio;
        private System.Windows.Forms.TextBox textDescripcion;
        private System.Windows.Forms.Label labelDescripcion;
        private System.Windows.Forms.TextBox textCodigoCabys;
        private System.Windows.Forms.Label labelCodigo;
        private System.Windows.Forms.Button buttonBorrarProducto;
        private System.Windows.Forms.Button buttonAgregarProducto;
        private System.Windows.Forms.DataGridView dGVProductos;
        private System.Windows.Forms.Label labelMateriales;
        private System.Windows.Forms.Button buttonBuscadorCabys;
        private System.Windows.Forms.TextBox textBoxDescripcionCabys;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxCodigoUnidad;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
    }
}
