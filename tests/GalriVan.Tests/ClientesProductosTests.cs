/*
 * Each test registers and signs in the same company, adds one client or product through the
 * central form, then finds the new row in that form's grid by its key column and checks the values
 * it shows. Ui.Prueba gives each test a dialogos object that can be asked about messages shown
 * during the run.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Facturador;
using Xunit;

namespace GalriVan.Tests
{
    public class ClientesProductosTests
    {
        [Fact]
        public void UnClienteAgregadoApareceEnLaTablaDesdeElServidor()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                _InterfaceCentral central = Flujo.Ingresar(Flujo.Empresa);
                Flujo.AgregarCliente(central, "100000001");
                Assert.True(dialogos.Hay("Cliente agregado correctamente"));
                DataGridView grid = Ui.Control<DataGridView>(central, "dGVClientes");
                // Single throws unless exactly one row has this identification, so a missing or
                // duplicated row fails the test too.
                DataGridViewRow fila = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Identificacion"].Value == "100000001");
                Assert.Equal("MARIA PEREZ SOLIS", fila.Cells["RazonSocial"].Value);
                // The cell is compared with the exact text "7490.0", so a number or other
                // formatting there fails.
                Assert.Equal("7490.0", fila.Cells["CodigoActividad"].Value);
            });
        }

        [Fact]
        public void UnProductoAgregadoApareceEnLaTablaDesdeElServidor()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                _InterfaceCentral central = Flujo.Ingresar(Flujo.Empresa);
                Flujo.AgregarProducto(central, "P-77", "Teclado inalámbrico", "15000");
                DataGridView grid = Ui.Control<DataGridView>(central, "dGVProductos");
                DataGridViewRow fila = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Codigo"].Value == "P-77");
                Assert.Equal("Teclado inalámbrico", fila.Cells["Descripcion"].Value);
                // Convert.ToDecimal lets the check pass whatever numeric type the cell holds; the
                // expected 16950 is 1.13 times the 15000 entered.
                Assert.Equal(16950m, System.Convert.ToDecimal(fila.Cells["PrecioIVAI"].Value));
            });
        }
    }
}
