using System;
using System.CodeDom.Compiler;

namespace Facturador
{
    partial class VentanaClientes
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelClientes = new System.Windows.Forms.Panel();
            this.comboBoxActividadDescripcion = new System.Windows.Forms.ComboBox();
            this.comboBoxActividadCodigo = new System.Windows.Forms.ComboBox();
            this.comboBoxBarrio = new System.Windows.Forms.ComboBox();
            this.comboBoxDistrito = new System.Windows.Forms.ComboBox();
            this.comboBoxCanton = new System.Windows.Forms.ComboBox();
            this.comboBoxProvincia = new System.Windows.Forms.ComboBox();
            this.labelDescripciónActividad = new System.Windows.Forms.Label();
            this.labelBarrio = new System.Windows.Forms.Label();
            this.comboBoxTipoIdentificacion = new System.Windows.Forms.ComboBox();
            this.labelTipo = new System.Windows.Forms.Label();
            this.buttonModificarCliente = new System.Windows.Forms.Button();
            this.buttonExportarCliente = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textOtrasSenas = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textCelular = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textTelefono = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textNombreComercial = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textNombre = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textIdentificacion = new System.Windows.Forms.TextBox();
            this.labelIdentificacion = new System.Windows.Forms.Label();
            this.buttonBorrarCliente = new System.Windows.Forms.Button();
            this.buttonAgregarCliente = new System.Windows.Forms.Button();
            this.dGVClientes = new System.Windows.Forms.DataGridView();
            this.labelUsuario01 = new System.Windows.Forms.Label();
            this.panelClientes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVClientes)).BeginInit();
            this.SuspendLayout();
            // 
            // panelClientes
            // 
            this.panelClientes.Controls.Add(this.comboBoxActividadDescripcion);
            this.panelClientes.Controls.Add(this.comboBoxActividadCodigo);
            this.panelClientes.Controls.Add(this.comboBoxBarrio);
            this.panelClientes.Controls.Add(this.comboBoxDistrito);
            this.panelClientes.Controls.Add(this.comboBoxCanton);
            this.panelClientes.Controls.Add(this.comboBoxProvincia);
            this.panelClientes.Controls.Add(this.labelDescripciónActividad);
            this.panelClientes.Controls.Add(this.labelBarrio);
            this.panelClientes.Controls.Add(this.comboBoxTipoIdentificacion);
            this.panelClientes.Controls.Add(this.labelTipo);
            this.panelClientes.Controls.Add(this.buttonModificarCliente);
            this.panelClientes.Controls.Add(this.buttonExportarCliente);
            this.panelClientes.Controls.Add(this.label11);
            this.panelClientes.Controls.Add(this.textEmail);
            this.panelClientes.Controls.Add(this.label10);
            this.panelClientes.Controls.Add(this.textOtrasSenas);
            this.panelClientes.Controls.Add(this.label9);
            this.panelClientes.Controls.Add(this.label8);
            this.panelClientes.Controls.Add(this.label7);
            this.panelClientes.Controls.Add(this.label6);
            this.panelClientes.Controls.Add(this.textCelular);
            this.panelClientes.Controls.Add(this.label5);
            this.panelClientes.Controls.Add(this.textTelefono);
            this.panelClientes.Controls.Add(this.label4);
            this.panelClientes.Controls.Add(this.textNombreComercial);
            this.panelClientes.Controls.Add(this.label3);
            this.panelClientes.Controls.Add(this.textNombre);
            this.panelClientes.Controls.Add(this.label2);
            this.panelClientes.Controls.Add(this.textIdentificacion);
            this.panelClientes.Controls.Add(this.labelIdentificacion);
            this.panelClientes.Controls.Add(this.buttonBorrarCliente);
            this.panelClientes.Controls.Add(this.buttonAgregarCliente);
            this.panelClientes.Controls.Add(this.dGVClientes);
            this.panelClientes.Controls.Add(this.labelUsuario01);
            this.panelClientes.Location = new System.Drawing.Point(0, 1);
            this.panelClientes.Name = "panelClientes";
            this.panelClientes.Size = new System.Drawing.Size(1235, 700);
            this.panelClientes.TabIndex = 0;
            // 
            // comboBoxActividadDescripcion
            // 
            this.comboBoxActividadDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxActividadDescripcion.FormattingEnabled = true;
            this.comboBoxActividadDescripcion.Location = new System.Drawing.Point(763, 513);
            this.comboBoxActividadDescripcion.Name = "comboBoxActividadDescripcion";
            this.comboBoxActividadDescripcion.Size = new System.Drawing.Size(444, 24);
            this.comboBoxActividadDescripcion.TabIndex = 209;
            this.comboBoxActividadDescripcion.SelectedIndexChanged += new System.EventHandler(this.comboBoxActividadDescripcion_SelectedIndexChanged);
            // 
            // comboBoxActividadCodigo
            // 
            this.comboBoxActividadCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxActividadCodigo.FormattingEnabled = true;
            this.comboBoxActividadCodigo.Location = new System.Drawing.Point(596, 513);
            this.comboBoxActividadCodigo.Name = "comboBoxActividadCodigo";
            this.comboBoxActividadCodigo.Size = new System.Drawing.Size(161, 24);
            this.comboBoxActividadCodigo.TabIndex = 208;
            this.comboBoxActividadCodigo.SelectedIndexChanged += new System.EventHandler(this.comboBoxActividadCodigo_SelectedIndexChanged);
            // 
            // comboBoxBarrio
            // 
            this.comboBoxBarrio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxBarrio.FormattingEnabled = true;
            this.comboBoxBarrio.Location = new System.Drawing.Point(508, 430);
            this.comboBoxBarrio.Name = "comboBoxBarrio";
            this.comboBoxBarrio.Size = new System.Drawing.Size(150, 24);
            this.comboBoxBarrio.TabIndex = 203;
            // 
            // comboBoxDistrito
            // 
            this.comboBoxDistrito.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDistrito.FormattingEnabled = true;
            this.comboBoxDistrito.Location = new System.Drawing.Point(340, 430);
            this.comboBoxDistrito.Name = "comboBoxDistrito";
            this.comboBoxDistrito.Size = new System.Drawing.Size(150, 24);
            this.comboBoxDistrito.TabIndex = 202;
            this.comboBoxDistrito.SelectedIndexChanged += new System.EventHandler(this.comboBoxDistrito_SelectedIndexChanged);
            // 
            // comboBoxCanton
            // 
            this.comboBoxCanton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCanton.FormattingEnabled = true;
            this.comboBoxCanton.Location = new System.Drawing.Point(178, 430);
            this.comboBoxCanton.Name = "comboBoxCanton";
            this.comboBoxCanton.Size = new System.Drawing.Size(150, 24);
            this.comboBoxCanton.TabIndex = 201;
            this.comboBoxCanton.SelectedIndexChanged += new System.EventHandler(this.comboBoxCanton_SelectedIndexChanged);
            // 
            // comboBoxProvincia
            // 
            this.comboBoxProvincia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxProvincia.FormattingEnabled = true;
            this.comboBoxProvincia.Location = new System.Drawing.Point(17, 430);
            this.comboBoxProvincia.Name = "comboBoxProvincia";
            this.comboBoxProvincia.Size = new System.Drawing.Size(150, 24);
            this.comboBoxProvincia.TabIndex = 200;
            this.comboBoxProvincia.SelectedIndexChanged += new System.EventHandler(this.comboBoxProvincia_SelectedIndexChanged);
            // 
            // labelDescripciónActividad
            // 
            this.labelDescripciónActividad.AutoSize = true;
            this.labelDescripciónActividad.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescripciónActividad.Location = new System.Drawing.Point(759, 489);
            this.labelDescripciónActividad.Name = "labelDescripciónActividad";
            this.labelDescripciónActividad.Size = new System.Drawing.Size(169, 18);
            this.labelDescripciónActividad.TabIndex = 199;
            this.labelDescripciónActividad.Text = "Descripción actividad";
            // 
            // labelBarrio
            // 
            this.labelBarrio.AutoSize = true;
            this.labelBarrio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBarrio.Location = new System.Drawing.Point(504, 405);
            this.labelBarrio.Name = "labelBarrio";
            this.labelBarrio.Size = new System.Drawing.Size(54, 18);
            this.labelBarrio.TabIndex = 197;
            this.labelBarrio.Text = "Barrio";
            // 
            // comboBoxTipoIdentificacion
            // 
            this.comboBoxTipoIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTipoIdentificacion.FormattingEnabled = true;
            this.comboBoxTipoIdentificacion.Location = new System.Drawing.Point(255, 347);
            this.comboBoxTipoIdentificacion.Name = "comboBoxTipoIdentificacion";
            this.comboBoxTipoIdentificacion.Size = new System.Drawing.Size(235, 24);
            this.comboBoxTipoIdentificacion.TabIndex = 195;
            // 
            // labelTipo
            // 
            this.labelTipo.AutoSize = true;
            this.labelTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTipo.Location = new System.Drawing.Point(251, 323);
            this.labelTipo.Name = "labelTipo";
            this.labelTipo.Size = new System.Drawing.Size(150, 18);
            this.labelTipo.TabIndex = 194;
            this.labelTipo.Text = "Tipo identificación:";
            // 
            // buttonModificarCliente
            // 
            this.buttonModificarCliente.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonModificarCliente.Location = new System.Drawing.Point(316, 575);
            this.buttonModificarCliente.Name = "buttonModificarCliente";
            this.buttonModificarCliente.Size = new System.Drawing.Size(290, 115);
            this.buttonModificarCliente.TabIndex = 192;
            this.buttonModificarCliente.Text = "Modificar cliente";
            this.buttonModificarCliente.UseVisualStyleBackColor = true;
            this.buttonModificarCliente.Click += new System.EventHandler(this.buttonModificarCliente_Click);
            this.buttonModificarCliente.MouseLeave += new System.EventHandler(this.buttonModificarCliente_MouseLeave);
            this.buttonModificarCliente.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonModificarCliente_MouseMove);
            // 
            // buttonExportarCliente
            // 
            this.buttonExportarCliente.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExportarCliente.Location = new System.Drawing.Point(917, 575);
            this.buttonExportarCliente.Name = "buttonExportarCliente";
            this.buttonExportarCliente.Size = new System.Drawing.Size(290, 115);
            this.buttonExportarCliente.TabIndex = 191;
            this.buttonExportarCliente.Text = "Exportar CSV";
            this.buttonExportarCliente.UseVisualStyleBackColor = true;
            this.buttonExportarCliente.Click += new System.EventHandler(this.buttonExportarCliente_Click);
            this.buttonExportarCliente.MouseLeave += new System.EventHandler(this.buttonExportarCliente_MouseLeave);
            this.buttonExportarCliente.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonExportarCliente_MouseMove);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(598, 489);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(133, 18);
            this.label11.TabIndex = 190;
            this.label11.Text = "Código actividad";
            // 
            // textEmail
            // 
            this.textEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEmail.Location = new System.Drawing.Point(340, 513);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(250, 22);
            this.textEmail.TabIndex = 180;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(342, 489);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 18);
            this.label10.TabIndex = 189;
            this.label10.Text = "Email";
            // 
            // textOtrasSenas
            // 
            this.textOtrasSenas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textOtrasSenas.Location = new System.Drawing.Point(678, 430);
            this.textOtrasSenas.Name = "textOtrasSenas";
            this.textOtrasSenas.Size = new System.Drawing.Size(529, 22);
            this.textOtrasSenas.TabIndex = 179;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(674, 405);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 18);
            this.label9.TabIndex = 188;
            this.label9.Text = "Otras señas";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(342, 406);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 18);
            this.label8.TabIndex = 185;
            this.label8.Text = "Distrito";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(180, 406);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 18);
            this.label7.TabIndex = 183;
            this.label7.Text = "Cantón";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(13, 407);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 18);
            this.label6.TabIndex = 181;
            this.label6.Text = "Provincia";
            // 
            // textCelular
            // 
            this.textCelular.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCelular.Location = new System.Drawing.Point(178, 513);
            this.textCelular.Name = "textCelular";
            this.textCelular.Size = new System.Drawing.Size(150, 22);
            this.textCelular.TabIndex = 173;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(174, 488);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 18);
            this.label5.TabIndex = 178;
            this.label5.Text = "Celular";
            // 
            // textTelefono
            // 
            this.textTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTelefono.Location = new System.Drawing.Point(17, 513);
            this.textTelefono.Name = "textTelefono";
            this.textTelefono.Size = new System.Drawing.Size(150, 22);
            this.textTelefono.TabIndex = 172;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(13, 488);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 18);
            this.label4.TabIndex = 175;
            this.label4.Text = "Teléfono";
            // 
            // textNombreComercial
            // 
            this.textNombreComercial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textNombreComercial.Location = new System.Drawing.Point(986, 347);
            this.textNombreComercial.Name = "textNombreComercial";
            this.textNombreComercial.Size = new System.Drawing.Size(221, 22);
            this.textNombreComercial.TabIndex = 170;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(982, 322);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(147, 18);
            this.label3.TabIndex = 171;
            this.label3.Text = "Nombre comercial";
            // 
            // textNombre
            // 
            this.textNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textNombre.Location = new System.Drawing.Point(508, 347);
            this.textNombre.Name = "textNombre";
            this.textNombre.Size = new System.Drawing.Size(464, 22);
            this.textNombre.TabIndex = 169;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(504, 322);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 18);
            this.label2.TabIndex = 168;
            this.label2.Text = "Nombre:";
            // 
            // textIdentificacion
            // 
            this.textIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textIdentificacion.Location = new System.Drawing.Point(17, 347);
            this.textIdentificacion.Name = "textIdentificacion";
            this.textIdentificacion.Size = new System.Drawing.Size(220, 22);
            this.textIdentificacion.TabIndex = 167;
            this.textIdentificacion.Leave += new System.EventHandler(this.textIdentificacion_Leave);
            // 
            // labelIdentificacion
            // 
            this.labelIdentificacion.AutoSize = true;
            this.labelIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIdentificacion.Location = new System.Drawing.Point(17, 322);
            this.labelIdentificacion.Name = "labelIdentificacion";
            this.labelIdentificacion.Size = new System.Drawing.Size(107, 18);
            this.labelIdentificacion.TabIndex = 166;
            this.labelIdentificacion.Text = "Identificación";
            // 
            // buttonBorrarCliente
            // 
            this.buttonBorrarCliente.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBorrarCliente.Location = new System.Drawing.Point(618, 575);
            this.buttonBorrarCliente.Name = "buttonBorrarCliente";
            this.buttonBorrarCliente.Size = new System.Drawing.Size(290, 115);
            this.buttonBorrarCliente.TabIndex = 186;
            this.buttonBorrarCliente.Text = "Borrar cliente";
            this.buttonBorrarCliente.UseVisualStyleBackColor = true;
            this.buttonBorrarCliente.Click += new System.EventHandler(this.buttonBorrarCliente_Click);
            this.buttonBorrarCliente.MouseLeave += new System.EventHandler(this.buttonBorrarCliente_MouseLeave);
            this.buttonBorrarCliente.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonBorrarCliente_MouseMove);
            // 
            // buttonAgregarCliente
            // 
            this.buttonAgregarCliente.Font = new System.Drawing.Font("Microsoft New Tai Lue", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAgregarCliente.Location = new System.Drawing.Point(17, 575);
            this.buttonAgregarCliente.Name = "buttonAgregarCliente";
            this.buttonAgregarCliente.Size = new System.Drawing.Size(290, 115);
            this.buttonAgregarCliente.TabIndex = 184;
            this.buttonAgregarCliente.Text = "Agregar cliente";
            this.buttonAgregarCliente.UseVisualStyleBackColor = true;
            this.buttonAgregarCliente.Click += new System.EventHandler(this.buttonAgregarCliente_Click);
            this.buttonAgregarCliente.MouseLeave += new System.EventHandler(this.buttonAgregarCliente_MouseLeave);
            this.buttonAgregarCliente.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonAgregarCliente_MouseMove);
            // 
            // dGVClientes
            // 
            this.dGVClientes.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Menu;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGVClientes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGVClientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVClientes.Location = new System.Drawing.Point(17, 49);
            this.dGVClientes.Name = "dGVClientes";
            this.dGVClientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVClientes.Size = new System.Drawing.Size(1190, 241);
            this.dGVClientes.TabIndex = 165;
            this.dGVClientes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVClientes_CellContentClick);
            // 
            // labelUsuario01
            // 
            this.labelUsuario01.AutoSize = true;
            this.labelUsuario01.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsuario01.Location = new System.Drawing.Point(12, 9);
            this.labelUsuario01.Name = "labelUsuario01";
            this.labelUsuario01.Size = new System.Drawing.Size(210, 25);
            this.labelUsuario01.TabIndex = 164;
            this.labelUsuario01.Text = "Lista de clientes:";
            // 
            // VentanaClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1259, 711);
            this.Controls.Add(this.panelClientes);
            this.Name = "VentanaClientes";
            this.Text = "VentanaClientes";
            this.panelClientes.ResumeLayout(false);
            this.panelClientes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVClientes)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Panel panelClientes;
        private System.Windows.Forms.Label labelBarrio;
        private System.Windows.Forms.ComboBox comboBoxTipoIdentificacion;
        private System.Windows.Forms.Label labelTipo;
        private System.Windows.Forms.Button buttonModificarCliente;
        private System.Windows.Forms.Button buttonExportarCliente;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textOtrasSenas;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textCelular;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textTelefono;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textNombreComercial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textNombre;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textIdentificacion;
        private System.Windows.Forms.Label labelIdentificacion;
        private System.Windows.Forms.Button buttonBorrarCliente;
        private System.Windows.Forms.Button buttonAgregarCliente;
        private System.Windows.Forms.DataGridView dGVClientes;
        private System.Windows.Forms.Label labelUsuario01;
        private System.Windows.Forms.Label labelDescripciónActividad;
        private System.Windows.Forms.ComboBox comboBoxProvincia;
        private System.Windows.Forms.ComboBox comboBoxBarrio;
        private System.Windows.Forms.ComboBox comboBoxDistrito;
        private System.Windows.Forms.ComboBox comboBoxCanton;
        private System.Windows.Forms.ComboBox comboBoxActividadDescripcion;
        private System.Windows.Forms.ComboBox comboBoxActividadCodigo;
    }
}
