/*
 * Handles the login window: it colours the form from the configured panel colour, then talks to
 * the server over TCP with one JSON request per click. To log in, it asks the server for the user
 * row by identification, copies that row into the shared Datos.configuracion.Usuario, and compares
 * the typed password locally before opening _InterfaceCentral and hiding this form. A not-found
 * user can go straight to the configuration panel, and so can the new-user button, by opening
 * _InterfaceCentral in a restricted mode. The recover-password label sends a separate request and
 * maps two fixed server replies to messages. Hover handlers swap button and label colours.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using GalriVan.Properties;

namespace Facturador
{
    /// <summary>
    /// Ventana inicial donde se solicita la validación del usuario para acceder al sistema.
    /// </summary>
    /// <remarks>Esta ventana muestra los campos de Número de identificación y
    /// Contraseña. Al ingresar correctamente, el usuario accede a la interfaz central del sistema.</remarks>
    public partial class VentanaValidacion : Form
    {
        /// <summary>
        /// Builds the controls first, because every later step touches controls that
        /// InitializeComponent creates.
        /// </summary>
        public VentanaValidacion()
        {
            InitializeComponent();

            try
            {
                this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;

                // Asegúrate de que todos los valores de color son válidos
                try
                {
                    // Each channel is stored as text and parsed to a byte, so every value must be
                    // a whole number from 0 to 255; for example A "255", R "30", G "60", B "90"
                    // gives an opaque dark blue. A value such as "300" raises OverflowException,
                    // which the two inner catches do not handle, so it reaches the outer catch
                    // instead.
                    byte colorA = byte.Parse(Datos.configuracion.Colores.Panel.A);
                    byte colorR = byte.Parse(Datos.configuracion.Colores.Panel.R);
                    byte colorG = byte.Parse(Datos.configuracion.Colores.Panel.G);
                    byte colorB = byte.Parse(Datos.configuracion.Colores.Panel.B);
                    this.BackColor = Color.FromArgb(colorA, colorR, colorG, colorB);
                }
                catch (FormatException ex)
                {
                    // Non-numeric text falls back to the system control colour so the window still
                    // opens.
                    MessageBox.Show("Los valores de color del panel no son válidos. Se usará un color por defecto.", "Error de configuración", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.BackColor = SystemColors.Control;  // Usar un color de fondo por defecto
                }
                catch (ArgumentNullException ex)
                {
                    // A null channel string reaches byte.Parse as null and ends here with the same
                    // fallback.
                    MessageBox.Show("Los valores de color del panel no son válidos. Se usará un color por defecto.", "Error de configuración", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.BackColor = SystemColors.Control;  // Usar un color de fondo por defecto
                }

                // Restaurar color de buttonIngresar
                if (buttonIngresar != null)
                {
                    // Gives the button its resting colour from the start, the same colour the
                    // MouseLeave handler restores.
                    Funciones.RestaurarColorBoton(buttonIngresar);
                }


                // Restaurar color de buttonCrearUsuario
                if (buttonCrearUsuario != null)
                {
                    Funciones.RestaurarColorBoton(buttonCrearUsuario);
                }

            }
            catch (Exception ex)
            {
                // Cualquier error inesperado que no se haya capturado antes
                MessageBox.Show("Ocurrió un error inesperado al configurar la interfaz.\nDetalle técnico: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs outside the try, so the logo is set even when the colour setup failed part way.
            pictureBoxLogo.Image = Resources.logoGalriVan;

        }

        private void buttonIngresar_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable();

            try
            {
                // Opens a fresh connection on every click; nothing is kept open between attempts.
                using (var client = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (var stream = client.GetStream())
                {
                    // Crear y enviar la solicitud
                    var peticion = new Usuario() { peticion = "obtenerUsuario", Identificacion = textBoxIdentificacion.Text };
                    string json = JsonConvert.SerializeObject(peticion);
                    // The trailing newline marks the end of the request as one line of JSON.
                    byte[] jsonBytes = Encoding.UTF8.GetBytes(json + "\n");
                    stream.Write(jsonBytes, 0, jsonBytes.Length);
                    stream.Flush();  // Asegura envío completo

                    // Half-closes the socket for sending, so the server sees the end of input,
                    // while the stream stays readable for the reply.
                    client.Client.Shutdown(SocketShutdown.Send);

                    // Leer toda la respuesta del servidor
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        // Only the first line of the reply is used, and it must be a JSON array
                        // that Json.NET can turn into a DataTable.
                        string jsonResponse = reader.ReadLine();
                        if (string.IsNullOrWhiteSpace(jsonResponse))
                            throw new Exception("El servidor no devolvió respuesta o la conexión se interrumpió.");

                        table = JsonConvert.DeserializeObject<DataTable>(jsonResponse);
                    }
                }
            }
            catch (ArgumentNullException)
            {
                // An ArgumentNullException from connecting or parsing is shown as an unknown
                // identification, and the handler stops.
                MessageBox.Show("No se encontró el usuario.\n\nVerifique su número de identificación y contraseña\n", "Error de conexión\n", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (SocketException ex)
            {

                // Connection failures end the attempt without touching the configuration.
                MessageBox.Show("No se pudo conectar al servidor.\n\nVerifique su conexión a internet\n", "Error de conexión\n", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error inesperado y no pudo vallidarse el usuario:\n\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Si todo fue bien y el usuario viene en la tabla
            if (table.Rows.Count > 0)
            {
                // Reloads the configuration before filling in the user, so the copied fields land
                // on the freshly read object.
                Datos.configuracion = Datos.leerConfiguracion();

                // The configuration may have no user or location yet, so both are created before
                // any fields are assigned.
                if (Datos.configuracion.Usuario == null)
                {
                    Datos.configuracion.Usuario = new Usuario();
                }

                if (Datos.configuracion.Usuario.Ubicacion == null)
                {
                    Datos.configuracion.Usuario.Ubicacion = new Ubicacion();
                }

                // Each row overwrites the same fields, so if the server returns several rows the
                // last one wins.
                foreach (DataRow row in table.Rows)
                {
                    Datos.configuracion.Usuario.Identificacion = row["Identificacion"].ToString();
                    Datos.configuracion.Usuario.TipoIdentificacion = row["TipoIdentificacion"].ToString();
                    Datos.configuracion.Usuario.Nombre = row["Nombre"].ToString();
                    Datos.configuracion.Usuario.Ubicacion.OtrasSenas = row["OtrasSenas"].ToString();
                    Datos.configuracion.Usuario.Telefono = row["Telefono"].ToString();
                    Datos.configuracion.Usuario.Celular = row["Celular"].ToString();
                    Datos.configuracion.Usuario.Email = row["Email"].ToString();
                    Datos.configuracion.Usuario.Plan = row["Plan"].ToString();
                    Datos.configuracion.Usuario.Password = row["Password"].ToString();
                    // These counters and the date are parsed from the row's text, so the columns
                    // must hold numeric and date text for parsing to succeed.
                    Datos.configuracion.Usuario.DocumentosAdquiridos = int.Parse(row["DocumentosAdquiridos"].ToString());
                    Datos.configuracion.Usuario.DocumentosEmitidos = int.Parse(row["DocumentosEmitidos"].ToString());
                    Datos.configuracion.Usuario.EstadoActivacion = row["EstadoActivacion"].ToString();
                    Datos.configuracion.Usuario.MotivoDesactivacion = row["MotivoDesactivacion"].ToString();
                    Datos.configuracion.Usuario.FechaDesactivacion = DateTime.Parse(row["FechaDesactivacion"].ToString());
                    Datos.configuracion.Usuario.Mensaje = row["Mensaje"].ToString();
                    Datos.configuracion.Usuario.Version = row["Version"].ToString();
                }
            }
            else
            {
                // El usuario no está registrado, se consulta si desea ir a configuración y registrarse
                if (MessageBox.Show("El usuario no se encuentra registrado en la base de datos de usuarios del sistema.\n¿Desea ir a la configuración y registrar su usuario?",
                    "Usuario no encontrado", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Registration flow: this form is hidden rather than closed, and the main
                    // window opens in its place.
                    this.Hide();
                    _InterfaceCentral RegistrarInstancia = new _InterfaceCentral();
                    RegistrarInstancia.Show();

                    // Lets the new window handle pending messages, such as its first paint, before
                    // its buttons are disabled and the configuration panel is loaded.
                    Application.DoEvents();

                    RegistrarInstancia.DesactivarBotones();
                    RegistrarInstancia.CargarPanelConfiguracion();
                }

                // Returns whether or not the user accepted, so the password check below only runs
                // when a user row was loaded.
                return;
            }

            // Validar credenciales ingresadas
            if (textBoxContraseña.Text == Funciones.RecuperarClave(Datos.configuracion.Usuario.Password))
            {
                this.Hide();
                _InterfaceCentral abrir = new _InterfaceCentral();
                abrir.Show();
            }
            else
            {
                if (table.Rows.Count > 0)
                {
                    // A wrong password only shows a warning; the window stays open for another
                    // try.
                    MessageBox.Show("La contraseña ingresada no es válida.\n\nPor favor, asegúrese de que el nombre de usuario y la clave sean correctos.", "Acceso denegado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }



        /// <summary>
        /// Opens the main window in the same restricted mode as the registration path, so a new
        /// user starts in the configuration panel.
        /// </summary>
        private void buttonCrearUsuario_Click(object sender, EventArgs e)
        {
            this.Hide();
            _InterfaceCentral abrir = new _InterfaceCentral();
            abrir.Show();

            // Same ordering as in the registration path: messages are processed before the buttons
            // are disabled and the panel is loaded.
            Application.DoEvents();

            abrir.DesactivarBotones();
            abrir.CargarPanelConfiguracion();
        }

        #region Efectos del mouse

        private void buttonIngresar_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonIngresar);
        }

        /// <summary>
        /// MouseMove fires repeatedly while the pointer is over the button, so the highlight is
        /// reapplied on each move, and MouseLeave puts the resting colour back.
        /// </summary>
        private void buttonIngresar_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonIngresar);
        }

        private void buttonCrearUsuario_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonCrearUsuario);
        }

        private void buttonCrearUsuario_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonCrearUsuario);
        }

        private void labelRecuperarContraseña_Click(object sender, EventArgs e)
        {
            try
            {
                using (var client = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (var stream = client.GetStream())
                {
                    // Crear el objeto Usuario y serializarlo a JSON
                    var user = new Usuario() { peticion = "recuperarUsuario", Identificacion = textBoxIdentificacion.Text };
                    string json = JsonConvert.SerializeObject(user);
                    // This request is sent with no line terminator and without half-closing the
                    // socket.
                    byte[] jsonBytes = Encoding.UTF8.GetBytes(json);
                    stream.Write(jsonBytes, 0, jsonBytes.Length);

                    // Recibir la respuesta del servidor
                    byte[] data = new byte[4096];
                    // A single Read of at most 4096 bytes is taken as the whole reply.
                    int bytes = stream.Read(data, 0, data.Length);

                    // Interpretar la respuesta
                    string response = Encoding.UTF8.GetString(data, 0, bytes);

                    // Manejar la respuesta
                    if (response == "usuarioNoEncontrado")
                    {
                        MessageBox.Show("El usuario no se encuentra registrado en nuestra base de datos.\r\n\r\n" +
                            "Si desea utilizar el programa, puede registrarse haciendo clic en el botón Nuevo Usuario.\r\n\r\n" +
                            "Para asistencia adicional, puede contactarnos por correo electrónico a soporte@facturacion.example o vía WhatsApp al (000) 5550-0100.\r\n\r\n" +
                            "Estamos para ayudarle.", "Usuario no encontrado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (response == "claveEnviada")
                    {
                        MessageBox.Show("Se ha enviado una contraseña temporal al correo electrónico registrado del usuario.\r\n\r\n" +
                            "Por favor revise su bandeja de entrada y siga las instrucciones para acceder al sistema.\r\n\r\n" +
                            "Si no recibe el correo en los próximos minutos, verifique su carpeta de spam o comuníquese con soporte.",
                            "Recuperación de contraseña", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Cerrar la conexión
                    stream.Close();
                    client.Close();
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException)
            {
                // Only socket and I/O failures are caught here; any other exception leaves the
                // handler.
                MessageBox.Show("No se pudo conectar al servidor.\n\nVerifique su conexión a internet\n", "Error de conexión\n", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void labelRecuperarContraseña_MouseLeave(object sender, EventArgs e)
        {
            // Reads the panel colour from the configuration again on each leave, with the same 0
            // to 255 text rule as the constructor, so the label's background matches the form.
            Color colorMouseLeave = Color.FromArgb(
                    byte.Parse(Datos.configuracion.Colores.Panel.A),
                    byte.Parse(Datos.configuracion.Colores.Panel.R),
                    byte.Parse(Datos.configuracion.Colores.Panel.G),
                    byte.Parse(Datos.configuracion.Colores.Panel.B)
            );

            this.labelRecuperarContraseña.BackColor = colorMouseLeave;
        }

        private void labelRecuperarContraseña_MouseMove(object sender, MouseEventArgs e)
        {
            // The hover colour comes from the Otros colour group, parsed the same way on every
            // mouse move.
            Color colorMouseMove = Color.FromArgb(
                byte.Parse(Datos.configuracion.Colores.Otros.A),
                byte.Parse(Datos.configuracion.Colores.Otros.R),
                byte.Parse(Datos.configuracion.Colores.Otros.G),
                byte.Parse(Datos.configuracion.Colores.Otros.B)
            );

            this.labelRecuperarContraseña.BackColor = colorMouseMove;
        }

        #endregion
    }
}
