/*
 * Calls GetGSLocalTaxCodeRow once over a plain BasicHttpBinding and prints each returned field;
 * missing arguments fall back to a local endpoint, a fixed code and an empty key.
 */
using System;
using System.ServiceModel;
using PayrollComplete_GP_Setup.PeldaDor;

namespace PeldaDorExample
{
    // Looks up one GS local tax code: PeldaDorExample.exe [endpoint] [local tax code] [web key]
    static class Program
    {
        static int Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://127.0.0.1:18080/GSService.asmx";
            string gslocaltax = args.Length > 1 ? args[1] : "PHILR";
            string webkey = args.Length > 2 ? args[2] : "";

            using (GSServiceSoapClient client = new GSServiceSoapClient(new BasicHttpBinding(), new EndpointAddress(address)))
            {
                string error;
                WSDataRow row = client.GetGSLocalTaxCodeRow(out error, webkey, gslocaltax);
                if (error != null)
                    Console.WriteLine("error: " + error);
                if (row == null)
                {
                    Console.WriteLine(gslocaltax + ": no row");
                    // Without a row, the exit code is 1 only if the service also reported an
                    // error.
                    return error == null ? 0 : 1;
                }
                // names and vals are read as parallel arrays; a null value prints an empty type
                // name.
                for (int i = 0; i < row.names.Length; i++)
                    Console.WriteLine(row.names[i] + " = " + row.vals[i] + " (" + row.vals[i]?.GetType().Name + ")");
            }
            return 0;
        }
    }
}
