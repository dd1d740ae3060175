/*
 * Runs the catalogue window. It fills the type and unit combos from Datos, binds the grid to
 * Datos.dataTableProductos, and then reacts to user events. Clicking a grid cell copies that row
 * into the edit fields. Leaving the price box or changing the rate recomputes the VAT into two
 * boxes that the buttons later read back. Add, modify and delete each check the fields, serialize
 * a Producto whose peticion names the action, send it as JSON over a new TCP connection, compare
 * the one reply with an exact word and reload the grid. Export writes the grid as comma-separated
 * text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace Facturador
{
    public partial class VentanaProductos : Form
    {
        #region CONSTRUCTOR-DESTRUCTOR
        public VentanaProductos()
        {
            InitializeComponent();
            // The combos must be filled before SeleccionarPrimerElemento runs, because it only
            // selects an index in a combo that has items.
            CargarCombos();
            // Selecting index 0 in comboBoxCodigoUnidad fires its SelectedIndexChanged handler,
            // which moves comboBoxUnidad to the same index. Selecting index 0 in comboIVA fires
            // DefinirTotales, which returns at once because the price box is still empty at this
            // point.
            SeleccionarPrimerElemento(
          comboBoxCodigoUnidad, comboBoxUnidad,
          comboBoxTipo, comboIVA);
            // The grid is bound here, so the column lookup by name below only runs after binding
            // has created the columns.
            CargarInformacionProductos();
            if (dGVProductos.Rows.Count > 0)
            {
                dGVProductos.Columns["idUsuario"].Visible = false;
            }
            // Starts every action button in its normal colour, the same state the MouseLeave
            // handlers return them to.
            RestaurarColoresBotones();
        }
        #endregion

        #region FUNCIONES

        /// <summary>
        /// Carga los combos del formulario: los tipos de código de producto y
        /// las unidades de medida (código y descripción).
        /// </summary>
        private void CargarCombos()
        {
            // Only the type combo is cleared. The unit combos are appended to without clearing,
            // and the constructor is the only caller shown.
            comboBoxTipo.Items.Clear();
            foreach (KeyValuePair<string, string> tipoProducto in Datos.codigoProducto)
            {
                // The combo shows the dictionary values in enumeration order. The keys are not
                // kept, so the value text is what travels later as TipoCodigo.
                comboBoxTipo.Items.Add(tipoProducto.Value);
            }

            // Both unit combos are filled in the same loop, so index i refers to row i in each.
            // The two SelectedIndexChanged handlers rely on this alignment to keep the code and
            // the description in step.
            foreach (DataRow fila in Datos.dataTableUnidadesProducto.Rows)
            {
                // Column 1 of the units table supplies the description shown to the user. Column 0
                // supplies the code placed in the narrower combo.
                comboBoxUnidad.Items.Add(fila[1]);
                comboBoxCodigoUnidad.Items.Add(fila[0]);
            }
        }
        /// <summary>
        /// Recibe una lista de ComboBox y selecciona automáticamente el primer elemento (índice 0) si existe.
        /// </summary>
        /// <param name="combos">Lista de ComboBox (puede ser uno o varios separados por coma)</param>
        private void SeleccionarPrimerElemento(params ComboBox[] combos)
        {
            foreach (ComboBox combo in combos)
            {
                // The count check avoids setting index 0 on an empty combo, which would throw
                // ArgumentOutOfRangeException.
                if (combo.Items.Count > 0)
                {
                    combo.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Restablece el color original de todos botones del formulario.
        /// </summary>
        private void RestaurarColoresBotones()
        {
            // These five buttons are the ones with MouseMove and MouseLeave handlers below, so
            // this list must grow with them.
            Button[] botones =
            {
            buttonAgregarProducto,
            buttonModificarProducto,
            buttonBorrarProducto,
            buttonExportarMaterial,
            buttonBuscadorCabys
            };

            foreach (var boton in botones)
            {
                Funciones.RestaurarColorBoton(boton);
            }
        }
        /// <summary>
        /// Calcula el valor del IVA y del precio final con IVA a partir del precio unitario
        /// y la tarifa seleccionada en el formulario.
        /// El resultado se muestra en los campos IVA Neto y Precio IVA incluído.
        /// </summary>
        private void DefinirTotales()
        {
            // Si falta alguno, no hacer nada e incluso no mostrar error
            if (string.IsNullOrWhiteSpace(textPrecioUnitario.Text) ||
                string.IsNullOrWhiteSpace(comboIVA.Text))
                return;

            // Intentar convertir el precio unitario a decimal
            if (!decimal.TryParse(textPrecioUnitario.Text, out decimal precioSinIVA))
            {
                // Invalid text is reported and the two result boxes keep their previous values.
                // They are not cleared.
                MessageBox.Show("El precio unitario ingresado no es válido. Debe ser un número.",
                    "Error de entrada",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Intentar convertir la tarifa IVA a decimal
            if (!decimal.TryParse(comboIVA.Text, out decimal porcentajeIVA))
            {
                MessageBox.Show("La tarifa de IVA ingresada no es válida. Debe ser un número.",
                    "Error de entrada",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Realizar los cálculos
            decimal ivaNeto = precioSinIVA * (porcentajeIVA / 100);
            // The rate is a percentage. For example, price 99.99 at rate 13 gives ivaNeto 99.99 ×
            // 0.13 = 12.9987 and a total of 112.9887.
            decimal precioTotal = precioSinIVA + ivaNeto;

            // F2 rounds only the displayed text, so the example shows 13.00 and 112.99. Those
            // rounded strings are what the add, modify and delete handlers parse and send.
            textBoxIVANeto.Text = ivaNeto.ToString("F2");
            textBoxPrecioIVAI.Text = precioTotal.ToString("F2");
        }
        /// <summary>
        /// Carga y muestra en el dataGridView los productos y servicios
        /// disponibles en el sistema.
        /// </summary>
        private void CargarInformacionProductos()
        {
            // Funciones.CargarProductos runs first. The grid then binds to
            // Datos.dataTableProductos as it stands after that call, and reassigning DataSource
            // redraws the grid with it.
            Funciones.CargarProductos();

            dGVProductos.DataSource = Datos.dataTableProductos;
            Funciones.formatoDGV(dGVProductos);
            // Columns only exist once the bound table has produced them. When there are rows, the
            // user id column is hidden on screen, but the CSV export still writes it because it
            // loops over all columns.
            if (dGVProductos.Rows.Count > 0)
            {
                dGVProductos.Columns["idUsuario"].Visible = false;
            }
        }
        #endregion

        #region EVENTOS
        private void buttonBuscadorCabys_Click(object sender, EventArgs e)
        {
            string url = "https://api.hacienda.go.cr/fe/cabys/test";
            // UseShellExecute hands the address to the shell, which opens it in the default
            // browser instead of trying to run it as a program.
            Process.Start(new ProcessStartInfo { FileName = url, UseShellExecute = true });
        }
        /// <summary>
        /// Envía al servidor un nuevo producto o servicio, si el servidor no responde
        /// con el mensaje correspondiente se muestra un mensaje de error.
        /// El código del producto debe ser único y el código Cabys debe tener 13 dígitos.
        /// </summary>
        private void buttonAgregarProducto_Click(object sender, EventArgs e)
        {
            // Uniqueness is checked only against the rows loaded in the grid. It uses an exact,
            // case-sensitive string comparison, so "A1" and "a1" count as different codes.
            string codigoNuevo = textBoxCodigo.Text;

            // Verificar si el código ya existe en el dataTable
            foreach (DataGridViewRow fila in dGVProductos.Rows)
            {
                // The grid's extra new-row placeholder has no data and would otherwise be compared
                // with a null value.
                if (!fila.IsNewRow) // Evita la fila vacía al final
                {
                    string codigoExistente = fila.Cells["Codigo"].Value?.ToString();

                    if (!string.IsNullOrEmpty(codigoExistente) && codigoExistente == codigoNuevo)
                    {
                        MessageBox.Show($"El código del producto debe ser único. \n\nYa existe otro producto o servicio registrado con este mismo código. \r\n" +
                            $"Por favor, utilice un código diferente para continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            try
            {
                string numero = textCodigoCabys.Text;
                // An empty string passes All(char.IsDigit), so the length test is what rejects it.
                // For example, a 12-digit code fails on length, and "12345678901a3" fails on the
                // digit test.
                if (!numero.All(char.IsDigit) || numero.Length != 13)
                {
                    MessageBox.Show($"El código cabys ingresado no es válido, los códigos cabys corresponden a 13 dígitos\n" +
                        $"\nIngrese al buscador Cabys y verifique el código ingresado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // These emptiness checks do not cover the type, unit or rate combos, which are
                // sent as whatever text they hold.
                if (textBoxDescripcionCabys.Text == "" || textBoxCodigo.Text == "" || textPrecioUnitario.Text == ""
                    || textBoxIVANeto.Text == "" || textBoxPrecioIVAI.Text == "" || textDescripcion.Text == "")
                {
                    MessageBox.Show($"Por favor, complete todos los datos para continuar con la configuración:\n" +
                        $"\nCódigo:\nPrecio unitario:\nVerifique además el IVA Neto y el precio IVA incluído",
                        "Datos incompletos", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
                // Here the numbers are converted with decimal.Parse, not TryParse. Text that does
                // not parse throws, and the general catch below handles it.
                string request = JsonConvert.SerializeObject(new Producto
                {
                    peticion = "agregarProducto",
                    idUsuario = Datos.configuracion.Usuario.Identificacion,
                    Cabys = textCodigoCabys.Text,
                    DescripcionCabys = textBoxDescripcionCabys.Text,
                    Codigo = textBoxCodigo.Text,
                    TipoCodigo = comboBoxTipo.Text,
                    CodigoUnidad = comboBoxCodigoUnidad.Text,
                    Unidad = comboBoxUnidad.Text,
                    Descripcion = textDescripcion.Text,
                    Precio = decimal.Parse(textPrecioUnitario.Text),
                    TarifaIVA = decimal.Parse(comboIVA.Text),
                    IVANeto = decimal.Parse(textBoxIVANeto.Text),
                    PrecioIVAI = decimal.Parse(textBoxPrecioIVAI.Text)
                });
                // Each request opens its own connection to Datos.direccionIP and Datos.puerto, and
                // both using blocks close it after one exchange.
                using (TcpClient client = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (NetworkStream stream = client.GetStream())
                {
                    byte[] data = Encoding.UTF8.GetBytes(request);
                    stream.Write(data, 0, data.Length);

                    byte[] bytesRecibidos = new byte[1024];
                    // The reply is one read of at most 1024 bytes, decoded as UTF-8 and compared
                    // as a whole string.
                    int bytesLeidos = stream.Read(bytesRecibidos, 0, bytesRecibidos.Length);
                    string respuesta = Encoding.UTF8.GetString(bytesRecibidos, 0, bytesLeidos);
                    // Only the exact text "ProductoAgregado" counts as success. Any other reply
                    // shows a message but does not stop the reload below.
                    if (respuesta != "ProductoAgregado")
                    {
                        MessageBox.Show($"No se pudo agregar el producto, " +
                            $"revise su conexión a internet esté funcionando, que los datos del producto estén completos" +
                                $" o que el producto que desea agregar no se encuentre ya registrado");

                    }
                }
                // The grid is reloaded after every completed exchange, whether the server accepted
                // the change or not.
                CargarInformacionProductos();
            }
            catch (Exception ex)
            {
                // Every failure in the block is forwarded through Funciones.EnviarErrorCliente
                // before the user is told, including a parse error from above.
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show($"No se pudo registrar el nuevo producto\n" +
                    $"\nRevise su conexión a internet o inténtelo más tarde, si el problema persiste, contacte a soporte.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void textPrecioUnitario_Leave(object sender, EventArgs e)
        {
            DefinirTotales();
        }

        private void comboIVA_SelectedIndexChanged(object sender, EventArgs e)
        {
            DefinirTotales();
        }

        private void buttonModificarProducto_Click(object sender, EventArgs e)
        {
            try
            {
                string numero = textCodigoCabys.Text;
                // The same 13-digit rule as for adding. Unlike adding, this handler does not check
                // code uniqueness, since it sends a record the server already has.
                if (string.IsNullOrWhiteSpace(numero) || !numero.All(char.IsDigit) || numero.Length != 13)
                {
                    MessageBox.Show("El código Cabys ingresado no es válido. Debe contener 13 dígitos.\n" +
                                    "Ingrese al buscador Cabys y verifique el código.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrWhiteSpace(textBoxDescripcionCabys.Text) ||
                    string.IsNullOrWhiteSpace(textBoxCodigo.Text) ||
                    string.IsNullOrWhiteSpace(textPrecioUnitario.Text) ||
                    string.IsNullOrWhiteSpace(textBoxIVANeto.Text) ||
                    string.IsNullOrWhiteSpace(textBoxPrecioIVAI.Text) ||
                    string.IsNullOrWhiteSpace(textDescripcion.Text))
                {
                    MessageBox.Show($"Por favor, complete todos los datos para continuar con la configuración:\n\n" +
                                    $"Código\nPrecio unitario\nIVA Neto\nPrecio IVA incluido",
                                    "Datos incompletos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // All four numbers must parse before anything is sent. The IVA fields are sent
                // exactly as shown, so they are only current if DefinirTotales ran after the last
                // price or rate change.
                if (!decimal.TryParse(textPrecioUnitario.Text, out decimal precio) ||
                    !decimal.TryParse(comboIVA.Text, out decimal tarifaIVA) ||
                    !decimal.TryParse(textBoxIVANeto.Text, out decimal ivaNeto) ||
                    !decimal.TryParse(textBoxPrecioIVAI.Text, out decimal precioIVA))
                {
                    MessageBox.Show("Uno o más valores numéricos no son válidos. Verifique los campos de precio e IVA.",
                                    "Error de entrada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string request = JsonConvert.SerializeObject(new Producto
                {
                    peticion = "modificarProducto",
                    idUsuario = Datos.configuracion.Usuario.Identificacion,
                    Cabys = textCodigoCabys.Text,
                    DescripcionCabys = textBoxDescripcionCabys.Text,
                    Codigo = textBoxCodigo.Text,
                    TipoCodigo = comboBoxTipo.Text,
                    CodigoUnidad = comboBoxCodigoUnidad.Text,
                    Unidad = comboBoxUnidad.Text,
                    Descripcion = textDescripcion.Text,
                    Precio = precio,
                    TarifaIVA = tarifaIVA,
                    IVANeto = ivaNeto,
                    PrecioIVAI = precioIVA
                });

                using (TcpClient client = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (NetworkStream stream = client.GetStream())
                {
                    byte[] data = Encoding.UTF8.GetBytes(request);
                    stream.Write(data, 0, data.Length);

                    byte[] bytesRecibidos = new byte[1024];
                    int bytesLeidos = stream.Read(bytesRecibidos, 0, bytesRecibidos.Length);
                    string respuesta = Encoding.UTF8.GetString(bytesRecibidos, 0, bytesLeidos);

                    // On mismatch the server's reply text is shown, so an empty read shows an
                    // empty reply in the message.
                    if (respuesta != "ProductoModificado")
                    {
                        MessageBox.Show("No se pudo modificar el producto. Respuesta del servidor: " + respuesta,
                                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                CargarInformacionProductos();
            }
            catch (SocketException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se pudo modificar el producto porque ocurrió un error al conectarse con el servidor.\n\n" +
                                "Por favor, verifique su conexión a internet e intente más tarde, si el error persiste contáctenos.",
                                "Error conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se pudo modificar el producto porque ocurrió un error al comunicarse con el servidor.\n\n" +
                                "Por favor, verifique su conexión a internet e intente más tarde, si el error persiste contáctenos.",
                                "Error de red", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un error inesperado al modificar el producto.\n\n" +
                                "Por favor, intente más tarde, si el error persiste contáctenos.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Elimina un producto o servicio del sistema si los datos enviados coinciden con uno existente.
        /// Muestra mensajes de error según el caso: campos vacíos, valores numéricos inválidos, 
        /// problemas de red o errores del servidor.
        /// </summary>
        private void buttonBorrarProducto_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the Cabys code, product code and description must be present. The numeric
                // fields are still parsed below and sent, because the same Producto shape is used
                // for every request.
                if (string.IsNullOrWhiteSpace(textCodigoCabys.Text) ||
                    string.IsNullOrWhiteSpace(textBoxCodigo.Text) ||
                    string.IsNullOrWhiteSpace(textDescripcion.Text))
                {
                    MessageBox.Show("Por favor complete los datos del producto antes de intentar borrarlo.",
                                    "Datos incompletos",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                if (!decimal.TryParse(textPrecioUnitario.Text, out decimal precio) ||
                    !decimal.TryParse(comboIVA.Text, out decimal tarifaIVA) ||
                    !decimal.TryParse(textBoxIVANeto.Text, out decimal ivaNeto) ||
                    !decimal.TryParse(textBoxPrecioIVAI.Text, out decimal precioIVA))
                {
                    MessageBox.Show("Uno o más valores numéricos no son válidos. Verifique los campos de precio e IVA.",
                                    "Error de entrada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The whole record is sent with peticion "eliminarProducto". What the server
                // matches on to find the product is decided on the server side.
                string request = JsonConvert.SerializeObject(new Producto
                {
                    peticion = "eliminarProducto",
                    idUsuario = Datos.configuracion.Usuario.Identificacion,
                    Cabys = textCodigoCabys.Text,
                    DescripcionCabys = textBoxDescripcionCabys.Text,
                    Codigo = textBoxCodigo.Text,
                    TipoCodigo = comboBoxTipo.Text,
                    CodigoUnidad = comboBoxCodigoUnidad.Text,
                    Unidad = comboBoxUnidad.Text,
                    Descripcion = textDescripcion.Text,
                    Precio = precio,
                    TarifaIVA = tarifaIVA,
                    IVANeto = ivaNeto,
                    PrecioIVAI = precioIVA
                });

                using (TcpClient client = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (NetworkStream stream = client.GetStream())
                {
                    byte[] data = Encoding.UTF8.GetBytes(request);
                    stream.Write(data, 0, data.Length);

                    byte[] bytesRecibidos = new byte[1024];
                    int bytesLeidos = stream.Read(bytesRecibidos, 0, bytesRecibidos.Length);
                    string respuesta = Encoding.UTF8.GetString(bytesRecibidos, 0, bytesLeidos);

                    // Success is the exact reply "ProductoEliminado". Otherwise the reply is shown
                    // with a warning, and the grid is still reloaded.
                    if (respuesta != "ProductoEliminado")
                    {
                        MessageBox.Show("No se pudo borrar el producto. Respuesta del servidor: " + respuesta +
                                        "\nVerifique su conexión y que el producto exista en el sistema.",
                                        "Error al borrar producto",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                    }
                }

                CargarInformacionProductos();
            }
            catch (SocketException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se pudo borrar el producto porque ocurrió un error al conectarse con el servidor.\n\n" +
                                "Por favor, verifique su conexión a internet e intente más tarde, si el error persiste contáctenos.",
                                "Error de conexión",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            catch (IOException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se pudo borrar el producto porque ocurrió un error al comunicarse con el servidor.\n\n" +
                                "Por favor, verifique su conexión a internet e intente más tarde, si el error persiste contáctenos.",
                                "Error de comunicación",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se pudo borrar el producto debido a un error inesperado.\n\n" +
                                "Por favor, verifique su conexión a internet e intente más tarde, si el error persiste contáctenos.",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Toma los valores de las celdas seleccionadas y los coloca en los campos correspondientes
        /// del formulario para facilitar su modificación.
        /// </summary>
        private void dGVProductos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row was clicked. The handler only runs on
            // content clicks, such as the text in a cell.
            if (dGVProductos.CurrentRow == null || e.RowIndex < 0) return;

            // The values come from the grid's current row, which with full-row selection is the
            // row just clicked.
            int rowIndex = dGVProductos.CurrentRow.Index;
            DataGridViewRow fila = dGVProductos.Rows[rowIndex];

            // Función auxiliar para obtener el valor de una celda de forma segura
            string GetCellValue(string columnName)
            {
                // A column that does not exist gives index -1, and a null cell value gives an
                // empty string. Either way the field is cleared instead of throwing.
                int colIndex = dGVProductos.Columns[columnName]?.Index ?? -1;
                return colIndex >= 0 ? fila.Cells[colIndex]?.Value?.ToString() ?? string.Empty : string.Empty;
            }

            textCodigoCabys.Text = GetCellValue("Cabys");
            textBoxDescripcionCabys.Text = GetCellValue("DescripcionCabys");
            textBoxCodigo.Text = GetCellValue("Codigo");
            comboBoxTipo.Text = GetCellValue("TipoCodigo");
            // The stored rate is put in as text. If it matches an item exactly, the combo selects
            // it; otherwise it stays typed text, which the parsing code still reads.
            comboIVA.Text = GetCellValue("TarifaIVA");
            textPrecioUnitario.Text = GetCellValue("Precio");
            // Setting the unit code and then the unit text can move both combos through their
            // paired handlers. They end on the index of the last text that matched an item.
            comboBoxCodigoUnidad.Text = GetCellValue("CodigoUnidad");
            comboBoxUnidad.Text = GetCellValue("Unidad");
            textBoxIVANeto.Text = GetCellValue("IVANeto");
            textBoxPrecioIVAI.Text = GetCellValue("PrecioIVAI");
            textDescripcion.Text = GetCellValue("Descripcion");
        }

        private void comboBoxCodigoUnidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assigning the index the other combo already has does not raise its event again, so
            // the pair of handlers settles after one round.
            comboBoxUnidad.SelectedIndex = comboBoxCodigoUnidad.SelectedIndex;
        }

        private void comboBoxUnidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxCodigoUnidad.SelectedIndex = comboBoxUnidad.SelectedIndex;
        }

        private void buttonExportarMaterial_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Archivo CSV (*.csv)|*.csv";
                sfd.Title = "Guardar como CSV";
                // Only the suggested name. The user can pick any path, and StreamWriter with
                // append false overwrites an existing file.
                sfd.FileName = $"productos.csv";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Encoding.UTF8 writes a byte-order mark at the start of the file.
                        using (StreamWriter sw = new StreamWriter(sfd.FileName, false, Encoding.UTF8))
                        {
                            // Escribir encabezados
                            for (int col = 0; col < dGVProductos.Columns.Count; col++)
                            {
                                // Headers come from every column, hidden ones included, so each
                                // header lines up with the cells written below.
                                sw.Write(dGVProductos.Columns[col].HeaderText);
                                if (col < dGVProductos.Columns.Count - 1)
                                    sw.Write(",");
                            }
                            sw.WriteLine();

                            // Escribir filas
                            foreach (DataGridViewRow fila in dGVProductos.Rows)
                            {
                                if (!fila.IsNewRow)
                                {
                                    for (int col = 0; col < dGVProductos.Columns.Count; col++)
                                    {
                                        // Values are not quoted, so commas inside them are turned
                                        // into spaces to keep the column count. For example,
                                        // "Caja, grande" is written as "Caja  grande". A null cell
                                        // writes nothing, which leaves an empty field.
                                        string valor = fila.Cells[col].Value?.ToString().Replace(",", " ");
                                        sw.Write(valor);
                                        if (col < dGVProductos.Columns.Count - 1)
                                            sw.Write(",");
                                    }
                                    sw.WriteLine();
                                }
                            }
                        }

                        // Shown only after the using block has flushed and closed the file. A
                        // write failure goes to the catch instead.
                        MessageBox.Show("Archivo CSV guardado correctamente.", "Exportación exitosa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        Funciones.EnviarErrorCliente(ex);
                        MessageBox.Show("Error al guardar el archivo:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        #endregion

        #region MOUSE

        /// <summary>
        /// MouseMove highlights a button and MouseLeave restores it, in matching pairs for each of
        /// the five buttons listed in RestaurarColoresBotones.
        /// </summary>
        private void buttonAgregarProducto_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonAgregarProducto);
        }

        private void buttonModificarProducto_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonModificarProducto);
        }

        private void buttonBorrarProducto_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonBorrarProducto);
        }

        private void buttonExportarMaterial_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonExportarMaterial);
        }

        private void buttonAgregarProducto_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonAgregarProducto);
        }

        private void buttonModificarProducto_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonModificarProducto);
        }

        private void buttonBorrarProducto_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonBorrarProducto);
        }

        private void buttonExportarMaterial_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonExportarMaterial);
        }

        private void buttonBuscadorCabys_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonBuscadorCabys);
        }

        private void buttonBuscadorCabys_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonBuscadorCabys);
        }
        #endregion
    }
}
