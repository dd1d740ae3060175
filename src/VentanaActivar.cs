/*
 * The Activar screen: shows the user's plan and available documents, lets the user choose a plan
 * (monthly renewal or more documents) and a payment receipt, and sends both to the company server,
 * which answers whether the payment still waits for confirmation. The activation state itself is
 * only ever set by the server.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Windows.Forms;

namespace Facturador
{
    public partial class VentanaActivar : Form
    {
        /// <summary>
        /// Reads Datos.configuracion.Usuario and Colores with no null checks, so the configuration
        /// must be loaded before this form is created, or the constructor throws.
        /// </summary>
        public VentanaActivar()
        {
            InitializeComponent();

            labelPlanActual.Text = "Plan actual: " + Datos.configuracion.Usuario.Plan +
                "\nDocumentos disponibles: " + Datos.documentosDisponibles;
            comboBoxPlan.Items.AddRange(new object[] { "Plan mensual (renovación)", "Compra de documentos adicionales" });
            // Selecting index 0 means comboBoxPlan.Text is never empty when the request is sent.
            // The item text itself, not its index, goes out as Plan, so rewording an item changes
            // what the server receives.
            comboBoxPlan.SelectedIndex = 0;

            panelActivar.BackColor = Funciones.ColorDe(Datos.configuracion.Colores.Panel);
            Funciones.RestaurarColorBoton(buttonSeleccionarComprobante);
            Funciones.RestaurarColorBoton(buttonEnviar);
        }

        private void buttonSeleccionarComprobante_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Seleccione el comprobante de pago";
                openFileDialog.Filter = "Comprobantes (*.pdf;*.jpg;*.png)|*.pdf;*.jpg;*.png";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxComprobante.Text = openFileDialog.FileName;
                }
            }
        }

        private void buttonEnviar_Click(object sender, EventArgs e)
        {
            // File.Exists returns false for the empty text box, so sending before choosing a
            // receipt, or after the file was moved, only shows the warning.
            if (!File.Exists(textBoxComprobante.Text))
            {
                MessageBox.Show("Debe seleccionar el archivo del comprobante de pago antes de enviar la solicitud.", "Comprobante requerido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The whole receipt is read into memory, and Base64 grows it by a third: a 300 KB
                // file becomes about 400 KB of text in one request. Solicitar shuts down its
                // sending side after writing, so the server sees the end of the body.
                string json = JsonConvert.SerializeObject(new
                {
                    peticion = "activarUsuario",
                    Identificacion = Datos.configuracion.Usuario.Identificacion,
                    Plan = comboBoxPlan.Text,
                    Comprobante = Convert.ToBase64String(File.ReadAllBytes(textBoxComprobante.Text)),
                    NombreArchivo = Path.GetFileName(textBoxComprobante.Text)
                }) + "\n";

                string respuesta = Funciones.Solicitar(json);
                MessageBox.Show(respuesta, "Activación", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // EnviarErrorCliente never throws and gives up after two seconds, so reporting to
                // a server that was just unreachable only delays the message box.
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se pudo enviar la solicitud de activación.\n\nVerifique su conexión a internet e intente nuevamente.", "Error de conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// MouseMove re-applies the highlight on every move; MouseLeave restores the resting
        /// colours, border included.
        /// </summary>
        private void buttonSeleccionarComprobante_MouseLeave(object sender, EventArgs e) => Funciones.RestaurarColorBoton(buttonSeleccionarComprobante);
        private void buttonSeleccionarComprobante_MouseMove(object sender, MouseEventArgs e) => Funciones.ResaltarColorBoton(buttonSeleccionarComprobante);
        private void buttonEnviar_MouseLeave(object sender, EventArgs e) => Funciones.RestaurarColorBoton(buttonEnviar);
        private void buttonEnviar_MouseMove(object sender, MouseEventArgs e) => Funciones.ResaltarColorBoton(buttonEnviar);
    }
}
