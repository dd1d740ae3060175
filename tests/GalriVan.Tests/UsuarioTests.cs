/*
 * Covers registering and signing in. A registered company enters with its password and gets sales
 * enabled. A wrong password yields no window, and an unknown identification lands on the
 * configuration panel with sales disabled. Saving settings while the server is unreachable still
 * keeps the new values in memory. The first test also checks that secrets are stored encoded in
 * config.sys yet read back in plain form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Facturador;
using Newtonsoft.Json.Linq;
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

                // The sending password and the key's PIN are not kept in plain text in the file.
                JObject guardada = JObject.Parse(File.ReadAllText(Path.Combine(Entorno.CarpetaApp, "config", "config.sys")));
                Assert.DoesNotContain("envio123", (string)guardada["LlaveCriptografica"]["ContrasenaEnvio"]);
                Assert.DoesNotContain("1234", (string)guardada["LlaveCriptografica"]["Pin"]);
                // Reading the same values through Datos.configuracion shows that the stored text
                // is turned back into the original password and PIN on load.
                Assert.Equal("envio123", Datos.configuracion.LlaveCriptografica.ContrasenaEnvio);
                Assert.Equal("1234", Datos.configuracion.LlaveCriptografica.Pin);
            });
        }

        [Fact]
        public void UnaConfiguracionGuardadaSinServidorSeUsaIgual()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                Panel configuracion = Flujo.Pantalla(Flujo.Ingresar(Flujo.Empresa), "buttonConfiguracion", "panelConfiguracion");
                Ui.Control<TextBox>(configuracion, "textBoxPassword").Text = Flujo.Clave;
                Ui.Control<TextBox>(configuracion, "textEmail").Text = "nuevo@correo.example";
                // The server is cut only after the fields are filled and just before saving, so
                // the connection message comes from the save itself. The new email must still
                // reach the in-memory configuration.
                Entorno.SinServidor();
                Ui.Control<Button>(configuracion, "buttonGuardar").PerformClick();
                Assert.True(dialogos.Hay("No se pudo establecer conexión con el servidor"));
                Assert.Equal("nuevo@correo.example", Datos.configuracion.Usuario.Email);
            });
        }

        [Fact]
        public void UnaClaveEquivocadaNoDaAcceso()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                // Ingresar returns null when access is refused. For an unknown user it still
                // returns a window, as the next test shows.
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
