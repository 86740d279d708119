/*
 * Tests the socket client end to end by making MYCN4WD_Socket calls and checking the answers
 * against what was sent. ServerFixture makes the first call of the class and stops the server once
 * every test has run. The tests share the server's state: a document posted by one call is found
 * by its audit number in later calls. Because other tests post messages too, list checks look for
 * given audit numbers rather than counts. Three tests connect to port 11000 directly with raw TCP
 * sockets, to check how the server handles a malformed call, a call split in two and a failed or
 * reset connection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MyCareNet.Client.MYCN4WD.Model;
using MYCN4WD_SocketClient;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The first call of the test run: no server is running, so the client starts it
    /// </summary>
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// A field initializer, so this echo runs when xUnit builds the fixture, once for the class
        /// and before any of its tests; the result is kept for the first test to check.
        /// </summary>
        public readonly Echo.RetourEcho FirstEcho = MYCN4WD_Socket.ExecuterEchoSync("first", "login", "pass", "xkms2", "sync");

        public void Dispose()
        {
            // Runs after all tests of the class have finished, so the server is stopped once, at
            // the end.
            SocketClient.stopServer();
        }
    }

    public class SocketClientTests : IClassFixture<ServerFixture>
    {
        const string Login = "login", Pass = "pass", AdrXKMS2 = "xkms2", AdrAsync = "async", NIHII = "12345678901",
            Organisation = "organisation", OrgType = "type", OrgSousType = "sous-type",
            Mandate = "mandate", MandType = "type", MandSousType = "sous-type", Insurer = "100";
        /// <summary>
        /// Meets the check in Assurabilité.INSSValide: 850730123 modulo 97 is 62, and 97 minus 62
        /// gives the final 35.
        /// </summary>
        const string ValidINSS = "85073012335";

        readonly ServerFixture server;

        public SocketClientTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// The generator is seeded with size, so two files of one size hold the same bytes, while
        /// the GUID keeps their names distinct.
        /// </summary>
        static string WriteFile(int size)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
            byte[] content = new byte[size];
            new Random(size).NextBytes(content);
            File.WriteAllBytes(path, content);
            return path;
        }

        static Documents.RetourDocument SendDocument(string path)
        {
            return MYCN4WD_Socket.ExecuterEnvoiDocumentASync(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType, Insurer, path, true);
        }

        static Assurabilité.RetourAssurabilité AskInsurabilitySync(string inss, DateTime start, DateTime end)
        {
            return MYCN4WD_Socket.ExecuterDemandeAssurabilitéSync(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType,
                inss, "123", "Mutualité", start, end, "ref-1", "type", "contact", true);
        }

        static Téléchargement.RetourStatutDuFicher Status(string auditNumber)
        {
            return MYCN4WD_Socket.VérifierStatutDocument(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType, auditNumber);
        }

        static Téléchargement.RetourTéléchargement Download(string auditNumber)
        {
            return MYCN4WD_Socket.TelechargerDocumentAsync(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType, auditNumber);
        }

        [Fact]
        public void EchoSync_FirstCallStartsTheServerAndGetsItsAnswer()
        {
            // A process reference shows that the client started the server for the fixture's first
            // call.
            Assert.NotNull(SocketClient.serverProcess);
            Assert.Equal("first", server.FirstEcho.Réponse);
            Assert.Equal("", server.FirstEcho.Erreur);
        }

        [Fact]
        public void EchoASync_PostsTheInputAsAMessage()
        {
            var answer = MYCN4WD_Socket.ExecuterEchoASync("bonjour", Login, Pass, AdrXKMS2, AdrAsync);

            Assert.Equal("", answer.Erreur);
            // The echo's message holds the input as UTF-8, so downloading it by the returned audit
            // number gives the same text back.
            Assert.Equal("bonjour", System.Text.Encoding.UTF8.GetString(Download(answer.NuméroAudit).Contenu));
        }

        [Fact]
        public void InsurabilitySync_AnswersForThePatientAsked()
        {
            var answer = AskInsurabilitySync(ValidINSS, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31));

            Assert.Equal("", answer.Erreur);
            Assert.True(answer.Assuré);
            Assert.Equal(new object[] { ValidINSS, "123", "Mutualité", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), "ref-1" },
                new object[] { answer.INSS, answer.NuméroMutuelle, answer.Mutuelle, answer.DateDébut, answer.DateFin, answer.Référence });
        }

        [Fact]
        public void InsurabilityASync_PostsTheAnswerAsAMessage()
        {
            var answer = MYCN4WD_Socket.ExecuterDemandeAssurabilitéASync(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType,
                ValidINSS, "123", "Mutualité", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), "ref-2", "type", "contact", true);

            Assert.Equal("", answer.Erreur);
            // The posted message is the XML serialization of the answer, so the reference passed
            // in appears as an element.
            Assert.Contains("<Référence>ref-2</Référence>", System.Text.Encoding.UTF8.GetString(Download(answer.NuméroAudit).Contenu));
        }

        [Fact]
        public void SendDocument_PostsTheFile()
        {
            string path = WriteFile(1000);

            var answer = SendDocument(path);

            // Taille is a long, so 1000L is needed: as boxed objects, an int 1000 would not equal
            // it.
            Assert.Equal(new object[] { "", Insurer, Path.GetFileName(path), 1000L }, new object[] { answer.Erreur, answer.OrganismeAssureur, answer.Nom, answer.Taille });
            Assert.Equal(Path.GetFileName(path), Download(answer.NuméroAudit).Nom);
        }

        [Fact]
        public void SendInvoice_PostsTheFile()
        {
            string path = WriteFile(500);

            var answer = MYCN4WD_Socket.ExecuterEnvoiFactureASync(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType, Insurer, path, true);

            Assert.Equal(new object[] { "", Path.GetFileName(path), 500L }, new object[] { answer.Erreur, answer.Nom, answer.Taille });
            // The download must give back exactly the bytes of the file that was sent.
            Assert.Equal(File.ReadAllBytes(path), Download(answer.NuméroAudit).Contenu);
        }

        [Fact]
        public void ListDownloadable_HoldsTheMessagesNotYetDownloaded()
        {
            // The second document is downloaded at once, which changes its status and must take it
            // out of the downloadable list.
            string sent = SendDocument(WriteFile(10)).NuméroAudit, downloaded = SendDocument(WriteFile(20)).NuméroAudit;
            Download(downloaded);

            var answer = MYCN4WD_Socket.ListeDocumentsTéléchargeables(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType);

            // Contains rather than a count, since messages posted by other tests are listed as
            // well.
            Assert.Contains(answer.Documents, d => d.NuméroAudit == sent);
            Assert.DoesNotContain(answer.Documents, d => d.NuméroAudit == downloaded);
        }

        [Fact]
        public void DocumentStatus_GoesFromAvailableToDownloaded()
        {
            string auditNumber = SendDocument(WriteFile(10)).NuméroAudit;

            // A posted message starts as disponible and becomes téléchargé once it has been
            // downloaded.
            Assert.Equal("disponible", Status(auditNumber).Statut);
            Download(auditNumber);
            Assert.Equal("téléchargé", Status(auditNumber).Statut);
        }

        [Fact]
        public void DocumentsWithStatuses_HoldsEveryMessage()
        {
            string sent = SendDocument(WriteFile(10)).NuméroAudit, downloaded = SendDocument(WriteFile(20)).NuméroAudit;
            Download(downloaded);

            var answer = MYCN4WD_Socket.ListeDocumentsEtStatutsAsync(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType);

            // Single also requires that each audit number appears just once in the full list,
            // whatever its status.
            Assert.Equal("disponible", answer.Documents.Single(d => d.NuméroAudit == sent).Statut);
            Assert.Equal("téléchargé", answer.Documents.Single(d => d.NuméroAudit == downloaded).Statut);
        }

        [Fact]
        public void Download_BringsALargeDocumentBackWhole()
        {
            // Five million bytes, so the download answer must carry a large content and still come
            // back whole.
            string path = WriteFile(5000000);

            var answer = Download(SendDocument(path).NuméroAudit);

            Assert.Equal("", answer.Erreur);
            Assert.Equal(File.ReadAllBytes(path), answer.Contenu);
        }

        [Fact]
        public void DownloadFlat_GivesTheContentAsText()
        {
            // The echo posts its input as a message, which gives a document of known text to
            // download flat.
            string auditNumber = MYCN4WD_Socket.ExecuterEchoASync("texte à plat", Login, Pass, AdrXKMS2, AdrAsync).NuméroAudit;

            var answer = MYCN4WD_Socket.TelechargerDocumentFlatAsync(Login, Pass, AdrXKMS2, AdrAsync, NIHII,
                Organisation, OrgType, OrgSousType, Mandate, MandType, MandSousType, auditNumber);

            Assert.Equal("texte à plat", answer.ContenuTexte);
        }

        [Fact]
        public void CallersMistakes_ComeBackInTheErrorField()
        {
            // Each mistake comes back as a message in Erreur rather than as an exception.
            Assert.StartsWith("Fichier introuvable", SendDocument("/nonexistent/facture.txt").Erreur);
            Assert.StartsWith("Numéro d'audit inconnu", Status("unknown").Erreur);
            Assert.StartsWith("Numéro d'audit inconnu", Download("unknown").Erreur);

            // Only the last digit differs from ValidINSS. The check expects 35, or 64 for the form
            // with a 2 before the nine digits, so 36 fails both.
            var invalidINSS = AskInsurabilitySync("85073012336", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31));
            Assert.StartsWith("INSS invalide", invalidINSS.Erreur);
            Assert.False(invalidINSS.Assuré);
            // The start and end dates are swapped, so the period check fails while the INSS
            // passes.
            Assert.StartsWith("Période invalide", AskInsurabilitySync(ValidINSS, new DateTime(2026, 12, 31), new DateTime(2026, 1, 1)).Erreur);
        }

        [Fact]
        public void NotAStringArray_GetsNoAnswerAndTheServerServesTheNextCall()
        {
            // Sends a serialized int instead of a string array. Shutting down the sending side
            // ends the input, and a Receive of 0 bytes means the server closed the connection
            // without answering.
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                socket.Connect(IPAddress.Loopback, 11000);
                socket.Send(42.Serialize());
                socket.Shutdown(SocketShutdown.Send);
                Assert.Equal(0, socket.Receive(new byte[16]));
            }

            // The same server process is still running and answers an ordinary call after the bad
            // one.
            Assert.False(SocketClient.serverProcess.HasExited);
            Assert.Equal("next", MYCN4WD_Socket.ExecuterEchoSync("next", Login, Pass, AdrXKMS2, AdrAsync).Réponse);
        }

        static Socket Connect()
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Receive throws after 5 seconds without data, so a server that never answers fails
            // the test instead of hanging it.
            socket.ReceiveTimeout = 5000;
            socket.Connect(IPAddress.Loopback, 11000);
            return socket;
        }

        [Fact]
        public void ACallInPieces_IsAnswered()
        {
            byte[] ping = new[] { "ping" }.Serialize(), answer = new byte[1024];
            using (Socket socket = Connect())
            {
                // Sends the first 10 bytes, then pauses, then sends the rest, so the server has to
                // join a call that arrives in two pieces before it can answer.
                socket.Send(ping, 0, 10, SocketFlags.None);
                Thread.Sleep(200);
                socket.Send(ping, 10, ping.Length - 10, SocketFlags.None);
                // A single Receive into 1024 bytes, which must hold the whole answer for the
                // deserialization below.
                socket.Receive(answer);
            }

            Assert.Equal("pong", answer.Deserialize<string>());
        }

        [Fact]
        public void FailedCallsAndResets_CloseTheConnectionAndTheServerServesTheNextCall()
        {
            Process serverProcess = SocketClient.serverProcess;
            using (Socket socket = Connect())
            {
                // A known call with too few arguments: the server closes the connection without
                // sending a byte.
                socket.Send(new[] { "ExecuterEchoSync", "too few arguments" }.Serialize());
                Assert.Equal(0, socket.Receive(new byte[16]));
            }
            using (Socket socket = Connect())
            {
                // A linger time of zero makes the close at the end of this block reset the
                // connection instead of closing it normally.
                socket.LingerState = new LingerOption(true, 0);
            }

            Assert.Equal("next", MYCN4WD_Socket.ExecuterEchoSync("next", Login, Pass, AdrXKMS2, AdrAsync).Réponse);
            // The same process object, so neither the failed call nor the reset made the client
            // start a new server.
            Assert.Same(serverProcess, SocketClient.serverProcess);
            Assert.False(serverProcess.HasExited);
        }
    }
}
