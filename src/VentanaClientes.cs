/*
 * Runs the customer window of the invoicing tool: it shows the customer table, fills the form from
 * the tax registry when the ID box loses focus, drives a four-level address cascade from the
 * shared zones table, and sends add, modify and delete requests as JSON over TCP. Data enters
 * through the static Datos tables, which Funciones fills and which must be loaded before the form
 * is built. It leaves through the server socket or a CSV file. Selecting a province refills
 * cantons and selects the first one, which refills districts, which refills neighbourhoods. Each
 * of these steps also writes into ubicacionesReceptor. Every add, modify or delete ends by
 * reloading the grid from Datos, so the grid is always the server's view and not the form's.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using static System.Collections.Specialized.BitVector32;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace Facturador
{
    public partial class VentanaClientes : Form
    {
        /// <summary>
        /// Four slots written by the cascade handlers: province in slot 0, canton in 1, district in
        /// 2 and the barrio code in 3. Each handler first stores the combo's selected index, then
        /// overwrites it with the parsed code of the last matching row that fits in a byte. For
        /// example, picking the third province stores 2, and a matching row with CodigoProvincia
        /// "3" replaces it with 3.
        /// </summary>
        byte[] ubicacionesReceptor = new byte[4];
        /// <summary>
        /// Maps a province name to its numeric code. It is built once in the constructor from the
        /// zones table, and only the first row seen for each name sets the code.
        /// </summary>
        Dictionary<string, int> provinciasUnicas = new Dictionary<string, int>();

        /// <summary>
        /// Builds the controls, loads the customer grid, then fills the ID-type and province lists
        /// from the shared Datos tables. Any exception is reported, and the window still opens
        /// partly filled.
        /// </summary>
        public VentanaClientes()
        {
            try
            {
                // InitializeComponent must run first, because every later step touches controls it
                // creates.
                InitializeComponent();
                CargarInformacionClientes();
                // Only non-blank type names are added. The registry handler later maps type key N
                // to combo index N-1, so blank entries would shift that mapping.
                comboBoxTipoIdentificacion.Items.Clear();
                if (Datos.tiposIdentificacion != null)
                {
                    foreach (var par in Datos.tiposIdentificacion)
                    {
                        if (!string.IsNullOrWhiteSpace(par.Value))
                            comboBoxTipoIdentificacion.Items.Add(par.Value);
                    }
                }
                // The dictionary is cleared before the loop, so province names come out unique
                // however many canton, district or barrio rows repeat them.
                comboBoxProvincia.Items.Clear();
                provinciasUnicas.Clear();
                if (Datos.dataTableZonas != null && Datos.dataTableZonas.Rows.Count > 0)
                {
                    foreach (DataRow row in Datos.dataTableZonas.Rows)
                    {
                        if (row == null) continue;

                        string provincia = row["Provincia"]?.ToString();
                        string codigoProvincia = row["CodigoProvincia"]?.ToString();
                        // A row is skipped if its name is blank, its code is blank or non-numeric,
                        // or its name was already added. For example, rows ("San José","1") then
                        // ("San José","1") add only one entry.
                        if (!string.IsNullOrWhiteSpace(provincia) &&
                            !string.IsNullOrWhiteSpace(codigoProvincia) &&
                            int.TryParse(codigoProvincia, out int codProv) &&
                            !provinciasUnicas.ContainsKey(provincia))
                        {
                            provinciasUnicas.Add(provincia, codProv);
                        }
                    }
                }
                foreach (var provincia in provinciasUnicas.Keys)
                {
                    comboBoxProvincia.Items.Add(provincia);
                }
                // Buttons start in their normal colour. After that, the MouseMove and MouseLeave
                // handlers toggle the colour.
                Funciones.RestaurarColorBoton(buttonAgregarCliente);
                Funciones.RestaurarColorBoton(buttonModificarCliente);
                Funciones.RestaurarColorBoton(buttonBorrarCliente);
                Funciones.RestaurarColorBoton(buttonExportarCliente);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Hubo un error al inicializar la ventana de clientes.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reloads the customer list and rebinds the grid. It is called at startup and after every
        /// server change, so each change shows the server's data.
        /// </summary>
        private void CargarInformacionClientes()
        {
            try
            {
                Funciones.CargarClientes();

                // Funciones.CargarClientes is expected to have set Datos.dataTableClientes. A null
                // table leaves the grid bound to whatever it held before.
                if (Datos.dataTableClientes == null)
                {
                    MessageBox.Show("No se pudo cargar la información de clientes.",
                        "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The grid is bound to the shared table itself, so the cell values read later by
                // the export, the duplicate check and the row click all come from
                // Datos.dataTableClientes.
                dGVClientes.DataSource = Datos.dataTableClientes;

                // idUsuario is hidden only when rows exist and the column is present. Hidden
                // columns are also left out of the CSV export.
                if (dGVClientes.Rows.Count > 0 && dGVClientes.Columns.Contains("idUsuario"))
                {
                    dGVClientes.Columns["idUsuario"].Visible = false;
                }

                Funciones.formatoDGV(dGVClientes);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error al cargar la información de clientes",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// First level of the address cascade. It lists the cantons of the chosen province and
        /// selects the first one, which raises the canton handler in turn.
        /// </summary>
        private void comboBoxProvincia_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The child list is cleared before any early return, so a cleared province never
                // leaves cantons from an earlier choice.
                comboBoxCanton.Items.Clear();
                if (comboBoxProvincia.SelectedItem == null) return;
                string provinciaSeleccionada = comboBoxProvincia.SelectedItem.ToString();
                if (Datos.dataTableZonas == null || Datos.dataTableZonas.Rows.Count == 0) return;
                // The selected index is a provisional value for slot 0. It is overwritten below
                // when a matching row has a byte-sized province code.
                if (comboBoxProvincia.SelectedIndex >= 0) ubicacionesReceptor[0] = (byte)comboBoxProvincia.SelectedIndex;
                foreach (DataRow row in Datos.dataTableZonas.Rows)
                {
                    if (row == null) continue;
                    string provincia = row["Provincia"]?.ToString();
                    string canton = row["Canton"]?.ToString();
                    string codigoCanton = row["CodigoCanton"]?.ToString();
                    string codigoProvincia = row["CodigoProvincia"]?.ToString();
                    // Rows without a province or canton name, or from another province, are
                    // ignored. Names are compared by exact, case-sensitive string equality.
                    if (provincia == null || canton == null) continue;
                    if (provincia != provinciaSeleccionada) continue;
                    // Only rows with a numeric, non-zero canton code contribute a canton. A canton
                    // that appears on several district rows is added once.
                    if (int.TryParse(codigoCanton, out int valCanton) && valCanton != 0)
                    {
                        if (!comboBoxCanton.Items.Contains(canton))
                            comboBoxCanton.Items.Add(canton);
                        if (byte.TryParse(codigoProvincia, out byte provCode)) ubicacionesReceptor[0] = provCode;
                    }
                }

                // Selecting index 0 raises comboBoxCanton_SelectedIndexChanged, which fills
                // districts. Without this step the lower levels would stay empty until the user
                // picks a canton.
                if (comboBoxCanton.Items.Count > 0)
                {
                    comboBoxCanton.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error al cargar los cantones de la provincia seleccionada",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when the ID box loses focus. It queries the tax registry by the typed ID and fills
        /// name, ID type and activities. It is async void, so the UI stays responsive during the
        /// request and every failure is handled inside.
        /// </summary>
        private async void textIdentificacion_Leave(object sender, EventArgs e)
        {
            // A blank ID makes no request. Other formats are sent as typed, since validation
            // happens only on the buttons.
            if (string.IsNullOrWhiteSpace(textIdentificacion.Text)) return;
            try
            {
                string url = $"{Datos.direccionAPI}/fe/ae?identificacion={textIdentificacion.Text}";
                // Each lookup creates and disposes its own HttpClient, so no connection state
                // carries over between lookups.
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = await client.GetAsync(url);
                    // A non-success status, such as an unknown ID, stops here with a warning and
                    // leaves the form fields unchanged.
                    if (!response.IsSuccessStatusCode)
                    {
                        MessageBox.Show("No fue posible obtener la información del cliente.\nVerifique que la identificación exista y que " +
                            "que su conexión a internet funcione correctamente o intente más tarde",
                            "Información no disponible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    string json = await response.Content.ReadAsStringAsync();
                    if (string.IsNullOrWhiteSpace(json))
                    {
                        MessageBox.Show("No se recibió información del sistema de consulta.\nEs posible que el servicio no esté respondiendo en este momento o que haya un problema temporal con la conexión.\nPor favor intente nuevamente más tarde.",
                            "Información no disponible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // An empty body is rejected above, and malformed JSON throws
                    // JsonReaderException, which the first catch handles. A body such as "null"
                    // deserializes to null and is handled by the check below.
                    DatosUsuario cliente = JsonConvert.DeserializeObject<DatosUsuario>(json);
                    if (cliente == null)
                    {
                        MessageBox.Show("La información recibida no es válida o está incompleta.\nEs posible que el servicio de consulta no haya respondido correctamente o que haya ocurrido un problema temporal.\nPor favor intente nuevamente más tarde.",
                            "Información no disponible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A missing name in the reply fills the fixed text "SIN NOMBRE", so the
                    // required-name check still passes.
                    textNombre.Text = cliente.nombre ?? "SIN NOMBRE";
                    // The registry's type code is matched against the keys of
                    // Datos.tiposIdentificacion and turned into a combo index by subtracting one.
                    // For example, key "02" parses to 2 and selects index 1.
                    if (!string.IsNullOrWhiteSpace(cliente.tipoIdentificacion))
                    {
                        foreach (var par in Datos.tiposIdentificacion)
                        {
                            if (par.Key == cliente.tipoIdentificacion && int.TryParse(par.Key, out int idx))
                                comboBoxTipoIdentificacion.SelectedIndex = idx - 1;
                        }
                    }
                    // Both activity lists are cleared and filled in the same order, so index i in
                    // one matches index i in the other. The two SelectedIndexChanged handlers rely
                    // on this.
                    comboBoxActividadCodigo.Items.Clear();
                    comboBoxActividadDescripcion.Items.Clear();
                    // With activities present, the first one is selected in both boxes. Without
                    // any, a fixed default code and description are written as free text, so the
                    // activity check on add still passes.
                    if (cliente.actividades != null && cliente.actividades.Count > 0)
                    {
                        foreach (var actividad in cliente.actividades)
                        {
                            comboBoxActividadCodigo.Items.Add(actividad.codigo);
                            comboBoxActividadDescripcion.Items.Add(actividad.descripcion);
                        }
                        comboBoxActividadCodigo.SelectedIndex = 0;
                        comboBoxActividadDescripcion.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBoxActividadCodigo.Text = "9609.0";
                        comboBoxActividadDescripcion.Text = "Otras actividades de servicios personales n.c.p";
                    }
                }
            }
            catch (Newtonsoft.Json.JsonReaderException ex)
            {
                // JSON, HTTP and other exceptions are all sent through
                // Funciones.EnviarErrorCliente before a message is shown, so every failure is
                // logged the same way.
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("La información recibida no se pudo procesar correctamente.\nEs posible que los datos estén incompletos o que haya ocurrido un problema temporal durante la consulta.\nPor favor intente nuevamente más tarde.",
                    "Error al procesar la información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (HttpRequestException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No fue posible establecer comunicación con el sistema de consulta.\nEsto puede deberse a un problema con la conexión a internet o a que el servicio no está disponible en este momento.\nPor favor intente nuevamente más tarde.",
                    "03 ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un error inesperado durante el proceso.\nEs posible que se trate de un problema temporal.\nPor favor intente nuevamente más tarde.",
                    "Error inesperado", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes the visible grid columns and rows to a UTF-8 CSV file chosen by the user. The
        /// header row uses each column's HeaderText.
        /// </summary>
        private void buttonExportarCliente_Click(object sender, EventArgs e)
        {
            try
            {
                // The check counts rows, not columns. An empty bound table stops here before any
                // dialog opens.
                if (dGVClientes.Rows.Count == 0)
                {
                    MessageBox.Show("No hay información de clientes disponible para generar el archivo a exportar.",
                        "Sin datos para exportar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // If the dialog is cancelled, the method returns before any file is created or
                // overwritten.
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "Archivo CSV (*.csv)|*.csv";
                    dialog.Title = "Guardar como CSV";
                    dialog.FileName = "clientes.csv";

                    if (dialog.ShowDialog() != DialogResult.OK) return;

                    // Passing false overwrites an existing file. Encoding.UTF8 also writes a
                    // byte-order mark at the start of the file.
                    using (var writer = new System.IO.StreamWriter(dialog.FileName, false, Encoding.UTF8))
                    {
                        // Hidden columns, such as idUsuario, are skipped. The comma test uses the
                        // column's absolute position, not its position among the visible columns.
                        for (int i = 0; i < dGVClientes.Columns.Count; i++)
                        {
                            var col = dGVClientes.Columns[i];
                            if (!col.Visible) continue;

                            writer.Write(EscapeCsv(col.HeaderText));
                            if (i < dGVClientes.Columns.Count - 1)
                                writer.Write(",");
                        }
                        writer.WriteLine();
                        // The editor's blank new row is skipped. Cell values are read by column
                        // index, so they line up with the header loop above.
                        foreach (DataGridViewRow fila in dGVClientes.Rows)
                        {
                            if (fila.IsNewRow) continue;
                            for (int i = 0; i < dGVClientes.Columns.Count; i++)
                            {
                                var col = dGVClientes.Columns[i];
                                if (!col.Visible) continue;

                                // A null or DBNull cell becomes an empty field, since DBNull's
                                // ToString returns an empty string.
                                string valor = fila.Cells[i].Value?.ToString() ?? "";
                                writer.Write(EscapeCsv(valor));

                                if (i < dGVClientes.Columns.Count - 1)
                                    writer.Write(",");
                            }
                            writer.WriteLine();
                        }
                    }
                    MessageBox.Show("El archivo con la información de clientes se guardó correctamente.",
                        "Exportación completada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No es posible guardar el archivo en la ubicación seleccionada.\nVerifique que tenga permisos para escribir en esa carpeta o elija otra ubicación.",
                    "Acceso denegado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (System.IO.IOException ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No fue posible guardar el archivo en la ubicación seleccionada.\nEs posible que el archivo no pueda ser reemplazado o que la carpeta no permita escritura.\nPor favor elija otra ubicación o verifique los permisos e intente nuevamente.",
                    "Error al guardar el archivo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un error inesperado durante el proceso.\nEs posible que se trate de un problema temporal.\nPor favor intente nuevamente más tarde.",
                    "Error inesperado", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Quotes a CSV field only when it contains a comma, a double quote or a line feed, and
        /// doubles any inner quotes. For example, Pérez, "Ana" becomes "Pérez, ""Ana""".
        /// </summary>
        private string EscapeCsv(string input)
        {
            // Null and empty input both give an empty field, with no quotes.
            if (string.IsNullOrEmpty(input)) return "";

            if (input.Contains(",") || input.Contains("\"") || input.Contains("\n"))
            {
                input = input.Replace("\"", "\"\"");
                return $"\"{input}\"";
            }
            return input;
        }
        /// <summary>
        /// Second level of the cascade. It lists the districts of the chosen province and canton,
        /// then selects the first one, which raises the district handler.
        /// </summary>
        private void comboBoxCanton_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Districts are cleared before the null checks, so an empty canton list also
                // empties the districts.
                comboBoxDistrito.Items.Clear();
                if (comboBoxProvincia.SelectedItem == null || comboBoxCanton.SelectedItem == null) return;
                string provinciaSeleccionada = comboBoxProvincia.SelectedItem.ToString();
                string cantonSeleccionado = comboBoxCanton.SelectedItem.ToString();
                // As with the province handler, the combo index written to slot 1 is provisional
                // and can be replaced by the matching rows' canton code.
                if (comboBoxCanton.SelectedIndex >= 0) ubicacionesReceptor[1] = (byte)comboBoxCanton.SelectedIndex;
                if (Datos.dataTableZonas == null || Datos.dataTableZonas.Rows.Count == 0) return;
                foreach (DataRow row in Datos.dataTableZonas.Rows)
                {
                    if (row == null) continue;

                    string provincia = row["Provincia"]?.ToString();
                    string canton = row["Canton"]?.ToString();
                    string distrito = row["Distrito"]?.ToString();
                    string codigoDistrito = row["CodigoDistrito"]?.ToString();
                    string codigoCanton = row["CodigoCanton"]?.ToString();
                    // Rows are matched on both province and canton name, since two provinces can
                    // have cantons with the same name.
                    if (provincia == null || canton == null || codigoDistrito == null) continue;
                    if (provincia != provinciaSeleccionada) continue;
                    if (canton != cantonSeleccionado) continue;
                    if (int.TryParse(codigoDistrito, out int valDistrito) && valDistrito != 0)
                    {
                        if (!string.IsNullOrWhiteSpace(distrito) && !comboBoxDistrito.Items.Contains(distrito))
                            comboBoxDistrito.Items.Add(distrito);
                        // A row counts only if its district code is numeric and non-zero. Its
                        // canton code, if it fits in a byte, replaces slot 1.
                        if (byte.TryParse(codigoCanton, out byte cantonCode)) ubicacionesReceptor[1] = cantonCode;
                    }

                }
                // Selecting the first district raises comboBoxDistrito_SelectedIndexChanged, which
                // fills the neighbourhoods.
                if (comboBoxDistrito.Items.Count > 0)
                {
                    comboBoxDistrito.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un problema al cargar los distritos del cantón seleccionado.\nEs posible que la información no esté disponible en este momento o que haya ocurrido un problema temporal.\nPor favor intente nuevamente más tarde.",
                    "Error al cargar distritos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Last level of the cascade. It lists the neighbourhoods of the chosen province, canton
        /// and district, and selects the first one.
        /// </summary>
        private void comboBoxDistrito_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                comboBoxBarrio.Items.Clear();
                if (comboBoxProvincia.SelectedItem == null || comboBoxCanton.SelectedItem == null || comboBoxDistrito.SelectedItem == null) return;
                string provinciaSeleccionada = comboBoxProvincia.SelectedItem.ToString();
                string cantonSeleccionado = comboBoxCanton.SelectedItem.ToString();
                string distritoSeleccionado = comboBoxDistrito.SelectedItem.ToString();
                // Slot 2 keeps the district combo's index, because no row code is written to it
                // later in this handler.
                if (comboBoxDistrito.SelectedIndex >= 0) ubicacionesReceptor[2] = (byte)comboBoxDistrito.SelectedIndex;
                if (Datos.dataTableZonas == null || Datos.dataTableZonas.Rows.Count == 0) return;
                foreach (DataRow row in Datos.dataTableZonas.Rows)
                {
                    if (row == null) continue;

                    string provincia = row["Provincia"]?.ToString();
                    string canton = row["Canton"]?.ToString();
                    string distrito = row["Distrito"]?.ToString();
                    string barrio = row["Barrio"]?.ToString();
                    string codigoBarrio = row["CodigoBarrio"]?.ToString();
                    // All three parent names must match the row exactly before its neighbourhood
                    // is considered.
                    if (provincia == null || canton == null || distrito == null) continue;
                    if (provincia != provinciaSeleccionada) continue;
                    if (canton != cantonSeleccionado) continue;
                    if (distrito != distritoSeleccionado) continue;
                    // Rows with a non-numeric or zero barrio code add no neighbourhood. A name
                    // already in the list is not added again.
                    if (int.TryParse(codigoBarrio, out int valBarrio) && valBarrio != 0)
                    {
                        if (!string.IsNullOrWhiteSpace(barrio) && !comboBoxBarrio.Items.Contains(barrio))
                            comboBoxBarrio.Items.Add(barrio);
                        // Slot 3 ends up holding the barrio code of the last matching row whose
                        // code fits in a byte, not the code of the selected neighbourhood.
                        if (byte.TryParse(codigoBarrio, out byte barrioCode)) ubicacionesReceptor[3] = barrioCode;
                    }

                }
                if (comboBoxBarrio.Items.Count > 0)
                {
                    comboBoxBarrio.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un problema al cargar los barrios del distrito seleccionado.\nEs posible que la información no esté disponible en este momento o que haya ocurrido un problema temporal.\nPor favor intente nuevamente más tarde.",
                    "Error al cargar barrios", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Validates the form, refuses IDs already shown in the grid, sends an agregarCliente
        /// request over TCP, and reloads the grid only when the server replies with the exact
        /// confirmation text.
        /// </summary>
        private void buttonAgregarCliente_Click(object sender, EventArgs e)
        {
            {
                try
                {
                    // The checks run in a fixed order and stop at the first failure. Each
                    // validator shows its own message, so only one error appears per click.
                    if (!ValidarIdentificacion(textIdentificacion.Text)) return;

                    if (!ValidarCamposObligatorios()) return;

                    if (!ValidarDireccion(textOtrasSenas.Text)) return;

                    if (!ValidarTelefono(textTelefono.Text, "teléfono")) return;
                    if (!ValidarTelefono(textCelular.Text, "celular")) return;

                    if (!ValidarEmail(textEmail.Text)) return;

                    // The activity fields are read as text. This accepts both a selected item and
                    // the default values typed in by the registry lookup.
                    if (string.IsNullOrWhiteSpace(comboBoxActividadCodigo.Text) ||
                        string.IsNullOrWhiteSpace(comboBoxActividadDescripcion.Text))
                    {
                        MessageBox.Show("Debe indicar al menos una actividad comercial para registrar el cliente.",
                            "Datos incompletos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    {
                        // The duplicate check compares exact strings against the grid's
                        // Identificacion column. For example, "012345678" and "12345678" count as
                        // different customers.
                        string identificacionNueva = textIdentificacion.Text;
                        foreach (DataGridViewRow fila in dGVClientes.Rows)
                        {
                            if (fila.IsNewRow) continue;
                            string identificacionExistente = fila.Cells["Identificacion"].Value?.ToString();
                            if (!string.IsNullOrEmpty(identificacionExistente) && identificacionExistente == identificacionNueva)
                            {
                                MessageBox.Show("La identificación ya está registrada; no se puede duplicar el cliente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // peticion tells the server which operation to run. idUsuario ties the
                        // customer to the configured user, and address fields are sent as the
                        // combo texts, not as codes.
                        string clienteJSON = JsonConvert.SerializeObject(new Cliente {
                            peticion = "agregarCliente",
                            idUsuario = Datos.configuracion.Usuario.Identificacion,
                            Identificacion = textIdentificacion.Text,
                            TipoIdentificacion = comboBoxTipoIdentificacion.Text,
                            RazonSocial = textNombre.Text,
                            NombreComercial = textNombreComercial.Text,
                            Provincia = comboBoxProvincia.Text,
                            Canton = comboBoxCanton.Text,
                            Distrito = comboBoxDistrito.Text,
                            Barrio = comboBoxBarrio.Text,
                            OtrasSenas = textOtrasSenas.Text,
                            Telefono = textTelefono.Text,
                            Celular = textCelular.Text,
                            Email = textEmail.Text,
                            CodigoActividad = comboBoxActividadCodigo.Text,
                            DescripcionActividad = comboBoxActividadDescripcion.Text
                        });
                        // A new connection to Datos.direccionIP and Datos.puerto is opened for
                        // each request and closed by the using blocks.
                        using (TcpClient client = new TcpClient(Datos.direccionIP, Datos.puerto)) {
                            using (NetworkStream stream = client.GetStream())
                            {
                                byte[] data = Encoding.UTF8.GetBytes(clienteJSON);
                                stream.Write(data, 0, data.Length);
                                // The reply is taken from a single Read of at most 1024 bytes,
                                // decoded as UTF-8, and compared whole.
                                byte[] buffer = new byte[1024];
                                int bytesRead = stream.Read(buffer, 0, buffer.Length);
                                string respuesta = Encoding.UTF8.GetString(buffer, 0, bytesRead);
                                // Any reply other than "ClienteAgregado", including an empty one
                                // when the server closes the connection, shows an error and leaves
                                // the grid as it was.
                                if (respuesta != "ClienteAgregado")
                                {
                                    MessageBox.Show("No se pudo agregar el cliente. Verifique conexión, datos o duplicados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        // The grid is reloaded only after a confirmed add, so the new customer
                        // shows up as the server stores it.
                        CargarInformacionClientes();
                        MessageBox.Show("Cliente agregado correctamente.", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    Funciones.EnviarErrorCliente(ex);
                    MessageBox.Show("No fue posible agregar al cliente debido a un error inesperado.\nEs posible que se trate de un problema temporal.\nPor favor intente nuevamente más tarde.",
                        "No se pudo agregar el cliente", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// An ID is accepted only if it is made of digits and is at least 9 characters long. For
        /// example, "12345678" (8 digits) fails and "123456789" passes.
        /// </summary>
        private bool ValidarIdentificacion(string id)
        {
            // char.IsDigit accepts any Unicode decimal digit, not only 0-9. There is no upper
            // length limit.
            if (string.IsNullOrWhiteSpace(id) || !id.All(char.IsDigit) || id.Length < 9)
            {
                MessageBox.Show("El documento de identificación no es válido.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Requires a name and all four address levels. The ID type, trade name and activity are
        /// not checked here.
        /// </summary>
        private bool ValidarCamposObligatorios()
        {
            if (string.IsNullOrWhiteSpace(textNombre.Text) ||
                string.IsNullOrWhiteSpace(comboBoxProvincia.Text) ||
                string.IsNullOrWhiteSpace(comboBoxCanton.Text) ||
                string.IsNullOrWhiteSpace(comboBoxDistrito.Text) ||
                string.IsNullOrWhiteSpace(comboBoxBarrio.Text))
            {
                MessageBox.Show("Debe completar todos los datos.", "Datos incompletos",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// The exact address text must be at least 5 characters after the blank check. For example,
        /// "Casa" (4) is rejected.
        /// </summary>
        private bool ValidarDireccion(string direccion)
        {
            if (string.IsNullOrWhiteSpace(direccion) || direccion.Length < 5)
            {
                MessageBox.Show("La dirección debe describirse ampliamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Requires exactly 8 digits with no separators. For example, "88881234" passes, while
        /// "8888-1234" fails on both length and the dash. The tipo argument only names the field in
        /// the message.
        /// </summary>
        private bool ValidarTelefono(string numero, string tipo)
        {
            if (string.IsNullOrWhiteSpace(numero) || numero.Length != 8 || !numero.All(char.IsDigit))
            {
                MessageBox.Show($"El número de {tipo} no es válido. Debe tener 8 dígitos sin símbolos.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool ValidarEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email) || !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                MessageBox.Show("La dirección de email ingresada no es válida.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Keeps the code and description lists on the same index. Setting an unchanged index
        /// raises no event, so the two handlers stop after one round.
        /// </summary>
        private void comboBoxActividadCodigo_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxActividadDescripcion.SelectedIndex = comboBoxActividadCodigo.SelectedIndex;
        }

        private void comboBoxActividadDescripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxActividadCodigo.SelectedIndex = comboBoxActividadDescripcion.SelectedIndex;
        }
        /// <summary>
        /// Copies the clicked row's values into the form, so it can be modified or deleted. The
        /// click fires only on cell content, and header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dGVClientes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || dGVClientes.CurrentRow == null) return;
                var fila = dGVClientes.CurrentRow;

                // GetCell returns an empty string for a missing column or a null value, so a table
                // without some column still fills the rest of the form.
                string GetCell(string col) =>
                    dGVClientes.Columns.Contains(col) ? fila.Cells[col].Value?.ToString() ?? "" : "";

                if (fila.IsNewRow) return;

                // The address combos are set from the top level down. A matching province text can
                // change the selection and refill the cantons before the canton text is set, and
                // the same holds for each lower level.
                textIdentificacion.Text = GetCell("Identificacion");
                comboBoxTipoIdentificacion.Text = GetCell("TipoIdentificacion");
                textNombre.Text = GetCell("RazonSocial");
                textNombreComercial.Text = GetCell("NombreComercial");
                comboBoxProvincia.Text = GetCell("Provincia");
                comboBoxCanton.Text = GetCell("Canton");
                comboBoxDistrito.Text = GetCell("Distrito");
                comboBoxBarrio.Text = GetCell("Barrio");
                textOtrasSenas.Text = GetCell("OtrasSenas");
                textTelefono.Text = GetCell("Telefono");
                textCelular.Text = GetCell("Celular");
                textEmail.Text = GetCell("Email");
                comboBoxActividadCodigo.Text = GetCell("CodigoActividad");
                comboBoxActividadDescripcion.Text = GetCell("DescripcionActividad");
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No fue posible mostrar la información del cliente seleccionado.\nPor favor intente nuevamente.",
                    "Error al cargar datos del cliente", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs the same validations as the add path but no duplicate check, because the typed ID
        /// is expected to match an existing customer. It then sends a modificarCliente request.
        /// </summary>
        private void buttonModificarCliente_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidarIdentificacion(textIdentificacion.Text)) return;

                if (!ValidarCamposObligatorios()) return;
                if (!ValidarDireccion(textOtrasSenas.Text)) return;

                if (!ValidarTelefono(textTelefono.Text, "teléfono")) return;
                if (!ValidarTelefono(textCelular.Text, "celular")) return;

                if (!ValidarEmail(textEmail.Text)) return;

                if (string.IsNullOrWhiteSpace(comboBoxActividadCodigo.Text) ||
                    string.IsNullOrWhiteSpace(comboBoxActividadDescripcion.Text))
                {
                    MessageBox.Show("Debe indicar al menos una actividad comercial.",
                        "Datos incompletos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The full form is sent. Which stored customer gets changed depends on how the
                // server uses idUsuario and Identificacion.
                string clienteJSON = JsonConvert.SerializeObject(new Cliente {
                    peticion = "modificarCliente",
                    idUsuario = Datos.configuracion.Usuario.Identificacion,
                    Identificacion = textIdentificacion.Text,
                    TipoIdentificacion = comboBoxTipoIdentificacion.Text,
                    RazonSocial = textNombre.Text,
                    NombreComercial = textNombreComercial.Text,
                    Provincia = comboBoxProvincia.Text,
                    Canton = comboBoxCanton.Text,
                    Distrito = comboBoxDistrito.Text,
                    Barrio = comboBoxBarrio.Text,
                    OtrasSenas = textOtrasSenas.Text,
                    Telefono = textTelefono.Text,
                    Celular = textCelular.Text,
                    Email = textEmail.Text,
                    CodigoActividad = comboBoxActividadCodigo.Text,
                    DescripcionActividad = comboBoxActividadDescripcion.Text
                });
                // As on the add path, success is the exact reply "ClienteModificado"; any other
                // reply shows an error and leaves the grid as it was.
                using (TcpClient client = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (NetworkStream stream = client.GetStream())
                {
                    byte[] data = Encoding.UTF8.GetBytes(clienteJSON);
                    stream.Write(data, 0, data.Length);
                    byte[] buffer = new byte[1024];
                    int bytesRead = stream.Read(buffer, 0, buffer.Length);
                    if (Encoding.UTF8.GetString(buffer, 0, bytesRead) != "ClienteModificado")
                    {
                        MessageBox.Show("No se pudo modificar el cliente. Verifique conexión o datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The reload shows the customer as the server now holds it.
                CargarInformacionClientes();
                MessageBox.Show("Cliente modificado correctamente.", "Éxito",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No fue posible modificar la información del cliente.\nPor favor intente nuevamente más tarde.",
                    "No se pudo modificar el cliente", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Asks for confirmation, then sends an eliminarCliente request identified only by the user
        /// and the customer ID.
        /// </summary>
        private void buttonBorrarCliente_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidarIdentificacion(textIdentificacion.Text)) return;
                if (!ValidarCamposObligatorios()) return;

                // The dialog lists the form's current values. A No answer or a closed dialog
                // returns before any network call.
                DialogResult resultado = MessageBox.Show(
                    $"¿Desea eliminar el siguiente cliente?\n\nNombre: {textNombre.Text}\nIdentificación: {textIdentificacion.Text}\nEmail: {textEmail.Text}\nTeléfono: {textTelefono.Text}\nActividad: {comboBoxActividadDescripcion.Text}",
                    "Confirmar eliminación", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (resultado != DialogResult.Yes) return;
                // Only peticion, idUsuario and Identificacion are set. The other Cliente fields
                // are serialized with their default values.
                string clienteJSON = JsonConvert.SerializeObject(new Cliente {
                    peticion = "eliminarCliente",
                    idUsuario = Datos.configuracion.Usuario.Identificacion,
                    Identificacion = textIdentificacion.Text

                });
                // Like the modify path, success is the exact reply "ClienteEliminado".
                using (TcpClient client = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (NetworkStream stream = client.GetStream())
                {
                    byte[] data = Encoding.UTF8.GetBytes(clienteJSON);
                    stream.Write(data, 0, data.Length);
                    byte[] buffer = new byte[1024];
                    int bytesRead = stream.Read(buffer, 0, buffer.Length);
                    if (Encoding.UTF8.GetString(buffer, 0, bytesRead) != "ClienteEliminado")
                    {
                        MessageBox.Show("No se pudo eliminar el cliente. Verifique conexión o datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                CargarInformacionClientes();
                MessageBox.Show("Cliente eliminado correctamente.", "Confirmación", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No fue posible eliminar al cliente.\nPor favor intente nuevamente más tarde.",
                    "No se pudo eliminar el cliente", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// MouseLeave restores each button's normal colour, and the matching MouseMove handlers
        /// below highlight it while the pointer is over it.
        /// </summary>
        private void buttonAgregarCliente_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonAgregarCliente);
        }

        private void buttonModificarCliente_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonModificarCliente);
        }

        private void buttonBorrarCliente_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonBorrarCliente);
        }

        private void buttonExportarCliente_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonExportarCliente);
        }

        /// <summary>
        /// MouseMove fires repeatedly while the pointer moves over the button, so the highlight is
        /// applied again on every move.
        /// </summary>
        private void buttonAgregarCliente_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonAgregarCliente);
        }

        private void buttonModificarCliente_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonModificarCliente);
        }

        private void buttonBorrarCliente_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonBorrarCliente);
        }

        private void buttonExportarCliente_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonExportarCliente);
        }
    }
}
