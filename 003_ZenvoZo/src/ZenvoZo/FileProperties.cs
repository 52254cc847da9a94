using System;

namespace ZenvoZo
{
    /// <summary>
    /// A file accepted from sender, received into savePath; ordered by file name.
    /// </summary>
    internal class FileProperties : IComparable
    {
        public string filename, savePath, sender;
        public long received = 0;

        public FileProperties(string filename, string savePath, string sender)
        {
            this.filename = filename;
            this.savePath = savePath;
            this.sender = sender;
        }

        public int CompareTo(object obj)
        {
            return string.Compare(filename, ((FileProperties)obj).filename, StringComparison.Ordinal);
        }
    }
}
