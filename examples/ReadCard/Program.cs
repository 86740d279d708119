using System;
using EIDLIBCTRLLib;

namespace ReadCard
{
    /// <summary>
    /// Reads the identity file of the card in the first reader and prints the values of the keys
    /// named on the command line. Needs the eID middleware's COM control, on Windows.
    /// </summary>
    class Program
    {
        static void Check(RetStatus status, string call)
        {
            if (status.GetGeneral() != 0 || status.GetPCSC() != 0 || status.GetSystem() != 0)
                throw new Exception(call + " failed: general " + status.GetGeneral() + ", PC/SC " + status.GetPCSC() + ", system " + status.GetSystem());
        }

        static void Main(string[] args)
        {
            EIDlib eid = new EIDlib();
            int handle;
            Check(eid.Init("", 0, 0, out handle), "Init");
            try
            {
                MapCollection id;
                CertifCheck certifCheck;
                Check(eid.GetID(out id, out certifCheck), "GetID");
                foreach (string key in args)
                    Console.WriteLine(key + ": " + id.GetValue(key));
            }
            finally
            {
                Check(eid.Exit(), "Exit");
            }
        }
    }
}
