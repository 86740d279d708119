using System;
using static MyCareNet.Client.MYCN4WD.Model.Assurabilité;
using static MyCareNet.Client.MYCN4WD.Model.Echo;
using static MyCareNet.Client.MYCN4WD.Model.Documents;
using static MyCareNet.Client.MYCN4WD.Model.Facturation;
using static MyCareNet.Client.MYCN4WD.Model.Téléchargement;
using static MyCareNet.Client.MYCN4WD.Model.Historique;

namespace MYCN4WD_SocketClient
{
    /// <summary>
    /// Holds no state of its own: every method is static, and the connection and any server process
    /// it starts live in SocketClient.
    /// </summary>
    public class MYCN4WD_Socket
    {

        #region Echo

        /// <summary>
        /// If the server still cannot be reached after checkServer has tried to start it,
        /// sendToServer returns an empty array. Deserialize then throws from the BinaryFormatter,
        /// so callers get an exception, not a null or empty RetourEcho.
        /// </summary>
        public static RetourEcho ExecuterEchoSync(string input, string sLogin, string sPass, string sAdrXKMS2, string sAdrSync) {

            // Adds one TCP round trip to every call. On a cold start it also launches the server
            // and retries the ping every 100 ms, up to 50 times (about five seconds), then carries
            // on whether or not the server answered.
            SocketClient.checkServer();

            // The array carries no names, only positions. Element 0 selects the operation, and the
            // remaining values must stay in exactly this order, because reordering or inserting
            // one shifts every later value for whoever reads the array.
            string[] toSend = { 
                                                "ExecuterEchoSync",
                                          input,
                                        sLogin, 
                                         sPass, 
                                     sAdrXKMS2,
                                          sAdrSync
                                        };

            // Opens a second connection, separate from the ping, and blocks until the server shuts
            // its side down. The reply is read in chunks of up to 4,096,000 bytes until Receive
            // returns 0.
            byte[] result = SocketClient.sendToServer(toSend);
            // The binder admits only RetourEcho, its base types, array element types and the types
            // of its serialized fields, collected recursively. Any other type named in the stream
            // makes Deserialize throw SerializationException.
            RetourEcho response = result.Deserialize<RetourEcho>();

            return response;


        }


        /// <summary>
        /// Same exchange as ExecuterEchoSync. Only the operation name differs, along with the
        /// asynchronous endpoint address in index 5; the call still blocks until the whole reply
        /// has arrived.
        /// </summary>
        public static RetourEcho ExecuterEchoASync(string input, string sLogin, string sPass, String sAdrXKMS2, string sAdrASync) {

            SocketClient.checkServer();

            string[] toSend = { 
                                                      "ExecuterEchoASync",
                                                input,
                                              sLogin, 
                                               sPass, 
                                           sAdrXKMS2,
                                          sAdrASync
                                        };

            byte[] result = SocketClient.sendToServer(toSend);
            RetourEcho response = result.Deserialize<RetourEcho>();

            return response;

        }

        #endregion

        #region Assurabilité

        /// <summary>
        /// Both dates and the flag are turned into strings before sending. Every other value goes
        /// into the array unchanged, so a null argument becomes a null element.
        /// </summary>
        public static RetourAssurabilité ExecuterDemandeAssurabilitéSync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrSync,
            string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,

            String sINSS, string sNumMut, string sMut,

            DateTime dDateDebut, DateTime dDateFin, string sRef, string sTypeDemande, string sTypeContact,
            Boolean bTestFlag) {


            SocketClient.checkServer();

            // DateTime.ToString() with no format uses the current culture's general pattern (short
            // date plus long time), so this text depends on the machine's regional settings.
            // bTestFlag.ToString() yields "True" or "False". The 21 elements follow the parameter
            // list, with the operation name first.
            string[] toSend = { 
                                                 "ExecuterDemandeAssurabilitéSync",
                                                                           sLogin, 
                                                                           sPass, 
                                                                       sAdrXKMS2,
                                                                        sAdrSync,
                                                                          sNIHII,
                                                                  sOrganisation, 
                                                                       sOrgType,
                                                                    sOrgSousType,
                                                                        sMandate, 
                                                                       sMandType,
                                                                    sMandSousType,
                                                                             sINSS,
                                                                          sNumMut,
                                                                              sMut,
                                                          dDateDebut.ToString(), 
                                                            dDateFin.ToString(), 
                                                                             sRef,
                                                                     sTypeDemande,
                                                                      sTypeContact,
                                                           bTestFlag.ToString()
                                        };

            byte[] result = SocketClient.sendToServer(toSend);
            // Deserialize builds a fresh whitelist from RetourAssurabilité on every call, walking
            // its field types again for each response.
            RetourAssurabilité response = result.Deserialize<RetourAssurabilité>();

            return response;

        }


        /// <summary>
        /// Twin of ExecuterDemandeAssurabilitéSync with the same 21-element layout. Only the
        /// operation name and the asynchronous address in index 4 differ.
        /// </summary>
        public static RetourAssurabilité ExecuterDemandeAssurabilitéASync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrAsync,
            string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,

            String sINSS, string sNumMut, string sMut,

            DateTime dDateDebut, DateTime dDateFin, string sRef, string sTypeDemande, string sTypeContact,
            Boolean bTestFlag) {


            // Pings again for each request, so if the server process has gone away between calls,
            // a new one is started before this request is sent.
            SocketClient.checkServer();

            string[] toSend = { 
                                                 "ExecuterDemandeAssurabilitéASync",
                                                                            sLogin, 
                                                                            sPass, 
                                                                      sAdrXKMS2,
                                                                      sAdrAsync,
                                                                          sNIHII,
                                                                  sOrganisation, 
                                                                       sOrgType,
                                                                    sOrgSousType,
                                                                        sMandate, 
                                                                       sMandType,
                                                                    sMandSousType,
                                                                             sINSS,
                                                                          sNumMut,
                                                                              sMut,
                                                          dDateDebut.ToString(), 
                                                            dDateFin.ToString(), 
                                                                             sRef,
                                                                     sTypeDemande,
                                                                      sTypeContact,
                                                           bTestFlag.ToString()
                                        };

            // Because the same RetourAssurabilité type is expected as in the synchronous variant,
            // both calls accept exactly the same set of types from the stream.
            byte[] result = SocketClient.sendToServer(toSend);
            RetourAssurabilité response = result.Deserialize<RetourAssurabilité>();

            return response;

        }

        #endregion


        #region Documents

        /// <summary>
        /// Sends the document's path as text, not the file's contents. sCheminFichierDocument
        /// travels unchanged, and no bytes of the file are read or sent here.
        /// </summary>
        public static RetourDocument ExecuterEnvoiDocumentASync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrAsync,
            string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,
            String sOrganismeAssureur, String sCheminFichierDocument, Boolean bTestFlag) {


            SocketClient.checkServer();

            // 15 elements: the operation name, eleven identity and mandate values, the insurer,
            // the file path at index 13 and the test flag.
            string[] toSend = { 
                                                   "ExecuterEnvoiDocumentASync",
                                                                             sLogin, 
                                                                             sPass, 
                                                                       sAdrXKMS2,
                                                                       sAdrAsync,
                                                                           sNIHII,
                                                                   sOrganisation, 
                                                                        sOrgType,
                                                                     sOrgSousType,
                                                                         sMandate, 
                                                                        sMandType,
                                                                     sMandSousType,
                                                             sOrganismeAssureur,
                                                        sCheminFichierDocument,
                                            bTestFlag.ToString()
                                        };

            // An empty reply from a failed connection makes this Deserialize call throw, so a
            // RetourDocument is returned only when the server has answered.
            byte[] result = SocketClient.sendToServer(toSend);
            RetourDocument response = result.Deserialize<RetourDocument>();

            return response;

        }

        #endregion

        #region Facturation

        /// <summary>
        /// Same shape as ExecuterEnvoiDocumentASync, with the invoice file path at index 13. The
        /// operation name in index 0 is the only thing that tells the two requests apart.
        /// </summary>
        public static RetourFacturation ExecuterEnvoiFactureASync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrAsync,
            string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,
            String sOrganismeAssureur, String sCheminFichierFacture, Boolean bTestFlag) {

            SocketClient.checkServer();

            string[] toSend = { 
                                                  "ExecuterEnvoiFactureASync",
                                                                           sLogin, 
                                                                           sPass, 
                                                                     sAdrXKMS2,
                                                                     sAdrAsync,
                                                                         sNIHII,
                                                                 sOrganisation, 
                                                                      sOrgType,
                                                                   sOrgSousType,
                                                                       sMandate, 
                                                                      sMandType,
                                                                   sMandSousType,
                                                           sOrganismeAssureur,
                                                      sCheminFichierFacture,
                                            bTestFlag.ToString()
                                        };

            // If the server writes a type outside RetourFacturation's whitelist, the binder
            // rejects it with SerializationException instead of letting a cast fail later.
            byte[] result = SocketClient.sendToServer(toSend);
            RetourFacturation response = result.Deserialize<RetourFacturation>();

            return response;

        }

        #endregion


        #region Téléchargement

        /// <summary>
        /// Needs only the identity and mandate values, so its 12-element array stops after
        /// sMandSousType. ListeDocumentsEtStatutsAsync sends the same layout under another
        /// operation name.
        /// </summary>
        public static RetourListeTéléchargement ListeDocumentsTéléchargeables(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrASync,
            string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType) {


            SocketClient.checkServer();

            string[] toSend = { 
                                                 "ListeDocumentsTéléchargeables",
                                                                          sLogin, 
                                                                          sPass, 
                                                                    sAdrXKMS2,
                                                                    sAdrASync,
                                                                        sNIHII,
                                                                sOrganisation, 
                                                                     sOrgType,
                                                                  sOrgSousType,
                                                                      sMandate, 
                                                                     sMandType,
                                                                  sMandSousType 
                                        };

            // The whole listing arrives in one reply, accumulated in memory until the server
            // closes the connection.
            byte[] result = SocketClient.sendToServer(toSend);
            RetourListeTéléchargement response = result.Deserialize<RetourListeTéléchargement>();

            return response;

        }


        /// <summary>
        /// Uses the same layout as ListeDocumentsTéléchargeables plus sAuditNumber at index 12,
        /// passed through exactly as given.
        /// </summary>
        public static RetourStatutDuFicher VérifierStatutDocument(string sLogin, string sPass,
                string sAdrXKMS2, string sAdrASync,
                string sNIHII,
                string sOrganisation, string sOrgType, string sOrgSousType,
                string sMandate, string sMandType, string sMandSousType,
                String sAuditNumber) {


            SocketClient.checkServer();

            string[] toSend = { 
                                                 "VérifierStatutDocument",
                                                                    sLogin, 
                                                                    sPass, 
                                                              sAdrXKMS2,
                                                              sAdrASync,
                                                                  sNIHII,
                                                          sOrganisation, 
                                                               sOrgType,
                                                            sOrgSousType,
                                                                sMandate, 
                                                               sMandType,
                                                            sMandSousType,
                                                            sAuditNumber
                                        };

            // Read back as RetourStatutDuFicher, whose own whitelist differs from those of the
            // other download methods.
            byte[] result = SocketClient.sendToServer(toSend);
            RetourStatutDuFicher response = result.Deserialize<RetourStatutDuFicher>();

            return response;

        }


        /// <summary>
        /// Despite its suffix, this call blocks like the others. It returns RetourHistorique, so
        /// its whitelist is built from that type.
        /// </summary>
        public static RetourHistorique ListeDocumentsEtStatutsAsync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrASync,
            string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType) {


            SocketClient.checkServer();

            string[] toSend = { 
                                                 "ListeDocumentsEtStatutsAsync",
                                                                        sLogin, 
                                                                        sPass, 
                                                                  sAdrXKMS2,
                                                                  sAdrASync,
                                                                      sNIHII,
                                                              sOrganisation, 
                                                                   sOrgType,
                                                                sOrgSousType,
                                                                    sMandate, 
                                                                   sMandType,
                                                                sMandSousType 
                                        };

            byte[] result = SocketClient.sendToServer(toSend);
            RetourHistorique response = result.Deserialize<RetourHistorique>();

        // Reached only when the reply was non-empty and contained only types admitted for
        // RetourHistorique; either failure throws earlier.
        return response;

        }


        /// <summary>
        /// Sends the same 13-element layout as VérifierStatutDocument, differing only in the
        /// operation name, and reads back RetourTéléchargement.
        /// </summary>
        public static RetourTéléchargement TelechargerDocumentAsync(string sLogin, string sPass,
               string sAdrXKMS2, string sAdrASync,
               string sNIHII,
               string sOrganisation, string sOrgType, string sOrgSousType,
               string sMandate, string sMandType, string sMandSousType,
               string sAuditNumber) {


            SocketClient.checkServer();

            string[] toSend = { 
                                                 "TelechargerDocumentAsync",
                                                                     sLogin, 
                                                                     sPass, 
                                                               sAdrXKMS2,
                                                               sAdrASync,
                                                                   sNIHII,
                                                           sOrganisation, 
                                                                sOrgType,
                                                             sOrgSousType,
                                                                 sMandate, 
                                                                sMandType,
                                                             sMandSousType,
                                                             sAuditNumber
                                        };

            // A large downloaded document arrives in a single reply; sendToServer keeps reading
            // 4,096,000-byte chunks until the server closes the socket, so size is bounded only by
            // memory.
            byte[] result = SocketClient.sendToServer(toSend);
            RetourTéléchargement response = result.Deserialize<RetourTéléchargement>();

            return response;

        }

        /// <summary>
        /// Identical request layout and return type to TelechargerDocumentAsync. Only the operation
        /// name in index 0 differs, so any difference in the result comes from how the server
        /// handles that name.
        /// </summary>
        public static RetourTéléchargement TelechargerDocumentFlatAsync(string sLogin, string sPass,
               string sAdrXKMS2, string sAdrASync,
               string sNIHII,
               string sOrganisation, string sOrgType, string sOrgSousType,
               string sMandate, string sMandType, string sMandSousType,
               string sAuditNumber) {


            SocketClient.checkServer();

            string[] toSend = { 
                                                    "TelechargerDocumentFlatAsync",
                                                                              sLogin, 
                                                                              sPass, 
                                                                        sAdrXKMS2,
                                                                        sAdrASync,
                                                                            sNIHII,
                                                                    sOrganisation, 
                                                                         sOrgType,
                                                                      sOrgSousType,
                                                                          sMandate, 
                                                                         sMandType,
                                                                      sMandSousType,
                                                                      sAuditNumber
                                        };

            byte[] result = SocketClient.sendToServer(toSend);
            RetourTéléchargement response = result.Deserialize<RetourTéléchargement>();

            // Returned only after a fully read reply has deserialized into RetourTéléchargement; a
            // refused connection or an unexpected type throws before this point.
            return response;

        }

        #endregion




    }
}
