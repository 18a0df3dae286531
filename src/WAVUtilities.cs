/*
 * Writes a waveform to disk as a PCM WAV file with a 44-byte header and 16-bit samples. The RIFF,
 * fmt and data chunks are written in that order, little-endian through BinaryWriter, with every
 * size derived from the sample count and channel count.
 */
using VSDSupport.VisualCreator;
using System.IO;

namespace DalroTix
{
    public class WAVUtilities
    {
        public static void SaveWAVFile(Waveform waveform, string destFilename)
        {
            int waveformDataSize;
            BinaryWriter writer = new BinaryWriter(new FileStream(destFilename, FileMode.Create));

            //RIFF
            writer.Write((byte)'R');
            writer.Write((byte)'I');
            writer.Write((byte)'F');
            writer.Write((byte)'F');

            // The RIFF size excludes its own 8-byte id and size field: 1000 samples give 44 + 2000
            // - 8 = 2036.
            waveformDataSize = 44 + waveform.WaveformLength * 2 - 8;
            writer.Write(waveformDataSize); // ChunkSize

            writer.Write((byte)'W'); // Format
            writer.Write((byte)'A');
            writer.Write((byte)'V');
            writer.Write((byte)'E');
            writer.Write((byte)'f'); // FMT
            writer.Write((byte)'m');
            writer.Write((byte)'t');
            writer.Write((byte)' ');

            writer.Write(16); // Subchunk1Size
            writer.Write((short)1); //AudioFormat
            writer.Write((short)waveform.WaveformChannelCount); // Num of channels
            writer.Write(waveform.WaveformFrequency);

            // At 44,100 Hz stereo this gives 44100*2*2 = 176,400 bytes per second and a block
            // align of 4.
            int byteRate = waveform.WaveformFrequency * waveform.WaveformChannelCount * 2;
            writer.Write(byteRate);

            short blockAlign = (short)(waveform.WaveformChannelCount * 2);
            writer.Write(blockAlign);

            writer.Write((short)16); // BitsPerSample



            writer.Write((byte)'d'); // Subchunk2ID
            writer.Write((byte)'a');
            writer.Write((byte)'t');
            writer.Write((byte)'a');

            int waveformDataLength = waveform.WaveformLength;
            // Each of the WaveformLength values is written as one short, so the data chunk holds
            // exactly twice that many bytes.
            writer.Write(waveformDataLength * 2); // Subchunk2Size

            for (int i = 0; i < waveformDataLength; i++)
            {
                writer.Write((short)waveform.get_WaveformSamples(i));
            }
            
            writer.Flush();
            writer.Close();
        }
    }
}
