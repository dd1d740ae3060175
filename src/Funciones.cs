/*
 * Shared helpers of the screens: loading the user's clients and products from the company server,
 * reporting errors to it, the two-way encoding of the password, the encryption of the secrets kept
 * in config.sys, Base64 text, the generic logo and the looks of buttons and grids taken from
 * Datos.configuracion.Colores.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Facturador
{
    public static class Funciones
    {
        public static void CargarClientes()
        {
            Datos.dataTableClientes = ObtenerTabla("obtenerDataTableClientes");
        }

        public static void CargarProductos()
        {
            Datos.dataTableProductos = ObtenerTabla("obtenerDataTableProductos");
        }

        private static DataTable ObtenerTabla(string peticion)
        {
            string json = JsonConvert.SerializeObject(new { peticion, idUsuario = Datos.configuracion?.Usuario?.Identificacion });
            return JsonConvert.DeserializeObject<DataTable>(Solicitar(json)) ?? new DataTable();
        }

        /// <summary>
        /// Sends one request to the server and reads the reply until the server closes the
        /// connection.
        /// </summary>
        internal static string Solicitar(string json)
        {
            using (TcpClient client = new TcpClient(Datos.direccionIP, Datos.puerto))
            using (NetworkStream stream = client.GetStream())
            {
                byte[] datos = Encoding.UTF8.GetBytes(json);
                stream.Write(datos, 0, datos.Length);
                client.Client.Shutdown(SocketShutdown.Send);
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Reports an error to the server. It waits at most two seconds and never throws, so it
        /// can run anywhere, even while Datos is still being initialised.
        /// </summary>
        public static void EnviarErrorCliente(Exception error)
        {
            try
            {
                string json = JsonConvert.SerializeObject(new
                {
                    peticion = "errorCliente",
                    identificacion = Datos.configuracion?.Usuario?.Identificacion,
                    version = Datos.version,
                    tipo = error?.GetType().FullName,
                    mensaje = error?.Message,
                    pila = error?.StackTrace
                }) + "\n";
                using (TcpClient client = new TcpClient())
                {
                    if (!client.ConnectAsync(Datos.direccionIP, Datos.puerto).Wait(2000)) return;
                    byte[] datos = Encoding.UTF8.GetBytes(json);
                    client.GetStream().Write(datos, 0, datos.Length);
                }
            }
            catch (Exception)
            {
            }
        }

        private const byte MascaraClave = 0x5A;

        public static string OfuscarClave(string clave)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(clave ?? "").Select(b => (byte)(b ^ MascaraClave)).ToArray());
        }

        public static string RecuperarClave(string claveOfuscada)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(claveOfuscada ?? "").Select(b => (byte)(b ^ MascaraClave)).ToArray());
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Encrypts a secret of config.sys (the sending password, the key's PIN) for the current
        /// user with the system's data protection, as Base64.
        /// </summary>
        public static string ProtegerSecreto(string secreto)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(secreto ?? ""), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Reads back a secret that ProtegerSecreto wrote; a value that a file saved before holds
        /// in plain text is returned as it is.
        /// </summary>
        public static string RecuperarSecreto(string guardado)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(guardado), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException || ex is ArgumentNullException)
            {
                return guardado;
            }
        }

        public static string EncodeStrToBase64(string texto)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(texto));
        }

        /// <summary>
        /// A plain logo of the given size in the configured colours, as PNG bytes.
        /// </summary>
        public static byte[] CrearLogoGeneral(int ancho, int alto)
        {
            using (Bitmap logo = new Bitmap(ancho, alto))
            using (Graphics g = Graphics.FromImage(logo))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                using (SolidBrush relleno = new SolidBrush(ColorDe(Datos.configuracion.Colores.Botones)))
                using (Pen borde = new Pen(ColorDe(Datos.configuracion.Colores.Otros), 4))
                {
                    g.FillRectangle(relleno, 10, 10, ancho - 20, alto - 20);
                    g.DrawRectangle(borde, 10, 10, ancho - 20, alto - 20);
                }
                logo.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        internal static Color ColorDe(ColorUC color)
        {
            return Color.FromArgb(byte.Parse(color.A), byte.Parse(color.R), byte.Parse(color.G), byte.Parse(color.B));
        }

        public static void RestaurarColorBoton(Button boton)
        {
            boton.FlatStyle = FlatStyle.Flat;
            boton.BackColor = ColorDe(Datos.configuracion.Colores.Botones);
            boton.FlatAppearance.BorderColor = ColorDe(Datos.configuracion.Colores.Otros);
        }

        public static void ResaltarColorBoton(Button boton)
        {
            boton.FlatStyle = FlatStyle.Flat;
            boton.BackColor = ColorDe(Datos.configuracion.Colores.Otros);
        }

        /// <summary>
        /// Marks the menu button of the screen on show with the panel's colour, so it joins the
        /// panel it opened, and returns the other buttons beside it in that form to their normal
        /// look.
        /// </summary>
        public static void BotonEnUso(Button boton, Form formulario)
        {
            foreach (Button otro in Botones(formulario ?? boton.Parent))
            {
                if (otro != boton && otro.Parent == boton.Parent) RestaurarColorBoton(otro);
            }
            boton.FlatStyle = FlatStyle.Flat;
            boton.BackColor = ColorDe(Datos.configuracion.Colores.Panel);
        }

        private static System.Collections.Generic.IEnumerable<Button> Botones(Control contenedor)
        {
            if (contenedor == null) yield break;
            foreach (Control hijo in contenedor.Controls)
            {
                if (hijo is Button boton) yield return boton;
                foreach (Button anidado in Botones(hijo)) yield return anidado;
            }
        }

        /// <summary>
        /// Visual format only: colours, fonts and sizing. Editing settings of the grid stay as
        /// they are.
        /// </summary>
        public static void formatoDGV(DataGridView dgv)
        {
            dgv.BackgroundColor = ColorDe(Datos.configuracion.Colores.Panel);
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = ColorDe(Datos.configuracion.Colores.Botones);
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
            dgv.AlternatingRowsDefaultCellStyle.BackColor = ColorDe(Datos.configuracion.Colores.Panel);
            dgv.DefaultCellStyle.SelectionBackColor = ColorDe(Datos.configuracion.Colores.Otros);
            dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgv.BorderStyle = BorderStyle.None;
        }
    }
}
