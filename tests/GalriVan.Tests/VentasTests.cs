using System.IO;
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using Facturador;
using Xunit;

namespace GalriVan.Tests
{
    public class VentasTests
    {
        public static XmlDocument Firmado(Panel ventas)
        {
            string consecutivo = Ui.Control<Label>(ventas, "labelConsecutivo").Text;
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(Path.Combine(Entorno.CarpetaApp, "temp", consecutivo + "_fact_firmado.xml"));
            return doc;
        }

        public static bool FirmaValida(XmlDocument doc)
        {
            var firma = new SignedXml(doc);
            firma.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            return firma.CheckSignature();
        }

        [Fact]
        public void UnaFacturaSeFirmaSeEnviaYQuedaAceptada()
        {
            Ui.Prueba(dialogos =>
            {
                Panel ventas = Flujo.PrepararVenta(Flujo.Empresa, c => Flujo.Pantalla(c, "buttonVentas", "panelVentas"));
                DataGridView grid = Ui.Control<DataGridView>(ventas, "dGVFilasFactura");
                Assert.Equal("2", grid.Rows[0].Cells["Cantidad"].Value.ToString());
                Assert.Equal("565,000.00", Ui.Control<TextBox>(ventas, "textBoxTotal").Text);

                Assert.Equal("Estado: Aceptado", Flujo.Procesar(ventas));
                XmlDocument firmado = Firmado(ventas);
                Assert.True(FirmaValida(firmado));
                Assert.Equal("FacturaElectronica", firmado.DocumentElement.LocalName);
                Assert.Equal("2", firmado.GetElementsByTagName("Cantidad")[0].InnerText);
                firmado.GetElementsByTagName("TotalComprobante")[0].InnerText = "1.00000";
                Assert.False(FirmaValida(firmado));
            });
        }
    }
}
