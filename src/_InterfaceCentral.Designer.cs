/*
 * Lays out the main window: a column of fixed-size menu buttons on the left, two colored bars
 * beside the title, and panelPrincipal, which starts out holding panelBienvenida with its labels
 * and logo. Each button's Click, MouseMove and MouseLeave events and the form's Load and
 * FormClosing events are wired to handlers in the other part of the class.
 */
namespace Facturador
{
    partial class _InterfaceCentral
    {
        /// <summary>
        /// Holds components registered for disposal; Dispose releases them together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button buttonVentas;
        private System.Windows.Forms.Label titulo02;
        private System.Windows.Forms.Button buttonProductos;
        private System.Windows.Forms.Button buttonClientes;
        private System.Windows.Forms.Panel panelPrincipal;
        private System.Windows.Forms.Button buttonSalir;
        private System.Windows.Forms.Button buttonComprobantes;
        private System.Windows.Forms.Button buttonConfiguracion;
        private System.Windows.Forms.Panel panelBienvenida;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// The texts set here are placeholders; the constructor replaces most of them once the
        /// configuration is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_InterfaceCentral));
            this.buttonVentas = new System.Windows.Forms.Button();
            this.titulo02 = new System.Windows.Forms.Label();
            this.buttonProductos = new System.Windows.Forms.Button();
            this.buttonClientes = new System.Windows.Forms.Button();
            this.panelPrincipal = new System.Windows.Forms.Panel();
            this.panelBienvenida = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelMensaje = new System.Windows.Forms.Label();
            this.labelTotales = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelInfoMes = new System.Windows.Forms.Label();
            this.labelCaracterísticas = new System.Windows.Forms.Label();
            this.labelTiituloInfo = new System.Windows.Forms.Label();
            this.labelAgradecimiento = new System.Windows.Forms.Label();
            this.labelBienvenida = new System.Windows.Forms.Label();
            this.buttonSalir = new System.Windows.Forms.Button();
            this.buttonComprobantes = new System.Windows.Forms.Button();
            this.buttonConfiguracion = new System.Windows.Forms.Button();
            this.buttonActivar = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.buttonCompras = new System.Windows.Forms.Button();
            this.panelPrincipal.SuspendLayout();
            this.panelBienvenida.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonVentas
            // 
            this.buttonVentas.Font = new System.Drawing.Font("Microsoft New Tai Lue", 18F, System.Drawing.FontStyle.Bold);
            this.buttonVentas.Location = new System.Drawing.Point(12, 60);
            this.buttonVentas.Name = "buttonVentas";
            this.buttonVentas.Size = new System.Drawing.Size(225, 100);
            this.buttonVentas.TabIndex = 228;
            this.buttonVentas.Text = "Ventas";
            this.buttonVentas.UseVisualStyleBackColor = true;
            this.buttonVentas.Click += new System.EventHandler(this.buttonVentas_Click);
            this.buttonVentas.MouseLeave += new System.EventHandler(this.buttonVentas_MouseLeave);
            this.buttonVentas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonVentas_MouseMove);
            // 
            // titulo02
            // 
            this.titulo02.AutoSize = true;
            this.titulo02.Font = new System.Drawing.Font("Gadugi", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titulo02.Location = new System.Drawing.Point(477, 9);
            this.titulo02.Name = "titulo02";
            this.titulo02.Size = new System.Drawing.Size(504, 38);
            this.titulo02.TabIndex = 229;
            this.titulo02.Text = "GalriVan - Facturación Electrónica";
            // 
            // buttonProductos
            // 
            this.buttonProductos.Font = new System.Drawing.Font("Microsoft New Tai Lue", 18F, System.Drawing.FontStyle.Bold);
            this.buttonProductos.Location = new System.Drawing.Point(12, 160);
            this.buttonProductos.Name = "buttonProductos";
            this.buttonProductos.Size = new System.Drawing.Size(225, 100);
            this.buttonProductos.TabIndex = 227;
            this.buttonProductos.Text = "Productos y Servicios";
            this.buttonProductos.UseVisualStyleBackColor = true;
            this.buttonProductos.Click += new System.EventHandler(this.buttonProductos_Click);
            this.buttonProductos.MouseLeave += new System.EventHandler(this.buttonProductos_MouseLeave);
            this.buttonProductos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonProductos_MouseMove);
            // 
            // buttonClientes
            // 
            this.buttonClientes.Font = new System.Drawing.Font("Microsoft New Tai Lue", 18F, System.Drawing.FontStyle.Bold);
            this.buttonClientes.Location = new System.Drawing.Point(12, 260);
            this.buttonClientes.Name = "buttonClientes";
            this.buttonClientes.Size = new System.Drawing.Size(225, 100);
            this.buttonClientes.TabIndex = 226;
            this.buttonClientes.Text = "Clientes";
            this.buttonClientes.UseVisualStyleBackColor = true;
            this.buttonClientes.Click += new System.EventHandler(this.buttonClientes_Click);
            this.buttonClientes.MouseLeave += new System.EventHandler(this.buttonClientes_MouseLeave);
            this.buttonClientes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonClientes_MouseMove);
            // 
            // panelPrincipal
            // 
            this.panelPrincipal.Controls.Add(this.panelBienvenida);
            this.panelPrincipal.Location = new System.Drawing.Point(243, 63);
            this.panelPrincipal.MinimumSize = new System.Drawing.Size(750, 1500);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.Size = new System.Drawing.Size(1235, 1500);
            this.panelPrincipal.TabIndex = 225;
            // 
            // panelBienvenida
            // 
            this.panelBienvenida.Controls.Add(this.pictureBox3);
            this.panelBienvenida.Controls.Add(this.labelVersion);
            this.panelBienvenida.Controls.Add(this.labelMensaje);
            this.panelBienvenida.Controls.Add(this.labelTotales);
            this.panelBienvenida.Controls.Add(this.label2);
            this.panelBienvenida.Controls.Add(this.label1);
            this.panelBienvenida.Controls.Add(this.labelInfoMes);
            this.panelBienvenida.Controls.Add(this.labelCaracterísticas);
            this.panelBienvenida.Controls.Add(this.labelTiituloInfo);
            this.panelBienvenida.Controls.Add(this.labelAgradecimiento);
            this.panelBienvenida.Controls.Add(this.labelBienvenida);
            this.panelBienvenida.Location = new System.Drawing.Point(15, 17);
            this.panelBienvenida.Name = "panelBienvenida";
            this.panelBienvenida.Size = new System.Drawing.Size(1235, 670);
            this.panelBienvenida.TabIndex = 235;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(62, 35);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(253, 232);
            this.pictureBox3.TabIndex = 13;
            this.pictureBox3.TabStop = false;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.Location = new System.Drawing.Point(958, 639);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(157, 20);
            this.labelVersion.TabIndex = 12;
            this.labelVersion.Text = "Resumen del mes:";
            // 
            // labelMensaje
            // 
            this.labelMensaje.AutoSize = true;
            this.labelMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMensaje.Location = new System.Drawing.Point(433, 96);
            this.labelMensaje.Name = "labelMensaje";
            this.labelMensaje.Size = new System.Drawing.Size(76, 20);
            this.labelMensaje.TabIndex = 11;
            this.labelMensaje.Text = "Mensaje";
            this.labelMensaje.Click += new System.EventHandler(this.labelMensaje_Click);
            // 
            // labelTotales
            // 
            this.labelTotales.AutoSize = true;
            this.labelTotales.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotales.Location = new System.Drawing.Point(628, 584);
            this.labelTotales.Name = "labelTotales";
            this.labelTotales.Size = new System.Drawing.Size(157, 20);
            this.labelTotales.TabIndex = 10;
            this.labelTotales.Text = "Resumen del mes:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(627, 375);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(157, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "Resumen del mes:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(432, 292);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 25);
            this.label1.TabIndex = 7;
            this.label1.Text = "GalriVan";
            // 
            // labelInfoMes
            // 
            this.labelInfoMes.AutoSize = true;
            this.labelInfoMes.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfoMes.Location = new System.Drawing.Point(627, 401);
            this.labelInfoMes.Name = "labelInfoMes";
            this.labelInfoMes.Size = new System.Drawing.Size(53, 20);
            this.labelInfoMes.TabIndex = 6;
            this.labelInfoMes.Text = "label7";
            // 
            // labelCaracterísticas
            // 
            this.labelCaracterísticas.AutoSize = true;
            this.labelCaracterísticas.Font = new System.Drawing.Font("Microsoft Tai Le", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCaracterísticas.Location = new System.Drawing.Point(30, 367);
            this.labelCaracterísticas.Name = "labelCaracterísticas";
            this.labelCaracterísticas.Size = new System.Drawing.Size(52, 21);
            this.labelCaracterísticas.TabIndex = 4;
            this.labelCaracterísticas.Text = "label5";
            // 
            // labelTiituloInfo
            // 
            this.labelTiituloInfo.AutoSize = true;
            this.labelTiituloInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTiituloInfo.Location = new System.Drawing.Point(30, 330);
            this.labelTiituloInfo.Name = "labelTiituloInfo";
            this.labelTiituloInfo.Size = new System.Drawing.Size(85, 20);
            this.labelTiituloInfo.TabIndex = 3;
            this.labelTiituloInfo.Text = "Ventajas:";
            // 
            // labelAgradecimiento
            // 
            this.labelAgradecimiento.AutoSize = true;
            this.labelAgradecimiento.Font = new System.Drawing.Font("Microsoft Tai Le", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAgradecimiento.Location = new System.Drawing.Point(433, 52);
            this.labelAgradecimiento.Name = "labelAgradecimiento";
            this.labelAgradecimiento.Size = new System.Drawing.Size(61, 23);
            this.labelAgradecimiento.TabIndex = 1;
            this.labelAgradecimiento.Text = "label2";
            // 
            // labelBienvenida
            // 
            this.labelBienvenida.AutoSize = true;
            this.labelBienvenida.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBienvenida.Location = new System.Drawing.Point(432, 7);
            this.labelBienvenida.Name = "labelBienvenida";
            this.labelBienvenida.Size = new System.Drawing.Size(76, 25);
            this.labelBienvenida.TabIndex = 0;
            this.labelBienvenida.Text = "label1";
            // 
            // buttonSalir
            // 
            this.buttonSalir.Font = new System.Drawing.Font("Microsoft New Tai Lue", 18F, System.Drawing.FontStyle.Bold);
            this.buttonSalir.Location = new System.Drawing.Point(12, 660);
            this.buttonSalir.Name = "buttonSalir";
            this.buttonSalir.Size = new System.Drawing.Size(225, 100);
            this.buttonSalir.TabIndex = 232;
            this.buttonSalir.Text = "Salir";
            this.buttonSalir.UseVisualStyleBackColor = true;
            this.buttonSalir.Click += new System.EventHandler(this.buttonSalir_Click);
            this.buttonSalir.MouseLeave += new System.EventHandler(this.buttonSalir_MouseLeave);
            this.buttonSalir.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonSalir_MouseMove);
            // 
            // buttonComprobantes
            // 
            this.buttonComprobantes.Font = new System.Drawing.Font("Microsoft New Tai Lue", 18F, System.Drawing.FontStyle.Bold);
            this.buttonComprobantes.Location = new System.Drawing.Point(12, 360);
            this.buttonComprobantes.Name = "buttonComprobantes";
            this.buttonComprobantes.Size = new System.Drawing.Size(225, 100);
            this.buttonComprobantes.TabIndex = 233;
            this.buttonComprobantes.Text = "Consulta comprobantes";
            this.buttonComprobantes.UseVisualStyleBackColor = true;
            this.buttonComprobantes.Click += new System.EventHandler(this.buttonComprobantes_Click);
            this.buttonComprobantes.MouseLeave += new System.EventHandler(this.buttonComprobantes_MouseLeave);
            this.buttonComprobantes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonComprobantes_MouseMove);
            // 
            // buttonConfiguracion
            // 
            this.buttonConfiguracion.Font = new System.Drawing.Font("Microsoft New Tai Lue", 18F, System.Drawing.FontStyle.Bold);
            this.buttonConfiguracion.Location = new System.Drawing.Point(12, 460);
            this.buttonConfiguracion.Name = "buttonConfiguracion";
            this.buttonConfiguracion.Size = new System.Drawing.Size(225, 100);
            this.buttonConfiguracion.TabIndex = 234;
            this.buttonConfiguracion.Text = "Configuración";
            this.buttonConfiguracion.UseVisualStyleBackColor = true;
            this.buttonConfiguracion.Click += new System.EventHandler(this.buttonConfiguracion_Click);
            this.buttonConfiguracion.MouseLeave += new System.EventHandler(this.buttonConfiguracion_MouseLeave);
            this.buttonConfiguracion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonConfiguracion_MouseMove);
            // 
            // buttonActivar
            // 
            this.buttonActivar.Font = new System.Drawing.Font("Microsoft New Tai Lue", 18F, System.Drawing.FontStyle.Bold);
            this.buttonActivar.Location = new System.Drawing.Point(12, 560);
            this.buttonActivar.Name = "buttonActivar";
            this.buttonActivar.Size = new System.Drawing.Size(225, 100);
            this.buttonActivar.TabIndex = 236;
            this.buttonActivar.Text = "Activar";
            this.buttonActivar.UseVisualStyleBackColor = true;
            this.buttonActivar.Click += new System.EventHandler(this.buttonActivar_Click);
            this.buttonActivar.MouseLeave += new System.EventHandler(this.buttonActivar_MouseLeave);
            this.buttonActivar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonActivar_MouseMove);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(30)))), ((int)(((byte)(10)))), ((int)(((byte)(145)))));
            this.pictureBox1.Location = new System.Drawing.Point(12, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(450, 10);
            this.pictureBox1.TabIndex = 235;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(30)))), ((int)(((byte)(10)))), ((int)(((byte)(145)))));
            this.pictureBox2.Location = new System.Drawing.Point(996, 31);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(463, 10);
            this.pictureBox2.TabIndex = 230;
            this.pictureBox2.TabStop = false;
            // 
            // buttonCompras
            // 
            this.buttonCompras.Font = new System.Drawing.Font("Microsoft New Tai Lue", 18F, System.Drawing.FontStyle.Bold);
            this.buttonCompras.Location = new System.Drawing.Point(12, 756);
            this.buttonCompras.Name = "buttonCompras";
            this.buttonCompras.Size = new System.Drawing.Size(225, 29);
            this.buttonCompras.TabIndex = 237;
            this.buttonCompras.Text = "Compras";
            this.buttonCompras.UseVisualStyleBackColor = true;
            this.buttonCompras.Click += new System.EventHandler(this.buttonCompras_Click);
            // 
            // _InterfaceCentral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(1484, 781);
            this.Controls.Add(this.buttonCompras);
            this.Controls.Add(this.buttonActivar);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonConfiguracion);
            this.Controls.Add(this.buttonComprobantes);
            this.Controls.Add(this.buttonSalir);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.buttonVentas);
            this.Controls.Add(this.titulo02);
            this.Controls.Add(this.buttonProductos);
            this.Controls.Add(this.buttonClientes);
            this.Controls.Add(this.panelPrincipal);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1500, 820);
            this.Name = "_InterfaceCentral";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "GalriVan Sistema de facturación";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._InterfaceCentral_FormClosing);
            this.Load += new System.EventHandler(this._InterfaceCentral_Load);
            this.panelPrincipal.ResumeLayout(false);
            this.panelBienvenida.ResumeLayout(false);
            this.panelBienvenida.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.Label labelInfoMes;
        private System.Windows.Forms.Label labelCaracterísticas;
        private System.Windows.Forms.Label labelTiituloInfo;
        private System.Windows.Forms.Label labelAgradecimiento;
        private System.Windows.Forms.Label labelBienvenida;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelTotales;
        private System.Windows.Forms.Button buttonActivar;
        private System.Windows.Forms.Label labelMensaje;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button buttonCompras;

        #endregion
    }
}
