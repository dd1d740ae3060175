/*
 * Lists the issuer's electronic documents in a grid and acts on the selected row.
 * CargarInformacion sends one JSON request over a new TCP connection and reads the whole reply as
 * a JSON table. It then adds new names to the recipient list and applies the recipient filter
 * locally; every filter control's change handler calls it again. descargarArchivo fetches one
 * stored file of the selected row by consecutive number and writes the raw bytes either to a
 * chosen path or to a temp folder under the user's Personal folder. The email and note actions
 * download into that temp folder and read the files back from it. The note actions replace this
 * screen's panel with the sale panel of a new VentanaVentas and fill it from the signed XML.
 */
using Facturador.Funcionalidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Facturador
{
    public partial class VentanaConsultas : Form
    {
        /// <summary>
        /// Sets every filter to its default before the first load: the last 30 days up to the end
        /// of today, all document types, all statuses and all recipients.
        /// </summary>
        public VentanaConsultas()
        {
            InitializeComponent();

            // Each ARGB channel of the button colour is stored as text in the configuration;
            // byte.Parse throws on anything that isn't a number from 0 to 255, and that exception
            // escapes the constructor.
            Color colorBoton = Color.FromArgb(byte.Parse(Datos.configuracion.Colores.Botones.A), byte.Parse(Datos.configuracion.Colores.Botones.R), byte.Parse(Datos.configuracion.Colores.Botones.G), byte.Parse(Datos.configuracion.Colores.Botones.B));
            buttonDescargaPDF.BackColor = colorBoton;
            buttonDescargarXML.BackColor = colorBoton;
            buttonDescargarAceptacion.BackColor = colorBoton;
            buttonNotaCredito.BackColor = colorBoton;
            buttonNotaDebito.BackColor = colorBoton;
            buttonEnviarCorreo.BackColor = colorBoton;
            buttonExportar.BackColor = colorBoton;

            // The end date is the last tick of today: tomorrow at 00:00 minus one tick, e.g.
            // 23:59:59.9999999, so documents issued at any hour today fall inside the range.
            dateTimePickerHasta.Value = DateTime.Today.AddDays(1).AddTicks(-1);
            dateTimePickerDesde.Value = DateTime.Today.AddDays(-30);

            comboBoxReceptor.Items.Add("Todos...");
            comboBoxReceptor.SelectedIndex = 0;
            // The selected text of the type and status combos is sent verbatim as tipoDocumento
            // and estadoMMHH, so renaming an item changes what the server is asked for.
            comboBoxTipoDocumento.Items.Add("Todos...");
            comboBoxTipoDocumento.Items.Add("Factura electrónica");
            comboBoxTipoDocumento.Items.Add("Nota de débito electrónica");
            comboBoxTipoDocumento.Items.Add("Nota de crédito electrónica");
            comboBoxTipoDocumento.Items.Add("Tiquete electrónico");
            comboBoxTipoDocumento.Items.Add("Factura electrónica de compras");
            comboBoxTipoDocumento.Items.Add("Factura electrónica de exportación");
            comboBoxTipoDocumento.Items.Add("Recibo Electrónico de Pago");
            // Setting SelectedIndex from -1 to 0 raises SelectedIndexChanged, which
            // InitializeComponent already wired, so each of these defaults (and the date
            // assignments above) already triggers a fetch.
            comboBoxTipoDocumento.SelectedIndex = 0;
            comboBoxEstado.Items.Add("Todos...");
            comboBoxEstado.Items.Add("aceptado");
            comboBoxEstado.Items.Add("rechazado");
            comboBoxEstado.SelectedIndex = 0;

            // Final load with every default in place.
            CargarInformacion();
        }

        /// <summary>
        /// Queries the server with the current dates, type and status and binds the result to the
        /// grid. The recipient filter is applied here on the returned table, by turning the chosen
        /// name into an identification. Any failure before the grid is rebound keeps the previous
        /// rows, reports the exception through Funciones.EnviarErrorCliente and shows a message.
        /// </summary>
        private void CargarInformacion()
        {
            string identificacionReceptor = "Todos...";
            // Read before the fetch; after the data arrives it is matched against the receptor
            // column, ignoring case.
            string nombreSeleccionado = comboBoxReceptor.Text.Trim();

            try
            {
                // A new connection is opened for every call; the constructor connects
                // synchronously, so a server that can't be reached surfaces as the SocketException
                // handled at the end.
                using (TcpClient cliente = new TcpClient(Datos.direccionIP, Datos.puerto))
                {
                    using (NetworkStream flujo = cliente.GetStream())
                    {
                        // Crea la petición
                        var peticion = new
                        {
                            peticion = "obtenerDataTableConsultas",
                            identificacionEmisor = Datos.configuracion.Usuario.Identificacion,
                            identificacionReceptor = identificacionReceptor,
                            tipoDocumento = comboBoxTipoDocumento.Text.Trim(),
                            estadoMMHH = comboBoxEstado.Text,
                            fechaDesde = dateTimePickerDesde.Value,
                            fechaHasta = dateTimePickerHasta.Value,
                            ambiente = "api-prod"
                        };

                        // Envía la petición al VPS
                        string stringJson = JsonConvert.SerializeObject(peticion);
                        byte[] datos = Encoding.UTF8.GetBytes(stringJson);
                        flujo.Write(datos, 0, datos.Length);
                        flujo.Flush();
                        //De le indica al VPS que termino de enviar
                        cliente.Client.Shutdown(SocketShutdown.Send);

                        // The reply has no length prefix or terminator; it is complete only when
                        // the server closes its side, which makes Read return 0 and ends the loop
                        // below.
                        string respuestaJson = string.Empty;

                        //Se lee la respuesta que envía el VPS
                        using (MemoryStream ms = new MemoryStream())
                        {
                            // 8 KB chunks are collected in a MemoryStream and decoded once at the
                            // end, so a multibyte UTF-8 character split across two reads is still
                            // decoded correctly.
                            byte[] buffer = new byte[8192];
                            int bytesLeidos;
                            while ((bytesLeidos = flujo.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                ms.Write(buffer, 0, bytesLeidos);
                            }
                            respuestaJson = Encoding.UTF8.GetString(ms.ToArray());
                        }

                        cliente.Close();

                        // The server closing without writing anything is shown as a warning rather
                        // than treated as an exception.
                        if (string.IsNullOrWhiteSpace(respuestaJson))
                        {
                            MessageBox.Show("El servidor devolvió una respuesta vacía.",
                                            "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // The server reports failures as plain text starting with "Error" rather
                        // than as JSON; checking this before deserializing shows that text instead
                        // of a JSON parse error.
                        if (respuestaJson.StartsWith("Error"))
                        {
                            MessageBox.Show("Se produjo un problema en el servidor:\n\n" + respuestaJson,
                                            "Error del Servidor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Newtonsoft reads a JSON array of flat objects into a DataTable and
                        // infers each column's type from the first row; the literal null yields a
                        // null table, which is handled next.
                        DataTable informacion = JsonConvert.DeserializeObject<DataTable>(respuestaJson);
                        if (informacion == null)
                        {
                            MessageBox.Show(
                                $"No se pudieron interpretar los datos recibidos del servidor.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Only names not already in the combo are added, so the list grows across
                        // reloads and never shrinks; names from earlier queries stay even when
                        // this result lacks them. Adding items doesn't change the selection, so no
                        // reload is triggered here.
                        List<string> receptores = informacion.AsEnumerable()
                            .Select(r => r["receptor"]?.ToString())
                            .Where(r => !String.IsNullOrEmpty(r) && !comboBoxReceptor.Items.Contains(r))
                            .Distinct()
                            .ToList();
                        foreach (string receptor in receptores)
                        {
                            comboBoxReceptor.Items.Add(receptor);
                        }

                        DataTable tablaFiltrada;
                        if (string.Equals(nombreSeleccionado, "Todos...", StringComparison.OrdinalIgnoreCase))
                        {
                            tablaFiltrada = informacion.Copy();
                        }
                        else
                        {
                            // Buscar la identificación correspondiente al nombre seleccionado
                            DataRow fila = informacion.AsEnumerable()
                                .FirstOrDefault(r => string.Equals(
                                    r["receptor"]?.ToString().Trim(),
                                    nombreSeleccionado,
                                    StringComparison.OrdinalIgnoreCase));

                            // The first row whose trimmed name matches supplies the
                            // identification, and then every row with that identification is kept.
                            // For example, if two rows with id 3-101 read "Cliente A" and "Cliente
                            // A Ltda.", choosing "Cliente A" shows both.
                            if (fila != null)
                            {
                                identificacionReceptor = fila["identificacionReceptor"]?.ToString();

                                // Filtrador
                                var filas = informacion.AsEnumerable()
                                    .Where(r => string.Equals(
                                        r["identificacionReceptor"]?.ToString(),
                                        identificacionReceptor,
                                        StringComparison.OrdinalIgnoreCase));

                                // CopyToDataTable throws InvalidOperationException on an empty
                                // sequence, hence the Any check; Clone gives an empty table with
                                // the same columns, so the grid still shows its headers.
                                if (filas.Any())
                                    tablaFiltrada = filas.CopyToDataTable();
                                else
                                    tablaFiltrada = informacion.Clone();
                            }
                            else
                            {
                                // The chosen name isn't in this result (e.g. it was added by a
                                // query over other dates), so an empty table with the right
                                // columns is shown.
                                tablaFiltrada = informacion.Clone();
                            }
                        }

                        // Asignar el resultado final al DataGridView
                        dataGridViewConsultas.DataSource = tablaFiltrada;
                    }
                }
                // Runs after DataSource is set, so it works on the columns generated from this
                // table.
                Funciones.formatoDGV(dataGridViewConsultas);
                // The file columns are hidden only when there is at least one row; their cells
                // still hold values and are read by name elsewhere, as facturaXML is in CrearNota.
                if (dataGridViewConsultas.Rows.Count > 0)
                {
                    if (dataGridViewConsultas.Columns.Contains("facturaPDF"))
                        dataGridViewConsultas.Columns["facturaPDF"].Visible = false;

                    if (dataGridViewConsultas.Columns.Contains("facturaXML"))
                        dataGridViewConsultas.Columns["facturaXML"].Visible = false;

                    if (dataGridViewConsultas.Columns.Contains("aceptacion"))
                        dataGridViewConsultas.Columns["aceptacion"].Visible = false;
                }
            }
            catch (SocketException e)
            {
                // Connection failures are reported through Funciones.EnviarErrorCliente and then
                // explained to the user; this handler must stay before the general one, which
                // would otherwise catch them first.
                Funciones.EnviarErrorCliente(e);
                MessageBox.Show("No se logró establecer la conexión con el servidor.\n\n" +
                                            "If el problema persiste contáctenos:\n" +
                                            "📧 info@soporte.example\n" +
                                            "📱 WhatsApp (506) 5555-0100",
                                            "Error de conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                // Covers every other failure, for example a reply that is JSON but not a table.
                Funciones.EnviarErrorCliente(e);
                MessageBox.Show("Ocurrió un error al cargar la información:\n" + e.Message,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the clicked row's email into textBoxEmail, whose text buttonEnviarCorreo_Click
        /// sends as correoEmisor.
        /// </summary>
        private void dataGridViewConsultas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when a column header is clicked.
            if (e.RowIndex < 0)
            {
                MessageBox.Show("No se ha seleccionado una fila correctamente.",
                        "Error de selección", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A null cell value gives an empty box; the string indexer throws ArgumentException if
            // the grid has no "email" column.
            textBoxEmail.Text = dataGridViewConsultas.Rows[e.RowIndex].Cells["email"].Value?.ToString() ?? string.Empty;
        }

        private void buttonDescargaPDF_Click(object sender, EventArgs e)
        {
            // true asks the user for a location; the suffix names the local file and is also sent
            // as tipoArchivo.
            descargarArchivo(true, "facturaPDF", "_fact.pdf", "Archivos PDF|*.pdf");
        }

        private void buttonDescargarXML_Click(object sender, EventArgs e)
        {
            // Same flow as the PDF download, for the column holding the signed XML.
            descargarArchivo(true, "facturaXML", "_fact_firmado.xml", "Archivos XML|*.xml");
        }

        private void buttonDescargarAceptacion_Click(object sender, EventArgs e)
        {
            // Same flow, for the column holding the acceptance response.
            descargarArchivo(true, "aceptacion", "_MHResponse.xml", "Archivos XML|*.xml");
        }

        /// <summary>
        /// Downloads one stored file of the selected row: columna names the server column, and
        /// extension is both the local file suffix and the tipoArchivo sent. Nothing is returned
        /// and no exception escapes; errors are shown to the user, so a caller can only tell
        /// success by checking that the file exists.
        /// </summary>
        private void descargarArchivo(bool elegirRuta, string columna, string extension, string filtro)
        {
            if (dataGridViewConsultas.CurrentRow == null)
            {
                MessageBox.Show("Debe seleccionar una fila antes de continuar.",
                                "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The consecutive number is both the server key and the local file name stem, e.g.
            // 00100001 with "_fact.pdf" gives 00100001_fact.pdf.
            string nombreArchivo = dataGridViewConsultas.CurrentRow.Cells["numeroConsecutivo"]?.Value?.ToString();
            if (string.IsNullOrEmpty(nombreArchivo))
            {
                MessageBox.Show("No se encontró un nombre de archivo válido.",
                                "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Carpeta temporal
            string carpetaTemp = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "Facturador GalriVan", "temp");
            // CreateDirectory does nothing when the folder already exists, so it can run on every
            // call.
            Directory.CreateDirectory(carpetaTemp);

            string rutaGuardar = Path.Combine(carpetaTemp, nombreArchivo + extension);

            // The dialog may replace the temp path; if it is cancelled or returns no name, the
            // temp path stays and the download still runs into the temp folder.
            if (elegirRuta)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Title = "Seleccione dónde guardar el comprobante";
                    dialog.FileName = nombreArchivo + extension;
                    dialog.Filter = filtro;

                    if (dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.FileName))
                    {
                        rutaGuardar = dialog.FileName;
                    }
                }
            }
            else
            {
                // This is the same temp path set above; it is the location that the email and note
                // actions read back.
                rutaGuardar = Path.Combine(carpetaTemp, nombreArchivo + extension);
            }

            // Solicitar el archivo al servidor
            try
            {
                // Identifies the file by issuer, column and consecutive number; the suffix also
                // travels as tipoArchivo.
                var peticion = new DatosDescarga
                {
                    peticion = "descargarArchivo",
                    identificacionEmisor = Datos.configuracion.Usuario.Identificacion,
                    columna = columna,
                    consecutivo = nombreArchivo,
                    tipoArchivo = extension
                };

                // Unlike CargarInformacion, this connection has 20-second send and receive
                // timeouts, and the request ends with a newline instead of a half-close.
                using (TcpClient conexion = new TcpClient())
                {
                    // Timeout .NET (ms):
                    conexion.ReceiveTimeout = 20000;
                    conexion.SendTimeout = 20000;

                    conexion.Connect(Datos.direccionIP, Datos.puerto);

                    using (NetworkStream flujo = conexion.GetStream())
                    {
                        // Timeout Socket .NET (ms):
                        flujo.ReadTimeout = 20000;
                        flujo.WriteTimeout = 20000;

                        // The trailing "\n" marks the end of the request; the socket stays fully
                        // open for the reply.
                        string jsonMensaje = JsonConvert.SerializeObject(peticion) + "\n";
                        byte[] datosAEnviar = Encoding.UTF8.GetBytes(jsonMensaje);

                        flujo.Write(datosAEnviar, 0, datosAEnviar.Length);
                        flujo.Flush();

                        using (MemoryStream respuestaBinaria = new MemoryStream())
                        {
                            byte[] buffer = new byte[4096];
                            int bytesRecibidos = 0;

                            // The first Read blocks for up to ReadTimeout (20 s) until the reply
                            // starts; a timeout throws IOException, which the catch below handles.
                            bytesRecibidos = flujo.Read(buffer, 0, buffer.Length);

                            if (bytesRecibidos > 0)
                            {
                                respuestaBinaria.Write(buffer, 0, bytesRecibidos);

                                // Mientras el VPS siga enviando el archivo pesado: further chunks
                                // are read until the server closes the connection.
                                int leidos;
                                while ((leidos = flujo.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    respuestaBinaria.Write(buffer, 0, leidos);
                                }

                                // The raw reply bytes are written as the file content, unless the
                                // server answered with an error text instead of the file.
                                byte[] bytesCrudos = respuestaBinaria.ToArray();

                                string respuestaTexto = Encoding.UTF8.GetString(bytesCrudos);
                                if (respuestaTexto.StartsWith("Error"))
                                {
                                    MessageBox.Show("No se pudo descargar el comprobante.\n\n" + respuestaTexto, "Descarga no disponible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                // Reading Handle creates the form's window handle if it doesn't
                                // exist yet; the value itself is discarded.
                                if (!this.IsHandleCreated && !this.IsDisposed)
                                {
                                    IntPtr forzarHandle = this.Handle;
                                }
                                // WriteAllBytes creates or overwrites the target, so an earlier
                                // file with the same name in the temp folder is replaced.
                                File.WriteAllBytes(rutaGuardar, bytesCrudos);
                            }
                            else
                            {
                                // Esto salta si Read retorna 0 (el VPS cerró el socket de golpe sin enviar nada)
                                MessageBox.Show("4. El VPS cerró la conexión sin enviar bytes.");
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Connection, timeout and file-write failures all end here with the same message;
                // nothing is sent to Funciones.EnviarErrorCliente, and the caller continues as if
                // the call had returned normally.
                MessageBox.Show("No se pudo descargar el comprobante debido a un problema de conexión con el servidor.\n\n" +
                         "• Tiempo de espera agotado (Timeout) o interrupción en la red.\n" +
                         "• Verifique su conexión a internet e inténtelo de nuevo en unos momentos.",
                                 "Error de Comunicación",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sends the selected document by email through the server. It checks the row's fields,
        /// downloads the PDF, signed XML and acceptance into the temp folder, and then embeds all
        /// three as Base64 in a single envioEmail request.
        /// </summary>
        private void buttonEnviarCorreo_Click(object sender, EventArgs e)
        {
            try
            {
                //1. Validar selección
                if (dataGridViewConsultas.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una fila antes de enviar el correo.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The string indexers below throw ArgumentException if a column is missing from
                // the grid; the ?. operators only cover null cells and null values.
                DataGridViewRow filaSeleccionada = dataGridViewConsultas.CurrentRow;

                string numeroConsecutivo = filaSeleccionada.Cells["numeroConsecutivo"]?.Value?.ToString();
                string fechaStr = filaSeleccionada.Cells["fecha"]?.Value?.ToString();
                string clave = filaSeleccionada.Cells["claveElectronica"]?.Value?.ToString();
                string nombreReceptor = filaSeleccionada.Cells["receptor"]?.Value?.ToString();
                string tipoComprobante = filaSeleccionada.Cells["tipoComprobante"]?.Value?.ToString();
                string estadoAceptacion = filaSeleccionada.Cells["estado"]?.Value?.ToString();
                string monedaStr = filaSeleccionada.Cells["codigoMoneda"]?.Value?.ToString();
                string totalStr = filaSeleccionada.Cells["totalComprobante"]?.Value?.ToString();

                //2. Validaciones de campos
                if (string.IsNullOrEmpty(numeroConsecutivo))
                {
                    MessageBox.Show("El número consecutivo está vacío o no se pudo obtener.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (string.IsNullOrEmpty(fechaStr))
                {
                    MessageBox.Show("La fecha está vacía o no se pudo obtener.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The date text is parsed with the current culture, so the grid's text must be
                // readable in it; the parsed value is sent as fecha.
                if (!DateTime.TryParse(fechaStr, out DateTime fechaComprobante))
                {
                    MessageBox.Show("La fecha no tiene un formato válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A null or empty total fails TryParse, and the send stops here.
                if (!decimal.TryParse(totalStr, out decimal totalComprobante))
                {
                    MessageBox.Show("El total del comprobante no tiene un formato válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //3. Preparar rutas locales en temp
                string carpetaTemp = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    "Facturador GalriVan", "temp");
                // This must be the same folder that descargarArchivo uses when elegirRuta is
                // false, or the existence checks below fail.
                Directory.CreateDirectory(carpetaTemp);

                //4. Para cada archivo: lo pedimos al VPS y lo guardamos en la carpeta temp
                descargarArchivo(false, "facturaPDF", "_fact.pdf", "Archivos PDF|*.pdf");
                descargarArchivo(false, "facturaXML", "_fact_firmado.xml", "Archivos XML|*.xml");
                descargarArchivo(false, "aceptacion", "_MHResponse.xml", "Archivos XML|*.xml");

                //5. Confirmar que los 3 archivos existen en temp antes de enviar
                string rutaFacturaPdf =
                    Path.Combine(carpetaTemp, numeroConsecutivo + "_fact.pdf");
                string rutaFacturaXml =
                    Path.Combine(carpetaTemp, numeroConsecutivo + "_fact_firmado.xml");
                string rutaAceptacion =
                    Path.Combine(carpetaTemp, numeroConsecutivo + "_MHResponse.xml");

                // The paths are rebuilt with the same rule descargarArchivo uses, consecutive
                // number plus suffix; all three files must be present.
                if (!File.Exists(rutaFacturaPdf) || !File.Exists(rutaFacturaXml) || !File.Exists(rutaAceptacion))
                {
                    MessageBox.Show("No se encontraron todos los archivos necesarios en la carpeta temporal.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //6. Armar el JSON y enviarlo al VPS
                string json = JsonConvert.SerializeObject(new DatosEmail
                {
                    peticion = "envioEmail",
                    clave = clave,
                    fecha = fechaComprobante,
                    nombreEmisor = Datos.configuracion.Usuario.Nombre,
                    correoEmisor = textBoxEmail.Text,
                    correoReceptor = Datos.configuracion.Usuario.Email,
                    telefonoEmisor = "(506) " + Datos.configuracion.Usuario.Telefono.ToString().Insert(4, "-"),
                    nombreReceptor = nombreReceptor,
                    nombreNegocio = nombreReceptor,
                    tipoComprobante = tipoComprobante,
                    numeroComprobante = numeroConsecutivo,
                    totalComprobante = totalComprobante.ToString("N2"),
                    estadoAceptacion = estadoAceptacion,
                    ambiente = "api-prod",
                    codigoMoneda = monedaStr,
                    envioAutomatico = false,
                    facturaPDF = Convert.ToBase64String(File.ReadAllBytes(rutaFacturaPdf)),
                    facturaXML = Convert.ToBase64String(File.ReadAllBytes(rutaFacturaXml)),
                    aceptacionXML = Convert.ToBase64String(File.ReadAllBytes(rutaAceptacion)),
                });
                // In the request built above, Base64 makes each file about 4/3 of its size (a 30
                // KB PDF becomes 40 KB of text). The phone is the configured Telefono with a dash
                // after the fourth character, e.g. 12345678 becomes (506) 1234-5678; Insert throws
                // if it has fewer than four characters. The total uses N2, which adds group
                // separators and two decimals in the current culture, e.g. 1234.5 becomes 1,234.50
                // under an English culture.
                using (TcpClient conexion = new TcpClient(Datos.direccionIP, Datos.puerto))
                {
                    using (NetworkStream flujo = conexion.GetStream())
                    {
                        // The request is written with no terminator and no reply is read;
                        // disposing the stream and client closes the connection, and success is
                        // shown as soon as the write returns.
                        byte[] jsonBytes = Encoding.UTF8.GetBytes(json);
                        flujo.Write(jsonBytes, 0, jsonBytes.Length);
                    }
                }
                MessageBox.Show("Correo enviado correctamente.",
                    "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (SocketException ex)
            {
                // The handlers go from specific to general; IOException here comes from reading
                // the temp files, since download write errors are handled inside descargarArchivo.
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error de conexión con el servidor:\n" + ex.Message,
                    "Error de red", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error al acceder a los archivos:\n" + ex.Message,
                    "Error de archivos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error inesperado:\n" + ex.Message,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each filter change fetches the full list from the server again; there is no local cache.
        /// </summary>
        private void comboBoxEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarInformacion();
        }

        private void comboBoxTipoDocumento_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarInformacion();
        }

        private void comboBoxReceptor_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarInformacion();
        }

        /// <summary>
        /// DateTimePicker raises ValueChanged on every change, so each edit of a date part starts a
        /// new fetch.
        /// </summary>
        private void dateTimePickerDesde_ValueChanged(object sender, EventArgs e)
        {
            CargarInformacion();
        }

        private void dateTimePickerHasta_ValueChanged(object sender, EventArgs e)
        {
            CargarInformacion();
        }

        /// <summary>
        /// Every button uses the same pair, restoring its colour on leave and highlighting it on
        /// move through Funciones.
        /// </summary>
        private void buttonDescargaPDF_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonDescargaPDF);
        }

        private void buttonDescargarXML_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonDescargarXML);
        }

        private void buttonDescargarAceptacion_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonDescargarAceptacion);
        }

        private void buttonEnviarCorreo_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonEnviarCorreo);
        }

        private void buttonDescargaPDF_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonDescargaPDF);
        }

        private void buttonDescargarXML_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonDescargarXML);
        }

        private void buttonDescargarAceptacion_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonDescargarAceptacion);
        }

        private void buttonEnviarCorreo_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonEnviarCorreo);
        }

        /// <summary>
        /// Writes the grid's current rows, with any recipient filter already applied, to a CSV file
        /// that the user chooses.
        /// </summary>
        private void buttonExportar_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Archivo CSV (*.csv)|*.csv";
                saveFileDialog.Title = "Guardar como CSV";
                saveFileDialog.FileName = "reporte.csv";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Encoding.UTF8 writes a byte-order mark at the start; append set to false
                        // overwrites an existing file.
                        using (StreamWriter writer = new StreamWriter(saveFileDialog.FileName, false, Encoding.UTF8))
                        {
                            // A fixed export order; columns missing from the grid are skipped both
                            // in the header and in every row, so each value stays under its
                            // header.
                            List<string> columnasAExportar = new List<string> {
                                "claveElectronica",
                                "numeroConsecutivo",
                                "fecha",
                                "tipoComprobante",
                                "codigoActividadEmisor",
                                "codigoActividadReceptor",
                                "receptor",
                                "identificacionReceptor",
                                "email",
                                "tipoCambio",
                                "codigoMoneda",
                                "totalVentaNeta",
                                "totalIVA",
                                "totalOtrosCargos",
                                "totalComprobante",
                                "estadoMMHH" };

                            foreach (string col in columnasAExportar)
                            {
                                if (dataGridViewConsultas.Columns[col] != null)
                                {
                                    // The header uses each column's HeaderText, the caption shown
                                    // in the grid, rather than the data column name.
                                    writer.Write(dataGridViewConsultas.Columns[col].HeaderText);
                                    // Every field, including the last one, is followed by a comma,
                                    // so each line ends with ",".
                                    writer.Write(",");
                                }
                            }
                            writer.WriteLine();

                            foreach (DataGridViewRow row in dataGridViewConsultas.Rows)
                            {
                                // Skips the placeholder row the grid shows for adding new rows.
                                if (!row.IsNewRow)
                                {
                                    foreach (string col in columnasAExportar)
                                    {
                                        if (dataGridViewConsultas.Columns[col] != null)
                                        {
                                            // Commas inside values are turned into spaces instead
                                            // of being quoted, e.g. "Cliente A, Ltda." becomes
                                            // "Cliente A  Ltda."; a null value writes nothing.
                                            string valor = row.Cells[col].Value?.ToString().Replace(",", " ");

                                            // These two columns are wrapped in double quotes; a
                                            // null value becomes two quote marks.
                                            if (col == "claveElectronica" || col == "numeroConsecutivo")
                                            {
                                                valor = "\"" + valor + "\"";
                                            }

                                            writer.Write(valor);
                                            writer.Write(",");
                                        }
                                    }
                                    writer.WriteLine();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The stack trace is shown to the user along with the contact text.
                        Funciones.EnviarErrorCliente(ex);
                        MessageBox.Show("Se produjo un error inesperado durante la exportación." +
                            "\n\n1. Verifique que el archivo no esté siendo usado por otro programa." +
                            "\n2. Intente guardar en otra ubicación." +
                            "\n\nSi el problema persiste contáctenos:\n" +
                            "📧 info@soporte.example\n" +
                            "📱 WhatsApp (506) 5555-0100" +
                            "\n\nInformación adicional:\n" + ex.StackTrace, "Error inesperado",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void buttonExportar_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonExportar);
        }

        private void buttonExportar_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonExportar);
        }
        /// <summary>
        /// Searches all nested children, returning the first control with that name, or null when
        /// there is none or it isn't a T.
        /// </summary>
        private T FindControl<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).FirstOrDefault() as T;
        }

        /// <summary>
        /// Opens a credit or debit note that refers to the selected document. It takes the sale
        /// panel from a new VentanaVentas into this screen's panel, downloads the signed XML and
        /// fills the note's type, reference, recipient, currency, totals and detail lines from it.
        /// tipoNota comes from the two button handlers.
        /// </summary>
        private void CrearNota(string tipoNota)
        {
            if (dataGridViewConsultas.CurrentRow == null)
            {
                MessageBox.Show($"Debe seleccionar un comprobante electrónico para aplicar una nota de {tipoNota}.", "Comprobante no seleccionado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            int indiceFila = dataGridViewConsultas.CurrentRow.Index;
            if (indiceFila < 0) return;

            // Only the exact lowercase text "rechazado" blocks the note; every other status,
            // including an empty one, passes.
            if (dataGridViewConsultas.Rows[indiceFila].Cells["estado"].Value?.ToString() == "rechazado")
            {
                MessageBox.Show($"El comprobante electrónico seleccionado está rechazado: no se puede aplicar nota de {tipoNota}.", "Comprobante rechazado", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // From here on, this screen's controls are removed; the VentanaVentas form is never
            // shown, only its panel, which WinForms takes out of its old parent when it is added
            // to panelConsultas.
            panelConsultas.Controls.Clear();
            VentanaVentas ventanaVentas = new VentanaVentas();

            Panel panelVentas = ventanaVentas.Controls.Find("panelVentas", true).FirstOrDefault() as Panel;
            panelConsultas.Controls.Add(ventanaVentas.Controls.Find("panelVentas", true).FirstOrDefault());

            if (panelVentas == null)
            {
                MessageBox.Show("No se encontró el panel de ventas.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            panelConsultas.Controls.Add(panelVentas);

            try
            {
                string clave = dataGridViewConsultas.Rows[indiceFila].Cells["claveElectronica"].Value?.ToString();
                string fechaComprobante = dataGridViewConsultas.Rows[indiceFila].Cells["fecha"].Value?.ToString();

                // Downloads the signed XML into the temp folder without a dialog; if it fails,
                // descargarArchivo shows its own message and the existence check below returns.
                descargarArchivo(false, "facturaXML", "_fact_firmado.xml", "Archivos XML|*.xml");

                // The file path is the value of the hidden facturaXML cell, taken inside the temp
                // folder.
                string rutaArchivoSeleccionado = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    "Facturador GalriVan", "temp",
                    dataGridViewConsultas.Rows[indiceFila].Cells["facturaXML"].Value?.ToString());

                if (!File.Exists(rutaArchivoSeleccionado))
                {
                    MessageBox.Show("El archivo XML no existe en la ruta especificada.", "Archivo no encontrado", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                XDocument xmlDoc = XDocument.Load(rutaArchivoSeleccionado);

                // The document's elements live in the root's default namespace, so every lookup
                // below qualifies names with ns; an unqualified name would match nothing.
                XNamespace ns = xmlDoc.Root.GetDefaultNamespace();

                // The first Nombre directly under a Receptor; when it is missing, the recipient
                // combo is left untouched.
                string receptor = xmlDoc.Descendants(ns + "Receptor").Elements(ns + "Nombre").FirstOrDefault()?.Value;

                ComboBox comboBoxNombreReceptor = FindControl<ComboBox>(panelVentas, "comboBoxNombreReceptor");
                ComboBox comboBoxTipoComprobante = FindControl<ComboBox>(panelVentas, "comboBoxTipoComprobante");
                ComboBox comboBoxMoneda = FindControl<ComboBox>(panelVentas, "comboBoxMoneda");
                TextBox textBoxTipoCambio = FindControl<TextBox>(panelVentas, "textBoxTipoCambio");
                ComboBox comboBoxMedioPago = FindControl<ComboBox>(panelVentas, "comboBoxMedioPago");
                TextBox textBoxReferencia = FindControl<TextBox>(panelVentas, "textBoxReferencia");
                TextBox textBoxFechaReferencia = FindControl<TextBox>(panelVentas, "textBoxFechaReferencia");
                TextBox textBoxSubTotal = FindControl<TextBox>(panelVentas, "textBoxSubTotal");
                TextBox textBoxDescuento = FindControl<TextBox>(panelVentas, "textBoxDescuento");
                TextBox textBoxSubTotalNeto = FindControl<TextBox>(panelVentas, "textBoxSubTotalNeto");
                TextBox textBoxIVAN = FindControl<TextBox>(panelVentas, "textBoxIVAN");
                TextBox textBoxTotal = FindControl<TextBox>(panelVentas, "textBoxTotal");
                TextBox textBoxSucursal = FindControl<TextBox>(panelVentas, "textBoxSucursal");
                TextBox textBoxCaja = FindControl<TextBox>(panelVentas, "textBoxCaja");

                // Aplicar tipo de comprobante según el parámetro
                if (comboBoxTipoComprobante != null)
                {
                    // "crédito" and "débito" pick the note type together with the caja and
                    // sucursal from the configuration's last-voucher data for that note kind; any
                    // other text leaves all three unchanged.
                    if (tipoNota.Contains("crédito"))
                    {
                        comboBoxTipoComprobante.Text = "Nota de crédito electrónica";
                        textBoxCaja.Text = Datos.configuracion.UltimosComprobantes.NC.Caja;
                        textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes.NC.Sucursal;
                    }
                    else if (tipoNota.Contains("débito"))
                    {
                        comboBoxTipoComprobante.Text = "Nota de débito electrónica";
                        textBoxCaja.Text = Datos.configuracion.UltimosComprobantes.ND.Caja;
                        textBoxSucursal.Text = Datos.configuracion.UltimosComprobantes.ND.Sucursal;
                    }
                }

                // The original document's key and date become the note's reference; the date is
                // the grid's display text, not the value in the XML.
                if (textBoxReferencia != null)
                {
                    textBoxReferencia.Text = clave;
                    if (textBoxFechaReferencia != null)
                        textBoxFechaReferencia.Text = fechaComprobante;
                }

                if (!string.IsNullOrWhiteSpace(receptor) && comboBoxNombreReceptor != null)
                {
                    comboBoxNombreReceptor.Items.Clear();
                    comboBoxNombreReceptor.Items.Add(receptor);
                    comboBoxNombreReceptor.SelectedIndex = 0;
                }

                // Obtener valores del XML
                string codigoMoneda = xmlDoc.Descendants(ns + "ResumenFactura").Elements(ns + "CodigoTipoMoneda").Elements(ns + "CodigoMoneda").FirstOrDefault()?.Value;
                string tipoCambio = xmlDoc.Descendants(ns + "ResumenFactura").Elements(ns + "CodigoTipoMoneda").Elements(ns + "TipoCambio").FirstOrDefault()?.Value;
                string medioPago = xmlDoc.Descendants(ns + "MedioPago").Elements(ns + "TipoMedioPago").FirstOrDefault()?.Value;

                comboBoxMoneda.SelectedValue = codigoMoneda;
                textBoxTipoCambio.Text = tipoCambio;

                // The payment code from the XML is turned into display text through
                // Datos.mediosPago; a code missing from the map, or from the XML, leaves the combo
                // as it was.
                if (comboBoxMedioPago != null && medioPago != null && Datos.mediosPago.TryGetValue(medioPago, out string medioPagoStr))
                    comboBoxMedioPago.Text = medioPagoStr;

                // The header totals are reformatted to N2 in the current culture. A missing
                // element gives decimal.Parse a null argument, which throws and ends in the
                // general catch with the detail lines not yet added.
                textBoxSubTotal.Text =
                   decimal.Parse(xmlDoc.Descendants(ns + "ResumenFactura").Elements(ns + "TotalVenta").FirstOrDefault()?.Value).ToString("N2");
                // The discount is always shown as 0.00, and the detail lines below set it the same
                // way.
                textBoxDescuento.Text = "0.00";
                textBoxSubTotalNeto.Text =
                    decimal.Parse(xmlDoc.Descendants(ns + "ResumenFactura").Elements(ns + "TotalVentaNeta").FirstOrDefault()?.Value).ToString("N2");
                textBoxIVAN.Text =
                    decimal.Parse(xmlDoc.Descendants(ns + "ResumenFactura").Elements(ns + "TotalImpuesto").FirstOrDefault()?.Value).ToString("N2");
                textBoxTotal.Text =
                    decimal.Parse(xmlDoc.Descendants(ns + "ResumenFactura").Elements(ns + "TotalComprobante").FirstOrDefault()?.Value).ToString("N2");

                // One sale line is added for each LineaDetalle, in document order.
                foreach (var linea in xmlDoc.Descendants(ns + "LineaDetalle"))
                {
                    // The explicit string casts on XElement return null for a missing element
                    // instead of throwing, so absent optional parts arrive as null unless a ??
                    // default follows.
                    string codigoCabys = (string)linea.Element(ns + "CodigoCABYS");
                    string tipoProducto = (string)linea.Element(ns + "CodigoComercial")?.Element(ns + "Tipo");
                    string codigoProducto = (string)linea.Element(ns + "CodigoComercial")?.Element(ns + "Codigo");
                    string unidadMedida = (string)linea.Element(ns + "UnidadMedida");
                    string partidaArancelaria = (string)linea.Element(ns + "PartidaArancelaria");
                    string cantidadProducto = (string)linea.Element(ns + "Cantidad");
                    string unidadMedidaComercial = (string)linea.Element(ns + "UnidadMedida");
                    string detalle = (string)linea.Element(ns + "Detalle");
                    string precioUnitario = (string)linea.Element(ns + "PrecioUnitario");
                    string montoTotal = (string)linea.Element(ns + "MontoTotal");
                    string montoDescuento = "0.00";
                    string subTotal = (string)linea.Element(ns + "SubTotal");
                    string descripcionTarifaIVA;
                    string tarifaIVA = (string)linea.Element(ns + "Impuesto")?.Element(ns + "CodigoTarifaIVA") ?? "";
                    // The XML tariff code is replaced by its value from Datos.codigoTarifaIVA;
                    // unknown or missing codes become "".
                    tarifaIVA = Datos.codigoTarifaIVA.TryGetValue(tarifaIVA, out descripcionTarifaIVA) ? descripcionTarifaIVA : "";
                    string montoImpuesto = (string)linea.Element(ns + "Impuesto")?.Element(ns + "Monto");
                    string baseImponible = (string)linea.Element(ns + "BaseImponible") ?? "";
                    string tipoDocumentoEXO = (string)linea.Element(ns + "Impuesto")?.Element(ns + "Exoneracion")?.Element(ns + "TipoDocumentoEX1") ?? "";
                    string numeroDocumentoEXO = (string)linea.Element(ns + "Impuesto")?.Element(ns + "Exoneracion")?.Element(ns + "NumeroDocumento") ?? "";
                    // An exoneration counts as present only when its NumeroDocumento exists and
                    // isn't empty; the other exoneration fields default to "".
                    bool hayExoneracion = !String.IsNullOrEmpty(numeroDocumentoEXO);
                    string empresaEXO = (string)linea.Element(ns + "Impuesto")?.Element(ns + "Exoneracion")?.Element(ns + "NombreInstitucion") ?? "";
                    string fechaEXO = (string)linea.Element(ns + "Impuesto")?.Element(ns + "Exoneracion")?.Element(ns + "FechaEmisionEX") ?? "";
                    string articuloEXO = (string)linea.Element(ns + "Impuesto")?.Element(ns + "Exoneracion")?.Element(ns + "Articulo") ?? "";
                    string incisoEXO = (string)linea.Element(ns + "Impuesto")?.Element(ns + "Exoneracion")?.Element(ns + "Inciso") ?? "";
                    string tarifaIvaExoneracion = (string)linea.Element(ns + "Impuesto")?.Element(ns + "Exoneracion")?.Element(ns + "TarifaExonerada") ?? "";
                    string montoExoneracion = (string)linea.Element(ns + "Impuesto")?.Element(ns + "Exoneracion")?.Element(ns + "MontoExoneracion") ?? "";
                    string impuestoNeto = (string)linea.Element(ns + "ImpuestoNeto") ?? "0.00";
                    string montoTotalLinea = (string)linea.Element(ns + "MontoTotalLinea");

                    // The argument order must match AgregarFilaFactura's parameters; every value
                    // is passed as text, exactly as read from the XML.
                    ventanaVentas.AgregarFilaFactura(codigoCabys, tipoProducto, codigoProducto, unidadMedida, partidaArancelaria, cantidadProducto, detalle, precioUnitario, montoTotal, montoDescuento, subTotal, tarifaIVA, montoImpuesto, baseImponible, hayExoneracion, tipoDocumentoEXO, empresaEXO, fechaEXO, numeroDocumentoEXO, articuloEXO, incisoEXO, tarifaIvaExoneracion, montoExoneracion, impuestoNeto, montoTotalLinea);
                }
            }
            catch (FileNotFoundException ex)
            {
                // XDocument.Load raises FileNotFoundException or XmlException, which get their own
                // messages; everything else, such as a failed total parse, goes to the general
                // handler.
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se encontró el archivo XML:\n" + ex.Message,
                                "Archivo no encontrado", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Xml.XmlException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("El archivo XML está corrupto o mal formado:\n" + ex.Message,
                                "Error XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se pudo obtener la información de referencia de la factura.\n" +
                                "Detalles: " + ex.Message,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonNotaCredito_Click(object sender, EventArgs e)
        {
            // The text passed is matched with Contains in CrearNota and also appears in its
            // messages.
            CrearNota("crédito");
        }

        private void buttonNotaCredito_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonNotaCredito);
        }

        private void buttonNotaDebito_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonNotaDebito);
        }

        private void buttonNotaCredito_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonNotaCredito);
        }

        private void buttonNotaDebito_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonNotaDebito);
        }

        private void buttonNotaDebito_Click(object sender, EventArgs e)
        {
            // Same flow as the credit note, selecting the debit branch.
            CrearNota("débito");
        }
    }
}
