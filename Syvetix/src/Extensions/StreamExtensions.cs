/*
 * Copies a stream from its current position to its end into a byte array.
 */
using System.IO;

namespace Syvetix.Extensions
{
    public static class StreamExtensions
    {
        public static byte[] ReadFully(this Stream input)
        {
            //https://stackoverflow.com/questions/221925/creating-a-byte-array-from-a-stream
            byte[] buffer = new byte[16 * 1024];

            using (var ms = new MemoryStream())
            {
                int read;

                // Reads in 16 KB blocks until Read returns 0, which marks the end of the stream. A
                // short read just writes fewer bytes.
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    ms.Write(buffer, 0, read);

                return ms.ToArray();
            }
        }
    }
}
