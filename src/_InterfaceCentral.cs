/*
 * Builds the main window. Before its controls exist, it sends a JSON request over TCP for counts
 * of issued documents per type. It then fills shared catalog tables in Datos, picks from the
 * user's deactivation reason which menu buttons stay enabled and what status text to show, and
 * applies the configured colors. Each menu click clears panelPrincipal, builds another form only
 * to take its named inner panel out, and hosts that panel here, then marks the button as in use.
 * The Load handler runs after the constructor and fetches the zones catalog over a second TCP
 * exchange into Datos.dataTableZonas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using FirmaXadesNet;
using FirmaXadesNet.Signature.Parameters;
using FirmaXadesNet.Utils;
using Newtonsoft.Json;
using GalriVan.Properties;

namespace Facturador
{
    public partial class _InterfaceCentral : Form
    {
        /// <summary>
        /// Shows the configuration panel in place of whatever panelPrincipal held; unlike the click
        /// handler, it can be called from outside this form.
        /// </summary>
        public void CargarPanelConfiguracion()
        {// Limpiar el panel antes de agregar el nuevo contenido
            // Clearing first removes the current screen, including panelBienvenida, so only one
            // hosted panel is visible at a time.
            panelPrincipal.Controls.Clear();



            // Crear el panel independiente
            var panelConfiguracion = new VentanaConfiguracion();


            // Buscar el panel dentro del formulario
            var panelEncontrado = panelConfiguracion.Controls.Find("panelConfiguracion", true).FirstOrDefault() as Panel;
            // When no control of that name exists, Find yields nothing, so panelPrincipal stays
            // empty and the configuration button is not marked as in use.
            if (panelEncontrado != null)
            {  // Agregar el panel al contenedor


                // A control has one parent at a time, so adding it here moves it out of the new
                // form, which is never shown itself.
                panelPrincipal.Controls.Add(panelEncontrado);
                // Passes this form directly, where the click handlers look the same window up in
                // Application.OpenForms by its Name.
                Funciones.BotonEnUso(buttonConfiguracion, this);
            }
        }

        /// <summary>
        /// Turns off the sales, clients and products buttons; the query, configuration, activation
        /// and exit buttons keep their current state.
        /// </summary>
        public void DesactivarBotones()
        {
            buttonVentas.Enabled = false;

            buttonClientes.Enabled = false;
            buttonProductos.Enabled = false;
        }

        /// <summary>
        /// Order matters here. The counts are fetched before InitializeComponent, so no control
        /// exists during the network call. The status logic further down reads those counts
        /// together with Datos.configuracion, which must already be loaded, because several lines
        /// outside the try blocks dereference it without a null check.
        /// </summary>
        public _InterfaceCentral()
        {
            // Agregar la columna a la tabla solo si aún no existe
            void AgregarColumnaSiNoExiste(DataTable tabla, string nombre, Type tipo)
            {
                if (!tabla.Columns.Contains(nombre))
                {
                    tabla.Columns.Add(nombre, tipo);
                }
            }

            // Deshabilitar los botones indicados
            void Desactivar(Button[] botones)
            {
                foreach (Button boton in botones)
                {
                    boton.Enabled = false;
                }
            }

            // Loads client and product data first; these calls sit outside any try, so an
            // exception from them stops construction of the window.
            Funciones.CargarClientes();
            Funciones.CargarProductos();
            // One counter per document type, keyed below by its Spanish type name: invoices,
            // tickets, credit notes, debit notes, export invoices, purchase invoices and payment
            // receipts. They stay 0 when the query fails and feed labelInfoMes and the total shown
            // in labelTotales.
            int cdv = 0, ctt = 0, cnc = 0, cnd = 0, cde = 0, cdc = 0, cre = 0;
            // Any failure in the exchange (connect, write, read or parse) is reported, and the
            // window still opens with all counters at zero.
            try
            {
                // Consulta: cantidad de comprobantes emitidos por tipo para el usuario
                var json = JsonConvert.SerializeObject(new Usuario
                {
                    peticion = "resumenComprobantes",
                    Identificacion = Datos.configuracion.Usuario.Identificacion
                });

                // Opens a fresh connection to the address and port held in Datos; both using
                // blocks close the stream and socket once the reply is handled or an exception
                // leaves the block.
                using (TcpClient client = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (NetworkStream stream = client.GetStream())
                {
                    // The JSON goes out as raw UTF-8 bytes with no length prefix or delimiter;
                    // unlike the zones request in the Load handler, the sending side is not shut
                    // down before reading.
                    byte[] data = Encoding.UTF8.GetBytes(json);
                    stream.Write(data, 0, data.Length);

                    // The reply is read until the server closes the connection, so a reply in
                    // several segments is parsed whole.
                    var response = Newtonsoft.Json.JsonConvert.DeserializeObject<
                                        Dictionary<string, int>>(
                                        new StreamReader(stream, Encoding.UTF8).ReadToEnd());

                    // Newtonsoft.Json returns null for an empty reply or a JSON null, and the else
                    // branch then leaves every counter at zero.
                    if (response != null)
                    {
                        // Each counter takes the server's value when its key is present and 0
                        // otherwise; for example, a reply {"Factura electrónica": 3} sets cdv to 3
                        // and leaves ctt, cnc and cnd at 0.
                        cdv = response.ContainsKey("Factura electrónica") ? response["Factura electrónica"] : 0;
                        ctt = response.ContainsKey("Tiquete electrónico") ? response["Tiquete electrónico"] : 0;
                        cnc = response.ContainsKey("Nota de crédito electrónica") ? response["Nota de crédito electrónica"] : 0;
                        cnd = response.ContainsKey("Nota de débito electrónica") ? response["Nota de débito electrónica"] : 0;
                        cde = response.ContainsKey("Factura electrónica de exportación") ? response["Factura electrónica de exportación"] : 0;
                        cdc = response.ContainsKey("Factura electrónica de compras") ? response["Factura electrónica de compras"] : 0;
                        cre = response.ContainsKey("Recibo Electrónico de Pago") ? response["Recibo Electrónico de Pago"] : 0;
                    }
                    else
                    {
                        // Fallback en caso de error o datos inválidos
                        cnc = cnd = cde = cdc = cre = ctt = cdv = 0;
                    }
                }
            }

            catch (Exception error)
            {
                // The error goes through Funciones.EnviarErrorCliente before the dialog opens; the
                // main window is not built yet, so the box appears on its own.
                Funciones.EnviarErrorCliente(error);
                MessageBox.Show(
                    "No se pudo obtener las cantidades de documentos registrados.\n\n" +
                    "Por favor, revise su conexión a internet y reinicie el programa.\n" +
                    "Si el problema persiste o tiene inconvenientes con la activación, contáctenos:\n" +
                    "📧 contacto@soporte.example\n" +
                    "📱 WhatsApp (506) 5550-0100",
                    "Error al consultar comprobantes",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );

            }

            // Creates all controls; every line below that touches a button, label or panel must
            // stay after this call.
            InitializeComponent();
            labelVersion.Text = "Versión " + Datos.version;

            // The purchases button is shown only when the configured identification equals this
            // one fixed value; a missing configuration or user falls into the else branch and
            // hides it.
            if (Datos.configuracion?.Usuario != null && Datos.configuracion.Usuario.Identificacion == "100000001")
            {

                buttonCompras.Visible = true;
            }


            else
            {
                buttonCompras.Visible = false;
            }
            // Both columns must exist before the rows below, because Rows.Add with plain values
            // fills columns by position: code first, description second.
            AgregarColumnaSiNoExiste(Datos.dataTableUnidadesProducto, "codigo", typeof(string));
            AgregarColumnaSiNoExiste(Datos.dataTableUnidadesProducto, "descripcion", typeof(string));


            // Agregar los códigos de medida
            Datos.dataTableUnidadesProducto.Rows.Add("Unid", "Unidad");
            Datos.dataTableUnidadesProducto.Rows.Add("Al", "Alquiler de uso habitacional");
            Datos.dataTableUnidadesProducto.Rows.Add("Alc", "Alquiler de uso comercial");
            Datos.dataTableUnidadesProducto.Rows.Add("Sp", "Servicios Profesionales");
            Datos.dataTableUnidadesProducto.Rows.Add("St", "Servicios técnicos");
            Datos.dataTableUnidadesProducto.Rows.Add("Spe", "Servicios personales");
            Datos.dataTableUnidadesProducto.Rows.Add("Cm", "Comisiones");
            Datos.dataTableUnidadesProducto.Rows.Add("I", "Intereses");
            Datos.dataTableUnidadesProducto.Rows.Add("Kg", "Kilogramo");
            Datos.dataTableUnidadesProducto.Rows.Add("L", "Litro");
            Datos.dataTableUnidadesProducto.Rows.Add("m", "Metro");
            Datos.dataTableUnidadesProducto.Rows.Add("cm", "Centímetro");
            Datos.dataTableUnidadesProducto.Rows.Add("m²", "Metro cuadrado");
            Datos.dataTableUnidadesProducto.Rows.Add("m³", "Metro cúbico");
            Datos.dataTableUnidadesProducto.Rows.Add("Min", "Minuto");
            Datos.dataTableUnidadesProducto.Rows.Add("h", "Hora");
            Datos.dataTableUnidadesProducto.Rows.Add("D", "Día");
            Datos.dataTableUnidadesProducto.Rows.Add("T", "Tonelada");
            Datos.dataTableUnidadesProducto.Rows.Add("Oz", "Onzas");
            Datos.dataTableUnidadesProducto.Rows.Add("Gal", "Galón");
            Datos.dataTableUnidadesProducto.Rows.Add("Kw", "Kilovatios");
            Datos.dataTableUnidadesProducto.Rows.Add("kWh", "Kilovatios por hora");
            Datos.dataTableUnidadesProducto.Rows.Add("Os", "Otro tipo de servicio");
            // This entry has an empty description, so any list that displays the description
            // column shows a blank for it.
            Datos.dataTableUnidadesProducto.Rows.Add("Otros", "");
            Datos.dataTableUnidadesProducto.Rows.Add("Fa", "Fanega de café");
            Datos.dataTableUnidadesProducto.Rows.Add("Cc", "Cajuela de café");
            Datos.dataTableUnidadesProducto.Rows.Add("Cu", "Cuartillos de café");
            Datos.dataTableUnidadesProducto.Rows.Add("Qq", "Quintal");
            Datos.dataTableUnidadesProducto.Rows.Add("A", "Ampere");
            Datos.dataTableUnidadesProducto.Rows.Add("V", "Volt");
            Datos.dataTableUnidadesProducto.Rows.Add("W", "Watt");
            Datos.dataTableUnidadesProducto.Rows.Add("Hz", "Hertz");
            Datos.dataTableUnidadesProducto.Rows.Add("Pa", "Pascal");
            Datos.dataTableUnidadesProducto.Rows.Add("J", "Joule");
            Datos.dataTableUnidadesProducto.Rows.Add("N", "Newton");
            Datos.dataTableUnidadesProducto.Rows.Add("C", "Coulomb");
            Datos.dataTableUnidadesProducto.Rows.Add("Sv", "Sievert");
            Datos.dataTableUnidadesProducto.Rows.Add("Gy", "Gray");
            Datos.dataTableUnidadesProducto.Rows.Add("F", "Farad");
            Datos.dataTableUnidadesProducto.Rows.Add("H", "Henry");
            Datos.dataTableUnidadesProducto.Rows.Add("Ω", "Ohm");
            Datos.dataTableUnidadesProducto.Rows.Add("Wb", "Weber");
            Datos.dataTableUnidadesProducto.Rows.Add("Kat", "katal");
            Datos.dataTableUnidadesProducto.Rows.Add("Mol", "Mol");
            Datos.dataTableUnidadesProducto.Rows.Add("K", "Kelvin");
            Datos.dataTableUnidadesProducto.Rows.Add("°C", "Grado Celsius");
            Datos.dataTableUnidadesProducto.Rows.Add("Np", "Neper");
            Datos.dataTableUnidadesProducto.Rows.Add("Rad", "Radián");
            Datos.dataTableUnidadesProducto.Rows.Add("Sr", "Estereorradián");
            Datos.dataTableUnidadesProducto.Rows.Add("Ua", "Unidad astronómica");
            Datos.dataTableUnidadesProducto.Rows.Add("U", "Unidad de masa atómica unificada");
            Datos.dataTableUnidadesProducto.Rows.Add("eV", "Electronvolt");
            Datos.dataTableUnidadesProducto.Rows.Add("Bq", "Becquerel");
            Datos.dataTableUnidadesProducto.Rows.Add("Cd", "Candela");
            Datos.dataTableUnidadesProducto.Rows.Add("A/m", "Ampere por metro");
            Datos.dataTableUnidadesProducto.Rows.Add("A/m²", "Ampere por metro cuadrado");
            Datos.dataTableUnidadesProducto.Rows.Add("C/kg", "Coulomb por kilogramo");
            Datos.dataTableUnidadesProducto.Rows.Add("C/m²", "Coulomb por metro cuadrado");
            Datos.dataTableUnidadesProducto.Rows.Add("C/m³", "Coulomb por metro cúbico");
            Datos.dataTableUnidadesProducto.Rows.Add("F/m", "Farad por metro");
            Datos.dataTableUnidadesProducto.Rows.Add("H/m", "Henry por metro");
            Datos.dataTableUnidadesProducto.Rows.Add("J/(kg·K)", "Joule por kilogramo kelvin");
            Datos.dataTableUnidadesProducto.Rows.Add("J/(mol·K)", "Joule por mol kelvin");
            Datos.dataTableUnidadesProducto.Rows.Add("J/K", "Joule por kelvin");
            Datos.dataTableUnidadesProducto.Rows.Add("J/kg", "Joule por kilogramo");
            Datos.dataTableUnidadesProducto.Rows.Add("J/m³", "Joule por metro cúbico");
            Datos.dataTableUnidadesProducto.Rows.Add("J/mol", "Joule por mol");
            Datos.dataTableUnidadesProducto.Rows.Add("Pa·s", "Pascal segundo");
            Datos.dataTableUnidadesProducto.Rows.Add("rad/s", "Radián por segundo");
            Datos.dataTableUnidadesProducto.Rows.Add("rad/s²", "Radián por segundo cuadrado");
            Datos.dataTableUnidadesProducto.Rows.Add("W/(m·K)", "Watt por metro kevin");
            Datos.dataTableUnidadesProducto.Rows.Add("W/(m²·sr)", "Watt por metro cuadrado estereorradián");
            Datos.dataTableUnidadesProducto.Rows.Add("W/m²", "Watt por metro cuadrado");
            Datos.dataTableUnidadesProducto.Rows.Add("W/sr", "Watt por estereorradián");
            Datos.dataTableUnidadesProducto.Rows.Add("mol/m³", "Mol por metro cúbico");
            Datos.dataTableUnidadesProducto.Rows.Add("kg/m³", "Kilogramo por metro cúbico");
            Datos.dataTableUnidadesProducto.Rows.Add("kat/m³", "Katal por metro cúbico");
            Datos.dataTableUnidadesProducto.Rows.Add("cd/m²", "Candela por metro cuadrado");
            Datos.dataTableUnidadesProducto.Rows.Add("N/m", "Newton por metro");
            Datos.dataTableUnidadesProducto.Rows.Add("N·m", "Newton metro");
            Datos.dataTableUnidadesProducto.Rows.Add("V/m", "Volt por metro");
            Datos.dataTableUnidadesProducto.Rows.Add("m/s", "Metro por segundo");
            Datos.dataTableUnidadesProducto.Rows.Add("m/s²", "Metro por segundo cuadrado");
            Datos.dataTableUnidadesProducto.Rows.Add("Acv", "Activo Virtual");
            Datos.dataTableUnidadesProducto.Rows.Add("º", "Grado");
            Datos.dataTableUnidadesProducto.Rows.Add("Ln", "Pulgada");
            Datos.dataTableUnidadesProducto.Rows.Add("Mm", "Milímetro");
            Datos.dataTableUnidadesProducto.Rows.Add("mL", "Mililitro");
            Datos.dataTableUnidadesProducto.Rows.Add("B", "Bel");
            // Some codes differ only by case from earlier rows (M and m, S and s). DataTable
            // string comparisons follow the table's CaseSensitive setting, which defaults to
            // false, so a filter on codigo can match both rows.
            Datos.dataTableUnidadesProducto.Rows.Add("M", "Metro");
            Datos.dataTableUnidadesProducto.Rows.Add("S", "Segundo");
            Datos.dataTableUnidadesProducto.Rows.Add("s", "Siemens");

            // Porcentaje is typed as byte, so every value stored there must lie between 0 and 255;
            // MontoCargo is decimal.
            AgregarColumnaSiNoExiste(Datos.dataTableExoneracion, "Codigo", typeof(string));
            AgregarColumnaSiNoExiste(Datos.dataTableExoneracion, "Documento", typeof(string));
            AgregarColumnaSiNoExiste(Datos.dataTableExoneracion, "Descripcion", typeof(string));
            AgregarColumnaSiNoExiste(Datos.dataTableExoneracion, "Porcentaje", typeof(byte));
            AgregarColumnaSiNoExiste(Datos.dataTableExoneracion, "NumeroIdentificacion", typeof(string));
            AgregarColumnaSiNoExiste(Datos.dataTableExoneracion, "MontoCargo", typeof(decimal));

            // Same column set as the exoneration table except NumeroIdentificacion, which only the
            // exoneration table has.
            AgregarColumnaSiNoExiste(Datos.dataTableOtrosCargos, "Codigo", typeof(string));
            AgregarColumnaSiNoExiste(Datos.dataTableOtrosCargos, "Documento", typeof(string));
            AgregarColumnaSiNoExiste(Datos.dataTableOtrosCargos, "Descripcion", typeof(string));
            AgregarColumnaSiNoExiste(Datos.dataTableOtrosCargos, "Porcentaje", typeof(byte));
            AgregarColumnaSiNoExiste(Datos.dataTableOtrosCargos, "MontoCargo", typeof(decimal));



            // Each ARGB component is read from configuration text with byte.Parse, so it must be
            // an integer from 0 to 255. This line is outside the try blocks, so a bad value ends
            // the constructor with an exception.
            labelMensaje.BackColor = Color.FromArgb(byte.Parse(Datos.configuracion.Colores.Otros.A), byte.Parse(Datos.configuracion.Colores.Otros.R), byte.Parse(Datos.configuracion.Colores.Otros.G), byte.Parse(Datos.configuracion.Colores.Otros.B));

            // Errors while deciding the status land in the catch below, which shows the activation
            // dialog; this includes a Version that is null or not numeric once its dots are
            // removed. Buttons disabled before the error stay disabled.
            try
            {
                // Without an activation state none of the branches run: the buttons keep their
                // enabled state and labelMensaje and labelTotales keep their initial text.
                if (Datos.configuracion?.Usuario?.EstadoActivacion != null)
                {
                    // Today at midnight is compared with FechaDesactivacion, so a deactivation
                    // date falling on any moment of today still counts as active in the later
                    // renewal branch.
                    DateTime hoy = DateTime.Today;
                    var user = Datos.configuracion.Usuario;
                    // A null reason becomes an empty string, so no status word matches and the
                    // final else branch runs.
                    string motivo = user.MotivoDesactivacion ?? "";
                    // Total de documentos emitidos
                    int totalEmitidos = cdv + ctt + cnc + cnd + cde + cdc + cre;
                    string Estatus = motivo ?? "";

                    // Branches are tested top to bottom and the first match wins, with Contains
                    // finding the status word anywhere in the reason text. For example, a reason
                    // holding both pendienteRenovacion and deudaAnterior with an expired date
                    // takes the renewal branch, not the debt branch.
                    if (Estatus.Contains("clienteNuevo") && user.DocumentosEmitidos <= 0)
                    {
                        // Caso cliente nuevo
                        buttonVentas.Enabled = true;
                        buttonClientes.Enabled = true;
                        buttonProductos.Enabled = true;
                        if (buttonComprobantes != null)
                        {
                            buttonComprobantes.Enabled = true;
                        }

                        labelMensaje.Text =
                            "¡Bienvenido a GalriVan! 🎉\n\n" +
                            "Te invitamos a probar el programa con 5 comprobantes de cortesía y conozcas el programa. \n" +
                            "Esperamos que sea de gran utilidad y sea de tu total agrado.\n\n" +
                            $"📊 Hasta el momento has emitido: {user.DocumentosEmitidos + 5} de 5.\n\n" +
                            "Completa tus datos en 'Configuración' antes de empezar. Al agotar tus pruebas, podrás \n" +
                            "adquirir un plan en la sección 'Activar'.";
                        // Trial allowance is 5 minus the issued count from the user record; this
                        // branch requires that count to be at most 0, so 0 issued gives 5
                        // available.
                        Datos.documentosDisponibles = 5 - user.DocumentosEmitidos;
                    }
                    else if (Estatus.Contains("clienteNuevo") && user.DocumentosEmitidos > 0)
                    {
                        // Caso cliente nuevo con los comprobantes de prueba agotados
                        Desactivar(new[] { buttonVentas, buttonClientes, buttonProductos });
                        labelMensaje.Text =
                            "¡Has agotado tus 5 comprobantes de prueba! 🛑\n\n" +
                            "Esperamos que el periodo de demostración haya sido de tu agrado y confirmara \n" +
                            "la utilidad de GalriVan para tu negocio.\n\n" +
                            "Para continuar emitiendo documentos sin restricciones, dirígete a la sección de 'Configuración' \n" +
                            "para verificar tus datos y luego haz clic en el botón 'Activar' para elegir y adquirir tu plan.";
                        // A new client with any issued document counts as having used the trial,
                        // so nothing is available and three buttons are locked.
                        Datos.documentosDisponibles = 0;
                    }

                    else if (Estatus.Contains("pendienteRenovacion") &&
                             user.FechaDesactivacion < hoy)
                    {
                        // Cliente pendiente de renovación y ya vencido ==>////////////////////No puede emitir comprobantes/////////////////////
                        Desactivar(new[] { buttonVentas });


                        // Only sales is locked, so clients, products, queries, configuration and
                        // activation stay usable while the renewal payment is sent.
                        labelMensaje.Text =
                            "Tu plan mensual ha finalizado.\n\n" +
                            "Para continuar utilizando el sistema, es necesario completar el pago\n correspondiente al periodo actual y enviar por medio de la sección 'Activar'.\n" +
                            "Si tienes alguna duda o necesitas asistencia, estamos aquí para ayudarte.";
                        Datos.documentosDisponibles = 0;
                    }
                    else if (int.Parse(user.Version.Replace(".", "")) < 101)
                    {
                        // Versión del programa desactualizada ==> /////////////////////No puede emitir comprobantes/////////////////////
                        Desactivar(new[] { buttonVentas, buttonClientes, buttonProductos, buttonConfiguracion, buttonComprobantes, buttonActivar });

                        labelMensaje.Text =
                            "Tu versión de software GalriVan para facturación está desactualizada,\n actualiza a la versión más reciente desde la web www.soporte.example\n\n" +
                            "Si tenés alguna consulta o necesitás asistencia, estamos aquí para ayudarte.";
                        Datos.documentosDisponibles = 0;
                    }

                    else if (Estatus.Contains("pendienteRenovacion") &&
                             user.FechaDesactivacion >= hoy)
                    {
                        // Cliente pendiente de renovación pero aún con acceso
                        labelMensaje.Text =
                            $"El programa está activo hasta la fecha {user.FechaDesactivacion:dd/MMM/yyyy}.\n\n" +
                            "Gracias por confiar en nuestro sistema y utilizarlo día a día.\n" +
                            "Si tienes alguna duda o necesitas asistencia, estamos aquí para ayudarte.";
                        // Remaining allowance is purchased minus issued from the user record, not
                        // from the server counts; for example, 100 bought and 40 issued leaves 60.
                        // No button is touched in this branch.
                        Datos.documentosDisponibles = user.DocumentosAdquiridos - user.DocumentosEmitidos;
                    }
                    else if (Estatus.Contains("limiteAlcanzado") &&
                             user.DocumentosAdquiridos <= user.DocumentosEmitidos)
                    {
                        // Límite de documentos alcanzado
                        // ////////////////////No puede emitir comprobantes/////////////////////
                        Desactivar(new[] { buttonVentas });


                        labelMensaje.Text =

                        "Límite de comprobantes disponibles alcanzado.\n\n" +
                        "Para continuar con tu facturación, dirígete a la sección 'Activación'\n y adquiere nuevos documentos.";
                        // Purchased at or below issued leaves nothing to use; only sales is
                        // locked, so activation stays reachable to buy more.
                        Datos.documentosDisponibles = 0;
                    }

                    else if (Estatus.Contains("limiteAlcanzado") &&
                             user.DocumentosAdquiridos > user.DocumentosEmitidos)
                    {
                        // Límite de documentos alcanzado, pero compró más documentos
                        buttonVentas.Enabled = true;

                        buttonClientes.Enabled = true;
                        buttonProductos.Enabled = true;
                        // The three buttons are re-enabled explicitly; for example, 50 purchased
                        // and 48 issued shows 2 available in the message and in labelTotales.
                        Datos.documentosDisponibles = user.DocumentosAdquiridos - user.DocumentosEmitidos;
                        labelMensaje.Text = $"Comprobantes disponibles: {Datos.documentosDisponibles}.\n\n" + "Podés continuar facturando normalmente." +
                            " Si necesitas más documentos,\n puedes adquirirlos desde la sección 'Activar'.";
                    }
                    else if (Estatus.Contains("deudaAnterior"))
                    {
                        // Usuario con deuda pendiente
                        // ////////////////////No puede emitir comprobantes/////////////////////
                        Desactivar(new[] { buttonVentas, buttonClientes, buttonProductos, buttonComprobantes, buttonConfiguracion, buttonActivar });

                        // Locks every menu button except exit and purchases, so the user cannot
                        // reach activation or configuration either.
                        labelMensaje.Text =

                        "El acceso ha sido restringido debido a un saldo pendiente asociado.\n\n" +
                        "Si no estás al tanto de esta situación o deseas revisarla,\nestamos disponibles para conversar y aclarar cualquier duda.";
                        Datos.documentosDisponibles = 0;
                    }
                    else if (Estatus.Contains("reservaDerechoUso"))
                    {
                        // Acceso reservado por políticas del servicio
                        // ////////////////////No puede emitir comprobantes/////////////////////
                        Desactivar(new[] { buttonVentas, buttonClientes, buttonProductos, buttonConfiguracion, buttonComprobantes, buttonActivar });

                        // Same lock set as the debt branch; only the message differs.
                        labelMensaje.Text =

                        "Por razones de seguimiento operativo y políticas del servicio, su acceso no está\n habilitado actualmente.\n" +
                        "Si deseas discutir tu caso, estamos dispuestos a escucharte.";
                        Datos.documentosDisponibles = 0;
                    }
                    else
                    {
                        // Caso por defecto si no se puede determinar el estado
                        Desactivar(new[] { buttonVentas, buttonClientes, buttonProductos });


                        // Fallback for an empty or unrecognised reason. Three buttons are locked
                        // and Datos.documentosDisponibles is not assigned here, so labelTotales
                        // shows whatever value it already held.
                        labelMensaje.Text =
                                                        "¡Bienvenido al sistema de facturación electrónica GalriVan!\n\n" +
                                                        "A continuación, deberá configurar la información de su usuario  que se verá a continuación y guarde los cambios.\n\n" +

                                                        "Al registrarse recibe de cortesía 5 comprobantes electrónicos para que pueda familiarizarse con el programa,\n" +
                                                        "una vez completada y guarada la configuración; reinicie el programa y aproveche sus comprobantes de cortesía.\n\n" +
                                                        "Una vez utilizados, será necesario activar su cuenta seleccionando el plan de su preferencia y enviando el comprobante de pago desde la sección 'Activación'.\n\n" +
                                                        "Esperamos que GalriVan le le resulte sencillo, práctico y de uso agradable, y que le ayude a emitir sus facturas de manera fácil y segura.";
                    }


                    // Runs after every branch. The two figures come from different sources: the
                    // total from the server counts, the available number from the user record.
                    labelTotales.Text = $"Documentos emitidos: {totalEmitidos}\n\n" + $"Documentos disponibles: {Datos.documentosDisponibles}";
                }
            }
            catch (Exception error)
            {
                // Reported the same way as the count query failure, but with a warning dialog;
                // labelTotales keeps its earlier text when the error came before this point.
                Funciones.EnviarErrorCliente(error);
                MessageBox.Show(
                    "No fue posible validar tu estado de activación.\n\n" +
                    "Por favor, revisa tu conexión a internet y reintenta luego\n" +
                    "Si tu plan está vencido, completa el pago correspondiente para reactivar el sistema.\n\n" +
                    "Si el problema persiste o necesitas asistencia, contáctanos:\n" +
                    "📧 contacto@soporte.example\n" +
                    "📱 WhatsApp (506) 5550-0100",
                    "Activación requerida",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

            }

            // Mostrar mensaje de advertencia si el usuario no cuenta con datos de configuración
            if (Datos.configuracion.Usuario.Identificacion == null)
            {

                // Limpiar el panel antes de agregar el nuevo contenido
                panelPrincipal.Controls.Clear();



                // Crear el panel independiente
                var panelConfiguracion = new VentanaConfiguracion();

                // Buscar el panel dentro del formulario
                var panelEncontrado = panelConfiguracion.Controls.Find("panelConfiguracion", true).FirstOrDefault() as Panel;


                // Establecer el dock y agregarlo
                panelEncontrado.Dock = DockStyle.Fill;
                // A missing identification means the user has not been configured. The
                // configuration panel, docked to fill, takes over panelPrincipal instead of the
                // welcome panel, and the welcome instructions follow in a dialog.
                panelPrincipal.Controls.Add(panelEncontrado);
                // Mostrar instrucciones de bienvenida
                MessageBox.Show
                ("¡Bienvenido al sistema de facturación electrónica GalriVan!\n\n" +
                "A continuación, deberá configurar la información de su usuario  que se verá a continuación y guarde los cambios.\n\n" +

                "Al registrarse recibe de cortesía 5 comprobantes electrónicos para que pueda familiarizarse con el programa,\n" +
                "una vez completada y guarada la configuración; reinicie el programa y aproveche sus comprobantes de cortesía.\n\n" +
                "Una vez utilizados, será necesario activar su cuenta seleccionando el plan de su preferencia y enviando el comprobante de pago desde la sección 'Activación'.\n\n" +
                "Esperamos que GalriVan le le resulte sencillo, práctico y de uso agradable, y que le ayude a emitir sus facturas de manera fácil y segura.",
                "Bienvenida", MessageBoxButtons.OK, MessageBoxIcon.Information
                );
            }

            // Si el usuario cuenta con datos de configuración, mostrar la pantalla de bienvenida
            else
            {
                // Greeting by local hour: 0 to 5 and 18 to 23 give night, 6 to 11 morning, and 12
                // to 17 afternoon. For example, 12 gives the afternoon text and 18 the night text.
                string saludo;
                int hora = DateTime.Now.Hour;
                if (hora < 6 || hora >= 18) saludo = "🌙 Buenas noches, ";
                else if (hora >= 6 && hora < 12) saludo = "☀️ Buenos días, ";
                else saludo = "🌤 Buenas tardes, ";

                labelBienvenida.Text = saludo + " " + Datos.configuracion.Usuario.Nombre;
                labelAgradecimiento.Text = "Gracias por utilizar nuestro sistema de facturación electrónica.\n\n";
                label1.Text = "GalriVan es un sistema de facturación electrónica.\nOpera como aplicación instalada directamente en su computador.";


                labelCaracterísticas.Text = "Toda su información, incluyendo archivos como su llave criptográfica\n" +
                                                    " y otros,permanece resguardada en su equipo; sólo se transmite por\n" +
                                                    " la web los tres archivos requeridos por el Ministerio de Hacienda \n" +
                                                    "para cumplir con la facturación." + "\n\nMayor fluidez y seguridad de sus datos, garantiza un desempeño\n" +
                                                    " más ágil y fluido.Al procesarse de forma local, las operaciones \n" +
                                                    "se realizan con mayor velocidad." +
                                                    "\n\n La conexión a internet se utiliza sólo en el momento en que se \n" +
                                                    "procesan los comprobantes electrónicos o al realizar consultas, \n" +
                                                    "al limitar la interacción con servidores externos, se minimiza la \n" +
                                                    "vulnerabilidad ante virus, malware o accesos no autorizados.";



                // Lists each counter as returned by the server query; a type the server did not
                // report, or a failed query, shows 0.
                labelInfoMes.Text = "Plan contratado: Contabilidades contratadas" +
                                "\n\n- Facturas electrónicas: " + cdv +
                                "\n- Tiquetes electrónicos: " + ctt +
                                "\n- Notas de crédito: " + cnc +
                                "\n- Notas de débito: " + cnd +
                                "\n- Facturas de exportación: " + cde +
                                "\n- Facturas de compra: " + cdc +
                                "\n- Recibos electrónicos: " + cre;



                // Limpiar el panel antes de mostrar la bienvenida
                panelPrincipal.Controls.Clear();

                // Ajustar el panel de bienvenida para rellenar el espacio disponible
                panelBienvenida.Dock = DockStyle.Fill;

                // Agregar el panel de bienvenida al panel principal
                panelPrincipal.Controls.Add(panelBienvenida);

                // Hacer el panel de bienvenida visible
                panelBienvenida.Visible = true;
            }
            // Colors are applied after the panel choice, from the Panel and Otros entries of the
            // configuration, again with byte.Parse on each component and outside any try.
            BackColor = Color.FromArgb(byte.Parse(Datos.configuracion.Colores.Panel.A), byte.Parse(Datos.configuracion.Colores.Panel.R), byte.Parse(Datos.configuracion.Colores.Panel.G), byte.Parse(Datos.configuracion.Colores.Panel.B));
            // The welcome panel gets the same Panel color as the form, so it blends with the
            // window background while hosted.
            panelBienvenida.BackColor = Color.FromArgb(byte.Parse(Datos.configuracion.Colores.Panel.A), byte.Parse(Datos.configuracion.Colores.Panel.R), byte.Parse(Datos.configuracion.Colores.Panel.G), byte.Parse(Datos.configuracion.Colores.Panel.B));
            // The two thin bars beside the title take the Otros color, which overrides the color
            // they were given when the controls were created.
            pictureBox1.BackColor = Color.FromArgb(byte.Parse(Datos.configuracion.Colores.Otros.A), byte.Parse(Datos.configuracion.Colores.Otros.R), byte.Parse(Datos.configuracion.Colores.Otros.G), byte.Parse(Datos.configuracion.Colores.Otros.B));
            pictureBox2.BackColor = Color.FromArgb(byte.Parse(Datos.configuracion.Colores.Otros.A), byte.Parse(Datos.configuracion.Colores.Otros.R), byte.Parse(Datos.configuracion.Colores.Otros.G), byte.Parse(Datos.configuracion.Colores.Otros.B));
            // The logo comes from the embedded resources and is stretched to fill its picture box.
            pictureBox3.Image = Resources.logoGalriVan;
            pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            // Every menu button starts in its normal color, so none looks selected at startup; the
            // hover handlers below switch between this look and the highlight.
            Funciones.RestaurarColorBoton(buttonClientes);
            Funciones.RestaurarColorBoton(buttonComprobantes);
            Funciones.RestaurarColorBoton(buttonProductos);
            Funciones.RestaurarColorBoton(buttonVentas);
            Funciones.RestaurarColorBoton(buttonConfiguracion);
            Funciones.RestaurarColorBoton(buttonActivar);
            Funciones.RestaurarColorBoton(buttonSalir);




        }

        /// <summary>
        /// Each click builds a fresh form, so the hosted panel starts from that form's initial
        /// state instead of keeping earlier input; the panel named in Find is moved here.
        /// </summary>
        private void buttonClientes_Click(object sender, EventArgs e)
        {// Limpiar el panel antes de agregar el nuevo contenido
            panelPrincipal.Controls.Clear();



            // Crear el panel independiente
            var panelClientes = new VentanaClientes();


            // Buscar el panel dentro del formulario
            var panelEncontrado = panelClientes.Controls.Find("panelClientes", true).FirstOrDefault() as Panel;

            // Agregar el panel al contenedor
            panelPrincipal.Controls.Add(panelEncontrado);
            // Finds this window by its Name in Application.OpenForms instead of passing this.
            Funciones.BotonEnUso(buttonClientes, Application.OpenForms["_InterfaceCentral"]);
        }

        /// <summary>
        /// Same hosting pattern for the products screen, taking the panel named panelProductos from
        /// a new form on every click.
        /// </summary>
        private void buttonProductos_Click(object sender, EventArgs e)
        {

            // Limpiar el panel antes de agregar el nuevo contenido
            panelPrincipal.Controls.Clear();



            // Crear el panel independiente
            var panelProductos = new VentanaProductos();


            // Buscar el panel dentro del formulario
            var panelEncontrado = panelProductos.Controls.Find("panelProductos", true).FirstOrDefault() as Panel;

            // Agregar el panel al contenedor
            panelPrincipal.Controls.Add(panelEncontrado);
            Funciones.BotonEnUso(buttonProductos, Application.OpenForms["_InterfaceCentral"]);


        }

        /// <summary>
        /// Hosts the sales screen; when a status branch in the constructor disabled this button,
        /// the click never arrives.
        /// </summary>
        private void buttonVentas_Click(object sender, EventArgs e)
        {
            // Limpiar el panel antes de agregar el nuevo contenido
            panelPrincipal.Controls.Clear();



            // Crear el panel independiente
            var panelVentas = new VentanaVentas();


            // Buscar el panel dentro del formulario
            var panelEncontrado = panelVentas.Controls.Find("panelVentas", true).FirstOrDefault() as Panel;

            // Agregar el panel al contenedor
            panelPrincipal.Controls.Add(panelEncontrado);
            Funciones.BotonEnUso(buttonVentas, Application.OpenForms["_InterfaceCentral"]);
        }

        /// <summary>
        /// Only a Yes answer closes the window; No leaves everything as it was.
        /// </summary>
        private void buttonSalir_Click(object sender, EventArgs e)
        {
            // Mostrar ventana modal para indicar que se cerrará el sistema
            if (MessageBox.Show("¿Está realmente seguro de que desea salir? S/N", "Salir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                /// Eliminar o liberar recursos pre cargados para reportes
                GC.Collect();

                // Close raises FormClosing, whose handler already calls Application.Exit, so the
                // application ends even without the second call.
                this.Close(); System.Windows.Forms.Application.Exit();   // Cierra el formulario actual


            }
        }

        /// <summary>
        /// Hosts the document query screen; the debt and service-restriction branches disable this
        /// button.
        /// </summary>
        private void buttonComprobantes_Click(object sender, EventArgs e)
        {

            // Limpiar el panel antes de agregar el nuevo contenido
            panelPrincipal.Controls.Clear();



            // Crear el panel independiente
            var panelConsultas = new VentanaConsultas();


            // Buscar el panel dentro del formulario
            var panelEncontrado = panelConsultas.Controls.Find("panelConsultas", true).FirstOrDefault() as Panel;

            // Agregar el panel al contenedor
            panelPrincipal.Controls.Add(panelEncontrado);
            Funciones.BotonEnUso(buttonComprobantes, Application.OpenForms["_InterfaceCentral"]);

        }

        /// <summary>
        /// Runs when the form is first shown, after the constructor. Unlike the counts query, it
        /// reads the whole reply, however long: it first shuts down the sending side so the request
        /// is complete, then reads until the server closes the connection.
        /// </summary>
        private void _InterfaceCentral_Load(object sender, EventArgs e)
        {
            try
            {
                using (TcpClient client = new TcpClient(Datos.direccionIP, Datos.puerto))
                using (NetworkStream stream = client.GetStream())
                {
                    // Solicitar la tabla de zonas al servidor
                    string jsonSolicitud = System.Text.Json.JsonSerializer.Serialize(new { peticion = "obtenerDataTableZonas", ambiente = "api-prod" });
                    byte[] solicitud = Encoding.UTF8.GetBytes(jsonSolicitud);
                    stream.Write(solicitud, 0, solicitud.Length);
                    stream.Flush();
                    // Shutting down the send direction tells a server that reads to end of stream
                    // that the request is finished, while the receive direction stays open for the
                    // reply.
                    client.Client.Shutdown(SocketShutdown.Send);

                    // Leer la respuesta completa del servidor
                    using (MemoryStream ms = new MemoryStream())
                    {
                        byte[] buffer = new byte[8192];
                        int bytesRecibidos;

                        // Read returns 0 only when the peer has closed its side, so the loop
                        // gathers every chunk of 8192 bytes or fewer into the memory stream.
                        while ((bytesRecibidos = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            ms.Write(buffer, 0, bytesRecibidos);
                        }

                        string respuestaJson = Encoding.UTF8.GetString(ms.ToArray());

                        // Empty replies and replies starting with the text Error become
                        // exceptions, so they reach the general catch below.
                        if (string.IsNullOrWhiteSpace(respuestaJson))
                        {
                            throw new Exception("El servidor no devolvió datos para la tabla de zonas.");
                        }

                        if (respuestaJson.StartsWith("Error"))
                        {
                            throw new Exception("Error recibido desde el servidor: " + respuestaJson);
                        }



                        // Deserializar el DataTable serializado en Newtonsoft.Json
                        var dataTableZonas = JsonConvert.DeserializeObject<DataTable>(respuestaJson);

                        // Newtonsoft.Json reads the reply as a DataTable from a JSON array of row
                        // objects, inferring column types from the first row.
                        if (dataTableZonas == null)
                        {
                            throw new Exception("No se pudo interpretar el catálogo de zonas recibido.");
                        }

                        // Guardar el DataTable en memoria estática
                        Datos.dataTableZonas = dataTableZonas;
                    }
                }
            }
            catch (SocketException error)
            {
                // SocketException is caught first, so connect failures get the connection message;
                // every other error, including those thrown above, gets the no-response message.
                // In both cases Datos.dataTableZonas keeps its previous value.
                Funciones.EnviarErrorCliente(error);
                MessageBox.Show("No se logró establecer la conexión con el servidor\n\n" +
                    "Si el problema persiste contáctenos:\n" +
                    "📧 contacto@soporte.example\n" +
                    "📱 WhatsApp (506) 5550-0100",
                                     "Error de configuración", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception error)
            {
                Funciones.EnviarErrorCliente(error);
                MessageBox.Show("No se obtuvo respuesta del servidor.\n\n" +
                    "Si el problema persiste contáctenos:\n" +
                    "📧 contacto@soporte.example\n" +
                    "📱 WhatsApp (506) 5550-0100",
                                     "Error de configuración", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike CargarPanelConfiguracion, this adds the found panel without a null check and
        /// without setting Dock.
        /// </summary>
        private void buttonConfiguracion_Click(object sender, EventArgs e)
        {// Limpiar el panel antes de mostrar la configuración
            panelPrincipal.Controls.Clear();

            var ventanaConfiguracion = new VentanaConfiguracion();

            // Buscar el panel dentro del formulario
            var panelEncontrado = ventanaConfiguracion.Controls.Find("panelConfiguracion", true).FirstOrDefault() as Panel;

            // Agregar el panel al contenedor
            panelPrincipal.Controls.Add(panelEncontrado);

            Funciones.BotonEnUso(buttonConfiguracion, Application.OpenForms["_InterfaceCentral"]);

        }

        /// <summary>
        /// MouseMove fires repeatedly while the pointer moves over the button, so the highlight is
        /// reapplied on each move until MouseLeave restores the normal color.
        /// </summary>
        private void buttonClientes_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonClientes);
        }

        /// <summary>
        /// Restores the normal look when the pointer leaves, matching the reset done for every
        /// button at the end of the constructor.
        /// </summary>
        private void buttonClientes_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonClientes);
        }

        private void buttonComprobantes_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonComprobantes);
        }

        private void buttonProductos_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonProductos);
        }

        private void buttonVentas_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonVentas);
        }

        private void buttonConfiguracion_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonConfiguracion);
        }

        private void buttonSalir_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonSalir);
        }

        private void buttonComprobantes_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonComprobantes);
        }

        private void buttonProductos_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonProductos);
        }

        private void buttonVentas_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonVentas);
        }

        private void buttonConfiguracion_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonConfiguracion);
        }

        private void buttonSalir_MouseMove(object sender, MouseEventArgs e)
        {
            Funciones.ResaltarColorBoton(buttonSalir);
        }

        private void labelMensaje_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any close of this window ends the whole application, whether it starts from the title
        /// bar or from the exit button.
        /// </summary>
        private void _InterfaceCentral_FormClosing(object sender, FormClosingEventArgs e)
        {

            Application.Exit();


        }

        private void buttonActivar_MouseLeave(object sender, EventArgs e)
        {
            Funciones.RestaurarColorBoton(buttonActivar);
        }

        private void buttonActivar_MouseMove(object sender, MouseEventArgs e)
        {
            // Highlights the activation button on hover, like the other menu buttons.
            Funciones.ResaltarColorBoton(buttonActivar);
        }

        /// <summary>
        /// Hosts the activation screen; the outdated-version, debt and service-restriction branches
        /// disable this button.
        /// </summary>
        private void buttonActivar_Click(object sender, EventArgs e)
        {
            // Limpiar el panel antes de mostrar la activación
            panelPrincipal.Controls.Clear();

            var ventanaActivar = new VentanaActivar();

            // Buscar el panel dentro del formulario
            var panelEncontrado = ventanaActivar.Controls.Find("panelActivar", true).FirstOrDefault() as Panel;

            // Agregar el panel al contenedor
            panelPrincipal.Controls.Add(panelEncontrado);

            Funciones.BotonEnUso(buttonActivar, Application.OpenForms["_InterfaceCentral"]);
        }

        /// <summary>
        /// buttonCompras is visible only for the one identification checked in the constructor and
        /// has no hover handlers, so it keeps its initial look.
        /// </summary>
        private void buttonCompras_Click(object sender, EventArgs e)
        {
            // Limpiar el panel antes de mostrar las compras
            panelPrincipal.Controls.Clear();

            var ventanaCompras = new GalriVan.VentanaCompras();

            // Buscar el panel dentro del formulario
            var panelEncontrado = ventanaCompras.Controls.Find("panelCompras", true).FirstOrDefault() as Panel;

            // Agregar el panel al contenedor
            panelPrincipal.Controls.Add(panelEncontrado);

            Funciones.BotonEnUso(buttonCompras, Application.OpenForms["_InterfaceCentral"]);
        }
    }
}
