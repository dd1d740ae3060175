/*
 * Data classes that the screens fill, save in config.sys and send to the company server. Only the
 * members that the screens use are here; System.Text.Json writes them and Json.NET reads them
 * back by the same property names.
 */
using System;
using System.Collections.Generic;

namespace Facturador
{
    /// <summary>
    /// Root of what config.sys holds. Funciones reads Usuario.Identificacion through
    /// null-conditional access, so requests still go out with a null id before a user is loaded.
    /// ColorDe and the styling helpers read Colores and its three members directly, so those must
    /// be set before any screen is built.
    /// </summary>
    public class Configuracion
    {
        public Usuario Usuario { get; set; }
        public LlaveCriptografica LlaveCriptografica { get; set; }
        public UltimosComprobantes UltimosComprobantes { get; set; }
        public Colores Colores { get; set; }
    }

    public class Usuario
    {
        /// <summary>
        /// Request name the server reads, the same field that the anonymous bodies built in
        /// Funciones and VentanaActivar put first, so a Usuario object can go out as a request as
        /// it is.
        /// </summary>
        public string peticion { get; set; }
        public string Identificacion { get; set; }
        public string TipoIdentificacion { get; set; }
        public string Nombre { get; set; }
        public Ubicacion Ubicacion { get; set; }
        public string Telefono { get; set; }
        public string Celular { get; set; }
        public string Email { get; set; }
        public string Plan { get; set; }
        public string Password { get; set; }
        public int DocumentosAdquiridos { get; set; }
        public int DocumentosEmitidos { get; set; }
        public string EstadoActivacion { get; set; }
        public string MotivoDesactivacion { get; set; }
        /// <summary>
        /// A value type: when the JSON has no such member it stays at DateTime.MinValue, not null,
        /// so an unset date can't be caught by a null check.
        /// </summary>
        public DateTime FechaDesactivacion { get; set; }
        public string Mensaje { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Null, not empty, when the JSON lacks it; code that loops over it must check first.
        /// </summary>
        public List<Actividad> Actividades { get; set; }
    }

    public class Ubicacion
    {
        public string Provincia { get; set; }
        public string Canton { get; set; }
        public string Distrito { get; set; }
        public string Barrio { get; set; }
        public string OtrasSenas { get; set; }
    }

    public class Actividad
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string NombreComercial { get; set; }
        public string Logo { get; set; }
        public string Email { get; set; }
    }

    /// <summary>
    /// ContrasenaEnvio and Pin are the secrets that Funciones.ProtegerSecreto encrypts for the
    /// current Windows user. RecuperarSecreto returns any value it can't decode and decrypt
    /// unchanged, so these may hold either form and should be read through it. Under another user
    /// account, Unprotect fails and the stored Base64 text comes back as it is.
    /// </summary>
    public class LlaveCriptografica
    {
        public string UsuarioEnvio { get; set; }
        public string ContrasenaEnvio { get; set; }
        public string Pin { get; set; }
        public string Archivo { get; set; }
    }

    public class UltimosComprobantes
    {
        /// <summary>
        /// One slot per document type. VentanaCompras reads FEC.Sucursal and FEC.Caja without a
        /// null check to fill the sales panel, so FEC must exist before that screen opens.
        /// </summary>
        public UltimoComprobante FE { get; set; }
        public UltimoComprobante TE { get; set; }
        public UltimoComprobante ND { get; set; }
        public UltimoComprobante NC { get; set; }
        public UltimoComprobante FEC { get; set; }
        public UltimoComprobante FEE { get; set; }
        public UltimoComprobante RP { get; set; }
    }

    public class UltimoComprobante
    {
        /// <summary>
        /// Kept as text, so any leading zeros in these values survive the round trip.
        /// </summary>
        public string Caja { get; set; }
        public string Sucursal { get; set; }
        public string TipoDocumento { get; set; }
        public string Consecutivo { get; set; }
    }

    /// <summary>
    /// Panel colours panels, grid backgrounds, alternate rows and the menu button in use. Botones
    /// colours buttons at rest, grid headers and the logo fill. Otros colours button borders,
    /// hovered buttons, selected grid rows and the logo border.
    /// </summary>
    public class Colores
    {
        public ColorUC Panel { get; set; }
        public ColorUC Botones { get; set; }
        public ColorUC Otros { get; set; }
    }

    /// <summary>
    /// One colour as four decimal strings from 0 to 255.
    /// </summary>
    public class ColorUC
    {
        /// <summary>
        /// ColorDe passes each member to byte.Parse, so a null, empty, non-numeric or out-of-range
        /// value throws instead of falling back. Example: A "255", R "30", G "144", B "255" gives
        /// Color.FromArgb(255, 30, 144, 255), fully opaque.
        /// </summary>
        public string A { get; set; }
        public string R { get; set; }
        public string G { get; set; }
        public string B { get; set; }
    }

    public class Cliente
    {
        /// <summary>
        /// These two fields mirror the request shape ObtenerTabla uses, where idUsuario is the
        /// user's Identificacion. Unlike Usuario, the address here is flat rather than a nested
        /// Ubicacion.
        /// </summary>
        public string peticion { get; set; }
        public string idUsuario { get; set; }
        public string Identificacion { get; set; }
        public string TipoIdentificacion { get; set; }
        public string RazonSocial { get; set; }
        public string NombreComercial { get; set; }
        public string Provincia { get; set; }
        public string Canton { get; set; }
        public string Distrito { get; set; }
        public string Barrio { get; set; }
        public string OtrasSenas { get; set; }
        public string Telefono { get; set; }
        public string Celular { get; set; }
        public string Email { get; set; }
        public string CodigoActividad { get; set; }
        public string DescripcionActividad { get; set; }
    }

    public class Producto
    {
        public string peticion { get; set; }
        public string idUsuario { get; set; }
        public string Cabys { get; set; }
        public string DescripcionCabys { get; set; }
        public string Codigo { get; set; }
        public string TipoCodigo { get; set; }
        public string CodigoUnidad { get; set; }
        public string Unidad { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// decimal keeps these amounts exact in base ten, and each is 0 when the JSON leaves it
        /// out.
        /// </summary>
        public decimal Precio { get; set; }
        public decimal TarifaIVA { get; set; }
        public decimal IVANeto { get; set; }
        public decimal PrecioIVAI { get; set; }
    }

    /// <summary>
    /// Body of the tax authority's public taxpayer lookup.
    /// </summary>
    public class DatosUsuario
    {
        public string nombre { get; set; }
        public string tipoIdentificacion { get; set; }
        public List<ActividadHacienda> actividades { get; set; }
    }

    public class DatosReceptor
    {
        /// <summary>
        /// Only the activities are taken from the body; Json.NET skips any other member when
        /// reading.
        /// </summary>
        public List<ActividadHacienda> actividades { get; set; }
    }

    public class ActividadHacienda
    {
        public string codigo { get; set; }
        public string descripcion { get; set; }
    }

    public class Emisor
    {
        public string Identificacion_Tipo { get; set; }
        public string Identificacion_Numero { get; set; }

        public Emisor(string nombre, string tipo, string numero, string provincia, string canton, string distrito, string barrio,
            string otrasSenas, string codigoPais, string telefono, string celular, string email)
        {
            Identificacion_Tipo = tipo;
            Identificacion_Numero = numero;
        }
    }

    public class Receptor
    {
        public string Identificacion_Tipo { get; set; }
        public string Identificacion_Numero { get; set; }

        public Receptor(string nombre, string tipo, string numero, string identificacionExtranjero, string provincia, string canton,
            string separador, string otrasSenas, string codigoPais, int telefono, string email)
        {
            Identificacion_Tipo = tipo;
            Identificacion_Numero = numero;
        }
    }

    public class Recepcion
    {
        /// <summary>
        /// Groups sender and receiver with the clave, fecha and comprobanteXml text in one body;
        /// the lowercase names are written as they stand.
        /// </summary>
        public Emisor emisor { get; set; }
        public Receptor receptor { get; set; }
        public string clave { get; set; }
        public string fecha { get; set; }
        public string comprobanteXml { get; set; }
    }
}

namespace Facturador.Funcionalidades
{
    public class DatosDescarga
    {
        public string peticion { get; set; }
        public string identificacionEmisor { get; set; }
        public string columna { get; set; }
        public string consecutivo { get; set; }
        public string tipoArchivo { get; set; }
    }

    public class DatosEmail
    {
        public string peticion { get; set; }
        public string clave { get; set; }
        public string nombreEmisor { get; set; }
        public string correoEmisor { get; set; }
        public string correoReceptor { get; set; }
        public string telefonoEmisor { get; set; }
        public string nombreReceptor { get; set; }
        public string nombreNegocio { get; set; }
        public string tipoComprobante { get; set; }
        public string numeroComprobante { get; set; }
        public string totalComprobante { get; set; }
        public string estadoAceptacion { get; set; }
        public string ambiente { get; set; }
        public string codigoMoneda { get; set; }
        public string facturaPDF { get; set; }
        public string facturaXML { get; set; }
        public string aceptacionXML { get; set; }
        /// <summary>
        /// fecha is a DateTime and envioAutomatico a bool, so both are written with values even
        /// when never set: DateTime.MinValue and false.
        /// </summary>
        public DateTime fecha { get; set; }
        public bool envioAutomatico { get; set; }
    }
}
