using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Facturador;
using GalriVan;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GalriVan.Tests
{
    public class PantallasTests
    {
        [Fact]
        public void DosOtrosCargosSumanAlTotalYVanAlXml()
        {
            Ui.Prueba(dialogos =>
            {
                Panel ventas = Flujo.PrepararVenta(Flujo.Empresa, c => Flujo.Pantalla(c, "buttonVentas", "panelVentas"));
                // The handler is registered before the click that opens the dialog. The Dialogos
                // timer sees the window once it is visible and runs the handler once through
                // BeginInvoke.
                dialogos.Al<VentanaOtrosCargos>(d =>
                {
                    TextBox descripcion = Ui.Control<TextBox>(d, "textBoxDescripcion");
                    TextBox monto = Ui.Control<TextBox>(d, "textBoxMonto");
                    Button agregar = Ui.Control<Button>(d, "buttonAgregar");
                    monto.Text = "1500";
                    // This first add has no description and the second has a zero amount; each
                    // produces one of the messages checked after the dialog closes.
                    agregar.PerformClick();
                    descripcion.Text = "Flete";
                    monto.Text = "0";
                    agregar.PerformClick();
                    // Type "06" with 10% gives 50000 on this invoice, which is 10% of the 500000
                    // line before VAT; the XML check on MontoCargo confirms that number.
                    Ui.Control<ComboBox>(d, "comboBoxTipoCargo").SelectedValue = "06";
                    descripcion.Text = "Servicio 10%";
                    Ui.Control<NumericUpDown>(d, "numericUpDownPorcentaje").Value = 10;
                    agregar.PerformClick();
                    // Type "04" at 1500 brings the charges to 50000 + 1500 = 51500, and the total
                    // to 565000 + 51500 = 616500.
                    Ui.Control<ComboBox>(d, "comboBoxTipoCargo").SelectedValue = "04";
                    descripcion.Text = "Flete";
                    monto.Text = "1500";
                    agregar.PerformClick();
                    Ui.Control<Button>(d, "buttonAceptar").PerformClick();
                });
                Ui.Control<Button>(ventas, "buttonOtrosCargos").PerformClick();
                Assert.True(dialogos.Hay("Debe escribir la descripción del cargo"));
                Assert.True(dialogos.Hay("El monto del cargo debe ser un número mayor que cero"));
                Assert.Equal("51,500.00", Ui.Control<TextBox>(ventas, "textBoxOtrosCargos").Text);
                Assert.Equal("616,500.00", Ui.Control<TextBox>(ventas, "textBoxTotal").Text);

                Assert.Equal("Estado: Aceptado", Flujo.Procesar(ventas));
                XmlDocument firmado = VentasTests.Firmado(ventas);
                XmlNodeList cargos = firmado.GetElementsByTagName("OtrosCargos");
                // Only the two valid charges reach the XML, and the first is the percentage one,
                // in the order they were added.
                Assert.Equal(2, cargos.Count);
                Assert.Equal("06", cargos[0]["TipoDocumentoOC"].InnerText);
                Assert.Equal("50000.00000", cargos[0]["MontoCargo"].InnerText);
                Assert.Equal("616500.00000", firmado.GetElementsByTagName("TotalComprobante")[0].InnerText);
            });
        }

        [Fact]
        public void LaActivacionPideElComprobanteYQuedaPendienteDelPago()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                Panel activar = Flujo.Pantalla(Flujo.Ingresar(Flujo.Empresa), "buttonActivar", "panelActivar");
                Button enviar = Ui.Control<Button>(activar, "buttonEnviar");
                // Sending with no proof-of-payment file selected must be refused with a message.
                enviar.PerformClick();
                Assert.True(dialogos.Hay("Debe seleccionar el archivo del comprobante de pago"));

                // Setting Archivo makes the file dialog opened by the select button type and
                // confirm this path instead of being cancelled.
                dialogos.Archivo = Path.Combine(Entorno.Home, "pago.pdf");
                File.WriteAllText(dialogos.Archivo, "%PDF-1.4 comprobante");
                Ui.Control<Button>(activar, "buttonSeleccionarComprobante").PerformClick();
                enviar.PerformClick();
                Assert.True(dialogos.Hay("pendiente de confirmación"));

                JObject estado = JObject.Parse(File.ReadAllText(Path.Combine(Entorno.CarpetaServidor, "estado.json")));
                JToken solicitud = estado["Activaciones"].Last;
                Assert.Equal(Flujo.Empresa, (string)solicitud["Identificacion"]);
                Assert.Equal("%PDF-1.4 comprobante", File.ReadAllText((string)solicitud["Archivo"]));
                Assert.Equal("desactivado", (string)estado["Usuarios"][Flujo.Empresa]["EstadoActivacion"]);
            });
        }

        [Fact]
        public void UnaFacturaDeCompraSeEmiteDesdeComprasYElMesLaCuenta()
        {
            Ui.Prueba(dialogos =>
            {
                // The company is registered under this identification, and the same value is used
                // to log in again later.
                const string comprador = "100000001";
                // The Compras screen hosts its own panelVentas, which PrepararVenta fills like a
                // sales panel.
                Panel ventas = Flujo.PrepararVenta(comprador, c => Ui.Control<Panel>(Flujo.Pantalla(c, "buttonCompras", "panelCompras"), "panelVentas"));
                Assert.Equal("Factura electrónica de compras", Ui.Control<ComboBox>(ventas, "comboBoxTipoComprobante").Text);
                // The box number shown must equal the Caja recorded for FEC in the configuration.
                Assert.Equal(Datos.configuracion.UltimosComprobantes.FEC.Caja, Ui.Control<TextBox>(ventas, "textBoxCaja").Text);
                Assert.Equal("Estado: Aceptado", Flujo.Procesar(ventas));
                XmlDocument firmado = VentasTests.Firmado(ventas);
                Assert.Equal("FacturaElectronicaCompra", firmado.DocumentElement.LocalName);
                // The two characters at index 8 and 9 of the consecutive number must be "08".
                Assert.Equal("08", firmado.GetElementsByTagName("NumeroConsecutivo")[0].InnerText.Substring(8, 2));

                Panel consultas = Flujo.Pantalla(Flujo.Central(), "buttonComprobantes", "panelConsultas");
                // Filtering by type must list exactly one row with this document's consecutive
                // number.
                Ui.Control<ComboBox>(consultas, "comboBoxTipoDocumento").SelectedItem = "Factura electrónica de compras";
                Assert.Single(Ui.Control<DataGridView>(consultas, "dataGridViewConsultas").Rows.Cast<DataGridViewRow>()
                    .Where(r => (string)r.Cells["numeroConsecutivo"].Value == firmado.GetElementsByTagName("NumeroConsecutivo")[0].InnerText));
                // All windows are closed and a fresh login follows, so labelInfoMes is built again
                // and must count the purchase invoice.
                Flujo.Cerrar();

                _InterfaceCentral central = Flujo.Ingresar(comprador);
                Assert.Contains("Facturas de compra: 1", Ui.Control<Label>(central, "labelInfoMes").Text);
            });
        }
    }
}
