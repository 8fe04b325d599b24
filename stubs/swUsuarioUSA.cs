// Stand-in for the proxy of the company's web service swUsuarioUSA, which cannot be reached here.
// It keeps only the call that the Business code makes, and answers from stubs/DiasEspera.csv.
using System;
using System.IO;
using System.Linq;

namespace Business.swUsuarioUSA
{
    public class swUsuarioUSA
    {
        // Answers "CveEvtato,Dias": the days of waiting for delivery of that vehicle, 0 when it has none.
        public string SWObtieneDiasEsperaparaEntrega(string cveEvtato)
        {
            var linea = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "DiasEspera.csv"))
                .Select(l => l.Split(','))
                .FirstOrDefault(c => c[0] == cveEvtato);
            return cveEvtato + "," + (linea == null ? "0" : linea[1]);
        }
    }
}
