/*
 * Runs a TCP server on the loopback address at port 11000 that serves one client at a time. For
 * each connection it appends received bytes to a buffer and, after every read, tries to
 * deserialize the whole buffer as a string array with the Deserialize extension. The first element
 * names an operation and the remaining elements are its positional arguments, converted to dates
 * or booleans where the called method needs them. The result is serialized with the Serialize
 * extension, sent back in one Send, and the socket is closed before the next client is accepted.
 * Exceptions raised while handling a client are logged, and in most paths that client's socket is
 * closed while the listener keeps running.
 */
using System;
using System.IO;

using System.Net;
using System.Net.Sockets;

namespace MYCN4WD_SocketServer
{
	class MYCN4WDSocketServer
	{
        /// <summary>
        /// Returns only when binding or listening fails; otherwise the accept loop below runs for
        /// the life of the process.
        /// </summary>
        public static void Main(string[] args)
        {
            IPAddress ipAd = IPAddress.Parse("127.0.0.1");
            IPEndPoint localEndPoint = new IPEndPoint(ipAd, 11000);

            // use local m/c IP address, and use the same in the client

            /* Initializes the Listener */
            Socket listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // If Bind or Listen throws, for example because the port is already taken, the error
            // is printed and Main returns, which ends the server.
            try
            {
                /* Start Listeneting at the specified port */
                listener.Bind(localEndPoint);
                // The backlog of 10 holds pending connections while the single thread is busy with
                // the current client.
                listener.Listen(10);

                Console.WriteLine(" >> MYCN4WD Server Started !");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                Console.WriteLine(" >> MYCN4WD Client disconnected ...");
                return;
            }

            // Clients are handled strictly one after another on this thread, so a slow client
            // delays every client queued behind it.
            while (true)
            {
                Console.WriteLine(" >> MYCN4WD Server waiting for client request ...");

                // Blocks until a connection arrives.
                Socket client = listener.Accept();

                Console.WriteLine(" >> Accept connection from MYCN4WD client");

                // the request may come in several pieces: they are put together here
                MemoryStream request = new MemoryStream();

                // Each pass reads one chunk, appends it and then tries to decode the whole
                // accumulated request. A failed decode leads to another pass, so a message split
                // across several reads is decoded once its last piece has arrived.
                while (true)
                {
                    try
                    {
                        // A Receive returns at most this many bytes, and any remaining bytes
                        // arrive on later passes.
                        var data = new byte[402400];

                        Console.WriteLine(" >> Reading stream from MYCN4WD client");

                        try
                        {
                            int bytesReceived = client.Receive(data);
                            // Zero bytes means the peer has closed its sending side, so the socket
                            // is closed and no answer is sent.
                            if (bytesReceived == 0)
                            {
                                Console.WriteLine(" >> MYCN4WD Client disconnected ...");
                                client.Close();
                                break;
                            }
                            // Only the bytes actually received are appended, so leftover buffer
                            // content never enters the request.
                            request.Write(data, 0, bytesReceived);
                        }
                        catch (ArgumentOutOfRangeException e)
                        {
                            // This path leaves the inner loop without closing the client socket.
                            Console.WriteLine(e.ToString());
                            break;
                        }

                        Console.WriteLine(" >> Received stream from MYCN4WD client");

                        /* deserialize arguments in array of objects */
                        try
                        {
                            string[] params2 = new string[1];
                            try
                            {
                                // The buffer is decoded from its start on every pass. For example,
                                // if a request arrives in three chunks, the first two attempts
                                // throw and are logged, and the third succeeds. The binder accepts
                                // only string[] and string.
                                params2 = request.ToArray().Deserialize<string[]>();
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.ToString());
                                // An empty first element marks "not yet a complete array". A
                                // decoded array whose first element is "" is treated the same way
                                // and waits for more data.
                                params2 = new string[1];
                                params2[0] = "";
                            }

                            // A zero-length array throws IndexOutOfRangeException here, which the
                            // enclosing catch handles by closing the connection.
                            if (params2[0] != "")
                            {
                                /* decide which function to call and 
                                 * call it with retrieved arguments */
                                Console.WriteLine(" >> Ask " + params2[0] + " response to MYCN4WD server");

                                // This stays empty when the name matches no case, so an unknown
                                // operation gets a zero-byte Send followed by a close.
                                var called_result = new byte[0];

                                for (int i = 0; i < params2.Length; i++)
                                {
                                    // Every element, including the operation name, is written to
                                    // the console.
                                    Console.WriteLine("Arg " + i.ToString() + " : " + params2[i]);
                                }

                                // Each case reads a fixed number of elements. For example,
                                // "ExecuterEchoSync" reads elements 1 through 5 and so needs at
                                // least six. A shorter array throws IndexOutOfRangeException,
                                // which is caught below, and the connection closes without a
                                // reply.
                                switch (params2[0])
                                {
                                    case "ping":
                                        called_result = "pong".Serialize<string>();
                                        break;

                                    case "ExecuterEchoSync":
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Echo.ExecuterEchoSync(params2[1], params2[2], params2[3], params2[4], params2[5]).Serialize<MyCareNet.Client.MYCN4WD.Model.Echo.RetourEcho>();
                                        break;

                                    case "ExecuterEchoASync":
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Echo.ExecuterEchoASync(params2[1], params2[2], params2[3], params2[4], params2[5]).Serialize<MyCareNet.Client.MYCN4WD.Model.Echo.RetourEcho>();
                                        break;

                                    case "ExecuterDemandeAssurabilitéSync":
                                        // Elements 15 and 16 are parsed with Convert.ToDateTime
                                        // using the current culture, and element 20 with
                                        // Convert.ToBoolean. Text that does not parse throws
                                        // FormatException and is handled like a missing argument.
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Assurabilité.ExecuterDemandeAssurabilitéSync(params2[1], params2[2], params2[3], params2[4], params2[5], params2[6], params2[7], params2[8], params2[9], params2[10], params2[11], params2[12], params2[13], params2[14], Convert.ToDateTime(params2[15]), Convert.ToDateTime(params2[16]), params2[17], params2[18], params2[19], Convert.ToBoolean(params2[20])).Serialize<MyCareNet.Client.MYCN4WD.Model.Assurabilité.RetourAssurabilité>();
                                        break;

                                    case "ExecuterDemandeAssurabilitéASync":
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Assurabilité.ExecuterDemandeAssurabilitéASync(params2[1], params2[2], params2[3], params2[4], params2[5], params2[6], params2[7], params2[8], params2[9], params2[10], params2[11], params2[12], params2[13], params2[14], Convert.ToDateTime(params2[15]), Convert.ToDateTime(params2[16]), params2[17], params2[18], params2[19], Convert.ToBoolean(params2[20])).Serialize<MyCareNet.Client.MYCN4WD.Model.Assurabilité.RetourAssurabilité>();
                                        break;

                                    case "ExecuterEnvoiDocumentASync":
                                        // Element 14 must read "True" or "False", in any letter
                                        // case, for Convert.ToBoolean to accept it.
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Documents.ExecuterEnvoiDocumentASync(params2[1], params2[2], params2[3], params2[4], params2[5], params2[6], params2[7], params2[8], params2[9], params2[10], params2[11], params2[12], params2[13], Convert.ToBoolean(params2[14])).Serialize<MyCareNet.Client.MYCN4WD.Model.Documents.RetourDocument>();
                                        break;

                                    case "ExecuterEnvoiFactureASync":
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Facturation.ExecuterEnvoiFactureASync(params2[1], params2[2], params2[3], params2[4], params2[5], params2[6], params2[7], params2[8], params2[9], params2[10], params2[11], params2[12], params2[13], Convert.ToBoolean(params2[14])).Serialize<MyCareNet.Client.MYCN4WD.Model.Facturation.RetourFacturation>();
                                        break;

                                    case "ListeDocumentsTéléchargeables":
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Téléchargement.ListeDocumentsTéléchargeables(params2[1], params2[2], params2[3], params2[4], params2[5], params2[6], params2[7], params2[8], params2[9], params2[10], params2[11]).Serialize<MyCareNet.Client.MYCN4WD.Model.Téléchargement.RetourListeTéléchargement>();
                                        break;

                                    case "VérifierStatutDocument":
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Téléchargement.VérifierStatutDocument(params2[1], params2[2], params2[3], params2[4], params2[5], params2[6], params2[7], params2[8], params2[9], params2[10], params2[11], params2[12]).Serialize<MyCareNet.Client.MYCN4WD.Model.Téléchargement.RetourStatutDuFicher>();
                                        break;

                                    case "ListeDocumentsEtStatutsAsync":
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Historique.ListeDocumentsEtStatutsAsync(params2[1], params2[2], params2[3], params2[4], params2[5], params2[6], params2[7], params2[8], params2[9], params2[10], params2[11]).Serialize<MyCareNet.Client.MYCN4WD.Model.Historique.RetourHistorique>();
                                        break;

                                    case "TelechargerDocumentAsync":
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Téléchargement.TelechargerDocumentAsync(params2[1], params2[2], params2[3], params2[4], params2[5], params2[6], params2[7], params2[8], params2[9], params2[10], params2[11], params2[12]).Serialize<MyCareNet.Client.MYCN4WD.Model.Téléchargement.RetourTéléchargement>();
                                        break;

                                    case "TelechargerDocumentFlatAsync":
                                        called_result = MyCareNet.Client.MYCN4WD.Model.Téléchargement.TelechargerDocumentFlatAsync(params2[1], params2[2], params2[3], params2[4], params2[5], params2[6], params2[7], params2[8], params2[9], params2[10], params2[11], params2[12]).Serialize<MyCareNet.Client.MYCN4WD.Model.Téléchargement.RetourTéléchargement>();
                                        break;
                                }

                                /* send result to MYCN4WD client */
                                Console.WriteLine(" >> Sending result for " + params2[0] + " to MYCN4WD Client ...");
                                // The reply has no length prefix or terminator. The shutdown that
                                // follows marks its end on the stream.
                                client.Send(called_result);
                                client.Shutdown(SocketShutdown.Both);
                                client.Close();
                                // Leaves the inner loop so the outer loop can accept the next
                                // client.
                                break;
                            }
                            else
                            {
                                // The inner loop continues, and the next Receive appends more
                                // bytes to the same request.
                                Console.WriteLine(" >> Not a valid string array");
                            }
                        }
                        catch (Exception e)
                        {
                            // Reached on short argument arrays, on unparsable date or boolean
                            // text, or when the called operation itself throws.
                            Console.WriteLine(e.ToString());
                            // no answer will come: close the connection, so that the client does not wait for it
                            if (client.Connected)
                                client.Shutdown(SocketShutdown.Both);
                            client.Close();
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Receives exceptions from Receive itself, such as a SocketException on a
                        // reset connection, and exceptions thrown while closing the socket in the
                        // handlers above.
                        Console.WriteLine(ex.ToString());
                        Console.WriteLine(" >> MYCN4WD Client disconnected ...");
                        if (client.Connected)
                            client.Shutdown(SocketShutdown.Both);
                        client.Close();
                        break;
                    }
                }
            }
		}
	}
}
