// Stands in for the video encoder: it renders no pictures and writes to the chosen file a plain
// text record of the frames it is given (a header line, then one line per frame with the frame's
// time in milliseconds and its caption, separated by a tab).
using System;
using System.IO;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// The settings of a video: codec, frame size, smoke, core light and wind.
	/// </summary>
	public class VisualVideoRendererParameters
	{
		/// <summary>
		/// Index of the codec in the renderer's video codecs.
		/// </summary>
		public int codecIndex;
		public int frameWidth;
		public int frameHeight;
		public int smokeEffect;
		public int coreLightEffect;
		public bool windEnabled;
		public int windDirection;
		public int windForce;
	}

	/// <summary>
	/// Writes a plain text record of a show's video frames instead of encoding a video.
	/// </summary>
	public class VisualVideoRenderer
	{
		/// <summary>
		/// The only codec is the text frame record.
		/// </summary>
		private static readonly string[] videoCodecs = { "Frame record (text)" };

		private VisualCreatorProject project;
		private VisualVideoRendererParameters parameters;
		private StreamWriter writer;
		/// <summary>
		/// Time in milliseconds of the next frame.
		/// </summary>
		private int frameTime;

		public int VideoCodecCount
		{
			get { return videoCodecs.Length; }
		}

		/// <summary>
		/// Name of the codec at index.
		/// </summary>
		public string get_VideoCodecs(int index)
		{
			return videoCodecs[index];
		}

		/// <summary>
		/// Keeps the project and the parameters; the particle library is not read.
		/// </summary>
		public void Initialize(VisualCreatorProject project, VisualVideoRendererParameters parameters, string particleLibraryFilename)
		{
			this.project = project;
			this.parameters = parameters;
		}

		/// <summary>
		/// The frame record has no codec settings, so no dialog is shown.
		/// </summary>
		public unsafe void ConfigureVideoCodec(void* parentWindowHandle)
		{
		}

		/// <summary>
		/// Opens the file and returns the number of frames at fps that cover the show: the music
		/// and every cue up to the end of its longest effect.
		/// </summary>
		public int Start(string filename, int fps)
		{
			writer = new StreamWriter(filename);
			writer.WriteLine("video frames " + parameters.frameWidth + "x" + parameters.frameHeight + " at " + fps + " fps, codec " + videoCodecs[parameters.codecIndex]);
			frameTime = 0;
			return (int)((long)ShowDuration() * fps / 1000);
		}

		/// <summary>
		/// Writes the frame's time and text, then moves the time on by the frame's duration.
		/// </summary>
		public void NextFrame(int durationMs, string text)
		{
			writer.WriteLine(frameTime + "\t" + text);
			frameTime += durationMs;
		}

		/// <summary>
		/// Closes the file.
		/// </summary>
		public void End()
		{
			writer.Close();
			writer = null;
		}

		public void Deinitialize()
		{
			project = null;
			parameters = null;
		}

		/// <summary>
		/// Length of the show in milliseconds.
		/// </summary>
		private int ShowDuration()
		{
			int duration = 0;
			if (File.Exists(project.MusicFilename))
			{
				short[] samples;
				int channels, frequency;
				MusicFile.Read(project.MusicFilename, out samples, out channels, out frequency);
				duration = (int)((long)(samples.Length / channels) * 1000 / frequency);
			}
			for (int i = 0; i < project.Script.CueCount; i++)
			{
				VisualScriptCue cue = project.Script.get_Cues(i);
				int end = cue.Time;
				for (int j = 0; j < cue.Effects.Count; j++)
				{
					end = Math.Max(end, cue.Time + cue.Effects[j].Duration);
				}
				duration = Math.Max(duration, end);
			}
			return duration;
		}
	}
}
