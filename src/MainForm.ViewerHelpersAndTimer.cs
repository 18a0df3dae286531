/*
 * Runs the 3D viewer's per-tick work and the playback toolbar. Each timer tick keeps the waveform
 * view in step with a play clock, advances the show player, and renders the scene. Around the
 * render it adds and then removes a temporary position that follows the mouse. It then draws
 * editing overlays into the locked back buffer and records their screen coordinates in the
 * guiHelperSegments, guiHelperSpheres and guiHelperCircles arrays. Arrow keys move the camera, or
 * nudge the playhead or selected cues, and the toolbar handlers keep the clock as capture ticks
 * plus a base time in milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;

using VSDSupport;
using VSDSupport.VisualCreator;
using Localization;
using Microsoft.Win32;


namespace DalroTix
{
	public partial class MainForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Draws the overlays for the active tool into the back buffer. If LockBackBuffer fails, it
		/// returns before the helper counts are reset, so the arrays keep the previous frame's
		/// entries.
		/// </summary>
		private void DrawGUIHelpers()
		{
			if (!showPlayer.LockBackBuffer()) return;

			VisualScriptCue cue, selectedCue;
			VisualScriptCueEffect cueEffect;
			VisualScriptCueEffectAngles angle;
			VisualModelPosition position;
			VisualModel model;
			Shell shellEffect;

			int selectedCuesCount = 0;
			selectedCue = null;
			// Counts the selected cues and keeps the first one. The shell helpers are drawn only
			// when exactly one cue is selected, so with two or more selected nothing is drawn for
			// any of them.
			for (int i = 0; i < project.Script.CueCount; i++)
			{
				cue = project.Script.get_Cues(i);

				if (cue.IsSelected)
				{
					selectedCuesCount++;
					if (selectedCuesCount == 1)
						selectedCue = cue;
				}
			}

			// Each frame refills the helper arrays from index 0; these counts mark how many
			// entries are valid for this frame.
			guiHelperSegmentCount = 0;
			guiHelperCircleCount = 0;
			guiHelperSphereCount = 0;

			if (selectedCuesCount == 1 && showPlayer.GetCurrentSite() >= 0 && showPlayer.GetCurrentSite() < project.Environment.ModelCount)
			{
				float xp1, yp1, zp1;
				float cosTilt, sinTilt, cosPan, sinPan;
				int draw_color, sphere_draw_color;
				bool selected_helper;

				if (activeTool == TOOL_TYPE.CHANGE_SHELL_PARAMETERS)
				{
					model = project.Environment.get_Models(showPlayer.GetCurrentSite());

					float metrePixels;
					// Scale factor applied to Height, Caliber and the 30-unit ring radius, e.g.
					// StageSize 500 gives 1000 / 500 = 2 units per metre.
					metrePixels = 1000 / model.StageSize;

					for (int i = 0; i < selectedCue.Effects.Count; i++)
					{
						cueEffect = selectedCue.Effects[i];

						position = null;
						// The effect's position is found by name and the first match wins; effects
						// with no matching position, or with a name absent from the shell library,
						// draw no helpers.
						for (int j = 0; j < model.PositionCollection.PositionCount; j++)
							if (cueEffect.PositionName.Equals(model.PositionCollection.get_Positions(j).Name))
							{
								position = model.PositionCollection.get_Positions(j);
								break;
							}

						if (position != null)
						{
							shellEffect = effectLibrary.ShellLibrary.GetShell(cueEffect.EffectName);
							if (shellEffect != null)
							{
								for (int j = 0; j < cueEffect.AngleCount; j++)
								{
									// These are the normal colours; the branch below swaps them
									// for brighter ones when this effect angle is the selected
									// helper.
									draw_color = 0x800080;
									sphere_draw_color = 0x801000;
									selected_helper = false;

									angle = cueEffect.get_Angles(j);
									// Converts degrees to radians, with pan negated. The local
									// offset is (cosTilt·cosPan, sinTilt, cosTilt·sinPan) × Height
									// × metrePixels, so tilt 0 and pan 0 points along the
									// position's local X axis, and tilt 90 points along local Y.
									cosTilt = (float)Math.Cos(angle.Tilt * Math.PI / 180);
									sinTilt = (float)Math.Sin(angle.Tilt * Math.PI / 180);
									cosPan = (float)Math.Cos(-angle.Pan * Math.PI / 180);
									sinPan = (float)Math.Sin(-angle.Pan * Math.PI / 180);
									xp1 = cosTilt * cosPan * cueEffect.Height * metrePixels;
									yp1 = sinTilt * cueEffect.Height * metrePixels;
									zp1 = cosTilt * sinPan * cueEffect.Height * metrePixels;
									if (selectedGUIHelper != null && selectedGUIHelper.cueEffect == cueEffect && selectedGUIHelper.angleIndex == j)
									{
										draw_color = 0xFF00FF;
										sphere_draw_color = 0xFF8000;
										selected_helper = true;
									}
									// Maps the local offset into world space: endpoint = origin +
									// xp1·(X_x,X_y,X_z) + yp1·(Y_x,Y_y,Y_z) + zp1·(Z_x,Z_y,Z_z).
									// The same expression is repeated below for the sphere and the
									// rings.
									showPlayer.DrawLine3D(position.X, position.Y, position.Z, position.X + position.X_x * xp1 + position.Y_x * yp1 + position.Z_x * zp1, position.Y + position.X_y * xp1 + position.Y_y * yp1 + position.Z_y * zp1, position.Z + position.X_z * xp1 + position.Y_z * yp1 + position.Z_z * zp1, draw_color, 5);
									Point dst1 = new Point();
									Point dst2 = new Point();
									// A segment is recorded only when both of its ends project
									// onto the screen; a line that is drawn but whose end is off
									// screen leaves no entry.
									if (showPlayer.ProjectVertexOnScreen(position.X, position.Y, position.Z, ref dst1) &&
										showPlayer.ProjectVertexOnScreen(position.X + position.X_x * xp1 + position.Y_x * yp1 + position.Z_x * zp1, position.Y + position.X_y * xp1 + position.Y_y * yp1 + position.Z_y * zp1, position.Z + position.X_z * xp1 + position.Y_z * yp1 + position.Z_z * zp1, ref dst2))
									{
										guiHelperSegments[guiHelperSegmentCount].angleIndex = j;
										guiHelperSegments[guiHelperSegmentCount].cueEffect = cueEffect;
										guiHelperSegments[guiHelperSegmentCount].screenX1 = dst1.X;
										guiHelperSegments[guiHelperSegmentCount].screenY1 = dst1.Y;
										guiHelperSegments[guiHelperSegmentCount].screenX2 = dst2.X;
										guiHelperSegments[guiHelperSegmentCount].screenY2 = dst2.Y;
										guiHelperSegmentCount++;
									}

									// Only aerial shells get a sphere of radius Caliber/2 at the
									// segment end. Its screen centre and radius come from the
									// drawn bounds rectangle, and angleIndex -1 marks it as a
									// sphere rather than a specific angle.
									if (shellEffect.ShellType == SHELL_TYPE.AERIAL)
									{
										Rectangle sphBounds = showPlayer.DrawSphere(position.X + position.X_x * xp1 + position.Y_x * yp1 + position.Z_x * zp1, position.Y + position.X_y * xp1 + position.Y_y * yp1 + position.Z_y * zp1, position.Z + position.X_z * xp1 + position.Y_z * yp1 + position.Z_z * zp1, cueEffect.Caliber * metrePixels / 2, sphere_draw_color);
										if (showPlayer.ProjectVertexOnScreen(position.X + position.X_x * xp1 + position.Y_x * yp1 + position.Z_x * zp1, position.Y + position.X_y * xp1 + position.Y_y * yp1 + position.Z_y * zp1, position.Z + position.X_z * xp1 + position.Y_z * yp1 + position.Z_z * zp1, ref dst1))
										{
											guiHelperSpheres[guiHelperSphereCount].centerX = (sphBounds.Left + sphBounds.Right) / 2;
											guiHelperSpheres[guiHelperSphereCount].centerY = (sphBounds.Top + sphBounds.Bottom) / 2;
											guiHelperSpheres[guiHelperSphereCount].radius = (sphBounds.Right - sphBounds.Left) / 2;
											guiHelperSpheres[guiHelperSphereCount].angleIndex = -1;
											guiHelperSpheres[guiHelperSphereCount].cueEffect = cueEffect;
											guiHelperSphereCount++;
										}
									}

									// For the selected angle, two rings of radius 30 are built
									// from 90 points spaced 4 degrees apart. If any point fails to
									// project, the whole ring is dropped and its slot is not
									// counted.
									if (selected_helper)
									{
										Point dst = new Point();
										bool projected_circle;

										projected_circle = true;
										for (int counter = 0; counter < 90; counter++)
										{
											// Tilt is held at 0 and pan sweeps a full circle, so
											// this ring lies in the position's local X–Z plane and
											// is flagged tiltCircle = false.
											cosTilt = 1f;
											sinTilt = 0f;
											cosPan = (float)Math.Cos(counter * 4 * Math.PI / 180);
											sinPan = (float)Math.Sin(counter * 4 * Math.PI / 180);
											xp1 = cosTilt * cosPan * 30f * metrePixels;
											yp1 = sinTilt * 30f * metrePixels;
											zp1 = cosTilt * sinPan * 30f * metrePixels;
											if (showPlayer.ProjectVertexOnScreen(position.X + position.X_x * xp1 + position.Y_x * yp1 + position.Z_x * zp1, position.Y + position.X_y * xp1 + position.Y_y * yp1 + position.Z_y * zp1, position.Z + position.X_z * xp1 + position.Y_z * yp1 + position.Z_z * zp1, ref dst))
											{
												guiHelperCircles[guiHelperCircleCount].screenX[counter] = dst.X;
												guiHelperCircles[guiHelperCircleCount].screenY[counter] = dst.Y;
											}
											else
											{
												projected_circle = false;
												break;
											}
										}

										if (projected_circle)
										{
											guiHelperCircles[guiHelperCircleCount].angleIndex = j;
											guiHelperCircles[guiHelperCircleCount].cueEffect = cueEffect;
											guiHelperCircles[guiHelperCircleCount].tiltCircle = false;
											for (int counter = 0; counter < 90; counter++)
											{
												// Each chord is drawn nine times, shifted by -1..1
												// pixels in x and y, to make a line about 3 pixels
												// wide; (counter + 1) % 90 closes the ring, so point
												// 89 joins point 0.
												for (int dispX = -1; dispX <= 1; dispX++)
													for (int dispY = -1; dispY <= 1; dispY++)
														showPlayer.DrawLine(guiHelperCircles[guiHelperCircleCount].screenX[counter] + dispX, guiHelperCircles[guiHelperCircleCount].screenY[counter] + dispY,
															guiHelperCircles[guiHelperCircleCount].screenX[(counter + 1) % 90] + dispX, guiHelperCircles[guiHelperCircleCount].screenY[(counter + 1) % 90] + dispY,
															guiHelperCircles[guiHelperCircleCount] == selectedGUIHelper ? 0x00FF00 : 0x008000);
											}
											guiHelperCircleCount++;
										}

										projected_circle = true;
										for (int counter = 0; counter < 90; counter++)
										{
											// Pan is held at 0 and tilt sweeps, so this ring lies
											// in the local X–Y plane and is flagged tiltCircle =
											// true.
											cosTilt = (float)Math.Cos(counter * 4 * Math.PI / 180);
											sinTilt = (float)Math.Sin(counter * 4 * Math.PI / 180);
											cosPan = 1f;
											sinPan = 0f;
											xp1 = cosTilt * cosPan * 30f * metrePixels;
											yp1 = sinTilt * 30f * metrePixels;
											zp1 = cosTilt * sinPan * 30f * metrePixels;
											if (showPlayer.ProjectVertexOnScreen(position.X + position.X_x * xp1 + position.Y_x * yp1 + position.Z_x * zp1, position.Y + position.X_y * xp1 + position.Y_y * yp1 + position.Z_y * zp1, position.Z + position.X_z * xp1 + position.Y_z * yp1 + position.Z_z * zp1, ref dst))
											{
												guiHelperCircles[guiHelperCircleCount].screenX[counter] = dst.X;
												guiHelperCircles[guiHelperCircleCount].screenY[counter] = dst.Y;
											}
											else
											{
												projected_circle = false;
												break;
											}
										}

										if (projected_circle)
										{
											guiHelperCircles[guiHelperCircleCount].angleIndex = j;
											guiHelperCircles[guiHelperCircleCount].cueEffect = cueEffect;
											guiHelperCircles[guiHelperCircleCount].tiltCircle = true;
											for (int counter = 0; counter < 90; counter++)
											{
												for (int dispX = -1; dispX <= 1; dispX++)
													for (int dispY = -1; dispY <= 1; dispY++)
														showPlayer.DrawLine(guiHelperCircles[guiHelperCircleCount].screenX[counter] + dispX, guiHelperCircles[guiHelperCircleCount].screenY[counter] + dispY,
															guiHelperCircles[guiHelperCircleCount].screenX[(counter + 1) % 90] + dispX, guiHelperCircles[guiHelperCircleCount].screenY[(counter + 1) % 90] + dispY,
															guiHelperCircles[guiHelperCircleCount] == selectedGUIHelper ? 0x00FFFF : 0x0000FF);
											}
											guiHelperCircleCount++;
										}
									}
								}
							}
						}
					}
				}
			}

			// Tool-specific overlays are drawn after the shell helpers and inside the same lock.
			switch (activeTool)
			{
				#region ROTATE_POSITIONS

				// Takes the bounding box of the selected positions and uses its centre as the
				// pivot. If none are selected, first stays true and the centre becomes (0,0,0).
				case TOOL_TYPE.ROTATE_POSITIONS:
					int currentModelIndex;
					float xmin = 0, ymin = 0, zmin = 0, xmax = 0, ymax = 0, zmax = 0;
					bool first = true;

					currentModelIndex = showPlayer.GetCurrentSite();
					if (currentModelIndex >= 0 && currentModelIndex < project.Environment.ModelCount)
					{
						model = project.Environment.get_Models(currentModelIndex);
						for (int i = 0; i < model.PositionCollection.PositionCount; i++)
						{
							position = model.PositionCollection.get_Positions(i);

							if (model.PositionCollection.get_Positions(i).IsSelected)
							{
								if (first)
								{
									xmin = xmax = position.X;
									ymin = ymax = position.Y;
									zmin = zmax = position.Z;
									first = false;
								}
								else
								{
									if (position.X < xmin) xmin = position.X;
									if (position.Y < ymin) ymin = position.Y;
									if (position.Z < zmin) zmin = position.Z;
									if (position.X > xmax) xmax = position.X;
									if (position.Y > ymax) ymax = position.Y;
									if (position.Z > zmax) zmax = position.Z;
								}
							}
						}

						movePositions_xCentre = (xmin + xmax) / 2;
						movePositions_yCentre = (ymin + ymax) / 2;
						movePositions_zCentre = (zmin + zmax) / 2;

						// Arrow size is VectorsSize scaled to the stage and then tripled, e.g.
						// VectorsSize 4 and StageSize 500 give 8 × 3 = 24.
						movePositions_vectorSize = settings.EnvironmentSettings.VectorsSize * 1000 / model.StageSize;
						movePositions_vectorSize *= 3;

						// Three arrows, each stretched 5× along one axis and thinned to 0.1× on
						// the other two. The axis matching selectedVector_type is drawn red and
						// the others yellow.
						showPlayer.DrawArrowModel(movePositions_xCentre, movePositions_yCentre, movePositions_zCentre,
							movePositions_vectorSize * 5, 0, 0, 0, movePositions_vectorSize * 0.1f, 0, 0, 0, movePositions_vectorSize * 0.1f,
							selectedVector_type == 0 ? 0xFF0000 : 0xFFFF00, 0, 0);
						showPlayer.DrawArrowModel(movePositions_xCentre, movePositions_yCentre, movePositions_zCentre,
							movePositions_vectorSize * 0.1f, 0, 0, 0, movePositions_vectorSize * 5, 0, 0, 0, movePositions_vectorSize * 0.1f,
							0, selectedVector_type == 1 ? 0xFF0000 : 0xFFFF00, 0);
						showPlayer.DrawArrowModel(movePositions_xCentre, movePositions_yCentre, movePositions_zCentre,
							movePositions_vectorSize * 0.1f, 0, 0, 0, movePositions_vectorSize * 0.1f, 0, 0, 0, movePositions_vectorSize * 5,
							0, 0, selectedVector_type == 2 ? 0xFF0000 : 0xFFFF00);
					}
					break;

				#endregion

				#region MOVE_POSITIONS

				// Uses the same pivot and size computation as the rotate tool, but draws one arrow
				// model with equal axes, colouring each axis by selectedVector_type. The centre
				// and size are kept in fields rather than locals, so they remain set after this
				// frame.
				case TOOL_TYPE.MOVE_POSITIONS:
					int currentModelIndex2;
					float xmin2 = 0, ymin2 = 0, zmin2 = 0, xmax2 = 0, ymax2 = 0, zmax2 = 0;
					bool first2 = true;

					currentModelIndex2 = showPlayer.GetCurrentSite();
					if (currentModelIndex2 >= 0 && currentModelIndex2 < project.Environment.ModelCount)
					{
						model = project.Environment.get_Models(currentModelIndex2);
						for (int i = 0; i < model.PositionCollection.PositionCount; i++)
						{
							position = model.PositionCollection.get_Positions(i);

							if (model.PositionCollection.get_Positions(i).IsSelected)
							{
								if (first2)
								{
									xmin2 = xmax2 = position.X;
									ymin2 = ymax2 = position.Y;
									zmin2 = zmax2 = position.Z;
									first2 = false;
								}
								else
								{
									if (position.X < xmin2) xmin2 = position.X;
									if (position.Y < ymin2) ymin2 = position.Y;
									if (position.Z < zmin2) zmin2 = position.Z;
									if (position.X > xmax2) xmax2 = position.X;
									if (position.Y > ymax2) ymax2 = position.Y;
									if (position.Z > zmax2) zmax2 = position.Z;
								}
							}
						}

						movePositions_xCentre = (xmin2 + xmax2) / 2;
						movePositions_yCentre = (ymin2 + ymax2) / 2;
						movePositions_zCentre = (zmin2 + zmax2) / 2;

						movePositions_vectorSize = settings.EnvironmentSettings.VectorsSize * 1000 / model.StageSize;
						movePositions_vectorSize *= 3;

						showPlayer.DrawArrowModel(movePositions_xCentre, movePositions_yCentre, movePositions_zCentre,
							movePositions_vectorSize, 0, 0, 0, movePositions_vectorSize, 0, 0, 0, movePositions_vectorSize,
							selectedVector_type == 0 ? 0xFF0000 : 0xFFFF00,
							selectedVector_type == 1 ? 0xFF0000 : 0xFFFF00,
							selectedVector_type == 2 ? 0xFF0000 : 0xFFFF00);
					}
					break;

				#endregion

				#region POSITIONS_SELECTION

				case TOOL_TYPE.POSITIONS_SELECTION:

					// Outlines the rubber-band rectangle between the two stored mouse corners with
					// four white lines.
					if (selectionIsVisible)
					{
						showPlayer.DrawLine(selectionMouseX1, selectionMouseY1, selectionMouseX2, selectionMouseY1, 0xFFFFFF);
						showPlayer.DrawLine(selectionMouseX2, selectionMouseY1, selectionMouseX2, selectionMouseY2, 0xFFFFFF);
						showPlayer.DrawLine(selectionMouseX2, selectionMouseY2, selectionMouseX1, selectionMouseY2, 0xFFFFFF);
						showPlayer.DrawLine(selectionMouseX1, selectionMouseY2, selectionMouseX1, selectionMouseY1, 0xFFFFFF);
					}
					break;

				#endregion

				#region SET_STAGE_SIZE_BY_MEASURE

				// At step 1 the first measured point is already stored in element 0 of the
				// stageSizeSetting arrays, and the second point follows the surface under the
				// cursor. A depth of 10000000 or more is treated as nothing hit.
				case TOOL_TYPE.SET_STAGE_SIZE_BY_MEASURE:
					if (stageSizeSettingStep == 1)
					{
						SilhouetteSample silhouetteSample = showPlayer.GetSilhouetteSample(curMouseX, curMouseY);
						if (silhouetteSample.z < 10000000)
						{
							float x1 = stageSizeSettingX[0];
							float y1 = stageSizeSettingY[0];
							float z1 = stageSizeSettingZ[0];
							float x2 = silhouetteSample.x;
							float y2 = silhouetteSample.y;
							float z2 = silhouetteSample.z;

							Point pt1 = new Point();
							Point pt2 = new Point();
							if (showPlayer.ProjectVertexOnScreen(x1, y1, z1, ref pt1) &&
								showPlayer.ProjectVertexOnScreen(x2, y2, z2, ref pt2))
							{
								float dy, dx;
								// (dy, dx) = (Δy, −Δx) is perpendicular to the on-screen segment.
								// It is normalised only when the segment is at least 1 pixel long.
								float dist = (float)Math.Sqrt((dy = pt2.Y - pt1.Y) * dy + (dx = pt1.X - pt2.X) * dx);
								if (dist >= 1.0)
								{
									dy /= dist;
									dx /= dist;
								}

								showPlayer.DrawLine(pt1.X, pt1.Y, pt2.X, pt2.Y, 0xFFFFFF);

								// Each end gets a 16-pixel cross tick along that perpendicular.
								showPlayer.DrawLine((int)(pt1.X + dy * 8), (int)(pt1.Y + dx * 8), (int)(pt1.X - dy * 8), (int)(pt1.Y - dx * 8), 0xFFFFFF);
								showPlayer.DrawLine((int)(pt2.X + dy * 8), (int)(pt2.Y + dx * 8), (int)(pt2.X - dy * 8), (int)(pt2.Y - dx * 8), 0xFFFFFF);
								// Interior ticks are 8 pixels long and sit 8, 24, 40… pixels from
								// pt1; (pt1.X − i·dx, pt1.Y + i·dy) lies on the segment. For
								// example, a 40-pixel segment gets ticks at 8 and 24.
								for (int i = 8; i < (int)dist; i += 16)
								{
									float xp, yp;
									xp = pt1.X - i * dx;
									yp = pt1.Y + i * dy;

									showPlayer.DrawLine((int)(xp + dy * 4), (int)(yp + dx * 4), (int)(xp - dy * 4), (int)(yp - dx * 4), 0xFFFFFF);
								}
							}
						}
					}
					break;

				#endregion


			}
			// Paired with the LockBackBuffer call at the top; no path after a successful lock
			// returns before this line.
			showPlayer.UnlockBackBuffer();
		}

		/// <summary>
		/// With the create-position tool, adds a temporary position at the surface point under the
		/// mouse so that Render draws it; ManageAfterGUIHelpers removes it by the same name.
		/// </summary>
		private void ManageBeforeGUIHelpers()
		{
			int i;
			SilhouetteSample silhouetteSample;
			VisualModelPosition position;

			// TEMPORATI POSIZIONE
			switch (activeTool)
			{
				case TOOL_TYPE.CREATE_POSITION:
					i = showPlayer.GetCurrentSite();
					if (i >= 0 && i < project.Environment.ModelCount)
					{
						silhouetteSample = showPlayer.GetSilhouetteSample(curMouseX, curMouseY);
						if (silhouetteSample != null && silhouetteSample.z < 10000000)
						{
							// The surface frame supplies the X axis (U) and the Z axis (V). The Y
							// axis is U × V; for example, U = (1,0,0) and V = (0,0,1) give Y =
							// (0,−1,0).
							position = project.Environment.get_Models(i).PositionCollection.AddPosition("FAKEPOSITIONFORTHEMOUSEMOVEMENT");

							position.X = silhouetteSample.x;
							position.Y = silhouetteSample.y;
							position.Z = silhouetteSample.z;
							position.X_x = silhouetteSample.Ux;
							position.X_y = silhouetteSample.Uy;
							position.X_z = silhouetteSample.Uz;
							position.Z_x = silhouetteSample.Vx;
							position.Z_y = silhouetteSample.Vy;
							position.Z_z = silhouetteSample.Vz;
							position.Y_x = silhouetteSample.Uy * silhouetteSample.Vz - silhouetteSample.Uz * silhouetteSample.Vy;
							position.Y_y = silhouetteSample.Uz * silhouetteSample.Vx - silhouetteSample.Ux * silhouetteSample.Vz;
							position.Y_z = silhouetteSample.Ux * silhouetteSample.Vy - silhouetteSample.Uy * silhouetteSample.Vx;
							position.IsNameVisible = false;
							position.IsVisible = true;
						}
					}
					break;
			}
		}

		/// <summary>
		/// Must run after Render in the same tick, so the temporary position added by
		/// ManageBeforeGUIHelpers is shown for only one frame. The removal is attempted whenever
		/// the site index is valid, even if nothing was added.
		/// </summary>
		private void ManageAfterGUIHelpers()
		{
			int i;

			switch (activeTool)
			{
				case TOOL_TYPE.CREATE_POSITION:
					i = showPlayer.GetCurrentSite();
					if (i >= 0 && i < project.Environment.ModelCount)
					{
						project.Environment.get_Models(i).PositionCollection.RemovePosition("FAKEPOSITIONFORTHEMOUSEMOVEMENT");
					}
					break;
			}
		}

		/// <summary>
		/// Without shift, pressed follows the key directly with strength 1. With shift, pressed is
		/// true only on the tick a press begins. Every other tick counts delay down, and a new
		/// press while delay is still above 0 raises strength by 1.
		/// </summary>
		private void UpdateKeyboardControl(KeyboardControl keyboardControl, bool shift, bool pressed)
		{
			if (shift)
			{
				if (pressed)
				{
					// Example with shift held: the first press gives strength 1 and delay 20; the
					// key is then held for one tick and released for one, leaving delay at 18; a
					// second press now gives strength 2 and resets delay to 20.
					if (keyboardControl.lastPressed)
					{
						keyboardControl.pressed = false;
						if (keyboardControl.delay > 0)
						{
							keyboardControl.delay--;
						}
					}
					else
					{
						keyboardControl.pressed = true;
						keyboardControl.lastPressed = true;
						if (keyboardControl.delay > 0)
						{
							keyboardControl.strength++;
						}
						else
						{
							keyboardControl.strength = 1;
						}
						keyboardControl.delay = 20;
					}
				}
				else
				{
					keyboardControl.pressed = false;
					keyboardControl.lastPressed = false;
					if (keyboardControl.delay > 0)
					{
						keyboardControl.delay--;
					}
				}
			}
			else
			{
				keyboardControl.pressed = pressed;
				keyboardControl.strength = 1;
				keyboardControl.delay = 0;
			}
		}

		/// <summary>
		/// Clamps a window's top-left corner so that it stays on the primary screen with at least
		/// 64 pixels visible. For example, x = 1900 on a screen 1920 wide becomes 1856. Location is
		/// assigned only when a value actually changed.
		/// </summary>
		private void CorrectWindowPosition(Form form)
		{
			int x, y;
			bool correct;

			x = form.Location.X;
			y = form.Location.Y;

			correct = false;

			if (x < 0)
			{
				x = 0;
				correct = true;
			}
			if (y < 0)
			{
				y = 0;
				correct = true;
			}
			if (x > Screen.PrimaryScreen.Bounds.Width - 64)
			{
				x = Screen.PrimaryScreen.Bounds.Width - 64;
				correct = true;
			}
			if (y > Screen.PrimaryScreen.Bounds.Height - 64)
			{
				y = Screen.PrimaryScreen.Bounds.Height - 64;
				correct = true;
			}

			if (correct)
			{
				form.Location = new Point(x, y);
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			int i, j;
			Size sz;
			int currentSample, panelWidth;
			bool hold;
			VisualModel model;
			bool up, down, left, right, pageUp, pageDown;


			// BRING TO FRONT CONTROLS
			if (button_restoreWaveformPanel.Visible)
				button_restoreWaveformPanel.BringToFront();
			if (button_restoreStoryboardPanel.Visible)
				button_restoreStoryboardPanel.BringToFront();
			if (button_restoreCuesPanel.Visible)
				button_restoreCuesPanel.BringToFront();

			// While preventTimerNesting is set, the timer is disabled for the duration of the tick
			// and re-enabled at the end; the model list window turns the flag on.
			if (preventTimerNesting)
			{
				timer.Enabled = false;
			}

			// RIPOSIZIONAMENTO FINESTRE
			CorrectWindowPosition(cueEffectsForm);
			CorrectWindowPosition(effectsForm);
			CorrectWindowPosition(cueListForm);
			CorrectWindowPosition(modelListForm);

			// SE SI ESEGUE LO SHOW, REINIZIALIZZA I CONTATORI DI LETTURA MUSICA
			sz = waveformPanel.ClientSize;
			panelWidth = sz.Width;
			switch (waveformStatus)
			{
				case WAVEFORM_STATUS.PAUSE:
				case WAVEFORM_STATUS.PLAY:
					if (waveformStatus == WAVEFORM_STATUS.PAUSE)
					{
						// The long cast keeps ms × frequency from overflowing int; for example,
						// 60000 ms × 44100 is about 2.6 billion.
						currentSample = (int)(((long)waveformPausedTime * waveform.WaveformFrequency) / 1000);
					}
					else
					{
						// Play time is the milliseconds elapsed since the clock was captured plus
						// the base time. When the sample falls outside the visible window [start,
						// start + width / zoom), the view jumps so that it starts at the playhead,
						// and the back buffers are rebuilt.
						waveformPlayTime = (int)((DateTime.Now.Ticks - waveformCapturedStartTime) / TimeSpan.TicksPerMillisecond) + waveformCapturedBaseTime;
						currentSample = (int)(((long)waveformPlayTime * waveform.WaveformFrequency) / 1000);
						if (currentSample < waveformStartTime || currentSample >= waveformStartTime + (int)(panelWidth / waveformZoomingFactor))
						{
							waveformStartTime = currentSample;
							UpdateWaveformBackBuffer();
							UpdateCuesBackBuffer();
							UpdateStoryboardBackBuffer();
						}
					}

					if (waveformStatus != WAVEFORM_STATUS.PAUSE)
					{
						RefreshWaveformPanels();
					}
					break;

				case WAVEFORM_STATUS.STOP:
					break;
			}

			// CICLO DI TEMPO PER LO SHOW
			showPlayer.Update(-1);

			model = null;
			// Applies the two toolbar visibility toggles to every position of the current model on
			// each tick.
			if (showPlayer.GetCurrentSite() >= 0 && showPlayer.GetCurrentSite() < project.Environment.ModelCount)
			{
				model = project.Environment.get_Models(showPlayer.GetCurrentSite());
				for (j = 0; j < project.Environment.get_Models(showPlayer.GetCurrentSite()).PositionCollection.PositionCount; j++)
				{
					model.PositionCollection.get_Positions(j).IsVisible = showHidePositions_toolStripButton.Checked;
					model.PositionCollection.get_Positions(j).IsNameVisible = showHidePositionNames_toolStripButton.Checked;
				}
			}

			// AGGIORNA LO SCHERMO
			ManageBeforeGUIHelpers();
			showPlayer.Render(project, settings.EnvironmentSettings.VectorsSize, settings.EnvironmentSettings.ShowGrid, settings.VideoSettings.Filtering, settings.VideoSettings.Lighting, settings.VideoSettings.TextureLowRes, toggleSkyAndTerrain_toolStripButton.Checked);
			ManageAfterGUIHelpers();
			DrawGUIHelpers();
			showPlayer.ShowScreen();

			// FAI PROGREDIRE IL TIMING DEI CONTROLS DI NAVIGAZIONE MULTIVIDEO
			int updateTime;
			// Camera movement is proportional to this value, so speed follows the frame timing;
			// for example, updateTime 16 with strength 2 moves 3.2 per call.
			updateTime = showPlayer.GetLastFrameSkip();

			if (viewer_userControl.Focused)
			{
				UpdateKeyboardControl(upControl, shiftPressed, showPlayer.IsKeyPressed((int)Keys.Up));
				UpdateKeyboardControl(downControl, shiftPressed, showPlayer.IsKeyPressed((int)Keys.Down));
				UpdateKeyboardControl(leftControl, shiftPressed, showPlayer.IsKeyPressed((int)Keys.Left));
				UpdateKeyboardControl(rightControl, shiftPressed, showPlayer.IsKeyPressed((int)Keys.Right));
				UpdateKeyboardControl(pageUpControl, shiftPressed, showPlayer.IsKeyPressed((int)Keys.PageUp));
				UpdateKeyboardControl(pageDownControl, shiftPressed, showPlayer.IsKeyPressed((int)Keys.PageDown));

				// SPOSTA LA CAMERA
				up = upControl.pressed;
				down = downControl.pressed;
				left = leftControl.pressed;
				right = rightControl.pressed;
				pageUp = pageUpControl.pressed;
				pageDown = pageDownControl.pressed;

				if (up) showPlayer.MoveCamera(0.0f, updateTime * 0.1f * upControl.strength, 0.0f);
				if (down) showPlayer.MoveCamera(0.0f, -updateTime * 0.1f * downControl.strength, 0.0f);
				if (left) showPlayer.MoveCamera(-updateTime * 0.1f * leftControl.strength, 0.0f, 0.0f);
				if (right) showPlayer.MoveCamera(updateTime * 0.1f * rightControl.strength, 0.0f, 0.0f);
				if (pageUp) showPlayer.MoveCamera(0.0f, 0.0f, updateTime * 0.1f * pageUpControl.strength);
				if (pageDown) showPlayer.MoveCamera(0.0f, 0.0f, -updateTime * 0.1f * pageDownControl.strength);

				// RUOTA LA CAMERA
				if (showPlayer.IsKeyPressed((int)Keys.NumPad1)) showPlayer.RotateCamera(0, -updateTime / 9.0f, 0);
				if (showPlayer.IsKeyPressed((int)Keys.NumPad3)) showPlayer.RotateCamera(0, updateTime / 9.0f, 0);
				if (showPlayer.IsKeyPressed((int)Keys.NumPad5)) showPlayer.RotateCamera(-updateTime / 9.0f, 0, 0);
				if (showPlayer.IsKeyPressed((int)Keys.NumPad2)) showPlayer.RotateCamera(updateTime / 9.0f, 0, 0);
			}

			// TASTI FRECCIA SWEEP LEFT //SWEEP RIGHT
			if (waveform_userControl.Focused)
			{
				// Set only when the playhead itself moved, so that the view can scroll to keep the
				// playhead visible.
				hold = false;
				if (showPlayer.IsKeyPressed((int)Keys.Left))
				{
					if (GetSelectedCuesCount() == 0)
					{
						// With no cues selected, the left arrow moves the paused playhead back 10
						// ms, never below 0.
						waveformPausedTime -= 10;
						if (waveformPausedTime < 0)
							waveformPausedTime = 0;
						waveformPlayTime = waveformPausedTime;
						RefreshWaveformPanels();
						hold = true;
					}
					else
					{
						// As in the right-arrow branch, selected cues are pulled out and re-added
						// through InsertCue after their time drops by 10, never below 0, so the
						// script stays in time order.
						List<VisualScriptCue> rearranging = new List<VisualScriptCue>();
						for (i = project.Script.CueCount - 1; i >= 0; i--)
						{
							VisualScriptCue cue = project.Script.get_Cues(i);
							if (cue.IsSelected)
							{
								cue.Time -= 10;
								if (cue.Time < 0)
									cue.Time = 0;
								rearranging.Add(cue);
								project.Script.RemoveCue(i);
							}
						}
						for (i = 0; i < rearranging.Count; i++)
						{
							project.Script.InsertCue(rearranging[i]);
						}
						UpdateWaveformBackBuffer();
						UpdateCuesBackBuffer();
						UpdateStoryboardBackBuffer();
						RefreshWaveformPanels();
						scriptIsChanged = true;
						projectModified = true;
					}
				}

				if (showPlayer.IsKeyPressed((int)Keys.Right))
				{
					if (GetSelectedCuesCount() == 0)
					{
						// With no cues selected, the right arrow moves the paused playhead forward
						// 10 ms, with no upper clamp.
						waveformPausedTime += 10;
						waveformPlayTime = waveformPausedTime;
						RefreshWaveformPanels();
						hold = true;
					}
					else
					{
						List<VisualScriptCue> rearranging = new List<VisualScriptCue>();

						// Cues are removed from the highest index downwards, so each removal
						// leaves the lower, not-yet-visited indices unchanged.
						for (i = project.Script.CueCount - 1; i >= 0; i--)
						{
							VisualScriptCue cue = project.Script.get_Cues(i);
							if (cue.IsSelected)
							{
								rearranging.Add(cue);
								project.Script.RemoveCue(i);
							}
						}
						for (i = 0; i < rearranging.Count; i++)
						{
							VisualScriptCue cue = rearranging[i];
							// Each selected cue is shifted forward 10 ms and reinserted through
							// InsertCue. The back buffers are rebuilt and the project is marked as
							// changed.
							cue.Time += 10;
							project.Script.InsertCue(cue);
						}

						UpdateWaveformBackBuffer();
						UpdateCuesBackBuffer();
						UpdateStoryboardBackBuffer();
						RefreshWaveformPanels();
						scriptIsChanged = true;
						projectModified = true;
					}
				}

				// This uses the same visible-window test as the play branch, applied to the
				// playhead after a manual nudge.
				if (hold)
				{
					int width = waveformPanel.ClientSize.Width;
					int playSample = (int)(((long)waveformPlayTime * waveform.WaveformFrequency) / 1000);
					if (playSample < waveformStartTime || playSample >= waveformStartTime + (int)(width / waveformZoomingFactor))
					{
						waveformStartTime = playSample;
						UpdateWaveformBackBuffer();
						UpdateCuesBackBuffer();
						UpdateStoryboardBackBuffer();
						RefreshWaveformPanels();
					}

				}
			}

			if (preventTimerNesting)
			{
				timer.Enabled = true;
			}
		}
		private void splitContainer3_Panel1_SizeChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Toggles the model list window. While it is shown, preventTimerNesting makes each tick
		/// disable the timer until it finishes.
		/// </summary>
		private void modelListWindowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			modelListWindowToolStripMenuItem.Checked = !modelListWindowToolStripMenuItem.Checked;
			if (modelListWindowToolStripMenuItem.Checked)
			{
				modelListForm.mainForm = this;
				modelListForm.RefreshModelList();
				modelListForm.Owner = this;
				modelListForm.Show();
				preventTimerNesting = true;
			}
			else
			{
				preventTimerNesting = false;
				modelListForm.Hide();
			}
		}
		/// <summary>
		/// Restarts playback from 0 and sets the play clock's zero point to now.
		/// </summary>
		private void goToBegin_toolStripButton_Click(object sender, EventArgs e)
		{
			PlayShowAtTime(0);
			waveformCapturedStartTime = DateTime.Now.Ticks;
			waveformPlayTime = 0;
			waveformCapturedBaseTime = 0;
			waveformStatus = WAVEFORM_STATUS.PLAY;
		}

		/// <summary>
		/// Only acts while playing. It reads the current time, steps back 5000 ms clamped at 0, and
		/// re-captures the clock from that point; for example, 3200 ms becomes 0 rather than −1800.
		/// </summary>
		private void rewind_toolStripButton_Click(object sender, EventArgs e)
		{
			long currTime;
			if (waveformStatus == WAVEFORM_STATUS.PLAY)
			{
				currTime = DateTime.Now.Ticks;
				waveformPlayTime = (int)((currTime - waveformCapturedStartTime) / TimeSpan.TicksPerMillisecond) + waveformCapturedBaseTime;
				waveformPlayTime -= 5000;
				if (waveformPlayTime < 0)
				{
					waveformPlayTime = 0;
				}
				waveformCapturedBaseTime = waveformPlayTime;
				waveformCapturedStartTime = currTime;
				PlayShowAtTime(waveformPlayTime);
			}
		}

		/// <summary>
		/// Stops the show and the music; the tick then leaves the waveform view where it is.
		/// </summary>
		private void stop_toolStripButton_Click(object sender, EventArgs e)
		{
			waveformStatus = WAVEFORM_STATUS.STOP;
			showPlayer.StopShow();
			showPlayer.StopMusic();
		}

		/// <summary>
		/// Freezes the current play time into waveformPausedTime using the same formula as the
		/// tick, after pausing the show.
		/// </summary>
		private void pause_toolStripButton_Click(object sender, EventArgs e)
		{
			long savedStart;

			if (waveformStatus == WAVEFORM_STATUS.PLAY)
			{
				PauseShow();
				savedStart = DateTime.Now.Ticks;
				waveformStatus = WAVEFORM_STATUS.PAUSE;
				waveformPausedTime = (int)((savedStart - waveformCapturedStartTime) / TimeSpan.TicksPerMillisecond) + waveformCapturedBaseTime;
			}
		}

		/// <summary>
		/// From pause, resumes with the base time set to the paused time and the capture set to
		/// now, so the clock continues from where it stopped; waveformPlayTime is recomputed on the
		/// next tick. From stop it restarts at the beginning, and while playing it does nothing.
		/// </summary>
		private void play_toolStripButton_Click(object sender, EventArgs e)
		{
			if (waveformStatus == WAVEFORM_STATUS.PAUSE)
			{
				ResumeShow();
				waveformCapturedStartTime = DateTime.Now.Ticks;
				waveformPlayTime = 0;
				waveformCapturedBaseTime = waveformPausedTime;
				waveformStatus = WAVEFORM_STATUS.PLAY;
			}
			else if (waveformStatus == WAVEFORM_STATUS.STOP)
			{
				goToBegin_toolStripButton_Click(sender, e);
			}
		}
	}
}
