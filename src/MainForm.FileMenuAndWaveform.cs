using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using VSDSupport.VisualCreator;

namespace DalroTix
{
	/// <summary>
	/// Main form of the application
	/// </summary>
	public partial class MainForm : Form
	{
		#region menu  

		/// <summary>
		/// Menu File->New
		/// => if necessary, it saves the current project
		/// => it loads a new empty project and sets the project properties
		/// </summary>
		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// if the project has been modified, we have to save it
			if (ClearProject() == false)
				return;

			// create an empty project
			project.Clear();
			projectFilename = "";
			// set project properties
			ProjectPropertiesForm projectPropertiesForm = new ProjectPropertiesForm();
			if (projectPropertiesForm.ShowDialog() == DialogResult.OK)
			{
				// select a new name for the project
				projectFilename = Utilities.SelectNewFilename("", Utilities.creatorProjectFilter);
				// An empty name means the file dialog was cancelled; see below.
				if (projectFilename.Length > 0)
				{
					// initializations
					ResetProject();
					// set project properties
					project.Name = projectPropertiesForm.name_textBox.Text;
					project.Author = projectPropertiesForm.author_textBox.Text;
					project.Description = projectPropertiesForm.description_textBox.Text;
					// set data filenames (music, effect library and effect manager)
					project.MusicFilename = projectPropertiesForm.musicFilename_textBox.Text;
					project.LibraryFilename = projectPropertiesForm.effectsLibraryFilename_textBox.Text;
					project.EffectManagerFilename = projectPropertiesForm.effectManagerFilename_textBox.Text;
					// save the new project in file
					mru.AddItem(projectFilename);
					UpdateMRU();
					// Layout is captured before saving, and the project is saved before it is
					// reloaded, so the music and library load from the saved properties.
					CaptureProjectLayout();
					project.Save(projectFilename);
					LoadProject(projectFilename);
				}
				UpdateWindowTitle();
			}
			// A cancelled dialog or file name leaves no project open, as File > Close does.
			if (projectFilename.Length == 0)
			{
				CloseProject();
			}
		}

		/// <summary>
		/// Menu File->Open
		/// => if necessary, it saves the current project
		/// => it loads a project
		/// </summary>
		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// if the project has been modified, we have to save it
			if (ClearProject() == false)
				return;

			// select project filename
			projectFilename = Utilities.SelectExistingFilename(projectFilename, Utilities.creatorProjectFilter);
			if (projectFilename.Length > 0)
			{
				// load a new project
				ResetProject();
				mru.AddItem(projectFilename);
				UpdateMRU();
				LoadProject(projectFilename);
			}
			UpdateWindowTitle();
		}

		/// <summary>
		/// Menu File->Save
		/// => it saves the current project
		/// </summary>
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// save only if modifications have been done
			if (projectModified)
			{
				// An untitled project asks for a name first. The modified flag stays set if the
				// user cancels.
				if (projectFilename.Length == 0)
				{
					// select a new name for the current project
					projectFilename = Utilities.SelectNewFilename(projectFilename, Utilities.creatorProjectFilter);
				}
				if (projectFilename.Length > 0)
				{
					// save the project in file
					CaptureProjectLayout();
					project.Save(projectFilename);
					projectModified = false;
					mru.AddItem(projectFilename);
					UpdateMRU();
				}
				UpdateWindowTitle();
			}
		}

		/// <summary>
		/// Menu File->Save as...
		/// => it saves the current project
		/// </summary>
		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// select a new name for the current project
			string newFilename = Utilities.SelectNewFilename("", Utilities.creatorProjectFilter);
			if (newFilename.Length > 0)
			{
				projectFilename = newFilename;
				// save the project in file
				CaptureProjectLayout();
				project.Save(projectFilename);
				projectModified = false;
				mru.AddItem(projectFilename);
				UpdateMRU();
			}
			UpdateWindowTitle();
		}

		/// <summary>
		/// Menu File->Quit
		/// => if necessary, it saves the current project
		/// => it unloads the program
		/// </summary>
		private void quitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// the application will be closed: the FormClosing event will do the remaining job...
			Close();
		}

		/// <summary>
		/// Close the current project: if necessary, it saves the current project
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is allowed unless the user cancels the prompt or declines to choose a
			// filename while saving.
			e.Cancel = false;
			// save project modifications
			if (projectModified)
			{
				DialogResult res = MessageBox.Show(Utilities.messages.getMessage("projectModified"),
					"PyroCreator 4D Message", MessageBoxButtons.YesNoCancel);
				if (res == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				if (res == DialogResult.Yes)
				{
					// select a new name for the current project
					if (projectFilename.Length == 0)
					{
						projectFilename = Utilities.SelectNewFilename(projectFilename, Utilities.creatorProjectFilter);
					}
					if (projectFilename.Length > 0)
					{
						// save the project in file
						CaptureProjectLayout();
						project.Save(projectFilename);
						projectModified = false;
						mru.AddItem(projectFilename);
						UpdateMRU();
					}
					else
					{
						// The form stays open when the user chooses to save but gives no filename,
						// so the changes are not lost.
						e.Cancel = true;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Load a new music
		/// </summary>
		private void LoadNewMusic(string newFilename)
		{
			if (System.IO.File.Exists(newFilename))
			{
				// display progress bar message form
				MessageForm messageForm = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("loadingMusic") + " " + new FileInfo(newFilename).Name);
				messageForm.Show();
				// without that, screen refreshing is too ugly
				messageForm.Refresh();  
				// Lets the message form paint before the blocking load begins.
				Application.DoEvents(); 
				System.Threading.Thread.Sleep(100);
				messageForm.Refresh();
				Application.DoEvents(); 

				// project initializations
				project.MusicFilename = newFilename;
				showPlayer.LoadMusic(newFilename);
				waveform = showPlayer.CreateWaveform(4000);

				// compute the maximum zooming factor
				int width = waveformPanel.ClientSize.Width;
				for (int n = 0; n < 100; n++)
				{
					// Tries zoom factors 32, 16, 8, ... and stops at the first one where the panel
					// width (pixels / factor, times the channel count) covers the whole waveform.
					// Example: with a 1000 px panel, 2 channels and 4,000,000 samples, the factor
					// settles at 32/2^6 = 0.5, since 2000 * 2 = 4000 is still short and 0.5 gives
					// 4000 * 2 = 8000. If no factor fits within 100 steps, the last and smallest
					// one is kept.
					waveformZoomingFactor = 32.0f / (float)Math.Pow(2, n);
					long full_width = (int)(width / waveformZoomingFactor) * waveform.WaveformChannelCount;
					if (full_width >= waveform.WaveformLength)
						break;
				}
				leftChannelActive = true;
				// The right channel is only active for material with more than one channel.
				rightChannelActive = (waveform.WaveformChannelCount > 1);

				// update waveform buffer
				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
				RefreshWaveformPanels();

				messageForm.Close();
				
			}
			else
			{
				MessageBox.Show(Utilities.messages.getMessage("musicFileMissing1")
					+ " " + newFilename + Utilities.messages.getMessage("musicFileMissing2"));
			}
		}

		/// <summary>
		/// Load a new library
		/// </summary>
		private void LoadNewLibrary(string newFilename, string newEffectManagerFilename)
		{
			MessageForm messageForm;
			ProgressMessageForm progressmessageForm;
			VSDSupport.Shell shell;
			VSDSupport.SnapshotManager snapshotManager;
			bool modified = false;

			if (File.Exists(newFilename))
			{
				// display progress bar message form
				messageForm = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("loadingEffectLibrary") + " " + new FileInfo(newFilename).Name);
				messageForm.Show();
				// without that, screen refreshing is too ugly
				messageForm.Refresh();
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
				messageForm.Refresh();
				Application.DoEvents();

				// load resource file
				if (effectLibrary.Load(newFilename) == false)
				{
					messageForm.Close();
					MessageBox.Show(Utilities.messages.getMessage("effectLibraryNotValidError"));
					return;
				}
				project.LibraryFilename = newFilename;
				showPlayer.LoadEffectLibrary(newFilename);

				messageForm.Close();

				// create snapshots of effects
				progressmessageForm = Utilities.CreateAsyncProgressMessageForm(Utilities.messages.getMessage("computingSnapshots"));
				progressmessageForm.Show();
				progressmessageForm.Refresh();
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
				progressmessageForm.Refresh();
				Application.DoEvents();
				snapshotManager = new VSDSupport.SnapshotManager(Application.StartupPath + @"\Resources\Particles\ParticleLibrary.lib", effectLibrary, 128, 128);
				for (int n = 0; n < effectLibrary.ShellLibrary.GetShellCount(); n++)
				{
					shell = effectLibrary.ShellLibrary.GetShell(n);
					if (shell.GetSnapshot() == null)
					{
						shell.SetSnapshot(snapshotManager.CreateBitmapFromEffect(shell.Name, 0));
						modified = true;
					}
					// Progress as a percentage. It reaches (count-1)*100/count, never 100. The
					// loop is skipped when the library has no shells.
					progressmessageForm.progressBar.Value = n * 100 / effectLibrary.ShellLibrary.GetShellCount();
					progressmessageForm.Refresh();
					Application.DoEvents();
				}
				snapshotManager.Deinitialize();
				progressmessageForm.Close();

				// The library file is rewritten only when new snapshots were created.
				if (modified)
				{
					effectLibrary.Save(newFilename);
				}


				// load effect manager
				effectsForm.effectLibrary = effectLibrary;
				effectsForm.effectManager = new CreatorEffectManager();

				// When no effect manager file exists, the manager is built from the library and
				// the stored filename is cleared.
				if (!File.Exists(newEffectManagerFilename))
				{
					effectsForm.effectManager.LoadFromEffectLibrary(effectLibrary);
					newEffectManagerFilename = "";
				}
				else
				{
					messageForm = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("loadingEffectManager") + " " + new FileInfo(newEffectManagerFilename).Name);
					messageForm.Show();
					// without that, screen refreshing is too ugly
					messageForm.Refresh();
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
					messageForm.Refresh();
					Application.DoEvents();

					effectsForm.effectManager.Load(newEffectManagerFilename, effectLibrary);
					messageForm.Close();
				}
				project.EffectManagerFilename = newEffectManagerFilename;
				effectsForm.RefreshEffectList();
			}
			else
			{
				MessageBox.Show(Utilities.messages.getMessage("effectLibraryFileMissing1")
					+ " " + newFilename + Utilities.messages.getMessage("effectLibraryFileMissing2"));
			}         
		}

		/// <summary>
		/// Project properties
		/// </summary>
		private void projectPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ProjectPropertiesForm projectPropertiesForm = new ProjectPropertiesForm();
			projectPropertiesForm.name_textBox.Text = project.Name;
			projectPropertiesForm.author_textBox.Text = project.Author;
			projectPropertiesForm.description_textBox.Text = project.Description;
			projectPropertiesForm.musicFilename_textBox.Text = project.MusicFilename;
			projectPropertiesForm.effectsLibraryFilename_textBox.Text = project.LibraryFilename;
			projectPropertiesForm.effectManagerFilename_textBox.Text = project.EffectManagerFilename;
			if (projectPropertiesForm.ShowDialog() == DialogResult.OK)
			{
				// The timer stays off while the music and library may be reloaded.
				timer.Enabled = false;
				project.Name = projectPropertiesForm.name_textBox.Text;
				project.Author = projectPropertiesForm.author_textBox.Text;
				project.Description = projectPropertiesForm.description_textBox.Text;
				string newMusicFilename = projectPropertiesForm.musicFilename_textBox.Text;
				string newEffectsLibraryFilename = projectPropertiesForm.effectsLibraryFilename_textBox.Text;
				string newEffectManagerFilename = projectPropertiesForm.effectManagerFilename_textBox.Text;
				projectModified = true;
				// Files are reloaded only when their names change. LoadNewMusic and LoadNewLibrary
				// assign the new names themselves, so the comparison has to happen before either
				// call.
				if (!newMusicFilename.Equals(project.MusicFilename))
				{
					LoadNewMusic(newMusicFilename);
				}
				if (!newEffectsLibraryFilename.Equals(project.LibraryFilename) || !newEffectManagerFilename.Equals(project.EffectManagerFilename))
				{
					LoadNewLibrary(newEffectsLibraryFilename, newEffectManagerFilename);
				}
				UpdateScriptTable();
				timer.Enabled = true;
			}
		}

		#endregion
		#region window

		/// <summary>
		/// Update the backbuffer and refresh the panel
		/// </summary>
		private void splitContainer3_Panel2_SizeChanged(object sender, EventArgs e)
		{
			if (this.storyboardPanel != null)
			{
				// Backbuffers are recreated at the new client size. The null check covers resize
				// events that fire before the panels exist; the old backbuffer is released.
				if (storyboardBackBuffer != null)
					storyboardBackBuffer.Dispose();
				storyboardBackBuffer = new Bitmap(storyboardPanel.ClientSize.Width, storyboardPanel.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
				UpdateStoryboardBackBuffer();
			}
		}

		/// <summary>
		/// Update the backbuffer and refresh the panel
		/// </summary>
		private void splitContainer2_Panel2_SizeChanged(object sender, EventArgs e)
		{
			if (this.waveformPanel != null)
			{
				if (waveformBackBufferBack != null)
					waveformBackBufferBack.Dispose();
				if (waveformBackBufferFront != null)
					waveformBackBufferFront.Dispose();
				waveformBackBufferBack = new Bitmap(waveformPanel.ClientSize.Width, waveformPanel.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
				waveformBackBufferFront = new Bitmap(waveformPanel.ClientSize.Width, waveformPanel.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
			}
		}

		/// <summary>
		/// Update the backbuffer and refresh the panel
		/// </summary>
		private void splitContainer1_Panel2_SizeChanged(object sender, EventArgs e)
		{
			if (this.cuesPanel != null)
			{
				if (cuesBackBuffer != null)
					cuesBackBuffer.Dispose();
				cuesBackBuffer = new Bitmap(cuesPanel.ClientSize.Width, cuesPanel.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
				UpdateCuesBackBuffer();
			}
		}

		#endregion
		#region waveform panel

		/// <summary>
		/// Waveform management
		/// </summary>
		private void splitContainer2_Panel2_MouseDown(object sender, MouseEventArgs e)
		{
		
			// read positions and height of the graphic objects (they depend on the window size)
			Size panelSize = waveformPanel.ClientSize;
			// Top edge of the cue strip at the bottom of the panel. Presses below it act on cues,
			// and presses above it pick a time.
			int top = panelSize.Height - waveformTextFont.Height - settings.GuiSettings.WaveformCuesSize;
			int width = waveformPanel.ClientSize.Width;

			// left channel activation
			if (e.X >= 2 && e.X <= 15 && e.Y < 18)
			{
				leftChannelActive = !leftChannelActive;
				UpdateWaveformBackBuffer();
				RefreshWaveformPanels();
			}
			// right channel activation
			else if (e.X >= 16 && e.X <= 29 && e.Y < 18)
			{
				rightChannelActive = !rightChannelActive;
				UpdateWaveformBackBuffer();
				RefreshWaveformPanels();
			}
			// waveform filter menu
			else if (e.X >= width - 90 && e.X <= width - 74 && e.Y < 14)
			{
				filterWaveform_contextMenuStrip.Show(Control.MousePosition);
				RefreshWaveformPanels();
			}
			// zoom out
			else if (e.X >= width - 70 && e.X <= width - 56 && e.Y < 14)
			{
				// Zooms around the play cursor. curX is the cursor's sample index, and width2 is
				// its pixel offset from the left edge. After the factor changes, the start is
				// moved so the cursor keeps the same pixel offset, then clamped at 0.
				int curX = (int)((long)waveformPlayTime * waveform.WaveformFrequency / 1000);
				int width2 = (int)((curX - waveformStartTime) * waveformZoomingFactor);
				waveformZoomingFactor /= 2;
				waveformStartTime = curX - (int)(width2 / waveformZoomingFactor);
				if (waveformStartTime < 0)
					waveformStartTime = 0;
				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
				RefreshWaveformPanels();
			}
			// zoom in
			else if (e.X >= width - 54 && e.X <= width - 38 && e.Y < 14)
			{
				// Same anchoring as zoom out: the cursor keeps its pixel offset while the factor
				// doubles. Example: offset 200 px at factor 1 gives a start of curX - 100 at
				// factor 2.
				int curX = (int)((long)waveformPlayTime * waveform.WaveformFrequency / 1000);
				int width2 = (int)((curX - waveformStartTime) * waveformZoomingFactor);
				waveformZoomingFactor *= 2;
				waveformStartTime = curX - (int)(width2 / waveformZoomingFactor);
				if (waveformStartTime < 0)
					waveformStartTime = 0;
				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
				RefreshWaveformPanels();
			}
			// Active movement in waveform
			else if (e.X >= width - 36 && e.X <= width - 20 && e.Y < 18)
			{
				waveformActiveMovement = !waveformActiveMovement;
				RefreshWaveformPanels();
			}
			// Close waveform panel splitter
			else if (e.X >= width - 18 && e.X <= width - 2 && e.Y < 18)
			{
				splitContainer2.Panel2Collapsed = true;
				waveformPanelToolStripMenuItem.Checked = false;
				button_restoreWaveformPanel.Visible = true;
			}
			// active movement in waveform panel
			// => we will move the waveform in the x axis
			else if (waveformActiveMovement)
			{
				waveformMouseClicked = true;
				oldX = e.X;
				oldY = e.Y;
			}
			// move cues along the time scale
			else if (e.Y >= top)
			{
				// waveformMovedCues turns true only once the mouse moves. Mouse up uses it to tell
				// a drag apart from a click.
				waveformMovingCues = true;
				waveformMovedCues = false;
				oldX = e.X;
				oldY = e.Y;
			}
			// time selection in the waveform
			else if (e.Y < top)
				SelectTimeInWaveform(e.X, true);
		}

		/// <summary>
		/// Time selection in the waveform
		/// </summary>
		/// <param name="mouseX">Mouse position along the X axis</param>
		/// <param name="needUpdate">True if the waveform must be updated before selection</param>
		private void SelectTimeInWaveform(int mouseX, bool needUpdate)
		{
			// if the player is playing, we pause it
			if (waveformStatus == WAVEFORM_STATUS.PLAY)
				PauseShow();
			// compute X position in the waveform, considering zooming
			float xx = mouseX / waveformZoomingFactor + waveformStartTime;
			// convert X position into a time
			int ms = (int)(xx * 1000 / waveform.WaveformFrequency);
			// update captured time
			waveformCapturedStartTime = DateTime.Now.Ticks;
			waveformPlayTime = ms;
			waveformPausedTime = ms;
			waveformCapturedBaseTime = ms;
			waveformStatus = WAVEFORM_STATUS.PAUSE;
			// update the panel
			RefreshWaveformPanels();
			waveform_userControl.Focus();
		}

		/// <summary>
		/// Waveform management
		/// </summary>
		private void splitContainer2_Panel2_MouseMove(object sender, MouseEventArgs e)
		{
			// moving of cues
			if (waveformMovingCues)
			{
				waveformMovedCues = true;
				VisualScriptCue cue;

				// calculate the time shift between 2 cues
				int timeShift = (int)((e.X - oldX) / waveformZoomingFactor);
				if (waveform.WaveformFrequency > 0)
					timeShift = (int)(timeShift * 1000L / waveform.WaveformFrequency);

				// update globally the waveform display
				for (int n = 0; n < project.Script.CueCount; n++)
				{
					cue = project.Script.get_Cues(n);
					if (cue.IsSelected == true)
						cue.Time += timeShift;
				}
				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
				RefreshWaveformPanels();
				for (int n = 0; n < project.Script.CueCount; n++)
				{
					cue = project.Script.get_Cues(n);
					if (cue.IsSelected == true)
						cue.Time -= timeShift;
				}
				scriptIsChanged = true;
			}
			else
				// move waveform
				if (waveformMouseClicked)
				{
					// Scrolls by the mouse delta in samples. The start is kept no later than one
					// second of samples (WaveformFrequency) before the end, and never below 0, also
					// for music shorter than a second. Unlike cue dragging, oldX is advanced here,
					// so each move applies only its own delta.
					waveformStartTime -= (e.X - oldX) / waveformZoomingFactor;
					if (waveformStartTime > waveform.WaveformLength - waveform.WaveformFrequency)
						waveformStartTime = waveform.WaveformLength - waveform.WaveformFrequency;
					if (waveformStartTime < 0)
						waveformStartTime = 0;
					UpdateWaveformBackBuffer();
					UpdateCuesBackBuffer();
					UpdateStoryboardBackBuffer();
					RefreshWaveformPanels();
					oldX = e.X;
					oldY = e.Y;
				}
		}

		/// <summary>
		/// Waveform management
		/// </summary>
		private void splitContainer2_Panel2_MouseUp(object sender, MouseEventArgs e)
		{
			// read positions and height of the graphic objects (they depend on the window size)
			Size panelSize = waveformPanel.ClientSize;
			int top = panelSize.Height - waveformTextFont.Height - settings.GuiSettings.WaveformCuesSize;
			int width = waveformPanel.ClientSize.Width;

			// move selected cues
			if (waveformMovedCues)
			{
				// Applies the final shift for real. Selected cues are removed from the end
				// backwards so the indices still to be visited don't move, then reinserted through
				// InsertCue with their new times.
				int timeShift = (int)((e.X - oldX) / waveformZoomingFactor);
				if (waveform.WaveformFrequency > 0)
					timeShift = (int)(timeShift * 1000L / waveform.WaveformFrequency);
				List<VisualScriptCue> lCues = new List<VisualScriptCue>();
				VisualScriptCue cue;
				for (int n = project.Script.CueCount - 1; n >= 0; n--)
				{
					cue = project.Script.get_Cues(n);
					if (cue.IsSelected == true)
					{
						lCues.Add(cue);
						project.Script.RemoveCue(n);
					}
				}
				for (int n = 0; n < lCues.Count; n++)
				{
					cue = lCues[n];
					cue.Time += timeShift;
					project.Script.InsertCue(cue);
				}
				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
				RefreshWaveformPanels();
				scriptIsChanged = true;
				// The cue list and the modified flag are updated only after a drag that actually
				// moved something. A plain press and release in the cue strip goes to the
				// selection branch instead.
				cueListForm.UpdateScript(this.project.Script, 60);
				projectModified = true;
			}
			else
				if (e.Y >= top)
				{
					VisualScriptCue cue;
					VisualScriptCue selectedCue = null;
					VisualScriptCue lastCue_selected = null;
					VisualScriptCue lastCue_status = null;

					// search last cue selection
					int time = -1;
					lastCue_status = null;
					for (int n = 0; n < project.Script.CueCount; n++)
					{
						cue = project.Script.get_Cues(n);
						if (cue.IsSelected && (cue.Time > time))
						{
							time = cue.Time;
							lastCue_status = cue;
						}
					}

					// game with the cues in order to determine current status
					// + determine last selected cue
					int cuesSelected = 0;
					for (int n = 0; n < project.Script.CueCount; n++)
					{
						cue = project.Script.get_Cues(n);
						int xx = (int)((long)cue.Time * waveform.WaveformFrequency / 1000);
						// Only cues inside the visible window can be hit: the sample range from
						// waveformStartTime spanning width / zoom samples. A cue is hit when the
						// click lies within half the cue marker size of its pixel position.
						if (xx >= waveformStartTime && xx < waveformStartTime + (int)(width / waveformZoomingFactor))
						{
							int df = (int)((xx - waveformStartTime) * waveformZoomingFactor);
							if (e.X >= df - settings.GuiSettings.WaveformCuesSize / 2 && e.X <= df + settings.GuiSettings.WaveformCuesSize / 2)
							{
								if (ctrlPressed == false)
								{
									if (shiftPressed == false)
									{
										cue.IsSelected = true;
										cuesSelected++;
										// lastCue_selected stays set only when exactly one cue
										// ends up selected by the click. With two or more it
										// becomes null, so the effects view shows no single cue.
										if (cuesSelected == 1)
											lastCue_selected = cue;
										else
											lastCue_selected = null;
									}
									else
									{
										if (lastCue_status != null)
										{
											// Shift-click selects every cue whose time lies
											// between the anchor and the clicked cue, including
											// both ends. It breaks out at once, so the later cues
											// are not deselected. If the clicked cue is earlier
											// than the anchor, the range is empty and nothing new
											// gets selected.
											for (int n2 = 0; n2 < project.Script.CueCount; n2++)
											{
												VisualScriptCue cue2 = project.Script.get_Cues(n2);
												if (cue2.Time >= lastCue_status.Time && cue2.Time <= cue.Time)
													cue2.IsSelected = true;
											}
											break;
										}
										else
											cue.IsSelected = true;
									}
								}
								else
								{
									cue.IsSelected = !cue.IsSelected;
									if (cue.IsSelected)
										cuesSelected++;
									if (cuesSelected == 1)
										lastCue_selected = cue;
									else
										lastCue_selected = null;
								}
							}
							else
							{
								// Without ctrl, a click in the cue strip clears every cue it
								// doesn't hit. With ctrl, the other selections are kept.
								if (ctrlPressed == false)
								{
									cue.IsSelected = false;
								}
							}
						}
						else
						{
							if (ctrlPressed == false)
							{
								cue.IsSelected = false;
							}
						}
					}

					// update all panels
					UpdateWaveformBackBuffer();
					UpdateCuesBackBuffer();
					UpdateStoryboardBackBuffer();
					RefreshWaveformPanels();
					UpdateToolState();

					// display current effect if at least one cue is selected
					timer.Enabled = false;
					cueEffectsForm.ShowCueEffects(lastCue_selected);
					timer.Enabled = true;
				}

			// These drag flags are always reset, whichever branch ran.
			waveformMovedCues = false;
			waveformMovingCues = false;
			waveformMouseClicked = false;
		}

		#endregion
	}
}
