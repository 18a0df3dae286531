// Stands in for the 3D particle renderer and sound engine of the viewer. It keeps the state the
// program reads back (camera, current site, show and music state, settings), answers picking by a
// plain perspective projection of its camera onto the viewer window and the ground plane y = 0,
// and draws only plain lines (grid, the current site's positions, the program's helpers) into the
// viewer window. It renders no particles and plays no sound.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// Keeps the viewer's camera, site, show and music state, picks by projecting onto the
	/// ground plane y = 0 and draws plain lines into the viewer window. It renders no
	/// particles and plays no sound.
	/// </summary>
	public class VisualShowPlayer
	{
		/// <summary>
		/// Vertical field of view of the camera, in degrees.
		/// </summary>
		private const double FieldOfView = 45;
		/// <summary>
		/// Points nearer to the camera than this (in depth) are not projected.
		/// </summary>
		private const float NearPlane = 1;
		/// <summary>
		/// Screen distance in pixels within which GetPosition finds a position.
		/// </summary>
		private const int PickRadius = 8;
		/// <summary>
		/// Depth of a silhouette sample that hits nothing.
		/// </summary>
		private const float NoSample = 100000000;

		/// <summary>
		/// The viewer window drawn into.
		/// </summary>
		private Control viewer;
		private int screenWidth = 640;
		private int screenHeight = 480;
		/// <summary>
		/// Drawing goes to the back buffer; ShowScreen copies it to the viewer window.
		/// </summary>
		private Bitmap backBuffer;
		private Graphics backGraphics;
		private KeyState keyState;

		/// <summary>
		/// Camera position, and its angles in degrees (see CameraAxes).
		/// </summary>
		private float cameraX;
		private float cameraY;
		private float cameraZ;
		private float cameraRX;
		private float cameraRY;

		/// <summary>
		/// The project's models as of the last UpdateSites.
		/// </summary>
		private List<VisualModel> sites = new List<VisualModel>();
		/// <summary>
		/// Index of the site drawn and picked from; -1 for none.
		/// </summary>
		private int currentSite = -1;

		/// <summary>
		/// The loaded music as MusicFile reads it.
		/// </summary>
		private short[] musicSamples;
		private int musicChannels;
		private int musicFrequency;

		private bool showPlaying;
		/// <summary>
		/// Environment.TickCount at the last Update; 0 before the first.
		/// </summary>
		private int lastUpdateTicks;
		private int lastFrameSkip;

		/// <summary>
		/// The show and music state and the sound and effect settings, as the program last set them.
		/// </summary>
		internal int showTime;
		internal bool musicPlaying;
		internal int musicTime;
		internal bool soundEnabled;
		internal int smokeEffect;
		internal int coreLightEffect;
		internal int windForce;
		/// <summary>
		/// The name of each effect the program asks to shoot.
		/// </summary>
		internal List<string> shotEffects = new List<string>();
		/// <summary>
		/// The point each of those effects is shot from, at the same index as its name.
		/// </summary>
		internal List<float[]> shotPoints = new List<float[]>();

		/// <summary>
		/// Takes the viewer window from the handle and starts watching its key messages; the mode,
		/// the particle library and the texture size are not used.
		/// </summary>
		public void Initialize(IntPtr windowHandle, int mode, string particleLibraryFilename, int maxTextureSize)
		{
			viewer = Control.FromHandle(windowHandle);
			keyState = new KeyState();
			Application.AddMessageFilter(keyState);
			ResizeScreen();
		}

		/// <summary>
		/// Takes the screen size from the viewer window's client area.
		/// </summary>
		public void ResizeScreen()
		{
			screenWidth = viewer.ClientSize.Width;
			screenHeight = viewer.ClientSize.Height;
		}

		#region Camera

		public float GetCameraX()
		{
			return cameraX;
		}

		public float GetCameraY()
		{
			return cameraY;
		}

		public float GetCameraZ()
		{
			return cameraZ;
		}

		public float GetCameraRX()
		{
			return cameraRX;
		}

		public float GetCameraRY()
		{
			return cameraRY;
		}

		public void SetCameraX(float v)
		{
			cameraX = v;
		}

		public void SetCameraY(float v)
		{
			cameraY = v;
		}

		public void SetCameraZ(float v)
		{
			cameraZ = v;
		}

		public void SetCameraRX(float v)
		{
			cameraRX = v;
		}

		public void SetCameraRY(float v)
		{
			cameraRY = v;
		}

		/// <summary>
		/// Moves the camera along its own axes: dx to the right, dy up, dz forward.
		/// </summary>
		public void MoveCamera(float dx, float dy, float dz)
		{
			float[] right, up, forward;
			CameraAxes(out right, out up, out forward);
			cameraX += right[0] * dx + up[0] * dy + forward[0] * dz;
			cameraY += right[1] * dx + up[1] * dy + forward[1] * dz;
			cameraZ += right[2] * dx + up[2] * dy + forward[2] * dz;
		}

		/// <summary>
		/// Turns the camera by the angles in degrees; rz is not used.
		/// </summary>
		public void RotateCamera(float rx, float ry, float rz)
		{
			cameraRX += rx;
			cameraRY += ry;
		}

		/// <summary>
		/// The camera's axes. Y is up; at zero angles the camera looks along +Z with +X on its
		/// right. RX (degrees) tilts the view down, 90 looking straight down; RY turns it right, 90
		/// looking along +X. RZ is not used.
		/// </summary>
		private void CameraAxes(out float[] right, out float[] up, out float[] forward)
		{
			float sx = (float)Math.Sin(cameraRX * Math.PI / 180);
			float cx = (float)Math.Cos(cameraRX * Math.PI / 180);
			float sy = (float)Math.Sin(cameraRY * Math.PI / 180);
			float cy = (float)Math.Cos(cameraRY * Math.PI / 180);
			right = new float[] { cy, 0, -sy };
			up = new float[] { sx * sy, cx, sx * cy };
			forward = new float[] { cx * sy, -sx, cx * cy };
		}

		/// <summary>
		/// Pixels per scene unit at depth 1.
		/// </summary>
		private float Focal()
		{
			return (float)(screenHeight / 2.0 / Math.Tan(FieldOfView * Math.PI / 360));
		}

		#endregion

		#region Picking

		/// <summary>
		/// Screen point of a scene point; false when it is behind the camera.
		/// </summary>
		public bool ProjectVertexOnScreen(float x, float y, float z, ref Point screen)
		{
			float[] right, up, forward;
			CameraAxes(out right, out up, out forward);
			float dx = x - cameraX;
			float dy = y - cameraY;
			float dz = z - cameraZ;
			float depth = dx * forward[0] + dy * forward[1] + dz * forward[2];
			if (depth < NearPlane)
			{
				return false;
			}
			float scale = Focal() / depth;
			screen.X = (int)Math.Round(screenWidth / 2f + (dx * right[0] + dy * right[1] + dz * right[2]) * scale);
			screen.Y = (int)Math.Round(screenHeight / 2f - (dx * up[0] + dy * up[1] + dz * up[2]) * scale);
			return true;
		}

		/// <summary>
		/// The point of the ground plane y = 0 under the screen point, the inverse of
		/// ProjectVertexOnScreen there. The ground's U axis is +X and its V axis is -Z, so that
		/// U x V, the Y axis the program gives a position made from them, is up.
		/// </summary>
		public SilhouetteSample GetSilhouetteSample(int x, int y)
		{
			float[] right, up, forward;
			CameraAxes(out right, out up, out forward);
			float a = (x - screenWidth / 2f) / Focal();
			float b = (screenHeight / 2f - y) / Focal();
			float rayX = forward[0] + right[0] * a + up[0] * b;
			float rayY = forward[1] + right[1] * a + up[1] * b;
			float rayZ = forward[2] + right[2] * a + up[2] * b;

			SilhouetteSample sample = new SilhouetteSample();
			sample.Ux = 1;
			sample.Vz = -1;
			float t = -cameraY / rayY;
			if (rayY < 0 && t > 0)
			{
				sample.x = cameraX + rayX * t;
				sample.z = cameraZ + rayZ * t;
			}
			else
			{
				sample.z = NoSample;
			}
			return sample;
		}

		/// <summary>
		/// The silhouette is computed from the camera at each call, so there is nothing to update.
		/// </summary>
		public void UpdateSilhouetteBuffer()
		{
		}

		/// <summary>
		/// The current site's position drawn nearest the screen point, within PickRadius pixels;
		/// null when there is none.
		/// </summary>
		public VisualModelPosition GetPosition(VisualCreatorProject project, int x, int y)
		{
			VisualModelPosition nearest = null;
			double nearestDistance = PickRadius * PickRadius;
			if (currentSite < 0 || currentSite >= project.Environment.ModelCount)
			{
				return null;
			}
			VisualModelPositionCollection positions = project.Environment.get_Models(currentSite).PositionCollection;
			for (int i = 0; i < positions.PositionCount; i++)
			{
				VisualModelPosition position = positions.get_Positions(i);
				Point point = new Point();
				if (ProjectVertexOnScreen(position.X, position.Y, position.Z, ref point))
				{
					double distance = (double)(point.X - x) * (point.X - x) + (double)(point.Y - y) * (point.Y - y);
					if (distance <= nearestDistance)
					{
						nearest = position;
						nearestDistance = distance;
					}
				}
			}
			return nearest;
		}

		/// <summary>
		/// Indexes of the current site's positions drawn inside the rectangle of the two corners.
		/// </summary>
		public List<int> GetPositionIndexes(VisualCreatorProject project, int x1, int y1, int x2, int y2)
		{
			List<int> indexes = new List<int>();
			if (currentSite < 0 || currentSite >= project.Environment.ModelCount)
			{
				return indexes;
			}
			Rectangle area = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2) + 1, Math.Max(y1, y2) + 1);
			VisualModelPositionCollection positions = project.Environment.get_Models(currentSite).PositionCollection;
			for (int i = 0; i < positions.PositionCount; i++)
			{
				VisualModelPosition position = positions.get_Positions(i);
				Point point = new Point();
				if (ProjectVertexOnScreen(position.X, position.Y, position.Z, ref point) && area.Contains(point))
				{
					indexes.Add(i);
				}
			}
			return indexes;
		}

		#endregion

		#region Sites

		/// <summary>
		/// The current site is the program's to choose (SwitchSite); clearing the sites keeps it.
		/// </summary>
		public void ClearSites()
		{
			sites.Clear();
		}

		/// <summary>
		/// Takes the project's models as the sites.
		/// </summary>
		public void UpdateSites(VisualCreatorProject project)
		{
			sites.Clear();
			for (int i = 0; i < project.Environment.ModelCount; i++)
			{
				sites.Add(project.Environment.get_Models(i));
			}
		}

		/// <summary>
		/// The index is kept as given; the program checks it against its model count.
		/// </summary>
		public void SwitchSite(int index)
		{
			currentSite = index;
		}

		public int GetCurrentSite()
		{
			return currentSite;
		}

		/// <summary>
		/// Does nothing: positions are read from the project when drawn.
		/// </summary>
		public void UpdatePositions(VisualCreatorProject project, int site)
		{
		}

		/// <summary>
		/// Does nothing: the stage size is read from the project when drawn.
		/// </summary>
		public void UpdateStageSize(VisualCreatorProject project, int site)
		{
		}

		/// <summary>
		/// Does nothing in this stand-in.
		/// </summary>
		public void NormalizeEnvironments(VisualCreatorProject project)
		{
		}

		/// <summary>
		/// Does nothing in this stand-in.
		/// </summary>
		public void UpdateHierarchyTrees(VisualCreatorProject project)
		{
		}

		/// <summary>
		/// Does nothing: no show is rendered.
		/// </summary>
		public void UpdateScript(VisualCreatorProject project)
		{
		}

		/// <summary>
		/// Does nothing: no effects are rendered.
		/// </summary>
		public void LoadEffectLibrary(string filename)
		{
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Clears the back buffer and draws the ground grid (the stage spans -500..500 on X and Z)
		/// and the current site's positions with their axes.
		/// </summary>
		public void Render(VisualCreatorProject project, float vectorsSize, bool showGrid, bool filtering, bool lighting, bool textureLowRes, bool showSkyAndTerrain)
		{
			if (!LockBackBuffer())
			{
				return;
			}
			backGraphics.Clear(showSkyAndTerrain ? Color.MidnightBlue : Color.Black);
			if (showGrid)
			{
				for (int i = -500; i <= 500; i += 100)
				{
					DrawLine3D(i, 0, -500, i, 0, 500, 0x606060, 1);
					DrawLine3D(-500, 0, i, 500, 0, i, 0x606060, 1);
				}
			}
			if (currentSite >= 0 && currentSite < project.Environment.ModelCount)
			{
				VisualModel model = project.Environment.get_Models(currentSite);
				float size = vectorsSize * 1000 / model.StageSize;
				for (int i = 0; i < model.PositionCollection.PositionCount; i++)
				{
					VisualModelPosition p = model.PositionCollection.get_Positions(i);
					DrawArrowModel(p.X, p.Y, p.Z, p.X_x * size, p.X_y * size, p.X_z * size, p.Y_x * size, p.Y_y * size, p.Y_z * size, p.Z_x * size, p.Z_y * size, p.Z_z * size, 0xFF0000, 0x00FF00, 0x0000FF);
					Point point = new Point();
					if (ProjectVertexOnScreen(p.X, p.Y, p.Z, ref point))
					{
						backGraphics.DrawEllipse(p.IsSelected ? Pens.Yellow : Pens.White, point.X - 4, point.Y - 4, 8, 8);
					}
				}
			}
			UnlockBackBuffer();
		}

		/// <summary>
		/// Makes the back buffer the size of the viewer window; false when there is no window area.
		/// </summary>
		public bool LockBackBuffer()
		{
			if (viewer == null || screenWidth <= 0 || screenHeight <= 0)
			{
				return false;
			}
			if (backBuffer == null || backBuffer.Width != screenWidth || backBuffer.Height != screenHeight)
			{
				if (backBuffer != null)
				{
					backGraphics.Dispose();
					backBuffer.Dispose();
				}
				backBuffer = new Bitmap(screenWidth, screenHeight);
				backGraphics = Graphics.FromImage(backBuffer);
			}
			return true;
		}

		/// <summary>
		/// Does nothing: the back buffer stays usable.
		/// </summary>
		public void UnlockBackBuffer()
		{
		}

		/// <summary>
		/// Copies the back buffer to the viewer window.
		/// </summary>
		public void ShowScreen()
		{
			if (backBuffer == null)
			{
				return;
			}
			using (Graphics g = viewer.CreateGraphics())
			{
				g.DrawImage(backBuffer, 0, 0);
			}
		}

		/// <summary>
		/// Draws a line between two screen points; color is 0xRRGGBB.
		/// </summary>
		public void DrawLine(int x1, int y1, int x2, int y2, int color)
		{
			using (Pen pen = new Pen(ToColor(color)))
			{
				backGraphics.DrawLine(pen, x1, y1, x2, y2);
			}
		}

		/// <summary>
		/// Draws the line between two scene points when both are in front of the camera.
		/// </summary>
		public void DrawLine3D(float x1, float y1, float z1, float x2, float y2, float z2, int color, int width)
		{
			Point p1 = new Point();
			Point p2 = new Point();
			if (ProjectVertexOnScreen(x1, y1, z1, ref p1) && ProjectVertexOnScreen(x2, y2, z2, ref p2))
			{
				using (Pen pen = new Pen(ToColor(color), width))
				{
					backGraphics.DrawLine(pen, p1, p2);
				}
			}
		}

		/// <summary>
		/// Draws the sphere's outline and returns its screen bounds (empty when behind the camera).
		/// </summary>
		public Rectangle DrawSphere(float x, float y, float z, float radius, int color)
		{
			float[] right, up, forward;
			CameraAxes(out right, out up, out forward);
			Point centre = new Point();
			if (!ProjectVertexOnScreen(x, y, z, ref centre))
			{
				return Rectangle.Empty;
			}
			float depth = (x - cameraX) * forward[0] + (y - cameraY) * forward[1] + (z - cameraZ) * forward[2];
			int r = (int)Math.Round(radius * Focal() / depth);
			Rectangle bounds = new Rectangle(centre.X - r, centre.Y - r, 2 * r, 2 * r);
			using (Pen pen = new Pen(ToColor(color)))
			{
				backGraphics.DrawEllipse(pen, bounds);
			}
			return bounds;
		}

		/// <summary>
		/// Draws the three axis vectors from the point, each in its own colour.
		/// </summary>
		public void DrawArrowModel(float x, float y, float z, float xx, float xy, float xz, float yx, float yy, float yz, float zx, float zy, float zz, int colorX, int colorY, int colorZ)
		{
			DrawLine3D(x, y, z, x + xx, y + xy, z + xz, colorX, 2);
			DrawLine3D(x, y, z, x + yx, y + yy, z + yz, colorY, 2);
			DrawLine3D(x, y, z, x + zx, y + zy, z + zz, colorZ, 2);
		}

		/// <summary>
		/// The colour of a 0xRRGGBB value.
		/// </summary>
		private static Color ToColor(int color)
		{
			return Color.FromArgb((color >> 16) & 0xFF, (color >> 8) & 0xFF, color & 0xFF);
		}

		#endregion

		#region Show and music

		public void PlayShow(int time)
		{
			showPlaying = true;
			showTime = time;
		}

		public void PauseShow()
		{
			showPlaying = false;
		}

		public void ResumeShow(int time)
		{
			showPlaying = true;
			showTime = time;
		}

		public void StopShow()
		{
			showPlaying = false;
			showTime = 0;
		}

		/// <summary>
		/// Advances the show time by the real time since the last update, or sets it when time
		/// is not negative.
		/// </summary>
		public void Update(int time)
		{
			int now = Environment.TickCount;
			lastFrameSkip = (lastUpdateTicks == 0) ? 0 : now - lastUpdateTicks;
			lastUpdateTicks = now;
			if (time >= 0)
			{
				showTime = time;
			}
			else if (showPlaying)
			{
				showTime += lastFrameSkip;
			}
		}

		/// <summary>
		/// Milliseconds between the last two updates.
		/// </summary>
		public int GetLastFrameSkip()
		{
			return lastFrameSkip;
		}

		/// <summary>
		/// Keeps the effect's name and point; no particles are rendered.
		/// </summary>
		public void ShootEffect(string effectName, float caliber, float height, int duration, int[] colors, float pan, float tilt, float x, float y, float z, float xx, float xy, float xz, float yx, float yy, float yz, float zx, float zy, float zz)
		{
			shotEffects.Add(effectName);
			shotPoints.Add(new float[] { x, y, z });
		}

		/// <summary>
		/// Reads the music's samples; no sound is played.
		/// </summary>
		public void LoadMusic(string filename)
		{
			MusicFile.Read(filename, out musicSamples, out musicChannels, out musicFrequency);
		}

		/// <summary>
		/// The loaded music resampled (linear interpolation) to the frequency; empty when no music
		/// is loaded.
		/// </summary>
		public Waveform CreateWaveform(int frequency)
		{
			if (musicSamples == null || musicChannels == 0)
			{
				return new Waveform();
			}
			int sourceFrames = musicSamples.Length / musicChannels;
			int frames = (int)((long)sourceFrames * frequency / musicFrequency);
			short[] samples = new short[frames * musicChannels];
			for (int k = 0; k < frames; k++)
			{
				double p = (double)k * musicFrequency / frequency;
				int i0 = (int)p;
				int i1 = Math.Min(i0 + 1, sourceFrames - 1);
				double fraction = p - i0;
				for (int c = 0; c < musicChannels; c++)
				{
					int s0 = musicSamples[i0 * musicChannels + c];
					int s1 = musicSamples[i1 * musicChannels + c];
					samples[k * musicChannels + c] = (short)Math.Round(s0 + (s1 - s0) * fraction);
				}
			}
			return new Waveform(samples, musicChannels, frequency);
		}

		/// <summary>
		/// Marks the music as playing from time; no sound is played.
		/// </summary>
		public void PlayMusic(int time)
		{
			musicPlaying = true;
			musicTime = time;
		}

		public void StopMusic()
		{
			musicPlaying = false;
		}

		/// <summary>
		/// Keeps whether sound is enabled; the volume is not used.
		/// </summary>
		public void SetSoundProperties(bool enabled, int volume)
		{
			soundEnabled = enabled;
		}

		public void SetSmokeEffect(int mode)
		{
			smokeEffect = mode;
		}

		public void SetCoreLightEffect(int mode)
		{
			coreLightEffect = mode;
		}

		/// <summary>
		/// The wind direction is not kept.
		/// </summary>
		public void SetWindDirection(int direction)
		{
		}

		public void SetWindForce(int force)
		{
			windForce = force;
		}

		#endregion

		#region Keys

		/// <summary>
		/// Shift, Ctrl and Alt from the modifier state, other keys from the key messages seen.
		/// </summary>
		public bool IsKeyPressed(int virtualKey)
		{
			switch (virtualKey)
			{
				case 16:
					return (Control.ModifierKeys & Keys.Shift) != 0;
				case 17:
					return (Control.ModifierKeys & Keys.Control) != 0;
				case 18:
					return (Control.ModifierKeys & Keys.Alt) != 0;
			}
			return keyState != null && keyState.pressed[virtualKey & 0xFF];
		}

		/// <summary>
		/// Keeps which virtual keys are down from the application's WM_KEYDOWN/WM_KEYUP messages
		/// (and their WM_SYS forms).
		/// </summary>
		private class KeyState : IMessageFilter
		{
			/// <summary>
			/// Whether each virtual key is down.
			/// </summary>
			public bool[] pressed = new bool[256];

			/// <summary>
			/// Notes key downs and ups; never stops a message.
			/// </summary>
			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg == 0x100 || m.Msg == 0x104)
				{
					pressed[m.WParam.ToInt32() & 0xFF] = true;
				}
				else if (m.Msg == 0x101 || m.Msg == 0x105)
				{
					pressed[m.WParam.ToInt32() & 0xFF] = false;
				}
				return false;
			}
		}

		#endregion
	}
}
