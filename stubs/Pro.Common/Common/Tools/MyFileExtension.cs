// Stand-in for the maker's Pro.Common.Tools file-type check: tells a file's type from its first
// bytes.
using System.IO;

namespace Pro.Common.Tools
{
    public enum EFileType
    {
        Other,
        Jpg,
        Png,
        Gif,
        Bmp,
        Zip,
        Gzip
    }

    public static class MyFileExtension
    {
        /// <summary>
        /// The type named by the file's signature; a missing, empty or unknown file is Other.
        /// </summary>
        public static EFileType GetFileExtension(string aPath)
        {
            byte[] head = new byte[4];
            if (!File.Exists(aPath))
            {
                return EFileType.Other;
            }
            using (FileStream stream = File.OpenRead(aPath))
            {
                if (stream.Read(head, 0, head.Length) < 2)
                {
                    return EFileType.Other;
                }
            }
            if (head[0] == 0xFF && head[1] == 0xD8) return EFileType.Jpg;
            if (head[0] == 0x89 && head[1] == 0x50 && head[2] == 0x4E && head[3] == 0x47) return EFileType.Png;
            if (head[0] == 0x47 && head[1] == 0x49 && head[2] == 0x46) return EFileType.Gif;
            if (head[0] == 0x42 && head[1] == 0x4D) return EFileType.Bmp;
            if (head[0] == 0x50 && head[1] == 0x4B && head[2] == 0x03 && head[3] == 0x04) return EFileType.Zip;
            if (head[0] == 0x1F && head[1] == 0x8B) return EFileType.Gzip;
            return EFileType.Other;
        }
    }
}
