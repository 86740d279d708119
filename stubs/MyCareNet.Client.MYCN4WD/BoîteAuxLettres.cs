// Stand-in for the MyCareNet client library, which is not here: an in-memory mailbox stands for
// the insurers' asynchronous mailbox of the MyCareNet network. See the README.
using System;
using System.Collections.Generic;
using System.IO;

namespace MyCareNet.Client.MYCN4WD.Model
{
    /// <summary>
    /// A message of the mailbox; lists carry it without its content
    /// </summary>
    [Serializable]
    public class Message
    {
        public string NuméroAudit;
        public string Nom;
        public string Statut;
        [NonSerialized]
        public byte[] Contenu;
    }

    /// <summary>
    /// The mailbox: it lives as long as the process
    /// </summary>
    static class BoîteAuxLettres
    {
        public const string Disponible = "disponible";
        public const string Téléchargé = "téléchargé";

        public static readonly List<Message> Messages = new List<Message>();

        public static Message Poster(string nom, byte[] contenu)
        {
            Message message = new Message();
            message.NuméroAudit = (Messages.Count + 1).ToString("D10");
            message.Nom = nom;
            message.Contenu = contenu;
            message.Statut = Disponible;
            Messages.Add(message);
            return message;
        }

        /// <summary>
        /// The message with that audit number, or null with the error
        /// </summary>
        public static Message Trouver(string numéroAudit, out string erreur)
        {
            Message message = Messages.Find(m => m.NuméroAudit == numéroAudit);
            erreur = message == null ? "Numéro d'audit inconnu : " + numéroAudit : "";
            return message;
        }

        /// <summary>
        /// Posts the file at that path, named by its file name, or null with the error
        /// </summary>
        public static Message PosterFichier(string chemin, out string erreur)
        {
            erreur = "";
            if (!File.Exists(chemin))
            {
                erreur = "Fichier introuvable : " + chemin;
                return null;
            }
            return Poster(Path.GetFileName(chemin), File.ReadAllBytes(chemin));
        }
    }
}
