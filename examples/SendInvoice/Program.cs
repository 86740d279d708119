/*
 * Runs four calls of the client library in a fixed order and prints each answer with its Erreur
 * field. The calls are a synchronous echo, the sending of the invoice file whose path is the first
 * command-line argument, the list of downloadable documents, and the download of the invoice just
 * sent. The download uses the audit number returned by the send, so the send must come first.
 * Without a command-line argument, args[0] throws after the echo has already run.
 */
using System;
using MYCN4WD_SocketClient;

namespace SendInvoice
{
    /// <summary>
    /// Calls the client library as another program would: an echo, the invoice file named on the
    /// command line sent, the downloadable documents listed, that invoice downloaded. The client
    /// starts the server itself.
    /// </summary>
    class Program
    {
        const string Login = "login", Pass = "password", AdrXKMS2 = "https://xkms2", AdrAsync = "https://async",
            NIHII = "12345678901", Organisation = "organisation", OrgType = "", OrgSousType = "",
            Mandate = "", MandType = "", MandSousType = "", OrganismeAssureur = "100";

        static void Main(string[] args)
        {
            var echo = MYCN4WD_Socket.ExecuterEchoSync("Bonjour", Login, Pass, AdrXKMS2, AdrAsync);
            Console.WriteLine("Echo: " + echo.Réponse + " " + echo.Erreur);

            // The true passed last is bTestFlag.
            var facture = MYCN4WD_Socket.ExecuterEnvoiFactureASync(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType, OrganismeAssureur, args[0], true);
            Console.WriteLine("Invoice sent: " + facture.NuméroAudit + " " + facture.Nom + " (" + facture.Taille + " bytes) " + facture.Erreur);

            var liste = MYCN4WD_Socket.ListeDocumentsTéléchargeables(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType);
            foreach (var document in liste.Documents)
                Console.WriteLine("Downloadable: " + document.NuméroAudit + " " + document.Nom);

            var téléchargement = MYCN4WD_Socket.TelechargerDocumentAsync(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType, facture.NuméroAudit);
            // The ?. turns a null Contenu into an empty length in the output instead of throwing.
            Console.WriteLine("Downloaded: " + téléchargement.Nom + " (" + téléchargement.Contenu?.Length + " bytes) " + téléchargement.Erreur);
        }
    }
}
