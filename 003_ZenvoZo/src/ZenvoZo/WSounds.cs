using System.Media;
using System.Threading;

namespace ZenvoZo
{
    internal class WSounds
    {
        /// <summary>
        /// Plays a .wav from the working folder that many times, on a thread of its own. Mono's
        /// player never finishes on a machine with no sound device, so a play that outlasts five
        /// seconds a time is stopped.
        /// </summary>
        public void Play(string file, int times)
        {
            Thread player = new Thread(delegate()
            {
                try
                {
                    SoundPlayer sound = new SoundPlayer(file);
                    for (int i = 0; i < times; i++)
                        sound.PlaySync();
                }
                catch
                {
                }
            });
            player.IsBackground = true;
            player.Start();
            Thread watch = new Thread(delegate()
            {
                if (!player.Join(5000 * times))
                    player.Abort();
            });
            watch.IsBackground = true;
            watch.Start();
        }
    }
}
