using System.IO;
using System.Linq;
using System.Windows.Forms;
using Facturador;
using Xunit;

namespace GalriVan.Tests
{
    public class UsuarioTests
    {
        [Fact]
        public void UnUsuarioRegistradoIngresaConSuClave()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                _InterfaceCentral central = Flujo.Ingresar(Flujo.Empresa);
                Assert.NotNull(central);
                Assert.Equal("COMERCIAL DE PRUEBA SOCIEDAD ANONIMA", Datos.configuracion.Usuario.Nombre);
                Assert.Contains("clienteNuevo", Datos.configuracion.Usuario.MotivoDesactivacion);
                Assert.True(Ui.Control<Button>(central, "buttonVentas").Enabled);
            });
        }

        [Fact]
        public void UnaClaveEquivocadaNoDaAcceso()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                Assert.Null(Flujo.Ingresar(Flujo.Empresa, "Otra#2026"));
                Assert.True(dialogos.Hay("La contraseña ingresada no es válida"));
            });
        }

        [Fact]
        public void UnUsuarioDesconocidoPuedeIrARegistrarse()
        {
            Ui.Prueba(dialogos =>
            {
                Entorno.Limpiar();
                _InterfaceCentral central = Flujo.Ingresar("999999999");
                Assert.True(dialogos.Hay("no se encuentra registrado"));
                Assert.Equal("panelConfiguracion", Ui.Control<Panel>(central, "panelPrincipal").Controls.Cast<Control>().Single().Name);
                Assert.False(Ui.Control<Button>(central, "buttonVentas").Enabled);
            });
        }
    }
}
