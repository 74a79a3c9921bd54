/*
 * Creates Guids with the Windows UuidCreateSequential call, and falls back to a random
 * Guid.NewGuid when that call does not return RPC_S_OK, which is 0.
 */
using System;
using System.Runtime.InteropServices;

namespace Syvetix.Types {
    public static class SequentialGuid {
        private const int RPC_S_OK = 0;

        [DllImport("rpcrt4.dll", SetLastError = true)]
        private static extern int UuidCreateSequential(out Guid guid);

        public static Guid NewGuid() {
            Guid guid;
            if(UuidCreateSequential(out guid) == RPC_S_OK) {
                var b = guid.ToByteArray();
                byte[] b_prime = new byte[16];
                // Reverses the byte order of the first four-byte group and of each of the next two
                // two-byte groups; bytes 8 to 15 are copied unchanged.
                b_prime[3] = b[0];
                b_prime[2] = b[1];
                b_prime[1] = b[2];
                b_prime[0] = b[3];
                b_prime[5] = b[4];
                b_prime[4] = b[5];
                b_prime[7] = b[6];
                b_prime[6] = b[7];
                b_prime[8] = b[8];
                b_prime[9] = b[9];
                b_prime[10] = b[10];
                b_prime[11] = b[11];
                b_prime[12] = b[12];
                b_prime[13] = b[13];
                b_prime[14] = b[14];
                b_prime[15] = b[15];
                return new Guid(b_prime);
            }
            return Guid.NewGuid();
        }
    }
}
