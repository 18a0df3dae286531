// Stands in for the sound engine's waveform: the loaded music's 16-bit samples, interleaved by
// channel, at the frequency the player was asked for.
using System;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// The loaded music's 16-bit samples, interleaved by channel, at the frequency the player
	/// was asked for.
	/// </summary>
	public class Waveform
	{
		private short[] samples;
		private int channelCount;
		private int frequency;
		private int maxAbsoluteValue;

		/// <summary>
		/// An empty waveform: no samples, no channels, frequency 0.
		/// </summary>
		public Waveform()
		{
			samples = new short[0];
		}

		/// <summary>
		/// Keeps the samples as given and finds their largest absolute value.
		/// </summary>
		public Waveform(short[] samples, int channelCount, int frequency)
		{
			this.samples = samples;
			this.channelCount = channelCount;
			this.frequency = frequency;
			for (int i = 0; i < samples.Length; i++)
			{
				maxAbsoluteValue = Math.Max(maxAbsoluteValue, Math.Abs((int)samples[i]));
			}
		}

		/// <summary>
		/// The samples of all channels, interleaved: frame f of channel c is at f * channels + c.
		/// </summary>
		public short[] WaveformSamples
		{
			get { return samples; }
		}

		/// <summary>
		/// The sample at index of the interleaved samples.
		/// </summary>
		public short get_WaveformSamples(int index)
		{
			return samples[index];
		}

		/// <summary>
		/// Number of samples of all channels together (frames times channels).
		/// </summary>
		public int WaveformLength
		{
			get { return samples.Length; }
		}

		public int WaveformChannelCount
		{
			get { return channelCount; }
		}

		/// <summary>
		/// Samples per second of one channel.
		/// </summary>
		public int WaveformFrequency
		{
			get { return frequency; }
		}

		/// <summary>
		/// Length of the music in milliseconds.
		/// </summary>
		public int WaveformDuration
		{
			get
			{
				if (frequency == 0)
				{
					return 0;
				}
				return (int)((long)(samples.Length / channelCount) * 1000 / frequency);
			}
		}

		/// <summary>
		/// Largest absolute value of all samples of all channels.
		/// </summary>
		public int MaxAbsoluteValue
		{
			get { return maxAbsoluteValue; }
		}

		/// <summary>
		/// Lowest and highest sample from index from (included) to index to (excluded), both
		/// counted over the interleaved samples, taking channel 0 when left is set and the other
		/// channels when right is set. Both are 0 when no sample is taken.
		/// </summary>
		public unsafe void GetMinAndMaxSample(bool left, bool right, int from, int to, int* min, int* max)
		{
			int low = int.MaxValue;
			int high = int.MinValue;
			for (int i = Math.Max(from, 0); i < to && i < samples.Length; i++)
			{
				bool leftSample = (i % channelCount) == 0;
				if ((leftSample && left) || (!leftSample && right))
				{
					low = Math.Min(low, samples[i]);
					high = Math.Max(high, samples[i]);
				}
			}
			if (low > high)
			{
				low = 0;
				high = 0;
			}
			*min = low;
			*max = high;
		}
	}
}
