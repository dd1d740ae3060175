using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Facturador;
using Servidor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalriVan.Tests
{
    /// <summary>
    /// The stand-in server started for the whole run, with Datos pointed at it. HOME must be a
    /// temporary folder: the program keeps its files under it.
    /// </summary>
    public static class Entorno
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static readonly string CarpetaApp = Path.Combine(Home, "Facturador GalriVan");
        public static readonly string CarpetaServidor = Path.Combine(Home, "servidor");
        public static readonly string LlavePrueba = Path.Combine(RaizRepositorio(), "stubs", "llave-prueba.p12");
        public static ServidorFacturacion Servidor;

        static Entorno()
        {
            if (!Home.StartsWith(Path.GetTempPath().TrimEnd('/')))
                throw new InvalidOperationException("Las pruebas necesitan HOME en una carpeta temporal, no " + Home);
            if (Directory.Exists(CarpetaApp)) Directory.Delete(CarpetaApp, true);
            IniciarServidor();
        }

        /// <summary>A stand-in server with no users, clients or documents yet.</summary>
        private static void IniciarServidor()
        {
            Servidor?.Detener();
            if (Directory.Exists(CarpetaServidor)) Directory.Delete(CarpetaServidor, true);
            Servidor = new ServidorFacturacion(CarpetaServidor, AppDomain.CurrentDomain.BaseDirectory);
            Servidor.Iniciar(0, PuertoLibre());
            Datos.direccionIP = "127.0.0.1";
            Datos.puerto = Servidor.PuertoTcp;
            Datos.direccionAPI = "http://127.0.0.1:" + Servidor.PuertoHttp;
        }

        /// <summary>Points the program at a port where no server listens, until the next Limpiar.</summary>
        public static void SinServidor() => Datos.puerto = PuertoLibre();

        private static int PuertoLibre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return puerto;
        }

        private static string RaizRepositorio()
        {
            string carpeta = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(carpeta, "GalriVan.slnx"))) carpeta = Path.GetDirectoryName(carpeta.TrimEnd('/'));
            return carpeta;
        }

        /// <summary>
        /// Removes the program's files, as on a machine where it never ran, and starts from an
        /// empty server.
        /// </summary>
        public static void Limpiar()
        {
            IniciarServidor();
            if (Directory.Exists(CarpetaApp)) Directory.Delete(CarpetaApp, true);
            Datos.configuracion = Datos.leerConfiguracion();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }
    }

    /// <summary>
    /// All forms live on one thread with its own message loop, as in the program.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> cola = new BlockingCollection<Action>();

        static Ui()
        {
            var hilo = new Thread(() => { foreach (Action accion in cola.GetConsumingEnumerable()) accion(); }) { IsBackground = true };
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
        }

        public static void Ejecutar(Action accion)
        {
            GC.KeepAlive(Entorno.Servidor);
            Exception error = null;
            var listo = new ManualResetEventSlim();
            cola.Add(() =>
            {
                try { accion(); }
                catch (Exception e) { error = e; }
                finally { listo.Set(); }
            });
            if (!listo.Wait(TimeSpan.FromMinutes(3))) throw new TimeoutException("La interfaz no respondió");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs a test on the forms' thread, with its message boxes and dialogs answered, and
        /// closes every window at the end.
        /// </summary>
        public static void Prueba(Action<Dialogos> prueba)
        {
            Ejecutar(() =>
            {
                using (var dialogos = new Dialogos())
                {
                    prueba(dialogos);
                    Flujo.Cerrar();
                }
            });
        }

        /// <summary>Runs the message loop until the condition holds.</summary>
        public static void Esperar(Func<bool> condicion, int milisegundos = 20000)
        {
            DateTime limite = DateTime.Now.AddMilliseconds(milisegundos);
            while (!condicion())
            {
                if (DateTime.Now > limite) throw new TimeoutException("No se cumplió la condición esperada");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Control<T>(Control padre, string nombre) where T : Control
        {
            return (T)padre.Controls.Find(nombre, true).Single();
        }

        /// <summary>Raises an event of a control, as the user's action would (OnLeave, OnMouseMove...).</summary>
        public static void Disparar(Control control, string metodo, EventArgs argumentos = null)
        {
            control.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { argumentos ?? EventArgs.Empty });
        }
    }

    /// <summary>
    /// Closes the message boxes that appear (answering Yes to questions) and keeps their text;
    /// other dialogs are handed to the action given for their type, once.
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        private static readonly System.Type formularioMensaje = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        private static readonly FieldInfo textoMensaje = formularioMensaje.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly FieldInfo botonesMensaje = formularioMensaje.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
        public readonly List<string> Mensajes = new List<string>();
        public DialogResult RespuestaPregunta = DialogResult.Yes;
        /// <summary>The file that open and save dialogs choose; without one they are cancelled.</summary>
        public string Archivo;
        private static readonly FieldInfo duenoDialogo = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic)
            .GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
        private readonly Dictionary<Type, Action<Form>> acciones = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> atendidos = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public Dialogos()
        {
            timer.Tick += (s, e) => Revisar();
            timer.Start();
        }

        public void Al<T>(Action<T> accion) where T : Form => acciones[typeof(T)] = f => accion((T)f);

        public bool Hay(string texto) => Mensajes.Any(m => m.Contains(texto));

        private void Revisar()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || atendidos.Contains(f)) continue;
                if (f.GetType() == formularioMensaje)
                {
                    atendidos.Add(f);
                    string texto = (string)textoMensaje.GetValue(f);
                    Mensajes.Add(texto);
                    f.DialogResult = (MessageBoxButtons)botonesMensaje.GetValue(f) == MessageBoxButtons.YesNo ? RespuestaPregunta : DialogResult.OK;
                }
                else if (f.GetType() == duenoDialogo.DeclaringType)
                {
                    atendidos.Add(f);
                    if (Archivo == null)
                    {
                        f.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    var dialogo = (FileDialog)duenoDialogo.GetValue(f);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).Text = Archivo;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialogo, new object[] { null, EventArgs.Empty });
                }
                else if (acciones.TryGetValue(f.GetType(), out Action<Form> accion))
                {
                    atendidos.Add(f);
                    f.BeginInvoke(new Action(() => accion(f)));
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
