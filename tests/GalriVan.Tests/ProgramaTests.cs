/*
 * Drives the application through its entry flows inside Ui.Prueba and checks where each one lands.
 * A clean environment opens the visible central window on the configuration panel with a welcome
 * message. An emptied config.sys is read as a fresh configuration: the default branch 001 is shown
 * and no error is reported.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Facturador;
using Xunit;

namespace GalriVan.Tests
{
    public class ProgramaTests
    {
        [Fact]
        public void NuevoUsuarioAbreLaVentanaPrincipalEnLaConfiguracion()
        {
            Ui.Prueba(dialogos =>
            {
                Entorno.Limpiar();
                _InterfaceCentral central = Flujo.NuevoUsuario();
                Assert.True(central.Visible);
                Panel principal = Ui.Control<Panel>(central, "panelPrincipal");
                // Single() fails if the main panel holds anything besides the configuration panel,
                // so this also proves that no other screen was added beside it.
                Assert.Equal("panelConfiguracion", principal.Controls.Cast<Control>().Single().Name);
                Assert.True(dialogos.Hay("Bienvenido"));
            });
        }

        [Fact]
        public void UnArchivoDeConfiguracionVacioSeLeeComoUnoNuevo()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                File.WriteAllText(Path.Combine(Entorno.CarpetaApp, "config", "config.sys"), "");
                Datos.configuracion = Datos.leerConfiguracion();
                Assert.NotNull(Flujo.Ingresar(Flujo.Empresa));
                Flujo.Cerrar();

                Panel configuracion = Ui.Control<Panel>(Flujo.NuevoUsuario(), "panelConfiguracion");
                Assert.Equal("001", Ui.Control<TextBox>(configuracion, "textBoxSucursalFE").Text);
                Assert.False(dialogos.Hay("error"));
            });
        }
    }
}
