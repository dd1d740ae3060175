/*
 * Stand-in for the company's server (TCP) and the tax authority's public lookups (HTTP); see
 * Program.cs. Every TCP request is one JSON object with a "peticion"; it may end with a newline,
 * a half-close or nothing at all, and is answered with one write before the connection closes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace Servidor
{
    public class Estado
    {
        public Dictionary<string, JObject> Usuarios { get; set; } = new Dictionary<string, JObject>();
        public List<JObject> Clientes { get; set; } = new List<JObject>();
        public List<JObject> Productos { get; set; } = new List<JObject>();
        public List<JObject> Documentos { get; set; } = new List<JObject>();
        public List<JObject> Activaciones { get; set; } = new List<JObject>();
        public Dictionary<string, long> Consecutivos { get; set; } = new Dictionary<string, long>();
    }

    public class ServidorFacturacion
    {
        /// <summary>Root element, type code and type name of each document the program issues.</summary>
        private static readonly (string Raiz, string Codigo, string Nombre)[] TiposDocumento =
        {
            ("FacturaElectronica", "01", "Factura electrónica"),
            ("NotaDebitoElectronica", "02", "Nota de débito electrónica"),
            ("NotaCreditoElectronica", "03", "Nota de crédito electrónica"),
            ("TiqueteElectronico", "04", "Tiquete electrónico"),
            ("FacturaElectronicaCompra", "08", "Factura electrónica de compras"),
            ("FacturaElectronicaExportacion", "09", "Factura electrónica de exportación"),
            ("ReciboElectronicoPago", "10", "Recibo Electrónico de Pago")
        };

        private readonly string carpeta;
        private readonly string carpetaCatalogos;
        private readonly object candado = new object();
        private readonly Estado estado;
        private TcpListener tcp;
        private HttpListener http;

        public int PuertoTcp { get; private set; }
        public int PuertoHttp { get; private set; }

        public ServidorFacturacion(string carpeta, string carpetaCatalogos)
        {
            this.carpeta = carpeta;
            this.carpetaCatalogos = carpetaCatalogos;
            Directory.CreateDirectory(carpeta);
            string archivo = Path.Combine(carpeta, "estado.json");
            estado = File.Exists(archivo) ? JsonConvert.DeserializeObject<Estado>(File.ReadAllText(archivo)) : new Estado();
        }

        public void Iniciar(int puertoTcp, int puertoHttp)
        {
            tcp = new TcpListener(IPAddress.Loopback, puertoTcp);
            tcp.Start();
            PuertoTcp = ((IPEndPoint)tcp.LocalEndpoint).Port;
            http = new HttpListener();
            http.Prefixes.Add($"http://127.0.0.1:{puertoHttp}/");
            http.Start();
            PuertoHttp = puertoHttp;
            Task.Run(() => AceptarTcp());
            Task.Run(() => AceptarHttp());
        }

        public void Detener()
        {
            tcp.Stop();
            http.Close();
        }

        private void Guardar()
        {
            File.WriteAllText(Path.Combine(carpeta, "estado.json"), JsonConvert.SerializeObject(estado, Newtonsoft.Json.Formatting.Indented));
        }

        #region TCP

        private void AceptarTcp()
        {
            while (true)
            {
                TcpClient cliente;
                try { cliente = tcp.AcceptTcpClient(); }
                catch (Exception) { return; }
                Task.Run(() => Atender(cliente));
            }
        }

        private void Atender(TcpClient cliente)
        {
            using (cliente)
            {
                try
                {
                    cliente.ReceiveTimeout = 30000;
                    NetworkStream stream = cliente.GetStream();
                    JObject peticion = JObject.Parse(LeerObjeto(stream));
                    byte[] respuesta = Responder(peticion);
                    if (respuesta != null) stream.Write(respuesta, 0, respuesta.Length);
                    cliente.Client.Shutdown(SocketShutdown.Send);
                    // Waits for the client to close, so unread bytes never turn the close into a reset.
                    cliente.ReceiveTimeout = 5000;
                    byte[] resto = new byte[4096];
                    while (stream.Read(resto, 0, resto.Length) > 0) { }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Petición no atendida: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads until the first JSON object is complete or the client stops sending.
        /// </summary>
        private static string LeerObjeto(NetworkStream stream)
        {
            var datos = new MemoryStream();
            byte[] buffer = new byte[65536];
            int leidos;
            while (!ObjetoCompleto(datos) && (leidos = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                datos.Write(buffer, 0, leidos);
            }
            return Encoding.UTF8.GetString(datos.ToArray());
        }

        private static bool ObjetoCompleto(MemoryStream datos)
        {
            byte[] b = datos.GetBuffer();
            int profundidad = 0;
            bool enCadena = false, escape = false;
            for (int i = 0; i < datos.Length; i++)
            {
                char c = (char)b[i];
                if (enCadena)
                {
                    if (escape) escape = false;
                    else if (c == '\\') escape = true;
                    else if (c == '"') enCadena = false;
                }
                else if (c == '"') enCadena = true;
                else if (c == '{') profundidad++;
                else if (c == '}' && --profundidad == 0) return true;
            }
            return false;
        }

        private byte[] Responder(JObject p)
        {
            string peticion = (string)p["peticion"];
            lock (candado)
            {
                switch (peticion)
                {
                    case "obtenerUsuario": return Texto(ObtenerUsuario((string)p["Identificacion"]));
                    case "agregarUsuario": return Texto(AgregarUsuario(p));
                    case "recuperarUsuario": return Texto(RecuperarUsuario((string)p["Identificacion"]));
                    case "resumenComprobantes": return Texto(ResumenComprobantes((string)p["Identificacion"]));
                    case "obtenerDataTableZonas": return Texto(Zonas());
                    case "obtenerDataTableClientes": return Texto(Tabla(estado.Clientes, (string)p["idUsuario"]));
                    case "obtenerDataTableProductos": return Texto(Tabla(estado.Productos, (string)p["idUsuario"]));
                    case "agregarCliente": return Texto(Agregar(estado.Clientes, p, "Identificacion", "Cliente"));
                    case "modificarCliente": return Texto(Modificar(estado.Clientes, p, "Identificacion", "Cliente"));
                    case "eliminarCliente": return Texto(Eliminar(estado.Clientes, p, "Identificacion", "Cliente"));
                    case "agregarProducto": return Texto(Agregar(estado.Productos, p, "Codigo", "Producto"));
                    case "modificarProducto": return Texto(Modificar(estado.Productos, p, "Codigo", "Producto"));
                    case "eliminarProducto": return Texto(Eliminar(estado.Productos, p, "Codigo", "Producto"));
                    case "obtenerConsecutivo": return Texto(ObtenerConsecutivo(p));
                    case "enviarXML": return Texto(RecibirDocumento(p));
                    case "obtenerDataTableConsultas": return Texto(Consultas(p));
                    case "descargarArchivo": return DescargarArchivo(p);
                    case "envioEmail": EnviarCorreo(p); return null;
                    case "errorCliente": RegistrarError(p); return null;
                    case "activarUsuario": return Texto(SolicitarActivacion(p));
                    default: return Texto("Error: petición desconocida " + peticion);
                }
            }
        }

        private static byte[] Texto(string texto) => Encoding.UTF8.GetBytes(texto);

        private static JObject SinPeticion(JObject p)
        {
            JObject copia = (JObject)p.DeepClone();
            copia.Remove("peticion");
            return copia;
        }

        #endregion

        #region Usuarios

        private string ObtenerUsuario(string identificacion)
        {
            if (identificacion == null || !estado.Usuarios.TryGetValue(identificacion, out JObject u)) return "[]";
            var fila = new JObject
            {
                ["Identificacion"] = u["Identificacion"],
                ["TipoIdentificacion"] = (string)u["TipoIdentificacion"] ?? "",
                ["Nombre"] = (string)u["Nombre"] ?? "",
                ["OtrasSenas"] = (string)u["Ubicacion"]?["OtrasSenas"] ?? "",
                ["Telefono"] = (string)u["Telefono"] ?? "",
                ["Celular"] = (string)u["Celular"] ?? "",
                ["Email"] = (string)u["Email"] ?? "",
                ["Plan"] = (string)u["Plan"] ?? "",
                ["Password"] = (string)u["Password"] ?? "",
                ["DocumentosAdquiridos"] = (int)u["DocumentosAdquiridos"],
                ["DocumentosEmitidos"] = (int)u["DocumentosEmitidos"],
                ["EstadoActivacion"] = (string)u["EstadoActivacion"] ?? "",
                ["MotivoDesactivacion"] = (string)u["MotivoDesactivacion"] ?? "",
                ["FechaDesactivacion"] = u["FechaDesactivacion"],
                ["Mensaje"] = (string)u["Mensaje"] ?? "",
                ["Version"] = (string)u["Version"] ?? ""
            };
            return new JArray(fila).ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// A new user is stored as sent; a known one only gets its profile updated, never its
        /// counters, plan or activation state.
        /// </summary>
        private string AgregarUsuario(JObject p)
        {
            string id = (string)p["Identificacion"];
            if (!estado.Usuarios.TryGetValue(id, out JObject u))
            {
                estado.Usuarios[id] = SinPeticion(p);
                Guardar();
                return "UsuarioAgregado";
            }
            foreach (string campo in new[] { "TipoIdentificacion", "Nombre", "Ubicacion", "Telefono", "Celular", "Email", "Password", "Version", "Actividades" })
            {
                if (p[campo] != null) u[campo] = p[campo].DeepClone();
            }
            Guardar();
            return "UsuarioActualizado";
        }

        private string RecuperarUsuario(string identificacion)
        {
            if (identificacion == null || !estado.Usuarios.TryGetValue(identificacion, out JObject u)) return "usuarioNoEncontrado";
            string temporal = "Tmp" + new Random().Next(100000, 999999) + "!";
            u["Password"] = OfuscarClave(temporal);
            Guardar();
            EscribirCorreo("recuperacion_" + identificacion, (string)u["Email"], "Contraseña temporal",
                $"Su contraseña temporal es: {temporal}", new Dictionary<string, byte[]>());
            return "claveEnviada";
        }

        /// <summary>The same two-way encoding that the program reads back with RecuperarClave.</summary>
        private static string OfuscarClave(string clave)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(clave).Select(b => (byte)(b ^ 0x5A)).ToArray());
        }

        private string SolicitarActivacion(JObject p)
        {
            string id = (string)p["Identificacion"];
            string carpetaActivaciones = Path.Combine(carpeta, "activaciones");
            Directory.CreateDirectory(carpetaActivaciones);
            string archivo = Path.Combine(carpetaActivaciones, $"{id}_{DateTime.Now:yyyyMMddHHmmssfff}_{Path.GetFileName((string)p["NombreArchivo"])}");
            File.WriteAllBytes(archivo, Convert.FromBase64String((string)p["Comprobante"] ?? ""));
            estado.Activaciones.Add(new JObject
            {
                ["Identificacion"] = id,
                ["Plan"] = p["Plan"],
                ["NombreArchivo"] = p["NombreArchivo"],
                ["Archivo"] = archivo,
                ["Fecha"] = DateTime.Now,
                ["Estado"] = "pendiente"
            });
            Guardar();
            return "Solicitud de activación recibida.\n\nEl comprobante de pago está pendiente de confirmación; su plan se activará cuando el pago sea confirmado.";
        }

        private void RegistrarError(JObject p)
        {
            File.AppendAllText(Path.Combine(carpeta, "errores.log"),
                $"{DateTime.Now:s} {p["identificacion"]} {p["version"]} {p["tipo"]}: {p["mensaje"]}\n{p["pila"]}\n");
        }

        #endregion

        #region Catálogos, clientes y productos

        /// <summary>
        /// One row per barrio, each code numbered from 1 inside its parent in file order.
        /// </summary>
        private string Zonas()
        {
            JObject catalogo = JObject.Parse(File.ReadAllText(Path.Combine(carpetaCatalogos, "datos", "zonas.json")));
            var filas = new JArray();
            int codigoProvincia = 0;
            foreach (JProperty provincia in catalogo.Properties())
            {
                codigoProvincia++;
                int codigoCanton = 0;
                foreach (JProperty canton in ((JObject)provincia.Value).Properties())
                {
                    codigoCanton++;
                    int codigoDistrito = 0;
                    foreach (JProperty distrito in ((JObject)canton.Value).Properties())
                    {
                        codigoDistrito++;
                        int codigoBarrio = 0;
                        foreach (string barrio in distrito.Value.Values<string>())
                        {
                            filas.Add(new JObject
                            {
                                ["id"] = filas.Count + 1,
                                ["CodigoProvincia"] = codigoProvincia,
                                ["Provincia"] = provincia.Name,
                                ["CodigoCanton"] = codigoCanton,
                                ["Canton"] = canton.Name,
                                ["CodigoDistrito"] = codigoDistrito,
                                ["Distrito"] = distrito.Name,
                                ["CodigoBarrio"] = ++codigoBarrio,
                                ["Barrio"] = barrio
                            });
                        }
                    }
                }
            }
            return filas.ToString(Newtonsoft.Json.Formatting.None);
        }

        private static string Tabla(List<JObject> registros, string idUsuario)
        {
            return new JArray(registros.Where(r => (string)r["idUsuario"] == idUsuario)).ToString(Newtonsoft.Json.Formatting.None);
        }

        private JObject Buscar(List<JObject> registros, JObject p, string clave)
        {
            return registros.FirstOrDefault(r => (string)r["idUsuario"] == (string)p["idUsuario"] && (string)r[clave] == (string)p[clave]);
        }

        private string Agregar(List<JObject> registros, JObject p, string clave, string nombre)
        {
            if (Buscar(registros, p, clave) != null) return nombre + "Existente";
            registros.Add(SinPeticion(p));
            Guardar();
            return nombre + "Agregado";
        }

        private string Modificar(List<JObject> registros, JObject p, string clave, string nombre)
        {
            JObject existente = Buscar(registros, p, clave);
            if (existente == null) return nombre + "NoEncontrado";
            registros[registros.IndexOf(existente)] = SinPeticion(p);
            Guardar();
            return nombre + "Modificado";
        }

        private string Eliminar(List<JObject> registros, JObject p, string clave, string nombre)
        {
            JObject existente = Buscar(registros, p, clave);
            if (existente == null) return nombre + "NoEncontrado";
            registros.Remove(existente);
            Guardar();
            return nombre + "Eliminado";
        }

        #endregion

        #region Comprobantes

        private static string Ambiente(string ambiente) => ambiente == "Produccion" ? "api-prod" : ambiente == "Pruebas" ? "api-stag" : ambiente;

        /// <summary>
        /// The start (branch, register and type) followed by the next number of that emitter,
        /// start and environment, past any number already stored in a document.
        /// </summary>
        private string ObtenerConsecutivo(JObject p)
        {
            string emisor = (string)p["identificacionEmisor"];
            string inicio = (string)p["consecutivoInicial"];
            string ambiente = Ambiente((string)p["ambiente"]);
            string llave = $"{emisor}|{inicio}|{ambiente}";
            estado.Consecutivos.TryGetValue(llave, out long ultimo);
            foreach (JObject d in estado.Documentos.Where(d => (string)d["emisor"] == emisor && (string)d["ambiente"] == ambiente))
            {
                string numero = (string)d["numeroConsecutivo"];
                if (numero.StartsWith(inicio) && long.TryParse(numero.Substring(inicio.Length), out long n)) ultimo = Math.Max(ultimo, n);
            }
            estado.Consecutivos[llave] = ++ultimo;
            Guardar();
            return inicio + ultimo.ToString("D10");
        }

        /// <summary>
        /// Checks the signed document, answers its state and stores it with the acceptance message
        /// and a PDF of its main data.
        /// </summary>
        private string RecibirDocumento(JObject p)
        {
            string clave = (string)p["clave"];
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            try
            {
                doc.LoadXml((string)p["contenidoXml"]);
            }
            catch (XmlException ex)
            {
                return Estado(clave, "rechazado", "El XML no es válido: " + ex.Message, null);
            }

            var tipo = TiposDocumento.FirstOrDefault(t => t.Raiz == doc.DocumentElement.LocalName);
            string claveXml = Valor(doc, "Clave");
            string consecutivo = Valor(doc, "NumeroConsecutivo");
            string motivo = null;
            // Acceptance here rests only on these checks, and the answer is final at once. The tax
            // authority's reception also validates the document against its schema, can first
            // report it as received or in process, and validates the signing certificate. Here the
            // signature is checked only against the key the signature carries.
            if (tipo.Raiz == null) motivo = "El tipo de documento " + doc.DocumentElement.LocalName + " no es conocido.";
            else if (!FirmaValida(doc)) motivo = "La firma del documento no es válida.";
            else if (claveXml != clave) motivo = "La clave del documento no coincide con la enviada.";
            else if (clave.Length != 50 || consecutivo.Length != 20 || clave.Substring(21, 20) != consecutivo) motivo = "La clave y el consecutivo del documento no concuerdan.";
            else if (consecutivo.Substring(8, 2) != tipo.Codigo) motivo = "El consecutivo no corresponde al tipo de documento.";
            else if (Valor(doc, "Emisor", "Numero") != (string)p["identificacionEmisor"]) motivo = "El emisor del documento no corresponde al que envía.";
            if (tipo.Raiz == null || consecutivo.Length != 20)
            {
                return Estado(clave, "rechazado", motivo, null);
            }

            string estadoDocumento = motivo == null ? "aceptado" : "rechazado";
            string detalle = motivo ?? "Documento aceptado.";
            string emisor = (string)p["identificacionEmisor"];
            string ambiente = Ambiente((string)p["ambiente"]);
            string carpetaDocumento = Path.Combine(carpeta, "documentos", emisor, ambiente);
            Directory.CreateDirectory(carpetaDocumento);

            XDocument mensaje = MensajeHacienda(doc, clave, estadoDocumento, detalle);
            File.WriteAllText(Path.Combine(carpetaDocumento, consecutivo + "_fact_firmado.xml"), (string)p["contenidoXml"], new UTF8Encoding(false));
            mensaje.Save(Path.Combine(carpetaDocumento, consecutivo + "_MHResponse.xml"));
            File.WriteAllBytes(Path.Combine(carpetaDocumento, consecutivo + "_fact.pdf"), Pdf(LineasPdf(doc, tipo.Nombre, estadoDocumento)));

            estado.Documentos.RemoveAll(d => (string)d["emisor"] == emisor && (string)d["ambiente"] == ambiente && (string)d["numeroConsecutivo"] == consecutivo);
            estado.Documentos.Add(new JObject
            {
                ["emisor"] = emisor,
                ["ambiente"] = ambiente,
                ["numeroConsecutivo"] = consecutivo,
                ["claveElectronica"] = clave,
                ["fecha"] = DateTime.Parse(Valor(doc, "FechaEmision"), CultureInfo.InvariantCulture),
                ["tipoComprobante"] = tipo.Nombre,
                ["receptor"] = Valor(doc, "Receptor", "Nombre"),
                ["identificacionReceptor"] = Valor(doc, "Receptor", "Numero"),
                ["email"] = Valor(doc, "Receptor", "CorreoElectronico"),
                ["codigoMoneda"] = Valor(doc, "CodigoMoneda"),
                ["tipoCambio"] = Valor(doc, "TipoCambio"),
                ["totalVentaNeta"] = Valor(doc, "TotalVentaNeta"),
                ["totalIVA"] = Valor(doc, "TotalImpuesto"),
                ["totalOtrosCargos"] = Valor(doc, "TotalOtrosCargos"),
                ["totalComprobante"] = Valor(doc, "TotalComprobante"),
                ["estado"] = estadoDocumento,
                ["estadoMMHH"] = estadoDocumento,
                ["codigoActividadEmisor"] = Valor(doc, "CodigoActividadEmisor"),
                ["codigoActividadReceptor"] = Valor(doc, "CodigoActividadReceptor"),
                ["facturaPDF"] = consecutivo + "_fact.pdf",
                ["facturaXML"] = consecutivo + "_fact_firmado.xml",
                ["aceptacion"] = consecutivo + "_MHResponse.xml"
            });
            if (estado.Usuarios.TryGetValue(emisor, out JObject usuario))
            {
                usuario["DocumentosEmitidos"] = (int)usuario["DocumentosEmitidos"] + 1;
            }
            Guardar();
            return Estado(clave, estadoDocumento, detalle, mensaje);
        }

        private static string Estado(string clave, string estadoDocumento, string detalle, XDocument mensaje)
        {
            var respuesta = new JObject
            {
                ["clave"] = clave,
                ["fecha"] = DateTime.Now.ToString("s"),
                ["ind-estado"] = estadoDocumento,
                ["detalle"] = detalle
            };
            if (mensaje != null) respuesta["respuesta-xml"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(mensaje.ToString()));
            return respuesta.ToString(Newtonsoft.Json.Formatting.None);
        }

        private static bool FirmaValida(XmlDocument doc)
        {
            if (!(doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0] is XmlElement firma)) return false;
            try
            {
                SignedXml verificador = new SignedXml(doc);
                verificador.LoadXml(firma);
                return verificador.CheckSignature();
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return false;
            }
        }

        /// <summary>
        /// Text of the first element with that name, or of the named child of the first parent.
        /// </summary>
        private static string Valor(XmlDocument doc, string nombre, string hijo = null)
        {
            XmlElement elemento = doc.GetElementsByTagName(nombre)[0] as XmlElement;
            if (hijo != null) elemento = elemento?.GetElementsByTagName(hijo)[0] as XmlElement;
            return elemento?.InnerText ?? "";
        }

        /// <summary>
        /// The answer message is built here without a signature. The tax authority's own answer
        /// message comes signed.
        /// </summary>
        private static XDocument MensajeHacienda(XmlDocument doc, string clave, string estadoDocumento, string detalle)
        {
            XNamespace ns = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/mensajeHacienda";
            return new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement(ns + "MensajeHacienda",
                new XElement(ns + "Clave", clave),
                new XElement(ns + "NombreEmisor", Valor(doc, "Emisor", "Nombre")),
                new XElement(ns + "TipoIdentificacionEmisor", Valor(doc, "Emisor", "Tipo")),
                new XElement(ns + "NumeroCedulaEmisor", Valor(doc, "Emisor", "Numero")),
                new XElement(ns + "NombreReceptor", Valor(doc, "Receptor", "Nombre")),
                new XElement(ns + "TipoIdentificacionReceptor", Valor(doc, "Receptor", "Tipo")),
                new XElement(ns + "NumeroCedulaReceptor", Valor(doc, "Receptor", "Numero")),
                new XElement(ns + "Mensaje", estadoDocumento == "aceptado" ? "1" : "3"),
                new XElement(ns + "DetalleMensaje", detalle),
                new XElement(ns + "MontoTotalImpuesto", Valor(doc, "TotalImpuesto")),
                new XElement(ns + "TotalFactura", Valor(doc, "TotalComprobante"))));
        }

        private static List<string> LineasPdf(XmlDocument doc, string tipo, string estadoDocumento)
        {
            var lineas = new List<string>
            {
                tipo,
                "Clave: " + Valor(doc, "Clave"),
                "Consecutivo: " + Valor(doc, "NumeroConsecutivo"),
                "Fecha: " + Valor(doc, "FechaEmision"),
                $"Emisor: {Valor(doc, "Emisor", "Nombre")} ({Valor(doc, "Emisor", "Numero")})",
                $"Receptor: {Valor(doc, "Receptor", "Nombre")} ({Valor(doc, "Receptor", "Numero")})",
                ""
            };
            foreach (XmlElement linea in doc.GetElementsByTagName("LineaDetalle"))
            {
                lineas.Add($"{linea["Cantidad"]?.InnerText} x {linea["Detalle"]?.InnerText}  {linea["MontoTotalLinea"]?.InnerText}");
            }
            lineas.Add("");
            lineas.Add("Total venta neta: " + Valor(doc, "TotalVentaNeta"));
            lineas.Add("Total impuesto: " + Valor(doc, "TotalImpuesto"));
            lineas.Add("Total otros cargos: " + Valor(doc, "TotalOtrosCargos"));
            lineas.Add($"Total comprobante: {Valor(doc, "TotalComprobante")} {Valor(doc, "CodigoMoneda")}");
            lineas.Add("Estado: " + estadoDocumento);
            return lineas;
        }

        /// <summary>
        /// A one-page PDF with the given lines of text.
        /// </summary>
        private static byte[] Pdf(IEnumerable<string> lineas)
        {
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            var texto = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
            foreach (string linea in lineas)
            {
                texto.Append('(').Append(linea.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            }
            texto.Append("ET");
            byte[] contenido = latin1.GetBytes(texto.ToString());
            string[] objetos =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            var pdf = new MemoryStream();
            var desplazamientos = new List<long>();
            void Escribir(string s) { byte[] b = latin1.GetBytes(s); pdf.Write(b, 0, b.Length); }
            Escribir("%PDF-1.4\n");
            for (int i = 0; i < objetos.Length; i++)
            {
                desplazamientos.Add(pdf.Position);
                Escribir($"{i + 1} 0 obj\n{objetos[i]}\nendobj\n");
            }
            desplazamientos.Add(pdf.Position);
            Escribir($"5 0 obj\n<< /Length {contenido.Length} >>\nstream\n");
            pdf.Write(contenido, 0, contenido.Length);
            Escribir("\nendstream\nendobj\n");
            long xref = pdf.Position;
            Escribir("xref\n0 6\n0000000000 65535 f \n");
            foreach (long d in desplazamientos) Escribir(d.ToString("D10") + " 00000 n \n");
            Escribir($"trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return pdf.ToArray();
        }

        private string ResumenComprobantes(string identificacion)
        {
            DateTime inicioMes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var resumen = new JObject();
            foreach (var tipo in TiposDocumento)
            {
                resumen[tipo.Nombre] = estado.Documentos.Count(d => (string)d["emisor"] == identificacion
                    && (string)d["tipoComprobante"] == tipo.Nombre && (DateTime)d["fecha"] >= inicioMes);
            }
            return resumen.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// The stored documents of the emitter and environment, filtered by type, state and the
        /// days of the range; "Todos..." leaves a filter out.
        /// </summary>
        private string Consultas(JObject p)
        {
            string tipo = (string)p["tipoDocumento"];
            string estadoMMHH = (string)p["estadoMMHH"];
            DateTime desde = ((DateTime)p["fechaDesde"]).Date;
            DateTime hasta = ((DateTime)p["fechaHasta"]).Date;
            var filas = estado.Documentos.Where(d =>
                (string)d["emisor"] == (string)p["identificacionEmisor"] && (string)d["ambiente"] == (string)p["ambiente"]
                && (tipo == "Todos..." || (string)d["tipoComprobante"] == tipo)
                && (estadoMMHH == "Todos..." || (string)d["estadoMMHH"] == estadoMMHH)
                && ((DateTime)d["fecha"]).Date >= desde && ((DateTime)d["fecha"]).Date <= hasta)
                .Select(d =>
                {
                    JObject fila = (JObject)d.DeepClone();
                    fila.Remove("emisor");
                    fila.Remove("ambiente");
                    return fila;
                });
            return new JArray(filas).ToString(Newtonsoft.Json.Formatting.None);
        }

        private byte[] DescargarArchivo(JObject p)
        {
            string emisor = (string)p["identificacionEmisor"];
            JObject documento = estado.Documentos
                .Where(d => (string)d["emisor"] == emisor && (string)d["numeroConsecutivo"] == (string)p["consecutivo"])
                .OrderBy(d => (string)d["ambiente"] == "api-prod" ? 0 : 1).FirstOrDefault();
            string columna = (string)p["columna"];
            if (documento == null || !new[] { "facturaPDF", "facturaXML", "aceptacion" }.Contains(columna)) return null;
            return File.ReadAllBytes(Path.Combine(carpeta, "documentos", emisor, (string)documento["ambiente"], (string)documento[columna]));
        }

        private void EnviarCorreo(JObject p)
        {
            string numero = (string)p["numeroComprobante"];
            EscribirCorreo(numero, (string)p["correoEmisor"], $"{p["tipoComprobante"]} {numero} de {p["nombreEmisor"]}",
                $"Estimado(a) {p["nombreReceptor"]}:\n\nAdjuntamos el comprobante {numero} por {p["totalComprobante"]} {p["codigoMoneda"]}, estado {p["estadoAceptacion"]}.\n\n{p["nombreEmisor"]} {p["telefonoEmisor"]}",
                new Dictionary<string, byte[]>
                {
                    [numero + "_fact.pdf"] = Convert.FromBase64String((string)p["facturaPDF"] ?? ""),
                    [numero + "_fact_firmado.xml"] = Convert.FromBase64String((string)p["facturaXML"] ?? ""),
                    [numero + "_MHResponse.xml"] = Convert.FromBase64String((string)p["aceptacionXML"] ?? "")
                });
        }

        /// <summary>
        /// Mail is not sent from here: each one is written to the outbox folder with its
        /// attachments.
        /// </summary>
        private void EscribirCorreo(string nombre, string para, string asunto, string cuerpo, Dictionary<string, byte[]> adjuntos)
        {
            string carpetaCorreo = Path.Combine(carpeta, "salida", $"{DateTime.Now:yyyyMMddHHmmssfff}_{nombre}");
            Directory.CreateDirectory(carpetaCorreo);
            File.WriteAllText(Path.Combine(carpetaCorreo, "correo.txt"), $"Para: {para}\nAsunto: {asunto}\n\n{cuerpo}\n");
            foreach (var adjunto in adjuntos) File.WriteAllBytes(Path.Combine(carpetaCorreo, adjunto.Key), adjunto.Value);
        }

        #endregion

        #region HTTP

        private void AceptarHttp()
        {
            while (true)
            {
                HttpListenerContext contexto;
                try { contexto = http.GetContext(); }
                catch (Exception) { return; }
                Task.Run(() => AtenderHttp(contexto));
            }
        }

        private void AtenderHttp(HttpListenerContext contexto)
        {
            int codigo = 200;
            JToken cuerpo;
            string ruta = contexto.Request.Url.AbsolutePath.TrimEnd('/');
            if (ruta == "/indicadores/tc/dolar")
            {
                // The rates come from a fixed file, and both always carry today's date. The public
                // lookup gives the rate published for the date it reports.
                JObject tipoCambio = JObject.Parse(File.ReadAllText(Path.Combine(carpetaCatalogos, "datos", "tipocambio.json")));
                string hoy = DateTime.Today.ToString("yyyy-MM-dd");
                cuerpo = new JObject
                {
                    ["venta"] = new JObject { ["fecha"] = hoy, ["valor"] = tipoCambio["venta"] },
                    ["compra"] = new JObject { ["fecha"] = hoy, ["valor"] = tipoCambio["compra"] }
                };
            }
            else if (ruta == "/fe/ae")
            {
                JObject contribuyentes = JObject.Parse(File.ReadAllText(Path.Combine(carpetaCatalogos, "datos", "contribuyentes.json")));
                string identificacion = contexto.Request.QueryString["identificacion"] ?? "";
                if (contribuyentes[identificacion] is JObject contribuyente)
                {
                    // Every taxpayer found is answered as "Inscrito", with each listed activity
                    // marked active and primary. The public lookup reports the taxpayer's own
                    // situation and activity states, and also gives fields such as the regime that
                    // are left out here.
                    var respuesta = new JObject
                    {
                        ["nombre"] = contribuyente["nombre"],
                        ["tipoIdentificacion"] = contribuyente["tipoIdentificacion"],
                        ["situacion"] = new JObject { ["estado"] = "Inscrito" }
                    };
                    // A taxpayer whose record lists no activities is answered without the list.
                    if (contribuyente["actividades"] is JArray actividades)
                    {
                        respuesta["actividades"] = new JArray(actividades.Select(a => new JObject
                        {
                            ["estado"] = "A",
                            ["tipo"] = "P",
                            ["codigo"] = a["codigo"],
                            ["descripcion"] = a["descripcion"]
                        }));
                    }
                    cuerpo = respuesta;
                }
                else
                {
                    codigo = 404;
                    cuerpo = new JObject { ["code"] = 404, ["status"] = "NOT_FOUND" };
                }
            }
            else
            {
                codigo = 404;
                cuerpo = new JObject { ["code"] = 404, ["status"] = "NOT_FOUND" };
            }
            byte[] datos = Encoding.UTF8.GetBytes(cuerpo.ToString(Newtonsoft.Json.Formatting.None));
            contexto.Response.StatusCode = codigo;
            contexto.Response.ContentType = "application/json; charset=utf-8";
            contexto.Response.ContentLength64 = datos.Length;
            contexto.Response.OutputStream.Write(datos, 0, datos.Length);
            contexto.Response.Close();
        }

        #endregion
    }
}
