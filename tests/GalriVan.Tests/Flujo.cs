using System.IO;
using System.Linq;
using System.Windows.Forms;
using Facturador;
using Xunit;

namespace GalriVan.Tests
{
    /// <summary>
    /// The steps a user takes, through the program's own windows.
    /// </summary>
    public static class Flujo
    {
        public const string Clave = "Clave#2026";
        public const string Empresa = "310100000";

        public static _InterfaceCentral Central() => Application.OpenForms.OfType<_InterfaceCentral>().Last();

        /// <summary>"Nuevo usuario" on the login window.</summary>
        public static _InterfaceCentral NuevoUsuario()
        {
            var login = new VentanaValidacion();
            login.Show();
            Ui.Control<Button>(login, "buttonCrearUsuario").PerformClick();
            return Central();
        }

        /// <summary>
        /// Registers a taxpayer of the stand-in's lookup with the test signing key, starting from
        /// a machine where the program never ran.
        /// </summary>
        public static void Registrar(string identificacion)
        {
            Entorno.Limpiar();
            Panel p = Ui.Control<Panel>(NuevoUsuario(), "panelConfiguracion");
            TextBox id = Ui.Control<TextBox>(p, "textIdentificacion");
            id.Text = identificacion;
            Ui.Disparar(id, "OnLeave");
            Ui.Esperar(() => Ui.Control<TextBox>(p, "textNombre").Text != "");
            Ui.Control<ComboBox>(p, "comboBoxProvincia").SelectedIndex = 0;
            Ui.Control<TextBox>(p, "textOtrasSenas").Text = "Avenida central, edificio azul";
            Ui.Control<TextBox>(p, "textTelefono").Text = "22223333";
            Ui.Control<TextBox>(p, "textCelular").Text = "88887777";
            Ui.Control<TextBox>(p, "textEmail").Text = "empresa@correo.example";
            Ui.Control<TextBox>(p, "textBoxPassword").Text = Clave;
            Ui.Control<TextBox>(p, "textBoxUsuarioEnvio").Text = "cpj-3-101-000000@stag.comprobanteselectronicos.go.cr";
            Ui.Control<TextBox>(p, "textBoxContrasenaEnvio").Text = "envio123";
            string carpetaLlave = Path.Combine(Entorno.CarpetaApp, "llaveCriptografica");
            Directory.CreateDirectory(carpetaLlave);
            File.Copy(Entorno.LlavePrueba, Path.Combine(carpetaLlave, "llave-prueba.p12"), true);
            Ui.Control<TextBox>(p, "textBoxPin").Text = "1234";
            Ui.Control<Button>(p, "buttonGuardar").PerformClick();
            Assert.True(File.Exists(Path.Combine(Entorno.CarpetaApp, "config", "config.sys")));
            Cerrar();
        }

        public static _InterfaceCentral Ingresar(string identificacion, string clave = Clave)
        {
            var login = new VentanaValidacion();
            login.Show();
            Ui.Control<TextBox>(login, "textBoxIdentificacion").Text = identificacion;
            Ui.Control<TextBox>(login, "textBoxContraseña").Text = clave;
            Ui.Control<Button>(login, "buttonIngresar").PerformClick();
            return Application.OpenForms.OfType<_InterfaceCentral>().LastOrDefault();
        }

        public static void Cerrar()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }
    }
}
