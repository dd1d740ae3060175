/*
 * Helpers that drive the program's own windows the way a user would, finding every control by name
 * through Ui.Control, which throws unless exactly one control matches. Registrar wipes all state
 * through Entorno.Limpiar and saves a configuration. Ingresar logs in and returns the central
 * window. AgregarCliente and AgregarProducto fill their screens. PrepararVenta chains these
 * helpers and fills one invoice line. Every helper assumes it runs on the forms' thread inside
 * Ui.Prueba. Grid cells are changed through Editar, which raises the grid's dirty-state event by
 * reflection after each edit.
 */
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
        /// <summary>
        /// Password that Registrar saves and that Ingresar uses by default.
        /// </summary>
        public const string Clave = "Clave#2026";
        /// <summary>
        /// Identification that tests register and log in as; MantenimientoTests also adds it as a
        /// client.
        /// </summary>
        public const string Empresa = "310100000";

        /// <summary>
        /// Returns the most recently opened _InterfaceCentral. Last throws when none is open, so
        /// call it only after a login or NuevoUsuario.
        /// </summary>
        public static _InterfaceCentral Central() => Application.OpenForms.OfType<_InterfaceCentral>().Last();

        /// <summary>"Nuevo usuario" on the login window.</summary>
        public static _InterfaceCentral NuevoUsuario()
        {
            var login = new VentanaValidacion();
            // The window is shown before its button is clicked, as on screen.
            login.Show();
            Ui.Control<Button>(login, "buttonCrearUsuario").PerformClick();
            // The create-user button leaves a central window open, and Central picks it up.
            return Central();
        }

        /// <summary>
        /// Registers a taxpayer of the stand-in's lookup with the test signing key, starting from
        /// a machine where the program never ran.
        /// </summary>
        public static void Registrar(string identificacion)
        {
            // Limpiar restarts the server empty, deletes the app folder and disposes every form,
            // so anything earlier tests created is gone.
            Entorno.Limpiar();
            Panel p = Ui.Control<Panel>(NuevoUsuario(), "panelConfiguracion");
            TextBox id = Ui.Control<TextBox>(p, "textIdentificacion");
            id.Text = identificacion;
            // Leaving the identification box starts the lookup, and the next step waits for it to
            // fill textNombre.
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
            // The test key is copied into the app folder's llaveCriptografica subfolder before
            // saving, overwriting any earlier copy; "1234" goes into textBoxPin.
            string carpetaLlave = Path.Combine(Entorno.CarpetaApp, "llaveCriptografica");
            Directory.CreateDirectory(carpetaLlave);
            File.Copy(Entorno.LlavePrueba, Path.Combine(carpetaLlave, "llave-prueba.p12"), true);
            Ui.Control<TextBox>(p, "textBoxPin").Text = "1234";
            Ui.Control<Button>(p, "buttonGuardar").PerformClick();
            // Saving must produce config/config.sys, and the check stops the test right here if it
            // does not.
            Assert.True(File.Exists(Path.Combine(Entorno.CarpetaApp, "config", "config.sys")));
            // All windows are disposed, so callers must log in again with Ingresar.
            Cerrar();
        }

        public static _InterfaceCentral Ingresar(string identificacion, string clave = Clave)
        {
            var login = new VentanaValidacion();
            login.Show();
            Ui.Control<TextBox>(login, "textBoxIdentificacion").Text = identificacion;
            Ui.Control<TextBox>(login, "textBoxContraseña").Text = clave;
            Ui.Control<Button>(login, "buttonIngresar").PerformClick();
            // LastOrDefault gives null when no central window opened, which lets a test assert
            // that a login failed or succeeded.
            return Application.OpenForms.OfType<_InterfaceCentral>().LastOrDefault();
        }

        /// <summary>Hosts a menu screen in the main window and returns its panel.</summary>
        public static Panel Pantalla(_InterfaceCentral central, string boton, string panel)
        {
            // The click hosts the screen, and Ui.Control then requires exactly one panel with that
            // name.
            Ui.Control<Button>(central, boton).PerformClick();
            return Ui.Control<Panel>(central, panel);
        }

        /// <summary>Adds a client through the Clientes screen; the lookup fills its name and activity.</summary>
        public static void AgregarCliente(_InterfaceCentral central, string identificacion)
        {
            Panel p = Pantalla(central, "buttonClientes", "panelClientes");
            // The screen is opened before this check, so callers can find panelClientes even when
            // the client already exists and nothing is added.
            if (Datos.dataTableClientes.Rows.Cast<System.Data.DataRow>().Any(r => (string)r["Identificacion"] == identificacion)) return;
            TextBox id = Ui.Control<TextBox>(p, "textIdentificacion");
            id.Text = identificacion;
            Ui.Disparar(id, "OnLeave");
            // The lookup is done once it fills the activity code.
            Ui.Esperar(() => Ui.Control<ComboBox>(p, "comboBoxActividadCodigo").Text != "");
            Ui.Control<ComboBox>(p, "comboBoxProvincia").SelectedIndex = 0;
            Ui.Control<TextBox>(p, "textOtrasSenas").Text = "Del parque 100 metros al norte";
            Ui.Control<TextBox>(p, "textTelefono").Text = "24445555";
            Ui.Control<TextBox>(p, "textCelular").Text = "87776666";
            Ui.Control<TextBox>(p, "textEmail").Text = "cliente" + identificacion + "@correo.example";
            Ui.Control<Button>(p, "buttonAgregarCliente").PerformClick();
        }

        /// <summary>Adds a product at 13% VAT through the Productos screen.</summary>
        public static void AgregarProducto(_InterfaceCentral central, string codigo, string descripcion, string precio)
        {
            Panel p = Pantalla(central, "buttonProductos", "panelProductos");
            // As with clients, an existing code skips the add but leaves panelProductos open.
            if (Datos.dataTableProductos.Rows.Cast<System.Data.DataRow>().Any(r => (string)r["Codigo"] == codigo)) return;
            Ui.Control<TextBox>(p, "textCodigoCabys").Text = "4321000000100";
            Ui.Control<TextBox>(p, "textBoxDescripcionCabys").Text = "Computadoras portátiles";
            Ui.Control<TextBox>(p, "textBoxCodigo").Text = codigo;
            Ui.Control<TextBox>(p, "textDescripcion").Text = descripcion;
            TextBox textPrecio = Ui.Control<TextBox>(p, "textPrecioUnitario");
            textPrecio.Text = precio;
            // Leaving the price box lets the screen process the price before Agregar. In
            // MantenimientoTests, 90000 ends up with a PrecioIVAI of 101700, which is the price
            // plus 13%.
            Ui.Disparar(textPrecio, "OnLeave");
            Ui.Control<Button>(p, "buttonAgregarProducto").PerformClick();
        }

        /// <summary>
        /// Default receiver identification for PrepararVenta.
        /// </summary>
        public const string Cliente = "204440555";
        /// <summary>
        /// Product description, which is also the item chosen in the invoice line's Descripcion
        /// cell.
        /// </summary>
        public const string Producto = "Portátil de oficina";

        /// <summary>
        /// Logs in as the registered company with a client and a product, and fills an invoice to
        /// that client on the given sales panel: one line of the product, quantity typed in the
        /// grid's number column.
        /// </summary>
        public static Panel PrepararVenta(string identificacion, System.Func<_InterfaceCentral, Panel> abrirVentas,
            string precio = "250000", decimal cantidad = 2, string cliente = Cliente, string nombreCliente = "JUAN MORA CASTRO")
        {
            // The order matters: Registrar resets everything, and the client and product must
            // exist before the sales panel lists them.
            Registrar(identificacion);
            _InterfaceCentral central = Ingresar(identificacion);
            AgregarCliente(central, cliente);
            AgregarProducto(central, "PC-01", Producto, precio);
            Panel p = abrirVentas(central);
            ComboBox receptor = Ui.Control<ComboBox>(p, "comboBoxNombreReceptor");
            // The receiver is chosen by display name, and the panel then loads that receiver's
            // activities, which the next step waits for.
            receptor.SelectedItem = nombreCliente;
            Ui.Esperar(() => Ui.Control<ComboBox>(p, "comboBoxActividadReceptor").Items.Count > 0);
            DataGridView grid = Ui.Control<DataGridView>(p, "dGVFilasFactura");
            grid.Rows.Add();
            // The VAT rate cell is assigned directly, without Editar, using
            // Datos.codigoTarifaIVA's entry for key "08".
            grid.Rows[0].Cells["TarifaIVA"].Value = Datos.codigoTarifaIVA["08"];
            // The product is chosen before the quantity is set. With the defaults, that is 2 ×
            // 250000 = 500000, which becomes 565000 with 13% VAT.
            Editar(grid, 0, "Descripcion", c => ((ComboBox)c).SelectedItem = Producto);
            Editar(grid, 0, "Cantidad", c => ((NumericUpDown)c).Value = cantidad);
            return p;
        }

        /// <summary>
        /// Private dirty flag of DataGridView, set and cleared by Modificada.
        /// </summary>
        private static readonly System.Reflection.FieldInfo celdaModificada = typeof(DataGridView)
            .GetField("isCurrentCellDirty", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

        /// <summary>
        /// Edits one cell the way the user does: enter it, change it, leave it. The grid of Windows
        /// then marks the cell dirty and raises CurrentCellDirtyStateChanged; Mono's grid never
        /// does, so that step is raised here.
        /// </summary>
        public static void Editar(DataGridView grid, int fila, string columna, System.Action<Control> cambio)
        {
            // EditingControl is the editor the column hosts during the edit, so the change lambda
            // must cast it to that column's type: a ComboBox for Descripcion and a NumericUpDown
            // for Cantidad.
            grid.CurrentCell = grid.Rows[fila].Cells[columna];
            grid.BeginEdit(true);
            cambio(grid.EditingControl);
            grid.EndEdit();
            Modificada(grid);
        }

        /// <summary>
        /// Marks the current cell dirty, raises OnCurrentCellDirtyStateChanged so the program's
        /// handlers run, and then clears the flag so the grid does not hold a pending edit.
        /// </summary>
        private static void Modificada(DataGridView grid)
        {
            celdaModificada.SetValue(grid, true);
            typeof(DataGridView).GetMethod("OnCurrentCellDirtyStateChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { System.EventArgs.Empty });
            celdaModificada.SetValue(grid, false);
        }

        public static string Procesar(Panel ventas)
        {
            // The label is read as soon as the click returns, so the result is whatever the click
            // handler left in labelProceso.
            Ui.Control<Button>(ventas, "buttonProcesar").PerformClick();
            return Ui.Control<Label>(ventas, "labelProceso").Text;
        }

        public static void Cerrar()
        {
            // The open forms are copied to a list first, because disposing a form removes it from
            // Application.OpenForms while the loop would still be enumerating it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }
    }
}
