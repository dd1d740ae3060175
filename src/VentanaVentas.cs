/*
 * Issues one electronic sale document from this window, end to end. Each grid row is one sale
 * line. Editing quantity, price, rate or exoneration makes CalcularLinea recompute that row and
 * then CalcularTotalesGenerales rebuild the class-level totals shown in the summary boxes.
 * Choosing a customer fills the receiver fields and queries the tax authority's public lookup for
 * the receiver's activities, while the province, canton and district combos cascade and keep
 * receiver codes in ubicacionesReceptor. buttonProcesar_Click validates the form, gets a
 * 20-character consecutive from the company server over TCP, builds and saves the XML from the
 * totals fields and generarLineaXML, signs it with XAdES, sends it back over TCP and colours the
 * panel by the returned state.
 */
using FirmaXadesNet;
using FirmaXadesNet.Crypto;
using FirmaXadesNet.Signature;
using FirmaXadesNet.Signature.Parameters;
using Newtonsoft.Json;
using NumericUpDownColumnaDGV;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Facturador
{
    public partial class VentanaVentas : Form
    {
        /// <summary>
        /// Indexes 3 to 5 receive the emitter's province, canton and district names.
        /// buttonProcesar_Click fills them by finding the zones-table row that matches the
        /// emitter's configured numeric codes.
        /// </summary>
        string[] ubicacionesEmisor = new string[6]; // de momento solo usamos provincia canton y distrito
        /// <summary>
        /// Indexes 0 to 2 hold the receiver's province, canton and district codes. They are written
        /// into the Receptor Ubicacion node with formats D1, D2 and D2, so province 1, canton 3 and
        /// district 5 become "1", "03" and "05". The location combo handlers write them while the
        /// user chooses. The table lookup in buttonProcesar_Click overwrites them only after the
        /// XML has already been saved.
        /// </summary>
        byte[] ubicacionesReceptor = new byte[4]; // de momento solo usamos provincia canton y distrito
        /// <summary>
        /// Maps each province name to its numeric code. The constructor fills it once from the
        /// zones table, and a repeated name keeps the first code seen.
        /// </summary>
        Dictionary<string, int> provinciasUnicas = new Dictionary<string, int>();
        /// <summary>
        /// Tax breakdown table with one row per rate code. Column 0 holds the numeric code, column
        /// 2 the tax amount and column 3 the taxable subtotal accumulated for that code while
        /// ResumenFactura is built. The 11 rows cap how many entries Datos.codigoTarifaIVA can hold
        /// before the fill loop runs past the array.
        /// </summary>
        decimal[,] tablaIVAS = new decimal[11, 4];
        /// <summary>
        /// Goods/services split of the summary. CalcularTotalesGenerales zeroes and refills these
        /// eight fields from the grid, counting CABYS codes that start with 0 to 4 as goods and 5
        /// to 9 as services. buttonProcesar_Click copies them into ResumenFactura, and for invoices
        /// and tickets it does not recompute them first.
        /// </summary>
        decimal totalServGravados = 0.00000M;
        decimal totalMercanciasGravadas = 0.00000M;
        decimal totalServExentos = 0.00000M;
        decimal totalMercanciasExentas = 0.00000M;

        decimal totalServExonerado = 0.00000M;
        decimal totalMercExonerada = 0.00000M;

        decimal totalServNoSujeto = 0.00000M;
        decimal totalMercNoSujeta = 0.00000M;

        /// <summary>
        /// Overall amounts derived from the split totals above. subtotal becomes TotalVenta in the
        /// XML, and totalComprobante feeds both TotalMedioPago and TotalComprobante.
        /// </summary>
        decimal subtotal = 0.00000M;
        decimal totalDescuento = 0.00000M;
        decimal totalVentaNeta = 0.00000M;
        decimal totalImpuesto = 0.00000M;
        decimal totalGravado = 0.00000M;
        decimal totalExento = 0.00000M;
        decimal totalExonerado = 0.00000M;
        decimal totalNoSujeto = 0.00000M;
        /// <summary>
        /// Copied from the shared Datos.totalOtrosCargos when the XML is built and written as
        /// TotalOtrosCargos.
        /// </summary>
        decimal totalOtrosCargos = 0.00000M;
        decimal totalComprobante = 0.00000M;
        /// <summary>
        /// Set in buttonProcesar_Click by matching the selected emitter activity description
        /// against the configured activities. If no description matches, it keeps whatever value
        /// the previous document left.
        /// </summary>
        string codigoActividadEmisor = "";
        string codigoActividadReceptor = "";
        /// <summary>
        /// Consecutive of the last document whose state was recognised. A server reply equal to it
        /// stops processing, so a number is not sent twice. The starting text is six characters
        /// long, so a 20-character reply can never equal it.
        /// </summary>
        string ultimoConsecutivoUsado = "XxXxXx";
        /// <summary>
        /// Receiver data deserialized from the tax authority's public lookup in
        /// comboBoxNombreReceptor_SelectedIndexChanged. It stays null until a lookup succeeds. Its
        /// activities list is read by position to match the items of comboBoxActividadReceptor.
        /// </summary>
        DatosReceptor datosRecept;

        /// <summary>
        /// Builds the grid columns first, then fills every combo from the shared Datos tables.
        /// Setting each SelectedIndex fires the matching SelectedIndexChanged handler, so the
        /// activity code and logo, the currency rate, the type's branch and register, and the
        /// location cascade are already applied when the window opens.
        /// </summary>
        public VentanaVentas()
        {
            InitializeComponent();
            ConfigurarGrid();
            // An emitter identification containing this fixed digit string opens the window in the
            // test environment and shows the environment selector. Any other identification forces
            // production and hides the selector, so such users cannot switch environments.
            if (Datos.configuracion.Usuario.Identificacion.Contains("123456789"))
            {
                radioButtonPruebas.Checked = true;
                radioButtonProduccion.Checked = false;
                groupBox1.Visible = true;
            }
            else
            {
                radioButtonPruebas.Checked = false;
                radioButtonProduccion.Checked = true;
                groupBox1.Visible = false;
            }
            Funciones.RestaurarColorBoton(buttonProcesar);
            ubicacionesReceptor[3] = 1;


            labelConsecutivo.Text = "";
            labelProceso.Text = "";
            panelAceptacion.BackColor = Color.LightSteelBlue;
            labelProceso.BackColor = Color.LightSteelBlue;
            labelConsecutivo.BackColor = Color.LightSteelBlue;

            // Without at least one configured activity the constructor shows an error and returns
            // here. The reason, type, condition, currency and location combos and the customer
            // list are then left unfilled, although the grid columns already exist.
            if (Datos.configuracion?.Usuario?.Actividades != null && Datos.configuracion.Usuario.Actividades.Count > 0)
            {
                foreach (var actividad in Datos.configuracion.Usuario.Actividades)
                {
                    comboBoxActividadEmisor.Items.Add(actividad.Descripcion);
                }
            }
            else
            {
                MessageBox.Show("Hubo un error al leer la configuración del usuario."
                   + "\n\nVerifique que toda la información de usuario se encuentre guardada y que exista al menos una actividad comercial configurada."
                   , "Error de configuración", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //iniciando la seleccion del primer indice del combobox
            comboBoxActividadEmisor.SelectedIndex = 0;

            // Obtener la ruta de la carpeta personal (Mis Documentos)
            string documentosPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Rutas añadidas
            string applicationFolder = Path.Combine(documentosPath, "Facturador GalriVan");
            // Uses the logo name of the first configured activity. applicationFolder is already an
            // absolute path, so the Path.Combine below discards documentosPath and yields
            // Documents, the application folder, logos and the logo name. An empty logo name
            // yields the logos folder itself, and File.Exists reports a folder as missing, so no
            // logo is shown.
            string nombreActividad = Datos.configuracion?.Usuario?.Actividades?.FirstOrDefault()?.Logo ?? string.Empty;
            string logosFolder = Path.Combine("logos", nombreActividad);

            //declaracion de sentencia
            string carpeta = Path.Combine(documentosPath, applicationFolder, logosFolder);

            #region Logo del emisor

            if (!string.IsNullOrWhiteSpace(carpeta) && File.Exists(carpeta))
            {
                // Image.FromFile keeps its file locked while the image lives. The picture is
                // therefore copied into a new Bitmap and the loaded image is disposed right away,
                // which leaves the logo file free to be replaced while the window is open.
                using (Image temp = Image.FromFile(carpeta))
                {
                    pictureBoxLogo.Image = new Bitmap(temp); // copia segura con new Bitmap()
                }
                pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom; // Asegúrate de que la imagen se ajuste al recuadro
            }
            else
            {
                Console.WriteLine("No se encontró el archivo de logo en la carpeta del cliente");
                pictureBoxLogo.Image = null; // Borra la imagen anterior si no se encuentra el archivo
            }

            #endregion
            // These reason texts are turned into a reference code through Datos.referenciaNC_ND
            // when a note is processed; text that matches no value there becomes code 99.
            comboBoxRazonNC.Items.AddRange(new[]
            {
            "Anula Documento de Referencia",
            "Corrige monto",
            "Referencia a otro documento",
            "Sustituye comprobante provisional por contingencia",
            "Devolución de mercancía",
            "Otros"
            });

            if (comboBoxRazonNC.Items.Count > 0)
                comboBoxRazonNC.SelectedIndex = 0; // Selecciona el primer elemento solo si existe
            // Enlazar datos y configurar control
            if (Datos.mediosPago != null && Datos.mediosPago.Count > 0)
            {
                // A BindingSource over the payment-method dictionary makes SelectedValue return
                // the dictionary key, which is written as TipoMedioPago in the XML, while the
                // dictionary value is what the user sees. The block is skipped when the dictionary
                // is null or empty.
                comboBoxMedioPago.DataSource = new BindingSource(Datos.mediosPago, null);
                comboBoxMedioPago.DisplayMember = "Value";
                comboBoxMedioPago.ValueMember = "Key";
                comboBoxMedioPago.SelectedIndex = 0;
            }


            // These display texts are looked up as keys of Datos.tiposComprobante in
            // buttonProcesar_Click to get the XML root tag, type code and namespace. Text that is
            // not a key falls back to placeholder values.
            comboBoxTipoComprobante.Items.AddRange(new[] { "Factura electrónica", "Tiquete electrónico", "Factura electrónica de exportación" });
            if (comboBoxTipoComprobante.Items.Count > 0)
                comboBoxTipoComprobante.SelectedIndex = 0; // Selecciona el primer elemento solo si existe

            // Each text is turned into a sale-condition code through Datos.condicionesVenta during
            // processing; text matching no value becomes code 01.
            comboBoxCondicionVenta.Items.AddRange(new[] { "Contado", "Crédito", "Consignación", "Apartado" });
            if (comboBoxCondicionVenta.Items.Count > 0)
                comboBoxCondicionVenta.SelectedIndex = 0; // Selecciona el primer elemento solo si existe

            // Item order matters: the customer lookup selects index 5, the last item, when the
            // receiver is not found or has no activities.
            comboBoxTipoIdentificacionReceptor.Items.AddRange(new[] { "Cédula Física", "Cédula Jurídica", "DIMEX", "NITE", "Extranjero No Domiciliado", "No Contribuyente" });
            if (comboBoxTipoIdentificacionReceptor.Items.Count > 0)
                comboBoxTipoIdentificacionReceptor.SelectedIndex = 0; // Selecciona el primer elemento solo si existe

            // Selecting index 0 fires comboBoxMoneda_SelectedIndexChanged. For the CRC key the
            // rate box stays disabled at 1.00; for any other currency the handler fetches a rate
            // before the window shows.
            comboBoxMoneda.Items.Clear();
            comboBoxMoneda.DataSource = new BindingSource(Datos.Monedas, null);
            comboBoxMoneda.DisplayMember = "Value"; // muestra el nombre de la moneda
            comboBoxMoneda.ValueMember = "Key";     // guarda "CRC"
            if (comboBoxMoneda.Items.Count > 0)
                comboBoxMoneda.SelectedIndex = 0; // Selecciona el primer elemento solo si existe

            // Branch and register start from the last values stored for electronic invoices. The
            // null-conditional chain turns a missing record into empty text.
            // comboBoxTipoComprobante_SelectedIndexChanged replaces both when another type is
            // chosen.
            textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes?.FE?.Sucursal ?? string.Empty;
            textBoxCaja.Text = Datos.configuracion.UltimosComprobantes?.FE?.Caja ?? string.Empty;

            textBoxTipoCambio.Text = "1.00";
            textBoxTipoCambio.Enabled = false;


            // The zones table supplies the province names here and the cantons and districts in
            // the location handlers. A null or empty table leaves all three combos empty.
            var tablaZonas = Datos.dataTableZonas;
            if (tablaZonas?.Rows.Count > 0)
            {
                provinciasUnicas.Clear();
                comboBoxProvincia.Items.Clear();

                foreach (DataRow fila in tablaZonas.Rows)
                {
                    // Rows lacking either column or with a non-numeric province code are skipped.
                    // A province name seen again keeps its first code, so the dictionary holds one
                    // entry per name.
                    if (tablaZonas.Columns.Contains("CodigoProvincia") && tablaZonas.Columns.Contains("Provincia"))
                    {
                        if (int.TryParse(fila["CodigoProvincia"]?.ToString(), out int codigo))
                        {
                            string nombreProv = fila["Provincia"]?.ToString();
                            if (!string.IsNullOrWhiteSpace(nombreProv) && !provinciasUnicas.ContainsKey(nombreProv))
                            {
                                provinciasUnicas.Add(nombreProv, codigo);
                            }
                        }
                    }
                }

                // Llenar los combos de provincia
                comboBoxProvincia.Items.AddRange(provinciasUnicas.Keys.ToArray());
                if (comboBoxProvincia.Items.Count > 0)
                    comboBoxProvincia.SelectedIndex = 0;
            }


            // Llenar los clientes

            for (int fila = 0; fila < Datos.dataTableClientes.Rows.Count; fila++)
            {
                // Customer names are added in table order. The selection handler later finds the
                // customer by this exact text, so with two identical names the first table row
                // always wins.
                comboBoxNombreReceptor.Items.Add(Datos.dataTableClientes.Rows[fila]["RazonSocial"].ToString());
            }

            Funciones.formatoDGV(dGVFilasFactura);

        }

        #region Métodos de utilidad

        /// <summary>
        /// Parses a cell value with the invariant culture after turning every comma into a dot, and
        /// returns def when parsing fails. "1,5" gives 1.5 and null is read as "0". "1,234.50"
        /// becomes "1.234.50", which fails and returns def.
        /// </summary>
        private decimal SafeDecimal(object value, decimal def = 0m)
        {
            var s = value?.ToString() ?? "0";
            return decimal.TryParse(s.Replace(",", "."), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : def;
        }

        /// <summary>
        /// Finds the rate code by scanning Datos.codigoTarifaIVA for the first entry whose
        /// description appears inside descripcionTarifaIVA, ignoring case, then maps that code to a
        /// percentage. Code 08 gives 13, 07 gives 8, 04 and 06 give 4, 03 gives 2, 02 gives 1, 09
        /// gives 0.5, and any other matched code gives 0. With no match the code stays empty and
        /// the rate 0. Callers' starting values are always overwritten, because both outputs are
        /// assigned first.
        /// </summary>
        public void ObtenerTarifa(string descripcionTarifaIVA, out string codigoTarifaIVA, out decimal tarifa)
        {
            codigoTarifaIVA = string.Empty;
            tarifa = 0.00M;

            foreach (var kvp in Datos.codigoTarifaIVA)
            {
                // The test is Contains and the loop stops at the first hit, so dictionary order
                // decides the result when one description is a substring of another. The grid's
                // TarifaIVA combo is filled from these same values, so a rate chosen there always
                // contains its own entry's text.
                if (descripcionTarifaIVA.ToLower().Contains(kvp.Value.ToLower()))
                {
                    codigoTarifaIVA = kvp.Key;

                    // Asignación de tarifa según código
                    switch (kvp.Key)
                    {
                        case "02": tarifa = 1; break;
                        case "03": tarifa = 2; break;
                        case "04": tarifa = 4; break;
                        case "06": tarifa = 4; break;
                        case "07": tarifa = 8; break;
                        case "08": tarifa = 13; break;
                        case "09": tarifa = 0.5M; break;
                        default: tarifa = 0.00M; break;
                    }

                    break; // Ya encontramos la tarifa: salir el foreach
                }
            }
        }



        #endregion

        #region Generación de XML

        /// <summary>
        /// Creates a child element with the given text and appends it after the existing children.
        /// Element order in the saved XML is therefore exactly the order of these calls, and moving
        /// a call moves the node.
        /// </summary>
        private void AgregarNodo(XmlDocument doc, XmlElement padre, string nombre, string valor)
        {
            XmlElement elemento = doc.CreateElement(nombre);
            elemento.InnerText = valor;
            padre.AppendChild(elemento);
        }

        /// <summary>
        /// Builds one LineaDetalle element from a grid row. Amounts are read back from the cells
        /// CalcularLinea filled. The tax is recomputed from SubtotalNeto and the rate ObtenerTarifa
        /// finds, and exoneration data comes from the hidden exoneration cells. A row with quantity
        /// zero or below yields an empty LineaDetalle, which the caller still appends.
        /// tipoComprobante is the numeric type code: 09 drops BaseImponible,
        /// ImpuestoAsumidoEmisorFabrica and ImpuestoNeto and may add PartidaArancelaria.
        /// </summary>
        public Tuple<XmlElement> generarLineaXML(int linea, string tipoComprobante, XmlDocument docXML, DataGridViewRow fila)
        {
            #region Variable de datagridview

            string cabys = fila.Cells["Cabys"].Value?.ToString() ?? "";
            string partidaArancelaria = fila.Cells["PartidaArancelaria"].Value?.ToString() ?? "";
            string codigoTipo = fila.Cells["CodigoTipo"].Value?.ToString() ?? "";
            string codigoComercial = fila.Cells["CodigoComercial"].Value?.ToString() ?? "";
            string codigoUnidad = fila.Cells["CodigoUnidad"].Value?.ToString() ?? "";
            // Quantity is read as a decimal, as the numeric column keeps it, so "2.50" is 2.5.
            decimal cantidad = SafeDecimal(fila.Cells["Cantidad"].Value, 0);
            string detalle = fila.Cells["Descripcion"].Value?.ToString() ?? "";
            decimal precioUnitario = SafeDecimal(fila.Cells["PrecioU"].Value, 0);
            // Truncates rather than rounds to five decimals, so 12.345678 becomes 12.34567 before
            // it is written as PrecioUnitario.
            precioUnitario = Math.Truncate(precioUnitario * 100000) / 100000;
            decimal subTotal = SafeDecimal(fila.Cells["Subtotal"].Value, 0);
            decimal descuento = SafeDecimal(fila.Cells["Descuento"].Value, 0);
            decimal subTotalNeto = SafeDecimal(fila.Cells["SubtotalNeto"].Value, 0);
            string impuestoTarifaTexto = fila.Cells["TarifaIVA"].Value?.ToString() ?? "";
            string codigoTarifaIVAStr = "08"; //iniciando con un valor por default
            decimal impuestoTarifa = 13; //iniciando con un valor por default
            ObtenerTarifa(impuestoTarifaTexto, out codigoTarifaIVAStr, out impuestoTarifa);

            // Tax before exoneration. With SubtotalNeto 900 and rate 13, it is 900 × 13 × 0.01 =
            // 117.
            decimal impuestoMonto = subTotalNeto * impuestoTarifa * 0.01M;
            // Verifica si exoneracion tiene datos cargados
            bool exoneracion = bool.TryParse(fila.Cells["Exoneracion"].Value?.ToString(), out bool ex) && ex;
            string tipoExoneracion = fila.Cells["TipoExoneracion"].Value?.ToString();
            string institucion = fila.Cells["Institucion"].Value?.ToString();
            string fechaEmision = fila.Cells["FechaEmision"].Value?.ToString();
            string numeroDocumento = fila.Cells["NumeroDocumento"].Value?.ToString() ?? "";
            string inciso = fila.Cells["Inciso"].Value?.ToString();
            string articulo = fila.Cells["Articulo"].Value?.ToString();
            string porcentajeExoneracion = fila.Cells["PorcentajeExoneracion"].Value?.ToString();
            decimal montoExonerado = 0.00M;
            // MontoExonerado is read only when the row carries an exoneration document number.
            // Convert.ToDecimal throws on text that is not a number, and the caller's catch then
            // reports the XML as not saved.
            if (numeroDocumento != "")
            {
                montoExonerado = Convert.ToDecimal(fila.Cells["MontoExonerado"].Value ?? 0);
            }

            // Continuing the example: 117 with MontoExonerado 45 gives ImpuestoNeto 72 and
            // MontoTotalLinea 900 + 72 = 972.
            decimal impuestoNeto = impuestoMonto - montoExonerado;
            decimal montoTotalLinea = subTotalNeto + impuestoNeto;
            #endregion

            #region  Generación de variable
            XmlElement lineaDetalle = docXML.CreateElement("LineaDetalle");
            #endregion
            if (cantidad > 0)
            {
                AgregarNodo(docXML, lineaDetalle, "NumeroLinea", linea.ToString());
                // For type 09, only CABYS codes starting with 0 to 4 get PartidaArancelaria. This
                // is the same goods range that CalcularTotalesGenerales uses.
                if (tipoComprobante == "09")
                {
                    if (cabys.StartsWith("0") || cabys.StartsWith("1") || cabys.StartsWith("2") || cabys.StartsWith("3") || cabys.StartsWith("4"))
                    {
                        AgregarNodo(docXML, lineaDetalle, "PartidaArancelaria", partidaArancelaria);
                    }
                }
                AgregarNodo(docXML, lineaDetalle, "CodigoCABYS", cabys);

                XmlElement codigoComercialNodo = docXML.CreateElement("CodigoComercial");
                AgregarNodo(docXML, codigoComercialNodo, "Tipo", codigoTipo);
                AgregarNodo(docXML, codigoComercialNodo, "Codigo", codigoComercial);
                lineaDetalle.AppendChild(codigoComercialNodo);
                AgregarNodo(docXML, lineaDetalle, "Cantidad", cantidad.ToString(System.Globalization.CultureInfo.InvariantCulture));
                AgregarNodo(docXML, lineaDetalle, "UnidadMedida", codigoUnidad);
                AgregarNodo(docXML, lineaDetalle, "Detalle", detalle);

                AgregarNodo(docXML, lineaDetalle, "PrecioUnitario", precioUnitario.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                AgregarNodo(docXML, lineaDetalle, "MontoTotal", subTotal.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));

                // A positive discount adds MontoDescuento, the fixed code 07 and an empty
                // Descuento element, in that order, right after MontoTotal.
                if (descuento > 0.0000M)
                {
                    AgregarNodo(docXML, lineaDetalle, "MontoDescuento", descuento.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                    AgregarNodo(docXML, lineaDetalle, "CodigoDescuento", "07");
                    lineaDetalle.AppendChild(docXML.CreateElement("Descuento"));
                }
                AgregarNodo(docXML, lineaDetalle, "SubTotal", subTotal.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture)); // en caso de dar error dejar el campo en subTotal
                if (tipoComprobante != "09")
                {
                    AgregarNodo(docXML, lineaDetalle, "BaseImponible", subTotal.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture)); // en caso de dar error dejar el campo en subTotal
                }
                XmlElement impuesto = docXML.CreateElement("Impuesto");
                AgregarNodo(docXML, impuesto, "Codigo", "01");
                AgregarNodo(docXML, impuesto, "CodigoTarifaIVA", codigoTarifaIVAStr);
                AgregarNodo(docXML, impuesto, "Tarifa", impuestoTarifa.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                AgregarNodo(docXML, impuesto, "Monto", impuestoMonto.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                lineaDetalle.AppendChild(impuesto);

                // ManejarExoneracion is called with linea and opens the exoneration dialog again
                // only for a row whose Exonerar box is checked. The type, number, institution,
                // percentage, article and clause are then read from grid row linea − 1. The date
                // comes from fila, and MontoExoneracion uses the amount read before the dialog.
                if (exoneracion)
                {
                    ManejarExoneracion(linea);
                    string tipoExoneracionSel = dGVFilasFactura.Rows[linea - 1]?.Cells["TipoExoneracion"]?.Value?.ToString() ?? "";
                    string institucionSel      = dGVFilasFactura.Rows[linea - 1]?.Cells["Institucion"]?.Value?.ToString() ?? "";
                    string numeroDocSel        = dGVFilasFactura.Rows[linea - 1]?.Cells["NumeroDocumento"]?.Value?.ToString() ?? "";
                    string porcentajeSel       = dGVFilasFactura.Rows[linea - 1]?.Cells["PorcentajeExoneracion"]?.Value?.ToString() ?? "";
                    string articuloSel         = dGVFilasFactura.Rows[linea - 1]?.Cells["Articulo"]?.Value?.ToString() ?? "";
                    string incisoSel           = dGVFilasFactura.Rows[linea - 1]?.Cells["Inciso"]?.Value?.ToString() ?? "";
                    // The date is re-emitted as year-month-day, a literal T, the time and the
                    // local UTC offset. Text that does not parse as a date leaves FechaEmisionEX
                    // empty.
                    string fechaSel            = DateTime.TryParse(fila.Cells["FechaEmision"].Value?.ToString(), out DateTime fe) ? fe.ToString("yyyy-MM-dd'T'HH:mm:ssK") : "";

                    XmlElement exoneracionElem = docXML.CreateElement("Exoneracion");
                    AgregarNodo(docXML, exoneracionElem, "TipoDocumentoEX1", tipoExoneracionSel);
                    AgregarNodo(docXML, exoneracionElem, "NumeroDocumento", numeroDocSel);

                    // Articulo/Inciso solo para ciertos tipos de exoneración
                    var codigosConArticulo = new System.Collections.Generic.HashSet<string>
                        { "02", "03", "06", "07", "08" };
                    // Only exoneration types 02, 03, 06, 07 and 08 get Articulo and Inciso; the
                    // Exoneracion element is nested inside Impuesto, after Monto.
                    if (codigosConArticulo.Contains(tipoExoneracionSel))
                    {
                        AgregarNodo(docXML, exoneracionElem, "Articulo", articuloSel);
                        AgregarNodo(docXML, exoneracionElem, "Inciso", incisoSel);
                    }

                    AgregarNodo(docXML, exoneracionElem, "NombreInstitucion", institucionSel);
                    AgregarNodo(docXML, exoneracionElem, "FechaEmisionEX", fechaSel);
                    AgregarNodo(docXML, exoneracionElem, "TarifaExonerada", porcentajeSel);
                    AgregarNodo(docXML, exoneracionElem, "MontoExoneracion", montoExonerado.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));

                    impuesto.AppendChild(exoneracionElem);
                }
                // ImpuestoAsumidoEmisorFabrica is always zero. For type 09 the line ends with
                // MontoTotalLinea right after the tax.
                if (tipoComprobante != "09")
                {
                    AgregarNodo(docXML, lineaDetalle, "ImpuestoAsumidoEmisorFabrica", 0.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                    AgregarNodo(docXML, lineaDetalle, "ImpuestoNeto", impuestoNeto.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                }
                AgregarNodo(docXML, lineaDetalle, "MontoTotalLinea", montoTotalLinea.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));



            }
            return Tuple.Create(lineaDetalle);
        }

        #endregion

        #region Métodos para el DataGridView

        /// <summary>
        /// Defines every grid column in one fixed order, with AutoGenerateColumns off.
        /// AgregarFilaFactura adds rows by position, so this order and its argument order must
        /// change together. All other code reads cells by these Name values. Descripcion lists
        /// product descriptions, and TarifaIVA lists the rate descriptions that ObtenerTarifa
        /// matches against.
        /// </summary>
        private void ConfigurarGrid()
        {
            dGVFilasFactura.AllowUserToAddRows = true;
            dGVFilasFactura.AllowUserToDeleteRows = true;
            dGVFilasFactura.AutoGenerateColumns = false;
            dGVFilasFactura.RowHeadersVisible = false;
            dGVFilasFactura.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dGVFilasFactura.MultiSelect = false;
            dGVFilasFactura.EditMode = DataGridViewEditMode.EditOnEnter;

            // Combo ProductoGravado
            var productos = Datos.dataTableProductos?.Rows
                .Cast<DataRow>()
                .Select(r => r["descripcion"].ToString())
                .ToArray() ?? Array.Empty<string>();

            // Combo TarifaIVA
            object[] tarifasIVA = Datos.codigoTarifaIVA?.Values?.ToArray() ?? Array.Empty<string>();

            // Todas las columnas fijas y dinámicas en UN solo AddRange
            dGVFilasFactura.Columns.Clear();
            // Descuento is a hidden numeric column limited to 0–100 with no decimals and read as a
            // percentage. Subtotal, SubtotalNeto, IVANeto and Total are read-only and written by
            // CalcularLinea. The hidden exoneration columns are written by ManejarExoneracion.
            dGVFilasFactura.Columns.AddRange(
                ColumnaTexto("Cabys", "Cabys", property: "Cabys", width: 5, visible: false),
                ColumnaTexto("CodigoTipo", "CódigoTipo", property: "CodigoTipo", width: 5, visible: false),
                ColumnaTexto("CodigoComercial", "Código Comercial", property: "CodigoComercial", width: 60),
                ColumnaTexto("CodigoUnidad", "Código Unidad", property: "CodigoUnidad", width: 55),
                ColumnaTexto("PartidaArancelaria", "PartidaArancelaria", property: "PartidaArancelaria", width: 15, visible: false),
                ColumnaNumerica("Cantidad", "Cantidad", 60),
                ColumnaCombo("Descripcion", "Descripción", 225, productos),
                ColumnaTexto("PrecioU", "Precio U.", property: "PrecioU", width: 90, format: "F5"),
                ColumnaTexto("Subtotal", "Subtotal", property: "Subtotal", width: 100, readOnly: true, format: "F5"),
                ColumnaNumerica("Descuento", "Descuento", 5, 0, 100, 0, false),
                ColumnaTexto("SubtotalNeto", "Subtotal neto", property: "SubtotalNeto", width: 100, readOnly: true, format: "F5"),
                ColumnaCombo("TarifaIVA", "Tarifa IVA", 200, tarifasIVA),
                new DataGridViewCheckBoxColumn { Name = "Exoneracion", HeaderText = "Exonerar", Width = 50 },
                ColumnaTexto("TipoExoneracion", "Tipo Exoneración", width: 5, visible: false, readOnly: true),
                ColumnaTexto("Institucion", "Institución", width: 5, visible: false, readOnly: true),
                ColumnaTexto("FechaEmision", "Fecha Emisión", width: 5, visible: false, readOnly: true),
                ColumnaTexto("NumeroDocumento", "Número Documento", width: 5, visible: false, readOnly: true),
                ColumnaTexto("Articulo", "Artículo", width: 5, visible: false, readOnly: true),
                ColumnaTexto("Inciso", "Inciso", width: 5, visible: false, readOnly: true),
                ColumnaTexto("PorcentajeExoneracion", "Porcentaje Exoneración", width: 5, visible: false, readOnly: true),
                ColumnaTexto("MontoExonerado", "Monto Exonerado", width: 5, visible: false, readOnly: true),
                ColumnaTexto("IVANeto", "IVA Neto", property: "IVANeto", width: 105, readOnly: true, format: "F5"),
                ColumnaTexto("Total", "Total", property: "Total", width: 110, readOnly: true, format: "F5")
            );
        }

        // ==============================
        // UI para llenar el formulario
        // ==============================
        private async void comboBoxNombreReceptor_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Fills the receiver fields from the customers table, then asks the tax authority's
            // public lookup for the receiver's registered activities and lists them. async void
            // keeps the window responsive during the request. The three catches report every
            // failure instead of letting it escape. When no customer matches the text, the fields
            // keep what they had.
            var clienteSeleccionado = Datos.dataTableClientes.AsEnumerable()
            .FirstOrDefault(r => r["RazonSocial"].ToString() == comboBoxNombreReceptor.Text);

            if (clienteSeleccionado != null)
            {
                comboBoxIdentificacionReceptor.Text = clienteSeleccionado["identificacion"]?.ToString() ?? "";
                comboBoxTipoIdentificacionReceptor.Text = clienteSeleccionado["tipoIdentificacion"]?.ToString() ?? "";
                // Province is set before canton and district because a province change refills the
                // canton list and a canton change refills the district list, which would replace
                // values set earlier.
                comboBoxProvincia.Text = clienteSeleccionado["provincia"]?.ToString() ?? "";
                comboBoxCanton.Text = clienteSeleccionado["canton"]?.ToString() ?? "";
                comboBoxDistrito.Text = clienteSeleccionado["distrito"]?.ToString() ?? "";
                textBoxOtrasSenas.Text = clienteSeleccionado["otrasSenas"]?.ToString() ?? "";
                textBoxTelefono.Text = clienteSeleccionado["telefono"]?.ToString() ?? "";
                textBoxEmail.Text = clienteSeleccionado["email"]?.ToString() ?? "";
            }

            if (string.IsNullOrWhiteSpace(comboBoxIdentificacionReceptor.Text)) { return; } //retornar si el combobox no tiene la identificación del receptor

            #region Recibe la identificación del cliente/empresa de la entrada

            string url = Datos.direccionAPI + "/fe/ae?identificacion=" + comboBoxIdentificacionReceptor.Text;

            #endregion

            try
            {
                // A new HttpClient is created for each lookup and disposed after the body has been
                // read. Deserialization fills DatosReceptor by matching JSON names such as
                // actividades, codigo and descripcion.
                using (HttpClient client = new HttpClient())
                { // La clase HttpClient es la forma estándar, sencilla y correcta en .NET para llamar a servicios REST.
                    var response = await client.GetAsync(url);
                    // A non-success status selects the last identification type and returns
                    // without touching comboBoxActividadReceptor or datosRecept.
                    if (response.IsSuccessStatusCode)
                    {
                        //1.-Lee la respuesta que llega haciendose asyncrono
                        var contenido = await response.Content.ReadAsStringAsync();
                        //2.- Deserializa usando la clase u objeto que tiene los mismos nombres de las variables del json
                        datosRecept = JsonConvert.DeserializeObject<DatosReceptor>(contenido);
                    }
                    else
                    {
                        // Manejo de error

                        comboBoxTipoIdentificacionReceptor.SelectedIndex = 5; // se asigna por defecto 'No Contribuyente' en caso de que no haya un encuentro con el receptor en la base de datos del ministerio
                        return;
                    }
                }

                comboBoxActividadReceptor.Items.Clear();

                // Each returned activity is listed as code-description. The list is cleared first,
                // so only this receiver's activities remain.
                if (datosRecept?.actividades != null && datosRecept.actividades.Count > 0)
                {

                    foreach (var actividad in datosRecept.actividades)
                    {
                        // buttonProcesar_Click later keeps only the text before the first hyphen,
                        // so an entry such as "7110.0-Construcción de edificios" yields "7110.0".
                        comboBoxActividadReceptor.Items.Add(actividad.codigo + "-" + actividad.descripcion);
                    }


                }
                else
                {
                    // With no activities returned, a single fallback activity is offered, the
                    // document type is reset to the first item and the receiver type to the last.
                    comboBoxActividadReceptor.Items.Add("9609.0-Otras actividades de servicios personales n.c.p");
                    comboBoxTipoComprobante.SelectedIndex = 0;
                    comboBoxTipoIdentificacionReceptor.SelectedIndex = 5;
                }

                //inicia la seleccion del primer indice del combobox
                comboBoxActividadReceptor.SelectedIndex = 0;

            }
            catch (HttpRequestException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No fue posible establecer conexión con la base de datos del Ministerio de Hacienda. \r\nPor favor ingrese los datos del receptor antes de emitir el comprobante electrónico.\r\n",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (JsonException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error al procesar los datos del receptor desde Hacienda. \r\nRevise la información ingresada antes de generar el comprobante electrónico.\r\n",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {

                // An unexpected error appends the emitter's own activities, as code-trade name, to
                // whatever the list already holds, so the user still has something to choose.
                for (int i = 0; i < Datos.configuracion.Usuario.Actividades.Count; i++)
                {
                    comboBoxActividadReceptor.Items.Add(Datos.configuracion.Usuario.Actividades[i].Codigo + "-" + Datos.configuracion.Usuario.Actividades[i].NombreComercial);
                }

                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Se dió un error inesperado al obtener los datos del receptor desde el Ministerio de Hacienda. \r\nRevise la información ingresada antes de generar el comprobante electrónico.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //método para calcular los datos o celdas de la fila con respecto a las columnas de Subtotal, SubtotalNeto, Total y IVA 
        private void CalcularLinea(int rowIndex)
        {
            // Recomputes one row's Subtotal, SubtotalNeto, IVANeto and Total, then refreshes all
            // totals. Example: quantity 2, price 500 and discount 10 give subtotal 1000, base 1000
            // × 0.9 = 900, IVA 900 × 13 / 100 = 117 and total 1017. An exonerated 13% row first
            // subtracts the exonerated percentage from the rate, so with 5 the IVA is 900 × 8 /
            // 100 = 72.
            var row = dGVFilasFactura.Rows[rowIndex];
            try
            {


                decimal cantidad = SafeDecimal(row.Cells["Cantidad"].Value, 0);
                decimal precio = SafeDecimal(row.Cells["PrecioU"].Value, 0);
                decimal descuentoPct = SafeDecimal(row.Cells["Descuento"].Value, 0) / 100m;
                string tarifaTexto = row.Cells["TarifaIVA"].Value?.ToString()?.ToLower().Trim() ?? "";

                // The rate comes from the first percentage text found, checked from 13% down to
                // 0.5%. Only a 13% row reads PorcentajeExoneracion, and only when its Exonerar box
                // is checked. Text with none of these percentages, such as exempt rates, gives 0.
                decimal iva = 0;
                decimal porcentajeExo = 0.00M;

                // Asigna tarifa de IVA
                if (tarifaTexto.Contains("13%")) { iva = 13; if (Convert.ToBoolean(row.Cells["Exoneracion"].Value ?? false)) { porcentajeExo = Convert.ToDecimal(row.Cells["PorcentajeExoneracion"].Value ?? 0); } }
                else if (tarifaTexto.Contains("8%")) { iva = 8; }
                else if (tarifaTexto.Contains("4%")) { iva = 4; }
                else if (tarifaTexto.Contains("2%")) { iva = 2; }
                else if (tarifaTexto.Contains("1%")) { iva = 1; }
                else if (tarifaTexto.Contains("0.5%")) { iva = 0.5M; }
                else { iva = 0.00M; } // Exento, Figura Fiscal, Otros

                // Subtotal     = la venta (lo que se cobra) — SIN descuento
                // BaseImponible = Subtotal − Descuento (la base gravable)
                decimal subtotalVenta = cantidad * precio;
                // The base keeps full precision; only the text stored in the cells is cut to five
                // decimals.
                decimal baseImponible = cantidad * precio * (1 - descuentoPct);
                decimal montoIVA = (baseImponible * (iva - porcentajeExo)) / 100m;
                decimal total = baseImponible + montoIVA;

                // Actualización en celdas
                row.Cells["Subtotal"].Value = subtotalVenta.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture);
                // Values are stored as invariant text with five decimals, the form that
                // SafeDecimal and the XML builders read back.
                row.Cells["SubtotalNeto"].Value = baseImponible.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture);
                row.Cells["IVANeto"].Value = montoIVA.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture);
                row.Cells["Total"].Value = total.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture);


            }
            catch (FormatException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("El precio unitario debe darse en un valos numérico.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only when no FormatException occurred, so a bad value leaves the previous
            // totals on screen.
            CalcularTotalesGenerales();
        }

        private void CalcularTotalesGenerales()
        {
            // Rebuilds every summary total from zero on each call, so it can run after any edit.
            // Rows with an empty or non-digit CABYS, or a quantity that is not above zero, stay out
            // of the goods/services split but still add their discount and IVANeto.
            totalServGravados = totalMercanciasGravadas = totalServExentos = totalMercanciasExentas = 0.00000M;
            totalServExonerado = totalMercExonerada = totalServNoSujeto = totalMercNoSujeta = 0.00000M;

            // --- Reset de totales ---
            subtotal = totalDescuento = totalVentaNeta = totalImpuesto = 0.00000M;
            totalGravado = totalExento = totalExonerado = totalNoSujeto = totalComprobante = 0.00000M;

            foreach (DataGridViewRow fila in dGVFilasFactura.Rows)
            {
                // Skips the grid's empty new-entry row, which always exists because
                // AllowUserToAddRows is on.
                if (fila.IsNewRow) continue;

                string codigoStr = fila.Cells["Cabys"].Value?.ToString() ?? "";
                decimal cantidad = SafeDecimal(fila.Cells["Cantidad"].Value, 0);
                bool tieneExoneracion = BooleanoSeguro(fila.Cells["Exoneracion"].Value, false);
                // ivaFila is the row's IVANeto, already lowered by any exoneration. Together with
                // the Exonerar box it decides the class below: above zero is taxed, exactly zero
                // is exempt or not subject.
                decimal ivaFila = SafeDecimal(fila.Cells["IVANeto"].Value, 0);
                // --- Obtener código de tarifa y exoneración ---
                string codigoTarifaIVAStr = "08";
                decimal impuestoTarifa = 13;
                string impuestoTarifaTexto = fila.Cells["TarifaIVA"].Value?.ToString() ?? "";
                // Only the code from ObtenerTarifa is used for the exempt/not-subject choice, and
                // only the rate for the exoneration split.
                ObtenerTarifa(impuestoTarifaTexto, out codigoTarifaIVAStr, out impuestoTarifa);

                // --- Calcular subtotal de la línea ---
                decimal subtotalLinea = SafeDecimal(fila.Cells["Subtotal"].Value, 0);

                // --- Clasificación de tipos de productos/servicios ---
                if (!string.IsNullOrEmpty(codigoStr) && char.IsDigit(codigoStr[0]) && cantidad > 0)
                {
                    // The first CABYS digit decides goods versus services: 0 to 4 counts as goods,
                    // 5 to 9 as services.
                    int primerDigito = int.Parse(codigoStr.Substring(0, 1));

                    if (tieneExoneracion == false && ivaFila > 0)
                    {
                        if (primerDigito < 5)
                        {
                            totalMercanciasGravadas += subtotalLinea;
                        }
                        else
                        {
                            totalServGravados += subtotalLinea;
                        }
                    }
                    else if (tieneExoneracion == false && ivaFila == 0)
                    {
                        // A zero-tax row goes to the not-subject totals when its rate code is 01
                        // or 11, otherwise to the exempt totals.
                        if (codigoTarifaIVAStr != "01" && codigoTarifaIVAStr != "11")
                        {
                            if (primerDigito < 5)
                            {
                                totalMercanciasExentas += subtotalLinea;
                            }
                            else
                            {
                                totalServExentos += subtotalLinea;
                            }
                        }
                        else
                        {
                            if (primerDigito < 5)
                            {
                                totalMercNoSujeta += subtotalLinea;
                            }
                            else
                            {
                                totalServNoSujeto += subtotalLinea;
                            }
                        }
                    }
                    else if (tieneExoneracion == true)
                    {
                        // Splits an exonerated line by the exonerated percentage over the rate.
                        // Subtotal 1000, rate 13 and 5 exonerated give 5 × 1000 / 13 ≈ 384.62
                        // exonerated and 8 × 1000 / 13 ≈ 615.38 still taxed, the two parts adding
                        // back to 1000.
                        decimal porcentajeExoneracion = SafeDecimal(fila.Cells["PorcentajeExoneracion"].Value, 0);
                        decimal montoExonerado = ((porcentajeExoneracion) * subtotalLinea) / impuestoTarifa;
                        decimal montoNoSujeto = ((impuestoTarifa - porcentajeExoneracion) * subtotalLinea) / impuestoTarifa;

                        totalExonerado += montoExonerado;
                        totalGravado += montoNoSujeto;

                        if (primerDigito < 5)
                        {
                            totalMercExonerada += montoExonerado;
                            totalMercanciasGravadas += montoNoSujeto;
                        }
                        else
                        {
                            totalServExonerado += montoExonerado;
                            totalServGravados += montoNoSujeto;
                        }
                    }
                }

                // --- totales adicionales ---
                totalDescuento += subtotalLinea * SafeDecimal(fila.Cells["Descuento"].Value, 0) * 0.01M;
                // The discount is recomputed from each row's subtotal and percentage, so 1000 at
                // 10 gives 100. The tax is the plain sum of the IVANeto cells.
                totalImpuesto += ivaFila;
            }

            // The four class totals are taken from the goods-plus-services sums. Example: taxed
            // 1000 and nothing else, discount 100, tax 117 and other charges 0 give subtotal 1000,
            // net 900 and total 1017.
            totalGravado = totalMercanciasGravadas + totalServGravados;
            totalExento = totalMercanciasExentas + totalServExentos;
            totalExonerado = totalMercExonerada + totalServExonerado;
            totalNoSujeto = totalMercNoSujeta + totalServNoSujeto;
            subtotal = totalGravado + totalExento + totalExonerado + totalNoSujeto;
            totalVentaNeta = subtotal - totalDescuento;
            // Other charges come from the shared Datos.totalOtrosCargos. The total changes only
            // after that value is updated, by buttonOtrosCargos_Click or the end of processing,
            // and a recalculation runs.
            totalComprobante = totalVentaNeta + totalImpuesto + Datos.totalOtrosCargos;

            // --- Actualizar textboxes ---
            textBoxSubTotal.Text = subtotal.ToString("N2", System.Globalization.CultureInfo.InvariantCulture);
            // N2 with the invariant culture adds thousands separators, so 1017 shows as
            // "1,017.00". buttonProcesar_Click compares textBoxTotal with "0.00" to detect an
            // empty sale.
            textBoxDescuento.Text = totalDescuento.ToString("N2", System.Globalization.CultureInfo.InvariantCulture);
            textBoxSubTotalNeto.Text = totalVentaNeta.ToString("N2", System.Globalization.CultureInfo.InvariantCulture);
            textBoxIVAN.Text = totalImpuesto.ToString("N2", System.Globalization.CultureInfo.InvariantCulture);
            textBoxTotal.Text = totalComprobante.ToString("N2", System.Globalization.CultureInfo.InvariantCulture);
        }


        #endregion
        #region Métodos para llenar los combos de ubicación
        /// <summary>
        /// Refills the canton list for the chosen province from the zones table. It skips rows
        /// whose canton code is 0 or not a number, collapses repeats with Distinct, and selects the
        /// first canton so the district list follows. ubicacionesReceptor[0] first takes the list
        /// index. Each canton row then overwrites it with that row's province code, so it ends as
        /// the table code of the province.
        /// </summary>
        private void comboBoxProvincia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Limpiar combo de cantón
            comboBoxCanton.Items.Clear();

            if (comboBoxProvincia.SelectedItem == null)
                return;

            string provinciaSeleccionada = comboBoxProvincia.SelectedItem.ToString();

            // Obtener código de provincia del diccionario
            ubicacionesReceptor[0] = Convert.ToByte(comboBoxProvincia.SelectedIndex); //actualizar el indice de la provincia

            // Filtrar cantones según provincia seleccionada
            var cantones = Datos.dataTableZonas.AsEnumerable()
                .Where(r => r["Provincia"].ToString() == provinciaSeleccionada && (int.TryParse(r["CodigoCanton"].ToString(), out int codigoCanton) && codigoCanton != 0))
                .Select(r => new
                {
                    Canton = r["Canton"].ToString(),
                    CodigoProvincia = byte.TryParse(r["CodigoProvincia"].ToString(), out byte codProv) ? codProv : (byte)0
                })
                .Distinct();

            foreach (var canton in cantones)
            {
                comboBoxCanton.Items.Add(canton.Canton);
                ubicacionesReceptor[0] = canton.CodigoProvincia;
            }

            if (comboBoxCanton.Items.Count > 0)
                comboBoxCanton.SelectedIndex = 0; // Selecciona el primero por defecto
        }

        /// <summary>
        /// Refills the district list for the chosen province and canton, skipping district code 0
        /// or non-numeric codes, and selects the first district. ubicacionesReceptor[1] first takes
        /// the canton's list index, then ends as the canton code from the last matching table row.
        /// </summary>
        private void comboBoxCanton_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Limpiar combo de distrito
            comboBoxDistrito.Items.Clear();

            if (comboBoxProvincia.SelectedItem == null || comboBoxCanton.SelectedItem == null)
                return;

            string provinciaSeleccionada = comboBoxProvincia.SelectedItem.ToString();
            string cantonSeleccionado = comboBoxCanton.SelectedItem.ToString();

            // Actualiza índice canton
            ubicacionesReceptor[1] = Convert.ToByte(comboBoxCanton.SelectedIndex);

            // Filtrar distritos según provincia y cantón seleccionados
            var distritos = Datos.dataTableZonas.AsEnumerable()
                .Where(r => r["Provincia"].ToString() == provinciaSeleccionada
                            && r["Canton"].ToString() == cantonSeleccionado
                            && (int.TryParse(r["CodigoDistrito"].ToString(), out int codigoDistrito)) && codigoDistrito != 0)
                .Select(r => new
                {
                    Distrito = r["Distrito"].ToString(),
                    CodigoCanton = byte.TryParse(r["CodigoCanton"].ToString(), out byte codCant) ? codCant : (byte)0
                })
                .Distinct();

            foreach (var distrito in distritos)
            {
                comboBoxDistrito.Items.Add(distrito.Distrito);
                ubicacionesReceptor[1] = distrito.CodigoCanton;
            }


            if (comboBoxDistrito.Items.Count > 0)
                comboBoxDistrito.SelectedIndex = 0; // Selecciona el primero por defecto

        }

        /// <summary>
        /// Stores the district's list position plus one, so the first district gives 1 and "01" in
        /// the XML. With nothing selected, index −1 gives 0.
        /// </summary>
        private void comboBoxDistrito_SelectedIndexChanged(object sender, EventArgs e)
        {
            ubicacionesReceptor[2] = Convert.ToByte(comboBoxDistrito.SelectedIndex + 1); // sin llenar ningun combo no coincide con ningún id 
        }

        #endregion
        #region Métodos para leer Excel
        /// <summary>
        /// Adds a grid row by position. Rows.Add receives every parameter except impuestoMonto and
        /// baseImponible, in the column order of ConfigurarGrid, so descuento lands in Descuento,
        /// subTotalNeto in SubtotalNeto, impuestoTarifa in TarifaIVA and exoneracion in the
        /// Exonerar checkbox.
        /// </summary>
        public void AgregarFilaFactura

           (string cabys, string codigoTipo, string codigoComercial, string codigoUnidad, string partidaArancelaria, string cantidad, string detalle,
            string precioUnitario, string subTotal, string descuento, string subTotalNeto, string impuestoTarifa, string impuestoMonto,
           string baseImponible, bool exoneracion, string tipoExoneracion, string institucion, string fechaEmision, string numeroDocumento,
            string articulo, string inciso, string porcentajeExoneracion,
            string montoExonerado, string ivaNeto, string montoTotalLinea)
        {
            dGVFilasFactura.Rows.Add(cabys, codigoTipo, codigoComercial, codigoUnidad, partidaArancelaria, cantidad, detalle, precioUnitario, subTotal, descuento, subTotalNeto,
                impuestoTarifa, exoneracion, tipoExoneracion, institucion, fechaEmision, numeroDocumento, articulo, inciso, porcentajeExoneracion, montoExonerado, ivaNeto, montoTotalLinea
                );
        }
        #endregion

        /// <summary>
        /// Runs the whole issuing sequence on the UI thread: validate, empty the temp folder, get
        /// the consecutive, build and save the XML, sign it, send it and show the state. Every
        /// failure shows a message and returns, so each later step only runs once the files of the
        /// earlier steps exist. Only after a reply with a recognised state are the last consecutive
        /// stored and the document balance lowered.
        /// </summary>
        private void buttonProcesar_Click(object sender, EventArgs e)
        {
            labelProceso.Width = 300;
            labelConsecutivo.Width = 300;
            panelAceptacion.BackColor = Color.LightSteelBlue;
            labelProceso.BackColor = Color.LightSteelBlue;
            labelConsecutivo.BackColor = Color.LightSteelBlue;
            labelProceso.Visible = true; labelConsecutivo.Visible = true;
            labelProceso.Text = "Iniciando facturación...";
            labelConsecutivo.Text = "Obteniendo consecutivo...";

            #region Validaciones obligatorias del receptor antes de enviar

            if (comboBoxTipoIdentificacionReceptor.Text == "")
            {
                MessageBox.Show("Debe asignar el tipo de identificación del receptor para continuar", "Información necesaria para continuar",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An address text shorter than five characters blocks the send for every receiver
            // type.
            if (textBoxOtrasSenas.Text.Length < 5)
            {
                MessageBox.Show("Debe indicar la dirección del receptor para continuar", "Información necesaria para continuar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A missing receiver activity blocks only electronic invoices for receivers identified
            // by cédula física, cédula jurídica, DIMEX or NITE. Tickets and other receiver types
            // pass without it.
            if (string.IsNullOrWhiteSpace(comboBoxActividadReceptor.Text))
            {
                var tipo = comboBoxTipoIdentificacionReceptor.Text;
                if (tipo.Equals("cédula física", StringComparison.OrdinalIgnoreCase)
                    || tipo.Equals("cédula jurídica", StringComparison.OrdinalIgnoreCase)
                    || tipo.Equals("dimex", StringComparison.OrdinalIgnoreCase)
                    || tipo.Equals("nite", StringComparison.OrdinalIgnoreCase))
                {
                    if (comboBoxTipoComprobante.Text.Equals("factura electrónica", StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show("No se ha indicado un código de actividad comercial válido para el receptor.\n\n" +
                            "Esto puede deberse a un error de comunicación con el Ministerio de Hacienda. Si el problema persiste, " +
                            "por favor digite manualmente la actividad comercial del receptor en el campo 'Actividad receptor'.\n\n" +
                            "El formato requerido es: código-actividad.\nEjemplo: 7110.0-Construcción de edificios\n\n" +
                            "Puede obtener la información de actividad económica de su listado de clientes.",
                            "Información necesaria para continuar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // Relies on the N2 text written by CalcularTotalesGenerales; a total that was never
            // calculated leaves the box empty and also stops here.
            if (textBoxTotal.Text == "0.00" || textBoxTotal.Text == "")
            {
                MessageBox.Show("El comprobante no puede tener valor total cero. \nVerifique que hayan agregado todos los productos, servicios de venta con sus respectivos precios y cantidades.", "Información necesaria para continuar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!System.Text.RegularExpressions.Regex.IsMatch(textBoxEmail.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                MessageBox.Show("El correo electrónico ingresado no es válido.\nVerifique el formato (ejemplo: usuario@dominio.com).", "Información necesaria para continuar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #endregion

            #region Variables

            string tipoCambio = textBoxTipoCambio.Text;

            #region Intentar parsear el valor como decimal
            // Only digits and one decimal point pass, read with the invariant culture. "540.25" is
            // accepted, while "540,25" and "1,540.25" are refused. The validated text, not the
            // parsed number, is what goes into TipoCambio.
            if (!decimal.TryParse(textBoxTipoCambio.Text, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out decimal tipoCambioValor))
            {
                MessageBox.Show("El tipo de cambio ingresado no es válido.\nDebe ser un número decimal usando '.' como separador (ejemplo: 540.25).",
                    "Información necesaria para continuar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion

            #region Validación de clave de referencia si es Nota de Crédito o Nota de Débito

            // Notes are recognised by words in the type text. When the check applies, the
            // reference must be exactly 50 characters, the length of a key built like
            // claveNumerica, and the reference date must parse.
            if (comboBoxTipoComprobante.Text.Contains("crédito") || comboBoxTipoComprobante.Text.Contains("débito"))
            {
                if (textBoxReferencia.Text.Length != 50)
                {
                    MessageBox.Show("Debe escribir la clave electrónica del comprobante de referencia.(50 dígitos) en el espacio 'Documento de referencia'", "Información necesaria para continuar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return; // Cancela la función completa
                }

                // Validar formato de fecha (en TextBox)
                if (!DateTime.TryParse(textBoxFechaReferencia.Text, out _))
                {
                    MessageBox.Show("Por favor, ingrese una fecha válida en el campo 'Fecha de referencia'.",
                        "Fecha de Referencia Inválida", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBoxFechaReferencia.Focus();
                    return;
                }
            }
            #endregion

            #region Validar que las facturas de exportación no usen tarifas sin IVA

            // Checks every row, the new-entry row included, and stops at the first export line
            // that uses either zero-rate description named in the message.
            foreach (DataGridViewRow fila in dGVFilasFactura.Rows)
            {
                string tipoComprobante = comboBoxTipoComprobante.Text.ToLower().Trim();
                string tarifaTexto = fila.Cells["TarifaIVA"].Value?.ToString().ToLower().Trim() ?? "";

                if (tipoComprobante == "factura electrónica de exportación")
                {
                    if (tarifaTexto.Contains("tarifa 0% (artículo 32, num 1, rliva)") ||
                        tarifaTexto.Contains("tarifa 0% sin derecho a crédito"))
                    {
                        MessageBox.Show(
                            "Para las facturas de exportación debe utilizarse la tarifa 'Exento' o, en caso de corresponder, la tarifa de IVA correcta (por ejemplo, 13%).\n\n" +
                            "No se permite el uso de tarifas sin IVA como:\n" +
                            "- Tarifa 0% (Artículo 32, num. 1, RLIVA)\n" +
                            "- Tarifa 0% sin derecho a crédito fiscal\n\n" +
                            "El uso incorrecto de estas tarifas provocará que el comprobante electrónico sea rechazado por el Ministerio de Hacienda.",
                            "Validación de exportación",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                        return; // salir porque hay tarifa inválida
                    }
                }
            }

            #endregion

            // Obtener la carpeta donde guardar los documentos (Mis Documentos)
            string documentosFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "Facturador GalriVan",
                "temp"
            );

            // The temp folder is emptied before each document, so only this document's unsigned
            // and signed files are there. A cleanup failure is reported, but processing continues.
            labelProceso.Text = "Creando documento...";

            // Limpiar la carpeta "temp"
            if (Directory.Exists(documentosFolder))
            {
                try
                {
                    // Eliminar todos los archivos
                    string[] files = Directory.GetFiles(documentosFolder);
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }

                    // Eliminar todas las subcarpetas (si las hay)
                    string[] subDirectories = Directory.GetDirectories(documentosFolder);
                    foreach (string subDir in subDirectories)
                    {
                        Directory.Delete(subDir, true); // true = borra recursivamente
                    }
                }
                catch (Exception E)
                {

                    Funciones.EnviarErrorCliente(E);
                    MessageBox.Show("Error al limpiar la carpeta: " + E.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }



            #region Carga del tipo de comprobante

            // Holds the XML root tag, the numeric type code and the namespace URI of the chosen
            // type. An unknown type gets placeholders that none of the later type switches match.
            string[] customizacionComprobante = new string[3];
            string keyComprobante = comboBoxTipoComprobante.Text.Trim();

            if (Datos.tiposComprobante.TryGetValue(keyComprobante, out var datosTipoComprobante))
            {
                customizacionComprobante[0] = datosTipoComprobante.Item1; // nombre tag XML
                customizacionComprobante[1] = datosTipoComprobante.Item2; // código numérico
                customizacionComprobante[2] = datosTipoComprobante.Item3; // URI XSD
            }
            else
            {
                customizacionComprobante[0] = "NoEncontrado";
                customizacionComprobante[1] = "99";
                customizacionComprobante[2] = "99";
            }

            #endregion

            #region Pedir el nuevo consecutivo al servidor

            //______________________     --INICIO CONSULTA      ______________________// 
            //Se consulta al servidor el consecutivo, recibiendo una respuesta según lo siguiente:
            //Se necesitan 10 dígitos para completar el consecutivo de 20 dígitos que se enviará
            //Los primeros 5 de los 10 dígitos están relacionados a la sucursal (1 al 99999)
            //Los siguientes 5 de los 10 dígitos están relacionados a la caja (1 al 99999)
            //Los últimos 10 dígitos del consecutivo de 20 dígitos, corresponden a un número interno que se genera según el tipo de factura para evitar que el servidor tenga que encargarse 
            //del control sobre los diferentes tipos de documentos
            //y su respectiva numeración.

            #region Variables

            string sucursalConsulta = textBoxSucursal.Text;
            string cajaConsulta = textBoxCaja.Text;
            string consulta = "";               // Variable que almacena el consecutivo recibido
            DateTime hoy = DateTime.Now;

            #endregion


            try
            {
                // Asks the company server for the next consecutive with one newline-terminated
                // JSON request, then reads the whole reply as the consecutive text.
                using (TcpClient cliente = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (NetworkStream stream = cliente.GetStream())
                {
                    string entorno = radioButtonProduccion.Checked ?
                        "Produccion" : radioButtonPruebas.Checked ? "Pruebas" : "Desconocido";

                    // consecutivoInicial concatenates the branch, register and type code texts as
                    // typed, with no padding. ambiente carries the environment name taken from the
                    // radio buttons.
                    var solicitud = new
                    {
                        peticion = "obtenerConsecutivo",
                        identificacionEmisor = Datos.configuracion.Usuario.Identificacion,
                        consecutivoInicial = sucursalConsulta + cajaConsulta + customizacionComprobante[1],
                        ambiente = entorno  // envía "Produccion", "Pruebas", etc.
                    };

                    // System.Text.Json writes the anonymous object's properties under their own
                    // names, such as peticion, and the appended newline marks the end of the
                    // request.
                    string json = System.Text.Json.JsonSerializer.Serialize(solicitud) + "\n";
                    byte[] buffer = Encoding.UTF8.GetBytes(json);
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Flush(); // asegúrate de enviar todo antes de cerrar
                   
                    // Cerrar el envío del cliente (fin del mensaje)
                    cliente.Client.Shutdown(SocketShutdown.Send);
                    // Leer toda la respuesta del servidor
                    using (MemoryStream ms = new MemoryStream())
                    {
                        byte[] temp = new byte[4096];
                        int bytesRead;
                        // After the send side is shut down, which tells the server the request is
                        // complete, this loop reads until the server closes the connection and
                        // Read returns 0. The collected bytes are then decoded as UTF-8.
                        while ((bytesRead = stream.Read(temp, 0, temp.Length)) > 0)
                        {
                            ms.Write(temp, 0, bytesRead);
                        }
                        consulta = Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
                // A reply equal to the last consecutive used means the server repeated a number,
                // so processing stops before anything is built.
                if (ultimoConsecutivoUsado == consulta)
                {
                    MessageBox.Show("No fue posible obtener el número de consecutivo del servidor." +
                        "\n\nEsto puede pasar porque el servidor está ocupado, intente nuevamente.", "Error de conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (SocketException exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show("No fue posible obtener el número de consecutivo porque no se logró establecer conexión con el servidor." +
                    "\n\nSi el problema persiste, consulte si existen inconvenientes con el servidor o intente nuevamente más tarde.", "Error de conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show("No fue posible obtener el número de consecutivo porque no se logró establecer conexión con el servidor." +
                    "\n\nSi el problema persiste, revise su conexión a internet o intente nuevamente más tarde.", "Error de conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //______________________     --FIN DE CONSULTA      ______________________//


            #region Búsqueda de último consecutivo de factura

            if (consulta?.Length == 20)
            {
                // For a 20-character reply, the locally stored last consecutive of this document
                // type is compared with the reply's last 10 characters. If the reply's part sorts
                // lower in ordinal string order, it is replaced by the stored value plus one,
                // padded to 10 digits. For example, tail 0000000041 with stored 0000000057 becomes
                // 0000000058, and the first 10 characters are kept. Replies of any other length
                // are used unchanged.
                dynamic comprobanteGuardado = null;
                switch (customizacionComprobante[0])
                {
                    case "FacturaElectronica":
                        comprobanteGuardado = Datos.configuracion.UltimosComprobantes.FE; break;
                    case "TiqueteElectronico":
                        comprobanteGuardado = Datos.configuracion.UltimosComprobantes.TE; break;
                    case "NotaDebitoElectronica":
                        comprobanteGuardado = Datos.configuracion.UltimosComprobantes.ND; break;
                    case "NotaCreditoElectronica":
                        comprobanteGuardado = Datos.configuracion.UltimosComprobantes.NC; break;
                    case "FacturaElectronicaCompra":
                        comprobanteGuardado = Datos.configuracion.UltimosComprobantes.FEC; break;
                    case "FacturaElectronicaExportacion":
                        comprobanteGuardado = Datos.configuracion.UltimosComprobantes.FEE; break;
                    case "ReciboElectronicoPago":
                        comprobanteGuardado = Datos.configuracion.UltimosComprobantes.RP; break;
                }
                sucursalConsulta = comprobanteGuardado.Sucursal;
                cajaConsulta = comprobanteGuardado.Caja;
                string ultimoConsecutivoFactura = comprobanteGuardado.Consecutivo.ToString();
                if (string.CompareOrdinal(consulta.Substring(10), ultimoConsecutivoFactura) < 0)
                {
                    string prefijo = consulta.Substring(0, 10);
                    uint numero = uint.Parse(ultimoConsecutivoFactura) + 1;
                    string consecutivoSiguiente = numero.ToString("D10");
                    consulta = prefijo + consecutivoSiguiente;
                }
            }

            #endregion

            labelConsecutivo.Text = consulta; // Label para consultar el valor directo del ultimo Consecutivo obtenido
            #endregion

            #endregion

            #region 1.- Generación de clave electronica

            string ClaveCodigoPais = "506"; // código de país
            string ClaveSituacion = "1";
            #endregion
            #region PASO 1.1.- Creación de consecutivo unico de 8 dígitos internos del emisor.

            string idUnico = ""; //este codigo que sera generado de forma local por el sistema

            // Each of the 8 digits comes from Random.Next(1, 10), so each is between 1 and 9 and 0
            // never appears.
            Random random = new Random();
            for (int i = 0; i < 8; i++)
            {
                idUnico += random.Next(1, 10).ToString();
            }
            #endregion
            // 2.- se procede a crear la bolsa de información
            #region 2.1.- Los datos introducidos en los comboBox deben ser transformados en informacion.
            var ahora = DateTimeOffset.Now;     // para fechaEmision XML y Clave

            // One instant feeds both FechaEmision and the date inside the key, so the two always
            // agree. K appends the local UTC offset.
            string fechaEmision = ahora.ToString("yyyy-MM-dd'T'HH:mm:ssK");
            // Builds the 50-digit key: country code (3), date ddMMyy (6), emitter identification
            // left-padded with zeros to 12, consecutive (20), the digit 1 (1) and the random part
            // (8). A 9-digit identification gets three leading zeros.
            string claveNumerica = ClaveCodigoPais + ahora.ToString("ddMMyy") + Datos.configuracion.Usuario.Identificacion.PadLeft(12, '0') + consulta + ClaveSituacion + idUnico;

            // SelectedValue is the currency key bound in the constructor, such as CRC, and becomes
            // CodigoMoneda.
            string codigoMoneda = comboBoxMoneda.SelectedValue.ToString();

            //2.2. Datos del Emisor
            string ProveedorSistemas = "123456789";

            // This sets the codigoActividadReceptor field. The XML node CodigoActividadReceptor is
            // filled from the combo text further down.
            if (comboBoxActividadReceptor.SelectedIndex < 0)
            {
                codigoActividadReceptor = "9609.0";
            }
            else
            {
                int indiceSeleccionado = comboBoxActividadReceptor.SelectedIndex;
                if (indiceSeleccionado >= 0 && indiceSeleccionado < (datosRecept?.actividades?.Count ?? 0))
                {
                    codigoActividadReceptor = datosRecept.actividades[indiceSeleccionado].codigo;
                }
            }
            #endregion
            #region 2.3.- Datos de idnetificación del receptor
            //2.3. Datos para el Receptor -> estos datos son los que el cliente elige como receptor

            string Receptor_Nombre = comboBoxNombreReceptor.Text; // Razon social;
            string Receptor_Numero_Identificacion = comboBoxIdentificacionReceptor.Text;
            string Receptor_Identificacion_Tipo = "";

            // Maps the selected type text back to its code through a case-insensitive match on
            // Datos.tiposIdentificacion values. No match leaves the default pair, whose null key
            // becomes "99".
            Receptor_Identificacion_Tipo = Datos.tiposIdentificacion
            .FirstOrDefault(kvp => kvp.Value.Equals(comboBoxTipoIdentificacionReceptor.Text.Trim(), StringComparison.OrdinalIgnoreCase)).Key ?? "99";
            string Receptor_SeparadorFijoSegunHacienda = "-";
            #region 2.3.1.- Datos Otros si es que la factura se genera hacia un extranjero
            //2.3.1. En caso de que el cliente sea extranjero (Dato obligatorio)
            string Receptor_Otras_Señas = textBoxOtrasSenas.Text;
            #endregion

            #region 2.3.1.- Datos de Teléfono del Receptor
            string Telefono_CodigoPais = "506";
            int Telefono_NumeroCelular = 0;
            try
            {
                // The phone must parse as a 32-bit integer. Text with spaces or dashes shows a
                // message and stops processing before the XML is built.
                Telefono_NumeroCelular = int.Parse(textBoxTelefono.Text);
            }
            catch (FormatException exc) //tratar de obtener Celular del receptor
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show("Debe asignar un número de teléfono válido, sin guiones ni espacios", "Información necesaria para continuar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion

            #region 2.3.3.- Datos de venta
            // The sale-condition code comes from Datos.condicionesVenta by exact display text,
            // defaulting to 01. Code 02 fixes the credit term at 30 and any other code at 0.
            string condicionVenta = Datos.condicionesVenta.FirstOrDefault(x => x.Value == comboBoxCondicionVenta.Text).Key ?? "01";
            string plazoCredito = "";
            if (condicionVenta == "02")
            {
                plazoCredito = "30";
            }
            else { plazoCredito = "0"; }

            string Otros_otroTexto = textBoxComentarios.Text;
            #endregion
            #endregion

            #region 3.- Creación del documento XML
            try
            {
                // Builds the document in the append order below. The root element is attached to
                // the document only at the end, after all children exist. The file is saved as the
                // consecutive plus _fact.xml in the temp folder, which is the name the signing
                // step opens.
                XmlDocument documento = new XmlDocument();

                #region 3.1.1.- Encabezado del XML
                XmlDeclaration declaracionXML = documento.CreateXmlDeclaration("1.0", "UTF-8", null);
                documento.AppendChild(declaracionXML);

                XmlElement comprobante = documento.CreateElement(customizacionComprobante[0]);
                // The default namespace is written as a plain xmlns attribute taken from the
                // type's URI, alongside the xsd and xsi prefixes.
                comprobante.SetAttribute("xmlns", customizacionComprobante[2]);
                comprobante.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
                comprobante.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                #endregion


                #region 3.1.2.- Datos Obligatorios Encabezado de XML: Clave, Código Actividad, Consecutivo, Fecha Emisión

                AgregarNodo(documento, comprobante, "Clave", claveNumerica);

                AgregarNodo(documento, comprobante, "ProveedorSistemas", ProveedorSistemas);

                string EmisorComercial_Nombre = "";
                string EmisorComercial_email = "";
                // Scans all activities. The last one whose description equals the selected text,
                // ignoring case and outer spaces, supplies the activity code, trade name and
                // e-mail. When that activity's e-mail is empty, the user's e-mail is used.
                for (int i = 0; i < Datos.configuracion.Usuario.Actividades.Count; i++)
                {
                    if (Datos.configuracion.Usuario.Actividades[i].Descripcion.Trim().ToLower() == comboBoxActividadEmisor.Text.Trim().ToLower())
                    {
                        codigoActividadEmisor = Datos.configuracion.Usuario.Actividades[i].Codigo;
                        EmisorComercial_Nombre = Datos.configuracion.Usuario.Actividades[i].NombreComercial;
                        if (Datos.configuracion.Usuario.Actividades[i].Email != "")
                        {
                            EmisorComercial_email = Datos.configuracion.Usuario.Actividades[i].Email;
                        }
                        else { EmisorComercial_email = Datos.configuracion.Usuario.Email; }

                    }
                }
                AgregarNodo(documento, comprobante, "CodigoActividadEmisor", codigoActividadEmisor);

                //INGRESO DE CODIGO ACTIVIDAD RECEPTOR
                string actividadReceptor = comboBoxActividadReceptor.Text.Split('-')[0];
                // The node is left out for type codes 04 and 09 and for receivers of type 06.
                // Otherwise it carries the combo text before the first hyphen.
                if (customizacionComprobante[1] != "04" && customizacionComprobante[1] != "09" && Receptor_Identificacion_Tipo != "06")
                {
                    AgregarNodo(documento, comprobante, "CodigoActividadReceptor", actividadReceptor);
                }
                //---------------------------------------


                AgregarNodo(documento, comprobante, "NumeroConsecutivo", consulta);

                AgregarNodo(documento, comprobante, "FechaEmision", fechaEmision);


                // Nodo Emisor
                XmlElement emisor = documento.CreateElement("Emisor");


                comprobante.AppendChild(emisor);

                XmlElement Emisor_Nombre = documento.CreateElement("Nombre");
                Emisor_Nombre.InnerText = Datos.configuracion.Usuario.Nombre;

                emisor.AppendChild(Emisor_Nombre);

                XmlElement Emisor_identificacion = documento.CreateElement("Identificacion");


                // Emitter type code, found with the same text-to-code lookup used for the receiver
                // and defaulting to 99.
                string tipoIdentificacionEmisor = Datos.tiposIdentificacion
                 .FirstOrDefault(kvp => kvp.Value.Equals(Datos.configuracion.Usuario?.TipoIdentificacion?.Trim(), StringComparison.OrdinalIgnoreCase))
                 .Key ?? "99";
                AgregarNodo(documento, Emisor_identificacion, "Tipo", tipoIdentificacionEmisor); //<- estos datos son del tipo de documento como cedula NI u otros
                AgregarNodo(documento, Emisor_identificacion, "Numero", Datos.configuracion.Usuario.Identificacion);
                emisor.AppendChild(Emisor_identificacion);
                AgregarNodo(documento, emisor, "NombreComercial", EmisorComercial_Nombre);

                XmlElement Emisor_ubicacion = documento.CreateElement("Ubicacion");
                emisor.AppendChild(Emisor_ubicacion);

                AgregarNodo(documento, Emisor_ubicacion, "Provincia", Datos.configuracion.Usuario.Ubicacion.Provincia);
                AgregarNodo(documento, Emisor_ubicacion, "Canton", Datos.configuracion.Usuario.Ubicacion.Canton);
                AgregarNodo(documento, Emisor_ubicacion, "Distrito", Datos.configuracion.Usuario.Ubicacion.Distrito);

                AgregarNodo(documento, Emisor_ubicacion, "OtrasSenas", Datos.configuracion.Usuario.Ubicacion.OtrasSenas);

                XmlElement Emisor_Telefono = documento.CreateElement("Telefono");
                emisor.AppendChild(Emisor_Telefono);

                AgregarNodo(documento, Emisor_Telefono, "CodigoPais", ClaveCodigoPais);
                AgregarNodo(documento, Emisor_Telefono, "NumTelefono", Datos.configuracion.Usuario.Telefono);
                AgregarNodo(documento, emisor, "CorreoElectronico", EmisorComercial_email);



                XmlElement receptor = documento.CreateElement("Receptor");
                XmlElement Receptor_identificacion = documento.CreateElement("Identificacion");
                XmlElement Receptor_ubicacion = documento.CreateElement("Ubicacion");
                comprobante.AppendChild(receptor);

                AgregarNodo(documento, receptor, "Nombre", Receptor_Nombre);
                receptor.AppendChild(Receptor_identificacion);
                AgregarNodo(documento, Receptor_identificacion, "Tipo", Receptor_Identificacion_Tipo);
                AgregarNodo(documento, Receptor_identificacion, "Numero", Receptor_Numero_Identificacion);

                // Receivers of type 05 and type-09 documents carry only OtrasSenasExtranjero, with
                // no Ubicacion or Telefono. All others get location codes from
                // ubicacionesReceptor, the address text and the phone with country code 506.
                if (Receptor_Identificacion_Tipo == "05"||customizacionComprobante[1]=="09")
                {
                    XmlElement Receptor_Otras_Señas_Extranjero = documento.CreateElement("OtrasSenasExtranjero");
                    Receptor_Otras_Señas_Extranjero.InnerText = Receptor_Otras_Señas;
                    receptor.AppendChild(Receptor_Otras_Señas_Extranjero);
                }
                else
                {
                    receptor.AppendChild(Receptor_ubicacion);

                    AgregarNodo(documento, Receptor_ubicacion, "Provincia", ubicacionesReceptor[0].ToString("D1"));
                    AgregarNodo(documento, Receptor_ubicacion, "Canton", ubicacionesReceptor[1].ToString("D2"));
                    AgregarNodo(documento, Receptor_ubicacion, "Distrito", ubicacionesReceptor[2].ToString("D2"));

                    AgregarNodo(documento, Receptor_ubicacion, "OtrasSenas", Receptor_Otras_Señas);

                    XmlElement Receptor_Telefono = documento.CreateElement("Telefono");
                    receptor.AppendChild(Receptor_Telefono);

                    AgregarNodo(documento, Receptor_Telefono, "CodigoPais", Telefono_CodigoPais);
                    AgregarNodo(documento, Receptor_Telefono, "NumTelefono", Telefono_NumeroCelular.ToString());
                }

                // The receiver e-mail is written for every receiver type, after the branch above.
                AgregarNodo(documento, receptor, "CorreoElectronico", textBoxEmail.Text); //envía el correo al Receptor

                AgregarNodo(documento, comprobante, "CondicionVenta", condicionVenta);
                AgregarNodo(documento, comprobante, "PlazoCredito", plazoCredito);
                #endregion



                XmlElement detalleServicio = documento.CreateElement("DetalleServicio");
                int linea = 0;



                // Notes recompute the totals here from the grid. For other types, the fields hold
                // whatever the last grid edit or other-charges update left.
                if (comboBoxTipoComprobante.Text == "Nota de crédito electrónica" || comboBoxTipoComprobante.Text == "Nota de débito electrónica")
                {
                    CalcularTotalesGenerales();
                }
                // Añadir las líneas a la factura y calcular cuánto es el impuesto
                foreach (DataGridViewRow fila in dGVFilasFactura.Rows)
                {
                    // linea counts only real rows, so numbers run 1, 2, 3 in grid order. Rows with
                    // zero quantity still take a number and add an empty LineaDetalle.
                    if (!fila.IsNewRow)
                    {
                        linea += 1;
                        Tuple<XmlElement> Lineas = generarLineaXML(linea, customizacionComprobante[1], documento, fila);
                        detalleServicio.AppendChild(Lineas.Item1);
                    }
                }

                comprobante.AppendChild(detalleServicio);
                // Snapshots the shared other-charges total for TotalOtrosCargos and the later
                // total recomputation for notes.
                totalOtrosCargos = Datos.totalOtrosCargos;
                #region 3.2.1.- Datos opcionales Otros Cargos

                // Adds one OtrosCargos element per row of the shared other-charges table, only
                // when the table has rows and the shared total is positive. Cell values are
                // written with their default ToString text.
                if (Datos.dataTableOtrosCargos != null && Datos.dataTableOtrosCargos.Rows.Count > 0 && Datos.totalOtrosCargos > 0.00000M)
                {
                    for (int i = 0; i < Datos.dataTableOtrosCargos.Rows.Count; i++)
                    {
                        XmlElement otrosCargos = documento.CreateElement("OtrosCargos");
                        AgregarNodo(documento, otrosCargos, "TipoDocumentoOC", Datos.dataTableOtrosCargos.Rows[i]["Codigo"].ToString());
                        AgregarNodo(documento, otrosCargos, "Detalle", Datos.dataTableOtrosCargos.Rows[i]["Descripcion"].ToString());
                        AgregarNodo(documento, otrosCargos, "PorcentajeOC", Datos.dataTableOtrosCargos.Rows[i]["Porcentaje"].ToString());
                        AgregarNodo(documento, otrosCargos, "MontoCargo", Datos.dataTableOtrosCargos.Rows[i]["MontoCargo"].ToString());
                        comprobante.AppendChild(otrosCargos);
                    }

                }
                #endregion
                #region 3.3.1.- Sección finalización del archivo XML: ResumenFactura
                // ResumenFactura children follow the append order below: currency, services
                // totals, goods totals, TotalGravado and TotalExento with their optional
                // companions, TotalVenta, TotalDescuentos, TotalVentaNeta, the tax breakdown,
                // TotalImpuesto and the fixed zero fields, TotalOtrosCargos, MedioPago and
                // TotalComprobante.
                XmlElement resumenFactura = documento.CreateElement("ResumenFactura");

                XmlElement codigoTipoMoneda = documento.CreateElement("CodigoTipoMoneda");
                comprobante.AppendChild(resumenFactura);
                resumenFactura.AppendChild(codigoTipoMoneda);
                AgregarNodo(documento, codigoTipoMoneda, "CodigoMoneda", codigoMoneda);
                AgregarNodo(documento, codigoTipoMoneda, "TipoCambio", tipoCambio);

                AgregarNodo(documento, resumenFactura, "TotalServGravados", totalServGravados.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                AgregarNodo(documento, resumenFactura, "TotalServExentos", totalServExentos.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                //para facturas de exportación nunca existen servExonerado ni servNoSujeto
                if (customizacionComprobante[1]!="09")
                {
                    // Exonerated and not-subject totals are written only when non-zero, and never
                    // for type 09.
                    if (totalServExonerado != 0.00M)
                    {
                        AgregarNodo(documento, resumenFactura, "TotalServExonerado", totalServExonerado.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                    }

                    if (totalServNoSujeto != 0.00M)
                    {
                        AgregarNodo(documento, resumenFactura, "TotalServNoSujeto", totalServNoSujeto.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }

                AgregarNodo(documento, resumenFactura, "TotalMercanciasGravadas", totalMercanciasGravadas.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                AgregarNodo(documento, resumenFactura, "TotalMercanciasExentas", totalMercanciasExentas.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                if (customizacionComprobante[1] != "09")
                {
                    if (totalMercExonerada != 0.00M)
                    {
                        AgregarNodo(documento, resumenFactura, "TotalMercExonerada", totalMercExonerada.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }

                if (customizacionComprobante[1] != "09")
                {
                    if (totalMercNoSujeta != 0.00M)
                    {
                        AgregarNodo(documento, resumenFactura, "TotalMercNoSujeta", totalMercNoSujeta.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }

                AgregarNodo(documento, resumenFactura, "TotalGravado", totalGravado.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                AgregarNodo(documento, resumenFactura, "TotalExento", totalExento.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                if (customizacionComprobante[1] != "09")
                {
                    //Datos Opcionales en caso de no existir
                    if (totalExonerado != 0.00M)
                    {
                        AgregarNodo(documento, resumenFactura,
                            "TotalExonerado", totalExonerado.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                    }
                    if (totalNoSujeto != 0.00M)
                    {
                        AgregarNodo(documento, resumenFactura,
                            "TotalNoSujeto", totalNoSujeto.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }

                AgregarNodo(documento, resumenFactura, "TotalVenta", subtotal.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));

                // TotalDescuentos appears only for a positive discount, between TotalVenta and
                // TotalVentaNeta.
                if (totalDescuento > 0.00M)
                {
                    AgregarNodo(documento, resumenFactura, "TotalDescuentos", totalDescuento.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                }

                AgregarNodo(documento, resumenFactura, "TotalVentaNeta", totalVentaNeta.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));

                XmlElement totalDesgloseImpuesto = documento.CreateElement("TotalDesgloseImpuesto");
                #region 3.3.2.- Prepara las tablas de impuestos para el XML
                // Column 0 takes each rate code in dictionary order, converted from text, so "08"
                // becomes 8. Columns 2 and 3 are then zeroed for all 11 rows, so nothing carries
                // over from the previous document.
                for (int i = 0; i < Datos.codigoTarifaIVA.Count; i++)
                {
                    tablaIVAS[i, 0] = Convert.ToDecimal(Datos.codigoTarifaIVA.Keys.ElementAt(i));
                }



                for (int j = 0; j < tablaIVAS.GetLength(0); j++)
                {
                    tablaIVAS[j, 2] = 0.00000M;
                    tablaIVAS[j, 3] = 0.00000M;
                }

                // A non-exonerated row adds its IVANeto and Subtotal to the table row given by its
                // Datos.tarifasIVA key minus one, so key "08" goes to row 7. A row whose rate text
                // matches no entry adds nothing. ParsearDecimal throws on text that is not a
                // number.
                foreach (DataGridViewRow fila in dGVFilasFactura.Rows)
                {
                    if (fila.IsNewRow) { continue; }

                    // Convert.ToBoolean treats a null cell as false, so rows never ticked take the
                    // non-exonerated branch.
                    bool exoneracion = Convert.ToBoolean(fila.Cells["Exoneracion"].Value);

                    // Calcula el impuesto de cada línea

                    if (exoneracion == false)
                    {
                        string tarifaTexto = fila.Cells["TarifaIVA"].Value?.ToString()?.ToLower().Trim() ?? "";
                        var tarifaSeleccionada = Datos.tarifasIVA.FirstOrDefault(t => tarifaTexto.Contains(t.Value.ToLower()));

                        if (!string.IsNullOrEmpty(tarifaSeleccionada.Key))
                        {
                            int indice = int.Parse(tarifaSeleccionada.Key) - 1;
                            tablaIVAS[indice, 2] += ParsearDecimal(fila.Cells["IVANeto"].Value);
                            tablaIVAS[indice, 3] += ParsearDecimal(fila.Cells["Subtotal"].Value);
                        }
                    }
                    else if (exoneracion == true)
                    {
                        // An exonerated row adds only to row 7, a tax of subtotal × (13 −
                        // percentage)%. Subtotal 1000 with 5 gives 1000 / 13 × 8 × 0.13 = 80; with
                        // 0 it gives 130, and with 13 it gives 0. Percentages other than 0, 5, 9,
                        // 11, 12 and 13 add nothing. byte.Parse needs a whole number from 0 to
                        // 255.
                        if (byte.Parse(fila.Cells["PorcentajeExoneracion"].Value.ToString()) == 0)// si es 0 
                        {
                            tablaIVAS[7, 2] += decimal.TryParse(fila.Cells["Subtotal"].Value?.ToString(), out var s0)
                                ? (s0 / 13) * 13 * 0.13M
                                : 0.00M;
                        }
                        else if (byte.Parse(fila.Cells["PorcentajeExoneracion"].Value.ToString()) == 5)// si es 5 
                        {
                            tablaIVAS[7, 2] += decimal.TryParse(fila.Cells["Subtotal"].Value?.ToString(), out var s5)
                                ? (s5 / 13) * 8 * 0.13M
                                : 0.00M;
                        }
                        else if (byte.Parse(fila.Cells["PorcentajeExoneracion"].Value.ToString()) == 9) // si es 9 
                        {
                            tablaIVAS[7, 2] += decimal.TryParse(fila.Cells["Subtotal"].Value?.ToString(), out var s9)
                                ? (s9 / 13) * 4 * 0.13M
                                : 0.00M;
                        }
                        else if (byte.Parse(fila.Cells["PorcentajeExoneracion"].Value.ToString()) == 11) // si es 11 
                        {
                            tablaIVAS[7, 2] += decimal.TryParse(fila.Cells["Subtotal"].Value?.ToString(), out var s11)
                                ? (s11 / 13) * 2 * 0.13M
                                : 0.00M;
                        }
                        else if (byte.Parse(fila.Cells["PorcentajeExoneracion"].Value.ToString()) == 12) // si es 12 
                        {
                            tablaIVAS[7, 2] += decimal.TryParse(fila.Cells["Subtotal"].Value?.ToString(), out var s12)
                                ? (s12 / 13) * 1 * 0.13M
                                : 0.00M;
                        }
                        else if (byte.Parse(fila.Cells["PorcentajeExoneracion"].Value.ToString()) == 13) // si es 13 
                        {
                            tablaIVAS[7, 2] += decimal.TryParse(fila.Cells["Subtotal"].Value?.ToString(), out var s13) //si hay exoneración al 100%
                                ? (s13 / 13) * 0 * 0.13M
                                : 0.00M;
                        }
                    }

                }

                // TotalImpuesto is rebuilt from the breakdown rows written, not from the grid sum,
                // so it can differ from the tax that CalcularTotalesGenerales put into
                // totalComprobante.
                totalImpuesto = 0.00000M;
                // Agregar al XML los totales de TotalDesgloseImpuesto
                for (int j = 0; j < tablaIVAS.GetLength(0); j++)
                {
                    // A breakdown entry is written for each row with a tax or taxable amount, and
                    // for the code-8 row whenever anything is exonerated, even if its amounts are
                    // zero. The code is written back as two digits, so 8 gives "08".
                    if (tablaIVAS[j, 2] > 0.00M || tablaIVAS[j, 3] > 0.00M || ((int)tablaIVAS[j, 0] == 8 && totalExonerado > 0.00000M))
                    {
                        totalDesgloseImpuesto = documento.CreateElement("TotalDesgloseImpuesto");

                        // Agregar nodos solo si hay algun valor que mostrar
                        AgregarNodo(documento, totalDesgloseImpuesto, "Codigo", "01");
                        AgregarNodo(documento, totalDesgloseImpuesto, "CodigoTarifaIVA", ((int)tablaIVAS[j, 0]).ToString("D2"));
                        AgregarNodo(documento, totalDesgloseImpuesto, "TotalMontoImpuesto", tablaIVAS[j, 2].ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));

                        totalImpuesto += tablaIVAS[j, 2];

                        if (totalImpuesto > 0.00000M)
                        {
                            resumenFactura.AppendChild(totalDesgloseImpuesto);

                        }
                        resumenFactura.AppendChild(totalDesgloseImpuesto);
                    }

                }

                #endregion
                #region 3.3.3.- Finalización sección ResumenFactura -> TotalImpuesto, TotalOtrosCargos
                AgregarNodo(documento, resumenFactura, "TotalImpuesto", totalImpuesto.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                // Type 09 omits TotalImpAsumEmisorFabrica. TotalIVADevuelto is always written as
                // zero.
                if (customizacionComprobante[1] != "09")
                {
                    AgregarNodo(documento, resumenFactura, "TotalImpAsumEmisorFabrica", 0.0.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));
                }
                AgregarNodo(documento, resumenFactura, "TotalIVADevuelto", 0.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));

                AgregarNodo(documento, resumenFactura, "TotalOtrosCargos", totalOtrosCargos.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture));

                #endregion
                #region 3.3.4.- Información de referencia y Mediopago

                #region 3.3.4.1- Información de referencia
                // Notes add InformacionReferencia. The referenced document type is taken from
                // characters 29 and 30 of the 50-character reference key; in a key laid out like
                // claveNumerica these are characters 8 and 9 of its consecutive. The reason code
                // comes from the selected reason text, defaulting to 99, and Razon is the comments
                // text. FechaEmisionIR receives this document's own emission time.
                if (comboBoxTipoComprobante.Text == "Nota de crédito electrónica" || comboBoxTipoComprobante.Text == "Nota de débito electrónica")
                {
                    string referencia = textBoxReferencia.Text;
                    string tipoDocIR = referencia.Substring(29, 2);

                    #region Asignación de clave/código de referencia
                    string codigoReferencia = Datos.referenciaNC_ND
                        .FirstOrDefault(x => x.Value.Equals(comboBoxRazonNC.Text.Trim(), StringComparison.OrdinalIgnoreCase)).Key ?? "99";
                    #endregion


                    XmlElement informacionReferencia = documento.CreateElement("InformacionReferencia");

                    AgregarNodo(documento, informacionReferencia, "TipoDocIR", tipoDocIR);
                    AgregarNodo(documento, informacionReferencia, "Numero", referencia);
                    AgregarNodo(documento, informacionReferencia, "FechaEmisionIR", fechaEmision);
                    AgregarNodo(documento, informacionReferencia, "Codigo", codigoReferencia);
                    AgregarNodo(documento, informacionReferencia, "Razon", textBoxComentarios.Text); //esto es lo que indica la justificación de emisión en caso de nota de crédito o debito

                    comprobante.AppendChild(informacionReferencia);
                }
                #endregion
                #region 3.3.4.2.- Medio de Pago
                XmlElement mediosDePago = documento.CreateElement("MedioPago");
                // For notes the total is recomputed with the breakdown-based tax. Other types keep
                // the totalComprobante from CalcularTotalesGenerales, and the same value goes to
                // TotalMedioPago and TotalComprobante.
                if (comboBoxTipoComprobante.Text == "Nota de crédito electrónica" || comboBoxTipoComprobante.Text == "Nota de débito electrónica")
                {
                    totalComprobante = totalVentaNeta + totalImpuesto + totalOtrosCargos; //se calcula nuevamente para evitar errores de formato de 5 decimales en TotalComprobante
                }
                AgregarNodo(documento, mediosDePago, "TipoMedioPago", comboBoxMedioPago.SelectedValue.ToString());
                AgregarNodo(documento, mediosDePago, "TotalMedioPago", totalComprobante.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture)); // Siempre y cuando corresponda al mismo valor que TotalComprobante

                // Asigna nodo de MedioPago en resumen de factura
                resumenFactura.AppendChild(mediosDePago);
                #endregion

                #region 3.3.4.3.- TotalComprobante

                // asigna el totalComprobante en formato Decimal a 5 valores
                XmlElement totalComprobanteNodo = documento.CreateElement("TotalComprobante");
                totalComprobanteNodo.InnerText = totalComprobante.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture);
                resumenFactura.AppendChild(totalComprobanteNodo);

                #endregion

                #endregion
                #endregion
                // Otros is added only when the comments are not empty, as the last child of the
                // root. For notes, the same text is also the reference reason.
                if (Otros_otroTexto != "")
                {
                    XmlElement Otros = documento.CreateElement("Otros");
                    AgregarNodo(documento, Otros, "OtroTexto", Otros_otroTexto);
                    comprobante.AppendChild(Otros);
                }


                documento.AppendChild(comprobante);
                string documentosFolderSave = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "Facturador GalriVan",
                "temp"
                );

                // When the temp folder is missing, the application folder and its temp folder are
                // created before saving.
                if (!Directory.Exists(documentosFolderSave))
                {
                    documentosFolderSave = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan");
                    Directory.CreateDirectory(documentosFolderSave);

                    documentosFolderSave = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "temp");
                    Directory.CreateDirectory(documentosFolderSave);
                }
                // Define la ruta del archivo         
                string rutaArchivo = Path.Combine(documentosFolderSave, consulta + "_fact.xml");
                documento.Save(rutaArchivo);  // Guarda el archivo XML
            }
            catch (Exception exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show(
                    "No se pudo guardar el archivo XML.\n\n" +
                    "Posibles causas:\n" +
                    "- Espacio insuficiente en el disco.\n" +
                    "- Falta de permisos para escribir en la carpeta.\n" +
                    "- El archivo está en uso por otro programa.",
                    "Error al guardar archivo", MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                return;
            }

            #endregion

            // Local helper used by the breakdown loop. Like SafeDecimal it turns commas into dots
            // and reads null as 0, but decimal.Parse throws on bad text instead of returning a
            // default.
            decimal ParsearDecimal(object valorCelda)
            {
                string texto = valorCelda?.ToString() ?? "0";
                return decimal.Parse(texto.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
            }

            labelProceso.Text = "Enviando...";
            string rutaP12 = ""; //certificado para firmar
            string contrasena = "";
            string ambiente = "";
            // The environment radio buttons choose both the certificate source and the environment
            // tag sent with the document. With neither checked, the certificate path, PIN and tag
            // stay empty.
            if (radioButtonPruebas.Checked
                )
            {
                rutaP12 = @"E:\Servidor\Trabajo 2025\Llave criptografica pruebas\012345678901.p12";//ruta de laves criptográficas
                contrasena = "PIN_PRUEBAS_PLACEHOLDER";
                ambiente = "api-stag";


            }
            else if (radioButtonProduccion.Checked)
            {
                // Production takes the key file name and PIN from the saved configuration and
                // looks for the file in the application's key folder under Documents.
                rutaP12 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "llaveCriptografica", Datos.configuracion.LlaveCriptografica.Archivo); // Ruta segura
                contrasena = Datos.configuracion.LlaveCriptografica.Pin;
                ambiente = "api-prod";
            }

            #region Aplicación del X509Certificate2 para firmar el documento - CON CATCH DE ERRORES

            try
            {
                // Loads the PKCS#12 certificate with its PIN into the machine key store. It signs
                // the saved XML as an enveloped XAdES signature whose policy identifier is the
                // document type's namespace URI, and saves the signed copy beside the original
                // with the _fact_firmado suffix.
                var certificado = new X509Certificate2(rutaP12, contrasena, X509KeyStorageFlags.MachineKeySet);
                XadesService xadesService = new XadesService();

                SignatureParameters parametros = new SignatureParameters();
                parametros.SignaturePolicyInfo = new SignaturePolicyInfo();
                parametros.SignaturePolicyInfo.PolicyIdentifier = customizacionComprobante[2];
                parametros.SignaturePolicyInfo.PolicyHash = "Ohixl6upD6av8N7pEvDABhEL6hM=";
                parametros.SignaturePackaging = SignaturePackaging.ENVELOPED;
                parametros.Signer = new Signer(certificado);

                using (FileStream archivoXml = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Facturador GalriVan\\temp\\" + consulta + "_fact.xml", FileMode.Open))
                {
                    xadesService.Sign(archivoXml, parametros).Save(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Facturador GalriVan\\temp\\" + consulta + "_fact_firmado.xml");
                }
            }
            catch (System.Security.Cryptography.CryptographicException exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show(
                    "No se pudo firmar el documento electrónico.\n\n" +
                    "Posibles causas:\n" +
                    "- La llave criptográfica no es válida o está dañada.\n" +
                    "- La clave PIN de la llave es incorrecta.\n" +
                    "- El archivo de la llave no se encuentra o no tiene permisos de acceso.",
                    "Error al firmar documento", MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                return;
            }
            catch (UnauthorizedAccessException exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show(
                    "No se pudo guardar el archivo XML.\n\n" +
                    "Posibles causas:\n" +
                    "- No tiene permisos para escribir en la carpeta.\n" +
                    "- La carpeta está protegida por el sistema.",
                    "Error de permisos", MessageBoxButtons.OK, MessageBoxIcon.Warning
                );

                return;
            }
            catch (IOException exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show(
                    "No se pudo guardar el archivo XML.\n\n" +
                    "Posibles causas:\n" +
                    "- Espacio insuficiente en el disco.\n" +
                    "- El archivo está en uso por otro programa.\n" +
                    "- Problemas de acceso al disco.",
                    "Error de disco", MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                return;
            }

            catch (System.Xml.XmlException exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show(
                    "El documento XML no es válido y no se pudo generar correctamente.\n\n" +
                    "Revise los datos ingresados en los campos.",
                    "Error en estructura XML", MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                return;
            }
            catch (Exception exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show(
                    "No se pudo firmar el archivo XML por un error inesperado.\n\n" +
                    "Revise su espacio en disco, permisos de carpeta o si el archivo XML está bloqueado.",
                    "Error inesperado", MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                return;
            }
            #endregion

            #region Identificacion_Extranjero y ubicación vacías para envío a Hacienda
            // These stay empty and are passed to Receptor as they are.
            string Receptor_identificacionExtranjero = "";
            string Receptor_Provincia = "";
            string Receptor_Canton = "";

            // The emitter object is built from the saved user configuration, with country code 506
            // and both phone numbers. The send request reads its identification type and number.
            Emisor emisorCrear = new Emisor(Datos.configuracion.Usuario.Nombre, Datos.configuracion.Usuario.TipoIdentificacion,
            Datos.configuracion.Usuario.Identificacion, Datos.configuracion.Usuario.Ubicacion.Provincia, Datos.configuracion.Usuario.Ubicacion.Canton,
            Datos.configuracion.Usuario.Ubicacion.Distrito, Datos.configuracion.Usuario.Ubicacion.Barrio, Datos.configuracion.Usuario.Ubicacion.OtrasSenas,
           "506", Datos.configuracion.Usuario.Telefono, Datos.configuracion.Usuario.Celular, Datos.configuracion.Usuario.Email);

            #region Convertir ubicación de Provincia, Canton y Distrito

            // Runs after the XML is signed, so it changes only in-memory state.
            // ubicacionesReceptor gets the codes of the row whose names match the three combos.
            // ubicacionesEmisor[3..5] get the names of the row matching the emitter's configured
            // codes. Convert.ToInt32 throws for a configured code that is not a number.
            foreach (DataRow drZonas in Datos.dataTableZonas.Rows)
            {
                if (drZonas["Provincia"].ToString() == comboBoxProvincia.Text && drZonas["Canton"].ToString() == comboBoxCanton.Text
                    && drZonas["Distrito"].ToString() == comboBoxDistrito.Text)
                {
                    ubicacionesReceptor[0] = Byte.Parse(drZonas["CodigoProvincia"].ToString()); // ID
                    ubicacionesReceptor[1] = Byte.Parse(drZonas["CodigoCanton"].ToString()); // ID
                    ubicacionesReceptor[2] = Byte.Parse(drZonas["CodigoDistrito"].ToString()); // ID
                }
                if (Convert.ToInt32(drZonas["CodigoProvincia"]) == Convert.ToInt32(Datos.configuracion.Usuario.Ubicacion.Provincia)
                    && Convert.ToInt32(drZonas["CodigoCanton"]) == Convert.ToInt32(Datos.configuracion.Usuario.Ubicacion.Canton)
                    && Convert.ToInt32(drZonas["CodigoDistrito"]) == Convert.ToInt32(Datos.configuracion.Usuario.Ubicacion.Distrito))
                {
                    ubicacionesEmisor[3] = drZonas["Provincia"].ToString();
                    ubicacionesEmisor[4] = drZonas["Canton"].ToString();
                    ubicacionesEmisor[5] = drZonas["Distrito"].ToString();
                }
            }
            #endregion

            //2.4. Creación del Objeto Receptor
            Receptor recepCrear = new Receptor(Receptor_Nombre, Receptor_Identificacion_Tipo,
            Receptor_Numero_Identificacion, Receptor_identificacionExtranjero, Receptor_Provincia, Receptor_Canton,
            Receptor_SeparadorFijoSegunHacienda, Receptor_Otras_Señas, Telefono_CodigoPais, Telefono_NumeroCelular,
            textBoxEmail.Text);  //email del receptor
            #endregion


            #region Creación del objeto Recepcion
            // Recepcion gathers the key, emission time, emitter, receiver and signed XML. Its
            // clave and fecha and the two parties' identifications are what the send request
            // reads.
            Recepcion recepcion = new Recepcion();

            // Asignar propiedades
            recepcion.emisor = emisorCrear;
            recepcion.receptor = recepCrear;

            // Leer la firma en string
            string XML_Firmado = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Facturador GalriVan\\temp\\" + consulta + "_fact_firmado.xml", Encoding.UTF8);

            #region Objeto Recepcion enviado al servidor

            // Parses the signed file and stores its OuterXml, passed through
            // Funciones.EncodeStrToBase64, in comprobanteXml.
            XmlDocument xmlVal = new XmlDocument();
            xmlVal.LoadXml(XML_Firmado); // <- AQUÍ TOMA EL XML  FIRMADO
            recepcion.clave = claveNumerica;
            recepcion.fecha = fechaEmision;
            recepcion.comprobanteXml = Funciones.EncodeStrToBase64(xmlVal.OuterXml);
            xmlVal = null; // ya no se necesita en memoria


            #endregion
            #endregion

            // Comprobante XML firmado
            string contenidoXmlFirmado = "";
            // contenidoXmlFirmado receives the signed file's plain text, and that text is what goes
            // out as contenidoXml.
            string rutaComprobanteFirmado = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "temp", consulta + "_fact_firmado.xml");

            try
            {
                if (File.Exists(rutaComprobanteFirmado))
                {
                    contenidoXmlFirmado = File.ReadAllText(rutaComprobanteFirmado, Encoding.UTF8);
                }
                else
                {
                    MessageBox.Show("No se encontró el archivo firmado.\n\nVerifique que el archivo XML existe y se encuentre firmado correctamente.", "Archivo no encontrado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (UnauthorizedAccessException exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show(
                    "No se pudo leer el archivo firmado.\n\n" +
                    "Posibles causas:\n" +
                    "- Falta de permisos para acceder a la carpeta.\n" +
                    "- El archivo está protegido por el sistema.",
                    "Error de permisos", MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                return;
            }
            catch (IOException exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show(
                    "No se pudo leer el archivo firmado.\n\n" +
                    "Posibles causas:\n" +
                    "- El archivo está en uso por otro programa.\n" +
                    "- Problemas de acceso al disco.",
                    "Error de lectura", MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                return;
            }
            catch (Exception exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show(
                    "Ocurrió un error inesperado al procesar el archivo XML firmado.",
                    "Error inesperado", MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                return;
            }

            #region lectura de Json y conexion al servidor para envío de información clave
            /*  Se comunica con el server para enviar datos de la factura ya firmada
                y obtener el estado del comprobante ante Hacienda.
            */
            string receivedData = "";
            string estado = "";
            try
            {
                // 1. Ruta del archivo del logo
                string logoFacturador = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "logos", Datos.configuracion.Usuario.Actividades[comboBoxActividadEmisor.SelectedIndex].Logo);

                // 2. Convertir la imagen a bytes
                byte[] imageBytes = Array.Empty<byte>();

                // The logo of the selected emitter activity is sent as Base64. When its file is
                // missing, Funciones.CrearLogoGeneral supplies a 275 × 150 image instead.
                if (File.Exists(logoFacturador))
                {
                    // Si la imagen existe, la convertimos a bytes
                    imageBytes = File.ReadAllBytes(logoFacturador);
                }
                else
                {
                    // Si la imagen no existe, creamos un logo general de tamaño 275x150
                    const int width = 275;
                    const int height = 150;

                    imageBytes = Funciones.CrearLogoGeneral(width, height);

                }
                // 3. Convertir bytes base64
                string logo_base64 = Convert.ToBase64String(imageBytes);

                // Opens a second connection to the same server, with 10-second send and receive
                // timeouts. One newline-terminated JSON line carries the environment tag, key,
                // date, party identifications, sending credentials, signed XML and logo.
                using (TcpClient cliente = new TcpClient())
                {
                    cliente.ReceiveTimeout = 10000;
                    cliente.SendTimeout = 10000;

                    cliente.Connect(Datos.direccionIP, Datos.puerto);

                    using (NetworkStream stream = cliente.GetStream())
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        var solicitud = new
                        {
                            peticion = "enviarXML",
                            ambiente = ambiente,
                            clave = recepcion.clave,
                            fecha = recepcion.fecha,
                            tipoEmisor = recepcion.emisor.Identificacion_Tipo,
                            identificacionEmisor = recepcion.emisor.Identificacion_Numero,
                            tipoReceptor = recepcion.receptor.Identificacion_Tipo,
                            identificacionReceptor = recepcion.receptor.Identificacion_Numero,
                            usuarioAPI = Datos.configuracion.LlaveCriptografica.UsuarioEnvio,
                            claveAPI = Datos.configuracion.LlaveCriptografica.ContrasenaEnvio,
                            contenidoXml = contenidoXmlFirmado,
                            logoBase64 = logo_base64
                        };


                        // NullValueHandling.Ignore leaves out of the JSON any property whose value
                        // is null, such as a missing credential.
                        string json = JsonConvert.SerializeObject(
                                            solicitud,
                                            Newtonsoft.Json.Formatting.None,
                                            new JsonSerializerSettings
                                            {
                                                NullValueHandling = NullValueHandling.Ignore
                                            }
                                            ) + "\n";
                        byte[] buffer = Encoding.UTF8.GetBytes(json);
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Flush();

                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            byte[] bufferRespuesta = new byte[4096];
                            try
                            {
                                int bytesRead;
                                // Reads until the server closes, so a reply in several segments
                                // arrives whole. An IOException, a read timeout included, is
                                // reported, and whatever arrived is still examined below.
                                while ((bytesRead = stream.Read(bufferRespuesta, 0, bufferRespuesta.Length)) > 0)
                                {
                                    memoryStream.Write(bufferRespuesta, 0, bytesRead);
                                }
                            }
                            catch (IOException exc)
                            {
                                Funciones.EnviarErrorCliente(exc);
                                MessageBox.Show("No se pudo mantener comunicación con el servidor.\n\nRevise si existe algún firewall o antivirus que bloquee la comunicación.\nPor favor intente nuevamente. Si el problema persiste, verifique su conexión a internet o contacte a soporte.", "Error de conexión", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            }
                            receivedData = Encoding.UTF8.GetString(memoryStream.ToArray());
                            // The state is recognised by exact substrings such as
                            // "ind-estado":"aceptado", written with no spaces. A processing state
                            // is shown in gold as no response. Any other reply shows a message and
                            // returns before the consecutive is recorded or the balance lowered.
                            if (receivedData.Contains("\"ind-estado\":\"aceptado\""))
                            {
                                estado = "aceptado";
                            }
                            else if (receivedData.Contains("\"ind-estado\":\"rechazado\""))
                            {
                                estado = "rechazado";
                            }
                            else if (receivedData.Contains("\"ind-estado\":\"procesando\""))
                            {
                                estado = "pendiente";
                            }
                            else
                            {
                                MessageBox.Show("No se pudo obtener una respuesta válida del Ministerio de Hacienda.\n\n"
                                  + "Intente nuevamente. Si el problema persiste, verifique su conexión a internet\n."
                                  , "Factura no procesada", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            if (string.Equals(estado, "aceptado", StringComparison.OrdinalIgnoreCase))
                            {
                                panelAceptacion.BackColor = Color.MediumSeaGreen;
                                labelProceso.BackColor = Color.MediumSeaGreen;
                                labelConsecutivo.BackColor = Color.MediumSeaGreen;
                                labelProceso.Text = "Estado: Aceptado";
                            }
                            else if (string.Equals(estado, "rechazado", StringComparison.OrdinalIgnoreCase))
                            {
                                panelAceptacion.BackColor = Color.Coral;
                                labelProceso.BackColor = Color.Coral;
                                labelConsecutivo.BackColor = Color.Coral;
                                labelProceso.Text = "Estado: Rechazado";
                            }
                            else
                            {
                                panelAceptacion.BackColor = Color.Goldenrod;
                                labelProceso.BackColor = Color.Goldenrod;
                                labelConsecutivo.BackColor = Color.Goldenrod;
                                labelProceso.Text = "No se obtuvo respuesta";
                            }
                        }
                    }
                }
                // Recorded only after a recognised state, so the next run refuses a server reply
                // equal to this consecutive.
                ultimoConsecutivoUsado = consulta; // Se guarda el ultimo consecutivo, para no intentar enviar una factura en caso de contingencia 

                // The shared document balance drops by one per send. At 0 or below, the process
                // button is disabled; from 1 to 4, a warning shows the remaining count.
                Datos.documentosDisponibles--;
                if (Datos.documentosDisponibles <= 0)
                {
                    buttonProcesar.Enabled = false;
                    MessageBox.Show($"Ha agotado la totalidad de sus documentos disponibles.\n\nPara continuar facturando, debe renovar su plan en la sección 'Activar'.",
                        "Saldo agotado", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Datos.documentosDisponibles <= 4)
                {
                    buttonProcesar.Enabled = true;
                    MessageBox.Show($"Su saldo es de:  {Datos.documentosDisponibles}.\n\nPuede solicitar más comprobantes o actualizar su plan en la sección de 'Activar'.\n",
                        "Documentos por agotarse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (SocketException exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show("No se pudo mantener comunicación con el servidor.\n\nRevise si existe algún firewall o antivirus que bloquee la comunicación.\nPor favor intente nuevamente. Si el problema persiste, verifique su conexión a internet o contacte a soporte.", "Error de conexión", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            catch (IOException exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show("Se estableció comunicación con el servidor del Ministerio de Hacienda, pero ocurrió un error al procesar la respuesta.\n\n" +
                    "Intente nuevamente. Si el problema persiste, verifique su conexión o contacte soporte.\n", "Factura no procesada", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            catch (UnauthorizedAccessException E)
            {
                // Unlike the other catches, this one does not return, so the shared other charges
                // below are still cleared.
                Funciones.EnviarErrorCliente(E);
                MessageBox.Show("La factura fue procesada por el Ministerio de Hacienda y tiene estado de: "+estado+", pero no se pudo guardar la copia local.\n\n"+
                    "Verifique permisos de carpeta o contacte soporte.\nDetalle: "+E.Message, "Error al guardar archivo", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception exc)
            {
                Funciones.EnviarErrorCliente(exc);
                MessageBox.Show("Ocurrió un error inesperado durante el proceso de facturación.\n\n" +
                    "Para verificar si su comprobante fue procesado revise lo siguiente:\n" +
                    "- Si recibió el comprobante electrónico por correo.\n" +
                    "- Si el comprobante aparece registrado en la base de datos (Consulta de Comprobantes).\n\n" +
                    "Si recibió el comprobante por correo pero no está registrado en la base de datos, comuníquese con soporte para subirlo al servidor.\n\n" +
                    "Si su comprobante no fue procesado, intente nuevamente.\n\n" +
                    "Si el problema persiste, contacte al soporte técnico."
                    , "Error inesperado", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion

            // Clears the shared other-charges rows and total so they do not carry into the next
            // document's totals or XML.
            Datos.dataTableOtrosCargos.Rows.Clear();
            Datos.totalOtrosCargos = 0.00M;
        }


        /// <summary>
        /// For any currency other than CRC, the rate is fetched by waiting synchronously on
        /// Datos.ObtenerTipoCambioAsync, and its venta value is shown with two decimals. A null
        /// result leaves the box enabled for manual entry. CRC locks the box at 1.00.
        /// </summary>
        private void comboBoxMoneda_SelectedIndexChanged(object sender, EventArgs e)
        {
            string monedaSeleccionada = comboBoxMoneda.SelectedValue.ToString();

            if (monedaSeleccionada != "CRC")
            {
                var tipoCambioBCCR = Datos.ObtenerTipoCambioAsync().GetAwaiter().GetResult(); //Asincronismo

                if (tipoCambioBCCR != null)
                {
                    textBoxTipoCambio.Enabled = true;
                    textBoxTipoCambio.Text = tipoCambioBCCR["venta"].ToString("F2"); // Redondea a 2 decimales para mostrar
                }
                else
                {
                    textBoxTipoCambio.Enabled = true;
                    MessageBox.Show("No se pudo obtener el tipo de cambio automáticamente.\nPor favor ingréselo manualmente.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                textBoxTipoCambio.Enabled = false;
                textBoxTipoCambio.Text = "1.00";
            }
        }


        /// <summary>
        /// Shows the chosen activity's code and loads its logo from the logos folder; a missing
        /// file is only logged. This handler also runs when the constructor selects the first
        /// activity.
        /// </summary>
        private void comboBoxActividadEmisor_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = comboBoxActividadEmisor.SelectedIndex;
            labelActEmisor.Text = Datos.configuracion.Usuario.Actividades[selectedIndex].Codigo;
            try
            {
                pictureBoxLogo.Image = Image.FromFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                    @"\Facturador GalriVan\logos\" + Datos.configuracion.Usuario.Actividades[selectedIndex].Logo);
                pictureBoxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            catch (FileNotFoundException e2)
            {
                Funciones.EnviarErrorCliente(e2);
            }
        }

        /// <summary>
        /// Resets both reference boxes to their hint text and loads the stored branch and register
        /// of the chosen type. The export type also disables the location combos, whose values the
        /// XML does not use for type 09.
        /// </summary>
        private void comboBoxTipoComprobante_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxFechaReferencia.Text = "Sólo para notas de crédito o débito";
            textBoxReferencia.Text = "Sólo para notas de crédito o débito";


            if (comboBoxTipoComprobante.Text == "Factura electrónica")
            {
                textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes.FE.Sucursal;
                textBoxCaja.Text = Datos.configuracion.UltimosComprobantes.FE.Caja;
            }
            else if (comboBoxTipoComprobante.Text == "Nota de débito electrónica")
            {
                textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes.ND.Sucursal;
                textBoxCaja.Text = Datos.configuracion.UltimosComprobantes.ND.Caja;
            }
            else if (comboBoxTipoComprobante.Text == "Nota de crédito electrónica")
            {
                textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes.NC.Sucursal;
                textBoxCaja.Text = Datos.configuracion.UltimosComprobantes.NC.Caja;
            }
            else if (comboBoxTipoComprobante.Text == "Tiquete electrónico")
            {
                textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes.TE.Sucursal;
                textBoxCaja.Text = Datos.configuracion.UltimosComprobantes.TE.Caja;
            }
            else if (comboBoxTipoComprobante.Text == "Factura electrónica de compras")
            {
                textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes.FEC.Sucursal;
                textBoxCaja.Text = Datos.configuracion.UltimosComprobantes.FEC.Caja;
            }
            else if (comboBoxTipoComprobante.Text == "Factura electrónica de exportación")
            {
                textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes.FEE.Sucursal;
                textBoxCaja.Text = Datos.configuracion.UltimosComprobantes.FEE.Caja;
            }
            else if (comboBoxTipoComprobante.Text == "Recibo Electrónico de Pago")
            {
                textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes.RP.Sucursal;
                textBoxCaja.Text = Datos.configuracion.UltimosComprobantes.RP.Caja;
            }
            if (comboBoxTipoComprobante.Text == "Factura electrónica de exportación")
            {
                comboBoxProvincia.Enabled = false;
                comboBoxCanton.Enabled = false;
                comboBoxDistrito.Enabled = false;
            }
            else
            {
                comboBoxProvincia.Enabled = true;
                comboBoxCanton.Enabled = true;
                comboBoxDistrito.Enabled = true;
            }
        }

        /// <summary>
        /// Takes the code at the same position in datosRecept.actividades, so it depends on the
        /// combo having been filled from that list in the same order. Out-of-range positions, and
        /// any position when the lookup gave no list, leave the field unchanged.
        /// </summary>
        private void comboBoxActividadReceptor_SelectedIndexChanged(object sender, EventArgs e)
        {
            int indiceSeleccionado = comboBoxActividadReceptor.SelectedIndex;
            if (indiceSeleccionado >= 0 && indiceSeleccionado < (datosRecept?.actividades?.Count ?? 0))
            {
                codigoActividadReceptor = datosRecept.actividades[indiceSeleccionado].codigo;
            }
        }

        /// <summary>
        /// Checks the rate when the box loses focus, parsing with the current culture, unlike the
        /// invariant parse in buttonProcesar_Click. An invalid value is reset to 1 and a message is
        /// shown.
        /// </summary>
        private void textBoxTipoCambio_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal.Parse(textBoxTipoCambio.Text);
            }
            catch (Exception exc)
            {
                Funciones.EnviarErrorCliente(exc);
                textBoxTipoCambio.Text = "1";
                MessageBox.Show("El tipo de cambio no es válido, debe ingresar un valor numérico", "Tipo de cambio inválido", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonProcesar_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonProcesar);
        }

        private void buttonProcesar_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonProcesar);
        }

        /// <summary>
        /// Only the two note types enable the reason, reference key and reference date fields;
        /// every other type disables them.
        /// </summary>
        private void comboBoxTipoComprobante_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxTipoComprobante.Text == "Nota de débito electrónica" || comboBoxTipoComprobante.Text == "Nota de crédito electrónica")
            {
                comboBoxRazonNC.Enabled = true;
                textBoxReferencia.Enabled = true;
                textBoxFechaReferencia.Enabled = true;
            }
            else
            {
                comboBoxRazonNC.Enabled = false;
                textBoxFechaReferencia.Enabled = false;
                textBoxReferencia.Enabled = false;
            }
        }

        /// <summary>
        /// Opens VentanaExoneracion for a row whose Exonerar box is checked, passing the row's
        /// Subtotal text. On OK it copies the number, institution, type, date, article, clause,
        /// percentage and amount into the hidden cells and lowers IVANeto by the amount, so 117
        /// with 45 gives 72. Cancel unticks the box. An unchecked row returns at once.
        /// </summary>
        private void ManejarExoneracion(int rowIndex)
        {
            DataGridViewRow fila = dGVFilasFactura.Rows[rowIndex];
            var checkCell = fila.Cells["Exoneracion"] as DataGridViewCheckBoxCell;

            if (!(Convert.ToBoolean(checkCell?.Value ?? false))) return;

            using (var formExon = new VentanaExoneracion(fila.Cells["Subtotal"].Value?.ToString() ?? "0"))
            {
                if (formExon.ShowDialog() == DialogResult.OK)
                {
                    fila.Cells["NumeroDocumento"].Value = formExon.NumeroExoneracion;
                    fila.Cells["Institucion"].Value = formExon.CodigoInstitucionExoneracion;
                    fila.Cells["TipoExoneracion"].Value = formExon.CodigoTipoExoneracion;
                    fila.Cells["FechaEmision"].Value = formExon.FechaExoneracion;
                    fila.Cells["Articulo"].Value = formExon.NumeroArticulo;
                    fila.Cells["Inciso"].Value = formExon.NumeroInciso;
                    fila.Cells["PorcentajeExoneracion"].Value = formExon.PorcentajeExonerado;
                    fila.Cells["MontoExonerado"].Value = formExon.MontoExonerado;
                    fila.Cells["IVANeto"].Value = SafeDecimal(fila.Cells["IVANeto"].Value, 0.00M) - formExon.MontoExonerado;
                }
                else
                {
                    checkCell.Value = false; // Desmarcar si cancelan
                }
            }
        }

        private void checkBoxExonerar01_CheckedChanged(object sender, EventArgs e)
        {
            ManejarExoneracion(0);
        }

        /// <summary>
        /// Only the PrecioU column passes the first test, so only a finished price edit
        /// recalculates here. The other listed columns are recalculated in
        /// dGVFilasFactura_CurrentCellDirtyStateChanged.
        /// </summary>
        private void dGVFilasFactura_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dGVFilasFactura.Columns[e.ColumnIndex].Name == "PrecioU" && e.RowIndex >= 0)
            {
                var col = dGVFilasFactura.Columns[e.ColumnIndex].Name;
                if (col == "MontoExonerado" || col == "Cantidad" || col == "PrecioU" || col == "Descuento" || col == "TarifaIVA")
                {
                    CalcularLinea(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Attaches the price key filter to the text box the grid shows while a PrecioU cell is
        /// being edited.
        /// </summary>
        private void dGVFilasFactura_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dGVFilasFactura.CurrentCell.OwningColumn.Name == "PrecioU")
            {
                if (e.Control is System.Windows.Forms.TextBox tb)
                {
                    tb.KeyPress -= PrecioU_KeyPress; // Quita primero por si ya está (evita duplicados)
                    tb.KeyPress += PrecioU_KeyPress;
                }
            }
        }
        /// <summary>
        /// Lets through control keys such as Backspace, digits and a single dot. A second dot,
        /// commas, minus signs and letters are swallowed, so "12.5" can be typed but "12,5" cannot.
        /// </summary>
        private void PrecioU_KeyPress(object sender, KeyPressEventArgs e)
        {
            var tb = sender as System.Windows.Forms.TextBox;
            bool isControl = char.IsControl(e.KeyChar);
            bool isDigit = char.IsDigit(e.KeyChar);
            bool isDec = e.KeyChar == '.';
            bool hasDec = tb?.Text.Contains(".") ?? false;

            if (isControl || isDigit) return;
            if (isDec && !hasDec) return;
            e.Handled = true;
        }

        /// <summary>
        /// New rows start at the eighth rate of the TarifaIVA list, index 7, with zero amounts. The
        /// list must therefore hold at least eight rates.
        /// </summary>
        private void dGVFilasFactura_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            var cmb = dGVFilasFactura.Columns["TarifaIVA"] as DataGridViewComboBoxColumn;


            e.Row.Cells["TarifaIVA"].Value = cmb.Items[7];
            e.Row.Cells["Cantidad"].Value = 0;
            e.Row.Cells["PrecioU"].Value = 0.00M;
            e.Row.Cells["Subtotal"].Value = 0.00M;
            e.Row.Cells["Descuento"].Value = 0;
            e.Row.Cells["SubtotalNeto"].Value = 0.00M;
            e.Row.Cells["PorcentajeExoneracion"].Value = 0;
            e.Row.Cells["MontoExonerado"].Value = 0.00M;
            e.Row.Cells["Total"].Value = 0.00M;
        }


        /// <summary>
        /// Commits combo and checkbox changes as soon as the cell becomes dirty, so a value takes
        /// effect without leaving the cell. Choosing a product fills its code, CABYS, unit and
        /// price from the products table. Quantity, price, discount, rate and amount changes
        /// recalculate the row. Ticking Exonerar on a 13% row opens the exoneration dialog, and
        /// unticking clears its data.
        /// </summary>
        private void dGVFilasFactura_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!dGVFilasFactura.IsCurrentCellDirty) return;

            dGVFilasFactura.CommitEdit(DataGridViewDataErrorContexts.Commit);
            var colName = dGVFilasFactura.CurrentCell.OwningColumn.Name;
            int idx = dGVFilasFactura.CurrentCell.RowIndex;

            if (colName == "Descripcion")
            {
                var nombreProducto = dGVFilasFactura.Rows[idx].Cells["Descripcion"].Value?.ToString();
                if (!string.IsNullOrEmpty(nombreProducto))
                {
                    // Single quotes in the name are doubled so the DataTable.Select filter stays a
                    // valid string literal; "Pan d'oro" becomes "Pan d''oro".
                    var productos = Datos.dataTableProductos.Select($"descripcion = '{nombreProducto.Replace("'", "''")}'");
                    if (productos.Length > 0)
                    {
                        string cabys = productos[0]["cabys"].ToString();
                        string tipoCodigoDescripcion = productos[0]["TipoCodigo"].ToString().Trim();
                        string codigoComercial = productos[0]["Codigo"].ToString();
                        string codigoUnidad = productos[0]["CodigoUnidad"].ToString();
                        // The price is parsed with the current culture and shown with five
                        // decimals in PrecioU.
                        decimal precio = decimal.Parse(productos[0]["precio"].ToString());
                        var tipoCodigo = Datos.codigoProducto.FirstOrDefault(x => x.Value == tipoCodigoDescripcion).Key;

                        if (!string.IsNullOrEmpty(tipoCodigo))
                        {
                            dGVFilasFactura.Rows[idx].Cells["CodigoTipo"].Value = tipoCodigo;
                        }

                        dGVFilasFactura.Rows[idx].Cells["Cabys"].Value = cabys;
                        dGVFilasFactura.Rows[idx].Cells["CodigoComercial"].Value = codigoComercial;
                        dGVFilasFactura.Rows[idx].Cells["CodigoUnidad"].Value = codigoUnidad;
                        dGVFilasFactura.Rows[idx].Cells["PrecioU"].Value = precio.ToString("0.00000");

                        #region Validar si la factura es de exportación
                        string tipoComprobante = comboBoxTipoComprobante.Text.ToLower().Trim();

                        // For export documents with a CABYS code, PartidaArancelaria is shown, and
                        // every row is coloured by the selected product's first CABYS digit: white
                        // for 0 to 4, grey with a notice text otherwise. Other types hide the
                        // column.
                        foreach (DataGridViewRow filita in dGVFilasFactura.Rows)
                        {
                            if (tipoComprobante == "factura electrónica de exportación" && cabys.Length > 0)
                            {
                                dGVFilasFactura.Columns["PartidaArancelaria"].Visible = true;

                                string primeroCadena = cabys.Substring(0, 1);
                                if (int.TryParse(primeroCadena, out int primero))
                                {
                                    if (primero >= 0 && primero <= 4)
                                    {
                                        filita.Cells["PartidaArancelaria"].Style.BackColor = Color.White;

                                    }
                                    else
                                    {
                                        // Bloquear campo
                                        filita.Cells["PartidaArancelaria"].Style.BackColor = System.Drawing.Color.LightGray;
                                        filita.Cells["PartidaArancelaria"].Value = "No escriba para servicios";
                                    }
                                }
                            }
                            else
                            {
                                dGVFilasFactura.Columns["PartidaArancelaria"].Visible = false;
                                filita.Cells["PartidaArancelaria"].ReadOnly = false;
                                filita.Cells["PartidaArancelaria"].Style.BackColor = Color.White;
                            }
                        }
                        #endregion
                    }
                    CalcularLinea(idx);
                }
            }
            else if (colName == "MontoExonerado" || colName == "Cantidad" || colName == "PrecioU" || colName == "Descuento" || colName == "TarifaIVA")
            {
                CalcularLinea(idx);
            }
            else if (colName == "Exoneracion")
            {
                // Exoneration is allowed only when the rate text contains 13%. Unticking empties
                // the exoneration cells and sets the percentage to "0.00". MontoExonerado is not
                // cleared, but generarLineaXML ignores it once NumeroDocumento is empty.
                if (dGVFilasFactura.Rows[idx].Cells["TarifaIVA"].Value.ToString().ToLower().Trim().Contains("13%"))
                {
                    // si TRUE
                    if (dGVFilasFactura.Rows[idx].Cells["Exoneracion"].Value.ToString().ToLower() == "true")
                    {
                        ManejarExoneracion(idx);
                    }
                    else
                    {
                        dGVFilasFactura.Rows[idx].Cells["TipoExoneracion"].Value = "";
                        dGVFilasFactura.Rows[idx].Cells["Institucion"].Value = "";
                        dGVFilasFactura.Rows[idx].Cells["FechaEmision"].Value = "";
                        dGVFilasFactura.Rows[idx].Cells["NumeroDocumento"].Value = "";
                        dGVFilasFactura.Rows[idx].Cells["Inciso"].Value = "";
                        dGVFilasFactura.Rows[idx].Cells["Articulo"].Value = "";
                        dGVFilasFactura.Rows[idx].Cells["PorcentajeExoneracion"].Value = "0.00";
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Debe elegir tarifa general para poder exonerar el item elegido.");
                }
            }
        }

        /// <summary>
        /// Recalculates the row when its Exonerar checkbox is clicked, so the exonerated percentage
        /// enters or leaves that row's IVA.
        /// </summary>
        private void dGVFilasFactura_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Solo si se hizo click en la columna checkbox de exoneración
            if (dGVFilasFactura.Columns[e.ColumnIndex].Name == "Exoneracion")
            {
                CalcularLinea(e.RowIndex);
            }
        }

        private void textBoxEmail_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the net subtotal shown on screen to VentanaOtrosCargos through
        /// Datos.subTotalNeto. The N2 text is parsed with the invariant culture, so "1,017.00"
        /// reads as 1017, and unreadable text gives 0. After the modal window closes, the shared
        /// other-charges total is shown and the totals are recalculated to include it.
        /// </summary>
        private void buttonOtrosCargos_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(textBoxSubTotalNeto.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal valor))
            {
                Datos.subTotalNeto = valor;
            }
            else
            {
                Datos.subTotalNeto = 0m;
            }
            // Mostrar popup Otroscargos
            GalriVan.VentanaOtrosCargos popup = new GalriVan.VentanaOtrosCargos();
            popup.ShowDialog();
            // Actualizar el control otrosCargos

            textBoxOtrosCargos.Text = Datos.totalOtrosCargos.ToString("N2");
            CalcularTotalesGenerales();
        }

        private void panelVentas_Paint(object sender, PaintEventArgs e)
        {

        }

        // Helpers estáticos para columnas y lectura segura de celdas
        internal static DataGridViewTextBoxColumn ColumnaTexto(string name, string header, string property = null, int width = 60,
            bool visible = true, bool readOnly = false, string format = null)
        {
            // Text column with a fixed width. A format, when given, affects only display; F5, for
            // example, shows five decimals.
            var col = new DataGridViewTextBoxColumn
            {
                Name = name, HeaderText = header, DataPropertyName = property,
                Width = width, Visible = visible, ReadOnly = readOnly,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None  // respeta el Width asignado
            };
            if (format != null) col.DefaultCellStyle.Format = format;
            return col;
        }

        internal static DataGridViewComboBoxColumn ColumnaCombo(string name, string header, int width = 100, IEnumerable<object> items = null)
        {
            // Combo column whose items are copied from the given sequence; null leaves it without
            // items.
            var col = new DataGridViewComboBoxColumn
            {
                Name = name, HeaderText = header, Width = width,
                ReadOnly = false, FlatStyle = FlatStyle.Flat
            };
            if (items != null) col.Items.AddRange(items.ToArray());
            return col;
        }

        internal static NumericUpDownColumnaDGV.DataGridViewNumericUpDownColumn ColumnaNumerica(string name, string header,
            int width = 60, int min = 0, int max = 1000000, int dec = 2, bool visible = true)
        {
            // NumericUpDown column with the given width, range and decimals. The defaults allow 0
            // to 1,000,000 with two decimals.
            return new NumericUpDownColumnaDGV.DataGridViewNumericUpDownColumn
            {
                Name = name, HeaderText = header,
                Minimum = min, Maximum = max, DecimalPlaces = dec,
                Width = width, Visible = visible,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None  // respeta el Width asignado
            };
        }

        /// <summary>
        /// Lenient readers for cell values: text that does not parse, null included, returns the
        /// default. A bool parses only from "True" or "False", in any letter case.
        /// </summary>
        internal static int EnteroSeguro(object value, int def = 0) => int.TryParse(value?.ToString(), out int v) ? v : def;
        internal static bool BooleanoSeguro(object value, bool def = false) => bool.TryParse(value?.ToString(), out bool v) ? v : def;
    }
}
