/*
 * Stand-in for the DSS/DS2 audio codec (encoder, decoder, audio editing and DS2 encryption), which can't be had here.
 * A dictation file (.dss or .ds2) holds its audio as a plain PCM WAV file (RIFF, "fmt " + "data" chunks); the job
 * data stays in the dictation's draft file (see DSS.FileOperationLib.FileOperation.GetDictationFromPath).
 * An encrypted file is: "DS2ENC1\0", salt (16 bytes), IV (16), HMAC-SHA256 of IV + cipher text (32), then the whole
 * WAV file encrypted with AES-256-CBC; key and MAC key are derived from the password (PBKDF2, 10000 rounds), so a wrong
 * password is recognised and refused.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DSS.DssCodec
{
	public class DssAudio
	{
		private static readonly byte[] encryptedMagic = Encoding.ASCII.GetBytes("DS2ENC1\0");

		public short Channels { get; set; }
		public int SampleRate { get; set; }
		public short BitsPerSample { get; set; }

		/// <summary>
		/// The PCM samples.
		/// </summary>
		public byte[] Data { get; set; }

		private int BlockAlign
		{
			get { return Channels * BitsPerSample / 8; }
		}

		/// <summary>
		/// Length of the audio in seconds.
		/// </summary>
		public double Seconds
		{
			get { return (double)Data.Length / (SampleRate * BlockAlign); }
		}

		/// <summary>
		/// Reads the audio of a dictation file.
		/// </summary>
		public static DssAudio Read(string path)
		{
			if (IsEncrypted(path))
			{
				throw new InvalidDataException("the dictation is encrypted: " + path);
			}
			using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
			{
				if (new string(reader.ReadChars(4)) != "RIFF")
				{
					throw new InvalidDataException("not a dictation file: " + path);
				}
				reader.ReadInt32();
				if (new string(reader.ReadChars(4)) != "WAVE")
				{
					throw new InvalidDataException("not a dictation file: " + path);
				}
				DssAudio audio = new DssAudio();
				while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
				{
					string chunk = new string(reader.ReadChars(4));
					int size = reader.ReadInt32();
					if (chunk == "fmt ")
					{
						reader.ReadInt16();
						audio.Channels = reader.ReadInt16();
						audio.SampleRate = reader.ReadInt32();
						reader.ReadInt32();
						reader.ReadInt16();
						audio.BitsPerSample = reader.ReadInt16();
						reader.ReadBytes(size - 16);
					}
					else if (chunk == "data")
					{
						audio.Data = reader.ReadBytes(size);
					}
					else
					{
						reader.ReadBytes(size);
					}
				}
				if (audio.Data == null || audio.SampleRate == 0)
				{
					throw new InvalidDataException("no audio in the dictation file: " + path);
				}
				return audio;
			}
		}

		/// <summary>
		/// Writes the audio as a dictation file.
		/// </summary>
		public void Write(string path)
		{
			using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write(Encoding.ASCII.GetBytes("RIFF"));
				writer.Write(36 + Data.Length);
				writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				writer.Write(16);
				writer.Write((short)1);
				writer.Write(Channels);
				writer.Write(SampleRate);
				writer.Write(SampleRate * BlockAlign);
				writer.Write((short)BlockAlign);
				writer.Write(BitsPerSample);
				writer.Write(Encoding.ASCII.GetBytes("data"));
				writer.Write(Data.Length);
				writer.Write(Data);
			}
		}

		/// <summary>
		/// Cuts the audio at the time: the part before it and the part from it on.
		/// </summary>
		public DssAudio[] Split(double seconds)
		{
			int at = (int)(seconds * SampleRate) * BlockAlign;
			at = Math.Max(0, Math.Min(Data.Length, at));
			DssAudio first = Part(0, at);
			DssAudio second = Part(at, Data.Length - at);
			return new DssAudio[] { first, second };
		}

		/// <summary>
		/// Appends the audio of another dictation of the same format.
		/// </summary>
		public void Append(DssAudio other)
		{
			if (other.Channels != Channels || other.SampleRate != SampleRate || other.BitsPerSample != BitsPerSample)
			{
				throw new InvalidDataException("the dictations have different audio formats");
			}
			byte[] joined = new byte[Data.Length + other.Data.Length];
			Buffer.BlockCopy(Data, 0, joined, 0, Data.Length);
			Buffer.BlockCopy(other.Data, 0, joined, Data.Length, other.Data.Length);
			Data = joined;
		}

		private DssAudio Part(int offset, int count)
		{
			DssAudio part = new DssAudio();
			part.Channels = Channels;
			part.SampleRate = SampleRate;
			part.BitsPerSample = BitsPerSample;
			part.Data = new byte[count];
			Buffer.BlockCopy(Data, offset, part.Data, 0, count);
			return part;
		}

		/// <summary>
		/// True when the dictation file is encrypted.
		/// </summary>
		public static bool IsEncrypted(string path)
		{
			byte[] head = new byte[encryptedMagic.Length];
			using (FileStream fs = File.OpenRead(path))
			{
				if (fs.Read(head, 0, head.Length) != head.Length)
				{
					return false;
				}
			}
			for (int i = 0; i < head.Length; i++)
			{
				if (head[i] != encryptedMagic[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Encrypts the dictation file with the password.
		/// </summary>
		public static void Encrypt(string path, string password)
		{
			byte[] plain = File.ReadAllBytes(path);
			byte[] salt = new byte[16];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
			{
				random.GetBytes(salt);
			}
			byte[] key, macKey;
			DeriveKeys(password, salt, out key, out macKey);
			using (Aes aes = Aes.Create())
			using (MemoryStream output = new MemoryStream())
			{
				aes.Key = key;
				aes.GenerateIV();
				byte[] cipher;
				using (ICryptoTransform encryptor = aes.CreateEncryptor())
				{
					cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
				}
				output.Write(encryptedMagic, 0, encryptedMagic.Length);
				output.Write(salt, 0, salt.Length);
				output.Write(aes.IV, 0, aes.IV.Length);
				byte[] mac = Mac(macKey, aes.IV, cipher);
				output.Write(mac, 0, mac.Length);
				output.Write(cipher, 0, cipher.Length);
				File.WriteAllBytes(path, output.ToArray());
			}
		}

		/// <summary>
		/// Decrypts the dictation file; false (and the file unchanged) when the password is wrong.
		/// </summary>
		public static bool Decrypt(string path, string password)
		{
			byte[] all = File.ReadAllBytes(path);
			int pos = encryptedMagic.Length;
			byte[] salt = Slice(all, pos, 16);
			byte[] iv = Slice(all, pos + 16, 16);
			byte[] mac = Slice(all, pos + 32, 32);
			byte[] cipher = Slice(all, pos + 64, all.Length - pos - 64);
			byte[] key, macKey;
			DeriveKeys(password ?? string.Empty, salt, out key, out macKey);
			byte[] expected = Mac(macKey, iv, cipher);
			int diff = 0;
			for (int i = 0; i < expected.Length; i++)
			{
				diff |= expected[i] ^ mac[i];
			}
			if (diff != 0)
			{
				return false;
			}
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					File.WriteAllBytes(path, decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
				}
			}
			return true;
		}

		private static void DeriveKeys(string password, byte[] salt, out byte[] key, out byte[] macKey)
		{
			using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), salt, 10000))
			{
				key = derive.GetBytes(32);
				macKey = derive.GetBytes(32);
			}
		}

		private static byte[] Mac(byte[] macKey, byte[] iv, byte[] cipher)
		{
			using (HMACSHA256 hmac = new HMACSHA256(macKey))
			{
				byte[] input = new byte[iv.Length + cipher.Length];
				Buffer.BlockCopy(iv, 0, input, 0, iv.Length);
				Buffer.BlockCopy(cipher, 0, input, iv.Length, cipher.Length);
				return hmac.ComputeHash(input);
			}
		}

		private static byte[] Slice(byte[] all, int offset, int count)
		{
			if (offset + count > all.Length || count < 0)
			{
				throw new InvalidDataException("damaged encrypted dictation");
			}
			byte[] part = new byte[count];
			Buffer.BlockCopy(all, offset, part, 0, count);
			return part;
		}
	}
}
