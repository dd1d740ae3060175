/*
 * Each test drives one screen rule through the real controls and asserts the visible outcome. A
 * credit note needs a reference key, and the customer's activity description and code combos stay
 * paired. A new configuration lists each province once, the saved identification type reads back
 * unchanged, and loading a logo leaves the key field alone. Messages shown by the screens are
 * checked through dialogos.Hay.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Facturador;
using Xunit;

namespace GalriVan.Tests
{
    /// <summary>Rules of the screens that once gave wrong results.</summary>
    public class ReglasTests
    {
        [Fact]
        public void UnaNotaDeCreditoSinClaveDeReferenciaSeRechaza()
        {
            Ui.Prueba(dialogos =>
            {
                Panel ventas = Flujo.PrepararVenta(Flujo.Empresa, c => Flujo.Pantalla(c, "buttonVentas", "panelVentas"));
                Ui.Control<ComboBox>(ventas, "comboBoxTipoComprobante").Text = "Nota de crédito electrónica";
                Ui.Control<TextBox>(ventas, "textBoxReferencia").Text = "";
                Flujo.Procesar(ventas);
                Assert.True(dialogos.Hay("Debe escribir la clave electrónica del comprobante de referencia"));
            });
        }

        [Fact]
        public void ElegirLaDescripcionDeLaActividadDelClienteEligeSuCodigo()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                Panel clientes = Flujo.Pantalla(Flujo.Ingresar(Flujo.Empresa), "buttonClientes", "panelClientes");
                TextBox id = Ui.Control<TextBox>(clientes, "textIdentificacion");
                id.Text = Flujo.Empresa;
                Ui.Disparar(id, "OnLeave");
                ComboBox codigo = Ui.Control<ComboBox>(clientes, "comboBoxActividadCodigo");
                // The code combo is only filled some time after the identification field is left,
                // so the test waits for its two entries. Choosing description index 1 must then
                // move the code combo to the matching entry, 6201.0.
                Ui.Esperar(() => codigo.Items.Count == 2);
                Ui.Control<ComboBox>(clientes, "comboBoxActividadDescripcion").SelectedIndex = 1;
                Assert.Equal("6201.0", codigo.Text);
            });
        }

        [Fact]
        public void UnaConfiguracionNuevaListaCadaProvinciaUnaVez()
        {
            Ui.Prueba(dialogos =>
            {
                Entorno.Limpiar();
                ComboBox provincias = Ui.Control<ComboBox>(Flujo.NuevoUsuario(), "comboBoxProvincia");
                // Assert.Equal on the sequence checks both order and count, so a province listed
                // twice fails here.
                Assert.Equal(new[] { "San José", "Alajuela", "Cartago" }, provincias.Items.Cast<string>());
            });
        }

        [Fact]
        public void ElTipoDeIdentificacionGuardadoSeLeeComoSeEscribio()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                _InterfaceCentral central = Flujo.Ingresar(Flujo.Empresa);
                Panel configuracion = Flujo.Pantalla(central, "buttonConfiguracion", "panelConfiguracion");
                Ui.Control<TextBox>(configuracion, "textBoxPassword").Text = Flujo.Clave;
                Ui.Control<Button>(configuracion, "buttonGuardar").PerformClick();
                // The screen is opened again so the combo shows what was saved rather than what
                // was left on screen.
                configuracion = Flujo.Pantalla(central, "buttonConfiguracion", "panelConfiguracion");
                Assert.Equal("Cédula jurídica", Ui.Control<ComboBox>(configuracion, "comboBoxTipoIdentificacion").Text);
            });
        }

        [Fact]
        public void CargarUnLogoNoCambiaLaLlaveCriptografica()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                Panel configuracion = Flujo.Pantalla(Flujo.Ingresar(Flujo.Empresa), "buttonConfiguracion", "panelConfiguracion");
                dialogos.Archivo = Path.Combine(Entorno.Home, "logo.png");
                // The file picked as the logo is a copy of the key file renamed logo.png. The key
                // field must still read llave-prueba.p12 afterwards, so the logo load must not
                // change the key setting.
                File.Copy(Path.Combine(Entorno.CarpetaApp, "llaveCriptografica", "llave-prueba.p12"), dialogos.Archivo, true);
                Ui.Disparar(Ui.Control<Label>(configuracion, "labelCarpetaLogos"), "OnClick");
                Assert.True(File.Exists(Path.Combine(Entorno.CarpetaApp, "logos", "logo.png")));
                Assert.Equal("llave-prueba.p12", Ui.Control<TextBox>(configuracion, "textBoxLlave").Text);
            });
        }
    }
}
