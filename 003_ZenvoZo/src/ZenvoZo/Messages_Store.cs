using System.Collections;

namespace ZenvoZo
{
    /// <summary>
    /// What has arrived and not yet been shown; MWindow.Delegator_Tick polls it.
    /// </summary>
    internal static class Messages_Store
    {
        /// <summary>Contact keys, one for each entry that came in and is unseen.</summary>
        public static ArrayList newContacts = new ArrayList();
        /// <summary>Contact key to the ArrayList of strings received from it.</summary>
        public static Hashtable MessagesList = new Hashtable();
    }
}
