namespace ZenvoZo
{
    /// <summary>
    /// A presence packet of one code ("B", "R" or "D") that invoke sends.
    /// </summary>
    internal abstract class Packet
    {
        protected Form1 frm;
        public string Packet_String;

        public Packet(Form1 frm, string str)
        {
            this.frm = frm;
            Packet_String = str;
        }

        public abstract void invoke();
    }
}
