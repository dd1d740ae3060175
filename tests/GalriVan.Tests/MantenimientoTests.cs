using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Facturador;
using Xunit;

namespace GalriVan.Tests
{
    public class MantenimientoTests
    {
        /// <summary>
        /// Finds the single row whose cell in the given column holds the value and makes that cell
        /// current. It then raises OnCellContentClick with that column and row index, as a click in
        /// the cell would, so the screen loads the row into its fields.
        /// </summary>
        private static void Elegir(DataGridView grid, string columna, string valor)
        {
            DataGridViewRow fila = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[columna].Value == valor);
            grid.CurrentCell = fila.Cells[columna];
            Ui.Disparar(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns[columna].Index, fila.Index));
        }

        /// <summary>
        /// The column is checked first because DataTable.Select throws on an unknown column. The
        /// value is placed inside single quotes in the filter, so it must not contain one.
        /// </summary>
        private static bool Existe(DataTable tabla, string columna, string valor) =>
            tabla.Columns.Contains(columna) && tabla.Select(columna + " = '" + valor + "'").Length > 0;

        [Fact]
        public void UnProductoSeModificaYSeElimina()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                _InterfaceCentral central = Flujo.Ingresar(Flujo.Empresa);
                Flujo.AgregarProducto(central, "M-01", "Monitor", "80000");
                Panel productos = Ui.Control<Panel>(central, "panelProductos");
                DataGridView grid = Ui.Control<DataGridView>(productos, "dGVProductos");
                Elegir(grid, "Codigo", "M-01");
                TextBox precio = Ui.Control<TextBox>(productos, "textPrecioUnitario");
                precio.Text = "90000";
                Ui.Disparar(precio, "OnLeave");
                Ui.Control<Button>(productos, "buttonModificarProducto").PerformClick();
                // The modified price 90000 plus 13% VAT gives 101700.
                Assert.Equal(101700m, System.Convert.ToDecimal(Datos.dataTableProductos.Select("Codigo = 'M-01'").Single()["PrecioIVAI"]));

                // The row is selected again so the delete acts on M-01.
                Elegir(grid, "Codigo", "M-01");
                Ui.Control<Button>(productos, "buttonBorrarProducto").PerformClick();
                Assert.False(Existe(Datos.dataTableProductos, "Codigo", "M-01"));
            });
        }

        [Fact]
        public void UnClienteSeModificaYSeElimina()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                _InterfaceCentral central = Flujo.Ingresar(Flujo.Empresa);
                // The company's own identification is used as the client here.
                Flujo.AgregarCliente(central, Flujo.Empresa);
                Panel clientes = Ui.Control<Panel>(central, "panelClientes");
                DataGridView grid = Ui.Control<DataGridView>(clientes, "dGVClientes");
                Elegir(grid, "Identificacion", Flujo.Empresa);
                Ui.Control<TextBox>(clientes, "textEmail").Text = "compras@correo.example";
                Ui.Control<Button>(clientes, "buttonModificarCliente").PerformClick();
                Assert.Equal("compras@correo.example", Datos.dataTableClientes.Select("Identificacion = '" + Flujo.Empresa + "'").Single()["Email"]);

                // A client that the server does not hold is reported as neither changed nor deleted.
                Ui.Control<TextBox>(clientes, "textIdentificacion").Text = "100000001";
                // Only the identification box is changed, to a number the server has no client
                // for.
                Ui.Control<Button>(clientes, "buttonModificarCliente").PerformClick();
                Assert.True(dialogos.Hay("No se pudo modificar el cliente"));
                Ui.Control<Button>(clientes, "buttonBorrarCliente").PerformClick();
                Assert.True(dialogos.Hay("No se pudo eliminar el cliente"));
                // Besides the failure message, the failed delete must not also report success.
                Assert.DoesNotContain(dialogos.Mensajes, m => m.Contains("Cliente eliminado correctamente"));

                Elegir(grid, "Identificacion", Flujo.Empresa);
                Ui.Control<Button>(clientes, "buttonBorrarCliente").PerformClick();
                Assert.False(Existe(Datos.dataTableClientes, "Identificacion", Flujo.Empresa));
            });
        }

        [Fact]
        public void UnaClaveOlvidadaSeReemplazaPorUnaTemporalQueDaAcceso()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                // This login window stays open, so the second recovery attempt clicks the same
                // label.
                var login = new VentanaValidacion();
                login.Show();
                Ui.Control<TextBox>(login, "textBoxIdentificacion").Text = Flujo.Empresa;
                Ui.Disparar(Ui.Control<Label>(login, "labelRecuperarContraseña"), "OnClick");
                Assert.True(dialogos.Hay("Se ha enviado una contraseña temporal"));

                // Each recovery mail lands in a folder whose name ends in "_recuperacion_" plus
                // the identification. When several match, the last one in name order is read.
                string correo = Directory.GetDirectories(Path.Combine(Entorno.CarpetaServidor, "salida"), "*_recuperacion_" + Flujo.Empresa)
                    .OrderBy(d => d).Last();
                // The temporary password is taken as the text after the last colon in correo.txt,
                // with surrounding whitespace trimmed.
                string temporal = File.ReadAllText(Path.Combine(correo, "correo.txt")).Split(':').Last().Trim();
                // Ingresar returns null when no central window opens, so NotNull means the
                // temporary password logged in.
                Assert.NotNull(Flujo.Ingresar(Flujo.Empresa, temporal));

                // The port now points where nothing listens, so the second attempt must report a
                // connection failure; the next Limpiar restores it.
                Entorno.SinServidor();
                Ui.Disparar(Ui.Control<Label>(login, "labelRecuperarContraseña"), "OnClick");
                Assert.True(dialogos.Hay("No se pudo conectar al servidor"));
            });
        }
    }
}
