/*
 * Reads and writes whole files through FileStreams opened for asynchronous I/O with a 4096-byte
 * buffer. The text methods encode and decode with ASCII. The write methods first create any
 * missing parent directory, then create or truncate the target file.
 */
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Syvetix.IO {
    public static class AsyncOperations {
        public async static Task<byte[]> ReadAllBytesAsync(string filePath) {
            // FileShare.Read lets other readers open the file meanwhile; the buffer is sized from
            // the file length and handed to a single ReadAsync call.
            using(var file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, true)) {
                var buff = new byte[file.Length];
                await file.ReadAsync(buff, 0, (int)file.Length);
                return buff;
            }
        }

        public async static Task<string> ReadTextAsync(string filePath) {
            using(var sourceStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, true)) {
                var sb = new StringBuilder();
                var buffer = new byte[0x1000];
                int numRead;
                // Reads chunks of 4 KB until ReadAsync returns 0, which marks the end of the file;
                // each chunk is decoded on its own.
                while((numRead = await sourceStream.ReadAsync(buffer, 0, buffer.Length)) != 0) {
                    var text = Encoding.ASCII.GetString(buffer, 0, numRead);
                    sb.Append(text);
                }
                return sb.ToString();
            }
        }

        public async static Task WriteAllBytesAsync(string filePath, byte[] fileBytes) {
            var directory = Path.GetDirectoryName(filePath);
            // A bare file name such as "out.txt" has an empty directory, so nothing is created and
            // the file is written relative to the current directory.
            if(!string.IsNullOrEmpty(directory)) {
                Directory.CreateDirectory(directory);
            }
            // FileShare.None keeps other handles out while writing, and FileMode.Create overwrites
            // an existing file.
            using(var sourceStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None, 4096, true)) {
                await sourceStream.WriteAsync(fileBytes, 0, fileBytes.Length);
            }
        }

        public async static Task WriteTextAsync(string filePath, string text) {
            var directory = Path.GetDirectoryName(filePath);
            if(!string.IsNullOrEmpty(directory)) {
                Directory.CreateDirectory(directory);
            }
            var encodedText = Encoding.ASCII.GetBytes(text);
            using(var sourceStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None, 4096, true)) {
                await sourceStream.WriteAsync(encodedText, 0, encodedText.Length);
            }
        }
    }
}
