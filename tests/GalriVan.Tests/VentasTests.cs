/*
 * Runs complete sales through the sales panel and inspects the signed XML that each sale leaves in
 * the temp folder. Firmado finds that file by the consecutive number on the panel and FirmaValida
 * verifies its XML-DSig signature, so Procesar must run before Firmado. Screen totals use
 * thousands separators and two decimals, while the XML carries plain numbers with five decimals.
 */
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
            // PreserveWhitespace keeps the text exactly as it was signed; normalising whitespace
            // would change the digested content and make a valid signature fail.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(Path.Combine(Entorno.CarpetaApp, "temp", consecutivo + "_fact_firmado.xml"));
            return doc;
        }

        public static bool FirmaValida(XmlDocument doc)
        {
            var firma = new SignedXml(doc);
            // Only the first Signature element in the XML-DSig namespace is checked. If there is
            // none, the indexer yields null and LoadXml throws instead of returning false.
            // CheckSignature without arguments verifies with the key carried in the signature's
            // KeyInfo.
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
                // Changing one amount after signing must invalidate the signature, which shows the
                // signature covers the invoice totals.
                firmado.GetElementsByTagName("TotalComprobante")[0].InnerText = "1.00000";
                Assert.False(FirmaValida(firmado));
            });
        }

        [Fact]
        public void UnaLineaExoneradaBajaElIvaYLlevaLaExoneracionAlXml()
        {
            Ui.Prueba(dialogos =>
            {
                // Price 12000 times quantity 3 gives 36000; at 13% that is 4680 of VAT and 40680
                // in total before any exoneration.
                Panel ventas = Flujo.PrepararVenta(Flujo.Empresa, c => Flujo.Pantalla(c, "buttonVentas", "panelVentas"), "12000", 3);
                DataGridView grid = Ui.Control<DataGridView>(ventas, "dGVFilasFactura");
                Assert.Equal("4,680.00", Ui.Control<TextBox>(ventas, "textBoxIVAN").Text);
                Assert.Equal("40,680.00", Ui.Control<TextBox>(ventas, "textBoxTotal").Text);

                var montos = new System.Collections.Generic.List<string>();
                // The handler first clicks Guardar with no exoneration number to raise the
                // validation message, then fills in the number and 5% and saves again. montos
                // records the amount the dialog receives each time it opens.
                dialogos.Al<VentanaExoneracion>(d =>
                {
                    montos.Add(d.MontoObtenido);
                    Button guardar = Ui.Control<Button>(d, "buttonGuardar");
                    guardar.PerformClick();
                    Ui.Control<TextBox>(d, "textBoxNumeroExoneracion").Text = "AL-00012345-24";
                    Ui.Control<NumericUpDown>(d, "numericUpDownPorcentajeExonerado").Value = 5;
                    guardar.PerformClick();
                });
                // Windows raises CellContentClick once the click on the check box has been handled.
                Flujo.Editar(grid, 0, "Exoneracion", c => ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = true);
                Ui.Disparar(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns["Exoneracion"].Index, 0));
                Assert.True(dialogos.Hay("Debe incluir el número de exoneración"));
                // With 5% exonerated, 36000 × 5% = 1800 is removed from the 4680 of VAT, leaving
                // 2880, and the total drops from 40680 to 38880.
                Assert.Equal("2880.00000", grid.Rows[0].Cells["IVANeto"].Value.ToString());
                Assert.Equal("2,880.00", Ui.Control<TextBox>(ventas, "textBoxIVAN").Text);
                Assert.Equal("38,880.00", Ui.Control<TextBox>(ventas, "textBoxTotal").Text);

                Assert.Equal("Estado: Aceptado", Flujo.Procesar(ventas));
                // Only ticking the box opens the dialog; Procesar does not ask again.
                Assert.Equal(new[] { "36000.00000" }, montos);
                XmlDocument firmado = Firmado(ventas);
                XmlElement exoneracion = (XmlElement)firmado.GetElementsByTagName("Exoneracion").Cast<XmlNode>().Single();
                Assert.Equal("5", exoneracion["TarifaExonerada"].InnerText);
                Assert.Equal("1800.00000", exoneracion["MontoExoneracion"].InnerText);
                Assert.Equal("38880.00000", firmado.GetElementsByTagName("TotalComprobante")[0].InnerText);
            });
        }

        [Fact]
        public void UnaCantidadConDecimalesLlegaALaLineaYALosTotales()
        {
            Ui.Prueba(dialogos =>
            {
                // A quantity of 2.5 at 1000 must keep its fraction all the way to the XML, as
                // Cantidad 2.5 and 2500 of taxed goods.
                Panel ventas = Flujo.PrepararVenta(Flujo.Empresa, c => Flujo.Pantalla(c, "buttonVentas", "panelVentas"), "1000", 2.5m);
                Assert.Equal("Estado: Aceptado", Flujo.Procesar(ventas));
                XmlDocument firmado = Firmado(ventas);
                Assert.Equal("2.5", firmado.GetElementsByTagName("Cantidad")[0].InnerText);
                Assert.Equal("2500.00000", firmado.GetElementsByTagName("TotalMercanciasGravadas")[0].InnerText);
            });
        }

        [Fact]
        public void UnReceptorSinActividadesEnLaConsultaRecibeLaActividadPorDefecto()
        {
            Ui.Prueba(dialogos =>
            {
                Panel ventas = Flujo.PrepararVenta(Flujo.Empresa, c => Flujo.Pantalla(c, "buttonVentas", "panelVentas"),
                    cliente: "300200300", nombreCliente: "ASOCIACION DEPORTIVA DEL BARRIO");
                // This customer has no activities in the lookup, so the receiver combo must fall
                // back to this default activity, and the sale must still be accepted without an
                // error message.
                Assert.Equal("9609.0-Otras actividades de servicios personales n.c.p", Ui.Control<ComboBox>(ventas, "comboBoxActividadReceptor").Text);
                Assert.False(dialogos.Hay("error inesperado"));
                Assert.Equal("Estado: Aceptado", Flujo.Procesar(ventas));
            });
        }
    }
}
