// Stand-in for the MyCareNet client library, which is not here: no network, each answer is
// computed from the call's input or from the in-memory mailbox. Login, password, addresses,
// NIHII, organisation and mandate are passed through unchecked. See the README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace MyCareNet.Client.MYCN4WD.Model
{
    public static class Echo
    {
        [Serializable]
        public class RetourEcho
        {
            public string Erreur = "";
            public string Réponse;
            public string NuméroAudit;
        }

        public static RetourEcho ExecuterEchoSync(string input, string sLogin, string sPass, string sAdrXKMS2, string sAdrSync)
        {
            RetourEcho retour = new RetourEcho();
            retour.Réponse = input;
            return retour;
        }

        public static RetourEcho ExecuterEchoASync(string input, string sLogin, string sPass, string sAdrXKMS2, string sAdrASync)
        {
            RetourEcho retour = new RetourEcho();
            retour.NuméroAudit = BoîteAuxLettres.Poster("Echo", Encoding.UTF8.GetBytes(input ?? "")).NuméroAudit;
            return retour;
        }
    }

    public static class Assurabilité
    {
        [Serializable]
        public class RetourAssurabilité
        {
            public string Erreur = "";
            public string INSS;
            public string NuméroMutuelle;
            public string Mutuelle;
            public DateTime DateDébut;
            public DateTime DateFin;
            public string Référence;
            public bool Assuré;
            public string NuméroAudit;
        }

        /// <summary>
        /// 11 digits, the last two being 97 minus the first nine modulo 97
        /// (with a 2 before them for people born from 2000 on)
        /// </summary>
        static bool INSSValide(string sINSS)
        {
            long numéro;
            if (sINSS == null || sINSS.Length != 11 || !long.TryParse(sINSS, out numéro) || numéro < 0)
                return false;
            long contrôle = numéro % 100, base9 = numéro / 100;
            return contrôle == 97 - base9 % 97 || contrôle == 97 - (2000000000L + base9) % 97;
        }

        public static RetourAssurabilité ExecuterDemandeAssurabilitéSync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrSync, string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,
            string sINSS, string sNumMut, string sMut,
            DateTime dDateDebut, DateTime dDateFin, string sRef, string sTypeDemande, string sTypeContact,
            bool bTestFlag)
        {
            RetourAssurabilité retour = new RetourAssurabilité();
            retour.INSS = sINSS;
            retour.NuméroMutuelle = sNumMut;
            retour.Mutuelle = sMut;
            retour.DateDébut = dDateDebut;
            retour.DateFin = dDateFin;
            retour.Référence = sRef;
            if (!INSSValide(sINSS))
                retour.Erreur = "INSS invalide : " + sINSS;
            else if (dDateFin < dDateDebut)
                retour.Erreur = "Période invalide : la fin précède le début";
            retour.Assuré = retour.Erreur == "";
            return retour;
        }

        public static RetourAssurabilité ExecuterDemandeAssurabilitéASync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrAsync, string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,
            string sINSS, string sNumMut, string sMut,
            DateTime dDateDebut, DateTime dDateFin, string sRef, string sTypeDemande, string sTypeContact,
            bool bTestFlag)
        {
            RetourAssurabilité retour = ExecuterDemandeAssurabilitéSync(sLogin, sPass, sAdrXKMS2, sAdrAsync, sNIHII,
                sOrganisation, sOrgType, sOrgSousType, sMandate, sMandType, sMandSousType,
                sINSS, sNumMut, sMut, dDateDebut, dDateFin, sRef, sTypeDemande, sTypeContact, bTestFlag);
            MemoryStream contenu = new MemoryStream();
            new XmlSerializer(typeof(RetourAssurabilité)).Serialize(contenu, retour);
            retour.NuméroAudit = BoîteAuxLettres.Poster("Assurabilité " + sINSS, contenu.ToArray()).NuméroAudit;
            return retour;
        }
    }

    public static class Documents
    {
        [Serializable]
        public class RetourDocument
        {
            public string Erreur = "";
            public string OrganismeAssureur;
            public string NuméroAudit;
            public string Nom;
            public long Taille;
        }

        /// <summary>
        /// Posts the file for the insurer given and fills the answer
        /// </summary>
        internal static T Envoyer<T>(T retour, string sOrganismeAssureur, string sChemin) where T : RetourDocument
        {
            retour.OrganismeAssureur = sOrganismeAssureur;
            Message message = BoîteAuxLettres.PosterFichier(sChemin, out retour.Erreur);
            if (message != null)
            {
                retour.NuméroAudit = message.NuméroAudit;
                retour.Nom = message.Nom;
                retour.Taille = message.Contenu.Length;
            }
            return retour;
        }

        public static RetourDocument ExecuterEnvoiDocumentASync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrAsync, string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,
            string sOrganismeAssureur, string sCheminFichierDocument, bool bTestFlag)
        {
            return Envoyer(new RetourDocument(), sOrganismeAssureur, sCheminFichierDocument);
        }
    }

    public static class Facturation
    {
        [Serializable]
        public class RetourFacturation : Documents.RetourDocument
        {
        }

        public static RetourFacturation ExecuterEnvoiFactureASync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrAsync, string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,
            string sOrganismeAssureur, string sCheminFichierFacture, bool bTestFlag)
        {
            return Documents.Envoyer(new RetourFacturation(), sOrganismeAssureur, sCheminFichierFacture);
        }
    }

    public static class Téléchargement
    {
        [Serializable]
        public class RetourListeTéléchargement
        {
            public string Erreur = "";
            public List<Message> Documents;
        }

        [Serializable]
        public class RetourStatutDuFicher
        {
            public string Erreur = "";
            public string NuméroAudit;
            public string Statut;
        }

        [Serializable]
        public class RetourTéléchargement
        {
            public string Erreur = "";
            public string NuméroAudit;
            public string Nom;
            public byte[] Contenu;
            public string ContenuTexte;
        }

        public static RetourListeTéléchargement ListeDocumentsTéléchargeables(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrASync, string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType)
        {
            RetourListeTéléchargement retour = new RetourListeTéléchargement();
            retour.Documents = BoîteAuxLettres.Messages.FindAll(m => m.Statut == BoîteAuxLettres.Disponible);
            return retour;
        }

        public static RetourStatutDuFicher VérifierStatutDocument(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrASync, string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,
            string sAuditNumber)
        {
            RetourStatutDuFicher retour = new RetourStatutDuFicher();
            retour.NuméroAudit = sAuditNumber;
            Message message = BoîteAuxLettres.Trouver(sAuditNumber, out retour.Erreur);
            if (message != null)
                retour.Statut = message.Statut;
            return retour;
        }

        /// <summary>
        /// The message's content, as bytes or as text; the message is then downloaded
        /// </summary>
        static RetourTéléchargement Télécharger(string sAuditNumber, bool texte)
        {
            RetourTéléchargement retour = new RetourTéléchargement();
            retour.NuméroAudit = sAuditNumber;
            Message message = BoîteAuxLettres.Trouver(sAuditNumber, out retour.Erreur);
            if (message != null)
            {
                retour.Nom = message.Nom;
                if (texte)
                    retour.ContenuTexte = Encoding.UTF8.GetString(message.Contenu);
                else
                    retour.Contenu = message.Contenu;
                message.Statut = BoîteAuxLettres.Téléchargé;
            }
            return retour;
        }

        public static RetourTéléchargement TelechargerDocumentAsync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrASync, string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,
            string sAuditNumber)
        {
            return Télécharger(sAuditNumber, false);
        }

        public static RetourTéléchargement TelechargerDocumentFlatAsync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrASync, string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType,
            string sAuditNumber)
        {
            return Télécharger(sAuditNumber, true);
        }
    }

    public static class Historique
    {
        [Serializable]
        public class RetourHistorique
        {
            public string Erreur = "";
            public List<Message> Documents;
        }

        public static RetourHistorique ListeDocumentsEtStatutsAsync(string sLogin, string sPass,
            string sAdrXKMS2, string sAdrASync, string sNIHII,
            string sOrganisation, string sOrgType, string sOrgSousType,
            string sMandate, string sMandType, string sMandSousType)
        {
            RetourHistorique retour = new RetourHistorique();
            retour.Documents = new List<Message>(BoîteAuxLettres.Messages);
            return retour;
        }
    }
}
