/*
 * Relays calls from remote clients to one observer registered in the hosting process. A client
 * calls a method on MyRemotableObject, which gets the Cache singleton and calls the matching Cache
 * member. That member forwards the same arguments to the static Observer. The only shared state is
 * that static Observer field. Attach must run before any client call.
 */
using System;



namespace RemotableObjects
{
	/// <summary>
	/// The host implements this callback contract, and each member receives the relayed arguments
	/// exactly as the remote caller passed them.
	/// </summary>
	public interface IObserver
	{
		void Notify(string text);
        void DeliverMessage(string ContactName, string Message);
        void SendVideoBuffer(string Client, byte[] Frame);
        void SendVoiceBuffer(string Client, byte[] Frame);
        void SendFile(string Client, string filename, long filesize, byte[] Frame);
        void ConfVideo(string Client, byte[] Frame);
        void ConfVoice(string Client, byte[] Frame);
        
        
    }

    public class Cache
    {

        private static Cache myInstance = null;
        /// <summary>
        /// Only one observer is held, and each Attach replaces the previous one. Every Cache method
        /// dereferences it without a check, so a call made before Attach throws
        /// NullReferenceException.
        /// </summary>
        public static IObserver Observer;

        //Our classes private constructor
        private Cache() { }

        public static void Attach(IObserver observer)
        {
            Observer = observer;
        }


        //Static function to get an Instance of our Singleton :)
        public static Cache GetInstance()
        {

            //If Instance is null then only we instanciate it :)
            if (myInstance == null)
            {
                // The instance is created on the first call, and later calls return that same
                // object. It holds no state of its own, because the observer is static.
                myInstance = new Cache();
            }

            //Return our singleton pattern instance
            return myInstance;
        }

        /// <summary>
        /// This property is write-only: assigning a value hands the text to Observer.Notify, and
        /// nothing is stored.
        /// </summary>
        public string MessageString
        {
            set
            {
                Observer.Notify(value);
            }
        }
        public void SendMessage(string Contact, string Message)
        {
            Observer.DeliverMessage(Contact, Message);
        }
        /// <summary>
        /// Internal, so these relays are reached only from within this assembly, through
        /// MyRemotableObject.
        /// </summary>
        internal void Set_Video_Frame(string Client, byte[] Frame)
        {
            Observer.SendVideoBuffer(Client, Frame);

        }
        internal void Set_Voice_Frame(string Client, byte[] Frame)
        {
            Observer.SendVoiceBuffer(Client, Frame);
        }
        internal void TransferFile(string Client, string filename, long filesize, byte[] Frame)
        {
            Observer.SendFile(Client, filename, filesize, Frame);
        }
        internal void ConfVideo(string Client, byte[] Frame)
        {
            Observer.ConfVideo(Client, Frame);
        }
        internal void ConfVoice(string Client, byte[] Frame)
        {
            Observer.ConfVoice(Client, Frame);
        }
    }


    /// <summary>
    /// Derives from MarshalByRefObject, so remote callers get a proxy and each method runs in the
    /// hosting process, where the attached observer lives.
    /// </summary>
    public class MyRemotableObject : MarshalByRefObject
    {

        public MyRemotableObject()
        {
        }

        public void SetMessage(string message)
        {
            Cache.GetInstance().MessageString = message;
        }


        public void SendVideoBuffer(string Client, byte[] Frame)
        {
            Cache.GetInstance().Set_Video_Frame(Client, Frame);
        }

        public void SendVoiceBuffer(string Client, byte[] Frame)
        {
            Cache.GetInstance().Set_Voice_Frame(Client, Frame);
        }
        public void DeliverMessage(string ContactName, string Message)
        {
            Cache.GetInstance().SendMessage(ContactName, Message);
        }
        /// <summary>
        /// filesize is forwarded alongside Frame without being compared to Frame.Length.
        /// </summary>
        public void SendFile(string Client, string filename, long filesize, byte[] Frame)
        {
            Cache.GetInstance().TransferFile(Client, filename, filesize, Frame);
        }

        public void ConfVideo(string Client, byte[] Frame)
        {
            Cache.GetInstance().ConfVideo(Client, Frame);
        }
        public void ConfVoice(string Client, byte[] Frame)
        {
            Cache.GetInstance().ConfVoice(Client, Frame);
        }
    }
}
