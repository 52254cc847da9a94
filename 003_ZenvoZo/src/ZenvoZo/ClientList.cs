using System.Collections;

namespace ZenvoZo
{
    /// <summary>
    /// A signed-in contact, as its last presence packet gave it.
    /// </summary>
    internal class Client
    {
        /// <summary>The contact key: name + "[" + IP + "]".</summary>
        public string Get_User;
        public string IP, pm, dept, email, phoneno;
        /// <summary>The JPEG bytes of the contact's picture, when PicReceived.</summary>
        public byte[] buffer;
        public bool PicReceived = false;
    }

    internal class ClientList
    {
        public static ArrayList ListofClients = new ArrayList();

        /// <summary>
        /// newList true starts an empty list (at sign-in); false works on the current one.
        /// </summary>
        public ClientList(bool newList)
        {
            if (newList)
                ListofClients = new ArrayList();
        }

        /// <summary>
        /// The client whose Get_User is user, or, with user empty, whose IP is ip; else null.
        /// </summary>
        public Client SearchforClient(string user, string ip)
        {
            foreach (Client c in ListofClients)
            {
                if (user != "" ? c.Get_User == user : c.IP == ip)
                    return c;
            }
            return null;
        }
    }
}
