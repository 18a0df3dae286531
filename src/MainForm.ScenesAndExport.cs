/*
 * Handles the main form's export, waveform, cue, storyboard and scene events. Export writes
 * scripts, audio, libraries, model assets and the project file into a chosen folder. While it
 * runs, the project's file names and model paths point into that folder; they are put back
 * afterwards. The mouse-release handlers share oldX/oldY and the waveformMovingCues,
 * waveformMovedCues and waveformMouseClicked flags with the press and move handlers. A release
 * either shifts the selected cues by the drag distance or hit-tests cues or scenes to change the
 * selection. Scene import, export and creation build CreatorSceneDescriptor lists, let a
 * SceneManagerForm edit them, then clone the chosen cues into or out of a separate
 * VisualCreatorProject.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using VSDSupport.VisualCreator;

namespace DalroTix {
	public partial class MainForm : System.Windows.Forms.Form {

		#region File menu event handlers

		#region Export
		/// <summary>
		/// Exports the project into the chosen folder and does nothing if the folder dialog returns
		/// an empty string. Example: folder C:\Out and a projectFilename whose base name is show
		/// give dir_name C:\Out\show.pyr and visual_project_name C:\Out\show. The scripts then
		/// become C:\Out\show.scx and C:\Out\show.chr.
		/// </summary>
		private void exportVSDProjectToolStripMenuItem_Click(object sender, EventArgs e) {
			string dir_name, visual_project_name, effectmanager_name, library_name, music_name, path;
			VisualModelCollection environment;
			MessageForm message;

			string folder_name = Utilities.SelectDirectory("", "Select a directory where to save VSD project content...");
			if(folder_name.Length > 0) {
				// The three file names are saved before any step changes them, and the project is
				// set back to them after the project file is written.
				effectmanager_name = project.EffectManagerFilename;
				library_name = project.LibraryFilename;
				music_name = project.MusicFilename;
				// The environment is cloned before any model paths are rewritten below, so the
				// original collection can be put back once the export files are written.
				environment = project.Environment.CloneModelCollection();

				dir_name = folder_name;
				// The trailing backslash makes the file name append as a child of the folder; an
				// unsaved project exports as noname.pyr.
				if(! dir_name.EndsWith("\\")) {
					dir_name = dir_name + "\\";
				}
				if(projectFilename.Length > 0) {
					dir_name = dir_name + Utilities.GetFilenameNoExtension(projectFilename) + ".pyr";
				} else {
					dir_name = dir_name + "noname.pyr";
				}
				// The timer stays off for the whole export and is enabled again only after the
				// project has been restored.
				timer.Enabled = false;

				// Dropping the four characters of ".pyr" gives the base name shared by the .scx,
				// .chr, .wav and .pos files.
				visual_project_name = dir_name.Substring(0, dir_name.Length - 4);
				// path comes from dir_name and is the prefix for every copied library, effect
				// manager and model file.
				path = Utilities.GetPath(dir_name);
				
				// Each step follows the same pattern: show a status form, refresh it and pump
				// messages, wait 500 ms, pump again, run the step, then close the form. All of
				// this runs on the UI thread, so the pumping is what lets the form paint before
				// the step blocks.
				message = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("creatingScriptFile") + " " + visual_project_name + ".scx");
				message.Show();
				message.Refresh();
				Application.DoEvents();
				Thread.Sleep(500);
				message.Refresh();
				Application.DoEvents();
				ScriptUtilities.ExportVSDScriptFromProject(project, visual_project_name + ".scx");
				message.Close();
				
				message = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("creatingScriptFile") + " " + visual_project_name + ".chr");
				message.Show();
				message.Refresh();
				Application.DoEvents();
				Thread.Sleep(500);
				message.Refresh();
				Application.DoEvents();
				ScriptUtilities.ExportCHRScriptFromProject(project, visual_project_name + ".chr");
				message.Close();
                
				// An MP3 track is decoded through the player at 44100 Hz and saved as a WAV beside
				// the scripts. MusicFilename points at that WAV only until it is restored at the
				// end, so the exported project refers to the copy.
				if(project.MusicFilename.ToLower().EndsWith(".mp3")) {
					Waveform wavData = showPlayer.CreateWaveform(44100);
					message = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("creatingWAVFile") + " " + visual_project_name + ".wav");
					message.Show();
					message.Refresh();
					Application.DoEvents();
					Thread.Sleep(500);
					message.Refresh();
					Application.DoEvents();
					WAVUtilities.SaveWAVFile(wavData, visual_project_name + ".wav");
					message.Close();
					project.MusicFilename = visual_project_name + ".wav";
				}
                
				message = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("creatingEffectLibraryFile") + " " + Utilities.GetFilename(project.LibraryFilename));
				message.Show();
				message.Refresh();
				Application.DoEvents();
				Thread.Sleep(500);
				message.Refresh();
				Application.DoEvents();
				// The library is copied without checking that it exists, unlike the effect manager
				// below, and keeps its own file name in the export folder.
				Utilities.CopyFile(project.LibraryFilename, path + Utilities.GetFilename(project.LibraryFilename));
				message.Close();

				// The effect manager file is optional, so it is copied only when a name is set and
				// the file exists. The project is repointed below with the same test, so only to
				// a file that was copied.
				if(project.EffectManagerFilename.Length > 0 && File.Exists(project.EffectManagerFilename)) {
					message = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("creatingEffectManagerFile") + " " + Utilities.GetFilename(project.EffectManagerFilename));
					message.Show();
					message.Refresh();
					Application.DoEvents();
					Thread.Sleep(500);
					message.Refresh();
					Application.DoEvents();
					Utilities.CopyFile(project.EffectManagerFilename, path + Utilities.GetFilename(project.EffectManagerFilename));
					message.Close();
				}

				// Model assets are first gathered as entries (a source file plus a relative entry
				// name) and copied afterwards. Before a sky or terrain entry is added,
				// IsEntryContained is checked against the files already listed.
				if(project.Environment.ModelCount > 0) {
					List<ZIPEntryDescriptor> environmentFiles = new List<ZIPEntryDescriptor>();
					ZIPEntryDescriptor entryDescriptor;
					int i_model, i_entry, i_file;
					VisualModel modelDescriptor;
					List<string> modelFiles;
					
					for(i_model = 0; i_model < project.Environment.ModelCount; i_model++) {
						modelDescriptor = project.Environment.get_Models(i_model);
						
						// GetModelFiles receives the stage file name before it is rewritten below;
						// only files that exist on disk become entries.
						modelFiles = project.GetModelFiles(modelDescriptor.StageFilename);
						for(i_file = 0; i_file < modelFiles.Count; i_file++) {
							if(File.Exists(modelFiles[i_file])) {
								entryDescriptor = new ZIPEntryDescriptor();
								// Example: a model named Arena whose stage file is D:\m\stage.x
								// gives the entry Models\Arena\stage.x.
								entryDescriptor.entryName = "Models\\" + modelDescriptor.Name + "\\" + Utilities.GetFilename(modelFiles[i_file]);
								entryDescriptor.filename = modelFiles[i_file];
								environmentFiles.Add(entryDescriptor);
							}
						}

						if(File.Exists(modelDescriptor.SkyFilename) && ! ZIPManager.IsEntryContained(environmentFiles, modelDescriptor.SkyFilename)) {
							entryDescriptor = new ZIPEntryDescriptor();
							entryDescriptor.entryName = "Sky\\" + Utilities.GetFilename(modelDescriptor.SkyFilename);
							entryDescriptor.filename = modelDescriptor.SkyFilename;
							environmentFiles.Add(entryDescriptor);
						}
						if(File.Exists(modelDescriptor.TerrainFilename) && ! ZIPManager.IsEntryContained(environmentFiles, modelDescriptor.TerrainFilename)) {
							entryDescriptor = new ZIPEntryDescriptor();
							entryDescriptor.entryName = "Terrain\\" + Utilities.GetFilename(modelDescriptor.TerrainFilename);
							entryDescriptor.filename = modelDescriptor.TerrainFilename;
							environmentFiles.Add(entryDescriptor);
						}
						
						// Model, sky and terrain paths are rewritten to their places under the
						// export folder. ExportModels writes the .pos file from these rewritten
						// paths, so this has to happen before that call. An empty sky or terrain
						// name stays empty.
						modelDescriptor.StageFilename = path + "Models\\" + modelDescriptor.Name + "\\" + Utilities.GetFilename(modelDescriptor.StageFilename);
						if(modelDescriptor.SkyFilename.Length > 0) {
							modelDescriptor.SkyFilename = path + "Sky\\" + Utilities.GetFilename(modelDescriptor.SkyFilename);
						}
						if(modelDescriptor.TerrainFilename.Length > 0) {
							modelDescriptor.TerrainFilename = path + "Terrain\\" + Utilities.GetFilename(modelDescriptor.TerrainFilename);
						}
						
						// The model's hierarchy is repointed under the same Models\<name>\ folder,
						// so it matches the rewritten stage file.
						ZIPManager.ChangeDirectoriesToHierarchy(
							modelDescriptor.HierarchyTree.Root,
							path + "Models\\" + modelDescriptor.Name + "\\");
                        
					}

					// CreateDirectoryStructure prepares the folders named in the entry under path
					// before each copy into it.
					for(i_entry = 0; i_entry < environmentFiles.Count; i_entry++) {
						entryDescriptor = environmentFiles[i_entry];
						ZIPManager.CreateDirectoryStructure(path, entryDescriptor.entryName);

						Utilities.CopyFile(entryDescriptor.filename, path + entryDescriptor.entryName);
					}
				}
                
				message = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("creatingPositionFile") + " " + visual_project_name + ".pos");
				message.Show();
				message.Refresh();
				Application.DoEvents();
				Thread.Sleep(500);
				message.Refresh();
				Application.DoEvents();
				project.Environment.ExportModels(visual_project_name + ".pos");
				message.Close();
				
				if(project.EffectManagerFilename.Length > 0 && File.Exists(project.EffectManagerFilename)) {
					project.EffectManagerFilename = path + Utilities.GetFilename(effectmanager_name);
				}
				// The library is repointed only if its original file exists, even though it was
				// copied above without that test.
				if(project.LibraryFilename.Length > 0 && File.Exists(project.LibraryFilename)) {
					project.LibraryFilename = path + Utilities.GetFilename(library_name);
				}
                
				message = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("creatingProjectFile") + " " + dir_name);
				message.Show();
				message.Refresh();
				Application.DoEvents();
				Thread.Sleep(500);
				message.Refresh();
				Application.DoEvents();
				// The project file is written while the names and model paths point into the
				// export folder, so it refers to the exported copies.
				ShowDirectorProjectFile.ExportShowDirectorProject(project, dir_name);
				message.Close();
				
				// The saved names and the cloned model collection are put back, so the open
				// project ends as it was before the export.
				project.EffectManagerFilename = effectmanager_name;
				project.LibraryFilename = library_name;
				project.MusicFilename = music_name;
				project.Environment.CopyModelCollection(environment);

				timer.Enabled = true;
			}
			
		}
		#endregion
		#endregion
		#region Waveform menu event handlers

		/// <summary>
		/// Each click flips the clicked filter item's Checked state. The back buffers are then
		/// rebuilt in waveform, cues, storyboard order before the panels repaint.
		/// </summary>
		private void filterWaveform_contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			((ToolStripMenuItem)e.ClickedItem).Checked = !((ToolStripMenuItem)e.ClickedItem).Checked;
			// throwing out changed settings
			UpdateWaveformBackBuffer();
			UpdateCuesBackBuffer();
			UpdateStoryboardBackBuffer();
			RefreshWaveformPanels();
		}
		#endregion
		#region Cues menu event handlers
		/// <summary>
		/// Marks a cue through MarkCue(false), rebuilds and repaints the panels, and flags both the
		/// script and the project as changed.
		/// </summary>
		private void markEmptyCue_toolStripButton_Click(object sender, EventArgs e) {
			MarkCue(false);
			UpdateWaveformBackBuffer();
			UpdateCuesBackBuffer();
			UpdateStoryboardBackBuffer();
			RefreshWaveformPanels();
			scriptIsChanged = true;
			projectModified = true;
		}
		#endregion
		
		#region Keyboard event handlers
		/// <summary>
		/// Key events on the waveform control are accepted here but do nothing.
		/// </summary>
		private void waveform_userControl_KeyDown(object sender, KeyEventArgs e) {
			
		}

		private void waveform_userControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
			
		}
		#endregion
		#region Mouse event handlers

		#region Waveform control's mouse event handlers
		/// <summary>
		/// Movement over this panel is handled by splitContainer2's panel handler, so every panel
		/// that forwards to it drags the same way.
		/// </summary>
		private void splitContainer1_Panel2_MouseMove(object sender, MouseEventArgs e) {
			splitContainer2_Panel2_MouseMove(sender, e);
		}
		
		/// <summary>
		/// On release, this either shifts every selected cue by the drag distance, when a drag
		/// moved them, or treats the release as a click that selects the cue under the pointer in
		/// the cues panel.
		/// </summary>
		private void splitContainer1_Panel2_MouseUp(object sender, MouseEventArgs e) {
			int cueTimeMillis;
			
			if(waveformMovedCues) {
				// The pixel delta divided by the zoom factor is a sample count, which is then
				// converted to ms at the waveform's frequency. Example: a 100 px drag at zoom 0.01
				// is 10000 samples, and at 44100 Hz that is 10000 * 1000 / 44100 = 226 ms after
				// integer division. A leftward drag gives a negative offset. At frequency 0 the
				// sample count is used unchanged.
				cueTimeMillis = (int)((e.X - this.oldX) / this.waveformZoomingFactor);
				if(waveform.WaveformFrequency > 0) {
					cueTimeMillis = (int)(cueTimeMillis * 1000L / waveform.WaveformFrequency);
				}
				List<VisualScriptCue> cues = new List<VisualScriptCue>();
				VisualScriptCue cue;
				int i;
				// Walking backwards means RemoveCue(i) does not shift the indices still to be
				// visited. The cues are collected last-first, and each is reinserted through
				// InsertCue with its shifted time.
				for(i = project.Script.CueCount - 1; i >= 0; i--) {
					cue = project.Script.get_Cues(i);
					if(cue.IsSelected) {
						cues.Add(cue);
						project.Script.RemoveCue(i);
					}
				}
				for(i = 0; i < cues.Count; i++) {
					cue = cues[i];
					cue.Time = cue.Time + cueTimeMillis;
					project.Script.InsertCue(cue);
				}

				// throwing out changed settings
				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
				RefreshWaveformPanels();
				scriptIsChanged = true;
				cueListForm.UpdateScript(project.Script, 60);

				projectModified = true;
			} else {
                
				if(this.waveform.WaveformFrequency > 0)
				{
					int x;
					int y;
					int cuesWidth = 0;
					int height = 0;
					int top;
					int middle;
					int bottom;
					int nextCueLeft;
					int nextCueStartPos;
					int maxSize;

					int firstSelected = 0;
					VisualScriptCue firstSelectedCue = null;

					// The hit box size is the smaller of the cues panel's width and height; a
					// panel under 5 px returns at once.
					cuesWidth = this.cuesPanel.ClientSize.Width;
					height = this.cuesPanel.ClientSize.Height;
					maxSize = cuesWidth;
					if(height < maxSize) {
						maxSize = height;
					}
					if(maxSize < 5) {
						return;
					}
					for(x = 0; x < project.Script.CueCount; x++) {
						VisualScriptCue cue = project.Script.get_Cues(x);
						// Here cueTimeMillis holds a sample position (ms times frequency / 1000).
						// It is compared with waveformStartTime and the visible span cuesWidth /
						// zoom.
						cueTimeMillis = (int)((long)cue.Time * this.waveform.WaveformFrequency / 1000);
						if(cueTimeMillis >= this.waveformStartTime && cueTimeMillis < this.waveformStartTime + (int)(cuesWidth / this.waveformZoomingFactor)) {
							// y is the cue's horizontal pixel. The hit box runs from y to y +
							// maxSize - 4 across and from 2 to maxSize - 2 down, and is cut short
							// at the next cue's pixel when that cue is visible and nearer.
							// Example: a 400x40 panel gives maxSize 40; a cue at pixel 100 covers
							// x 100..136, or x 100..120 when the next cue sits at pixel 120.
							y = (int)((cueTimeMillis - this.waveformStartTime) * this.waveformZoomingFactor);
							
							top = y;
							middle = 2;
							
							nextCueLeft = top + maxSize - 4;
							bottom = middle + maxSize - 4;
							
							if(x != project.Script.CueCount - 1) {
								cueTimeMillis = (int)((long)project.Script.get_Cues(x + 1).Time * this.waveform.WaveformFrequency / 1000);
								if(cueTimeMillis >= this.waveformStartTime && cueTimeMillis < this.waveformStartTime + (int)(cuesWidth / this.waveformZoomingFactor)) {
									nextCueStartPos = (int)((cueTimeMillis - this.waveformStartTime) * this.waveformZoomingFactor);
									if(nextCueStartPos < nextCueLeft)
										nextCueLeft = nextCueStartPos;
								}
							}
								
							// Only cues with content can be hit: a camera, beams, effects, a model
							// change or a scene start. Other cues are cleared unless Ctrl is held.
							if(cue.CameraSet || cue.Beams.Count > 0 || cue.Effects.Count > 0 || cue.ModelName.Length > 0 || cue.NewScene) {
								if(e.X >= top && e.X <= nextCueLeft && e.Y >= middle && e.Y <= bottom) {
										// Without Ctrl, a hit selects the cue and every miss
										// clears its cue, leaving a single selection. With Ctrl, a
										// hit toggles the cue and misses are left alone.
										if(!this.ctrlPressed)
											cue.IsSelected = true;
										else
											cue.IsSelected = !cue.IsSelected;
									}
									else if (!this.ctrlPressed) {
										cue.IsSelected = false;
									}
							}
							else if(!this.ctrlPressed)
								cue.IsSelected = false;
						} else if(!this.ctrlPressed) {
							cue.IsSelected = false;
						}
					}
					
					// throwing out changed settings
					UpdateWaveformBackBuffer();
					UpdateCuesBackBuffer();
					UpdateStoryboardBackBuffer();
					RefreshWaveformPanels();
					UpdateToolState();
                    
					// firstSelected counts all selected cues, but only the first one found is
					// kept; ShowCueEffects gets null when nothing is selected.
					firstSelected = 0;
					firstSelectedCue = null;
					for(x = 0; x < project.Script.CueCount; x++) {
						if(project.Script.get_Cues(x).IsSelected) {
							firstSelected++;
							if(firstSelected == 1) {
								firstSelectedCue = project.Script.get_Cues(x);
							}
						}
					}
					// The timer is held off while the cue effects form is filled.
					timer.Enabled = false;
					cueEffectsForm.ShowCueEffects(firstSelectedCue);
					timer.Enabled = true;
				}
			}            
			waveformMovedCues = false;
			waveformMovingCues = false;
			waveformMouseClicked = false;
		}
		#endregion

		#region Cues control's mouse event handlers
		/// <summary>
		/// A press inside the 16 px box at the top right, measured against waveformPanel's width,
		/// collapses the storyboard panel and shows its restore button. Otherwise the press starts
		/// either a plain click (when waveformActiveMovement is set) or a cue move. oldX and oldY
		/// feed the drag offset computed on release.
		/// </summary>
		private void splitContainer3_Panel2_MouseDown(object sender, MouseEventArgs e) {
			if(e.X >= waveformPanel.ClientSize.Width - 18 && e.X <= (waveformPanel.ClientSize.Width - 2) && e.Y < 18) {
				splitContainer3.Panel2Collapsed = true;
				storyboardPanelToolStripMenuItem.Checked = false;
				button_restoreStoryboardPanel.Visible = true;
			} else if(waveformActiveMovement) {
				waveformMouseClicked = true;
				oldX = e.X;
				oldY = e.Y;
			} else {
				waveformMovingCues = true;
				waveformMovedCues = false;
				oldX = e.X;
				oldY = e.Y;
			}
		}
		
		private void splitContainer3_Panel2_MouseMove(object sender, MouseEventArgs e) {
			splitContainer2_Panel2_MouseMove(sender, e);
		}
		
		/// <summary>
		/// The drag release works as on the waveform panel; a click instead selects all cues of the
		/// storyboard scene under the pointer.
		/// </summary>
		private void splitContainer3_Panel2_MouseUp(object sender, MouseEventArgs e) {
			int cueTimeMillis;
			
			if(waveformMovedCues) {
				cueTimeMillis = (int)((e.X - this.oldX) / this.waveformZoomingFactor);
				if(waveform.WaveformFrequency > 0) {
					cueTimeMillis = (int)(cueTimeMillis * 1000L / waveform.WaveformFrequency);
				}

				List<VisualScriptCue> cues = new List<VisualScriptCue>();
				VisualScriptCue cue;
				int i;
				for(i = project.Script.CueCount - 1; i >= 0; i--) {
					cue = project.Script.get_Cues(i);
					if(cue.IsSelected) {
						cues.Add(cue);
						project.Script.RemoveCue(i);
					}
				}
				for(i = 0; i < cues.Count; i++) {
					cue = cues[i];
					cue.Time = cue.Time + cueTimeMillis;
					project.Script.InsertCue(cue);
				}

				// throwing out changed settings
				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
				RefreshWaveformPanels();
				scriptIsChanged = true;
				cueListForm.UpdateScript(project.Script, 60);

				projectModified = true;
			} else {
                
				if(this.waveform.WaveformFrequency > 0)
				{
					int x;
					int y;
					int cuesWidth = 0;
					int height = 0;
					int maxSize;

					string modelName="";
					List<CreatorModelChangeDescriptor> changes=new List<CreatorModelChangeDescriptor>();
					List<CreatorCheckpointDescriptor> checkpoints=new List<CreatorCheckpointDescriptor>();

					cuesWidth = this.storyboardPanel.ClientSize.Width;
					height = this.storyboardPanel.ClientSize.Height;
					maxSize = cuesWidth;
					if(height < maxSize) {
						maxSize = height;
					}
					if(maxSize < 5) {
						return;
					}
					
					// Checkpoints mark scene boundaries, one per NewScene cue. Each carries the
					// model name in effect at that cue, which includes that cue's own model
					// change.
					for(x = 0; x < project.Script.CueCount; x++) {
						VisualScriptCue cue = project.Script.get_Cues(x);
						if(cue.ModelName.Length>0) {
							modelName=cue.ModelName;
							changes.Add(new CreatorModelChangeDescriptor(cue.Time,modelName));
						}
						if(cue.NewScene) {
							checkpoints.Add(new CreatorCheckpointDescriptor(cue.Time,cue.NewSceneName,modelName));
						}
					}
					
					// A closing checkpoint at the last cue's time ends the final scene there; it
					// is skipped when the last cue itself starts a scene.
					if(project.Script.CueCount > 0 && !project.Script.get_Cues(project.Script.CueCount-1).NewScene) {
						checkpoints.Add(new CreatorCheckpointDescriptor(project.Script.get_Cues(project.Script.CueCount-1).Time,"",modelName));
					}
					
					
					// Each pair of neighbouring checkpoints is one scene. GetVisibleSceneRectangle
					// returns its left and right pixels in p.X and p.Y, with the end taken 10 ms
					// before the next scene. With fewer than two checkpoints no scene can be hit.
					for(x=0;x<checkpoints.Count-1;x++) {
						Point p=GetVisibleSceneRectangle(checkpoints[x].Time,checkpoints[x+1].Time-10,cuesWidth);
						// When both ends lie past the same side, the scene is off screen and
						// counts as a miss.
						if((p.X<0 && p.Y<0) || (p.X>=cuesWidth && p.Y>=cuesWidth)) {
							if(!ctrlPressed) {
								for(y=0;y<project.Script.CueCount;y++)
									project.Script.get_Cues(y).IsSelected=false;
							}
						} else {
							// The scene band spans p.X..p.Y across and 16..maxSize-8 down.
							if(e.X>=p.X && e.Y>=16 && e.X<=p.Y && e.Y<=(maxSize-8)) {
								
								// Example: cues at 0 (scene start), 1000, 2000 (scene start) and
								// 3000 give checkpoints 0, 2000 and 3000. The first scene takes
								// indices 0..1, because the cue at 2000 starts the next one. The
								// second takes 2..3, because its closing checkpoint is the last
								// cue and is kept. lastIndex is never left below firstIndex.
								int firstIndex=project.Script.GetCueIndexByTime(checkpoints[x].Time);
								int lastIndex=project.Script.GetCueIndexByTime(checkpoints[x+1].Time);
								if(lastIndex!=project.Script.CueCount-1 )
									lastIndex--;
								if(lastIndex<firstIndex)
									lastIndex=firstIndex;
								
								for(y=0;y<project.Script.CueCount;y++) {
									if(y>=firstIndex && y<=lastIndex) {
										if(!ctrlPressed)
											project.Script.get_Cues(y).IsSelected=true;
										else
											project.Script.get_Cues(y).IsSelected=!project.Script.get_Cues(y).IsSelected;
									} else if (!ctrlPressed) {
										project.Script.get_Cues(y).IsSelected=false;
									}
								}
								// Without Ctrl, the loop stops at the hit, so later scenes cannot
								// clear the new selection.
								if(!ctrlPressed)
									break;
									
							} else if(!ctrlPressed) {
								for(y=0;y<project.Script.CueCount;y++)
									project.Script.get_Cues(y).IsSelected=false;
							}
						}
					}
					
					// throwing out changed settings
					UpdateWaveformBackBuffer();
					UpdateCuesBackBuffer();
					UpdateStoryboardBackBuffer();
					RefreshWaveformPanels();
					UpdateToolState();
				}
			}            
			waveformMovedCues = false;
			waveformMovingCues = false;
			waveformMouseClicked = false;
		}
		#endregion
		#endregion
		#region Tools menu event handlers

		#region GetScenesFromScript
		/// <summary>
		/// Appends each distinct non-empty model name used by the scene's cues to outList, in
		/// first-seen order. Names already in the list are skipped, so calls over several scenes
		/// build one combined list.
		/// </summary>
		public void GetReferencedModels(VisualScript script, CreatorSceneDescriptor sceneDesc, List<string> outList) {
			VisualScriptCue cue;
			for(int i = 0; i < sceneDesc.cues.Count; i++) {
				cue = script.get_Cues(sceneDesc.cues[i].cueIndex);
				if(cue.ModelName.Length > 0 && !outList.Contains(cue.ModelName)) {
					outList.Add(cue.ModelName);
				}
			}
		}
		
		/// <summary>
		/// Loads a scene or project file into a separate project and lets the user pick scenes and
		/// cues in import mode. The picked cues are pasted into this project at the paused playback
		/// time, optionally with the models they reference.
		/// </summary>
		private void importingSceneToolStripMenuItem_Click(object sender, EventArgs e) {
			string visual_project_name = Utilities.SelectExistingFilename("", Utilities.creatorSceneAndProjectFilter);
			if(visual_project_name.Length > 0) {
				VisualCreatorProject sceneProject = new VisualCreatorProject();
				sceneProject.Load(visual_project_name);
				
				// Every cue of the loaded project is selected before its snapshots and scene list
				// are built.
				for(int i = 0; i < sceneProject.Script.CueCount; i++) {
					sceneProject.Script.get_Cues(i).IsSelected = true;
				}
				Bitmap[] sceneSnapshots = UpdateModelsSnapshots(sceneProject);
				List<CreatorSceneDescriptor> scenes = ScriptUtilities.GetScenesFromScript(sceneProject.Script, sceneProject.Environment, sceneSnapshots);
				
				SceneManagerForm form = new SceneManagerForm();
				form.ShowScenes(scenes, sceneProject, SceneManagerMode.Import);
				if(form.ShowDialog() == DialogResult.OK) {
					timer.Enabled = false;
					// One tick runs by hand, with the timer off, before waveformPausedTime is read
					// below.
					timer_Tick(sender, e);
					scenes=form.GetUpdateSceneDescriptors();
					
					// The offset is the paused time minus the start of the first selected scene's
					// first cue, so that cue lands on the paused time and the others keep their
					// spacing. Example: paused at 60000 with the scene starting at 12000 gives
					// 48000, so a cue at 15000 lands at 63000.
					int timeOffset=waveformPausedTime;
					for(int i=0;i<scenes.Count;i++) {
						if(scenes[i].selected) {
							timeOffset-=scenes[i].cues[0].startTime;
							break;
						}
					}
					
					List<string> modelNames=new List<string>();
					List<string> newModelNames=new List<string>();
					string model;
					// Names come from every scene, selected or not; when none are referenced, the
					// loaded project's first model is used instead.
					for(int i=0;i<scenes.Count;i++)
						GetReferencedModels(sceneProject.Script,scenes[i],modelNames);
					if(modelNames.Count==0 && sceneProject.Environment.ModelCount>0)
						modelNames.Add(sceneProject.Environment.get_Models(0).Name);
					for(int i=0;i<modelNames.Count;i++) {
						// When the models are imported too, names that clash with this project's
						// models are renamed in the scene script before the cues are cloned. This
						// keeps cue references and imported models in step through newModelNames;
						// without them the cues keep naming the project's own sites.
						model=project.Environment.GetUniqueModelName(modelNames[i]);
						if(form.importModels_checkBox.Checked && !model.Equals(modelNames[i]))
							ScriptUtilities.ReplaceModelName(sceneProject.Script, modelNames[i], model);
						newModelNames.Add(model);
					}
					
					// Only selected cues of selected scenes are cloned. A cue already at the same
					// time in this project is removed first, so the imported cue replaces it.
					for(int i=0;i<scenes.Count;i++) {
						if(scenes[i].selected) {
							for(int j=0;j<scenes[i].cues.Count;j++)
								if(scenes[i].cues[j].selected) {
									VisualScriptCue cue=sceneProject.Script.get_Cues(scenes[i].cues[j].cueIndex).CloneCue();
									cue.Time+=timeOffset;
									if(project.Script.GetCueByTime(cue.Time)!=null) {
										int remIndex=project.Script.GetCueIndexByTime(cue.Time);
										project.Script.RemoveCue(remIndex);
									}
									project.Script.InsertCue(cue);
								}
						}
					}
					
					if(form.importModels_checkBox.Checked)
					{
						// Models are looked up by their original names in the loaded environment
						// and added as clones under the unique names; a name with no matching
						// model is skipped.
						for(int i=0;i<modelNames.Count;i++) {
							VisualModel m = sceneProject.Environment.get_Models(modelNames[i]);
							if(m != null) {
								m = m.CloneModel();
								m.Name = newModelNames[i];
								project.Environment.AddModel(m);
							}
						}
					
						// Snapshots, the model list, player sites and hierarchy trees are rebuilt
						// after the additions.
						modelsSnapshots = UpdateModelsSnapshots(project);
						modelListForm.RefreshModelList();
						UpdatePlayerSites();
						
						showPlayer.NormalizeEnvironments(project);
						showPlayer.UpdateHierarchyTrees(project);
					}
					showPlayer.UpdateScript(project);
					
					// The player switches to the first site, or clears its sites when the project
					// has no models.
					if(project.Environment.ModelCount>0) {
						showPlayer.SwitchSite(0);
						RefreshStatusBar();
					}
					else
						showPlayer.ClearSites();
					
					projectModified = true;
					scriptIsChanged = false;

					// throwing out changed settings
					UpdateWaveformBackBuffer();
					UpdateCuesBackBuffer();
					UpdateStoryboardBackBuffer();
					RefreshWaveformPanels();
					
					timer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Saves the scenes chosen in export mode as a new project file. The new project gets a
		/// copy of the whole model collection, not just the models the scenes use.
		/// </summary>
		private void exportingSceneToolStripMenuItem_Click(object sender, EventArgs e) {
			List<CreatorSceneDescriptor> scenes = ScriptUtilities.GetScenesFromScript(project.Script, project.Environment, modelsSnapshots);
			
			SceneManagerForm form = new SceneManagerForm();
			form.ShowScenes(scenes, project, SceneManagerMode.Export);
			if(form.ShowDialog() == DialogResult.OK) {
				scenes=form.GetUpdateSceneDescriptors();

				VisualCreatorProject sceneProject = new VisualCreatorProject();
				sceneProject.Environment.CopyModelCollection(project.Environment);
				sceneProject.Script.Clear();
				for(int i=0;i<scenes.Count;i++)
					if(scenes[i].selected) {
						// A selected scene's first cue is always cloned and given the scene's
						// name; its other cues are cloned only when selected.
						VisualScriptCue cue=project.Script.get_Cues(scenes[i].cues[0].cueIndex).CloneCue();
						cue.NewSceneName=scenes[i].name;
						sceneProject.Script.InsertCue(cue);
						for(int j=1;j<scenes[i].cues.Count;j++)
							if(scenes[i].cues[j].selected)
								sceneProject.Script.InsertCue(project.Script.get_Cues(scenes[i].cues[j].cueIndex).CloneCue());
					}
				// Cancelling the file dialog drops the built project without saving.
				string visual_project_name = Utilities.SelectNewFilename("", Utilities.creatorSceneAndProjectFilter);
				if(visual_project_name.Length > 0) {
					sceneProject.Save(visual_project_name);
				}
			}
		}
		#endregion	
		#endregion

		/// <summary>
		/// Turns the current selection into scenes, one per unbroken run of selected cues. Example:
		/// selected indices 2, 3, 4 and 7 give the scenes 2..4 and 7..7. Each duration is the last
		/// cue's time minus the first cue's time.
		/// </summary>
		private void createScene_toolStripButton_Click(object sender, EventArgs e) {
			if(GetSelectedCuesCount()<=0)
				return;
			
			VisualScriptCue cue;
			
			CreatorSceneDescriptor scene;
			CreatorSceneCueDescriptor sceneCue;
			List<CreatorSceneDescriptor> scenes=new List<CreatorSceneDescriptor>();
			
			scene=null;
			for(int i=0;i<project.Script.CueCount;i++) {
				cue=project.Script.get_Cues(i);
				if(cue.IsSelected) {
					if(scene==null) {
						scene = new CreatorSceneDescriptor();
						scene.duration=0;
						scene.name="";
						scene.selected=true;
						scene.snapshot=null;
						scene.startTime=cue.Time;
					}
					
					scene.duration=cue.Time-scene.startTime;
					
					sceneCue = new CreatorSceneCueDescriptor();
					sceneCue.cueIndex=i;
					sceneCue.selected=true;
					sceneCue.startTime=cue.Time;
					scene.cues.Add(sceneCue);
				} else {
					if(scene!=null) {
						scenes.Add(scene);
						scene=null;
					}
				}
			}
			if(scene!=null) {
				scenes.Add(scene);
				scene=null;
			}
			
			SceneManagerForm form = new SceneManagerForm();
			form.ShowScenes(scenes, project, SceneManagerMode.Create);
			if(form.ShowDialog() == DialogResult.OK) {
				scenes=form.GetUpdateSceneDescriptors();
				
				VisualCreatorProject sceneProject = new VisualCreatorProject();
				sceneProject.Environment.CopyModelCollection(project.Environment);
				sceneProject.Script.Clear();
				for(int i=0;i<scenes.Count;i++)
					if(scenes[i].selected) {
						// Unlike export, creation marks the first cue of each scene as a scene
						// start in the saved project.
						VisualScriptCue newCue=project.Script.get_Cues(scenes[i].cues[0].cueIndex).CloneCue();
						newCue.NewScene=true;
						newCue.NewSceneName=scenes[i].name;
						sceneProject.Script.InsertCue(newCue);
						for(int j=1;j<scenes[i].cues.Count;j++)
							if(scenes[i].cues[j].selected) {
								VisualScriptCue clonedCue=project.Script.get_Cues(scenes[i].cues[j].cueIndex).CloneCue();
								sceneProject.Script.InsertCue(clonedCue);
							}
					}
					
				// The scenes are also marked in this project. The first cue gets NewScene with the
				// scene's name, and the cue right after the scene's last cue gets NewScene with an
				// empty name, ending the scene. When a scene runs to the script's end, no closing
				// mark is set. This happens even if saving is cancelled below.
				for(int i=0;i<scenes.Count;i++)
					if(scenes[i].selected) {
						int index=scenes[i].cues[0].cueIndex;
						project.Script.get_Cues(index).NewScene=true;
						project.Script.get_Cues(index).NewSceneName=scenes[i].name;
						index=scenes[i].cues[scenes[i].cues.Count-1].cueIndex+1;
						if(index<project.Script.CueCount) {
							project.Script.get_Cues(index).NewScene=true;
							project.Script.get_Cues(index).NewSceneName="";
						}
					}
				
				string visual_project_name = Utilities.SelectNewFilename("", Utilities.creatorSceneAndProjectFilter);
				if(visual_project_name.Length > 0) {
					sceneProject.Save(visual_project_name);
				}
				
				showPlayer.UpdateScript(project);
				
				// throwing out changed settings
				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
				RefreshWaveformPanels();
			}
		}

		/// <summary>
		/// Starts the browser process with a fixed web page.
		/// </summary>
		private void getModelSketchupToolStripMenuItem_Click(object sender, EventArgs e) {
			System.Diagnostics.Process.Start("iexplore", "http://sketchup.google.com/3dwarehouse/");
		}

		private void googleWarehouse_toolStripButton_Click(object sender, EventArgs e) {
			System.Diagnostics.Process.Start("iexplore", "http://sketchup.google.com/3dwarehouse/");
		}

		/// <summary>
		/// The toolbar button shares the menu's import handler.
		/// </summary>
		private void importScene_toolStripButton_Click(object sender, EventArgs e) {
			importingSceneToolStripMenuItem_Click(sender, e);
		}

		private void dalroTixHelpToolStripMenuItem_Click(object sender, EventArgs e) {
			System.Diagnostics.Process.Start("iexplore", "http://www.showvendor.example/help.html");
		}
		
		/// <summary>
		/// These menu items reuse the matching toolbar buttons' handlers, so both controls act the
		/// same.
		/// </summary>
		private void uniformVectorsToolStripMenuItem_Click(object sender, EventArgs e) {
			this.uniformVectors_toolStripButton_Click(sender, e);
		}
		
		private void captureToolStripMenuItem_Click(object sender, EventArgs e) {
			this.captureCamera_toolStripButton_Click(sender, e);
		}
		
		private void removeToolStripMenuItem_Click(object sender, EventArgs e) {
			this.removeCamera_toolStripButton_Click(sender, e);
		}
		
		private void addNewSceneSplitToolStripMenuItem_Click(object sender, EventArgs e) {
			this.createSplit_toolStripButton_Click(sender, e);
		}
		
		private void removeSceneSplitToolStripMenuItem_Click(object sender, EventArgs e) {
			this.removeSplit_toolStripButton_Click(sender, e);
		}
		
		/// <summary>
		/// Only the button's checked state changes here.
		/// </summary>
		private void toggleSkyAndTerrain_toolStripButton_Click(object sender, EventArgs e) {
			this.toggleSkyAndTerrain_toolStripButton.Checked = ! this.toggleSkyAndTerrain_toolStripButton.Checked;
		}

		/// <summary>
		/// The restore buttons reuse the panels' menu item handlers.
		/// </summary>
		private void button_restoreStoryboardPanel_Click(object sender, EventArgs e) {
			this.storyboardPanelToolStripMenuItem_Click(sender, e);
		}

		private void button_restoreWaveformPanel_Click(object sender, EventArgs e) {
			this.waveformPanelToolStripMenuItem_Click(sender, e);
		}

		private void button_restoreCuesPanel_Click(object sender, EventArgs e) {
			this.cuesPanelToolStripMenuItem_Click(sender, e);
		}
		
		#region Dispose
		/// <summary>
		/// The designer's component container is disposed only on an explicit Dispose; the base
		/// form releases the rest.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
