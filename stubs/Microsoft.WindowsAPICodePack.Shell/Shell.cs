// Stand-in for Microsoft.WindowsAPICodePack.Shell: a file found by its path, and whether it is a
// shell link (a .lnk shortcut, which starts with the link header's size and class id).
using System;
using System.IO;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public class ShellObject
    {
        protected ShellObject(string path)
        {
            ParsingName = path;
        }

        public string ParsingName { get; private set; }

        public static ShellObject FromParsingName(string parsingName)
        {
            if (File.Exists(parsingName)) return new ShellFile(parsingName);
            if (Directory.Exists(parsingName)) return new ShellObject(parsingName);
            throw new FileNotFoundException("No shell item has this name.", parsingName);
        }
    }

    public class ShellFile : ShellObject
    {
        private static readonly byte[] LinkHeader = { 0x4C, 0, 0, 0, 0x01, 0x14, 0x02, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };

        internal ShellFile(string path) : base(path)
        {
        }

        public bool IsLink
        {
            get
            {
                byte[] head = new byte[LinkHeader.Length];
                using (FileStream stream = File.OpenRead(ParsingName))
                {
                    if (stream.Read(head, 0, head.Length) != head.Length) return false;
                }
                for (int i = 0; i < head.Length; i++)
                    if (head[i] != LinkHeader[i]) return false;
                return true;
            }
        }
    }
}
