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
                Assert.Equal("panelConfiguracion", principal.Controls.Cast<Control>().Single().Name);
                Assert.True(dialogos.Hay("Bienvenido"));
            });
        }
    }
}
