/*
 * Stand-in for the company's server and for the tax authority's public lookups, neither of which
 * can be reached here. It serves the program's TCP protocol on 127.0.0.1:3500 (users, zones,
 * clients, products, consecutives, documents, queries, downloads, mail and error reports) and the
 * two HTTP lookups (exchange rate and taxpayer) on 127.0.0.1:3501. Its state is kept in a data
 * folder (estado.json, the stored documents and an outbox of the mails it would send), so a
 * restart keeps everything. It never grants a plan: the activation state is only what the program
 * registered.
 *
 * Use: Servidor.exe [data folder] [tcp port] [http port]
 */
using System;
using System.IO;
using System.Threading;

namespace Servidor
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string carpeta = args.Length > 0 ? args[0] : "servidor-datos";
            int puertoTcp = args.Length > 1 ? int.Parse(args[1]) : 3500;
            int puertoHttp = args.Length > 2 ? int.Parse(args[2]) : 3501;
            var servidor = new ServidorFacturacion(Path.GetFullPath(carpeta), AppDomain.CurrentDomain.BaseDirectory);
            servidor.Iniciar(puertoTcp, puertoHttp);
            Console.WriteLine($"Servidor de prueba en 127.0.0.1:{puertoTcp} (TCP) y http://127.0.0.1:{puertoHttp}/ ; datos en {Path.GetFullPath(carpeta)}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
