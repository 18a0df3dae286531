/*
 * A dialog that collects video settings for the show in project, validates them and renders the
 * show frame by frame to a file the user picks. On load it fills the codec list from a
 * VisualVideoRenderer and picks default selections. Choosing a preset copies a width and height
 * from the presets table into the text boxes. Pressing Create Video runs CheckForParameters,
 * builds a VisualVideoRendererParameters, then calls the renderer in this order: Initialize,
 * ConfigureVideoCodec, Start, NextFrame once per frame, End, Deinitialize. The render runs on the
 * UI thread and pumps messages between frames, so the progress window's cancel button can set
 * renderCanceled, which stops the loop and deletes the output file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using VSDSupport;

using System.Resources;
using System.Threading;

using VSDSupport.VisualCreator;

namespace DalroTix
{
    public class CreateVideoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in CreateVideoForm_Load. Its codec list fills codec_comboBox, so the codec index
        /// chosen there goes back to this same renderer, which also performs the whole render.
        /// </summary>
        private VisualVideoRenderer renderer;

        /// <summary>
        /// The show to render. The caller sets it before Create Video is pressed, and it is passed
        /// unchanged to renderer.Initialize.
        /// </summary>
        public VisualCreatorProject project;
        /// <summary>
        /// Set by the progress window's cancel button and read after each rendered frame; when it
        /// is true after the loop, the output file is deleted.
        /// </summary>
        private bool renderCanceled;
        private System.Windows.Forms.Label videoFrameWidth_label;
		private System.Windows.Forms.Label videoFrameHeight_label;
		private System.Windows.Forms.Label videoFrameRate_label;
        private System.Windows.Forms.Button createVideoOK_button;
        private System.Windows.Forms.Button createVideoCancel_button;
        public System.Windows.Forms.TextBox frameWidth_textBox;
        public System.Windows.Forms.TextBox frameHeight_textBox;
        public System.Windows.Forms.ComboBox frameRate_comboBox;
        public System.Windows.Forms.ComboBox codec_comboBox;
        private System.Windows.Forms.Label videoCodec_label;
        private System.Windows.Forms.GroupBox generalOptions_groupBox;
        private System.Windows.Forms.GroupBox windOptions_groupBox;
        private System.Windows.Forms.TextBox windForce_textBox;
        private System.Windows.Forms.TextBox windDirection_textBox;
        private System.Windows.Forms.Label windForce_label;
        private System.Windows.Forms.Label windDirection_label;
        private System.Windows.Forms.CheckBox enableWind_checkBox;
        private System.Windows.Forms.GroupBox renderingOptions_groupBox;
        private System.Windows.Forms.Label smokeEffect_label;
        private System.Windows.Forms.ComboBox coreLightEffect_comboBox;
        private System.Windows.Forms.Label coreLightEffect_label;
        private System.Windows.Forms.ComboBox smokeEffect_comboBox;
        private System.Windows.Forms.Label preset_label;
        private System.Windows.Forms.ComboBox preset_comboBox;

        /// <summary>
        /// Width and height pairs in the same order as the preset_comboBox items: item k uses
        /// presets[2k] and presets[2k+1], so item 4 gives 640 and 360.
        /// </summary>
        public int[] presets = { 320, 200,
                                 320, 240,
                                 426, 240,
                                 512, 384,
                                 640, 360,
                                 640, 400,
                                 640, 480,
                                 800, 600,
                                 854, 480,
                                 1024, 768,
                                 1280, 720,
                                 1280, 800,
                                 1600, 1200,
                                 1920, 1080,
                                 2560, 1440,
                                 3840, 2160};

        public CreateVideoForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent, when every control already exists.
            Utilities.SetFormMessages(this);
        }


        private void CreateVideoForm_Load(object sender, System.EventArgs e)
        {
            // The renderer's codec names replace the placeholder items the designer put in
            // codec_comboBox.
            renderer = new VisualVideoRenderer();
            codec_comboBox.Items.Clear();
            for (int i = 0; i < renderer.VideoCodecCount; i++)
            {
                codec_comboBox.Items.Add(renderer.get_VideoCodecs(i));
            }
            // If the renderer lists no codecs, setting index 0 on the empty list throws
            // ArgumentOutOfRangeException.
            codec_comboBox.SelectedIndex = 0;

            // Index 4 selects 640x360 and raises SelectedIndexChanged, which fills the width and
            // height boxes. The lines below select 25 fps (index 3) and On (index 0) for both
            // effects.
            preset_comboBox.SelectedIndex = 4;

            frameRate_comboBox.SelectedIndex = 3;

            coreLightEffect_comboBox.SelectedIndex = 0;

            smokeEffect_comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first bad one, showing its message
        /// and returning false. Width, height and frame rate must parse as integers above 0, wind
        /// direction must lie in 0 to 360, wind force must be above 0, and each combo box needs a
        /// selection within its items. The wind fields are checked even when wind is disabled.
        /// </summary>
        private bool CheckForParameters()
        { 
            int tmp = 0;
            bool badValue;

            badValue = false;
            if (!int.TryParse(frameWidth_textBox.Text, out tmp))
            {
                badValue = true;
            }
            else
            {
                if (tmp <= 0)
                    badValue = true;
            }
            if (badValue)
            {
                MessageBox.Show("You must set a valid Frame Width", "PyroCreator 4D Message");
                return false;
            }

            badValue = false;
            if (!int.TryParse(frameHeight_textBox.Text, out tmp))
            {
                badValue = true;
            }
            else
            {
                if (tmp <= 0)
                    badValue = true;
            }
            if (badValue)
            {
                MessageBox.Show("You must set a valid Frame Height", "PyroCreator 4D Message");
                return false;
            }


            badValue = false;
            if (!int.TryParse(frameRate_comboBox.Text, out tmp))
            {
                badValue = true;
            }
            else
            {
                if (tmp <= 0)
                    badValue = true;
            }
            if (badValue)
            {
                MessageBox.Show("Please set a frame rate", "PyroCreator 4D Message");
                return false;
            }

            badValue = false;
            if (!int.TryParse(windDirection_textBox.Text, out tmp))
            {
                badValue = true;
            }
            else
            {
                // Both ends are accepted, so 0 and 360 pass while -1 and 361 fail.
                if (tmp < 0 || tmp > 360)
                    badValue = true;
            }
            if (badValue)
            {
                MessageBox.Show("Wind direction must be between 0 and 360", "PyroCreator 4D Message");
                return false;
            }

            badValue = false;
            if (!int.TryParse(windForce_textBox.Text, out tmp))
            {
                badValue = true;
            }
            else
            {
                if (tmp <= 0)
                    badValue = true;
            }
            if (badValue)
            {
                MessageBox.Show("Wind speed must be greater than zero", "PyroCreator 4D Message");
                return false;
            }

            // The empty last preset item passes this check; selecting it just leaves the width and
            // height boxes as they were.
            if (preset_comboBox.SelectedIndex < 0 || preset_comboBox.SelectedIndex >= preset_comboBox.Items.Count)
            {
                MessageBox.Show(Utilities.messages.getMessage("errorOnParameterPreset"), "PyroCreator 4D Message");
                return false;
            }

            if (codec_comboBox.SelectedIndex < 0 || codec_comboBox.SelectedIndex >= codec_comboBox.Items.Count)
            {
                MessageBox.Show(Utilities.messages.getMessage("errorOnParameterVideoCodec"), "PyroCreator 4D Message");
                return false;
            }

            if (smokeEffect_comboBox.SelectedIndex < 0 || smokeEffect_comboBox.SelectedIndex >= smokeEffect_comboBox.Items.Count)
            {
                MessageBox.Show(Utilities.messages.getMessage("errorOnParameterSmokeEffect"), "PyroCreator 4D Message");
                return false;
            }

            if (coreLightEffect_comboBox.SelectedIndex < 0 || coreLightEffect_comboBox.SelectedIndex >= coreLightEffect_comboBox.Items.Count)
            {
                MessageBox.Show(Utilities.messages.getMessage("errorOnParameterCoreLightEffect"), "PyroCreator 4D Message");
                return false;
            }
           
            return true;
        }


        /// <summary>
        /// Marked unsafe because ConfigureVideoCodec takes the window handle as a raw pointer.
        /// Nothing is rendered if validation fails or the file dialog returns an empty name.
        /// </summary>
        private unsafe void createVideoOK_button_Click(object sender, System.EventArgs e)
        {
            if (!CheckForParameters())
                return;

            string filename = Utilities.SelectNewFilename("", Utilities.creatorAVIFilter);
            if (filename.Length > 0)
            {
                // The messages pumped below would let a second click start a render over this one.
                createVideoOK_button.Enabled = false;
                // The message form is shown, refreshed and pumped twice, with a short sleep in
                // between, so it paints before the blocking renderer setup that follows.
                MessageForm f = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("initializingVideoRenderer"));
                f.Show();
                f.Refresh();
                Application.DoEvents();
                Thread.Sleep(10);
                f.Refresh();
                Application.DoEvents();

                // General.ToInt32 parses text that CheckForParameters has already accepted.
                int width = General.ToInt32(frameWidth_textBox.Text);
                int height = General.ToInt32(frameHeight_textBox.Text);
                int fps = General.ToInt32(frameRate_comboBox.Text);

                VisualVideoRendererParameters param = new VisualVideoRendererParameters();
                
                param.codecIndex = codec_comboBox.SelectedIndex;
                param.frameHeight = height;
                param.frameWidth = width;
                // Effect choices are passed one-based: On becomes 1, Off becomes 2 and Effect Only
                // becomes 3.
                param.smokeEffect = smokeEffect_comboBox.SelectedIndex + 1;
                param.coreLightEffect = coreLightEffect_comboBox.SelectedIndex + 1;
                param.windEnabled = enableWind_checkBox.Checked;
                param.windDirection = General.ToInt32(windDirection_textBox.Text);
                param.windForce = General.ToInt32(windForce_textBox.Text);
                // The particle library is read from Resources\Particles under the application's
                // startup folder.
                renderer.Initialize(project, param, Application.StartupPath + "\\Resources\\Particles\\ParticleLibrary.lib");

                // Passes this form's native window handle to the renderer's codec setup as a raw
                // pointer.
                renderer.ConfigureVideoCodec(this.Handle.ToPointer());
                // Start takes the output file and frame rate and returns the number of frames to
                // render.
                int numFrames = renderer.Start(filename, fps);
                
                f.Close();

                ProgressCancelMessageForm f1 = Utilities.CreateAsyncProgressCancelMessageForm(Utilities.messages.getMessage("renderingFrames") + " 0%");
                // Clicking cancel only sets renderCanceled; the frame loop notices it after the
                // current frame finishes.
                f1.cancel_button.Click += new EventHandler(cancel_button_Click);
                f1.Show();
                f1.Refresh();
                Application.DoEvents();
                Thread.Sleep(10);
                f1.Refresh();
                Application.DoEvents();

                int[] framesMsDurations = new int[fps];
                // Splits each second into fps integer durations that add up to exactly 1000 ms. At
                // 30 fps the boundaries are 0, 33, 66 and 100, so frames 0, 1 and 2 get 33, 33 and
                // 34 ms. At 25 fps every frame gets 40 ms.
                for (int i = 0; i < fps; i++)
                {
                    // nb frames = fps in 1000 ms
                    int ms1 = i * 1000 / fps;
                    int ms2 = (i+1) * 1000 / fps;
                    framesMsDurations[i] = ms2 - ms1;
                }

                int oldProgress = -1;
                // Frame i uses entry i % fps, so each run of fps frames advances the show by
                // exactly 1000 ms, with no drift from rounding.
                for (int i=0; i<numFrames; i++)
                {
                    
                    // Change fps accordingly
                    renderer.NextFrame(framesMsDurations[i % fps], "");

                    // Integer percent of frames started: with 250 frames, frame 0 shows 0 and
                    // frame 249 shows 99.
                    int progress = i * 100 / numFrames;

                    // Redraws only when the percent changes, so the label and bar update about 100
                    // times however many frames there are.
                    if (progress != oldProgress)
                    {
                        f1.label.Text = Utilities.messages.getMessage("renderingFrames") + " " + progress.ToString() + "%";
                        f1.progressBar.Value = progress;
                        f1.Refresh();
                        oldProgress = progress;
                    }
                    
                    // Pumping messages here lets the cancel button's Click handler run; the window
                    // responds only between frames.
                    Application.DoEvents();

                    if (renderCanceled)
                        break;
                }

                // End and Deinitialize run whether the loop finished or was canceled.
                renderer.End();

                renderer.Deinitialize();

                f1.Close();
                createVideoOK_button.Enabled = true;

                if (renderCanceled)
                {
                    // Removes the partly written file after a cancel.
                    if (File.Exists(filename))
                        File.Delete(filename);
                    MessageBox.Show(Utilities.messages.getMessage("videoRenderingAborted"), "PyroCreator 4D");
                }
                
                // Set in both outcomes; on a form shown modally this closes it.
                DialogResult = DialogResult.OK;
            }
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            renderCanceled = true;
        }

        /// <summary>
        /// Copies preset pair k into the boxes. The bounds test skips a cleared selection (-1) and
        /// the empty last item (index 16), which has no pair in presets.
        /// </summary>
        private void preset_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int k = preset_comboBox.SelectedIndex;
            if (k >= 0 && k < preset_comboBox.Items.Count && k * 2 + 1 < presets.Length)
            {
                frameWidth_textBox.Text = presets[k * 2].ToString();
                frameHeight_textBox.Text = presets[k * 2 + 1].ToString();
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and defaults: wind direction 90, wind force 5, and placeholder codec
        /// items that the Load handler replaces.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateVideoForm));
            this.videoFrameWidth_label = new System.Windows.Forms.Label();
            this.frameWidth_textBox = new System.Windows.Forms.TextBox();
            this.frameHeight_textBox = new System.Windows.Forms.TextBox();
            this.videoFrameHeight_label = new System.Windows.Forms.Label();
            this.videoFrameRate_label = new System.Windows.Forms.Label();
            this.frameRate_comboBox = new System.Windows.Forms.ComboBox();
            this.createVideoOK_button = new System.Windows.Forms.Button();
            this.createVideoCancel_button = new System.Windows.Forms.Button();
            this.codec_comboBox = new System.Windows.Forms.ComboBox();
            this.videoCodec_label = new System.Windows.Forms.Label();
            this.generalOptions_groupBox = new System.Windows.Forms.GroupBox();
            this.preset_comboBox = new System.Windows.Forms.ComboBox();
            this.preset_label = new System.Windows.Forms.Label();
            this.windOptions_groupBox = new System.Windows.Forms.GroupBox();
            this.windForce_textBox = new System.Windows.Forms.TextBox();
            this.windDirection_textBox = new System.Windows.Forms.TextBox();
            this.windForce_label = new System.Windows.Forms.Label();
            this.windDirection_label = new System.Windows.Forms.Label();
            this.enableWind_checkBox = new System.Windows.Forms.CheckBox();
            this.renderingOptions_groupBox = new System.Windows.Forms.GroupBox();
            this.coreLightEffect_comboBox = new System.Windows.Forms.ComboBox();
            this.coreLightEffect_label = new System.Windows.Forms.Label();
            this.smokeEffect_comboBox = new System.Windows.Forms.ComboBox();
            this.smokeEffect_label = new System.Windows.Forms.Label();
            this.generalOptions_groupBox.SuspendLayout();
            this.windOptions_groupBox.SuspendLayout();
            this.renderingOptions_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoFrameWidth_label
            // 
            this.videoFrameWidth_label.AutoSize = true;
            this.videoFrameWidth_label.Location = new System.Drawing.Point(15, 30);
            this.videoFrameWidth_label.Name = "videoFrameWidth_label";
            this.videoFrameWidth_label.Size = new System.Drawing.Size(98, 15);
            this.videoFrameWidth_label.TabIndex = 0;
            this.videoFrameWidth_label.Text = "Video Frame Width";
            // 
            // frameWidth_textBox
            // 
            this.frameWidth_textBox.Location = new System.Drawing.Point(178, 27);
            this.frameWidth_textBox.Name = "frameWidth_textBox";
            this.frameWidth_textBox.Size = new System.Drawing.Size(68, 22);
            this.frameWidth_textBox.TabIndex = 1;
            // 
            // frameHeight_textBox
            // 
            this.frameHeight_textBox.Location = new System.Drawing.Point(178, 55);
            this.frameHeight_textBox.Name = "frameHeight_textBox";
            this.frameHeight_textBox.Size = new System.Drawing.Size(68, 22);
            this.frameHeight_textBox.TabIndex = 3;
            // 
            // videoFrameHeight_label
            // 
            this.videoFrameHeight_label.AutoSize = true;
            this.videoFrameHeight_label.Location = new System.Drawing.Point(15, 58);
            this.videoFrameHeight_label.Name = "videoFrameHeight_label";
            this.videoFrameHeight_label.Size = new System.Drawing.Size(102, 15);
            this.videoFrameHeight_label.TabIndex = 2;
            this.videoFrameHeight_label.Text = "Video Frame Height";
            // 
            // videoFrameRate_label
            // 
            this.videoFrameRate_label.AutoSize = true;
            this.videoFrameRate_label.Location = new System.Drawing.Point(15, 115);
            this.videoFrameRate_label.Name = "videoFrameRate_label";
            this.videoFrameRate_label.Size = new System.Drawing.Size(94, 15);
            this.videoFrameRate_label.TabIndex = 4;
            this.videoFrameRate_label.Text = "Video Frame Rate";
            // 
            // frameRate_comboBox
            // 
            this.frameRate_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frameRate_comboBox.FormattingEnabled = true;
            this.frameRate_comboBox.Items.AddRange(new object[] {
            "10",
            "15",
            "20",
            "25",
            "30",
            "40",
            "50",
            "60",
            "100"});
            this.frameRate_comboBox.Location = new System.Drawing.Point(178, 112);
            this.frameRate_comboBox.Name = "frameRate_comboBox";
            this.frameRate_comboBox.Size = new System.Drawing.Size(68, 23);
            this.frameRate_comboBox.TabIndex = 5;
            // 
            // createVideoOK_button
            // 
            this.createVideoOK_button.Location = new System.Drawing.Point(161, 413);
            this.createVideoOK_button.Name = "createVideoOK_button";
            this.createVideoOK_button.Size = new System.Drawing.Size(97, 27);
            this.createVideoOK_button.TabIndex = 6;
            this.createVideoOK_button.Text = "Create Video";
            this.createVideoOK_button.UseVisualStyleBackColor = true;
            this.createVideoOK_button.Click += new System.EventHandler(this.createVideoOK_button_Click);
            // 
            // createVideoCancel_button
            // 
            this.createVideoCancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.createVideoCancel_button.Location = new System.Drawing.Point(264, 413);
            this.createVideoCancel_button.Name = "createVideoCancel_button";
            this.createVideoCancel_button.Size = new System.Drawing.Size(84, 27);
            this.createVideoCancel_button.TabIndex = 7;
            this.createVideoCancel_button.Text = "Cancel";
            this.createVideoCancel_button.UseVisualStyleBackColor = true;
            // 
            // codec_comboBox
            // 
            this.codec_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codec_comboBox.FormattingEnabled = true;
            this.codec_comboBox.Items.AddRange(new object[] {
            "10",
            "15",
            "20",
            "25",
            "30",
            "40",
            "50",
            "60",
            "100"});
            this.codec_comboBox.Location = new System.Drawing.Point(178, 141);
            this.codec_comboBox.Name = "codec_comboBox";
            this.codec_comboBox.Size = new System.Drawing.Size(192, 23);
            this.codec_comboBox.TabIndex = 9;
            // 
            // videoCodec_label
            // 
            this.videoCodec_label.AutoSize = true;
            this.videoCodec_label.Location = new System.Drawing.Point(15, 144);
            this.videoCodec_label.Name = "videoCodec_label";
            this.videoCodec_label.Size = new System.Drawing.Size(69, 15);
            this.videoCodec_label.TabIndex = 8;
            this.videoCodec_label.Text = "Video Codec";
            // 
            // generalOptions_groupBox
            // 
            this.generalOptions_groupBox.Controls.Add(this.preset_comboBox);
            this.generalOptions_groupBox.Controls.Add(this.preset_label);
            this.generalOptions_groupBox.Controls.Add(this.videoFrameWidth_label);
            this.generalOptions_groupBox.Controls.Add(this.codec_comboBox);
            this.generalOptions_groupBox.Controls.Add(this.frameWidth_textBox);
            this.generalOptions_groupBox.Controls.Add(this.videoCodec_label);
            this.generalOptions_groupBox.Controls.Add(this.videoFrameHeight_label);
            this.generalOptions_groupBox.Controls.Add(this.frameHeight_textBox);
            this.generalOptions_groupBox.Controls.Add(this.frameRate_comboBox);
            this.generalOptions_groupBox.Controls.Add(this.videoFrameRate_label);
            this.generalOptions_groupBox.Location = new System.Drawing.Point(12, 14);
            this.generalOptions_groupBox.Name = "generalOptions_groupBox";
            this.generalOptions_groupBox.Size = new System.Drawing.Size(483, 178);
            this.generalOptions_groupBox.TabIndex = 10;
            this.generalOptions_groupBox.TabStop = false;
            this.generalOptions_groupBox.Text = "General Options";
            // 
            // preset_comboBox
            // 
            this.preset_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.preset_comboBox.FormattingEnabled = true;
            this.preset_comboBox.Items.AddRange(new object[] {
            "320x200",
            "320x240",
            "426x240 (16:9)",
            "512x384",
            "640x360 (16:9)",
            "640x400",
            "640x480",
            "800x600",
            "854x480 (16:9)",
            "1024x768",
            "1280x720 (16:9)",
            "1280x800",
            "1600x1200",
            "1920x1080 (16:9)",
            "2560x1440 (16:9)",
            "3840x2160 (16:9)",
            ""});
            this.preset_comboBox.Location = new System.Drawing.Point(178, 83);
            this.preset_comboBox.Name = "preset_comboBox";
            this.preset_comboBox.Size = new System.Drawing.Size(96, 23);
            this.preset_comboBox.TabIndex = 11;
            this.preset_comboBox.SelectedIndexChanged += new System.EventHandler(this.preset_comboBox_SelectedIndexChanged);
            // 
            // preset_label
            // 
            this.preset_label.AutoSize = true;
            this.preset_label.Location = new System.Drawing.Point(15, 86);
            this.preset_label.Name = "preset_label";
            this.preset_label.Size = new System.Drawing.Size(42, 15);
            this.preset_label.TabIndex = 10;
            this.preset_label.Text = "Preset:";
            // 
            // windOptions_groupBox
            // 
            this.windOptions_groupBox.Controls.Add(this.windForce_textBox);
            this.windOptions_groupBox.Controls.Add(this.windDirection_textBox);
            this.windOptions_groupBox.Controls.Add(this.windForce_label);
            this.windOptions_groupBox.Controls.Add(this.windDirection_label);
            this.windOptions_groupBox.Controls.Add(this.enableWind_checkBox);
            this.windOptions_groupBox.Location = new System.Drawing.Point(12, 198);
            this.windOptions_groupBox.Name = "windOptions_groupBox";
            this.windOptions_groupBox.Size = new System.Drawing.Size(483, 111);
            this.windOptions_groupBox.TabIndex = 11;
            this.windOptions_groupBox.TabStop = false;
            this.windOptions_groupBox.Text = "Wind Options";
            // 
            // windForce_textBox
            // 
            this.windForce_textBox.Location = new System.Drawing.Point(178, 78);
            this.windForce_textBox.Name = "windForce_textBox";
            this.windForce_textBox.Size = new System.Drawing.Size(58, 22);
            this.windForce_textBox.TabIndex = 4;
            this.windForce_textBox.Text = "5";
            // 
            // windDirection_textBox
            // 
            this.windDirection_textBox.Location = new System.Drawing.Point(178, 50);
            this.windDirection_textBox.Name = "windDirection_textBox";
            this.windDirection_textBox.Size = new System.Drawing.Size(58, 22);
            this.windDirection_textBox.TabIndex = 3;
            this.windDirection_textBox.Text = "90";
            // 
            // windForce_label
            // 
            this.windForce_label.AutoSize = true;
            this.windForce_label.Location = new System.Drawing.Point(15, 81);
            this.windForce_label.Name = "windForce_label";
            this.windForce_label.Size = new System.Drawing.Size(62, 15);
            this.windForce_label.TabIndex = 2;
            this.windForce_label.Text = "Wind force:";
            // 
            // windDirection_label
            // 
            this.windDirection_label.AutoSize = true;
            this.windDirection_label.Location = new System.Drawing.Point(15, 53);
            this.windDirection_label.Name = "windDirection_label";
            this.windDirection_label.Size = new System.Drawing.Size(78, 15);
            this.windDirection_label.TabIndex = 1;
            this.windDirection_label.Text = "Wind direction:";
            // 
            // enableWind_checkBox
            // 
            this.enableWind_checkBox.AutoSize = true;
            this.enableWind_checkBox.Location = new System.Drawing.Point(18, 22);
            this.enableWind_checkBox.Name = "enableWind_checkBox";
            this.enableWind_checkBox.Size = new System.Drawing.Size(86, 19);
            this.enableWind_checkBox.TabIndex = 0;
            this.enableWind_checkBox.Text = "Enable Wind";
            this.enableWind_checkBox.UseVisualStyleBackColor = true;
            // 
            // renderingOptions_groupBox
            // 
            this.renderingOptions_groupBox.Controls.Add(this.coreLightEffect_comboBox);
            this.renderingOptions_groupBox.Controls.Add(this.coreLightEffect_label);
            this.renderingOptions_groupBox.Controls.Add(this.smokeEffect_comboBox);
            this.renderingOptions_groupBox.Controls.Add(this.smokeEffect_label);
            this.renderingOptions_groupBox.Location = new System.Drawing.Point(12, 315);
            this.renderingOptions_groupBox.Name = "renderingOptions_groupBox";
            this.renderingOptions_groupBox.Size = new System.Drawing.Size(483, 92);
            this.renderingOptions_groupBox.TabIndex = 12;
            this.renderingOptions_groupBox.TabStop = false;
            this.renderingOptions_groupBox.Text = "Rendering Options";
            // 
            // coreLightEffect_comboBox
            // 
            this.coreLightEffect_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coreLightEffect_comboBox.FormattingEnabled = true;
            this.coreLightEffect_comboBox.Items.AddRange(new object[] {
            "On",
            "Off",
            "Effect Only"});
            this.coreLightEffect_comboBox.Location = new System.Drawing.Point(178, 54);
            this.coreLightEffect_comboBox.Name = "coreLightEffect_comboBox";
            this.coreLightEffect_comboBox.Size = new System.Drawing.Size(121, 23);
            this.coreLightEffect_comboBox.TabIndex = 3;
            // 
            // coreLightEffect_label
            // 
            this.coreLightEffect_label.AutoSize = true;
            this.coreLightEffect_label.Location = new System.Drawing.Point(15, 57);
            this.coreLightEffect_label.Name = "coreLightEffect_label";
            this.coreLightEffect_label.Size = new System.Drawing.Size(86, 15);
            this.coreLightEffect_label.TabIndex = 2;
            this.coreLightEffect_label.Text = "Core light effect:";
            // 
            // smokeEffect_comboBox
            // 
            this.smokeEffect_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smokeEffect_comboBox.FormattingEnabled = true;
            this.smokeEffect_comboBox.Items.AddRange(new object[] {
            "On",
            "Off",
            "Effect Only"});
            this.smokeEffect_comboBox.Location = new System.Drawing.Point(178, 26);
            this.smokeEffect_comboBox.Name = "smokeEffect_comboBox";
            this.smokeEffect_comboBox.Size = new System.Drawing.Size(121, 23);
            this.smokeEffect_comboBox.TabIndex = 1;
            // 
            // smokeEffect_label
            // 
            this.smokeEffect_label.AutoSize = true;
            this.smokeEffect_label.Location = new System.Drawing.Point(15, 29);
            this.smokeEffect_label.Name = "smokeEffect_label";
            this.smokeEffect_label.Size = new System.Drawing.Size(73, 15);
            this.smokeEffect_label.TabIndex = 0;
            this.smokeEffect_label.Text = "Smoke effect:";
            // 
            // CreateVideoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 452);
            this.Controls.Add(this.renderingOptions_groupBox);
            this.Controls.Add(this.windOptions_groupBox);
            this.Controls.Add(this.generalOptions_groupBox);
            this.Controls.Add(this.createVideoCancel_button);
            this.Controls.Add(this.createVideoOK_button);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateVideoForm";
            this.Text = "Create Video";
            this.Load += new System.EventHandler(this.CreateVideoForm_Load);
            this.generalOptions_groupBox.ResumeLayout(false);
            this.generalOptions_groupBox.PerformLayout();
            this.windOptions_groupBox.ResumeLayout(false);
            this.windOptions_groupBox.PerformLayout();
            this.renderingOptions_groupBox.ResumeLayout(false);
            this.renderingOptions_groupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
