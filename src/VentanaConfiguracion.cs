/*
 * Runs the issuer settings window. It fills the form from Datos.configuracion when config.sys
 * exists and is not blank, and with default numbering values otherwise. The location combos are
 * chained through SelectedIndexChanged: picking a province lists its cantons, a canton lists its
 * districts and a district lists its barrios. Each list is filtered from Datos.dataTableZonas, and
 * each step writes a code into Datos.ubicacionesEmisor. Other handlers copy key and logo files
 * into fixed folders, read last numbers from a chosen XML, and pull the name and activities from a
 * web API. Saving validates every field, rewrites config.sys as JSON, sends the user to a TCP
 * server and reloads the configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;

namespace Facturador
{
    /// <summary>
    /// All controls sit on panelConfiguracion. The window's state lives in those controls and in
    /// the static Datos members it reads and writes (configuracion, dataTableZonas,
    /// ubicacionesEmisor). Nothing survives closing except what buttonGuardar_Click writes to disk
    /// and back into Datos.
    /// </summary>
    public class VentanaConfiguracion : Form
    {
        /// <summary>
        /// Filled by textIdentificacion_Leave from the API reply. It stays null until a lookup
        /// succeeds, and only that handler reads it.
        /// </summary>
        private DatosUsuario datosUsuario;
        private System.ComponentModel.IContainer components = null;

        private Panel panelConfiguracion;
        private Label label3;
        private Button buttonColorBotones;
        private Button buttonColorPantalla;
        private Label labelFE;
        private TextBox textEmail;
        private Label labelEmail;
        private TextBox textCelular;
        private Label labelCelular;
        private TextBox textTelefono;
        private Label labelTelefono;
        private TextBox textOtrasSenas;
        private Label labelOtrasSenas;
        private Label labelDistrito;
        private Label labelCanton;
        private Label labelProvincia;
        private TextBox textNombre;
        private Label labelUsuario;
        private TextBox textIdentificacion;
        private Label labelIdentificacion;
        private Button buttonGuardar;
        private Label label4;
        private DataGridView dataGridViewActividades;
        private Button buttonSeleccionarLogo;
        private Label labelCarpetaLogos;

        private TextBox textBoxCajaFE;
        private TextBox textBoxSucursalFE;
        private Label label10;
        private Label label9;
        private Label label8;
        private TextBox textBoxConsecutivoFE;
        private Label label5;
        private TextBox textBoxTipoDocFE;
        private TextBox textBoxConsecutivoFEE;
        private TextBox textBoxTipoDocFEE;
        private TextBox textBoxCajaFEE;
        private TextBox textBoxSucursalFEE;
        private Label labelFEE;
        private TextBox textBoxConsecutivoFEC;
        private TextBox textBoxTipoDocFEC;
        private TextBox textBoxCajaFEC;
        private TextBox textBoxSucursalFEC;
        private Label labelFEC;
        private TextBox textBoxConsecutivoNC;
        private TextBox textBoxTipoDocNC;
        private TextBox textBoxCajaNC;
        private TextBox textBoxSucursalNC;
        private Label labelNC;
        private TextBox textBoxConsecutivoTE;
        private TextBox textBoxTipoDocTE;
        private TextBox textBoxCajaTE;
        private TextBox textBoxSucursalTE;
        private Label labelTE;
        private TextBox textBoxConsecutivoRP;
        private TextBox textBoxTipoDocRP;
        private TextBox textBoxCajaRP;
        private TextBox textBoxSucursalRP;
        private Label labelRP;
        private Label label1;
        private ComboBox comboBoxCanton;
        private ComboBox comboBoxProvincia;
        private ComboBox comboBoxTipoIdentificacion;

        /// <summary>
        /// Maps each province name to the code from the first table row that names it. The
        /// constructor adds its keys to comboBoxProvincia in enumeration order, and that order then
        /// decides the item positions.
        /// </summary>
        private Dictionary<string, int> provinciasUnicas = new Dictionary<string, int>();
        private Dictionary<string, int> cantonesUnicos = new Dictionary<string, int>();

        private ToolTip tipoPlanToolTip = new ToolTip();
        private ComboBox comboBoxBarrio;
        private ComboBox comboBoxDistrito;
        private Label label6;
        private Label label14;
        private Label label12;
        private TextBox textBoxConsecutivoND;
        private TextBox textBoxTipoDocND;
        private TextBox textBoxCajaND;
        private TextBox textBoxSucursalND;
        private Label labelND;
        private Button buttonOtrosColores;
        private Label labelLlaveCriptografica;
        private Label label2;
        private TextBox textBoxLlave;
        private Label label11;
        private TextBox textBoxPin;
        private Label label17;
        private TextBox textBoxContrasenaEnvio;
        private Label label16;
        private TextBox textBoxUsuarioEnvio;
        private Label label15;
        private TextBox textBoxNombreComercial;
        private Button buttonAgregarNombreComercial;
        private Label labelPlan;
        private TextBox textBoxEmailActividad;
        private Button buttonAgregarEmail;
        private Label labelColorOtros;
        private Label labelColorBotones;
        private TextBox textBoxPassword;
        private Label label7;

        /// <summary>
        /// The steps run in a fixed order: colors, tooltip and identification types, then the zone
        /// columns and the province list, and only then the branch on config.sys. Restoring a saved
        /// location needs comboBoxProvincia already filled. The button-look calls run last, after
        /// all data is loaded.
        /// </summary>
        public VentanaConfiguracion()
        {
            InitializeComponent();

            // Rebuilds the saved button color from four decimal strings. Each must parse as 0–255,
            // so a value such as "256" or "abc" makes byte.Parse throw and the window does not
            // open. CrearColor writes the channels back in this same form.
            System.Drawing.Color c = System.Drawing.Color.FromArgb(
                byte.Parse(Datos.configuracion.Colores.Botones.A),
                byte.Parse(Datos.configuracion.Colores.Botones.R),
                byte.Parse(Datos.configuracion.Colores.Botones.G),
                byte.Parse(Datos.configuracion.Colores.Botones.B)
            );
            // The label only holds the color. buttonGuardar_Click reads
            // labelColorBotones.BackColor back as the Botones color, so the chosen color has to be
            // kept here rather than on a button.
            this.labelColorBotones.BackColor = c;

            c = System.Drawing.Color.FromArgb(
                byte.Parse(Datos.configuracion.Colores.Otros.A),
                byte.Parse(Datos.configuracion.Colores.Otros.R),
                byte.Parse(Datos.configuracion.Colores.Otros.G),
                byte.Parse(Datos.configuracion.Colores.Otros.B)
            );
            // Same round trip for the Otros color, held on labelColorOtros and saved from it by
            // buttonGuardar_Click.
            this.labelColorOtros.BackColor = c;

            // The hint appears 100 ms after the pointer rests on the box and stays visible for
            // 5000 ms. ShowAlways keeps it working even when the form is not the active window.
            ToolTip textBoxNombreComercialToolTip = new ToolTip();
            textBoxNombreComercialToolTip.AutoPopDelay = 5000;
            textBoxNombreComercialToolTip.InitialDelay = 100;
            textBoxNombreComercialToolTip.ReshowDelay = 200;
            textBoxNombreComercialToolTip.ShowAlways = true;
            textBoxNombreComercialToolTip.SetToolTip(this.textBoxNombreComercial, "Escriba aquí su Nombre Comercial");

            // Item order matters. textIdentificacion_Leave turns the API's tipoIdentificacion into
            // an index as value − 1, so "01" selects "Cédula física" and "04" selects "NITE".
            comboBoxTipoIdentificacion.Items.Add("Cédula física");
            comboBoxTipoIdentificacion.Items.Add("Cédula jurídica");
            comboBoxTipoIdentificacion.Items.Add("DIMEX");
            comboBoxTipoIdentificacion.Items.Add("NITE");
            comboBoxTipoIdentificacion.SelectedIndex = 0;

            tipoPlanToolTip.AutoPopDelay = 10000;
            tipoPlanToolTip.InitialDelay = 100;
            tipoPlanToolTip.ReshowDelay = 200;
            tipoPlanToolTip.ShowAlways = true;


            try
            {
                // The columns are added to the shared table each time the window is built. On a
                // later opening the first Add throws DuplicateNameException because the column
                // already exists. The catch then lets construction go on with the existing
                // columns, and none of the nine are added twice.
                Datos.dataTableZonas.Columns.Add("id");
                Datos.dataTableZonas.Columns.Add("CodigoProvincia");
                Datos.dataTableZonas.Columns.Add("Provincia");
                Datos.dataTableZonas.Columns.Add("CodigoCanton");
                Datos.dataTableZonas.Columns.Add("Canton");
                Datos.dataTableZonas.Columns.Add("CodigoDistrito");
                Datos.dataTableZonas.Columns.Add("Distrito");
                Datos.dataTableZonas.Columns.Add("CodigoBarrio");
                Datos.dataTableZonas.Columns.Add("Barrio");
            }
            catch (DuplicateNameException)
            {
                Console.WriteLine("Línea 70 VentanaIniciom no se pueden crear columnas del dataTable zonas si ya existen, si ya se creó anteriormente y no es el inicio de la ejecución");
            }


            // Llenar el diccionario de provincias
            foreach (DataRow row in Datos.dataTableZonas.Rows)
            {
                // int.Parse throws on a row whose CodigoProvincia is blank or not a number, and
                // that stops the constructor. Every row of the zone table has to carry a numeric
                // province code.
                int codigoProvincia = int.Parse(row["CodigoProvincia"].ToString());
                string provincia = row["Provincia"].ToString();

                // Si la provincia no está en el diccionario, agregarla
                if (!provinciasUnicas.ContainsKey(provincia))
                {
                    provinciasUnicas.Add(provincia, codigoProvincia);
                }
            }

            // Limpiamos el ComboBox
            comboBoxProvincia.Items.Clear();

            // Agregar las provincias al ComboBox sin CodigoProvincia
            foreach (var provincia in provinciasUnicas)
            {
                // Only names go into the combo. The code is later recovered from the item's
                // position (index + 1), not from this dictionary. Saved and restored locations
                // therefore line up with table codes only when item 0 is province 1, item 1 is
                // province 2, and so on.
                comboBoxProvincia.Items.Add(provincia.Key); // Solo añadir el nombre de la provincia
            }

            // Si se está creando un archivo de configuración nuevo (an empty file holds no settings)
            string archivoConfig = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "config", "config.sys");
            // ReadAllText runs only when the file exists, because || short-circuits. A missing
            // file and a blank one both take the first-run branch.
            if (!File.Exists(archivoConfig) || string.IsNullOrWhiteSpace(File.ReadAllText(archivoConfig)))
            {
                // Sucursal, casa, caja y consecutivo y tipos de comprobantes de inicio
                textBoxSucursalFE.Text = "001";
                textBoxSucursalTE.Text = "001";
                textBoxSucursalND.Text = "001";
                textBoxSucursalNC.Text = "001";
                textBoxSucursalFEC.Text = "001";
                textBoxSucursalFEE.Text = "001";
                textBoxSucursalRP.Text = "001";

                // The defaults have the widths the save checks demand: 3 digits for sucursal, 5
                // for caja, 2 for tipo and 10 for consecutivo. An untouched first-run form
                // therefore passes those four checks.
                textBoxCajaFE.Text = "00003";
                textBoxCajaTE.Text = "00003";
                textBoxCajaND.Text = "00003";
                textBoxCajaNC.Text = "00003";
                textBoxCajaFEC.Text = "00003";
                textBoxCajaFEE.Text = "00003";
                textBoxCajaRP.Text = "00003";

                // Each type box gets the code that its label handler passes to
                // asignarConsecutivoInicial: FE 01, TE 04, ND 02, NC 03, FEE 09, FEC 08, RP 10.
                // These are the same codes listed in buttonGuardar_Click's message.
                textBoxTipoDocFE.Text = "01";
                textBoxTipoDocTE.Text = "04";
                textBoxTipoDocND.Text = "02";
                textBoxTipoDocNC.Text = "03";
                textBoxTipoDocFEE.Text = "09";
                textBoxTipoDocFEC.Text = "08";
                textBoxTipoDocRP.Text = "10";

                // Ten zeros means nothing of that type has been issued yet. The save message says
                // the first document then gets 0000000001.
                textBoxConsecutivoFE.Text = "0000000000";
                textBoxConsecutivoTE.Text = "0000000000";
                textBoxConsecutivoND.Text = "0000000000";
                textBoxConsecutivoNC.Text = "0000000000";
                textBoxConsecutivoFEE.Text = "0000000000";
                textBoxConsecutivoFEC.Text = "0000000000";
                textBoxConsecutivoRP.Text = "0000000000";
            }

            // Si está modificando un archivo de configuración existente
            else
            {                
                // Setting Text on the combo selects the matching item when the saved string is one
                // of the four added above. Otherwise the text just shows in the editable box.
                textIdentificacion.Text = Datos.configuracion.Usuario.Identificacion;
                comboBoxTipoIdentificacion.Text = Datos.configuracion.Usuario.TipoIdentificacion;
                textNombre.Text = Datos.configuracion.Usuario.Nombre;

                // Recorrer el dataTable para buscar coincidencias
                foreach (DataRow row in Datos.dataTableZonas.Rows)
                {
                    // Convertir los valores de la configuración y de la fila actual a minúsculas y limpiar espacios
                    string provinciaActual = Datos.configuracion.Usuario.Ubicacion.Provincia?.Trim().ToLower();
                    // ObtenerIndice stored these values as 1-based positions, for example Canton
                    // "03". They are therefore compared numerically with the table codes below,
                    // not by name.
                    string cantonActual = Datos.configuracion.Usuario.Ubicacion.Canton?.Trim().ToLower();
                    string distritoActual = Datos.configuracion.Usuario.Ubicacion.Distrito?.Trim().ToLower();
                    string barrioActual = Datos.configuracion.Usuario.Ubicacion.Barrio?.Trim().ToLower();

                    // Both sides of the match go through Convert.ToByte. Every saved value and
                    // every row code must be 0–255 digits or the constructor throws, and a null on
                    // either side converts to 0. Because the comparison is numeric, "3" and "03"
                    // are equal.
                    string rowCodigoProvincia = row["CodigoProvincia"]?.ToString()?.Trim().ToLower();
                    string rowCodigoCanton = row["CodigoCanton"]?.ToString()?.Trim().ToLower();
                    string rowCodigoDistrito = row["CodigoDistrito"]?.ToString()?.Trim().ToLower();
                    string rowCodigoBarrio = row["CodigoBarrio"]?.ToString()?.Trim().ToLower();

                    // Comparar ignorando mayúsculas/minúsculas y limpiar espacios
                    if (
                        Convert.ToByte(provinciaActual) == Convert.ToByte(rowCodigoProvincia) &&   
                        Convert.ToByte(cantonActual) == Convert.ToByte(rowCodigoCanton) &&         
                        Convert.ToByte(distritoActual) == Convert.ToByte(rowCodigoDistrito) &&      
                        Convert.ToByte(barrioActual) == Convert.ToByte(rowCodigoBarrio)
                       )
                    {
                        // Reached for the first row whose four codes equal the saved ones.
                        // Example: saved "1", "01", "02", "03" matches a row with codes 1, 1, 2,
                        // 3. The raw row codes are parsed again as bytes; if one fails, the search
                        // ends and nothing is selected.
                        byte parsedCodigoProvincia;
                        if (!byte.TryParse(row["CodigoProvincia"]?.ToString(), out parsedCodigoProvincia))
                        {
                            break; // Romper si el valor no es válido
                        }

                        byte parsedCodigoCanton;
                        if (!byte.TryParse(row["CodigoCanton"]?.ToString(), out parsedCodigoCanton))
                        {
                            break; // Romper si el valor no es válido
                        }

                        byte parsedCodigoDistrito;
                        if (!byte.TryParse(row["CodigoDistrito"]?.ToString(), out parsedCodigoDistrito))
                        {
                            break; // Romper si el valor no es válido
                        }

                        byte parsedCodigoBarrio;
                        if (!byte.TryParse(row["CodigoBarrio"]?.ToString(), out parsedCodigoBarrio))
                        {
                            break; // Romper si el valor no es válido
                        }                       

                        // Positions are code − 1, the inverse of ObtenerIndice's index + 1, so
                        // code 1 selects item 0. The order is required: asignarCantones must fill
                        // comboBoxCanton before its index is set, because an index beyond the item
                        // count throws ArgumentOutOfRangeException. The same holds for districts
                        // before the district index.
                        comboBoxProvincia.SelectedIndex = parsedCodigoProvincia - 1;
                        asignarCantones();
                        comboBoxCanton.SelectedIndex = parsedCodigoCanton - 1;
                        asignarDistritos();
                        // asignarBarrios runs here for the district that asignarDistritos
                        // preselected (item 0). Setting comboBoxDistrito.SelectedIndex next raises
                        // comboBoxDistrito_SelectedIndexChanged, which refills the barrios for the
                        // saved district. When the saved district is the first one, the index does
                        // not change, no event fires, and the list built here is already correct.
                        asignarBarrios();
                        comboBoxDistrito.SelectedIndex = parsedCodigoDistrito - 1;
                        comboBoxBarrio.SelectedIndex = parsedCodigoBarrio - 1;
                        // Only the first matching row is used; later rows are not examined.
                        break; // Salir del bucle si se encuentra la coincidencia
                    }
                }

                textOtrasSenas.Text = Datos.configuracion.Usuario.Ubicacion.OtrasSenas;

                textTelefono.Text = Datos.configuracion.Usuario.Telefono;
                textCelular.Text = Datos.configuracion.Usuario.Celular;
                textEmail.Text = Datos.configuracion.Usuario.Email;

                // The plan is shown read-only. buttonGuardar_Click copies
                // Datos.configuracion.Usuario.Plan unchanged into both the file and the server
                // request.
                this.labelPlan.Text = "Plan:   " + Datos.configuracion.Usuario.Plan;

                // Order matters here. Setting the Usuario, Contraseña and Pin boxes raises their
                // TextChanged handlers, and each of them can overwrite textBoxLlave with a file
                // name found in the key folder. Assigning textBoxLlave last makes the saved
                // Archivo value the one shown.
                textBoxUsuarioEnvio.Text = Datos.configuracion.LlaveCriptografica.UsuarioEnvio;
                textBoxContrasenaEnvio.Text = Datos.configuracion.LlaveCriptografica.ContrasenaEnvio;
                textBoxPin.Text = Datos.configuracion.LlaveCriptografica.Pin;
                textBoxLlave.Text = Datos.configuracion.LlaveCriptografica.Archivo;

                // Carga las actividades del usuario
                List<Actividad> actividades = Datos.configuracion.Usuario.Actividades;
                // The BindingList wraps the saved list, so the grid shows Actividad properties as
                // columns. buttonGuardar_Click reads the values back cell by cell through
                // ObtenerActividades, not from this list.
                this.dataGridViewActividades.DataSource = new BindingList<Actividad>(actividades);
                Funciones.formatoDGV(dataGridViewActividades);

                // Mostrar últimos consecutivos asignados
                textBoxSucursalFE.Text = Datos.configuracion.UltimosComprobantes.FE.Sucursal;
                textBoxSucursalTE.Text = Datos.configuracion.UltimosComprobantes.TE.Sucursal;
                textBoxSucursalND.Text = Datos.configuracion.UltimosComprobantes.ND.Sucursal;
                textBoxSucursalNC.Text = Datos.configuracion.UltimosComprobantes.NC.Sucursal;
                textBoxSucursalFEC.Text = Datos.configuracion.UltimosComprobantes.FEC.Sucursal;
                textBoxSucursalFEE.Text = Datos.configuracion.UltimosComprobantes.FEE.Sucursal;
                textBoxSucursalRP.Text = Datos.configuracion.UltimosComprobantes.RP.Sucursal;

                textBoxCajaFE.Text = Datos.configuracion.UltimosComprobantes.FE.Caja;
                textBoxCajaTE.Text = Datos.configuracion.UltimosComprobantes.TE.Caja;
                textBoxCajaND.Text = Datos.configuracion.UltimosComprobantes.ND.Caja;
                textBoxCajaNC.Text = Datos.configuracion.UltimosComprobantes.NC.Caja;
                textBoxCajaFEC.Text = Datos.configuracion.UltimosComprobantes.FEC.Caja;
                textBoxCajaFEE.Text = Datos.configuracion.UltimosComprobantes.FEE.Caja;
                textBoxCajaRP.Text = Datos.configuracion.UltimosComprobantes.RP.Caja;

                textBoxTipoDocFE.Text = Datos.configuracion.UltimosComprobantes.FE.TipoDocumento;
                textBoxTipoDocTE.Text = Datos.configuracion.UltimosComprobantes.TE.TipoDocumento;
                textBoxTipoDocND.Text = Datos.configuracion.UltimosComprobantes.ND.TipoDocumento;
                textBoxTipoDocNC.Text = Datos.configuracion.UltimosComprobantes.NC.TipoDocumento;
                textBoxTipoDocFEE.Text = Datos.configuracion.UltimosComprobantes.FEE.TipoDocumento;
                textBoxTipoDocFEC.Text = Datos.configuracion.UltimosComprobantes.FEC.TipoDocumento;
                textBoxTipoDocRP.Text = Datos.configuracion.UltimosComprobantes.RP.TipoDocumento;

                textBoxConsecutivoFE.Text = Datos.configuracion.UltimosComprobantes.FE.Consecutivo;
                textBoxConsecutivoTE.Text = Datos.configuracion.UltimosComprobantes.TE.Consecutivo;
                textBoxConsecutivoND.Text = Datos.configuracion.UltimosComprobantes.ND.Consecutivo;
                textBoxConsecutivoNC.Text = Datos.configuracion.UltimosComprobantes.NC.Consecutivo;
                textBoxConsecutivoFEE.Text = Datos.configuracion.UltimosComprobantes.FEE.Consecutivo;
                textBoxConsecutivoFEC.Text = Datos.configuracion.UltimosComprobantes.FEC.Consecutivo;
                textBoxConsecutivoRP.Text = Datos.configuracion.UltimosComprobantes.RP.Consecutivo;
            }

            // Gives each of the seven buttons its resting look. The MouseMove and MouseLeave
            // handlers near the end of the class switch each button between
            // Funciones.ResaltarColorBoton and this state.
            Funciones.RestaurarColorBoton(this.buttonAgregarEmail);
            Funciones.RestaurarColorBoton(this.buttonAgregarNombreComercial);
            Funciones.RestaurarColorBoton(this.buttonSeleccionarLogo);
            Funciones.RestaurarColorBoton(this.buttonColorBotones);
            Funciones.RestaurarColorBoton(this.buttonColorPantalla);
            Funciones.RestaurarColorBoton(this.buttonOtrosColores);
            Funciones.RestaurarColorBoton(this.buttonGuardar);
        }

        /// <summary>
        /// Each lime document label passes the shared helper four things: a dialog title, a phrase
        /// for the mismatch warning, the two-digit code the XML number must carry at characters
        /// 8–9, and the four boxes of its own row. Here the code is 10.
        /// </summary>
        private void labelRP_Click(object sender, EventArgs e)
        {
            asignarConsecutivoInicial("Seleccione su último recibo electrónico de pago XML", "un recibo de pago", "10", textBoxSucursalRP, textBoxCajaRP, textBoxTipoDocRP, textBoxConsecutivoRP);
        }

        /// <summary>
        /// Purchase-invoice row; the loaded XML must carry type code 08.
        /// </summary>
        private void labelFEC_Click(object sender, EventArgs e)
        {
            asignarConsecutivoInicial("Seleccione su última factura electrónica de compra XML emitida", "una factura electrónica de compra", "08", textBoxSucursalFEC, textBoxCajaFEC, textBoxTipoDocFEC, textBoxConsecutivoFEC);
        }


        /// <summary>
        /// Rebuilds comboBoxDistrito for the selected province and canton by scanning every zone
        /// row, matching by the displayed names rather than by codes. It then selects the first
        /// district, which through comboBoxDistrito_SelectedIndexChanged also fills the barrios. A
        /// canton code is left in Datos.ubicacionesEmisor[1].
        /// </summary>
        private void asignarDistritos()
        {
            // The list is cleared before the guard. A call without both selections therefore
            // leaves the district combo empty as well as showing the warning.
            comboBoxDistrito.Items.Clear();

            // Obtener los códigos seleccionados
            if (comboBoxProvincia.SelectedItem == null || comboBoxCanton.SelectedItem == null)
            {
                MessageBox.Show("Debe seleccionar una provincia y un cantón antes de cargar distritos.", "Datos incompletos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string provinciaSeleccionada = comboBoxProvincia.SelectedItem.ToString();
            string cantonSeleccionado = comboBoxCanton.SelectedItem.ToString();

            // Zero-based canton position. It stays only when no matching row carries a canton code
            // that parses; otherwise the loop below replaces it with the row's code.
            Datos.ubicacionesEmisor[1] = (byte)comboBoxCanton.SelectedIndex;


            try
            {
                // Recorrer las filas del DataTable
                foreach (DataRow row in Datos.dataTableZonas.Rows)
                {
                    string provincia = row["Provincia"]?.ToString() ?? "";
                    string canton = row["Canton"]?.ToString() ?? "";
                    // A missing district code becomes "0", and rows with code 0 are skipped. Rows
                    // without a district never add an entry.
                    string distritoCodigo = row["CodigoDistrito"]?.ToString() ?? "0";

                    // Solo agregar distritos válidos
                    if (provincia == provinciaSeleccionada && canton == cantonSeleccionado && 
                        int.TryParse(distritoCodigo, out int CodigoDistrito) && CodigoDistrito != 0)
                    {
                        string distrito = row["Distrito"]?.ToString() ?? "";

                        // Several rows can repeat the same district name, and Items.Contains keeps
                        // each name once. The check is a linear search over the items already
                        // added.
                        if (!string.IsNullOrWhiteSpace(distrito) && !comboBoxDistrito.Items.Contains(distrito))
                        {
                            comboBoxDistrito.Items.Add(distrito);
                        }

                        // TryParse only tests the text, and byte.Parse then produces the value.
                        // Every matching row rewrites slot 1, so the last matching row decides the
                        // stored code.
                        if (byte.TryParse(row["CodigoCanton"]?.ToString(), out _))
                        {
                            Datos.ubicacionesEmisor[1] = byte.Parse(row["CodigoCanton"]?.ToString());
                        }
                    }
                }

                // Seleccionar automáticamente el primer distrito si hay
                if (comboBoxDistrito.Items.Count > 0)
                {
                    // Selecting item 0 raises comboBoxDistrito_SelectedIndexChanged, so the
                    // barrios are filled for the first district right away.
                    comboBoxDistrito.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // The error is both reported through Funciones.EnviarErrorCliente and shown to the
                // user. Districts added before the failure stay in the combo.
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error al cargar distritos: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs whenever the canton changes, including when asignarCantones selects item 0 and when
        /// the constructor restores a saved canton.
        /// </summary>
        private void comboBoxCanton_SelectedIndexChanged(object sender, EventArgs e)
        {
            asignarDistritos();
        }

        /// <summary>
        /// Clicking the Nombre label reloads the districts for the current province and canton,
        /// with the same filter as asignarDistritos. Each row runs in its own try, so a bad row
        /// reports an error and the scan goes on. A missing selection is thrown and handled by the
        /// outer catch, instead of the warning box that asignarDistritos shows.
        /// </summary>
        private void labelUsuario_Click(object sender, EventArgs e)
        {
            try
            {
                comboBoxDistrito.Items.Clear();

                if (comboBoxProvincia.SelectedItem == null || comboBoxCanton.SelectedItem == null)
                {
                    throw new InvalidOperationException("Debe seleccionar una provincia y un cantón antes de continuar.");
                }

                string provinciaSeleccionada = comboBoxProvincia.SelectedItem.ToString();
                string cantonSeleccionado = comboBoxCanton.SelectedItem.ToString();

                Datos.ubicacionesEmisor[1] = (byte)comboBoxCanton.SelectedIndex;

                // Recorrer las filas del DataTable
                foreach (DataRow row in Datos.dataTableZonas.Rows)
                {
                    try
                    {
                        string provincia = row["Provincia"]?.ToString() ?? string.Empty;
                        string canton = row["Canton"]?.ToString() ?? string.Empty;

                        // Solo agregar distritos válidos
                        if (provincia == provinciaSeleccionada && canton == cantonSeleccionado &&
                            int.TryParse(row["CodigoDistrito"]?.ToString(), out int CodigoDistrito) && CodigoDistrito != 0)
                        {
                            string distrito = row["Distrito"]?.ToString() ?? string.Empty;

                            if (!string.IsNullOrWhiteSpace(distrito) && !comboBoxDistrito.Items.Contains(distrito))
                            {
                                comboBoxDistrito.Items.Add(distrito);
                            }

                            // Actualizar Datos.ubicacionesEmisor[1] con el valor parseado

                            if (byte.TryParse(row["CodigoCanton"]?.ToString(), out byte codigo))
                            {
                                // The last matching row's canton code overwrites the zero-based
                                // position stored above.
                                Datos.ubicacionesEmisor[1] = codigo;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Manejo de excepciones por fila y envío de los errores al servidor de GalriVan
                        Funciones.EnviarErrorCliente(ex);
                        MessageBox.Show($"No se pudieron cargar los distritos correspondientes al cantón elegido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Seleccionar automáticamente el primer distrito si hay
                if (comboBoxDistrito.Items.Count > 0)
                {
                    // Selecting item 0 raises comboBoxDistrito_SelectedIndexChanged and fills the
                    // barrios. With no districts, nothing is selected and only a console line is
                    // written.
                    comboBoxDistrito.SelectedIndex = 0;
                }
                else
                {
                    Console.WriteLine("No se encontraron distritos para la provincia/cantón seleccionados.");
                }
            }
            catch (Exception ex)
            {
                // Manejo general de excepciones y envío de los errores al servidor de GalriVan
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show($"No se pudieron cargar los distritos correspondientes al cantón elegido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds comboBoxCanton for the selected province, then selects the first canton. That
        /// selection cascades through comboBoxCanton_SelectedIndexChanged to the districts and from
        /// there to the barrios, so one call refills all three lower combos.
        /// Datos.ubicacionesEmisor[0] first gets the zero-based province position, then the
        /// CodigoProvincia of each matching row.
        /// </summary>
        private void asignarCantones()
        {
            try
            {
                comboBoxCanton.Items.Clear();

                if (comboBoxProvincia.SelectedItem == null)
                {
                    throw new InvalidOperationException("Debe seleccionar una provincia antes de continuar.");
                }

                string provinciaSeleccionada = comboBoxProvincia.SelectedItem.ToString();

                Datos.ubicacionesEmisor[0] = (byte)comboBoxProvincia.SelectedIndex;

                // Recorrer las filas del DataTable
                foreach (DataRow row in Datos.dataTableZonas.Rows)
                {
                    try
                    {
                        string provincia = row["Provincia"]?.ToString() ?? string.Empty;

                        // Solo agregar cantones únicos
                        if (provincia == provinciaSeleccionada )
                        {
                            string canton = row["Canton"]?.ToString() ?? string.Empty;

                            // A row whose canton code is 0 or does not parse adds no canton. It
                            // still updates the province code below, because that step sits
                            // outside this test.
                            if (int.TryParse(row["CodigoCanton"]?.ToString(), out int CodigoCanton) &&
                                CodigoCanton != 0 &&
                                !string.IsNullOrWhiteSpace(canton))
                            {
                                if (!comboBoxCanton.Items.Contains(canton))
                                {
                                    comboBoxCanton.Items.Add(canton);
                                }                                
                            }

                            // Actualizar Datos.ubicacionesEmisor[0]
                            if (byte.TryParse(row["CodigoProvincia"]?.ToString(), out byte codigo))
                            {
                                Datos.ubicacionesEmisor[0] = codigo;
                            }
                        }
                    }
                    catch (Exception rowEx)
                    {
                        // Manejo de excepciones por fila
                        Funciones.EnviarErrorCliente(rowEx);
                        MessageBox.Show($"No se pudieron cargar los cantones correspondientes a la provincia elegida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Seleccionar el primer cantón si hay disponibles
                if (comboBoxCanton.Items.Count > 0)
                {
                    // This selection raises comboBoxCanton_SelectedIndexChanged, which starts the
                    // district and barrio refill.
                    comboBoxCanton.SelectedIndex = 0;
                }
                else
                {
                    Console.WriteLine("No se encontraron cantones para la provincia seleccionada.");
                }
            }
            catch (Exception ex)
            {
                // Manejo general de excepciones
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show($"No se pudieron cargar los cantones correspondientes a la provincia elegida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fires when the user or the constructor changes the province; this is the top of the
        /// location cascade.
        /// </summary>
        private void comboBoxProvincia_SelectedIndexChanged(object sender, EventArgs e)
        {
            asignarCantones();
        }

        /// <summary>
        /// Rebuilds comboBoxBarrio for the selected province, canton and district, matching all
        /// three by displayed name, and selects the first barrio. Slot 2 keeps the zero-based
        /// district position and is never replaced by a table code. Slot 3 ends up holding the code
        /// of the last matching barrio row, which need not be the barrio left selected.
        /// </summary>
        private void asignarBarrios()
        {
            comboBoxBarrio.Items.Clear();

            // All three selections are required. During the cascade each upper combo has already
            // selected item 0, so this warning appears mainly when an upper list came back empty.
            if (comboBoxProvincia.SelectedItem == null || comboBoxCanton.SelectedItem == null || comboBoxDistrito.SelectedItem == null)
            {
                MessageBox.Show("Debe seleccionar provincia, cantón y distrito antes de cargar barrios.", "Datos incompletos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string provinciaSeleccionada = comboBoxProvincia.SelectedItem.ToString();
            string cantonSeleccionado = comboBoxCanton.SelectedItem.ToString();
            string distritoSeleccionado = comboBoxDistrito.SelectedItem.ToString();

            Datos.ubicacionesEmisor[2] = (byte)comboBoxDistrito.SelectedIndex;

            try
            {
                foreach (DataRow row in Datos.dataTableZonas.Rows)
                {
                    string provincia = row["Provincia"]?.ToString() ?? "";
                    string canton = row["Canton"]?.ToString() ?? "";
                    string distrito = row["Distrito"]?.ToString() ?? "";
                    // A missing barrio code becomes "0", which the filter below treats as a row
                    // with no barrio.
                    string barrioCodigo = row["CodigoBarrio"]?.ToString() ?? "0";

                    // Solo agregar barrios válidos (codigo_barrio != 0)
                    if (provincia == provinciaSeleccionada &&
                        canton == cantonSeleccionado &&
                        distrito == distritoSeleccionado &&
                        int.TryParse(barrioCodigo, out int CodigoBarrio) &&
                        CodigoBarrio != 0)
                    {
                        string barrio = row["Barrio"]?.ToString() ?? "";

                        if (!string.IsNullOrWhiteSpace(barrio) && !comboBoxBarrio.Items.Contains(barrio))
                        {
                            comboBoxBarrio.Items.Add(barrio);
                        }

                        // barrioCodigo already parsed as an int above. byte.TryParse adds the
                        // 0–255 limit, so a code such as 300 is listed in the combo but not stored
                        // in slot 3.
                        if (byte.TryParse(barrioCodigo, out byte codigo))
                        {
                            Datos.ubicacionesEmisor[3] = codigo;
                        }
                    }
                }

                // Seleccionar automáticamente el primer barrio si hay
                if (comboBoxBarrio.Items.Count > 0)
                {
                    comboBoxBarrio.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error al cargar los barrios.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //FIN BUSCAR LOCALIZACION 
        private void comboBoxDistrito_SelectedIndexChanged(object sender, EventArgs e)
        {
            asignarBarrios();
        }

        /// <summary>
        /// Runs on every keystroke in the Pin box. It refreshes textBoxLlave with the name of the
        /// first file in the key folder, whatever its extension. labelLlaveCriptografica_Click
        /// empties that folder before copying a key, so normally the only file there is the current
        /// key. If the folder is missing, the handler just returns.
        /// </summary>
        private void textBoxPin_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string carpetaLLave = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "llaveCriptografica");

                // Verificar si la carpeta existe
                if (!Directory.Exists(carpetaLLave))
                {
                    return;
                }

                // Obtener todos los archivos de la carpeta
                string[] archivos;

                try
                {
                    // Listing can still fail after the Exists check, for example when access is
                    // denied. The failure is reported and the box is left as it was.
                    archivos = Directory.GetFiles(carpetaLLave);
                }
                catch (Exception ex)
                {
                    Funciones.EnviarErrorCliente(ex);
                    MessageBox.Show("No se encontró un contribuyente con el número de identificación ingresado. Verifique que el dato sea correcto.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    return;
                }

                // Validar que haya al menos un archivo y obtener el nombre del primero
                if (archivos.Length > 0)
                {
                    string nombreArchivo = Path.GetFileName(archivos[0]);
                    if (textBoxLlave != null)
                    {
                        textBoxLlave.Text = nombreArchivo;
                    }
                }
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se encontró un contribuyente con el número de identificación ingresado. Verifique que el dato sea correcto.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies one chosen .jpg or .png into the logos folder under Documents, creating the
        /// folder first. A file of the same name already there is replaced, since File.Copy runs
        /// with overwrite true. Nothing is linked to an activity here; buttonBuscarLogo_Click then
        /// opens this folder and stores only a file name.
        /// </summary>
        private void labelCarpetaLogos_Click(object sender, EventArgs e)
        {
            try
            {
                //Copiar logo a la subcarpeta logos en MyDocuments            
                string carpetaLogos = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "logos");
                if (!Directory.Exists(carpetaLogos))
                {
                    Directory.CreateDirectory(carpetaLogos);
                }

                // Abrir el selector de archivos para solo una imagen
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = "Seleccione el logo a cargar";
                    openFileDialog.Filter = "Logos (*.jpg;*.png)|*.jpg;*.png";
                    openFileDialog.Multiselect = false; // Asegura que solo se pueda seleccionar un archivo

                    // Cancelling the dialog leaves the folder untouched.
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // Copiar el archivo seleccionado a la carpeta destino
                            string rutaOrigen = openFileDialog.FileName;
                            string nombreArchivo = Path.GetFileName(rutaOrigen);
                            string rutaDestino = Path.Combine(carpetaLogos, nombreArchivo);

                            File.Copy(rutaOrigen, rutaDestino, true);
                        }
                        catch (Exception ex)
                        {
                            Funciones.EnviarErrorCliente(ex);
                            MessageBox.Show($"Error al copiar el logo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Manejo general de excepciones
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un error inesperado al procesar la llave criptográfica.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired to the box's MouseUp event, but the body is empty.
        /// </summary>
        private void textBoxUsuarioEnvio_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the stored key. After the user picks a .p12 or .pfx file, every file already in
        /// the key folder is deleted and the new one is copied in, so the folder holds a single
        /// key. The TextChanged handlers of the Usuario, Contraseña and Pin boxes rely on that,
        /// because each takes the first file it lists as the key.
        /// </summary>
        private void labelLlaveCriptografica_Click(object sender, EventArgs e)
        {
            try
            {
                string carpetaLLave = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "llaveCriptografica");
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = "Seleccione la llave criptográfica";
                    openFileDialog.Filter = "Llaves (*.p12;*.pfx)|*.p12;*.pfx"; // Filtrar por extensiones
                    openFileDialog.Multiselect = false; // Permite seleccionar solo un archivo

                    // Mostrar el cuadro de diálogo y verificar si el usuario seleccionó un archivo
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {                        
                        try
                        {
                            // A newly created folder is empty, so deleting is only needed in the
                            // else branch. The deletion happens before the copy: if File.Copy then
                            // throws, the folder is left without a key and the catch below reports
                            // the error.
                            if (!Directory.Exists(carpetaLLave))
                            {
                                Directory.CreateDirectory(carpetaLLave); // Crear la carpeta de destino si no existe
                            }
                            else
                            {
                                // Obtener todos los archivos de la carpeta
                                string[] archivos = Directory.GetFiles(carpetaLLave);

                                // Eliminar cada archivo
                                foreach (string archivo in archivos)
                                {
                                    // A file that is in use or read-only makes File.Delete throw.
                                    // That ends the loop, skips the copy, and lets the inner catch
                                    // report the error.
                                    File.Delete(archivo);
                                }
                            }

                            // Obtener la ruta del archivo seleccionado
                            string archivoSeleccionado = openFileDialog.FileName;                            

                            // Obtener el nombre del archivo seleccionado
                            string nombreArchivo = Path.GetFileName(archivoSeleccionado);

                            // Crear la ruta completa del archivo en la carpeta de destino
                            string rutaDestino = Path.Combine(carpetaLLave, nombreArchivo);

                            // Copiar el archivo a la carpeta destino, sobrescribiendo si ya existe
                            File.Copy(archivoSeleccionado, rutaDestino, true);

                            // Asignar el nombre del archivo al TextBox
                            if (textBoxLlave != null)
                            {
                                // Only the file name is kept. The save check EsArchivoLlaveValido
                                // looks at its extension, while the file itself stays in the key
                                // folder.
                                textBoxLlave.Text = nombreArchivo;
                            }

                            // Opcional: Mostrar mensaje de éxito
                            MessageBox.Show("Archivo copiado correctamente.", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            Funciones.EnviarErrorCliente(ex);
                            MessageBox.Show($"Error al copiar el archivo.\n{ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Manejo general de excepciones
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un error inesperado al procesar la llave criptográfica.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same refresh as textBoxPin_TextChanged, triggered by edits to the sending password: the
        /// first file in the key folder, of any extension, becomes the textBoxLlave value.
        /// </summary>
        private void textBoxContrasenaEnvio_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string carpetaLLave = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "llaveCriptografica");

                // Verificar si la carpeta existe
                if (!Directory.Exists(carpetaLLave))
                {
                    return;
                }

                // Obtener todos los archivos de la carpeta
                string[] archivos;
                try
                {
                    archivos = Directory.GetFiles(carpetaLLave);
                }
                catch (Exception ex)
                {
                    Funciones.EnviarErrorCliente(ex);
                    MessageBox.Show("No se pudo asignar la contraseña de envío de comprobantes electrónicos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    return;
                }

                // Validar que haya al menos un archivo y obtener el nombre del primero
                if (archivos.Length > 0)
                {
                    string nombreArchivo = Path.GetFileName(archivos[0]);
                    if (textBoxLlave != null)
                    {
                        textBoxLlave.Text = nombreArchivo;
                    }
                }
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un error inesperado al asignar la contraseña de envío de comprobantes electrónicos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Assigns a logo to the activity row that holds the current cell. The dialog opens in the
        /// logos folder when it exists but still lets the user browse anywhere. Only the file name
        /// goes into the row's logo cell; the folder part of the path is not kept.
        /// </summary>
        private void buttonBuscarLogo_Click(object sender, EventArgs e)
        {
            try
            {
                // Abrir el selector de archivos para el logo
                if (dataGridViewActividades.CurrentCell == null)
                {
                    MessageBox.Show("Seleccione una fila de actividad antes de elegir el archivo de logo", "Actividad no seleccionada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                using OpenFileDialog openFileDialog = new OpenFileDialog();

                string rutaDocumentos = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "logos");

                if (Directory.Exists(rutaDocumentos))
                {
                    openFileDialog.InitialDirectory = rutaDocumentos;
                }
                openFileDialog.Filter = "Imágenes (*.jpg;*.png)|*.jpg;*.png|Todos los archivos (*.*)|*.*";
                openFileDialog.Title = "Selecciona un logo";

                int rowIndex;
                
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The row is read after the dialog closes, so it is whichever row is current
                    // at that moment.
                    rowIndex = dataGridViewActividades.CurrentCell.RowIndex;
                    DataGridViewRow fila= dataGridViewActividades.Rows[rowIndex];

                    // Without a grid column named logo, the file name is not stored and an error
                    // message is shown instead.
                    if (fila != null && dataGridViewActividades.Columns.Contains("logo"))
                    {
                        fila.Cells["logo"].Value = Path.GetFileName(openFileDialog.FileName);
                    }
                    else
                    {
                        MessageBox.Show("La columna 'logo' no existe en la tabla.", "Error de configuración", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show($"Ocurrió un error al seleccionar el logo.\n{ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the chosen color to the panel immediately. buttonGuardar_Click later saves
        /// panelConfiguracion.BackColor as Colores.Panel. A cancelled dialog changes nothing.
        /// </summary>
        private void buttonColorPantalla_Click(object sender, EventArgs e)
        {
            try
            {
                using (ColorDialog colorDialog = new ColorDialog())
                {
                    // Mostrar el cuadro de diálogo y aplicar el color si el usuario lo selecciona
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (panelConfiguracion != null)
                        {
                            panelConfiguracion.BackColor = colorDialog.Color;
                        }
                        else
                        {
                            MessageBox.Show("El panel de configuración no está disponible.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un error al seleccionar el color.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the last issued number of one document type from an XML file the user picks, and
        /// splits it into that row's four boxes. It takes the first NumeroConsecutivo and the first
        /// Numero element, requires Numero to equal textIdentificacion.Text, requires at least 20
        /// characters, and requires characters 8–9 to equal codigoDoc. Any failed check shows a
        /// message and leaves the boxes unchanged.
        /// </summary>
        private void asignarConsecutivoInicial(string titulo, string tipoDoc, string codigoDoc, TextBox textBoxSucursal, TextBox textBoxCaja, TextBox textBoxTipoDoc, TextBox textBoxConsecutivo)
        {
            using OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "Archivos XML (*.xml)|*.xml", // Filtrar archivos XML
                Title = titulo
            };

            // Mostrar el cuadro de diálogo y verificar si el usuario seleccionó un archivo
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string rutaArchivo = openFileDialog.FileName;

                try
                {
                    // Cargar el archivo XML y obtener los nodos del consecutivo y del emisor
                    XmlDocument doc = new XmlDocument();
                    doc.Load(rutaArchivo);
                    // GetElementsByTagName searches the whole document, so the first element with
                    // this tag wins wherever it sits.
                    XmlNodeList nodeConsecutivo = doc.GetElementsByTagName("NumeroConsecutivo");

                    // Numero is later compared with the identification typed in the form.
                    // textIdentificacion therefore has to be filled before an XML is loaded, or
                    // the match fails.
                    XmlNodeList nodeIdentificacion = doc.GetElementsByTagName("Numero");


                    // Validamos que tenga los datos necesarios para mostrar el último consecutivo emitido previamente
                    if (nodeIdentificacion.Count == 0 || nodeConsecutivo.Count == 0)
                    {
                        MessageBox.Show("El archivo XML no contiene los nodos esperados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    
                    string numeroEmisorXML = nodeIdentificacion[0].InnerText ?? string.Empty;
                    string consecutivoCompleto = nodeConsecutivo[0].InnerText ?? string.Empty;

                    // Verificamos que los datos no estén vacíos
                    if (string.IsNullOrEmpty(numeroEmisorXML) || string.IsNullOrEmpty(consecutivoCompleto)) 
                    {
                        MessageBox.Show("El archivo XML no contiene datos válidos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Validamos que el número del emisor sea correcto
                    if (numeroEmisorXML != textIdentificacion.Text)
                    {
                        MessageBox.Show("⚠️ El emisor del XML cargado no corresponde con el usuario del sistema.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Validamos que tenga la longitud necesaria según la estructura del consecutivo de comprobantes electrónicos en Costa Rica
                    if (consecutivoCompleto.Length < 20)
                    {
                        // Substring(10, 10) below needs at least 20 characters, so a shorter value
                        // stops here instead of throwing.
                        MessageBox.Show("El consecutivo no tiene el formato esperado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Validamos que el comprobante cargado corresponda al documento seleccionado
                    if (consecutivoCompleto.Substring(8, 2) != codigoDoc)
                    {
                        // Characters 8–9 hold the type code. Example: "00100003010000000415" gives
                        // sucursal 001, caja 00003, tipo 01 and consecutivo 0000000415. Loaded
                        // through labelTE_Click, where codigoDoc is "04", it would be refused
                        // here.
                        MessageBox.Show($"⚠️ El comprobante electrónico XML cargado no corresponde a {tipoDoc}.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Extraer los valores de la caja y el consecutivo una sola vez
                    textBoxSucursal.Text = consecutivoCompleto.Substring(0, 3);
                    // Caja is the five characters after the three-character sucursal. Characters
                    // beyond the twentieth are ignored.
                    textBoxCaja.Text = consecutivoCompleto.Substring(3, 5);
                    textBoxTipoDoc.Text = consecutivoCompleto.Substring(8, 2);
                    textBoxConsecutivo.Text = consecutivoCompleto.Substring(10, 10);
                }
                catch (XmlException xmlEx)
                {
                    // XmlException covers a file that is not well-formed XML. Other errors, such
                    // as an unreadable file, fall to the next catch.
                    Funciones.EnviarErrorCliente(xmlEx);
                    MessageBox.Show($"Error al leer el archivo XML:\n{xmlEx.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    Funciones.EnviarErrorCliente(ex);
                    MessageBox.Show($"No se pudo obtener el consecutivo: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Factura electrónica row; the loaded XML must carry type code 01.
        /// </summary>
        private void labelFE_Click(object sender, EventArgs e)
        {
            asignarConsecutivoInicial("Seleccione su última factura electrónica XML", "una factura electrónica", "01", textBoxSucursalFE, textBoxCajaFE, textBoxTipoDocFE, textBoxConsecutivoFE);
        }

        /// <summary>
        /// Tiquete row; type code 04.
        /// </summary>
        private void labelTE_Click(object sender, EventArgs e)
        {
            asignarConsecutivoInicial("Seleccione su último tiquete electrónico XML emitido", "un tiquete electrónico", "04", textBoxSucursalTE, textBoxCajaTE, textBoxTipoDocTE, textBoxConsecutivoTE);
        }

        /// <summary>
        /// Debit-note row; type code 02.
        /// </summary>
        private void labelND_Click(object sender, EventArgs e)
        {
            asignarConsecutivoInicial("Seleccione su última nota de débito electrónica XML emitida", "una nota de débito electrónica", "02", textBoxSucursalND, textBoxCajaND, textBoxTipoDocND, textBoxConsecutivoND);
        }

        /// <summary>
        /// Credit-note row; type code 03.
        /// </summary>
        private void labelNC_Click(object sender, EventArgs e)
        {
            asignarConsecutivoInicial("Seleccione su última nota de crédito electrónica XML emitida", "una nota de crédito electrónica", "03", textBoxSucursalNC, textBoxCajaNC, textBoxTipoDocNC, textBoxConsecutivoNC);
        }

        /// <summary>
        /// Export-invoice row; type code 09.
        /// </summary>
        private void labelFEE_Click(object sender, EventArgs e)
        {
            asignarConsecutivoInicial("Seleccione su última factura electrónica de exportación XML emitida", "una factura electrónica de exportación", "09", textBoxSucursalFEE, textBoxCajaFEE, textBoxTipoDocFEE, textBoxConsecutivoFEE);
        }

        /// <summary>
        /// Accepts only digits, and more than eight of them: "123456789" passes, while "12345678"
        /// and "1-2345-6789" fail. char.IsDigit also accepts non-ASCII decimal digits.
        /// </summary>
        private bool EsIdentificacionValida(string id) => !string.IsNullOrWhiteSpace(id) && id.All(char.IsDigit) && id.Length > 8;
        /// <summary>
        /// True when the name, or any of the four location combos, shows no text or only
        /// whitespace. It checks the displayed text, not SelectedIndex.
        /// </summary>
        private bool CamposObligatoriosIncompletos() =>
            string.IsNullOrWhiteSpace(textNombre.Text) ||
            string.IsNullOrWhiteSpace(comboBoxProvincia.Text) ||
            string.IsNullOrWhiteSpace(comboBoxCanton.Text) ||
            string.IsNullOrWhiteSpace(comboBoxDistrito.Text) ||
            string.IsNullOrWhiteSpace(comboBoxBarrio.Text);

        /// <summary>
        /// Exactly eight digits: "22223333" passes, while "2222-3333" and "222233334" fail.
        /// </summary>
        private bool EsTelefonoValido(string numero) => !string.IsNullOrWhiteSpace(numero) && numero.Length == 8 && numero.All(char.IsDigit);
        private bool EsEmailValido(string email) { try { var addr = new System.Net.Mail.MailAddress(email); return true; } catch { return false; } }
        /// <summary>
        /// Needs at least six characters, with an uppercase letter, a lowercase letter, a digit and
        /// a character that is neither letter nor digit. "Abc12!" passes; "abc12!" fails because it
        /// has no uppercase letter.
        /// </summary>
        private bool EsPasswordValida(string clave) =>
            !string.IsNullOrWhiteSpace(clave) &&
            clave.Length >= 6 &&
            clave.Any(char.IsUpper) &&
            clave.Any(char.IsLower) &&
            clave.Any(char.IsDigit) &&
            clave.Any(c => !char.IsLetterOrDigit(c));

        /// <summary>
        /// Checks only the name's ending, ignoring case, so "llave.P12" passes. Whether the file
        /// exists or what it contains is not checked.
        /// </summary>
        private bool EsArchivoLlaveValido(string archivo) =>
            !string.IsNullOrWhiteSpace(archivo) &&
            (archivo.EndsWith(".pfx", StringComparison.OrdinalIgnoreCase) || archivo.EndsWith(".p12", StringComparison.OrdinalIgnoreCase));
                
        /// <summary>
        /// Exactly four digits, for example "0420". It reads pin.Length directly, so it expects a
        /// non-null string such as TextBox.Text.
        /// </summary>
        private bool EsPinValido(string pin) => pin.Length == 4 && pin.All(char.IsDigit);

        private void MostrarError(string mensaje) => MessageBox.Show(mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        /// <summary>
        /// Ten digits, the width of the last part of the 20-character number that
        /// asignarConsecutivoInicial splits.
        /// </summary>
        private bool EsConsecutivoValido(TextBox tb) => !string.IsNullOrWhiteSpace(tb.Text) && tb.Text.Length == 10 && tb.Text.All(char.IsDigit);
        /// <summary>
        /// Turns a combo position into the 1-based code saved in config.sys, zero-padded to formato
        /// digits when formato is above 0. SelectedIndex 2 with formato 2 gives "03", and
        /// SelectedIndex 0 with formato 0 gives "1". With no selection the index is -1, which gives
        /// "0" or "00".
        /// </summary>
        private string ObtenerIndice(ComboBox combo, int formato = 0) { var val = combo.SelectedIndex + 1; return formato > 0 ? val.ToString($"D{formato}") : val.ToString(); }

        /// <summary>
        /// Reads the activities back from the grid cell by cell, skipping the placeholder row for
        /// new entries. Every row needs columns named codigo, descripcion, nombreComercial, logo
        /// and email. An empty or DBNull cell becomes an empty string, so a row created by
        /// textIdentificacion_Leave saves a blank logo, trade name and email until they are filled.
        /// </summary>
        private List<Actividad> ObtenerActividades() => dataGridViewActividades.Rows.Cast<DataGridViewRow>()
            .Where(fila => !fila.IsNewRow)
            .Select(fila => new Actividad
            {
                Codigo = fila.Cells["codigo"].Value?.ToString() ?? "",
                Descripcion = fila.Cells["descripcion"].Value?.ToString() ?? "",
                NombreComercial = fila.Cells["nombreComercial"].Value?.ToString() ?? "",
                Logo = fila.Cells["logo"].Value?.ToString() ?? "",
                Email = fila.Cells["email"].Value?.ToString() ?? ""
            }).ToList();

        /// <summary>
        /// Copies one document row into an UltimoComprobante. The parameters take caja before
        /// sucursal, which is the reverse of asignarConsecutivoInicial, so callers must pass the
        /// boxes in this order.
        /// </summary>
        private UltimoComprobante CrearComprobante(TextBox caja, TextBox sucursal, TextBox tipoDoc, TextBox consecutivo) => new UltimoComprobante
        {
            Caja = caja.Text,
            Sucursal = sucursal.Text,
            TipoDocumento = tipoDoc.Text,
            Consecutivo = consecutivo.Text
        };

        /// <summary>
        /// Stores each channel as decimal text, the form the constructor reads back with
        /// byte.Parse. A color with A 255, R 0, G 128, B 255 becomes "255", "0", "128", "255".
        /// </summary>
        private ColorUC CrearColor(Color color) => new ColorUC
        {
            A = color.A.ToString(),
            R = color.R.ToString(),
            G = color.G.ToString(),
            B = color.B.ToString()
        };


        /// <summary>
        /// Saving runs in three stages. First comes a chain of checks, each showing one message and
        /// returning at the first failure, so nothing is written unless every field passes. Then
        /// config.sys is written, and then the user is sent to the server. Because the file is
        /// written before the network call, a server failure does not lose the local settings.
        /// </summary>
        private void buttonGuardar_Click(object sender, System.EventArgs e)
        {
            // The checks run roughly in screen order, identification first, so the user hears
            // about one problem at a time.
            if (!EsIdentificacionValida(textIdentificacion.Text))
            {
                MostrarError("El documento de identificación no es válido.");
                return;
            }

            if (CamposObligatoriosIncompletos())
            {
                MostrarError("Por favor, complete todos los datos:\n\nNombre completo\nProvincia\nCantón\nDistrito\nBarrio");
                return;
            }

            // Needs more than four characters: "Casa" fails and "Casa 5" passes.
            if (string.IsNullOrWhiteSpace(textOtrasSenas.Text) || textOtrasSenas.Text.Length <= 4)
            {
                MostrarError("La dirección (otras señas) debe describirse ampliamente.");
                return;
            }

            if (!EsTelefonoValido(textTelefono.Text))
            {
                MostrarError("El número de teléfono no es válido. Debe tener 8 dígitos sin caracteres especiales.");
                return;
            }
            if (!EsTelefonoValido(textCelular.Text))
            {
                MostrarError("El número de celular no es válido. Debe tener 8 dígitos sin caracteres especiales.");
                return;
            }
            if (!EsEmailValido(textEmail.Text))
            {
                MostrarError("La dirección de email ingresada no es válida.");
                return;
            }

            // textBoxPassword is never filled from config.sys. Every save, including edits of an
            // existing configuration, therefore needs the password typed again to pass this check.
            if (!EsPasswordValida(textBoxPassword.Text))
            {
                MostrarError("La clave debe tener al menos 6 caracteres e incluir mayúsculas, minúsculas, números y caracteres especiales.");
                return;
            }

            // Only the ending is checked, ignoring case; any text that ends in .go.cr passes.
            if (!textBoxUsuarioEnvio.Text.EndsWith(".go.cr", StringComparison.OrdinalIgnoreCase))
            {
                MostrarError("El usuario para envío de comprobantes electrónicos no es válido.");
                return;
            }

            if (!EsArchivoLlaveValido(textBoxLlave.Text))
            {
                MostrarError("El archivo de llave criptográfica no es válido. Debe ser .pfx o .p12.");
                return;
            }

            // At least three characters; no other rule applies to the sending password.
            if (textBoxContrasenaEnvio.Text.Length < 3)
            {
                MostrarError("La clave para envío de comprobantes no es válida.");
                return;
            }
                        
            if (!EsPinValido(textBoxPin.Text))
            {
                MostrarError("El pin debe ser un número de 4 dígitos.");
                return;
            }


            // Validar sucursales (3 dígitos)
            if (!new[] { textBoxSucursalFE, textBoxSucursalTE, textBoxSucursalND, textBoxSucursalNC, textBoxSucursalFEC, textBoxSucursalFEE, textBoxSucursalRP }
                .All(tb => tb.Text.Length == 3 && tb.Text.All(char.IsDigit)))
            {
                // Shown when any of the seven sucursal boxes is not exactly three characters that
                // are all digits. All stops at the first failing box. "005" passes; "5" and "00A"
                // fail.
                MessageBox.Show("El formato de al menos una sucursal no es correcto. Asegúrese de que cada sucursal conste de 3 dígitos, sin letras ni caracteres especiales.\n\nEjemplo: 005",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Validar cajas/terminales (5 dígitos)
            if (!new[] { textBoxCajaFE, textBoxCajaTE, textBoxCajaND, textBoxCajaNC, textBoxCajaFEC, textBoxCajaFEE, textBoxCajaRP }
                .All(tb => tb.Text.Length == 5 && tb.Text.All(char.IsDigit)))
            {
                // Same test for the seven caja boxes with five digits: "00012" passes and "12"
                // fails.
                MessageBox.Show("El formato de al menos una caja o terminal no es correcta. Asegúrese de que cada caja o terminal conste de 5 dígitos, sin letras ni caracteres especiales.\n\nEjemplo: 00012",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Validar tipo de documento (2 dígitos)
            if (!new[] { textBoxTipoDocFE, textBoxTipoDocTE, textBoxTipoDocND, textBoxTipoDocNC, textBoxTipoDocFEC, textBoxTipoDocFEE, textBoxTipoDocRP }
                .All(tb => tb.Text.Length == 2 && tb.Text.All(char.IsDigit)))
            {
                // Only the shape, two digits, is tested here. Matching each row to its own code
                // happens when a number is loaded from XML in asignarConsecutivoInicial.
                MessageBox.Show("El formato de al menos un tipo de documento no es correcto. Los tipo de documento válidos son:" +
                    "\n\n01 - Factura electrónica\n02 - Notas de débito electrónica\n03 - Nota de crédito electrónica\n04 - Tiquete electrónico\n08 - Factura electrónica de compra\n09 - Factura electrónica de exportación\n10 - Recibo electrónico de pago" +
                    "\n\nAsegúrese de que cada tipo de documento corresponda a los indicados.  Ejemplo: 01 para factura electrónica", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Validar consecutivos (10 dígitos)
            if (!new[] { textBoxConsecutivoFE, textBoxConsecutivoTE, textBoxConsecutivoND, textBoxConsecutivoNC, textBoxConsecutivoFEC, textBoxConsecutivoFEE, textBoxConsecutivoRP }
                .All(EsConsecutivoValido))
            {
                // Applies EsConsecutivoValido to all seven rows, so each must hold ten digits. The
                // first-run default 0000000000 passes.
                MessageBox.Show("El formato de al menos uno de los consecutivos no es correcto." +
                    "\n\nEstos consecutivos indican el último consecutivo utilizado antes de iniciar el uso de este facturador." +
                    "\nSi no ha realizado documentos del tipo correspondiente coloque 0000000000 (diez ceros)" +
                    ";\ny su primer documento creado con este facturador será 0000000001." +
                    "\nEjemplo: 0000000415"
                    , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            


            // CreateDirectory creates missing parents and does nothing for a folder that already
            // exists, so repeating these calls on later saves has no effect.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan"));
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "config"));
            // The identification type is saved as the combo's trimmed display text, such as
            // "Cédula física", not as a code. In the object below, location parts are saved as
            // ObtenerIndice positions (province unpadded, the rest two digits), while the server
            // request further down sends the displayed names. Contraseña and pin pass through
            // Funciones.ProtegerSecreto before being stored.
            string textoIngresado = comboBoxTipoIdentificacion.Text.Trim();

            // Guardar JSON local


            Configuracion configuracion = new Configuracion
            {
                Usuario = new Usuario
                {
                    Identificacion = textIdentificacion.Text,
                    TipoIdentificacion = textoIngresado,
                    Nombre = textNombre.Text,
                    Ubicacion = new Ubicacion
                    {
                        Provincia = ObtenerIndice(comboBoxProvincia, 0),
                        Canton = ObtenerIndice(comboBoxCanton, 2),
                        Distrito = ObtenerIndice(comboBoxDistrito, 2),
                        Barrio = ObtenerIndice(comboBoxBarrio, 2),
                        OtrasSenas = textOtrasSenas.Text
                    },
                    Telefono = textTelefono.Text,
                    Celular = textCelular.Text,
                    Email = textEmail.Text,
                    Plan = Datos.configuracion.Usuario.Plan,
                    Actividades = ObtenerActividades()
                },
                LlaveCriptografica = new LlaveCriptografica
                {
                    UsuarioEnvio = textBoxUsuarioEnvio.Text,
                    ContrasenaEnvio = Funciones.ProtegerSecreto(textBoxContrasenaEnvio.Text),
                    Pin = Funciones.ProtegerSecreto(textBoxPin.Text),
                    Archivo = textBoxLlave.Text
                },
                UltimosComprobantes = new UltimosComprobantes
                {
                    FE = CrearComprobante(textBoxCajaFE, textBoxSucursalFE, textBoxTipoDocFE, textBoxConsecutivoFE),
                    TE = CrearComprobante(textBoxCajaTE, textBoxSucursalTE, textBoxTipoDocTE, textBoxConsecutivoTE),
                    ND = CrearComprobante(textBoxCajaND, textBoxSucursalND, textBoxTipoDocND, textBoxConsecutivoND),
                    NC = CrearComprobante(textBoxCajaNC, textBoxSucursalNC, textBoxTipoDocNC, textBoxConsecutivoNC),
                    FEC = CrearComprobante(textBoxCajaFEC, textBoxSucursalFEC, textBoxTipoDocFEC, textBoxConsecutivoFEC),
                    FEE = CrearComprobante(textBoxCajaFEE, textBoxSucursalFEE, textBoxTipoDocFEE, textBoxConsecutivoFEE),
                    RP = CrearComprobante(textBoxCajaRP, textBoxSucursalRP, textBoxTipoDocRP, textBoxConsecutivoRP)
                },
                Colores = new Colores
                {
                    Panel = CrearColor(panelConfiguracion.BackColor),
                    Botones = CrearColor(labelColorBotones.BackColor),
                    Otros = CrearColor(labelColorOtros.BackColor)
                }
            };

            // Guardar configuración
            string carpetaConfig = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "config");

            // Verificar y crear los directorios si no existen
            if (!Directory.Exists(carpetaConfig))
            {
                // Crear el directorio base si no existe
                string rutaBase = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan");
                Directory.CreateDirectory(rutaBase);

                // Crear el directorio de configuración
                carpetaConfig = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "config");
                Directory.CreateDirectory(carpetaConfig);
            }


            // This is the same path the constructor checks to choose between first run and
            // editing.
            string rutaArchivoConfig = Path.Combine(carpetaConfig, "config.sys");
            // WriteIndented puts one property per line. File.WriteAllText then replaces the whole
            // file, so the previous settings are not kept.
            string configJSON = System.Text.Json.JsonSerializer.Serialize(configuracion, new JsonSerializerOptions { WriteIndented = true });
            
            File.WriteAllText(rutaArchivoConfig, configJSON);
            

            // Guardar usuario y actividades en el servidor



            Usuario peticionUsuario = new Usuario
            {
                peticion = "agregarUsuario",
                Identificacion = textIdentificacion.Text,
                TipoIdentificacion = this.comboBoxTipoIdentificacion.Text,
                Nombre = textNombre.Text,
                Ubicacion = new Ubicacion
                {
                    Provincia = comboBoxProvincia.Text,
                    Canton = comboBoxCanton.Text,
                    Distrito = comboBoxDistrito.Text,
                    Barrio = comboBoxBarrio.Text,
                    OtrasSenas = textOtrasSenas.Text
                },
                Telefono = textTelefono.Text,
                Celular = textCelular.Text,
                Email = textEmail.Text,
                Plan = Datos.configuracion.Usuario.Plan,
                Password = Funciones.OfuscarClave(textBoxPassword.Text),
                DocumentosAdquiridos = 0,
                DocumentosEmitidos = -5,
                EstadoActivacion = "desactivado",
                MotivoDesactivacion = "clienteNuevo",
                FechaDesactivacion = DateTime.Today,
                Mensaje = "UsuarioExistente",
                Version = Datos.version
            };

            // The request is the JSON of a Usuario whose peticion field names the server action.
            // Besides the form data, it carries fixed account-state fields, the password passed
            // through Funciones.OfuscarClave, and Datos.version.
            string peticionUsuarioJSON = System.Text.Json.JsonSerializer.Serialize(peticionUsuario);

                        
            

            try
            {
                // Crear un cliente TCP
                using (TcpClient cliente = new TcpClient(Datos.direccionIP, Datos.puerto))
                {
                    // Obtener el flujo de datos del cliente
                    using (NetworkStream stream = cliente.GetStream())
                    {
                        // Enviar datos al servidor
                        byte[] datosEnviar = Encoding.UTF8.GetBytes(peticionUsuarioJSON);
                        // The whole request goes out in a single Write with no length prefix or
                        // terminator. The reply is read below on the same connection.
                        stream.Write(datosEnviar, 0, datosEnviar.Length);

                        // Leer la respuesta del servidor
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            // The reply is gathered in 1024-byte chunks. Read blocks for the first
                            // bytes, and the loop stops when Read returns 0 or when no further
                            // bytes are already waiting. A 1500-byte reply that has fully arrived
                            // is read as 1024 bytes and then 476.
                            byte[] buffer = new byte[1024];
                            int bytesRead;

                            while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                memoryStream.Write(buffer, 0, bytesRead);

                                // Si no hay más datos disponibles, terminamos la lectura
                                if (!stream.DataAvailable)
                                {
                                    break;
                                }
                            }

                            // The reply is decoded as UTF-8 and compared whole with
                            // "UsuarioAgregado", ignoring case. Any other reply, including an
                            // empty one, shows the already-registered message.
                            string respuesta = Encoding.UTF8.GetString(memoryStream.ToArray());

                            // Verificar la respuesta
                            if (!respuesta.Equals("UsuarioAgregado", StringComparison.OrdinalIgnoreCase))
                            {
                                MessageBox.Show($"El usuario ya se encontraba registrado en el sistema. Se ha actualizado su información.\n\nPara más información, puede escribirnos a info@soporte.example o vía WhatsApp al (506) 5550-0000.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            catch (SocketException ex)
            {
                // A failed connection surfaces as a SocketException from the TcpClient
                // constructor. Both catches show the same message, and the file written above
                // stays in place.
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se pudo establecer conexión con el servidor.\n\nPor favor, verifique su conexión a Internet e intente nuevamente.\n\nSi el problema persiste, contáctenos:\n📧 info@soporte.example\n📱 WhatsApp: (506) 5550-0000", "Error de conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("No se pudo establecer conexión con el servidor.\n\nPor favor, verifique su conexión a Internet e intente nuevamente.\n\nSi el problema persiste, contáctenos:\n📧 info@soporte.example\n📱 WhatsApp: (506) 5550-0000", "Error de conexión", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The file is already written, so the running program takes it up even when the
            // server could not be reached.
            Datos.configuracion = Datos.leerConfiguracion(); // Actualizar la configuración
        }

        /// <summary>
        /// Stores the chosen color on the hidden labelColorBotones instead of repainting the
        /// buttons. It reaches the program through config.sys once saved.
        /// </summary>
        private void buttonColorBotones_Click(object sender, EventArgs e)
        {
            try
            {
                using (ColorDialog colorDialog = new ColorDialog())
                {
                    // Mostrar el cuadro de diálogo y aplicar el color si el usuario lo selecciona
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (labelColorBotones != null)
                        {
                            labelColorBotones.BackColor = colorDialog.Color;
                        }
                        else
                        {
                            MessageBox.Show("El control de color de botones no está disponible.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Manejo de cualquier error y notificación del mismo

                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un error al seleccionar el color.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the chosen color on the hidden labelColorOtros, which buttonGuardar_Click saves
        /// as Colores.Otros.
        /// </summary>
        private void buttonOtrosColores_Click(object sender, EventArgs e)
        {
            try
            {
                using (ColorDialog colorDialog = new ColorDialog())
                {
                    // Mostrar el cuadro de diálogo y aplicar el color si el usuario lo selecciona
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        labelColorOtros.BackColor = colorDialog.Color;
                    }
                }
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Ocurrió un error al seleccionar el color.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the trimmed text into the nombreComercial cell of the current row; an empty box
        /// clears that cell. The guard on CurrentCell also ensures there is a CurrentRow.
        /// </summary>
        private void buttonAgregarNombreComercial_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewActividades?.CurrentCell == null)
            {
                MessageBox.Show("Seleccione una fila de actividad a la que desea asignar el nombre comercial.", "Actividad no seleccionada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.dataGridViewActividades.CurrentRow.Cells["nombreComercial"].Value = this.textBoxNombreComercial.Text?.Trim() ?? "";
            
        }

        /// <summary>
        /// When focus leaves the identification box, queries Datos.direccionAPI at /fe/ae with the
        /// typed value. On success it fills the identification type, the name and a fresh activity
        /// grid. The awaits resume on the UI thread, so controls are set directly. Any logo, trade
        /// name or email entered in the previous grid rows is replaced.
        /// </summary>
        private async void textIdentificacion_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textIdentificacion.Text)) return;

            var url = Datos.direccionAPI + "/fe/ae?identificacion=" + textIdentificacion.Text;

            try
            {
                using (var client = new System.Net.Http.HttpClient())
                {
                    var response = await client.GetAsync(url);

                    // A non-success status shows a message and leaves the form as it was.
                    if (!response.IsSuccessStatusCode)
                    {
                        MessageBox.Show("No se pudo obtener la información del receptor");
                        return;
                    }

                    var content = await response.Content.ReadAsStringAsync();
                    datosUsuario = JsonConvert.DeserializeObject<DatosUsuario>(content);

                    // tipoIdentificacion is expected as a number string, and value − 1 indexes the
                    // four items added in the constructor, so "01" gives index 0. A value outside
                    // 1–4 makes SelectedIndex throw, and a non-number makes byte.Parse throw. Both
                    // land in the general catch before the name or the grid change.
                    comboBoxTipoIdentificacion.SelectedIndex = byte.Parse(datosUsuario.tipoIdentificacion) - 1;
                    textNombre.Text = datosUsuario.nombre;

                    // Crear un DataTable dinámico
                    DataTable dt = new DataTable();
                    // These column names match the ones that ObtenerActividades and the logo,
                    // trade-name and email handlers look up. Only codigo and descripcion get
                    // values; the other three start as DBNull.
                    dt.Columns.Add("codigo", typeof(string));
                    dt.Columns.Add("descripcion", typeof(string));
                    dt.Columns.Add("logo", typeof(string));
                    dt.Columns.Add("nombreComercial", typeof(string));
                    dt.Columns.Add("email", typeof(string));

                    foreach (var act in datosUsuario.actividades)
                    {
                        dt.Rows.Add(act.codigo, act.descripcion);
                    }

                    // Replacing DataSource drops the BindingList<Actividad> set by the
                    // constructor, so the grid now edits this DataTable.
                    dataGridViewActividades.DataSource = dt;
                }

                // Formatting is applied again after the new data source, so the new columns get
                // the same look.
                Funciones.formatoDGV(dataGridViewActividades);
            }
            catch (JsonReaderException ex)
            {
                // JsonReaderException covers a reply that is not valid JSON. Other failures,
                // including network errors from GetAsync, go to the general catch.
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error al procesar la información del receptor");
            }
            catch (Exception ex)
            {
                Funciones.EnviarErrorCliente(ex);
                MessageBox.Show("Error inesperado: " + ex.Message);
            }
        }

        /// <summary>
        /// Unlike the Pin and Contraseña handlers, this one considers only .pfx and .p12 files, and
        /// it has no try/catch, so a listing error propagates out of the handler.
        /// </summary>
        private void textBoxUsuarioEnvio_TextChanged(object sender, EventArgs e)
        {
            string carpetaLLave = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan", "llaveCriptografica");


            // Verificar si la carpeta existe
            if (!Directory.Exists(carpetaLLave))
            {
                return;
            }
            
            // Obtener todos los archivos de la carpeta

            string[] archivos = Directory.GetFiles(carpetaLLave, "*.*")
                                 .Where(f => f.EndsWith(".pfx", StringComparison.OrdinalIgnoreCase) ||
                                             f.EndsWith(".p12", StringComparison.OrdinalIgnoreCase))
                                 .ToArray();

            // Validar que haya al menos un archivo y obtener el nombre del primero
            if (archivos.Length == 0)
                return;

            textBoxLlave.Text = Path.GetFileName(archivos[0]);
        }

        /// <summary>
        /// Writes the text as typed into the current row's email cell, without running
        /// EsEmailValido. ObtenerActividades then saves it unchanged.
        /// </summary>
        private void buttonAgregarEmail_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewActividades.CurrentCell == null)
            {
                MessageBox.Show("Seleccione una fila de actividad a la que desea asignar el nombre comercial", "Actividad no seleccionada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int i = this.dataGridViewActividades.CurrentCell.RowIndex;
            this.dataGridViewActividades.Rows[i].Cells["email"].Value = textBoxEmailActividad.Text;
        }

        /// <summary>
        /// Hover look: in each pair below, MouseMove highlights the button and MouseLeave restores
        /// it, for all seven buttons.
        /// </summary>
        private void buttonSeleccionarLogo_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(this.buttonSeleccionarLogo);
        }

        private void buttonSeleccionarLogo_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(this.buttonSeleccionarLogo);
        }

        private void buttonAgregarNombreComercial_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(this.buttonAgregarNombreComercial);
        }

        private void buttonAgregarNombreComercial_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(this.buttonAgregarNombreComercial);
        }

        private void buttonAgregarEmail_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(this.buttonAgregarEmail);
        }

        private void buttonAgregarEmail_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(this.buttonAgregarEmail);
        }

        private void buttonColorPantalla_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(this.buttonColorPantalla);
        }

        private void buttonColorPantalla_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(this.buttonColorPantalla);
        }

        private void buttonColorBotones_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(this.buttonColorBotones);
        }

        private void buttonColorBotones_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(this.buttonColorBotones);
        }

        private void buttonOtrosColores_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(this.buttonOtrosColores);
        }

        private void buttonOtrosColores_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(this.buttonOtrosColores);
        }

        private void buttonGuardar_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(this.buttonGuardar);
        }

        private void buttonGuardar_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(this.buttonGuardar);
        }

        private void panelConfiguracion_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes designer components only when called from Dispose() and not from a finalizer.
        /// InitializeComponent never creates components, so it stays null here and base.Dispose
        /// does the work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates every control, places all of them on panelConfiguracion and wires the handlers
        /// used above. The lime document labels go to their asignarConsecutivoInicial callers, the
        /// three location combos to the cascade, the key and secret boxes to their TextChanged
        /// handlers, and textIdentificacion to Leave. Layout stays suspended while controls are
        /// added, and the grid's BeginInit/EndInit pair brackets its setup. The Pin and Password
        /// boxes mask input with the system password character.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelConfiguracion = new System.Windows.Forms.Panel();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelColorOtros = new System.Windows.Forms.Label();
            this.labelColorBotones = new System.Windows.Forms.Label();
            this.textBoxEmailActividad = new System.Windows.Forms.TextBox();
            this.buttonAgregarEmail = new System.Windows.Forms.Button();
            this.labelPlan = new System.Windows.Forms.Label();
            this.textBoxNombreComercial = new System.Windows.Forms.TextBox();
            this.buttonAgregarNombreComercial = new System.Windows.Forms.Button();
            this.textBoxPin = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxContrasenaEnvio = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxUsuarioEnvio = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.labelLlaveCriptografica = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLlave = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonOtrosColores = new System.Windows.Forms.Button();
            this.textBoxConsecutivoND = new System.Windows.Forms.TextBox();
            this.textBoxTipoDocND = new System.Windows.Forms.TextBox();
            this.textBoxCajaND = new System.Windows.Forms.TextBox();
            this.textBoxSucursalND = new System.Windows.Forms.TextBox();
            this.labelND = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxBarrio = new System.Windows.Forms.ComboBox();
            this.comboBoxDistrito = new System.Windows.Forms.ComboBox();
            this.comboBoxCanton = new System.Windows.Forms.ComboBox();
            this.comboBoxProvincia = new System.Windows.Forms.ComboBox();
            this.comboBoxTipoIdentificacion = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxConsecutivoRP = new System.Windows.Forms.TextBox();
            this.textBoxTipoDocRP = new System.Windows.Forms.TextBox();
            this.textBoxCajaRP = new System.Windows.Forms.TextBox();
            this.textBoxSucursalRP = new System.Windows.Forms.TextBox();
            this.labelRP = new System.Windows.Forms.Label();
            this.textBoxConsecutivoFEE = new System.Windows.Forms.TextBox();
            this.textBoxTipoDocFEE = new System.Windows.Forms.TextBox();
            this.textBoxCajaFEE = new System.Windows.Forms.TextBox();
            this.textBoxSucursalFEE = new System.Windows.Forms.TextBox();
            this.labelFEE = new System.Windows.Forms.Label();
            this.textBoxConsecutivoFEC = new System.Windows.Forms.TextBox();
            this.textBoxTipoDocFEC = new System.Windows.Forms.TextBox();
            this.textBoxCajaFEC = new System.Windows.Forms.TextBox();
            this.textBoxSucursalFEC = new System.Windows.Forms.TextBox();
            this.labelFEC = new System.Windows.Forms.Label();
            this.textBoxConsecutivoNC = new System.Windows.Forms.TextBox();
            this.textBoxTipoDocNC = new System.Windows.Forms.TextBox();
            this.textBoxCajaNC = new System.Windows.Forms.TextBox();
            this.textBoxSucursalNC = new System.Windows.Forms.TextBox();
            this.labelNC = new System.Windows.Forms.Label();
            this.textBoxConsecutivoTE = new System.Windows.Forms.TextBox();
            this.textBoxTipoDocTE = new System.Windows.Forms.TextBox();
            this.textBoxCajaTE = new System.Windows.Forms.TextBox();
            this.textBoxSucursalTE = new System.Windows.Forms.TextBox();
            this.labelTE = new System.Windows.Forms.Label();
            this.textBoxConsecutivoFE = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxTipoDocFE = new System.Windows.Forms.TextBox();
            this.textBoxCajaFE = new System.Windows.Forms.TextBox();
            this.textBoxSucursalFE = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelCarpetaLogos = new System.Windows.Forms.Label();
            this.buttonSeleccionarLogo = new System.Windows.Forms.Button();
            this.dataGridViewActividades = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonColorBotones = new System.Windows.Forms.Button();
            this.buttonColorPantalla = new System.Windows.Forms.Button();
            this.labelFE = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textCelular = new System.Windows.Forms.TextBox();
            this.labelCelular = new System.Windows.Forms.Label();
            this.textTelefono = new System.Windows.Forms.TextBox();
            this.labelTelefono = new System.Windows.Forms.Label();
            this.textOtrasSenas = new System.Windows.Forms.TextBox();
            this.labelOtrasSenas = new System.Windows.Forms.Label();
            this.labelDistrito = new System.Windows.Forms.Label();
            this.labelCanton = new System.Windows.Forms.Label();
            this.labelProvincia = new System.Windows.Forms.Label();
            this.textNombre = new System.Windows.Forms.TextBox();
            this.labelUsuario = new System.Windows.Forms.Label();
            this.textIdentificacion = new System.Windows.Forms.TextBox();
            this.labelIdentificacion = new System.Windows.Forms.Label();
            this.buttonGuardar = new System.Windows.Forms.Button();
            this.panelConfiguracion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewActividades)).BeginInit();
            this.SuspendLayout();
            // 
            // panelConfiguracion
            // 
            this.panelConfiguracion.Controls.Add(this.textBoxPassword);
            this.panelConfiguracion.Controls.Add(this.label7);
            this.panelConfiguracion.Controls.Add(this.labelColorOtros);
            this.panelConfiguracion.Controls.Add(this.labelColorBotones);
            this.panelConfiguracion.Controls.Add(this.textBoxEmailActividad);
            this.panelConfiguracion.Controls.Add(this.buttonAgregarEmail);
            this.panelConfiguracion.Controls.Add(this.labelPlan);
            this.panelConfiguracion.Controls.Add(this.textBoxNombreComercial);
            this.panelConfiguracion.Controls.Add(this.buttonAgregarNombreComercial);
            this.panelConfiguracion.Controls.Add(this.textBoxPin);
            this.panelConfiguracion.Controls.Add(this.label17);
            this.panelConfiguracion.Controls.Add(this.textBoxContrasenaEnvio);
            this.panelConfiguracion.Controls.Add(this.label16);
            this.panelConfiguracion.Controls.Add(this.textBoxUsuarioEnvio);
            this.panelConfiguracion.Controls.Add(this.label15);
            this.panelConfiguracion.Controls.Add(this.labelLlaveCriptografica);
            this.panelConfiguracion.Controls.Add(this.label2);
            this.panelConfiguracion.Controls.Add(this.textBoxLlave);
            this.panelConfiguracion.Controls.Add(this.label11);
            this.panelConfiguracion.Controls.Add(this.buttonOtrosColores);
            this.panelConfiguracion.Controls.Add(this.textBoxConsecutivoND);
            this.panelConfiguracion.Controls.Add(this.textBoxTipoDocND);
            this.panelConfiguracion.Controls.Add(this.textBoxCajaND);
            this.panelConfiguracion.Controls.Add(this.textBoxSucursalND);
            this.panelConfiguracion.Controls.Add(this.labelND);
            this.panelConfiguracion.Controls.Add(this.label14);
            this.panelConfiguracion.Controls.Add(this.label12);
            this.panelConfiguracion.Controls.Add(this.label6);
            this.panelConfiguracion.Controls.Add(this.comboBoxBarrio);
            this.panelConfiguracion.Controls.Add(this.comboBoxDistrito);
            this.panelConfiguracion.Controls.Add(this.comboBoxCanton);
            this.panelConfiguracion.Controls.Add(this.comboBoxProvincia);
            this.panelConfiguracion.Controls.Add(this.comboBoxTipoIdentificacion);
            this.panelConfiguracion.Controls.Add(this.label1);
            this.panelConfiguracion.Controls.Add(this.textBoxConsecutivoRP);
            this.panelConfiguracion.Controls.Add(this.textBoxTipoDocRP);
            this.panelConfiguracion.Controls.Add(this.textBoxCajaRP);
            this.panelConfiguracion.Controls.Add(this.textBoxSucursalRP);
            this.panelConfiguracion.Controls.Add(this.labelRP);
            this.panelConfiguracion.Controls.Add(this.textBoxConsecutivoFEE);
            this.panelConfiguracion.Controls.Add(this.textBoxTipoDocFEE);
            this.panelConfiguracion.Controls.Add(this.textBoxCajaFEE);
            this.panelConfiguracion.Controls.Add(this.textBoxSucursalFEE);
            this.panelConfiguracion.Controls.Add(this.labelFEE);
            this.panelConfiguracion.Controls.Add(this.textBoxConsecutivoFEC);
            this.panelConfiguracion.Controls.Add(this.textBoxTipoDocFEC);
            this.panelConfiguracion.Controls.Add(this.textBoxCajaFEC);
            this.panelConfiguracion.Controls.Add(this.textBoxSucursalFEC);
            this.panelConfiguracion.Controls.Add(this.labelFEC);
            this.panelConfiguracion.Controls.Add(this.textBoxConsecutivoNC);
            this.panelConfiguracion.Controls.Add(this.textBoxTipoDocNC);
            this.panelConfiguracion.Controls.Add(this.textBoxCajaNC);
            this.panelConfiguracion.Controls.Add(this.textBoxSucursalNC);
            this.panelConfiguracion.Controls.Add(this.labelNC);
            this.panelConfiguracion.Controls.Add(this.textBoxConsecutivoTE);
            this.panelConfiguracion.Controls.Add(this.textBoxTipoDocTE);
            this.panelConfiguracion.Controls.Add(this.textBoxCajaTE);
            this.panelConfiguracion.Controls.Add(this.textBoxSucursalTE);
            this.panelConfiguracion.Controls.Add(this.labelTE);
            this.panelConfiguracion.Controls.Add(this.textBoxConsecutivoFE);
            this.panelConfiguracion.Controls.Add(this.label5);
            this.panelConfiguracion.Controls.Add(this.textBoxTipoDocFE);
            this.panelConfiguracion.Controls.Add(this.textBoxCajaFE);
            this.panelConfiguracion.Controls.Add(this.textBoxSucursalFE);
            this.panelConfiguracion.Controls.Add(this.label10);
            this.panelConfiguracion.Controls.Add(this.label9);
            this.panelConfiguracion.Controls.Add(this.label8);
            this.panelConfiguracion.Controls.Add(this.labelCarpetaLogos);
            this.panelConfiguracion.Controls.Add(this.buttonSeleccionarLogo);
            this.panelConfiguracion.Controls.Add(this.dataGridViewActividades);
            this.panelConfiguracion.Controls.Add(this.label4);
            this.panelConfiguracion.Controls.Add(this.label3);
            this.panelConfiguracion.Controls.Add(this.buttonColorBotones);
            this.panelConfiguracion.Controls.Add(this.buttonColorPantalla);
            this.panelConfiguracion.Controls.Add(this.labelFE);
            this.panelConfiguracion.Controls.Add(this.textEmail);
            this.panelConfiguracion.Controls.Add(this.labelEmail);
            this.panelConfiguracion.Controls.Add(this.textCelular);
            this.panelConfiguracion.Controls.Add(this.labelCelular);
            this.panelConfiguracion.Controls.Add(this.textTelefono);
            this.panelConfiguracion.Controls.Add(this.labelTelefono);
            this.panelConfiguracion.Controls.Add(this.textOtrasSenas);
            this.panelConfiguracion.Controls.Add(this.labelOtrasSenas);
            this.panelConfiguracion.Controls.Add(this.labelDistrito);
            this.panelConfiguracion.Controls.Add(this.labelCanton);
            this.panelConfiguracion.Controls.Add(this.labelProvincia);
            this.panelConfiguracion.Controls.Add(this.textNombre);
            this.panelConfiguracion.Controls.Add(this.labelUsuario);
            this.panelConfiguracion.Controls.Add(this.textIdentificacion);
            this.panelConfiguracion.Controls.Add(this.labelIdentificacion);
            this.panelConfiguracion.Controls.Add(this.buttonGuardar);
            this.panelConfiguracion.Location = new System.Drawing.Point(0, 0);
            this.panelConfiguracion.Name = "panelConfiguracion";
            this.panelConfiguracion.Size = new System.Drawing.Size(1235, 670);
            this.panelConfiguracion.TabIndex = 0;
            this.panelConfiguracion.Paint += new System.Windows.Forms.PaintEventHandler(this.panelConfiguracion_Paint);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxPassword.Location = new System.Drawing.Point(126, 376);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(310, 22);
            this.textBoxPassword.TabIndex = 734;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(30, 378);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 18);
            this.label7.TabIndex = 735;
            this.label7.Text = "Password:";
            // 
            // labelColorOtros
            // 
            this.labelColorOtros.AutoSize = true;
            this.labelColorOtros.Location = new System.Drawing.Point(1191, 657);
            this.labelColorOtros.Name = "labelColorOtros";
            this.labelColorOtros.Size = new System.Drawing.Size(0, 13);
            this.labelColorOtros.TabIndex = 733;
            // 
            // labelColorBotones
            // 
            this.labelColorBotones.AutoSize = true;
            this.labelColorBotones.Location = new System.Drawing.Point(1191, 641);
            this.labelColorBotones.Name = "labelColorBotones";
            this.labelColorBotones.Size = new System.Drawing.Size(0, 13);
            this.labelColorBotones.TabIndex = 732;
            // 
            // textBoxEmailActividad
            // 
            this.textBoxEmailActividad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxEmailActividad.Location = new System.Drawing.Point(700, 214);
            this.textBoxEmailActividad.Name = "textBoxEmailActividad";
            this.textBoxEmailActividad.Size = new System.Drawing.Size(214, 22);
            this.textBoxEmailActividad.TabIndex = 731;
            // 
            // buttonAgregarEmail
            // 
            this.buttonAgregarEmail.Font = new System.Drawing.Font("Microsoft New Tai Lue", 14F, System.Drawing.FontStyle.Bold);
            this.buttonAgregarEmail.Location = new System.Drawing.Point(700, 241);
            this.buttonAgregarEmail.Name = "buttonAgregarEmail";
            this.buttonAgregarEmail.Size = new System.Drawing.Size(214, 78);
            this.buttonAgregarEmail.TabIndex = 730;
            this.buttonAgregarEmail.Text = "Agregar email por actividad";
            this.buttonAgregarEmail.UseVisualStyleBackColor = true;
            this.buttonAgregarEmail.Click += new System.EventHandler(this.buttonAgregarEmail_Click);
            this.buttonAgregarEmail.MouseLeave += new System.EventHandler(this.buttonAgregarEmail_MouseLeave);
            this.buttonAgregarEmail.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonAgregarEmail_MouseMove);
            // 
            // labelPlan
            // 
            this.labelPlan.AutoSize = true;
            this.labelPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelPlan.Location = new System.Drawing.Point(30, 350);
            this.labelPlan.Name = "labelPlan";
            this.labelPlan.Size = new System.Drawing.Size(46, 18);
            this.labelPlan.TabIndex = 728;
            this.labelPlan.Text = "Plan:";
            // 
            // textBoxNombreComercial
            // 
            this.textBoxNombreComercial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxNombreComercial.Location = new System.Drawing.Point(467, 214);
            this.textBoxNombreComercial.Name = "textBoxNombreComercial";
            this.textBoxNombreComercial.Size = new System.Drawing.Size(214, 22);
            this.textBoxNombreComercial.TabIndex = 727;
            // 
            // buttonAgregarNombreComercial
            // 
            this.buttonAgregarNombreComercial.Font = new System.Drawing.Font("Microsoft New Tai Lue", 14F, System.Drawing.FontStyle.Bold);
            this.buttonAgregarNombreComercial.Location = new System.Drawing.Point(467, 241);
            this.buttonAgregarNombreComercial.Name = "buttonAgregarNombreComercial";
            this.buttonAgregarNombreComercial.Size = new System.Drawing.Size(214, 78);
            this.buttonAgregarNombreComercial.TabIndex = 726;
            this.buttonAgregarNombreComercial.Text = "Agregar nombre comercial";
            this.buttonAgregarNombreComercial.UseVisualStyleBackColor = true;
            this.buttonAgregarNombreComercial.Click += new System.EventHandler(this.buttonAgregarNombreComercial_Click);
            this.buttonAgregarNombreComercial.MouseLeave += new System.EventHandler(this.buttonAgregarNombreComercial_MouseLeave);
            this.buttonAgregarNombreComercial.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonAgregarNombreComercial_MouseMove);
            // 
            // textBoxPin
            // 
            this.textBoxPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxPin.Location = new System.Drawing.Point(75, 572);
            this.textBoxPin.Name = "textBoxPin";
            this.textBoxPin.Size = new System.Drawing.Size(361, 22);
            this.textBoxPin.TabIndex = 724;
            this.textBoxPin.UseSystemPasswordChar = true;
            this.textBoxPin.TextChanged += new System.EventHandler(this.textBoxPin_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(30, 573);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(39, 20);
            this.label17.TabIndex = 725;
            this.label17.Text = "Pin:";
            // 
            // textBoxContrasenaEnvio
            // 
            this.textBoxContrasenaEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxContrasenaEnvio.Location = new System.Drawing.Point(34, 540);
            this.textBoxContrasenaEnvio.Name = "textBoxContrasenaEnvio";
            this.textBoxContrasenaEnvio.Size = new System.Drawing.Size(402, 22);
            this.textBoxContrasenaEnvio.TabIndex = 722;
            this.textBoxContrasenaEnvio.TextChanged += new System.EventHandler(this.textBoxContrasenaEnvio_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(30, 516);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(195, 20);
            this.label16.TabIndex = 723;
            this.label16.Text = "Contraseña para envío:";
            // 
            // textBoxUsuarioEnvio
            // 
            this.textBoxUsuarioEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxUsuarioEnvio.Location = new System.Drawing.Point(34, 478);
            this.textBoxUsuarioEnvio.Name = "textBoxUsuarioEnvio";
            this.textBoxUsuarioEnvio.Size = new System.Drawing.Size(402, 22);
            this.textBoxUsuarioEnvio.TabIndex = 720;
            this.textBoxUsuarioEnvio.TextChanged += new System.EventHandler(this.textBoxUsuarioEnvio_TextChanged);
            this.textBoxUsuarioEnvio.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBoxUsuarioEnvio_MouseUp);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(30, 456);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(164, 20);
            this.label15.TabIndex = 721;
            this.label15.Text = "Usuario para envío:";
            // 
            // labelLlaveCriptografica
            // 
            this.labelLlaveCriptografica.AutoSize = true;
            this.labelLlaveCriptografica.BackColor = System.Drawing.Color.Lime;
            this.labelLlaveCriptografica.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLlaveCriptografica.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelLlaveCriptografica.Location = new System.Drawing.Point(25, 638);
            this.labelLlaveCriptografica.Name = "labelLlaveCriptografica";
            this.labelLlaveCriptografica.Size = new System.Drawing.Size(343, 22);
            this.labelLlaveCriptografica.TabIndex = 719;
            this.labelLlaveCriptografica.Text = "Toque aquí y cargue su llave criptográfica";
            this.labelLlaveCriptografica.Click += new System.EventHandler(this.labelLlaveCriptografica_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(32, 423);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(235, 30);
            this.label2.TabIndex = 718;
            this.label2.Text = "Llave criptográfica:";
            // 
            // textBoxLlave
            // 
            this.textBoxLlave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxLlave.Location = new System.Drawing.Point(102, 604);
            this.textBoxLlave.Name = "textBoxLlave";
            this.textBoxLlave.Size = new System.Drawing.Size(334, 22);
            this.textBoxLlave.TabIndex = 717;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(30, 605);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 20);
            this.label11.TabIndex = 716;
            this.label11.Text = "Archivo:";
            // 
            // buttonOtrosColores
            // 
            this.buttonOtrosColores.Font = new System.Drawing.Font("Microsoft New Tai Lue", 14F, System.Drawing.FontStyle.Bold);
            this.buttonOtrosColores.Location = new System.Drawing.Point(930, 291);
            this.buttonOtrosColores.Name = "buttonOtrosColores";
            this.buttonOtrosColores.Size = new System.Drawing.Size(271, 60);
            this.buttonOtrosColores.TabIndex = 715;
            this.buttonOtrosColores.Text = "Otros colores";
            this.buttonOtrosColores.UseVisualStyleBackColor = true;
            this.buttonOtrosColores.Click += new System.EventHandler(this.buttonOtrosColores_Click);
            this.buttonOtrosColores.MouseLeave += new System.EventHandler(this.buttonOtrosColores_MouseLeave);
            this.buttonOtrosColores.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonOtrosColores_MouseMove);
            // 
            // textBoxConsecutivoND
            // 
            this.textBoxConsecutivoND.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxConsecutivoND.Location = new System.Drawing.Point(745, 508);
            this.textBoxConsecutivoND.Name = "textBoxConsecutivoND";
            this.textBoxConsecutivoND.Size = new System.Drawing.Size(169, 22);
            this.textBoxConsecutivoND.TabIndex = 714;
            // 
            // textBoxTipoDocND
            // 
            this.textBoxTipoDocND.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTipoDocND.Location = new System.Drawing.Point(652, 508);
            this.textBoxTipoDocND.Name = "textBoxTipoDocND";
            this.textBoxTipoDocND.Size = new System.Drawing.Size(84, 22);
            this.textBoxTipoDocND.TabIndex = 713;
            // 
            // textBoxCajaND
            // 
            this.textBoxCajaND.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxCajaND.Location = new System.Drawing.Point(560, 508);
            this.textBoxCajaND.Name = "textBoxCajaND";
            this.textBoxCajaND.Size = new System.Drawing.Size(84, 22);
            this.textBoxCajaND.TabIndex = 712;
            // 
            // textBoxSucursalND
            // 
            this.textBoxSucursalND.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxSucursalND.Location = new System.Drawing.Point(467, 508);
            this.textBoxSucursalND.Name = "textBoxSucursalND";
            this.textBoxSucursalND.Size = new System.Drawing.Size(84, 22);
            this.textBoxSucursalND.TabIndex = 711;
            // 
            // labelND
            // 
            this.labelND.AutoSize = true;
            this.labelND.BackColor = System.Drawing.Color.Lime;
            this.labelND.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelND.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelND.Location = new System.Drawing.Point(930, 508);
            this.labelND.Name = "labelND";
            this.labelND.Size = new System.Drawing.Size(222, 22);
            this.labelND.TabIndex = 710;
            this.labelND.Text = "Nota de débito electrónica";
            this.labelND.Click += new System.EventHandler(this.labelND_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(467, 377);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(266, 30);
            this.label14.TabIndex = 709;
            this.label14.Text = "Consecutivo de inicio:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(29, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(214, 30);
            this.label12.TabIndex = 708;
            this.label12.Text = "Datos del emisor:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(468, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(155, 30);
            this.label6.TabIndex = 707;
            this.label6.Text = "Actividades:";
            // 
            // comboBoxBarrio
            // 
            this.comboBoxBarrio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxBarrio.FormattingEnabled = true;
            this.comboBoxBarrio.Location = new System.Drawing.Point(95, 208);
            this.comboBoxBarrio.Name = "comboBoxBarrio";
            this.comboBoxBarrio.Size = new System.Drawing.Size(341, 24);
            this.comboBoxBarrio.TabIndex = 706;
            // 
            // comboBoxDistrito
            // 
            this.comboBoxDistrito.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxDistrito.FormattingEnabled = true;
            this.comboBoxDistrito.Location = new System.Drawing.Point(102, 180);
            this.comboBoxDistrito.Name = "comboBoxDistrito";
            this.comboBoxDistrito.Size = new System.Drawing.Size(334, 24);
            this.comboBoxDistrito.TabIndex = 705;
            this.comboBoxDistrito.SelectedIndexChanged += new System.EventHandler(this.comboBoxDistrito_SelectedIndexChanged);
            // 
            // comboBoxCanton
            // 
            this.comboBoxCanton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxCanton.FormattingEnabled = true;
            this.comboBoxCanton.Location = new System.Drawing.Point(102, 152);
            this.comboBoxCanton.Name = "comboBoxCanton";
            this.comboBoxCanton.Size = new System.Drawing.Size(334, 24);
            this.comboBoxCanton.TabIndex = 704;
            this.comboBoxCanton.SelectedIndexChanged += new System.EventHandler(this.comboBoxCanton_SelectedIndexChanged);
            // 
            // comboBoxProvincia
            // 
            this.comboBoxProvincia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxProvincia.FormattingEnabled = true;
            this.comboBoxProvincia.Location = new System.Drawing.Point(119, 124);
            this.comboBoxProvincia.Name = "comboBoxProvincia";
            this.comboBoxProvincia.Size = new System.Drawing.Size(317, 24);
            this.comboBoxProvincia.TabIndex = 703;
            this.comboBoxProvincia.SelectedIndexChanged += new System.EventHandler(this.comboBoxProvincia_SelectedIndexChanged);
            // 
            // comboBoxTipoIdentificacion
            // 
            this.comboBoxTipoIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxTipoIdentificacion.FormattingEnabled = true;
            this.comboBoxTipoIdentificacion.Location = new System.Drawing.Point(213, 68);
            this.comboBoxTipoIdentificacion.Name = "comboBoxTipoIdentificacion";
            this.comboBoxTipoIdentificacion.Size = new System.Drawing.Size(223, 24);
            this.comboBoxTipoIdentificacion.TabIndex = 702;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(926, 420);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 20);
            this.label1.TabIndex = 701;
            this.label1.Text = "Cargar de XML:";
            // 
            // textBoxConsecutivoRP
            // 
            this.textBoxConsecutivoRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxConsecutivoRP.Location = new System.Drawing.Point(745, 636);
            this.textBoxConsecutivoRP.Name = "textBoxConsecutivoRP";
            this.textBoxConsecutivoRP.Size = new System.Drawing.Size(169, 22);
            this.textBoxConsecutivoRP.TabIndex = 700;
            // 
            // textBoxTipoDocRP
            // 
            this.textBoxTipoDocRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTipoDocRP.Location = new System.Drawing.Point(652, 636);
            this.textBoxTipoDocRP.Name = "textBoxTipoDocRP";
            this.textBoxTipoDocRP.Size = new System.Drawing.Size(84, 22);
            this.textBoxTipoDocRP.TabIndex = 699;
            // 
            // textBoxCajaRP
            // 
            this.textBoxCajaRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxCajaRP.Location = new System.Drawing.Point(560, 636);
            this.textBoxCajaRP.Name = "textBoxCajaRP";
            this.textBoxCajaRP.Size = new System.Drawing.Size(84, 22);
            this.textBoxCajaRP.TabIndex = 698;
            // 
            // textBoxSucursalRP
            // 
            this.textBoxSucursalRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxSucursalRP.Location = new System.Drawing.Point(467, 636);
            this.textBoxSucursalRP.Name = "textBoxSucursalRP";
            this.textBoxSucursalRP.Size = new System.Drawing.Size(84, 22);
            this.textBoxSucursalRP.TabIndex = 697;
            // 
            // labelRP
            // 
            this.labelRP.AutoSize = true;
            this.labelRP.BackColor = System.Drawing.Color.Lime;
            this.labelRP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelRP.Location = new System.Drawing.Point(930, 636);
            this.labelRP.Name = "labelRP";
            this.labelRP.Size = new System.Drawing.Size(137, 22);
            this.labelRP.TabIndex = 695;
            this.labelRP.Text = "Recibo de pago";
            this.labelRP.Click += new System.EventHandler(this.labelRP_Click);
            // 
            // textBoxConsecutivoFEE
            // 
            this.textBoxConsecutivoFEE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxConsecutivoFEE.Location = new System.Drawing.Point(745, 604);
            this.textBoxConsecutivoFEE.Name = "textBoxConsecutivoFEE";
            this.textBoxConsecutivoFEE.Size = new System.Drawing.Size(169, 22);
            this.textBoxConsecutivoFEE.TabIndex = 694;
            // 
            // textBoxTipoDocFEE
            // 
            this.textBoxTipoDocFEE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTipoDocFEE.Location = new System.Drawing.Point(652, 604);
            this.textBoxTipoDocFEE.Name = "textBoxTipoDocFEE";
            this.textBoxTipoDocFEE.Size = new System.Drawing.Size(84, 22);
            this.textBoxTipoDocFEE.TabIndex = 693;
            // 
            // textBoxCajaFEE
            // 
            this.textBoxCajaFEE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxCajaFEE.Location = new System.Drawing.Point(560, 604);
            this.textBoxCajaFEE.Name = "textBoxCajaFEE";
            this.textBoxCajaFEE.Size = new System.Drawing.Size(84, 22);
            this.textBoxCajaFEE.TabIndex = 692;
            // 
            // textBoxSucursalFEE
            // 
            this.textBoxSucursalFEE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxSucursalFEE.Location = new System.Drawing.Point(467, 604);
            this.textBoxSucursalFEE.Name = "textBoxSucursalFEE";
            this.textBoxSucursalFEE.Size = new System.Drawing.Size(84, 22);
            this.textBoxSucursalFEE.TabIndex = 691;
            // 
            // labelFEE
            // 
            this.labelFEE.AutoSize = true;
            this.labelFEE.BackColor = System.Drawing.Color.Lime;
            this.labelFEE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFEE.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelFEE.Location = new System.Drawing.Point(930, 604);
            this.labelFEE.Name = "labelFEE";
            this.labelFEE.Size = new System.Drawing.Size(289, 22);
            this.labelFEE.TabIndex = 689;
            this.labelFEE.Text = "Factura electrónica de exportación";
            this.labelFEE.Click += new System.EventHandler(this.labelFEE_Click);
            // 
            // textBoxConsecutivoFEC
            // 
            this.textBoxConsecutivoFEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxConsecutivoFEC.Location = new System.Drawing.Point(745, 572);
            this.textBoxConsecutivoFEC.Name = "textBoxConsecutivoFEC";
            this.textBoxConsecutivoFEC.Size = new System.Drawing.Size(169, 22);
            this.textBoxConsecutivoFEC.TabIndex = 688;
            // 
            // textBoxTipoDocFEC
            // 
            this.textBoxTipoDocFEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTipoDocFEC.Location = new System.Drawing.Point(652, 572);
            this.textBoxTipoDocFEC.Name = "textBoxTipoDocFEC";
            this.textBoxTipoDocFEC.Size = new System.Drawing.Size(84, 22);
            this.textBoxTipoDocFEC.TabIndex = 687;
            // 
            // textBoxCajaFEC
            // 
            this.textBoxCajaFEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxCajaFEC.Location = new System.Drawing.Point(560, 572);
            this.textBoxCajaFEC.Name = "textBoxCajaFEC";
            this.textBoxCajaFEC.Size = new System.Drawing.Size(84, 22);
            this.textBoxCajaFEC.TabIndex = 686;
            // 
            // textBoxSucursalFEC
            // 
            this.textBoxSucursalFEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxSucursalFEC.Location = new System.Drawing.Point(467, 572);
            this.textBoxSucursalFEC.Name = "textBoxSucursalFEC";
            this.textBoxSucursalFEC.Size = new System.Drawing.Size(84, 22);
            this.textBoxSucursalFEC.TabIndex = 685;
            // 
            // labelFEC
            // 
            this.labelFEC.AutoSize = true;
            this.labelFEC.BackColor = System.Drawing.Color.Lime;
            this.labelFEC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelFEC.Location = new System.Drawing.Point(930, 572);
            this.labelFEC.Name = "labelFEC";
            this.labelFEC.Size = new System.Drawing.Size(255, 22);
            this.labelFEC.TabIndex = 683;
            this.labelFEC.Text = "Factura electrónica de compra";
            this.labelFEC.Click += new System.EventHandler(this.labelFEC_Click);
            // 
            // textBoxConsecutivoNC
            // 
            this.textBoxConsecutivoNC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxConsecutivoNC.Location = new System.Drawing.Point(745, 540);
            this.textBoxConsecutivoNC.Name = "textBoxConsecutivoNC";
            this.textBoxConsecutivoNC.Size = new System.Drawing.Size(169, 22);
            this.textBoxConsecutivoNC.TabIndex = 682;
            // 
            // textBoxTipoDocNC
            // 
            this.textBoxTipoDocNC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTipoDocNC.Location = new System.Drawing.Point(652, 540);
            this.textBoxTipoDocNC.Name = "textBoxTipoDocNC";
            this.textBoxTipoDocNC.Size = new System.Drawing.Size(84, 22);
            this.textBoxTipoDocNC.TabIndex = 680;
            // 
            // textBoxCajaNC
            // 
            this.textBoxCajaNC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxCajaNC.Location = new System.Drawing.Point(560, 540);
            this.textBoxCajaNC.Name = "textBoxCajaNC";
            this.textBoxCajaNC.Size = new System.Drawing.Size(84, 22);
            this.textBoxCajaNC.TabIndex = 679;
            // 
            // textBoxSucursalNC
            // 
            this.textBoxSucursalNC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxSucursalNC.Location = new System.Drawing.Point(467, 540);
            this.textBoxSucursalNC.Name = "textBoxSucursalNC";
            this.textBoxSucursalNC.Size = new System.Drawing.Size(84, 22);
            this.textBoxSucursalNC.TabIndex = 678;
            // 
            // labelNC
            // 
            this.labelNC.AutoSize = true;
            this.labelNC.BackColor = System.Drawing.Color.Lime;
            this.labelNC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelNC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelNC.Location = new System.Drawing.Point(930, 540);
            this.labelNC.Name = "labelNC";
            this.labelNC.Size = new System.Drawing.Size(227, 22);
            this.labelNC.TabIndex = 673;
            this.labelNC.Text = "Nota de crédito electrónica";
            this.labelNC.Click += new System.EventHandler(this.labelNC_Click);
            // 
            // textBoxConsecutivoTE
            // 
            this.textBoxConsecutivoTE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxConsecutivoTE.Location = new System.Drawing.Point(745, 478);
            this.textBoxConsecutivoTE.Name = "textBoxConsecutivoTE";
            this.textBoxConsecutivoTE.Size = new System.Drawing.Size(169, 22);
            this.textBoxConsecutivoTE.TabIndex = 672;
            // 
            // textBoxTipoDocTE
            // 
            this.textBoxTipoDocTE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTipoDocTE.Location = new System.Drawing.Point(652, 478);
            this.textBoxTipoDocTE.Name = "textBoxTipoDocTE";
            this.textBoxTipoDocTE.Size = new System.Drawing.Size(84, 22);
            this.textBoxTipoDocTE.TabIndex = 670;
            // 
            // textBoxCajaTE
            // 
            this.textBoxCajaTE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxCajaTE.Location = new System.Drawing.Point(560, 478);
            this.textBoxCajaTE.Name = "textBoxCajaTE";
            this.textBoxCajaTE.Size = new System.Drawing.Size(84, 22);
            this.textBoxCajaTE.TabIndex = 669;
            // 
            // textBoxSucursalTE
            // 
            this.textBoxSucursalTE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxSucursalTE.Location = new System.Drawing.Point(467, 478);
            this.textBoxSucursalTE.Name = "textBoxSucursalTE";
            this.textBoxSucursalTE.Size = new System.Drawing.Size(84, 22);
            this.textBoxSucursalTE.TabIndex = 668;
            // 
            // labelTE
            // 
            this.labelTE.AutoSize = true;
            this.labelTE.BackColor = System.Drawing.Color.Lime;
            this.labelTE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTE.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTE.Location = new System.Drawing.Point(930, 478);
            this.labelTE.Name = "labelTE";
            this.labelTE.Size = new System.Drawing.Size(164, 22);
            this.labelTE.TabIndex = 663;
            this.labelTE.Text = "Tiquete electrónico";
            this.labelTE.Click += new System.EventHandler(this.labelTE_Click);
            // 
            // textBoxConsecutivoFE
            // 
            this.textBoxConsecutivoFE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxConsecutivoFE.Location = new System.Drawing.Point(745, 446);
            this.textBoxConsecutivoFE.Name = "textBoxConsecutivoFE";
            this.textBoxConsecutivoFE.Size = new System.Drawing.Size(169, 22);
            this.textBoxConsecutivoFE.TabIndex = 662;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(741, 420);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(165, 20);
            this.label5.TabIndex = 661;
            this.label5.Text = "Ultimo consecutivo:";
            // 
            // textBoxTipoDocFE
            // 
            this.textBoxTipoDocFE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxTipoDocFE.Location = new System.Drawing.Point(652, 446);
            this.textBoxTipoDocFE.Name = "textBoxTipoDocFE";
            this.textBoxTipoDocFE.Size = new System.Drawing.Size(84, 22);
            this.textBoxTipoDocFE.TabIndex = 660;
            // 
            // textBoxCajaFE
            // 
            this.textBoxCajaFE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxCajaFE.Location = new System.Drawing.Point(560, 446);
            this.textBoxCajaFE.Name = "textBoxCajaFE";
            this.textBoxCajaFE.Size = new System.Drawing.Size(84, 22);
            this.textBoxCajaFE.TabIndex = 659;
            // 
            // textBoxSucursalFE
            // 
            this.textBoxSucursalFE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxSucursalFE.Location = new System.Drawing.Point(467, 446);
            this.textBoxSucursalFE.Name = "textBoxSucursalFE";
            this.textBoxSucursalFE.Size = new System.Drawing.Size(84, 22);
            this.textBoxSucursalFE.TabIndex = 658;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(560, 422);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 20);
            this.label10.TabIndex = 657;
            this.label10.Text = "Caja:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(467, 422);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 20);
            this.label9.TabIndex = 656;
            this.label9.Text = "Sucursal:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(648, 420);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 20);
            this.label8.TabIndex = 655;
            this.label8.Text = "Tipo Doc.:";
            // 
            // labelCarpetaLogos
            // 
            this.labelCarpetaLogos.AutoSize = true;
            this.labelCarpetaLogos.BackColor = System.Drawing.Color.Lime;
            this.labelCarpetaLogos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCarpetaLogos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelCarpetaLogos.Location = new System.Drawing.Point(467, 328);
            this.labelCarpetaLogos.Name = "labelCarpetaLogos";
            this.labelCarpetaLogos.Size = new System.Drawing.Size(255, 22);
            this.labelCarpetaLogos.TabIndex = 96;
            this.labelCarpetaLogos.Text = "Toque aquí para cargar el logo";
            this.labelCarpetaLogos.Click += new System.EventHandler(this.labelCarpetaLogos_Click);
            // 
            // buttonSeleccionarLogo
            // 
            this.buttonSeleccionarLogo.Font = new System.Drawing.Font("Microsoft New Tai Lue", 14F, System.Drawing.FontStyle.Bold);
            this.buttonSeleccionarLogo.Location = new System.Drawing.Point(467, 173);
            this.buttonSeleccionarLogo.Name = "buttonSeleccionarLogo";
            this.buttonSeleccionarLogo.Size = new System.Drawing.Size(447, 35);
            this.buttonSeleccionarLogo.TabIndex = 95;
            this.buttonSeleccionarLogo.Text = "Seleccionar logo por actividad";
            this.buttonSeleccionarLogo.UseVisualStyleBackColor = true;
            this.buttonSeleccionarLogo.Click += new System.EventHandler(this.buttonBuscarLogo_Click);
            this.buttonSeleccionarLogo.MouseLeave += new System.EventHandler(this.buttonSeleccionarLogo_MouseLeave);
            this.buttonSeleccionarLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonSeleccionarLogo_MouseMove);
            // 
            // dataGridViewActividades
            // 
            this.dataGridViewActividades.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewActividades.Location = new System.Drawing.Point(467, 35);
            this.dataGridViewActividades.Name = "dataGridViewActividades";
            this.dataGridViewActividades.Size = new System.Drawing.Size(734, 125);
            this.dataGridViewActividades.TabIndex = 92;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(30, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(173, 18);
            this.label4.TabIndex = 83;
            this.label4.Text = "Tipo de identificación:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(30, 212);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 18);
            this.label3.TabIndex = 80;
            this.label3.Text = "Barrio:";
            // 
            // buttonColorBotones
            // 
            this.buttonColorBotones.Font = new System.Drawing.Font("Microsoft New Tai Lue", 14F, System.Drawing.FontStyle.Bold);
            this.buttonColorBotones.Location = new System.Drawing.Point(930, 230);
            this.buttonColorBotones.Name = "buttonColorBotones";
            this.buttonColorBotones.Size = new System.Drawing.Size(271, 60);
            this.buttonColorBotones.TabIndex = 68;
            this.buttonColorBotones.Text = "Color de botones";
            this.buttonColorBotones.UseVisualStyleBackColor = true;
            this.buttonColorBotones.Click += new System.EventHandler(this.buttonColorBotones_Click);
            this.buttonColorBotones.MouseLeave += new System.EventHandler(this.buttonColorBotones_MouseLeave);
            this.buttonColorBotones.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonColorBotones_MouseMove);
            // 
            // buttonColorPantalla
            // 
            this.buttonColorPantalla.Font = new System.Drawing.Font("Microsoft New Tai Lue", 14F, System.Drawing.FontStyle.Bold);
            this.buttonColorPantalla.Location = new System.Drawing.Point(930, 169);
            this.buttonColorPantalla.Name = "buttonColorPantalla";
            this.buttonColorPantalla.Size = new System.Drawing.Size(271, 60);
            this.buttonColorPantalla.TabIndex = 66;
            this.buttonColorPantalla.Text = "Color de pantalla";
            this.buttonColorPantalla.UseVisualStyleBackColor = true;
            this.buttonColorPantalla.Click += new System.EventHandler(this.buttonColorPantalla_Click);
            this.buttonColorPantalla.MouseLeave += new System.EventHandler(this.buttonColorPantalla_MouseLeave);
            this.buttonColorPantalla.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonColorPantalla_MouseMove);
            // 
            // labelFE
            // 
            this.labelFE.AutoSize = true;
            this.labelFE.BackColor = System.Drawing.Color.Lime;
            this.labelFE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFE.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelFE.Location = new System.Drawing.Point(930, 446);
            this.labelFE.Name = "labelFE";
            this.labelFE.Size = new System.Drawing.Size(166, 22);
            this.labelFE.TabIndex = 72;
            this.labelFE.Text = "Factura electrónica";
            this.labelFE.Click += new System.EventHandler(this.labelFE_Click);
            // 
            // textEmail
            // 
            this.textEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textEmail.Location = new System.Drawing.Point(92, 320);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(344, 22);
            this.textEmail.TabIndex = 62;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelEmail.Location = new System.Drawing.Point(30, 322);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(55, 18);
            this.labelEmail.TabIndex = 70;
            this.labelEmail.Text = "Email:";
            // 
            // textCelular
            // 
            this.textCelular.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textCelular.Location = new System.Drawing.Point(102, 292);
            this.textCelular.Name = "textCelular";
            this.textCelular.Size = new System.Drawing.Size(334, 22);
            this.textCelular.TabIndex = 61;
            // 
            // labelCelular
            // 
            this.labelCelular.AutoSize = true;
            this.labelCelular.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelCelular.Location = new System.Drawing.Point(30, 292);
            this.labelCelular.Name = "labelCelular";
            this.labelCelular.Size = new System.Drawing.Size(66, 18);
            this.labelCelular.TabIndex = 67;
            this.labelCelular.Text = "Celular:";
            // 
            // textTelefono
            // 
            this.textTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textTelefono.Location = new System.Drawing.Point(119, 264);
            this.textTelefono.Name = "textTelefono";
            this.textTelefono.Size = new System.Drawing.Size(317, 22);
            this.textTelefono.TabIndex = 59;
            // 
            // labelTelefono
            // 
            this.labelTelefono.AutoSize = true;
            this.labelTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelTelefono.Location = new System.Drawing.Point(30, 264);
            this.labelTelefono.Name = "labelTelefono";
            this.labelTelefono.Size = new System.Drawing.Size(79, 18);
            this.labelTelefono.TabIndex = 64;
            this.labelTelefono.Text = "Teléfono:";
            // 
            // textOtrasSenas
            // 
            this.textOtrasSenas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textOtrasSenas.Location = new System.Drawing.Point(141, 236);
            this.textOtrasSenas.Name = "textOtrasSenas";
            this.textOtrasSenas.Size = new System.Drawing.Size(295, 22);
            this.textOtrasSenas.TabIndex = 58;
            // 
            // labelOtrasSenas
            // 
            this.labelOtrasSenas.AutoSize = true;
            this.labelOtrasSenas.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelOtrasSenas.Location = new System.Drawing.Point(30, 238);
            this.labelOtrasSenas.Name = "labelOtrasSenas";
            this.labelOtrasSenas.Size = new System.Drawing.Size(105, 18);
            this.labelOtrasSenas.TabIndex = 60;
            this.labelOtrasSenas.Text = "Otras señas:";
            // 
            // labelDistrito
            // 
            this.labelDistrito.AutoSize = true;
            this.labelDistrito.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelDistrito.Location = new System.Drawing.Point(30, 183);
            this.labelDistrito.Name = "labelDistrito";
            this.labelDistrito.Size = new System.Drawing.Size(68, 18);
            this.labelDistrito.TabIndex = 57;
            this.labelDistrito.Text = "Distrito:";
            // 
            // labelCanton
            // 
            this.labelCanton.AutoSize = true;
            this.labelCanton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelCanton.Location = new System.Drawing.Point(30, 156);
            this.labelCanton.Name = "labelCanton";
            this.labelCanton.Size = new System.Drawing.Size(67, 18);
            this.labelCanton.TabIndex = 54;
            this.labelCanton.Text = "Cantón:";
            // 
            // labelProvincia
            // 
            this.labelProvincia.AutoSize = true;
            this.labelProvincia.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelProvincia.Location = new System.Drawing.Point(30, 127);
            this.labelProvincia.Name = "labelProvincia";
            this.labelProvincia.Size = new System.Drawing.Size(83, 18);
            this.labelProvincia.TabIndex = 52;
            this.labelProvincia.Text = "Provincia:";
            // 
            // textNombre
            // 
            this.textNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textNombre.Location = new System.Drawing.Point(108, 96);
            this.textNombre.Name = "textNombre";
            this.textNombre.Size = new System.Drawing.Size(328, 22);
            this.textNombre.TabIndex = 49;
            // 
            // labelUsuario
            // 
            this.labelUsuario.AutoSize = true;
            this.labelUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelUsuario.Location = new System.Drawing.Point(30, 98);
            this.labelUsuario.Name = "labelUsuario";
            this.labelUsuario.Size = new System.Drawing.Size(73, 18);
            this.labelUsuario.TabIndex = 48;
            this.labelUsuario.Text = "Nombre:";
            this.labelUsuario.Click += new System.EventHandler(this.labelUsuario_Click);
            // 
            // textIdentificacion
            // 
            this.textIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textIdentificacion.Location = new System.Drawing.Point(152, 40);
            this.textIdentificacion.Name = "textIdentificacion";
            this.textIdentificacion.Size = new System.Drawing.Size(284, 22);
            this.textIdentificacion.TabIndex = 47;
            this.textIdentificacion.Leave += new System.EventHandler(this.textIdentificacion_Leave);
            // 
            // labelIdentificacion
            // 
            this.labelIdentificacion.AutoSize = true;
            this.labelIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelIdentificacion.Location = new System.Drawing.Point(30, 40);
            this.labelIdentificacion.Name = "labelIdentificacion";
            this.labelIdentificacion.Size = new System.Drawing.Size(112, 18);
            this.labelIdentificacion.TabIndex = 46;
            this.labelIdentificacion.Text = "Identificación:";
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.Font = new System.Drawing.Font("Microsoft New Tai Lue", 14F, System.Drawing.FontStyle.Bold);
            this.buttonGuardar.Location = new System.Drawing.Point(930, 352);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(271, 60);
            this.buttonGuardar.TabIndex = 69;
            this.buttonGuardar.Text = "Guardar";
            this.buttonGuardar.UseVisualStyleBackColor = true;
            this.buttonGuardar.Click += new System.EventHandler(this.buttonGuardar_Click);
            this.buttonGuardar.MouseLeave += new System.EventHandler(this.buttonGuardar_MouseLeave);
            this.buttonGuardar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonGuardar_MouseMove);
            // 
            // VentanaConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1318, 685);
            this.Controls.Add(this.panelConfiguracion);
            this.Name = "VentanaConfiguracion";
            this.Text = "VentanaClientes";
            this.panelConfiguracion.ResumeLayout(false);
            this.panelConfiguracion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewActividades)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
