// Stands in for the sound engine's music decoder: reads a WAV file (RIFF, PCM or float) itself and
// an MP3 file through NLayer, giving 16-bit samples interleaved by channel.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NLayer;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// Reads a WAV or MP3 music file into 16-bit samples interleaved by channel.
	/// </summary>
	internal static class MusicFile
	{
		/// <summary>
		/// A file that starts with "RIFF" is read as WAV, any other as MP3.
		/// </summary>
		public static void Read(string filename, out short[] samples, out int channels, out int frequency)
		{
			byte[] head = new byte[4];
			using (FileStream stream = File.OpenRead(filename))
			{
				stream.Read(head, 0, 4);
			}
			if (Encoding.ASCII.GetString(head) == "RIFF")
			{
				ReadWav(filename, out samples, out channels, out frequency);
			}
			else
			{
				ReadMp3(filename, out samples, out channels, out frequency);
			}
		}

		/// <summary>
		/// Float samples (format 3) are scaled to 16 bits, 8-bit samples are widened and larger
		/// integer samples keep their two most significant bytes.
		/// </summary>
		private static void ReadWav(string filename, out short[] samples, out int channels, out int frequency)
		{
			int format = 1;
			int bits = 16;
			byte[] data = null;
			channels = 0;
			frequency = 0;
			using (BinaryReader reader = new BinaryReader(File.OpenRead(filename)))
			{
				// "RIFF", size, "WAVE", then chunks up to the "data" chunk.
				reader.ReadBytes(12);
				while (data == null)
				{
					string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
					int size = reader.ReadInt32();
					if (id == "data")
					{
						data = reader.ReadBytes(size);
					}
					else
					{
						byte[] chunk = reader.ReadBytes(size + (size & 1));
						if (id == "fmt ")
						{
							format = BitConverter.ToUInt16(chunk, 0);
							channels = BitConverter.ToUInt16(chunk, 2);
							frequency = BitConverter.ToInt32(chunk, 4);
							bits = BitConverter.ToUInt16(chunk, 14);
							// WAVE_FORMAT_EXTENSIBLE: the real format is the sub-format's first two bytes.
							if (format == 0xFFFE)
							{
								format = BitConverter.ToUInt16(chunk, 24);
							}
						}
					}
				}
			}

			int bytes = bits / 8;
			samples = new short[data.Length / bytes];
			for (int i = 0; i < samples.Length; i++)
			{
				int p = i * bytes;
				if (format == 3)
				{
					samples[i] = ToShort(BitConverter.ToSingle(data, p));
				}
				else if (bytes == 1)
				{
					samples[i] = (short)((data[p] - 128) << 8);
				}
				else
				{
					// The two most significant bytes of a little-endian sample.
					samples[i] = (short)(data[p + bytes - 2] | (data[p + bytes - 1] << 8));
				}
			}
		}

		/// <summary>
		/// Decodes the file through NLayer.
		/// </summary>
		private static void ReadMp3(string filename, out short[] samples, out int channels, out int frequency)
		{
			using (MpegFile mp3 = new MpegFile(filename))
			{
				channels = mp3.Channels;
				frequency = mp3.SampleRate;
				// Length is the decoded size in bytes of 4-byte float samples.
				List<short> list = new List<short>((int)(mp3.Length / 4));
				float[] buffer = new float[8192];
				int count;
				while ((count = mp3.ReadSamples(buffer, 0, buffer.Length)) > 0)
				{
					for (int i = 0; i < count; i++)
					{
						list.Add(ToShort(buffer[i]));
					}
				}
				samples = list.ToArray();
			}
		}

		/// <summary>
		/// A float sample clamped to -1..1 and scaled to 16 bits.
		/// </summary>
		private static short ToShort(float value)
		{
			return (short)Math.Round(Math.Max(-1f, Math.Min(1f, value)) * 32767);
		}
	}
}
