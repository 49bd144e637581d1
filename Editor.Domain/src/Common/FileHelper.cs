/*
 * Counts lines in a file in two ways. Both log any error and return the count reached so far,
 * which is 0 if the file cannot be opened.
 */
using System;
using System.IO;
using System.Text;

namespace Editor.Domain.Common
{
    public class FileHelper
    {
        #region GetMaxCount
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetMaxCount(string aFilePath)
        {
            int result = 0;
            try
            {
                // FileShare.None makes the open fail while any other handle to the file is open;
                // reading in 1 MB blocks keeps memory bounded for large files.
                using (FileStream aStream = new FileStream(aFilePath, FileMode.Open, FileAccess.Read, FileShare.None, 1024 * 1024))
                {
                    byte[] aValue = new byte[1024 * 1024];
                    int aCount;
                    do
                    {
                        aCount = aStream.Read(aValue, 0, aValue.Length);
                        for (int i = 0; i < aCount; i++)
                        {
                            // Counts newline bytes rather than lines, so the text "a\nb" gives 1
                            // and a trailing unterminated line is not counted.
                            if (aValue[i] == 10)
                            {
                                result++;
                            }
                        }
                    }
                    while (aCount > 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetMaxCount(string aFilePath, Encoding aEncoding)
        {
            int result = 0;
            try
            {
                using (StreamReader aStream = new StreamReader(aFilePath, aEncoding))
                {
                    // ReadLine counts every line, terminated or not, and treats \r\n, \r or \n as
                    // a break: "a\nb" gives 2, "a\n" gives 1, and an empty file gives 0.
                    while (aStream.ReadLine() != null)
                    {
                        result++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return result;
        }
        #endregion
    }
}
