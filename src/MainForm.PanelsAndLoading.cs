/*
 * Draws MainForm's waveform, cue and storyboard panels and loads projects into the editor. Each
 * panel is drawn off-screen into a bitmap by UpdateWaveformBackBuffer, UpdateCuesBackBuffer or
 * UpdateStoryboardBackBuffer, and the Paint handlers copy that bitmap to the screen. The waveform
 * panel also uses a front buffer that carries the play marker and the icon overlay. All panels
 * turn cue times in milliseconds into sample positions through WaveformFrequency, then into pixels
 * through the shared waveformStartTime and waveformZoomingFactor, so the views line up with each
 * other. LoadProject runs the full load sequence, and ClearProject deals with unsaved changes
 * before another project replaces the current one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using log4net;

using Infragistics.Win.UltraWinTabs;

using VSDSupport;
using VSDSupport.VisualCreator;
using Infragistics.Excel;
using Infragistics.Win;

namespace DalroTix
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Maps a time span in milliseconds to a pair of x pixel positions in a panel of the given
        /// width, returned as X = start and Y = end. Each end becomes a sample index, then a pixel
        /// if it lies inside the visible window of width / waveformZoomingFactor samples. An end
        /// left of the window becomes -1 and one right of it becomes width + 1, so callers can tell
        /// which side is off-screen. Example: at 44100 Hz, startTime 2000 ms gives sample 88200;
        /// with waveformStartTime 88000 and zoom 0.01 the start x is 200 * 0.01 = 2.
        /// </summary>
        Point GetVisibleSceneRectangle(int startTime, int endTime, int width)
        {
            // The long cast keeps time * frequency from overflowing int; at 44100 Hz an int
            // product would overflow after about 48.7 seconds.
            int ut = (int)(((long)startTime) * waveform.WaveformFrequency / 1000);
            int beg;
            if ((ut >= waveformStartTime) && (ut < (waveformStartTime + (int)(width / waveformZoomingFactor))))
            {
                beg = (int)((ut - waveformStartTime) * waveformZoomingFactor);
            }
            else if (ut < waveformStartTime)
            {
                beg = -1;
            }
            else
            {
                beg = width + 1;
            }

            // The end time is converted and placed independently of the start, so a span can begin
            // off-screen and end inside the view.
            ut = (int)(((long)endTime) * waveform.WaveformFrequency / 1000);
            int end;
            if ((ut >= waveformStartTime) && (ut < (waveformStartTime + (int)(width / waveformZoomingFactor))))
            {
                end = (int)((ut - waveformStartTime) * waveformZoomingFactor);
            }
            else if (ut < waveformStartTime)
            {
                end = -1;
            }
            else
            {
                end = width + 1;
            }

            return new Point(beg, end);
        }

        /// <summary>
        /// Copies the prebuilt storyboard bitmap onto the panel; its content changes only when
        /// UpdateStoryboardBackBuffer runs.
        /// </summary>
        private void splitContainer3_Panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = storyboardPanel.CreateGraphics();
            g.DrawImage(storyboardBackBuffer, 0, 0);
            g.Dispose();
        }


        /// <summary>
        /// Redraws the cue thumbnail strip into cuesBackBuffer. Each visible cue with content gets
        /// a square of side ss - 4, where ss is the smaller client dimension, placed at the cue's x
        /// position and tiled with the bitmaps from GetCueBitmaps.
        /// </summary>
        public void UpdateCuesBackBuffer()
        {
            Graphics g = Graphics.FromImage(cuesBackBuffer);
            g.Clear(Color.FromArgb(0, 0, 128));
            // Without a waveform of positive frequency, times can't be mapped to pixels, so only
            // the background and the close icon are drawn.
            if ((waveform != null) && (waveform.WaveformFrequency > 0))
            {
                int cw = cuesPanel.ClientSize.Width;
                int ch = cuesPanel.ClientSize.Height;
                int ss = cw;
                if (ch < ss)
                {
                    ss = ch;
                }
                // A panel under 5 pixels leaves no room for the 2-pixel margins; returning here
                // also skips the close icon.
                if (ss < 5)
                {
                    g.Dispose();
                    return;
                }
                for (int pn1 = 0; pn1 < project.Script.CueCount; pn1++)
                {
                    VisualScriptCue cue = project.Script.Cues[pn1];
                    int ut = (int)(((long)cue.Time) * waveform.WaveformFrequency / 1000);
                    if ((ut >= waveformStartTime) && (ut < (waveformStartTime + (int)(cw / waveformZoomingFactor))))
                    {
                        int x = (int)((ut - waveformStartTime) * waveformZoomingFactor);
                        // A cue qualifies if it has any content. A cue whose only content is a
                        // model change passes this test, but GetCueBitmaps counts no model change
                        // and returns null, so that cue gets a plain black square.
                        if ((cue.CameraSet) || (cue.Beams.Count > 0) || (cue.Effects.Count > 0) || (cue.ModelName.Length > 0) || (cue.NewScene))
                        {
                            Bitmap[] bm = GetCueBitmaps(cue);
                            if (bm != null)
                            {
                                // The grid side is the ceiling of the square root of the bitmap
                                // count. Example: 5 bitmaps give 2, and 2 * 2 < 5 raises it to 3,
                                // a 3x3 grid. With ss = 60 each tile is 56 / 3 = 18 pixels, and
                                // cells 5 to 8 stay black.
                                int sqrBm = (int)Math.Sqrt(bm.Length);
                                if ((sqrBm * sqrBm) < bm.Length)
                                {
                                    sqrBm++;
                                }
                                for (int pn2 = 0; pn2 < sqrBm; pn2++)
                                {
                                    for (int pn3 = 0; pn3 < sqrBm; pn3++)
                                    {
                                        // Row-major index: pn3 is the column and pn2 the row. Null
                                        // entries (an effect whose shell wasn't found) and cells
                                        // past the end are both filled black.
                                        int bmi = pn3 + pn2 * sqrBm;
                                        if (bmi < bm.Length)
                                        {
                                            if (bm[bmi] != null)
                                            {
                                                g.DrawImage(bm[bmi], new Rectangle(x + pn3 * (ss - 4) / sqrBm, 2 + pn2 * (ss - 4) / sqrBm, (ss - 4) / sqrBm, (ss - 4) / sqrBm));
                                            }
                                            else
                                            {
                                                g.FillRectangle(Brushes.Black, new Rectangle(x + pn3 * (ss - 4) / sqrBm, 2 + pn2 * (ss - 4) / sqrBm, (ss - 4) / sqrBm, (ss - 4) / sqrBm));
                                            }
                                        }
                                        else
                                        {
                                            g.FillRectangle(Brushes.Black, new Rectangle(x + pn3 * (ss - 4) / sqrBm, 2 + pn2 * (ss - 4) / sqrBm, (ss - 4) / sqrBm, (ss - 4) / sqrBm));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                g.FillRectangle(Brushes.Black, x, 2, ss - 4, ss - 4);
                            }
                            // The white frame surrounds the whole thumbnail square, whatever the
                            // grid size.
                            g.DrawRectangle(Pens.White, x, 2, ss - 4, ss - 4);
                        }
                    }
                }
            }
            g.DrawImage(GetResourceBitmap("CloseWaveform", false), waveformPanel.ClientSize.Width - 18, 2);
            g.Dispose();
        }
        /// <summary>
        /// Redraws the storyboard strip. Each scene becomes a white-framed box labelled with its
        /// name, showing a snapshot of the model in effect when the scene starts and snapshots of
        /// the model changes that fall inside it.
        /// </summary>
        public void UpdateStoryboardBackBuffer()
        {
            Graphics g = Graphics.FromImage(storyboardBackBuffer);
            g.Clear(Color.FromArgb(0, 0, 128));
            if (waveform.WaveformFrequency > 0)
            {
                int ww = storyboardPanel.ClientSize.Width;
                int wh = storyboardPanel.ClientSize.Height;
                int ss = ww;
                if (wh < ss)
                {
                    ss = wh;
                }
                if (ss < 5)
                {
                    g.Dispose();
                    return;
                }
                // Walks the cues in order and tracks the model in effect, so each scene checkpoint
                // records the model active at its start; curModel stays empty until the first cue
                // that names a model.
                string curModel = "";
                List<CreatorModelChangeDescriptor> modelchanges = new List<CreatorModelChangeDescriptor>();
                List<CreatorCheckpointDescriptor> checkpoints = new List<CreatorCheckpointDescriptor>();
                if (project.Script.CueCount > 0)
                {
                    for (int pn1 = 0; pn1 < project.Script.CueCount; pn1++)
                    {
                        VisualScriptCue cue = project.Script.Cues[pn1];
                        if (cue.ModelName.Length > 0)
                        {
                            curModel = cue.ModelName;
                            modelchanges.Add(new CreatorModelChangeDescriptor(cue.Time, curModel));
                        }
                        if (cue.NewScene)
                        {
                            checkpoints.Add(new CreatorCheckpointDescriptor(cue.Time, cue.NewSceneName, curModel));
                        }
                    }
                    // A closing checkpoint at the last cue's time gives the final scene an end. If
                    // the last cue is itself a scene cut, no checkpoint follows it, so that scene
                    // gets no box.
                    if (!project.Script.Cues[project.Script.CueCount-1].NewScene)
                    {
                        checkpoints.Add(new CreatorCheckpointDescriptor(project.Script.Cues[project.Script.CueCount - 1].Time, "", curModel));
                    }
                    // Each consecutive pair of checkpoints bounds one scene, which ends 10 ms
                    // before the next checkpoint. With fewer than two checkpoints the loop draws
                    // nothing.
                    for (int pn1 = 0; pn1 < checkpoints.Count - 1; pn1++)
                    {
                        Point xr = GetVisibleSceneRectangle(checkpoints[pn1].Time, checkpoints[pn1 + 1].Time - 10, ww);
                        // A scene is skipped only when both ends are off the same side: both -1
                        // (fully left) fails the first test, and both ww + 1 (fully right) fails
                        // the second. A scene covering the whole view returns (-1, ww + 1),
                        // passes, and is drawn just past both edges.
                        if ((xr.X >= 0) || (xr.Y >= 0))
                        {
                            if ((xr.X <= ww) || (xr.Y <= ww))
                            {
                                g.DrawRectangle(Pens.White, xr.X, 16, xr.Y - xr.X, ss - 24);
                                g.DrawString(checkpoints[pn1].SceneName, waveformTextFont, Brushes.White, xr.X + 4, 4);
                                // Clipping to the scene box keeps the snapshots drawn below from
                                // spilling into neighbouring scenes.
                                g.SetClip(new Rectangle(xr.X, 16, xr.Y - xr.X, ss - 24));
                                if (modelsSnapshots != null)
                                {
                                    // modelsSnapshots is indexed in Environment.Models order, as
                                    // UpdateModelsSnapshots builds it; the range check skips any
                                    // index outside the array.
                                    int mod = project.Environment.GetModelIndex(checkpoints[pn1].ModelName);
                                    if ((mod >= 0) && (mod < modelsSnapshots.Length))
                                    {
                                        g.DrawImage(modelsSnapshots[mod], xr.X + 1, 17, ss - 26, ss - 26);
                                    }
                                }
                                // Every model change in the script is tried against every scene,
                                // and the clip set above keeps only the ones inside this scene's
                                // box. Each change is given a 10 ms span so it maps to a narrow
                                // range starting at its time.
                                for (int pn2 = 0; pn2 < modelchanges.Count; pn2++)
                                {
                                    Point mr = GetVisibleSceneRectangle(modelchanges[pn2].Time, modelchanges[pn2].Time + 10, ww);
                                    if ((mr.X >= 0) || (mr.Y >= 0))
                                    {
                                        if ((mr.X <= ww) || (mr.Y <= ww))
                                        {
                                            if (modelsSnapshots != null)
                                            {
                                                int mod = project.Environment.GetModelIndex(modelchanges[pn2].ModelName);
                                                if ((mod >= 0) && (mod < modelsSnapshots.Length))
                                                {
                                                    g.DrawImage(modelsSnapshots[mod], mr.X + 1, 17, ss - 26, ss - 26);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The clip is reset to the whole panel before the next scene and
                                // the close icon are drawn.
                                g.SetClip(new Rectangle(0, 0, ww, wh));
                            }
                        }
                    }
                }
            }
            g.DrawImage(GetResourceBitmap("CloseWaveform", false), waveformPanel.ClientSize.Width - 18, 2);
            g.Dispose();
        }
        /// <summary>
        /// Rebuilds waveformBackBufferBack with the waveform trace, the time ruler with dotted grid
        /// lines, and the cue triangles and marker lines. splitContainer2_Panel2_Paint copies this
        /// buffer and adds the play marker and icons on top.
        /// </summary>
        public unsafe void UpdateWaveformBackBuffer()
        {
            Graphics g;
            int wh,ww, w1, w2, dFactor;
            int cuesHeight = settings.GuiSettings.WaveformCuesSize;
            string s;

            // clear background
            g = Graphics.FromImage(waveformBackBufferBack);
            g.Clear(settings.GuiSettings.WaveformBackColor);

            // draw waveform
            wh = waveformPanel.ClientSize.Height - waveformTextFont.Height - cuesHeight;
            ww = waveformPanel.ClientSize.Width;
            g.DrawRectangle(Pens.Black, 0, 0, ww, wh);
            SolidBrush br = new SolidBrush(settings.GuiSettings.WaveformTextBackColor);
            // The trace area excludes the cue strip and one text line; this fill paints the
            // background of that lower strip.
            g.FillRectangle(br, 0, wh + 1, ww, waveformTextFont.Height + cuesHeight);
            Pen waveformPen = new Pen(settings.GuiSettings.WaveformWaveColor);
            int maxab = waveform.MaxAbsoluteValue;
            // Clamped to 1 so the scale divisions by 2 * maxab never divide by zero on a silent
            // waveform.
            if (maxab < 1)
            {
                maxab = 1;
            }
            int chc = waveform.WaveformChannelCount;
            int fc = 0, ic = 0;
            dFactor = 0;
            if (waveform.WaveformFrequency > 0)
            {
                ic = 0;
                // WaveformLength counts the samples of every channel; the labels run over frames.
                fc = waveform.WaveformLength / chc;
                // The default tick step is one 30th of a second in samples, matching the 30 frames
                // per second of the MM:SS:FF labels.
                dFactor = waveform.WaveformFrequency / 30;
                int w = (int)g.MeasureString("00:00:00",waveformTextFont).Width + 10;
                // Ticks are spread out so that an "00:00:00" label plus 10 pixels fits between
                // them. For example, at zoom 0.01 a 1470-sample step is only 14.7 pixels, so the
                // step grows to about 6000 samples if the label takes 60 pixels. The step is then
                // capped so at least two ticks fit across the panel, but never below one sample.
                if ((dFactor*waveformZoomingFactor) < w)
                {
                    dFactor = (int)(w / waveformZoomingFactor);
                }
                if ((dFactor * waveformZoomingFactor) > ww/2)
                {
                    dFactor = Math.Max(1, (int)(ww / (2f * waveformZoomingFactor)));
                }
            }

            // cachedSample[pn] is the interleaved sample index of the first frame under column pn.
            // Example: with waveformStartTime 1000, zoom 0.01 and two channels, column 3 maps to
            // 2000 + 300 * 2 = 2600.
            int[] cachedSample = new int[ww];
            for (int pn = 0; pn < ww; pn++)
            {
                cachedSample[pn] = ((int)waveformStartTime) * chc + ((int)(pn / waveformZoomingFactor)) * chc;
            }
            // A zoom below 1 means each pixel covers several frames, so each column draws the
            // min-max range of the samples between it and the next column; the last column has no
            // next one and stays empty.
            if (waveformZoomingFactor < 1)
            {
                for (int pn = 0; pn < ww - 1; pn++)
                {
                    int bl = 0, bh = 0;
                    // The results come back through pointers to the locals, which is why the
                    // method is unsafe; the channel flags choose which channels are included.
                    waveform.GetMinAndMaxSample(leftChannelActive, rightChannelActive, cachedSample[pn], cachedSample[pn + 1], &bl, &bh);
                    // Scaling maps an amplitude of maxab to (wh - cuesHeight) / 2 pixels from the
                    // centre line wh / 2. Because y grows downward, values are subtracted from the
                    // centre so positive samples appear above it.
                    bl = bl * (wh - cuesHeight) / (2 * maxab);
                    bh = bh * (wh - cuesHeight) / (2 * maxab);
                    if ((leftChannelActive) || (rightChannelActive))
                    {
                        // A column whose minimum equals its maximum is marked with a small
                        // rectangle instead of a line.
                        if (bh == bl)
                        {
                            g.DrawRectangle(waveformPen, new Rectangle(pn, wh / 2 - bh, 1, 1));
                        }
                        else
                        {
                            g.DrawLine(waveformPen, pn, wh / 2 - bh, pn, wh / 2 - bl);
                        }
                    }
                }
            }
            else if (waveform.WaveformLength > 0)
            {
                // A zoom of at least 1 means each frame spans one or more pixels, so the trace is
                // a polyline joining one sample per frame.
                int dssp= (int)waveformStartTime;
                // dsp is the pixel offset of any fractional part of waveformStartTime; subtracting
                // it shifts the polyline so that sub-frame scrolling moves the trace by that
                // fraction.
                float dsp = (waveformStartTime - dssp) * waveformZoomingFactor;
                // Running to ww + zoom adds one extra segment so the line reaches the right edge.
                for (float pn = 0; pn < ww+waveformZoomingFactor; pn += waveformZoomingFactor)
                {
                    // w1 and w2 index the first stored sample of the frame at pn and of the next
                    // frame. The modulo wraps any index past the end back to the start of the
                    // sample array instead of reading beyond it.
                    w1 = ((int)(pn / waveformZoomingFactor + waveformStartTime) * chc) % waveform.WaveformLength;
                    w2 = (((int)((pn + waveformZoomingFactor)/waveformZoomingFactor + waveformStartTime)) * chc) % waveform.WaveformLength;
                    int wy = (waveform.WaveformSamples[w1] * (wh - cuesHeight) / (2 * maxab));
                    int hy = (waveform.WaveformSamples[w2] * (wh - cuesHeight) / (2 * maxab));
                    g.DrawLine(waveformPen, pn - dsp, wh / 2 - wy, pn + waveformZoomingFactor - dsp, wh / 2 - hy);
                }
            }
            if (waveform.WaveformFrequency > 0)
            {
                waveformPen.Dispose();
                waveformPen = new Pen(settings.GuiSettings.WaveformTextForeColor);
                br.Dispose();
                br = new SolidBrush(settings.GuiSettings.WaveformTextForeColor);
                // Ticks start at frame 0 and step by dFactor, so their positions stay fixed
                // relative to the audio while scrolling; only ticks inside the window are drawn.
                for (int pn = ic; pn <= fc; pn += dFactor)
                {
                    if ((pn >= waveformStartTime) && (pn < (waveformStartTime + (int)(ww / waveformZoomingFactor))))
                    {
                        int x = (int)((pn - waveformStartTime) * waveformZoomingFactor);
                        // Splits a frame index into minutes, seconds and frames at 30 per second.
                        // Example: at 44100 Hz, pn = 66150 gives ss = 1 and ff = 22050 * 30 /
                        // 44100 = 15, shown as 00:01:15; minutes wrap at 60.
                        int ff = (pn % (waveform.WaveformFrequency)) * 30 / waveform.WaveformFrequency;
                        int ss = (pn / waveform.WaveformFrequency) % 60;
                        int mm = (pn / (waveform.WaveformFrequency)) / 60 % 60;
                        s = Utilities.GetStringByMMSSFF(mm, ss, ff);
                        g.DrawLine(waveformPen, x, wh - 2, x, wh + 2);
                        // The dotted grid line draws 2 pixels out of every 4 down the trace area.
                        for (int pn2 = 0; pn2 < wh; pn2 += 4)
                        {
                            g.DrawLine(waveformPen, x, pn2, x, pn2 + 1);
                        }
                        // The label sits below the cue strip, in the text line.
                        g.DrawString(s, waveformTextFont, br, x, wh + cuesHeight);
                    }
                }
            }

            // draw cues
            Pen cuePenEmpty = new Pen(Utilities.GetLitColor(settings.GuiSettings.WaveformEmptyCuesColor, 0.65f));
            // Outlines use GetLitColor of each fill colour with factor 0.65, in four variants:
            // empty or filled, selected or not.
            Pen cuePenFilled = new Pen(Utilities.GetLitColor(settings.GuiSettings.WaveformFilledCuesColor, 0.65f));
            Pen cuePenEmptySelected = new Pen(Utilities.GetLitColor(settings.GuiSettings.WaveformSelectedEmptyCuesColor, 0.65f));
            Pen cuePenFilledSelected = new Pen(Utilities.GetLitColor(settings.GuiSettings.WaveformSelectedFilledCuesColor, 0.65f));
            SolidBrush cueBrushEmpty = new SolidBrush(settings.GuiSettings.WaveformEmptyCuesColor);
            SolidBrush cueBrushFilled = new SolidBrush(settings.GuiSettings.WaveformFilledCuesColor);
            SolidBrush cueBrushEmptySelected = new SolidBrush(settings.GuiSettings.WaveformSelectedEmptyCuesColor);
            SolidBrush cueBrushFilledSelected = new SolidBrush(settings.GuiSettings.WaveformSelectedFilledCuesColor);
            // A single triangle is reused for every cue marker: its apex is at (x, wh) at the top
            // of the cue strip and its base, cuesHeight wide, lies on the strip's bottom row.
            Point[] sharp = new Point[3];
            sharp[0] = new Point() ;
            sharp[1] = new Point();
            sharp[2] = new Point();
            // The first of two passes draws the unselected cue triangles and the marker line of
            // every shown cue, selected or not. Selected triangles are drawn in the second pass,
            // so they end up on top of any overlapping unselected ones.
            for (int pn = 0; pn < project.Script.CueCount; pn++)
            {
                // A cue with content is shown if at least one of its content kinds has its filter
                // menu item checked; a cue with no content is always shown.
                bool shown = false;
                VisualScriptCue cue = project.Script.Cues[pn];
                if ((cue.Effects.Count > 0) && (filterEffectsToolStripMenuItem.Checked))
                {
                    shown = true;
                }
                if ((cue.CameraSet) && (filterCameraToolStripMenuItem.Checked))
                {
                    shown = true;
                }
                if ((cue.NewScene) && (filterSceneCutToolStripMenuItem.Checked))
                {
                    shown = true;
                }
                if ((cue.ModelName.Length > 0) && (filterModelChangeToolStripMenuItem.Checked))
                {
                    shown = true;
                }
                if ((cue.Effects.Count == 0) && (!cue.CameraSet) && (!cue.NewScene) && (cue.ModelName.Length == 0))
                {
                    shown = true;
                }
                if (shown)
                {
                    int ut = (int)(((long)cue.Time) * waveform.WaveformFrequency / 1000);
                    if ((ut >= waveformStartTime) && (ut < (waveformStartTime + (int)(ww / waveformZoomingFactor))))
                    {
                        int x = (int)((ut - waveformStartTime) * waveformZoomingFactor);
                        sharp[0].X = x;
                        sharp[0].Y = wh;
                        sharp[1].X = (x - cuesHeight / 2);
                        sharp[1].Y = wh + cuesHeight - 1;
                        sharp[2].X = (x + cuesHeight / 2);
                        sharp[2].Y = wh + cuesHeight - 1;
                        if (!cue.IsSelected)
                        {
                            // "Filled" means the cue has any content, the same test the cues strip
                            // uses.
                            if ((cue.ModelName.Length > 0) || (cue.Effects.Count > 0) || (cue.NewScene) || (cue.CameraSet))
                            {
                                g.FillPolygon(cueBrushFilled, sharp);
                                g.DrawPolygon(cuePenFilled, sharp);
                            }
                            else
                            {
                                g.FillPolygon(cueBrushEmpty, sharp);
                                g.DrawPolygon(cuePenEmpty, sharp);
                            }
                        }
                        // An ordinary cue gets one solid line. A scene cut gets five dashed lines
                        // (2 on, 2 off) from x - 2 to x + 2, with the inner pair starting 2 pixels
                        // lower. The pen is replaced for each cue, and the previous one is
                        // disposed first.
                        if (!cue.NewScene)
                        {
                            waveformPen.Dispose();
                            waveformPen = new Pen(settings.GuiSettings.WaveformCueMarkerColor);
                            g.DrawLine(waveformPen, x, 0, x, wh - 1);
                        }
                        else
                        {
                            waveformPen.Dispose();
                            waveformPen = new Pen(settings.GuiSettings.WaveformCueMarkerColor);
                            waveformPen.DashPattern = new float[] { 2, 2 };
                            g.DrawLine(waveformPen, x, 0, x, wh - 1);
                            g.DrawLine(waveformPen, x-1, 2, x-1, wh - 1);
                            g.DrawLine(waveformPen, x+1, 2, x+1, wh - 1);
                            g.DrawLine(waveformPen, x-2, 0, x-2, wh - 1);
                            g.DrawLine(waveformPen, x+2, 0, x+2, wh - 1);
                        }
                    }
                }
            }
            // The second pass uses the same filter and placement but draws only selected cues,
            // each with its time label near the top of the trace.
            for (int pn = 0; pn < project.Script.CueCount; pn++)
            {
                bool shown = false;
                VisualScriptCue cue = project.Script.Cues[pn];
                if ((cue.Effects.Count > 0) && (filterEffectsToolStripMenuItem.Checked))
                {
                    shown = true;
                }
                if ((cue.CameraSet) && (filterCameraToolStripMenuItem.Checked))
                {
                    shown = true;
                }
                if ((cue.NewScene) && (filterSceneCutToolStripMenuItem.Checked))
                {
                    shown = true;
                }
                if ((cue.ModelName.Length > 0) && (filterModelChangeToolStripMenuItem.Checked))
                {
                    shown = true;
                }
                if ((cue.Effects.Count == 0) && (!cue.CameraSet) && (!cue.NewScene) && (cue.ModelName.Length == 0))
                {
                    shown = true;
                }
                if (shown)
                {
                    int ut = (int)(((long)cue.Time) * waveform.WaveformFrequency / 1000);
                    if ((ut >= waveformStartTime) && (ut < (waveformStartTime + (int)(ww / waveformZoomingFactor))))
                    {
                        int x = (int)((ut - waveformStartTime) * waveformZoomingFactor);
                        sharp[0].X = x;
                        sharp[0].Y = wh;
                        sharp[1].X = (x - cuesHeight / 2);
                        sharp[1].Y = wh + cuesHeight - 1;
                        sharp[2].X = (x + cuesHeight / 2);
                        sharp[2].Y = wh + cuesHeight - 1;
                        if (cue.IsSelected)
                        {
                            if ((cue.ModelName.Length > 0) || (cue.Effects.Count > 0) || (cue.NewScene) || (cue.CameraSet))
                            {
                                g.FillPolygon(cueBrushFilledSelected, sharp);
                                g.DrawPolygon(cuePenFilledSelected, sharp);
                            }
                            else
                            {
                                g.FillPolygon(cueBrushEmptySelected, sharp);
                                g.DrawPolygon(cuePenEmptySelected, sharp);
                            }
                            int hh, mm, ss, ff;
                            // The label comes from the cue's own millisecond time through
                            // GetHHMMSSFF, not from the sample arithmetic; the hours are discarded
                            // and only MM:SS:FF is shown.
                            Utilities.GetHHMMSSFF(cue.Time, out hh, out mm, out ss, out ff);
                            s = Utilities.GetStringByMMSSFF(mm, ss, ff);
                            SolidBrush markerTextBrush = new SolidBrush(settings.GuiSettings.WaveformMarkerTextColor);
                            g.DrawString(s, waveformTextFont, markerTextBrush, x + 2, 2);
                            markerTextBrush.Dispose();
                        }
                    }
                }
            }
            // Releases the last pen and brush instances; earlier ones were disposed as they were
            // replaced.
            waveformPen.Dispose();
            br.Dispose();
            cuePenEmpty.Dispose();
            cuePenFilled.Dispose();
            cuePenEmptySelected.Dispose();
            cuePenFilledSelected.Dispose();
            cueBrushEmpty.Dispose();
            cueBrushFilled.Dispose();
            cueBrushEmptySelected.Dispose();
            cueBrushFilledSelected.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Builds the visible waveform. It copies waveformBackBufferBack into
        /// waveformBackBufferFront, overlays the play-position marker with its time and the control
        /// icons, then copies the result onto waveform_userControl. The marker and icons are drawn
        /// only here, so they never enter the back buffer.
        /// </summary>
        private void splitContainer2_Panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g;
            int hw, ww, h;
            Pen p;
            int ss, mm, ff;
            string s;

            // get positions and factors
            h =  waveformPanel.ClientSize.Height - waveformTextFont.Height;
            ww = waveformPanel.ClientSize.Width;

            // draw background elements
            g = Graphics.FromImage(waveformBackBufferFront);
            g.DrawImage(waveformBackBufferBack, 0, 0);

            // draw marker
            int ut = (int)(((long)waveformPlayTime) * waveform.WaveformFrequency / 1000);
            // The marker is drawn only when the play time is inside the visible window; h leaves
            // out only the text line, so the marker also crosses the cue strip.
            if ((ut >= waveformStartTime) && (ut < (waveformStartTime + (int)(ww / waveformZoomingFactor))))
            {
                hw = (int)((ut - waveformStartTime) * waveformZoomingFactor);
                p = new Pen(settings.GuiSettings.WaveformMarkerColor);
                g.DrawLine(p, hw, 0, hw, h);
                p.Dispose();
                if (waveform.WaveformFrequency > 0)
                {
                    // Uses the same MM:SS:FF split as the ruler labels.
                    ff = (ut % (waveform.WaveformFrequency)) * 30 / waveform.WaveformFrequency;
                    ss = (ut / waveform.WaveformFrequency) % 60;
                    mm = (ut / (waveform.WaveformFrequency)) / 60 % 60;
                    s = Utilities.GetStringByMMSSFF(mm, ss, ff);
                    SolidBrush markerTextBrush = new SolidBrush(settings.GuiSettings.WaveformMarkerTextColor);
                    g.DrawString(s, waveformTextFont, markerTextBrush, hw + 2, 2);
                    markerTextBrush.Dispose();
                }
            }
            // The icons sit 18 pixels apart from the right edge, in this order: filter, zoom out,
            // zoom in, move, close. The move icon shows its selected image while
            // waveformActiveMovement is set.
            g.DrawImage(GetResourceBitmap("FilterWaveform", false), ww - 90, 2);
            g.DrawImage(GetResourceBitmap("ZoomOutWaveform", false), ww - 72, 2);
            g.DrawImage(GetResourceBitmap("ZoomInWaveform", false), ww - 54, 2);
            if (!waveformActiveMovement)
            {
                g.DrawImage(GetResourceBitmap("MoveInWaveform",false), ww - 36, 2);
            }
            else
            {
                g.DrawImage(GetResourceBitmap("MoveInWaveformSelected",false), ww - 36, 2);
            }
            g.DrawImage(GetResourceBitmap("CloseWaveform",false), ww - 18, 2);

            // The channel icons at the left edge reflect leftChannelActive and rightChannelActive,
            // the same flags that choose channels for the min-max trace.
            if (leftChannelActive)
            {
                g.DrawImage(GetResourceBitmap("SelectedLeftChannel",false), 2, 2);
            }
            else
            {
                g.DrawImage(GetResourceBitmap("LeftChannel",false), 2, 2);
            }
            if (rightChannelActive)
            {
                g.DrawImage(GetResourceBitmap("SelectedRightChannel",false), 16, 2);
            }
            else
            {
                g.DrawImage(GetResourceBitmap("RightChannel",false), 16, 2);
            }

            g.Dispose();

            Graphics g1=waveform_userControl.CreateGraphics();
            g1.DrawImage(waveformBackBufferFront, 0, 0);
            g1.Dispose();
        }


        /// <summary>
        /// Collects one bitmap per displayable item of a cue in a fixed order: effect snapshots in
        /// cue order, then the camera-set bitmap, then the new-scene bitmap. Returns null when the
        /// cue has none of these; a model change alone adds nothing. The camera and scene entries
        /// are the shared fields cameraSetFixedBitmap and newSceneFixedBitmap, so callers must not
        /// dispose them.
        /// </summary>
        private Bitmap[] GetCueBitmaps(VisualScriptCue cue)
        {
            // gets the bmp representative of every item

            Bitmap[] bmp;
            Shell sh;
            int cont;

            // The first pass counts slots so the array is sized exactly; cont is then reused as
            // the write index.
            cont = cue.Effects.Count;
            if (cue.CameraSet)
            {
                cont += 1;
            }
            if (cue.NewScene)
            {
                cont += 1;
            }
            if (cont == 0)
            {
                return null;
            }
            bmp = new Bitmap[cont];

            cont = 0;
            for (int pn = 0; pn < cue.Effects.Count; pn++)
            {
                sh = effectLibrary.ShellLibrary.GetShell(cue.Effects[pn].EffectName);
                if (sh != null)
                {
                    bmp[cont] = sh.GetSnapshot();
                }
                else
                {
                    bmp[cont] = null;
                }
                cont++;
            }
            if (cue.CameraSet)
            {
                bmp[cont] = cameraSetFixedBitmap;
                cont++;
            }
            if (cue.NewScene)
            {
                bmp[cont] = newSceneFixedBitmap;
                cont++;
            }
            return bmp;
        }


        /// <summary>
        /// Copies cuesBackBuffer onto the cues panel; its content changes only when
        /// UpdateCuesBackBuffer runs.
        /// </summary>
        private void splitContainer1_Panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = cuesPanel.CreateGraphics();
            g.DrawImage(cuesBackBuffer, 0, 0);
            g.Dispose();
        }

        /// <summary>
        /// The menu check acts as the visibility state. Setting Owner makes the cue effects window
        /// an owned form of the main window, so it stays in front of it. Hiding keeps the same form
        /// instance for the next Show.
        /// </summary>
        private void cueEffectsWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cueEffectsWindowToolStripMenuItem.Checked = !cueEffectsWindowToolStripMenuItem.Checked;
            if (cueEffectsWindowToolStripMenuItem.Checked)
            {
                cueEffectsForm.Owner = this;
                cueEffectsForm.Show();
            }
            else
            {
                cueEffectsForm.Hide();
            }
        }

        /// <summary>
        /// Toggles the effects library window the same way, with effectsForm owned by the main
        /// window.
        /// </summary>
        private void effectsLibraryWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            effectsLibraryWindowToolStripMenuItem.Checked = !effectsLibraryWindowToolStripMenuItem.Checked;
            if (effectsLibraryWindowToolStripMenuItem.Checked)
            {
                effectsForm.Owner = this;
                effectsForm.Show();
            }
            else
            {
                effectsForm.Hide();
            }
        }


        /// <summary>
        /// Shows the name, stage file name and stage size of the player's current site; an index
        /// outside the project's model range shows "(none)". The file label shows only the file
        /// name and puts the full path in its tooltip.
        /// </summary>
        public void RefreshStatusBar()
        {
            int siteIndex = showPlayer.GetCurrentSite();
            if ((siteIndex >= 0) && (siteIndex < project.Environment.ModelCount))
            {
                currentSite_toolStripStatusLabel.Text = project.Environment.Models[siteIndex].Name;
                currentModelFilename_toolStripStatusLabel.Text = Utilities.GetFilename(project.Environment.Models[siteIndex].StageFilename);
                currentModelFilename_toolStripStatusLabel.ToolTipText = project.Environment.Models[siteIndex].StageFilename;
                currentModelStageSize_toolStripStatusLabel.Text = Utilities.FloatToString(project.Environment.Models[siteIndex].StageSize, ".");
            }
            else
            {
                currentSite_toolStripStatusLabel.Text = "(none)";
                currentModelFilename_toolStripStatusLabel.Text = "(none)";
                currentModelStageSize_toolStripStatusLabel.Text = "(none)";
            }
        }

        /// <summary>
        /// The recent-file item's text is used as the path. Nothing changes when ClearProject
        /// returns false. projectFilename is assigned before LoadProject because LoadProject loads
        /// from that field.
        /// </summary>
        private void recentFileItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            if (ClearProject())
            {
                projectFilename = item.Text;
                LoadProject(projectFilename);
                projectModified = false;
            }
        }

        /// <summary>
        /// Returns true when the current project may be replaced. With unsaved changes the user
        /// chooses: Yes saves, asking for a file name if there is none and returning false if none
        /// results; No discards; Cancel returns false. On a true result urStack is cleared.
        /// </summary>
        private bool ClearProject()
        {
            if (projectModified)
            {
                DialogResult res = MessageBox.Show(Utilities.messages.getMessage("projectModified"), "PyroCreator 4D Message", MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Yes)
                {
                    if (projectFilename.Length == 0)
                    {
                        projectFilename = Utilities.SelectNewFilename(projectFilename, Utilities.creatorProjectFilter);
                    }
                    if (projectFilename.Length > 0)
                    {
                        CaptureProjectLayout();
                        project.Save(projectFilename);
                        projectModified = false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (res == DialogResult.Cancel)
                {
                    return false;
                }
            }
            urStack.Clear();
            return true;
        }

        /// <summary>
        /// Renders a 128x128 snapshot for each model of the given project and returns them in
        /// Environment.Models order, which the storyboard relies on through GetModelIndex; returns
        /// null when there are no models. The progress form is shown and refreshed, with DoEvents
        /// calls and a 100 ms pause, before rendering begins. Each model gets its own
        /// SnapshotManager, deinitialized after use.
        /// </summary>
        public Bitmap[] UpdateModelsSnapshots(VisualCreatorProject projectToUpdate)
        {
            if (projectToUpdate.Environment.ModelCount < 1)
            {
                return null;
            }
            ProgressMessageForm progForm = Utilities.CreateAsyncProgressMessageForm(Utilities.messages.getMessage("updatingModelSnapshots"));
            progForm.Show();
            progForm.Refresh();
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            progForm.Refresh();
            Application.DoEvents();
            SnapshotManager sm;
            VisualModel mod;
            Bitmap[] bmp = new Bitmap[projectToUpdate.Environment.ModelCount];
            for (int pn = 0; pn < projectToUpdate.Environment.ModelCount; pn++)
            {
                mod = projectToUpdate.Environment.Models[pn];
                sm = new SnapshotManager(Application.StartupPath + "\\Resources\\Particles\\ParticleLibrary.lib", effectLibrary, 128, 128);
                bmp[pn] = sm.CreateBitmapFromSite(mod.StageFilename, mod.SkyFilename, mod.TerrainFilename);
                // Progress uses pn before the step counts, so with 4 models the bar reads 0, 25,
                // 50, 75 and never reaches 100 before the form closes.
                progForm.progressBar.Value = pn * 100 / projectToUpdate.Environment.ModelCount;
                progForm.Refresh();
                Application.DoEvents();
                sm.Deinitialize();
            }
            progForm.Close();
            return bmp;
        }

        /// <summary>
        /// Shows a "Loading models..." message, refreshed with DoEvents and a 100 ms pause, then
        /// has the player rebuild its sites from the project.
        /// </summary>
        public void UpdatePlayerSites()
        {
            MessageForm loadingModelsMessageForm = Utilities.CreateAsyncMessageForm("Loading models...");
            loadingModelsMessageForm.Show();
            loadingModelsMessageForm.Refresh();
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            loadingModelsMessageForm.Refresh();
            Application.DoEvents();
            showPlayer.UpdateSites(project);
            loadingModelsMessageForm.Close();
        }

        /// <summary>
        /// The music is stopped before the show is paused.
        /// </summary>
        private void PauseShow()
        {
            showPlayer.StopMusic();
            showPlayer.PauseShow();
        }

        /// <summary>
        /// After script edits, the player receives the new script and starts again with PlayShow
        /// from waveformPausedTime instead of ResumeShow. In both branches the music restarts at
        /// the same time as the show.
        /// </summary>
        private void ResumeShow()
        {
            if (scriptIsChanged)
            {
                showPlayer.UpdateScript(project);
                scriptIsChanged = false;
                showPlayer.PlayShow(waveformPausedTime);
                showPlayer.PlayMusic(waveformPausedTime);
            }
            else
            {
                showPlayer.ResumeShow(waveformPausedTime);
                showPlayer.PlayMusic(waveformPausedTime);
            }
        }

        /// <summary>
        /// Stops the show, pushes any pending script edits, then starts the show and the music at
        /// the same time value.
        /// </summary>
        private void PlayShowAtTime(int time)
        {
            showPlayer.StopShow();
            if (scriptIsChanged)
            {
                showPlayer.UpdateScript(project);
                scriptIsChanged = false;
            }
            showPlayer.PlayShow(time);
            showPlayer.PlayMusic(time);
        }

        /// <summary>
        /// Toggles the storyboard panel and keeps the collapsed state, the menu check and the
        /// project flag in step. The restore button appears only while the panel is collapsed. The
        /// project is marked modified because LoadProject restores panel visibility from these
        /// flags.
        /// </summary>
        private void storyboardPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer3.Panel2Collapsed = (!splitContainer3.Panel2Collapsed);
            storyboardPanelToolStripMenuItem.Checked = (!storyboardPanelToolStripMenuItem.Checked);
            project.StoryboardIsVisible = storyboardPanelToolStripMenuItem.Checked;
            button_restoreStoryboardPanel.Visible = splitContainer3.Panel2Collapsed;
            projectModified = true;
        }

        /// <summary>
        /// Same toggle for the cues panel.
        /// </summary>
        private void cuesPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2Collapsed = (!splitContainer1.Panel2Collapsed);
            cuesPanelToolStripMenuItem.Checked = (!cuesPanelToolStripMenuItem.Checked);
            project.CuesPanelIsVisible = cuesPanelToolStripMenuItem.Checked;
            button_restoreCuesPanel.Visible = splitContainer1.Panel2Collapsed;
            projectModified = true;
        }

        /// <summary>
        /// Same toggle for the waveform panel.
        /// </summary>
        private void waveformPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer2.Panel2Collapsed = (!splitContainer2.Panel2Collapsed);
            waveformPanelToolStripMenuItem.Checked = (!waveformPanelToolStripMenuItem.Checked);
            project.WaveformIsVisible = waveformPanelToolStripMenuItem.Checked;
            button_restoreWaveformPanel.Visible = splitContainer2.Panel2Collapsed;
            projectModified = true;
        }

        /// <summary>
        /// Loads projectFilename into the editor with the timer off. It sets up, in turn, the
        /// project, its library and music, model snapshots, layout and player sites, selects the
        /// first site, syncs panels and menu checks to the stored visibility, and gives the player
        /// the script. It then turns the timer back on.
        /// </summary>
        private void LoadProject(string filename)
        {
            // disable spinning
            timer.Enabled = false;
            ResetProject();
            project.Load(projectFilename);
            LoadNewLibrary(project.LibraryFilename, project.EffectManagerFilename);
            LoadNewMusic(project.MusicFilename);
            // Snapshots are rebuilt for the new models; the storyboard draws from modelsSnapshots.
            modelsSnapshots = UpdateModelsSnapshots(project);
            RestoreProjectLayout();
            UpdatePlayerSites();
            showPlayer.NormalizeEnvironments(project);
            showPlayer.UpdateHierarchyTrees(project);
            // A project without models clears the player's sites instead of switching to site 0.
            // The status bar refreshes after the switch so it reports site 0.
            if (project.Environment.ModelCount > 0)
            {
                showPlayer.SwitchSite(0);
                RefreshStatusBar();
            }
            else
            {
                showPlayer.ClearSites();
            }
            // Panel visibility comes from the project; the menu checks are set afterwards from the
            // collapsed state, the same relationship the toggle handlers keep.
            splitContainer1.Panel2Collapsed = (!project.CuesPanelIsVisible);
            button_restoreCuesPanel.Visible = splitContainer1.Panel2Collapsed;
            splitContainer2.Panel2Collapsed = (!project.WaveformIsVisible);
            button_restoreWaveformPanel.Visible = splitContainer2.Panel2Collapsed;
            splitContainer3.Panel2Collapsed = (!project.StoryboardIsVisible);
            button_restoreStoryboardPanel.Visible = splitContainer3.Panel2Collapsed;
            RefreshWaveformPanels();
            cuesPanelToolStripMenuItem.Checked = (!splitContainer1.Panel2Collapsed);
            waveformPanelToolStripMenuItem.Checked = (!splitContainer2.Panel2Collapsed);
            storyboardPanelToolStripMenuItem.Checked = (!splitContainer3.Panel2Collapsed);
            UpdateWindowTitle();
            // the project on screen is now the one in its file
            projectModified = false;
            urStack.Clear();
            UpdateScriptTable();
            UpdateToolState();
            // scriptIsChanged is cleared because the player receives the full script on the next
            // line.
            scriptIsChanged = false;
            showPlayer.UpdateScript(project);
            // resume spinning
            timer.Enabled = true;
        }

        /// <summary>
        /// Refreshes cueListForm's table from project.Script.
        /// </summary>
        public void UpdateScriptTable()
        {
            cueListForm.UpdateScript(project.Script, 60);
        }

    }
}
