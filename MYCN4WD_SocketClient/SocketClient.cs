using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using static MyCareNet.Client.MYCN4WD.Model.Assurabilité;
using static MyCareNet.Client.MYCN4WD.Model.Echo;
using static MyCareNet.Client.MYCN4WD.Model.Documents;
using static MyCareNet.Client.MYCN4WD.Model.Facturation;
using static MyCareNet.Client.MYCN4WD.Model.Téléchargement;
using static MyCareNet.Client.MYCN4WD.Model.Historique;
using System.Diagnostics;
using System.Reflection;


namespace MYCN4WD_SocketClient {
    public static class SocketClient {

        public static T Deserialize<T>(this byte[] toDeserialize) {

            MemoryStream memStream = new MemoryStream(toDeserialize);
            BinaryFormatter binForm = new BinaryFormatter();
            binForm.Binder = new AllowedTypeBinder(typeof(T));

            return (T)binForm.Deserialize(memStream);
        }

        /* Only lets the expected type, and the types its serialized fields hold, be deserialized */
        private sealed class AllowedTypeBinder : SerializationBinder {

            private readonly Dictionary<string, Type> allowedTypes = new Dictionary<string, Type>();

            public AllowedTypeBinder(Type allowedType) {
                Allow(allowedType);
            }

            private void Allow(Type type) {
                if (type == null || allowedTypes.ContainsKey(type.FullName)) {
                    return;
                }
                allowedTypes.Add(type.FullName, type);
                Allow(type.GetElementType());
                Allow(type.BaseType);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    if (!field.IsNotSerialized) {
                        Allow(field.FieldType);
                    }
                }
            }

            public override Type BindToType(string assemblyName, string typeName) {
                Type type;
                if (allowedTypes.TryGetValue(typeName, out type)) {
                    return type;
                }
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }

        public static byte[] Serialize<T>(this T toSerialize) {

            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binForm = new BinaryFormatter();
            binForm.Serialize(memStream, toSerialize);
            byte[] resultBytes = memStream.ToArray();

            return resultBytes;
        }

        /* SEND TO SERVER MAIN FONCTION */
        public static byte[] sendToServer(String[] fctArgs) {

            // Connect to a remote device.
            IPAddress ipAddress = IPAddress.Parse("127.0.0.1");
            IPEndPoint remoteEP = new IPEndPoint(ipAddress, 11000);

            // Create a TCP/IP  socket.
            Socket sender = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // Connect the socket to the remote endpoint. Catch any errors.
            try {
                sender.Connect(remoteEP);

                Console.WriteLine(" >> MYCN4WD Server Started !");

            } catch (Exception e) {

                // If connection refuse (or other exception raised up) --> drop Execption & Client disconnected ...
                Console.WriteLine(e.ToString());
                Console.WriteLine(" >> MYCN4WD Client disconnected ...");
                sender.Close();
                return new byte[0];
            }

            // Encode the data string into a byte array.
            Console.WriteLine(" >> Sending stream to MYCN4WD Server ...");
            byte[] msg = fctArgs.Serialize();


            // Send the data through the socket.
            int bytesSent = sender.Send(msg);

            Console.WriteLine(" >> Stream sended to MYCN4WD Server");

            // Data buffer for incoming data.
            byte[] bytes = new byte[4096000];

            /* Receive the response from the remote device */
            Console.WriteLine(" >> Waiting response stream from MYCN4WD Server ...");
            // the server sends its whole answer, then shuts the socket down: read until then
            MemoryStream response = new MemoryStream();
            int received;
            while ((received = sender.Receive(bytes)) > 0) {
                response.Write(bytes, 0, received);
            }
            sender.Close();
            Console.WriteLine(" >> Response stream received from MYCN4WD Server !");

            return response.ToArray();

        }

        public static Process serverProcess = null;

        public static void checkServer() {

            // try to send a 'ping' to see if server awake and quit if care
            String[] toSend = { "ping" };
            byte[] result = sendToServer(toSend);

            // if response is 'pong', catch it (else nothing)
            String response = "";
            if (result.Length > 0) {

                response = result.Deserialize<String>();

            }

            // If pong, nothing to do, else awake server side
            if (response != "pong") {

                // Get the current assembly location, to get output path of this proj
                string directoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                var processInfo = new ProcessStartInfo();
                processInfo.WindowStyle = ProcessWindowStyle.Hidden;
                processInfo.FileName = directoryPath + "/MYCN4WD_SocketServer.exe";

                serverProcess = new Process();
                serverProcess.StartInfo = processInfo;
                serverProcess.Start();

                // wait, a few seconds at most, until the new server answers the same ping
                for (int i = 0; i < 50 && response != "pong"; i++) {
                    System.Threading.Thread.Sleep(100);
                    result = sendToServer(toSend);
                    if (result.Length > 0) {
                        response = result.Deserialize<String>();
                    }
                }

                // start event (stop the socket server)
                AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnProcessExit);

            }

        }

        static void OnProcessExit(object sender, EventArgs e) {

            stopServer();

        }


        public static void stopServer() {

            serverProcess.Kill();

        }

    } // CLASS

} // NAMESPACE
