using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Compression;
using log4net;
using VSDSupport.VisualCreator;
using VSDSupport;

namespace DalroTix
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void fastForward_toolStripButton_Click(object sender, EventArgs e)
		{
			if (waveformStatus == WAVEFORM_STATUS.PLAY)
			{
				long curTime = DateTime.Now.Ticks;
				// Elapsed play time in milliseconds plus the base captured at the last restart is
				// the current position.
				waveformPlayTime = (int)((curTime - waveformCapturedStartTime) / TimeSpan.TicksPerMillisecond) + waveformCapturedBaseTime;
				// Jump forward five seconds, clamped to the track length below.
				waveformPlayTime += 5000;
				if (waveformPlayTime > waveform.WaveformDuration)
				{
					waveformPlayTime = waveform.WaveformDuration;
				}
				// Rebasing both the start tick and the base time makes later elapsed-time readings
				// count from the jumped position instead of the original play start.
				waveformCapturedBaseTime = waveformPlayTime;
				waveformCapturedStartTime = curTime;
				PlayShowAtTime(waveformPlayTime);
			}
		}

		private void record_toolStripButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Returns baseName followed by the smallest number from 1 upward that no position of the
		/// site uses, compared case-insensitively, e.g. "P3" when "p1" and "P2" exist. Loops until
		/// a free name is found, so it always returns.
		/// </summary>
		private string ChooseUniquePositionName(string baseName, int siteIdx)
		{
			string retName = "";
			int    number = 1;
			VisualModel model = project.Environment.get_Models(siteIdx);
			bool nameUsed;

			for (;;)
			{
				retName = baseName + number;

				nameUsed = false;

				for (int i = 0; i < model.PositionCollection.PositionCount; i++)
				{
					if (model.PositionCollection.get_Positions(i).Name.ToLower().Equals(retName.ToLower()))
					{
						nameUsed = true;
						break;
					}
				}

				if (nameUsed == false)
				{
					return retName;
				}
				else
				{
					number++;
				}
			}
		}

		private void splitContainer3_Panel1_MouseDown(object sender, MouseEventArgs e)
		{
			mouseActivated = true;
			oldMouseX = e.X;
			oldMouseY = e.Y;

			switch (activeTool)
			{
				case TOOL_TYPE.POSITIONS_SELECTION:
					selectionIsVisible = true;
					selectionMouseX1 = e.X;
					selectionMouseY1 = e.Y;
					selectionMouseX2 = e.X;
					selectionMouseY2 = e.Y;
					break;

				case TOOL_TYPE.CHANGE_SHELL_PARAMETERS:
					selectedGUIHelper = null;

					for (int i = 0; i < guiHelperSegmentCount; i++)
					{
						if (guiHelperSegments[i].CheckMouse(e.X, e.Y))
						{
							selectedGUIHelper = guiHelperSegments[i];
							break;
						}
					}

					if (selectedGUIHelper == null)
					{
						for (int i = 0; i < guiHelperCircleCount; i++)
						{
							if (guiHelperCircles[i].CheckMouse(e.X, e.Y))
							{
								selectedGUIHelper = guiHelperCircles[i];
								break;
							}
						}
					}

					if (selectedGUIHelper != null)
					{
						if (selectedGUIHelper is CreatorEffectGUIHelperSegment)
						{
							Cursor = Cursors.SizeNS;
							cueEffectsForm.SelectCueEffect(selectedGUIHelper.cueEffect.PositionName, selectedGUIHelper.cueEffect.EffectName);
						}
						if (selectedGUIHelper is CreatorEffectGUIHelperCircle)
						{
							if (((CreatorEffectGUIHelperCircle)selectedGUIHelper).tiltCircle == true)
							{
								Cursor = Cursors.SizeNS;
							}
							else
							{
								Cursor = Cursors.SizeWE;
							}
						}
					}

					break;

				case TOOL_TYPE.SET_STAGE_SIZE_BY_MEASURE:
				{
					int            siteIdx = showPlayer.GetCurrentSite();
					SilhouetteSample sample;

					if ((siteIdx >= 0) && (siteIdx < project.Environment.ModelCount))
					{
						sample = showPlayer.GetSilhouetteSample(e.X, e.Y);

						if (sample == null)
						{
							break;
						}

						// Samples at or beyond this depth are treated as hitting no geometry
						// (background), so the click is ignored.
						if (sample.z < 10000000.0F)
						{
							stageSizeSettingX[stageSizeSettingStep] = sample.x;
							stageSizeSettingY[stageSizeSettingStep] = sample.y;
							stageSizeSettingZ[stageSizeSettingStep] = sample.z;
							stageSizeSettingStep++;
							if (stageSizeSettingStep == 2)
							{
								float xDist;
								float yDist;
								float zDist;
								float measuredLength;
								float measure;
								float newStageSize;
								SetStageSizeByMeasureForm form;

								xDist = Math.Abs(stageSizeSettingX[0] - stageSizeSettingX[1]);
								yDist = Math.Abs(stageSizeSettingY[0] - stageSizeSettingY[1]);
								zDist = Math.Abs(stageSizeSettingZ[0] - stageSizeSettingZ[1]);

								// Straight-line distance between the two picked model points in
								// model units.
								measuredLength = (float)(Math.Sqrt(xDist * xDist + yDist * yDist + zDist * zDist));
								// Resets to one, not zero, before the modal dialog; the final
								// assignment below restores zero whether the dialog is accepted or
								// cancelled. Two clicks on the same point measure no span, so no
								// measure is asked for.
								stageSizeSettingStep = 1;

								form = new SetStageSizeByMeasureForm();
								if ((measuredLength > 0) && (form.ShowDialog() == DialogResult.OK))
								{
									urStack.InsertItem(new CreatorURItemModels(project.Environment.CloneModelCollection(), false));
									measure = Utilities.ToFloat(form.measure_textBox.Text, ".");
									// Measure is entered in metres and scaled by 1000, so the
									// stage size is millimetres per model unit scaled by the
									// measured span. Example: 12 m between points 300 units apart
									// gives 12000 / 300 = 40. A measure entered as zero gives a
									// stage size of zero.
									newStageSize = (measure * 1000) / measuredLength;
									project.Environment.get_Models(siteIdx).StageSize = newStageSize;
									showPlayer.UpdateStageSize(project, siteIdx);
								}
								form.Dispose();
								stageSizeSettingStep = 0;
							}
						}
					}
					break;
				}

				case TOOL_TYPE.CREATE_POSITION:
				{
					int            siteIdx;
					SilhouetteSample sample;
					string         posName;

					siteIdx = showPlayer.GetCurrentSite();
					if ((siteIdx >= 0) && (siteIdx < project.Environment.ModelCount))
					{
						sample = showPlayer.GetSilhouetteSample(e.X, e.Y);

						if (sample == null)
						{
							break;
						}

						if (sample.z < 10000000.0F)
						{
							// The position is first added under a temporary index name, then given
							// a unique "P<n>" name so it can be drawn as a preview while the name
							// dialog is open.
							posName = ChooseUniquePositionName("P", siteIdx);
							VisualModelPosition pos = project.Environment.get_Models(siteIdx).PositionCollection.AddPosition("POS" + project.Environment.get_Models(siteIdx).PositionCollection.PositionCount);
							pos.X        = sample.x;
							pos.Y        = sample.y;
							pos.Z        = sample.z;
							pos.X_x      = sample.Ux;
							pos.X_y      = sample.Uy;
							pos.X_z      = sample.Uz;
							pos.Z_x      = sample.Vx;
							pos.Z_y      = sample.Vy;
							pos.Z_z      = sample.Vz;
							// Y axis is the cross product U x V, completing a frame from the two
							// surface vectors; it is unit length only if U and V are orthonormal.
							pos.Y_x      = sample.Uy * sample.Vz - sample.Uz * sample.Vy;
							pos.Y_y      = sample.Uz * sample.Vx - sample.Ux * sample.Vz;
							pos.Y_z      = sample.Ux * sample.Vy - sample.Uy * sample.Vx;
							pos.Name     = posName;
							Invalidate();
							SetPositionNameForm form = new SetPositionNameForm();
							form.positionName_textBox.Text = posName;
							form.positionName_textBox.Focus();
							if (form.ShowDialog() == DialogResult.OK)
							{
								// The preview is removed before the undo snapshot is taken, so
								// undo returns to the state without the new position; it is then
								// rebuilt from the same sample with the user's name.
								project.Environment.get_Models(siteIdx).PositionCollection.RemovePosition(posName);

								urStack.InsertItem(new CreatorURItemModels(project.Environment.CloneModelCollection(), false));

								pos = project.Environment.get_Models(siteIdx).PositionCollection.AddPosition("POS" + project.Environment.get_Models(siteIdx).PositionCollection.PositionCount);
								pos.X        = sample.x;
								pos.Y        = sample.y;
								pos.Z        = sample.z;
								pos.X_x      = sample.Ux;
								pos.X_y      = sample.Uy;
								pos.X_z      = sample.Uz;
								pos.Z_x      = sample.Vx;
								pos.Z_y      = sample.Vy;
								pos.Z_z      = sample.Vz;
								pos.Y_x      = sample.Uy * sample.Vz - sample.Uz * sample.Vy;
								pos.Y_y      = sample.Uz * sample.Vx - sample.Ux * sample.Vz;
								pos.Y_z      = sample.Ux * sample.Vy - sample.Uy * sample.Vx;
								posName      = form.positionName_textBox.Text;
								pos.Name     = posName;
								projectModified = true;
								showPlayer.UpdatePositions(project, showPlayer.GetCurrentSite());
								Invalidate();
							}
							else
							{
								project.Environment.get_Models(siteIdx).PositionCollection.RemovePosition(posName);
								Invalidate();
							}
							form.Dispose();
						}
					}
					break;
				}

				case TOOL_TYPE.RENAME_POSITION:
				{
					VisualModelPosition pos = showPlayer.GetPosition(project, e.X, e.Y);

					if (pos != null)
					{
						SetPositionNameForm form = new SetPositionNameForm();

						form.positionName_textBox.Text = pos.Name;
						if (form.ShowDialog() == DialogResult.OK)
						{
							urStack.InsertItem(new CreatorURItemModels(project.Environment.CloneModelCollection(), false));
							pos.Name = form.positionName_textBox.Text;
							projectModified = true;
							Invalidate();
						}
						form.Dispose();
					}
					break;
				}

				case TOOL_TYPE.MOVE_POSITIONS:
				case TOOL_TYPE.ROTATE_POSITIONS:
				{
					System.Drawing.Point screenPoint0 = new System.Drawing.Point();
					System.Drawing.Point screenPoint_x = new System.Drawing.Point();
					System.Drawing.Point screenPoint_y = new System.Drawing.Point();
					System.Drawing.Point screenPoint_z = new System.Drawing.Point();
					float                 vectorScreen_xx;
					float                 vectorScreen_xy;
					float                 vectorScreen_yx;
					float                 vectorScreen_yy;
					float                 vectorScreen_zx;
					float                 vectorScreen_zy;
					float                 vectorMouse_x;
					float                 vectorMouse_y;
					float                 distance_x;
					float                 distance_y;
					float                 distance_z;
					float                 lineDistance_x;
					float                 lineDistance_y;
					float                 lineDistance_z;
					float                 projection_x;
					float                 projection_y;
					float                 projection_z;
					float                 A;
					float                 C;
					float                 B;
					float                 maxSelectRange;

					selectedVector_type = -1;

					// Compute on-screen positions of arrows
					if (showPlayer.ProjectVertexOnScreen(movePositions_xCentre, movePositions_yCentre, movePositions_zCentre, ref screenPoint0) == false)
					{
						break;
					}

					if (showPlayer.ProjectVertexOnScreen(movePositions_xCentre + movePositions_vectorSize, movePositions_yCentre, movePositions_zCentre, ref screenPoint_x) == false)
					{
						break;
					}

					if (showPlayer.ProjectVertexOnScreen(movePositions_xCentre, movePositions_yCentre + movePositions_vectorSize, movePositions_zCentre, ref screenPoint_y) == false)
					{
						break;
					}

					if (showPlayer.ProjectVertexOnScreen(movePositions_xCentre, movePositions_yCentre, movePositions_zCentre + movePositions_vectorSize, ref screenPoint_z) == false)
					{
						break;
					}

					maxSelectRange = 0;

					// Compute (normalized) vectors X, Y, Z on-screen
					vectorScreen_xx = screenPoint_x.X - screenPoint0.X;
					vectorScreen_xy = screenPoint_x.Y - screenPoint0.Y;

					vectorScreen_yx = screenPoint_y.X - screenPoint0.X;
					vectorScreen_yy = screenPoint_y.Y - screenPoint0.Y;

					vectorScreen_zx = screenPoint_z.X - screenPoint0.X;
					vectorScreen_zy = screenPoint_z.Y - screenPoint0.Y;

					// If an axis projects to a single pixel (arrow pointing straight at the
					// camera), distance is zero and the division yields NaN, so every comparison
					// on that axis fails and it cannot be picked.
					distance_x = (float)Math.Sqrt(vectorScreen_xx * vectorScreen_xx + vectorScreen_xy * vectorScreen_xy);
					vectorScreen_xx /= distance_x;
					vectorScreen_xy /= distance_x;
					if (distance_x > maxSelectRange)
					{
						maxSelectRange = distance_x;
					}

					distance_y = (float)Math.Sqrt(vectorScreen_yx * vectorScreen_yx + vectorScreen_yy * vectorScreen_yy);
					vectorScreen_yx /= distance_y;
					vectorScreen_yy /= distance_y;
					if (distance_y > maxSelectRange)
					{
						maxSelectRange = distance_y;
					}

					distance_z = (float)Math.Sqrt(vectorScreen_zx * vectorScreen_zx + vectorScreen_zy * vectorScreen_zy);
					vectorScreen_zx /= distance_z;
					vectorScreen_zy /= distance_z;
					if (distance_z > maxSelectRange)
					{
						maxSelectRange = distance_z;
					}

					vectorMouse_x = e.X - screenPoint0.X;
					vectorMouse_y = e.Y - screenPoint0.Y;

					// Projections of mouse pointer on X, Y, Z vectors
					projection_x = vectorMouse_x * vectorScreen_xx + vectorMouse_y * vectorScreen_xy;
					projection_y = vectorMouse_x * vectorScreen_yx + vectorMouse_y * vectorScreen_yy;
					projection_z = vectorMouse_x * vectorScreen_zx + vectorMouse_y * vectorScreen_zy;

					// Distance of mouse pointer to all 3 3D vectors
					A = vectorScreen_xy;
					B = -vectorScreen_xx;
					C = -A * screenPoint0.X - B * screenPoint0.Y;
					lineDistance_x = A * e.X + B * e.Y + C;

					A = vectorScreen_yy;
					B = -vectorScreen_yx;
					C = -A * screenPoint0.X - B * screenPoint0.Y;
					lineDistance_y = A * e.X + B * e.Y + C;

					A = vectorScreen_zy;
					B = -vectorScreen_zx;
					C = -A * screenPoint0.X - B * screenPoint0.Y;
					lineDistance_z = A * e.X + B * e.Y + C;

					// Establish the selected vector
					selectedCentre_x = screenPoint0.X;
					selectedCentre_y = screenPoint0.Y;

					if (activeTool == TOOL_TYPE.ROTATE_POSITIONS)
					{
						distance_x *= 5;
						distance_y *= 5;
						distance_z *= 5;
					}

					// The checks run X, Y, then Z and each overwrites the previous one, so where
					// hit zones overlap near the centre the later axis wins. If none matches,
					// selectedVector_type stays -1 and MouseMove ignores the drag.
					if ((projection_x >= 0) && (projection_x < distance_x) && (Math.Abs(lineDistance_x) <= maxSelectRange / 7))
					{
						selectedVector_x    = vectorScreen_xx;
						selectedVector_y    = vectorScreen_xy;
						selectedVector_type = 0;
					}

					if ((projection_y >= 0) && (projection_y < distance_y) && (Math.Abs(lineDistance_y) <= maxSelectRange / 7))
					{
						selectedVector_x    = vectorScreen_yx;
						selectedVector_y    = vectorScreen_yy;
						selectedVector_type = 1;
					}

					if ((projection_z >= 0) && (projection_z < distance_z) && (Math.Abs(lineDistance_z) <= maxSelectRange / 7))
					{
						selectedVector_x    = vectorScreen_zx;
						selectedVector_y    = vectorScreen_zy;
						selectedVector_type = 2;
					}

					// The undo snapshot is taken on every press with these tools, even when no
					// arrow is hit, so a click without a drag still adds an undo step.
					urStack.InsertItem(new CreatorURItemModels(project.Environment.CloneModelCollection(), false));
					break;
				}
			}
		}

		private void splitContainer3_Panel1_MouseMove(object sender, MouseEventArgs e)
		{
			curMouseX = e.X;
			curMouseY = e.Y;

			switch (activeTool)
			{
				case TOOL_TYPE.POSITIONS_SELECTION:
					if (selectionIsVisible)
					{
						selectionMouseX2 = curMouseX;
						selectionMouseY2 = curMouseY;
					}
					break;

				case TOOL_TYPE.MOVE_POSITIONS:
					if (mouseActivated && (selectedVector_type != -1))
					{
						int siteIdx = showPlayer.GetCurrentSite();

						if ((siteIdx >= 0) && (siteIdx < project.Environment.ModelCount))
						{
							Cursor = Cursors.SizeAll;
							VisualModel model = project.Environment.get_Models(siteIdx);
							for (int i = 0; i < model.PositionCollection.PositionCount; i++)
							{
								VisualModelPosition pos = model.PositionCollection.get_Positions(i);

								if (pos.IsSelected)
								{
									float dx = e.X - oldMouseX;
									float dy = e.Y - oldMouseY;

									// Mouse delta projected onto the chosen on-screen arrow
									// direction; 100 pixels along the arrow moves the position by
									// one model unit.
									float projection = dx * selectedVector_x + dy * selectedVector_y;
									switch (selectedVector_type)
									{
										case 0:
											pos.X += (projection * 0.01f);
											break;

										case 1:
											pos.Y += (projection * 0.01f);
											break;

										case 2:
											pos.Z += (projection * 0.01f);
											break;
									}
								}
							}
							projectModified = true;
							showPlayer.UpdatePositions(project, showPlayer.GetCurrentSite());
						}
					}
					break;

				case TOOL_TYPE.ROTATE_POSITIONS:
					if (mouseActivated)
					{
						float newXx = 0;
						float newXy = 0;
						float newXz = 0;
						float newYx = 0;
						float newYy = 0;
						float newYz = 0;
						float newZx = 0;
						float newZy = 0;
						float newZz = 0;
						int siteIdx = showPlayer.GetCurrentSite();

						if ((siteIdx >= 0) && (siteIdx < project.Environment.ModelCount))
						{
							Cursor = Cursors.SizeWE;
							// Half a degree of rotation per horizontal pixel since the last move
							// event; the angle is applied incrementally, so small float errors in
							// the axes accumulate over a drag.
							float angle = (curMouseX - oldMouseX) / 2.0F;
							VisualModel model = project.Environment.get_Models(siteIdx);

							for (int i = 0; i < model.PositionCollection.PositionCount; i++)
							{
								VisualModelPosition pos = model.PositionCollection.get_Positions(i);

								if (pos.IsSelected)
								{
									float x = (float)Math.Cos(angle * Math.PI / 180);
									float y = (float)Math.Sin(angle * Math.PI / 180);
									switch (selectedVector_type)
									{
										case 0:
											newXx = pos.X_x;
											newXy = pos.X_y*x - pos.X_z*y;
											newXz = pos.X_y*y + pos.X_z*x;
											newYx = pos.Y_x;
											newYy = pos.Y_y*x - pos.Y_z*y;
											newYz = pos.Y_y*y + pos.Y_z*x;
											newZx = pos.Z_x;
											newZy = pos.Z_y*x - pos.Z_z*y;
											newZz = pos.Z_y*y + pos.Z_z*x;
											break;

										case 1:
											newXy = pos.X_y;
											newXx = pos.X_x *x - pos.X_z * y;
											newXz = pos.X_x *y + pos.X_z * x;
											newYy = pos.Y_y;
											newYx = pos.Y_x *x - pos.Y_z * y;
											newYz = pos.Y_x *y + pos.Y_z * x;
											newZy = pos.Z_y;
											newZx = pos.Z_x *x - pos.Z_z * y;
											newZz = pos.Z_x *y + pos.Z_z * x;
											break;

										case 2:
											newXz = pos.X_z;
											newXx = pos.X_x*x - pos.X_y*y;
											newXy = pos.X_x*y + pos.X_y*x;
											newYz = pos.Y_z;
											newYx = pos.Y_x*x - pos.Y_y*y;
											newYy = pos.Y_x*y + pos.Y_y*x;
											newZz = pos.Z_z;
											newZx = pos.Z_x*x - pos.Z_y*y;
											newZy = pos.Z_x*y + pos.Z_y*x;
											break;
									}

									// Writes back only when a real axis was picked; with type -1
									// the nine temporaries would still be zero and would wipe the
									// orientation.
									if ((selectedVector_type >= 0) && (selectedVector_type <= 2))
									{
										pos.X_x = newXx;
										pos.X_y = newXy;
										pos.X_z = newXz;
										pos.Y_x = newYx;
										pos.Y_y = newYy;
										pos.Y_z = newYz;
										pos.Z_x = newZx;
										pos.Z_y = newZy;
										pos.Z_z = newZz;
									}
								}
							}
							projectModified = true;
							showPlayer.UpdatePositions(project, showPlayer.GetCurrentSite());
						}
					}
					break;

				case TOOL_TYPE.CHANGE_SHELL_PARAMETERS:
					if ((selectedGUIHelper != null) && (mouseActivated))
					{
						if (selectedGUIHelper is CreatorEffectGUIHelperSegment)
						{
							selectedGUIHelper.cueEffect.Height -= (curMouseY - oldMouseY);
							projectModified = true;
							Cursor = Cursors.SizeNS;
						}
						if (selectedGUIHelper is CreatorEffectGUIHelperCircle)
						{
							if (((CreatorEffectGUIHelperCircle)selectedGUIHelper).tiltCircle == true)
							{
								// Ten pixels turn Tilt or Pan by one; the pixels short of that are
								// kept for the next move, so slow drags turn it as quick ones do.
								selectedGUIHelper.cueEffect.get_Angles(selectedGUIHelper.angleIndex).Tilt += (curMouseY - oldMouseY) / 10;
								projectModified = true;
								Cursor = Cursors.SizeNS;
								oldMouseX = e.X;
								oldMouseY = curMouseY - (curMouseY - oldMouseY) % 10;
								return;
							}
							else
							{
								selectedGUIHelper.cueEffect.get_Angles(selectedGUIHelper.angleIndex).Pan += (curMouseX - oldMouseX) / 10;
								projectModified = true;
								Cursor = Cursors.SizeWE;
								oldMouseX = curMouseX - (curMouseX - oldMouseX) % 10;
								oldMouseY = e.Y;
								return;
							}
						}
					}
					break;

				case TOOL_TYPE.NONE:
					if (mouseActivated)
					{
						if (e.Button == MouseButtons.Left)
						{
							showPlayer.SetCameraRX(showPlayer.GetCameraRX() + (e.Y - oldMouseY) * 0.25F);
							showPlayer.SetCameraRY(showPlayer.GetCameraRY() + (e.X - oldMouseX) * 0.25F);
						}
						if (e.Button == MouseButtons.Right)
						{
							showPlayer.SetCameraX(showPlayer.GetCameraX() - (e.X - oldMouseX) * 1.25F);
							showPlayer.SetCameraY(showPlayer.GetCameraY() + (e.Y - oldMouseY) * 1.25F);
						}
						if (e.Button == MouseButtons.Middle)
						{
							showPlayer.SetCameraZ(showPlayer.GetCameraZ() - (e.Y - oldMouseY) * 1.25F);
						}
					}
					break;
			}

			// Stored after every event so each handler above works on the delta since the previous
			// event, not since the press.
			oldMouseX = e.X;
			oldMouseY = e.Y;
		}

		private void splitContainer3_Panel1_MouseUp(object sender, MouseEventArgs e)
		{
			Cursor = Cursors.Default;
			mouseActivated = false;

			switch (activeTool)
			{
				case TOOL_TYPE.POSITIONS_SELECTION:
					selectionIsVisible = false;
					int siteIdx = showPlayer.GetCurrentSite();
					if ((siteIdx >= 0) && (siteIdx < project.Environment.ModelCount))
					{
						VisualModelPosition firstPos = null;
						int         selectedPosCount = 0;
						VisualModel model = project.Environment.get_Models(siteIdx);
						List<int> indexes = showPlayer.GetPositionIndexes(project, selectionMouseX1, selectionMouseY1, selectionMouseX2, selectionMouseY2);

						if (ctrlPressed)
						{
							for (int i = 0; i < indexes.Count; i++)
							{
								VisualModelPosition pos = model.PositionCollection.get_Positions(indexes[i]);
								// With Ctrl held, positions inside the rectangle toggle and all
								// others keep their state; only newly selected ones are counted.
								pos.IsSelected = !model.PositionCollection.get_Positions(indexes[i]).IsSelected;
								if (pos.IsSelected)
								{
									selectedPosCount++;
									if (selectedPosCount == 1) firstPos = pos;
								}
							}
						}
						else
						{
							for (int i = 0; i < model.PositionCollection.PositionCount; i++)
							{
								VisualModelPosition pos = model.PositionCollection.get_Positions(i);
								if (indexes.Contains(i))
								{
									pos.IsSelected = true;
									selectedPosCount++;
									if (selectedPosCount == 1) firstPos = pos;
								}
								else
								{
									pos.IsSelected = false;
								}
							}
						}
						UpdateToolState();
						// The cue list follows the selection only when exactly one position is
						// selected.
						if (selectedPosCount == 1)
						{
							cueEffectsForm.SelectCueEffectByPosition(firstPos.Name);
						}
					}
					break;
			}
		}

		private void splitContainer3_Panel1_MouseWheel(object sender, MouseEventArgs e)
		{
			showPlayer.SetCameraZ(showPlayer.GetCameraZ() + e.Delta * 0.25F);
			if (activeTool == TOOL_TYPE.CREATE_POSITION)
			{
				showPlayer.UpdateSilhouetteBuffer();
			}
		}

		private void waveform_userControl_MouseWheel(object sender, MouseEventArgs e)
		{
			if (waveform.WaveformFrequency > 0)
			{
				int   playSample;
				int   screenPos;

				// Converts play time in milliseconds to a sample index, using long to avoid
				// overflow of ms * frequency.
				playSample   = (int)(((long)waveformPlayTime * waveform.WaveformFrequency) / 1000);
				screenPos    = (int)((playSample - waveformStartTime) * waveformZoomingFactor);
				// Zoom is clamped to 0.00001..10000 so it never reaches zero or goes negative,
				// which would break the division below.
				waveformZoomingFactor += e.Delta * 0.00001F;

				if (waveformZoomingFactor < 0.00001F)
				{
					waveformZoomingFactor = 0.00001F;
				}

				if (waveformZoomingFactor > 10000.0F)
				{
					waveformZoomingFactor = 10000.0F;
				}

				// The start offset is recomputed so the play cursor stays at the same screen
				// column after the zoom changes, then clamped so the view never starts before
				// zero.
				waveformStartTime = playSample - (int)(screenPos / waveformZoomingFactor);
				if (waveformStartTime < 0.0F)
				{
					waveformStartTime = 0.0F;
				}

				UpdateWaveformBackBuffer();
				UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
				RefreshWaveformPanels();
			}
		}

		private void createPosition_toolStripButton_Click(object sender, EventArgs e)
		{
			showPlayer.UpdateSilhouetteBuffer();
			activeTool = TOOL_TYPE.CREATE_POSITION;
			SetToolCheckbox();
		}

		public void cameraTool_toolStripButton_Click(object sender, EventArgs e)
		{
			activeTool = TOOL_TYPE.NONE;
			SetToolCheckbox();
		}

		private void removePosition_toolStripButton_Click(object sender, EventArgs e)
		{
			int        siteIdx;
			int        i;
			int        selectedPositions = 0;
			VisualModel model;

			siteIdx = showPlayer.GetCurrentSite();
			if ((siteIdx >= 0) && (siteIdx < project.Environment.ModelCount))
			{
				model = project.Environment.get_Models(siteIdx);
				int positionCount = model.PositionCollection.PositionCount;
				for (i = 0; i < positionCount; i++)
				{
					if (model.PositionCollection.get_Positions(i).IsSelected == true)
					{
						selectedPositions++;
					}
				}

				if ((selectedPositions > 0) && (MessageBox.Show(Utilities.messages.getMessage("deleteSelectedPositions"), "PyroCreator Message", MessageBoxButtons.YesNo) == DialogResult.Yes))
				{
					urStack.InsertItem(new CreatorURItemModels(project.Environment.CloneModelCollection(), false));
					// Removal runs from the end so the indexes of positions still to be checked do
					// not shift.
					for (i = positionCount - 1; i >= 0; i--)
					{
						if (model.PositionCollection.get_Positions(i).IsSelected == true)
						{
							model.PositionCollection.RemovePositionAt(i);
						}
					}

					projectModified = true;
					showPlayer.UpdatePositions(project, showPlayer.GetCurrentSite());
					Invalidate();
				}
			}
		}

		private void renamePosition_toolStripButton_Click(object sender, EventArgs e)
		{
			activeTool = TOOL_TYPE.RENAME_POSITION;
			SetToolCheckbox();
		}

		private void MainForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}

		private void MarkCue(bool storeEffects)
		{
			int time = 0;
			VisualScriptCue cue;
			int index;
			VisualModel model;
			CreatorEffectDescriptor[] effects;
			VisualScriptCueEffect cueEffect;

			for (index = 0; index < project.Script.CueCount; index++)
			{
				project.Script.get_Cues(index).IsSelected = false;
			}

			urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));

			if (waveformStatus == WAVEFORM_STATUS.PAUSE)
			{
				time = waveformPausedTime;
			}
			else if (waveformStatus == WAVEFORM_STATUS.STOP)
			{
				// Stopped, the cue goes at the time the waveform shows.
				time = waveformPlayTime;
			}
			else
			{
				// While playing, the cue time is the live playback position in milliseconds,
				// computed the same way as in fastForward.
				time = (int)((DateTime.Now.Ticks - waveformCapturedStartTime) / TimeSpan.TicksPerMillisecond) + waveformCapturedBaseTime;
			}

			cue = project.Script.InsertCue(time);
			cue.IsSelected = true;

			if (storeEffects == true)
			{
				int siteIdx = showPlayer.GetCurrentSite();

				if ((siteIdx >= 0) && (siteIdx < project.Environment.ModelCount))
				{
					model = project.Environment.get_Models(siteIdx);
					effects = effectsForm.GetSelectedEffects();

					if (effects != null)
					{
						// One effect is created for every pair of selected effect and selected
						// position, so two effects on three positions give six cue effects.
						for (int i = 0; i < effects.Length; i++)
						{
							for (int j = 0; j < model.PositionCollection.PositionCount; j++)
							{
								if (model.PositionCollection.get_Positions(j).IsSelected == true)
								{
									cueEffect               = new VisualScriptCueEffect();
									// Every new effect starts with one angle pair (0, 90).
									cueEffect.AddAngles(0, 90);
									cueEffect.Caliber       = effects[i].caliber;
									cueEffect.ColorString   = effects[i].colorString;
									cueEffect.Duration      = effects[i].duration;
									cueEffect.EffectName    = effects[i].effectName;
									cueEffect.Height        = effects[i].height;
									cueEffect.PositionName  = model.PositionCollection.get_Positions(j).Name;
									cueEffect.EffectDescription = effects[i].effectDescription;
									cueEffect.EffectRef = effects[i].effectRef;

									cue.Effects.Add(cueEffect);
								}
							}
						}
					}
				}
			}
		}

		private void markCue_toolStripButton_Click(object sender, EventArgs e)
		{
			MarkCue(true);
			UpdateWaveformBackBuffer();
			UpdateCuesBackBuffer();
			UpdateStoryboardBackBuffer();
			RefreshWaveformPanels();
			scriptIsChanged = true;
			projectModified = true;
		}

		private void CutCues()
		{
			// The undo snapshot precedes CopyCues so the clipboard holds the cues as they were
			// before removal.
			urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));
			CopyCues();
			for (int i = project.Script.CueCount - 1; i >= 0; i--)
			{
				if (project.Script.get_Cues(i).IsSelected == true)
				{
					project.Script.RemoveCue(i);
				}
			}
			scriptIsChanged = true;
		}

		private void CopyCues()
		{
			clipboard.cues.Clear();
			for (int i = 0; i < project.Script.CueCount; i++)
			{
				if (project.Script.get_Cues(i).IsSelected == true)
				{
					clipboard.cues.Add(project.Script.get_Cues(i).CloneCue());
				}
			}
		}

		private void PasteCues()
		{
			// Pasting happens only while paused, since the paste anchor is waveformPausedTime.
			if (waveformStatus == WAVEFORM_STATUS.PAUSE)
			{
				// Start value larger than any expected cue time so the first clipboard cue sets
				// the minimum; pasted cues keep their spacing with the earliest placed at the
				// paused time.
				int minTime = 80000000;

				for (int i = 0; i < clipboard.cues.Count; i++)
				{
					if (clipboard.cues[i].Time < minTime)
					{
						minTime = clipboard.cues[i].Time;
					}
				}

				urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));
				for (int i = 0; i < clipboard.cues.Count; i++)
				{
					VisualScriptCue cue = project.Script.InsertCue(clipboard.cues[i].Time - minTime + waveformPausedTime);
					cue.CopyProperties(clipboard.cues[i]);
				}
				scriptIsChanged = true;
			}
		}

		private void DeleteCues()
		{
			urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));
			for (int i = project.Script.CueCount - 1; i >= 0; i--)
			{
				if (project.Script.get_Cues(i).IsSelected == true)
				{
					project.Script.RemoveCue(i);
				}
			}
			scriptIsChanged = true;
		}

		public void UpdateCues(bool erase)
		{
			VisualScriptCue cue;
			int i;

			for (i = 0; i < project.Script.CueCount; i++)
			{
				cue = project.Script.get_Cues(i);
				if (project.Environment.GetModelIndex(cue.ModelName) == -1)
				{
					if (erase == true)
					{
						cue.ModelName = "";
						scriptIsChanged = true;
					}
				}
			}
			// Reads cue zero unconditionally, so the script must contain at least one cue. Cue
			// zero receives the first model's name when its model is unknown.
			if ((project.Environment.GetModelIndex(project.Script.get_Cues(0).ModelName) == -1) && (project.Environment.ModelCount > 0))
			{
				project.Script.get_Cues(0).ModelName = project.Environment.get_Models(0).Name;
				scriptIsChanged = true;
			}
			RefreshWaveformPanels();
		}

		private void DeleteSelectedPositions()
		{
			if (project.Environment.ModelCount > 0)
			{
				VisualModelPosition pos;
				int        siteIdx;
				int        i;
				VisualModel model;

				siteIdx = showPlayer.GetCurrentSite();
				if ((siteIdx >= 0) && (siteIdx < project.Environment.ModelCount))
				{
					model = project.Environment.get_Models(siteIdx);
					// Iterates backwards so RemovePositionAt does not skip the element that slides
					// into the removed slot.
					for (i = model.PositionCollection.PositionCount - 1; i >= 0; i--)
					{
						pos = model.PositionCollection.get_Positions(i);

						if (pos.IsSelected == true)
						{
							model.PositionCollection.RemovePositionAt(i);
						}
					}

					projectModified = true;
					showPlayer.UpdatePositions(project, showPlayer.GetCurrentSite());
				}
			}
		}
	}
}
