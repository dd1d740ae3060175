using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Facturador;
using Xunit;

namespace GalriVan.Tests
{
    public class ConsultasTests
    {
        /// <summary>
        /// Takes the consecutive number from the sales panel's label and finds the grid row showing
        /// that number. Single throws if the grid lists it zero or several times, so the test fails
        /// here instead of acting on another document. The returned panel's current row is the one
        /// the download, mail and credit-note buttons then work on.
        /// </summary>
        public static Panel Consultas(Panel ventas, out string consecutivo)
        {
            consecutivo = Ui.Control<Label>(ventas, "labelConsecutivo").Text;
            Panel p = Flujo.Pantalla(Flujo.Central(), "buttonComprobantes", "panelConsultas");
            DataGridView grid = Ui.Control<DataGridView>(p, "dataGridViewConsultas");
            // A lambda cannot capture an out parameter, so the value is copied to a local before
            // the query uses it.
            string buscado = consecutivo;
            // Setting CurrentCell also makes the row the grid's CurrentRow, which the callers
            // read.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["numeroConsecutivo"].Value == buscado).Cells["numeroConsecutivo"];
            return p;
        }

        [Fact]
        public void UnaFacturaAceptadaSeConsultaYSeDescarganSusArchivos()
        {
            Ui.Prueba(dialogos =>
            {
                Panel ventas = Flujo.PrepararVenta(Flujo.Empresa, c => Flujo.Pantalla(c, "buttonVentas", "panelVentas"));
                // Procesar clicks buttonProcesar and returns labelProceso's text.
                Assert.Equal("Estado: Aceptado", Flujo.Procesar(ventas));
                Panel consultas = Consultas(ventas, out string consecutivo);
                DataGridViewRow fila = Ui.Control<DataGridView>(consultas, "dataGridViewConsultas").CurrentRow;
                // The grid's estado column holds the lowercase word, not the label's "Estado: "
                // form.
                Assert.Equal("aceptado", fila.Cells["estado"].Value);
                Assert.Equal("JUAN MORA CASTRO", fila.Cells["receptor"].Value);

                Ui.Control<Button>(consultas, "buttonDescargaPDF").PerformClick();
                Ui.Control<Button>(consultas, "buttonDescargarXML").PerformClick();
                Ui.Control<Button>(consultas, "buttonDescargarAceptacion").PerformClick();
                // Each of the three buttons leaves its file in the app folder's temp subfolder,
                // named after the consecutive number plus a suffix.
                string temp = Path.Combine(Entorno.CarpetaApp, "temp");
                // A PDF file starts with the ASCII bytes "%PDF", so this checks the download is a
                // real PDF rather than only that a file exists.
                Assert.StartsWith("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(temp, consecutivo + "_fact.pdf"))));
                // Whitespace is preserved because reformatting the signed XML would change the
                // digest that FirmaValida checks.
                var firmado = new XmlDocument { PreserveWhitespace = true };
                firmado.Load(Path.Combine(temp, consecutivo + "_fact_firmado.xml"));
                Assert.True(VentasTests.FirmaValida(firmado));
                var aceptacion = new XmlDocument();
                aceptacion.Load(Path.Combine(temp, consecutivo + "_MHResponse.xml"));
                // Requires the text of the response file's first Mensaje element to be "1".
                Assert.Equal("1", aceptacion.GetElementsByTagName("Mensaje")[0].InnerText);
            });
        }

        [Fact]
        public void UnComprobanteSeEnviaPorCorreoConSusTresArchivos()
        {
            Ui.Prueba(dialogos =>
            {
                Panel ventas = Flujo.PrepararVenta(Flujo.Empresa, c => Flujo.Pantalla(c, "buttonVentas", "panelVentas"));
                Assert.Equal("Estado: Aceptado", Flujo.Procesar(ventas));
                Panel consultas = Consultas(ventas, out string consecutivo);
                Ui.Control<Button>(consultas, "buttonEnviarCorreo").PerformClick();
                // Hay matches any captured message box text that contains the phrase.
                Assert.True(dialogos.Hay("Correo enviado correctamente"));
                string salida = Path.Combine(Entorno.CarpetaServidor, "salida");
                Ui.Esperar(() => Directory.Exists(salida) && Directory.GetDirectories(salida, "*_" + consecutivo).Length == 1);
                string correo = Directory.GetDirectories(salida, "*_" + consecutivo).Single();
                Assert.True(File.Exists(Path.Combine(correo, consecutivo + "_fact.pdf")));
                Assert.True(File.Exists(Path.Combine(correo, consecutivo + "_fact_firmado.xml")));
                Assert.True(File.Exists(Path.Combine(correo, consecutivo + "_MHResponse.xml")));
            });
        }

        [Fact]
        public void UnaNotaDeCreditoDeUnaFacturaEnDolaresSaleEnDolares()
        {
            Ui.Prueba(dialogos =>
            {
                Panel ventas = Flujo.PrepararVenta(Flujo.Empresa, c => Flujo.Pantalla(c, "buttonVentas", "panelVentas"));
                // Choosing USD makes the panel fill textBoxTipoCambio, and the test requires
                // 509.72 there.
                Ui.Control<ComboBox>(ventas, "comboBoxMoneda").SelectedValue = "USD";
                Assert.Equal("509.72", Ui.Control<TextBox>(ventas, "textBoxTipoCambio").Text);
                Assert.Equal("Estado: Aceptado", Flujo.Procesar(ventas));
                // The invoice's Clave is read from its signed XML before the query screen opens,
                // so the credit note's reference can be compared with it.
                string clave = VentasTests.Firmado(ventas).GetElementsByTagName("Clave")[0].InnerText;

                // Only the selected row is needed here, so the consecutive number is discarded.
                Panel consultas = Consultas(ventas, out _);
                Ui.Control<Button>(consultas, "buttonNotaCredito").PerformClick();
                // The credit note opens as a panelVentas hosted inside the query panel, not in the
                // central window.
                Panel nota = Ui.Control<Panel>(consultas, "panelVentas");
                Assert.Equal("USD", Ui.Control<ComboBox>(nota, "comboBoxMoneda").SelectedValue);
                // Processing waits until the receiver's activities have loaded into
                // comboBoxActividadReceptor.
                Ui.Esperar(() => Ui.Control<ComboBox>(nota, "comboBoxActividadReceptor").Items.Count > 0);
                Assert.Equal("Estado: Aceptado", Flujo.Procesar(nota));
                XmlDocument firmado = VentasTests.Firmado(nota);
                Assert.Equal("NotaCreditoElectronica", firmado.DocumentElement.LocalName);
                Assert.Equal("USD", firmado.GetElementsByTagName("CodigoMoneda")[0].InnerText);
                // The Numero child of the first InformacionReferencia must be the invoice's Clave,
                // which ties the note to that invoice.
                Assert.Equal(clave, firmado.GetElementsByTagName("InformacionReferencia")[0]["Numero"].InnerText);
            });
        }
    }
}
