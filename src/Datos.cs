/*
 * Fetches the dollar buying and selling rates from the tax authority's public exchange-rate
 * endpoint. It also loads the saved JSON settings, or builds a default set with grey colours when
 * there is no settings file, and keeps the official code tables used to label and encode receipt
 * fields. Everything lives in static members of Datos, so every form reads and writes the same
 * tables, totals and settings. The settings load once, during type initialization, because the
 * configuracion field uses leerConfiguracion as its initializer. Static initializers run in
 * declaration order, so every dictionary above that field is already built when the file is read.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Facturador
{
    /// <summary>
    /// Holds only static members, and none is scoped to one invoice or one form, so a value written
    /// anywhere stays visible everywhere until it is reassigned.
    /// </summary>
    class Datos
    {
        /// <summary>
        /// Awaits the rate lookup and discards the returned dictionary.
        /// </summary>
        private static async Task Main()
        {
            await ObtenerTipoCambioAsync();
        }

        /// <summary>
        /// Always returns a dictionary with exactly the keys "compra" and "venta". Nothing is
        /// caught here, so a network failure or a body that is not JSON reaches the caller as an
        /// exception; only missing fields are tolerated, and they become zero.
        /// </summary>
        public static async Task<Dictionary<string, decimal>> ObtenerTipoCambioAsync()
        {

            string url = direccionAPI + "/indicadores/tc/dolar";

            using HttpClient client = new HttpClient();
            // Because .Result waits for the whole response body, the returned task is already
            // complete, and a failed request surfaces as an AggregateException wrapping the HTTP
            // error.
            var response = client.GetStringAsync(url).Result;
            // parsear JSON
            var json = JObject.Parse(response);

            // Each ?. stops at a missing key and ?? turns that into 0. For example, the body
            // {"compra":{"valor":505.2},"venta":{}} gives compra 505.2 and venta 0, so a zero here
            // can mean the field was absent.
            decimal compra = json["compra"]?["valor"]?.Value<decimal>() ?? 0;
            decimal venta = json["venta"]?["valor"]?.Value<decimal>() ?? 0;

            return new Dictionary<string, decimal>
            {
                { "compra", compra },
                { "venta", venta }
            };
        }
        /// <summary>
        /// Reads config.sys and deserializes it with Json.NET into a Configuracion, with three
        /// outcomes. A valid file gives the settings as saved. A file that cannot be read or parsed
        /// leaves the fresh new Configuracion() untouched, because the assignment inside try never
        /// completes, and the default colours below are not applied in that case. A missing file,
        /// or one that holds no settings (empty or only blanks), gives a new Configuracion with a
        /// new Usuario and three default greys. Nothing is written back to disk here.
        /// </summary>
        public static Configuracion leerConfiguracion()
        {
            // Environment.SpecialFolder.Personal resolves to the user's Documents folder; the file
            // sits two levels below it, in an application folder and its config subfolder.
            string carpetaConfig = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Facturador GalriVan"), "config");
            string archivoConfig = Path.Combine(carpetaConfig, "config.sys");
            Configuracion configuracion = new Configuracion();
            // An empty or damaged file still goes through the try block; an empty one deserializes
            // to null and then gets the defaults below.
            if (File.Exists(archivoConfig))
            {
                try
                {
                    // The file holds JSON text despite its extension; Json.NET ignores JSON
                    // properties that have no matching member, and members absent from the JSON
                    // keep whatever the constructor gave them.
                    string textoConfig = File.ReadAllText(archivoConfig);

                    // Convertir a clases
                    configuracion = Newtonsoft.Json.JsonConvert.DeserializeObject<Configuracion>(textoConfig);

                    // The sending password and the key's PIN are kept encrypted in the file.
                    if (configuracion?.LlaveCriptografica != null)
                    {
                        configuracion.LlaveCriptografica.ContrasenaEnvio = Funciones.RecuperarSecreto(configuracion.LlaveCriptografica.ContrasenaEnvio);
                        configuracion.LlaveCriptografica.Pin = Funciones.RecuperarSecreto(configuracion.LlaveCriptografica.Pin);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is handed to Funciones.EnviarErrorCliente before the dialog
                    // appears, and afterwards the method carries on and returns the blank
                    // configuration instead of rethrowing.
                    Funciones.EnviarErrorCliente(ex);
                    // MessageBox.Show blocks until the user closes it, and this can run during
                    // type initialization, so the first access to any Datos member waits on the
                    // dialog.
                    System.Windows.Forms.MessageBox.Show("Se produjo un error al leer el archivo de configuración.\n\n" +
                    "Si el problema persiste contáctenos:\n" +
                    "📧 info@soporte.example\n" +
                    "📱 WhatsApp (506) 0000-0000", "Error de configuración", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (configuracion == null || !File.Exists(archivoConfig))
            {
                // Only this branch creates a Usuario; when the file holds settings, the Usuario
                // comes solely from the JSON.
                configuracion = configuracion ?? new Configuracion();
                configuracion.Usuario = new Usuario();
                configuracion.Usuario.Identificacion = null;

                // Inicializar Colores solo si es null
                if (configuracion.Colores == null)
                    configuracion.Colores = new Colores();

                // Panel
                if (configuracion.Colores.Panel == null)
                    configuracion.Colores.Panel = new ColorUC();

                // Only the creation of Colores and of each ColorUC is guarded by null checks; the
                // channels are always overwritten, so values set by a constructor are replaced.
                // Channels are stored as decimal strings, with alpha "255" for fully opaque, and
                // the panel gets 240 on R, G and B, the lightest of the three greys.
                configuracion.Colores.Panel.A = "255";
                configuracion.Colores.Panel.R = 240.ToString();
                configuracion.Colores.Panel.G = 240.ToString();
                configuracion.Colores.Panel.B = 240.ToString();

                // Botones
                if (configuracion.Colores.Botones == null)
                    configuracion.Colores.Botones = new ColorUC();

                // Buttons get 220 on each channel, one step darker than the panel.
                configuracion.Colores.Botones.A = "255";
                configuracion.Colores.Botones.R = 220.ToString();
                configuracion.Colores.Botones.G = 220.ToString();
                configuracion.Colores.Botones.B = 220.ToString();

                // Otros
                if (configuracion.Colores.Otros == null)
                    configuracion.Colores.Otros = new ColorUC();

                // Other elements get 200, the darkest of the defaults.
                configuracion.Colores.Otros.A = "255";
                configuracion.Colores.Otros.R = 200.ToString();
                configuracion.Colores.Otros.G = 200.ToString();
                configuracion.Colores.Otros.B = 200.ToString();
            }


            // Every call builds a new object, so calling this again rereads the file but does not
            // update Datos.configuracion unless the caller assigns the result.
            return configuracion;
        }

        /// <summary>
        /// These DataTables start empty, with no columns or rows defined here, and all forms share
        /// the same instances.
        /// </summary>
        public static DataTable dataTableClientes = new DataTable();
        public static DataTable dataTableProductos = new DataTable();

        public static DataTable dataTableZonas = new DataTable();

        public static DataTable dataTableUnidadesProducto = new DataTable();
        public static DataTable dataTableExoneracion = new DataTable();
        public static DataTable dataTableOtrosCargos = new DataTable();

        /// <summary>
        /// Shared accumulators start at zero and keep their value between documents until something
        /// reassigns them.
        /// </summary>
        public static decimal subTotalNeto = 0;
        public static decimal totalOtrosCargos = 0;

        /// <summary>
        /// A four-element array initialized to zeros.
        /// </summary>
        public static byte[] ubicacionesEmisor = new byte[]{0,0,0,0};


        /// <summary>
        /// Codes are two-digit strings, not numbers, and the set has gaps (there is no "03").
        /// Reading a missing code with the indexer throws KeyNotFoundException, so use TryGetValue
        /// or ContainsKey on input that may not be listed. This table compares keys
        /// case-sensitively.
        /// </summary>
        public static Dictionary<string, string> referenciaNC_ND = new Dictionary<string, string>()
        {
            {"01", "Anula Documento de Referencia"},
            {"02", "Corrige monto"},
            {"04", "Referencia a otro documento"},
            {"05", "Sustituye comprobante provisional por contingencia"},
            {"06", "Devolución de mercancía"},
            {"07", "Sustituye comprobante electrónico"},
            {"08", "Factura Endosada"},
            {"09", "Nota de crédito financiera"},
            {"10", "Nota de débito financiera"},
            {"11", "Proveedor No Domiciliado"},
            {"12", "Crédito por exoneración posterior a la facturación"},
            {"99", "Otros"}

        };
        /// <summary>
        /// readonly only stops the field from being replaced; Add and Remove still change the
        /// dictionary, and tables without readonly can also be swapped for another instance.
        /// </summary>
        public static readonly Dictionary<string, string> codigoOtrosCargos = new Dictionary<string, string>()
        {
            {"01", "Contribución parafiscal"},
            {"02", "Timbre de la Cruz Roja" },
            {"03", "Timbre de Benemérito Cuerpo de Bomberos de Costa Rica" },
            {"04", "Cobro de un tercero" },
            {"05", "Costos de Exportación" },
            {"06", "Impuesto de servicio 10%" },
            {"07", "Timbre de Colegios Profesionales" },
            {"08", "Depósitos de Garantía" },
            {"09", "Multas o Penalizaciones" },
            {"10", "Intereses Moratorios" },
            {"99", "Otros Cargos" }
        };
        /// <summary>
        /// Keys 01 to 04 plus the catch-all 99.
        /// </summary>
        public static Dictionary<string, string> codigoProducto = new Dictionary<string, string>()
        {
            {"01", "Código del producto del vendedor"},
            {"02", "Código del producto del comprador" },
            {"03", "Código del producto asignado por el fabricante – industriales o importadores" },
            {"04", "Código uso interno" },
            {"99", "Otros" },
        };
        /// <summary>
        /// Keyed by display name rather than by code, ignoring letter case only: "factura
        /// electrónica" finds the first entry, but the same name typed without its accent does not.
        /// Each value holds the XML root element name, the two-digit document-type prefix and the
        /// schema namespace. Entries are not in prefix order: the prefixes run 01, 04, 03, 02, 08,
        /// 09, 10.
        /// </summary>
        public static readonly Dictionary<string, (string Nombre, string Prefijo, string Esquema)> tiposComprobante =
        new Dictionary<string, (string, string, string)>(StringComparer.OrdinalIgnoreCase) // ignora mayúsculas/minúsculas
        {
            {
                "Factura electrónica",
                ("FacturaElectronica", "01", "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")
            },
            {
                "Tiquete electrónico",
                ("TiqueteElectronico", "04", "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")
            },
            {
                "Nota de crédito electrónica",
                ("NotaCreditoElectronica", "03", "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")
            },
            {
                "Nota de débito electrónica",
                ("NotaDebitoElectronica", "02", "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")
            },
            {
                "Factura electrónica de compras",
                ("FacturaElectronicaCompra", "08", "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronicaCompra")
            },
            {
                "Factura electrónica de exportación",
                ("FacturaElectronicaExportacion", "09", "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronicaExportacion")
            },
            {
                "Recibo Electrónico de Pago",
                ("ReciboElectronicoPago", "10", "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/reciboElectronicoPago")
            }
        };
        /// <summary>
        /// Institution codes run 01 to 12 plus 99; the case-insensitive comparer makes no
        /// difference to purely numeric keys like these.
        /// </summary>
        public static Dictionary<string, string> institucionesExoneracion = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["01"] = "Ministerio de Hacienda",
            ["02"] = "Ministerio de Relaciones Exteriores y Culto",
            ["03"] = "Ministerio de Agricultura y Ganadería",
            ["04"] = "Ministerio de Economía, Industria y Comercio",
            ["05"] = "Cruz Roja Costarricense",
            ["06"] = "Benemérito Cuerpo de Bomberos de Costa Rica",
            ["07"] = "Asociación Obras del Espíritu Santo",
            ["08"] = "Federación Cruzada Nacional de protección al Anciano (Fecrunapa)",
            ["09"] = "Escuela de Agricultura de la Región Húmeda (EARTH)",
            ["10"] = "Instituto Centroamericano de Administración de Empresas (INCAE)",
            ["11"] = "Junta de Protección Social (JPS)",
            ["12"] = "Autoridad Reguladora de los Servicios Públicos (Aresep)",
            ["99"] = "Otros"
        };
        /// <summary>
        /// Exemption type codes run 01 to 11 plus 99, a different range from the institution table
        /// above even though both use two-digit keys.
        /// </summary>
        public static Dictionary<string, string> exoneracion = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["01"] = "Compras autorizadas por la Dirección General de Tributación",
            ["02"] = "Ventas exentas a diplomáticos",
            ["03"] = "Autorizado por Ley especial",
            ["04"] = "Exenciones Dirección General de Hacienda Autorización Local Genérica",
            ["05"] = "Exenciones Dirección General de Hacienda Transitorio V (servicios de ingeniería, arquitectura, topografía obra civil)",
            ["06"] = "Servicios turísticos inscritos ante el Instituto Costarricense de Turismo (ICT)",
            ["07"] = "Transitorio XVII (Recolección, Clasificación, almacenamiento de Reciclaje y reutilizable)",
            ["08"] = "Exoneración a Zona Franca",
            ["09"] = "Exoneración de servicios complementarios para la exportación articulo 11 RLIVA",
            ["10"] = "Órgano de las corporaciones municipales",
            ["11"] = "Exenciones Dirección General de Hacienda Autorización de Impuesto Local Concreta",
            ["99"] = "Otros"
        };
        /// <summary>
        /// Sale conditions stop at "05" and, unlike most tables here, have no "99" entry.
        /// </summary>
        public static Dictionary<string, string> condicionesVenta = new Dictionary<string, string>()
        {
            {"01", "Contado"},
            {"02", "Crédito"},
            {"03", "Consignación"},
            {"04", "Apartado"},
            {"05", "Arrendamiento con opción de compra"},
        };
        /// <summary>
        /// Payment methods run 01 to 07 with no catch-all code.
        /// </summary>
        public static Dictionary<string, string> mediosPago = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["01"] = "Efectivo",
            ["02"] = "Tarjeta",
            ["03"] = "Cheque",
            ["04"] = "Transferencia – depósito bancario",
            ["05"] = "Recaudado por terceros",
            ["06"] = "SINPE MOVIL",
            ["07"] = "Plataforma Digital"
        };
        /// <summary>
        /// Identification types run 01 to 06, with "99" for anything else.
        /// </summary>
        public static Dictionary<string, string> tiposIdentificacion = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"01", "Cédula física"},
            {"02", "Cédula jurídica"},
            {"03", "DIMEX"},
            {"04", "NITE"},
            {"05", "Extranjero No Domiciliado"},
            {"06", "No Contribuyente"},
            {"99", "Otro"}
        };
        /// <summary>
        /// Keys are three-letter ISO 4217 codes, so the case-insensitive comparer lets "usd" find
        /// "USD", while enumeration still yields the stored upper-case key.
        /// </summary>
        public static readonly Dictionary<string, string> Monedas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"CRC", "Colón costarricense"},
            {"USD", "Dólar estadounidense"},
            {"EUR", "Euro"},
            {"ARS", "Peso argentino"},
            {"AWG", "Florín arubeño"},
            {"BBD", "Dólar de Barbados"},
            {"BOB", "Boliviano"},
            {"BRL", "Real brasileño"},
            {"BSD", "Dólar bahameño"},
            {"BZD", "Dólar beliceño"},
            {"CAD", "Dólar canadiense"},
            {"CLP", "Peso chileno"},
            {"COP", "Peso colombiano"},
            {"CUP", "Peso cubano"},
            {"DKK", "Corona danesa"},
            {"DOP", "Peso dominicano"},
            {"GBP", "Libra esterlina"},
            {"ILS", "Nuevo shekel israelí"},
            {"JPY", "Yen japonés"},
            {"MXN", "Peso mexicano"},
            {"NIO", "Córdoba nicaragüense"},
            {"NOK", "Corona noruega"},
            {"PAB", "Balboa panameño"},
            {"PEN", "Sol peruano"},
            {"PLN", "Zloty polaco"},
            {"PYG", "Guaraní paraguayo"},
            {"RON", "Leu rumano"},
            {"SEK", "Corona sueca"},
            {"SRD", "Dólar surinamés"},
            {"TTD", "Dólar de Trinidad y Tobago"},
            {"UYU", "Peso uruguayo"},
            {"VES", "Bolívar venezolano"},
            {"XCD", "Dólar del Caribe Oriental"},
            {"CNY", "Yuan renminbi chino"},
            {"CHF", "Franco suizo"}
        };
        /// <summary>
        /// Tax codes skip 09 through 11, so "09" is not a valid lookup here.
        /// </summary>
        public static Dictionary<string, string> codigosImpuesto = new Dictionary<string, string>()
        {
            {"01", "Impuesto al Valor Agregado"},
            {"02", "Impuesto Selectivo de Consumo"},
            {"03", "Impuesto Único a los Combustibles"},
            {"04", "Impuesto específico de Bebidas Alcohólicas"},
            {"05", "Impuesto Específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador"},
            {"06", "Impuesto a los Productos de Tabaco"},
            {"07", "IVA (cálculo especial)"},
            {"08", "IVA Régimen de Bienes Usados (Factor)"},
            {"12", "Impuesto Específico al Cemento"},
            {"99", "Otros"},
        };
        /// <summary>
        /// Keys are rate codes, not percentages: "08" is the 13% general rate and "09" is 0.5%, so
        /// code order does not follow the rate.
        /// </summary>
        public static Dictionary<string, string> codigoTarifaIVA = new Dictionary<string, string>()
        {
            {"01", "Tarifa 0% (Artículo 32, num 1, RLIVA)"},
            {"02", "Tarifa reducida 1%"},
            {"03", "Tarifa reducida 2%"},
            {"04", "Tarifa reducida 4%"},
            {"05", "Transitorio 0%"},
            {"06", "Transitorio 4%"},
            {"07", "Transitorio 8%"},
            {"08", "Tarifa general 13%"},
            {"09", "Tarifa reducida 0.5%"},
            {"10", "Tarifa Exenta"},
            {"11", "Tarifa 0% sin derecho a crédito"}
        };
        public static readonly Dictionary<string, string> condicionImpuesto = new Dictionary<string, string>()
        {
            {"01", "Genera crédito IVA"},
            {"02", "Genera Crédito parcial del IVA"},
            {"03", "Bienes de Capital"},
            {"04", "Gasto corriente no genera crédito"},
            {"05", "Proporcionalidad"},
        };

        /// <summary>
        /// Status keys are the single digits "1" to "3", unlike the zero-padded keys elsewhere, so
        /// "01" does not match.
        /// </summary>
        public static readonly Dictionary<string, string> mensajesEstado = new Dictionary<string, string>()
        {
            {"1", "Aceptado"},
            {"2", "Aceptación parcial"},
            {"3", "Rechazado"}
        };
        /// <summary>
        /// Holds the same codes and texts as codigoTarifaIVA, but as a separate instance, so a
        /// change to one table is not seen in the other.
        /// </summary>
        public static readonly Dictionary<string, string> tarifasIVA = new Dictionary<string, string>
        {
            ["01"] = "Tarifa 0% (Artículo 32, num 1, RLIVA)",
            ["02"] = "Tarifa reducida 1%",
            ["03"] = "Tarifa reducida 2%",
            ["04"] = "Tarifa reducida 4%",
            ["05"] = "Transitorio 0%",
            ["06"] = "Transitorio 4%",
            ["07"] = "Transitorio 8%",
            ["08"] = "Tarifa general 13%",
            ["09"] = "Tarifa reducida 0.5%",
            ["10"] = "Tarifa Exenta",
            ["11"] = "Tarifa 0% sin derecho a crédito"
        };
        /// <summary>
        /// Runs leerConfiguracion while Datos is being initialized, so the first use of any Datos
        /// member triggers the file read. Fields declared after this line, such as version, puerto
        /// and documentosDisponibles, still hold their default values during that call. An
        /// exception escaping leerConfiguracion here would surface as a
        /// TypeInitializationException.
        /// </summary>
        public static Configuracion configuracion = leerConfiguracion();
        public static string version = "1.0.2";
        public static string direccionIP = Environment.GetEnvironmentVariable("GALRIVAN_SERVIDOR") ?? "servidor.example";
        /// <summary>
        /// Base address of the tax authority's public lookups.
        /// </summary>
        public static string direccionAPI = Environment.GetEnvironmentVariable("GALRIVAN_API") ?? "https://api.hacienda.go.cr";
        public static int puerto = 3500;
        /// <summary>
        /// Starts at zero.
        /// </summary>
        public static int documentosDisponibles = 0;
    }
}
