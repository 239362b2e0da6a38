/*
 * Derives small numeric keys and XOR-masks byte data for logger exchanges. Each instance draws a
 * random seed once. The two key methods both call Dh2 with p as the modulus, one on a fixed base
 * and one on a key received from the logger.
 */
using System;
using System.Text;
using System.Numerics;
using System.Security.Cryptography;
using LorraVex.Logs;

namespace LorraVex.Utilities
{
	public class KeyProvider
	{

		private static readonly ushort p = 113;
		private readonly ILogger _logger;

        static readonly RandomNumberGenerator rand = RandomNumberGenerator.Create();
        readonly ushort encryptionSeedValue;

        public KeyProvider(ILogger logger)
        {
            _logger = logger;
            var seedBytes = new byte[2];
            rand.GetBytes(seedBytes);
            // The modulus is 65535, so seeds range from 0 to 65534 and a raw value of 65535 wraps
            // to 0.
            encryptionSeedValue = (ushort)(BitConverter.ToUInt16(seedBytes, 0) % ((Int16.MaxValue*2) + 1));
        }

        public uint GenerateKeyToSendWithRandomSeed(ushort randomSeed)
        {
            uint dhLEADERSend = 17; 
            return Dh2(dhLEADERSend, randomSeed, p); // generator, myRandom, p
        }

        public uint GeneratePrivateKeyWithKeyReceived(uint keyFromLogger, ushort seedValue)
        {
            return Dh2(keyFromLogger, seedValue, p);
        }

        /// <summary>
        /// Computes g to the power a, mod p, by multiplying a times; intermediates stay below p
        /// squared, so the uint cannot overflow. Example: g=17, a=3, p=113 steps through 17, 63,
        /// then 54. An exponent of 0 yields 0.
        /// </summary>
        public static uint Dh2(uint g, ushort a, ushort p)
		{
            if (a == 0)
            {
                return 0;
            }
			var dhValue = g % p;

			if (a == 1)
				return dhValue;


			uint remainValue;
			int i = 0;
			remainValue = dhValue;
			for (i = 2; i <= a; i++)
			{
				remainValue = (remainValue * dhValue) % p;
			}

			return remainValue;
		}

		public static BigInteger GenerateLoggerPassKey(int loggerSerialNumber, string accountPassKey, ILogger logger)
		{
			BigInteger passkey = default(BigInteger);
			try
			{
				long a = (loggerSerialNumber & 0xFFFF);
				// A passkey that cannot be parsed leaves pwd at 0; both inputs are cut to their
				// low 16 bits.
				Int32.TryParse(accountPassKey, out int pwd);
				long b = (pwd & 0xFFFF);

				// Example: serial 5 with passkey "10" takes the first branch, 5 + 100 = 105;
				// serial 10 with passkey "5" gives 100 + 10 + 10 + 5 = 125.
				if (a < b)
				{
                    passkey = a + (b * b);
					logger?.Information($"generateLoggerPasskey: Took \"a < b\" path for serial number {loggerSerialNumber}");
                }
				else
                {
					passkey = (a * a) + a + a + b;
					logger?.Information($"generateLoggerPasskey: Took \"a >= b\" path for serial number {loggerSerialNumber}");
				}
			}

            catch (Exception)
            {
                return passkey;
            }
			return passkey;
		}

        public byte[] EncryptData(byte[] data, int key)
		{
			byte[] encryptBuffer = new byte[data.Length];
			for (int i = 0; i < data.Length; i++)
			{
				encryptBuffer[i] = (byte)((data[i] ^ key) & 0xFF);
			}
			return encryptBuffer;
		}

		/// <summary>
		/// XOR with the key's low byte undoes itself, so this reverses EncryptData.
		/// </summary>
		public byte[] DecryptData(byte[] data, int key)
		{
			byte[] decryptBuffer = new byte[data.Length];
			for (int i = 0; i < data.Length; i++)
			{
				decryptBuffer[i] = (byte)((data[i] ^ key) & 0xFF);
			}
			return decryptBuffer;
		}

		public byte[] EncryptPasskey(string passkey, uint key)
		{
			var strBytes = Encoding.UTF8.GetBytes(passkey);

			byte[] result = new byte[10];

            int nBytesInputStr;
            for (nBytesInputStr = 0; nBytesInputStr < strBytes.Length && nBytesInputStr < 10; nBytesInputStr++)
                result[nBytesInputStr] = (byte)((strBytes[nBytesInputStr] ^ key) & 0xFF);

            // Short passkeys are padded with the key's low byte; longer ones are cut at 10 bytes.
            if (nBytesInputStr < 10)
                for(int i = nBytesInputStr; i < 10; i++)
                    result[i] = (byte)((0x0000 ^ key) & 0xFF);

            return result;
		}

        public ushort GetEncryptionSeedValue() { return encryptionSeedValue; }
    }
}
