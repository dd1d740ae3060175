namespace Facturador
{
    partial class VentanaValidacion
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VentanaValidacion));
            this.labelRecuperarContraseña = new System.Windows.Forms.Label();
            this.textBoxIdentificacion = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxContraseña = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonIngresar = new System.Windows.Forms.Button();
            this.buttonCrearUsuario = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelRecuperarContraseña
            // 
            this.labelRecuperarContraseña.AutoSize = true;
            this.labelRecuperarContraseña.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelRecuperarContraseña.Location = new System.Drawing.Point(155, 363);
            this.labelRecuperarContraseña.Name = "labelRecuperarContraseña";
            this.labelRecuperarContraseña.Size = new System.Drawing.Size(175, 18);
            this.labelRecuperarContraseña.TabIndex = 197;
            this.labelRecuperarContraseña.Text = "Recuperar contraseña";
            this.labelRecuperarContraseña.Click += new System.EventHandler(this.labelRecuperarContraseña_Click);
            this.labelRecuperarContraseña.MouseLeave += new System.EventHandler(this.labelRecuperarContraseña_MouseLeave);
            this.labelRecuperarContraseña.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelRecuperarContraseña_MouseMove);
            // 
            // textBoxIdentificacion
            // 
            this.textBoxIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxIdentificacion.Location = new System.Drawing.Point(93, 275);
            this.textBoxIdentificacion.Name = "textBoxIdentificacion";
            this.textBoxIdentificacion.Size = new System.Drawing.Size(237, 22);
            this.textBoxIdentificacion.TabIndex = 201;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(93, 252);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(195, 18);
            this.label2.TabIndex = 200;
            this.label2.Text = "Número de identificación";
            // 
            // textBoxContraseña
            // 
            this.textBoxContraseña.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.textBoxContraseña.Location = new System.Drawing.Point(93, 337);
            this.textBoxContraseña.Name = "textBoxContraseña";
            this.textBoxContraseña.Size = new System.Drawing.Size(237, 23);
            this.textBoxContraseña.TabIndex = 203;
            this.textBoxContraseña.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(93, 314);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 18);
            this.label3.TabIndex = 202;
            this.label3.Text = "Contraseña:";
            // 
            // buttonIngresar
            // 
            this.buttonIngresar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.buttonIngresar.Location = new System.Drawing.Point(93, 412);
            this.buttonIngresar.Name = "buttonIngresar";
            this.buttonIngresar.Size = new System.Drawing.Size(237, 40);
            this.buttonIngresar.TabIndex = 204;
            this.buttonIngresar.Text = "Ingresar";
            this.buttonIngresar.UseVisualStyleBackColor = true;
            this.buttonIngresar.Click += new System.EventHandler(this.buttonIngresar_Click);
            this.buttonIngresar.MouseLeave += new System.EventHandler(this.buttonIngresar_MouseLeave);
            this.buttonIngresar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonIngresar_MouseMove);
            // 
            // buttonCrearUsuario
            // 
            this.buttonCrearUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.buttonCrearUsuario.Location = new System.Drawing.Point(93, 482);
            this.buttonCrearUsuario.Name = "buttonCrearUsuario";
            this.buttonCrearUsuario.Size = new System.Drawing.Size(237, 40);
            this.buttonCrearUsuario.TabIndex = 205;
            this.buttonCrearUsuario.Text = "Nuevo Usuario";
            this.buttonCrearUsuario.UseVisualStyleBackColor = true;
            this.buttonCrearUsuario.Click += new System.EventHandler(this.buttonCrearUsuario_Click);
            this.buttonCrearUsuario.MouseLeave += new System.EventHandler(this.buttonCrearUsuario_MouseLeave);
            this.buttonCrearUsuario.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonCrearUsuario_MouseMove);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft YaHei", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(90, 171);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(244, 39);
            this.label4.TabIndex = 207;
            this.label4.Text = "Inicio de sesión";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 25F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(176, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(156, 41);
            this.label5.TabIndex = 209;
            this.label5.Text = "GalriVan";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(180, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 18);
            this.label6.TabIndex = 208;
            this.label6.Text = "Factura electrónica";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.ErrorImage = null;
            this.pictureBoxLogo.Image = global::GalriVan.Properties.Resources.logoGalriVan;
            this.pictureBoxLogo.InitialImage = global::GalriVan.Properties.Resources.logoGalriVan;
            this.pictureBoxLogo.Location = new System.Drawing.Point(91, 81);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(79, 75);
            this.pictureBoxLogo.TabIndex = 206;
            this.pictureBoxLogo.TabStop = false;
            // 
            // VentanaValidacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 599);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.buttonCrearUsuario);
            this.Controls.Add(this.buttonIngresar);
            this.Controls.Add(this.textBoxContraseña);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxIdentificacion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelRecuperarContraseña);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VentanaValidacion";
            this.Text = "Sistema de facturación GalriVan";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelRecuperarContraseña;
        private System.Windows.Forms.TextBox textBoxIdentificacion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxContraseña;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonIngresar;
        private System.Windows.Forms.Button buttonCrearUsuario;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
    }
}
