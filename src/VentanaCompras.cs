/*
 * The Compras screen issues a "Factura electrónica de compras" through the sales flow: its panel
 * hosts the sales panel of a new VentanaVentas set to that type, with the branch and register
 * stored for FEC, the way VentanaConsultas.CrearNota reuses the sales screen for notes.
 */
using System.Linq;
using System.Windows.Forms;
using Facturador;

namespace GalriVan
{
    public partial class VentanaCompras : Form
    {
        public VentanaCompras()
        {
            InitializeComponent();

            VentanaVentas ventanaVentas = new VentanaVentas();
            Panel panelVentas = ventanaVentas.Controls.Find("panelVentas", true).FirstOrDefault() as Panel;
            panelCompras.Controls.Add(panelVentas);

            ComboBox comboBoxTipoComprobante = panelVentas.Controls.Find("comboBoxTipoComprobante", true).FirstOrDefault() as ComboBox;
            comboBoxTipoComprobante.Text = "Factura electrónica de compras";
            panelVentas.Controls.Find("textBoxSucursal", true).First().Text = Datos.configuracion.UltimosComprobantes.FEC.Sucursal;
            panelVentas.Controls.Find("textBoxCaja", true).First().Text = Datos.configuracion.UltimosComprobantes.FEC.Caja;
        }
    }
}
