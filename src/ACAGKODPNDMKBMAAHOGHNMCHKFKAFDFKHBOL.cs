/*
 * Builds a byte table from an embedded manifest resource on the first call and then returns
 * length-prefixed UTF-16 strings read from it. The table lives in a shared static field and is
 * built only while it is still empty. The key and IV come from fixed arrays mixed with the
 * assembly's public key token. When entryOffset is -1, the resource is AES-CBC decrypted first,
 * and a word-wise XOR transform is applied in every case.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace OFPHANCAGLMHOFIHONKCFGEKFOLEGPBCBDHB
{
	internal partial class ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL
	{
		/// <summary>
		/// An empty array means the table has not been built, so a build that yields no bytes runs
		/// again on the next call.
		/// </summary>
		private static byte[] table = new byte[0];

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BNFDDIGPFHJGBAEHJKLDKHADHAAIDMJFKKOF(int entryOffset)
		{
			if (table.Length == 0)
			{
				BinaryReader reader = new BinaryReader(typeof(ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL).Assembly.GetManifestResourceStream("0f3db33c-55c4-42e9-b251-f7496a9d5857"));
				reader.BaseStream.Position = 0L;
				// The whole resource is loaded into memory at once.
				byte[] input = reader.ReadBytes((int)reader.BaseStream.Length);

				byte[] key = new byte[32]
				{
					0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
					0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
					0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
					0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
				};
				byte[] iv = new byte[16]
				{
					0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
					0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
				};

				byte[] token = typeof(ACAGKODPNDMKBMAAHOGHNMCHKFKAFDFKHBOL).Assembly.GetName().GetPublicKeyToken();
				// Without a token, for example on an unsigned assembly, the IV keeps its initial
				// bytes. Reading indices 0 to 7 needs a token of at least 8 bytes.
				if (token != null && token.Length > 0)
				{
					// Token bytes fill the odd IV positions 1 to 15, and the even positions keep
					// their initial values.
					iv[1] = token[0];
					iv[3] = token[1];
					iv[5] = token[2];
					iv[7] = token[3];
					iv[9] = token[4];
					iv[11] = token[5];
					iv[13] = token[6];
					iv[15] = token[7];
				}
				// The loop runs over iv.Length, so only the first 16 of the 32 key bytes are
				// changed.
				for (int i = 0; i < iv.Length; i++)
				{
					key[i] ^= iv[i];
				}

				// The CBC decryption runs only when entryOffset is -1. For any other first call, the
				// raw resource bytes go straight into the word transform below.
				if (entryOffset == -1)
				{
					SymmetricAlgorithm algorithm = Aes.Create();
					algorithm.Mode = CipherMode.CBC;
					ICryptoTransform decryptor = algorithm.CreateDecryptor(key, iv);
					MemoryStream memory = new MemoryStream();
					CryptoStream cryptoStream = new CryptoStream(memory, decryptor, CryptoStreamMode.Write);
					cryptoStream.Write(input, 0, input.Length);
					cryptoStream.FlushFinalBlock();
					table = memory.ToArray();
					memory.Close();
					cryptoStream.Close();
					reader.Close();
					input = table;
				}

				// The input is handled as 4-byte little-endian words, and a trailing partial word
				// counts as one more block. For example, 10 bytes give 2 full blocks plus 1
				// partial block, so blockCount is 3.
				int remainder = input.Length % 4;
				int blockCount = input.Length / 4;
				byte[] output = new byte[input.Length];
				int keyWords = key.Length / 4;
				uint state = 0u;
				uint keyWord = 0u;
				uint word = 0u;
				if (remainder > 0)
				{
					blockCount++;
				}

				for (int block = 0; block < blockCount; block++)
				{
					// The key words repeat every 8 blocks, because 32 / 4 = 8.
					int keyIndex = block % keyWords;
					int position = block * 4;
					uint offset = (uint)(keyIndex * 4);
					keyWord = (uint)key[offset + 3u] << 24 | (uint)key[offset + 2u] << 16 | (uint)key[offset + 1u] << 8 | key[offset];
					uint mask = 255u;
					int shift = 0;
					bool partial = block == blockCount - 1 && remainder > 0;

					if (partial)
					{
						word = 0u;
						state += keyWord;
						// With a remainder of 2, the word becomes input[len-1] << 8 |
						// input[len-2], so its low byte is the byte at position len-2.
						for (int index = 0; index < remainder; index++)
						{
							if (index > 0)
							{
								word <<= 8;
							}
							word |= input[input.Length - (1 + index)];
						}
					}
					else
					{
						// The state keeps adding key words from block to block, so each block's
						// keystream depends on all the blocks before it.
						state += keyWord;
						offset = (uint)position;
						word = (uint)input[offset + 3u] << 24 | (uint)input[offset + 2u] << 16 | (uint)input[offset + 1u] << 8 | input[offset];
					}

					// Only the seed changes from block to block. The values computed from the
					// constants below come out the same on every block.
					uint seed = state;
					uint mixed = seed;
					uint basis = 1818576427u;
					uint scale = 379238416u;
					uint divisor = 1268214750u;
					uint second = basis ^ 915829646u ^ 18644825u;
					uint first = 1098132017u ^ basis + 761600102u;
					ulong modulus = 1485649124ul;
					if (modulus == 0ul)
					{
						modulus--;
					}
					scale = (uint)(scale * scale % modulus);
					first = 896426u * (first & 4095u) - (first >> 12);
					second = 140336u * (second & 4095u) - (second >> 12);
					second = 34592u * second + first;
					if (divisor == 0d)
					{
						divisor--;
					}
					uint quotient = (uint)((double)second / (double)divisor + divisor);
					if (quotient == 0u)
					{
						quotient--;
					}
					divisor = (uint)((uint)(9971d - second) / quotient + 9971ul);
					mixed ^= mixed >> 4;
					mixed += scale;
					mixed ^= mixed << 5;
					mixed += basis;
					mixed ^= mixed >> 15;
					mixed += divisor;
					mixed = ((second << 9) + second ^ scale) - mixed;
					state = seed + mixed;

					if (partial)
					{
						uint last = state ^ word;
						for (int index = 0; index < remainder; index++)
						{
							if (index > 0)
							{
								mask <<= 8;
								shift += 8;
							}
							// The lowest byte goes first, which puts each byte back at the
							// position it came from.
							output[position + index] = (byte)((last & mask) >> shift);
						}
					}
					else
					{
						// The bytes are written in the same little-endian order they were read, so
						// applying the same transform again restores the input.
						uint value = state ^ word;
						output[position] = (byte)(value & 255u);
						output[position + 1] = (byte)((value & 65280u) >> 8);
						output[position + 2] = (byte)((value & 16711680u) >> 16);
						output[position + 3] = (byte)((value & 4278190080u) >> 24);
					}
				}

				table = output;
			}

			// entryOffset is the offset of a 4-byte length, which is followed by that many bytes of
			// UTF-16 text. A bad entryOffset throws here, outside the try block.
			int length = BitConverter.ToInt32(table, entryOffset);
			try
			{
				// A negative length, or a range that runs past the end of the table, throws here,
				// and the caller then gets an empty string.
				byte[] text = new byte[length];
				Array.Copy(table, entryOffset + 4, text, 0, length);
				return Encoding.Unicode.GetString(text, 0, text.Length);
			}
			catch
			{
				return "";
			}
		}
	}
}
