/*
 * Checks the three colors of the menu buttons: at rest, under the mouse, and in use after a click.
 * Mouse events are raised with Ui.Disparar, since no real pointer moves. The test checks that
 * clicking a second button returns the first one to its resting color.
 */
using System.Drawing;
using System.Windows.Forms;
using Facturador;
using Xunit;

namespace GalriVan.Tests
{
    public class MenuTests
    {
        [Fact]
        public void LosBotonesDelMenuMuestranSuAspectoNormalResaltadoYEnUso()
        {
            Ui.Prueba(dialogos =>
            {
                Flujo.Registrar(Flujo.Empresa);
                _InterfaceCentral central = Flujo.Ingresar(Flujo.Empresa);
                Button clientes = Ui.Control<Button>(central, "buttonClientes");
                Button productos = Ui.Control<Button>(central, "buttonProductos");
                // Colors are compared through ToArgb, because Color equality also compares how a
                // color was created, not only its channels.
                Color normal = Color.FromArgb(255, 220, 220, 220), resaltado = Color.FromArgb(255, 200, 200, 200), enUso = Color.FromArgb(255, 240, 240, 240);
                Assert.Equal(normal.ToArgb(), clientes.BackColor.ToArgb());

                // The move is reported at point 5,5, inside the button.
                Ui.Disparar(clientes, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
                Assert.Equal(resaltado.ToArgb(), clientes.BackColor.ToArgb());
                Ui.Disparar(clientes, "OnMouseLeave");
                Assert.Equal(normal.ToArgb(), clientes.BackColor.ToArgb());

                clientes.PerformClick();
                Assert.Equal(enUso.ToArgb(), clientes.BackColor.ToArgb());
                productos.PerformClick();
                Assert.Equal(enUso.ToArgb(), productos.BackColor.ToArgb());
                // Only the button in use keeps the in-use color.
                Assert.Equal(normal.ToArgb(), clientes.BackColor.ToArgb());
            });
        }
    }
}
