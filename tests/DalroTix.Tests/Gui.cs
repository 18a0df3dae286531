using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DalroTix.Tests
{
	/// <summary>
	/// Runs every test body on one UI thread, gives each test a fresh settings folder, builds the
	/// main window behind the licence check, and answers modal windows the way a user would.
	/// </summary>
	public static class Gui
	{
		private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static Gui()
		{
			// Mono's file dialogs fall back to the desktop folder, and stop at a message box when
			// it does not exist.
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.GetTempPath());
			Thread thread = new Thread(() =>
			{
				foreach (Action action in work.GetConsumingEnumerable())
				{
					action();
				}
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action body)
		{
			Exception error = null;
			using (ManualResetEvent done = new ManualResetEvent(false))
			{
				work.Add(() =>
				{
					try
					{
						NewSettingsFolder();
						body();
					}
					catch (Exception e)
					{
						error = e;
					}
					finally
					{
						foreach (Form form in new List<Form>(OpenForms()))
						{
							DisposeOwnedForms(form);
							form.Dispose();
						}
						done.Set();
					}
				});
				done.WaitOne();
			}
			if (error != null)
			{
				ExceptionDispatchInfo.Capture(error).Throw();
			}
		}

		/// <summary>
		/// The program keeps its settings under APPDATA\ShowDirector; each test starts with that
		/// folder empty.
		/// </summary>
		public static string NewSettingsFolder()
		{
			string appData = Path.Combine(Path.GetTempPath(), "dalrotix-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(appData, "ShowDirector"));
			Environment.SetEnvironmentVariable("APPDATA", appData);
			return appData;
		}

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "dalrotix-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// The main window as the program builds it, shown without its Load handler (the licence
		/// check, which always refuses here).
		/// </summary>
		public static MainForm NewMainForm()
		{
			MainForm form = new MainForm(log4net.LogManager.GetLogger("tests"));
			EventInfo load = typeof(Form).GetEvent("Load");
			load.RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), form, "MainForm_Load"));
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Calls a method of the program by name and argument count, private ones included; what it
		/// throws comes out as itself.
		/// </summary>
		public static object Call(object target, string name, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethods(Members).First(m => m.Name == name && m.GetParameters().Length == args.Length);
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>
		/// Calls an event handler as its menu item, button or timer does.
		/// </summary>
		public static void Handler(object target, string name)
		{
			Call(target, name, null, EventArgs.Empty);
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, Members).GetValue(owner);
		}

		/// <summary>
		/// Under Mono the finalizer of a form left undisposed (a message box, a tool window)
		/// detaches it from its owner, and ends the process when the owner is already disposed:
		/// the forms an owner holds are disposed while it is whole.
		/// </summary>
		public static void DisposeOwnedForms(Form owner)
		{
			foreach (Form owned in owner.OwnedForms)
			{
				DisposeOwnedForms(owned);
				owned.Dispose();
			}
		}

		/// <summary>
		/// Music for a project: a 440 Hz mono tone, 16-bit PCM at 8000 samples a second.
		/// </summary>
		public static void WriteTone(string filename, int milliseconds)
		{
			int samples = 8000 * milliseconds / 1000;
			using (BinaryWriter writer = new BinaryWriter(File.Create(filename)))
			{
				writer.Write("RIFF".ToCharArray());
				writer.Write(36 + samples * 2);
				writer.Write("WAVEfmt ".ToCharArray());
				writer.Write(16);
				writer.Write((short)1);
				writer.Write((short)1);
				writer.Write(8000);
				writer.Write(8000 * 2);
				writer.Write((short)2);
				writer.Write((short)16);
				writer.Write("data".ToCharArray());
				writer.Write(samples * 2);
				for (int i = 0; i < samples; i++)
				{
					writer.Write((short)(10000 * Math.Sin(2 * Math.PI * 440 * i / 8000)));
				}
			}
		}

		public static List<Form> OpenForms()
		{
			List<Form> forms = new List<Form>();
			foreach (Form form in Application.OpenForms)
			{
				forms.Add(form);
			}
			return forms;
		}

		/// <summary>
		/// Answers the next modal window: 'answer' receives it and closes it as a user would.
		/// </summary>
		public static void WhenModal(Action<Form> answer)
		{
			List<Form> before = OpenForms();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in OpenForms())
				{
					if (form.Modal && form.Visible && !before.Contains(form))
					{
						timer.Stop();
						timer.Dispose();
						answer(form);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Answers the next message box with the button whose text is given, and returns its text
		/// through 'shown' once it has been answered.
		/// </summary>
		public static void AnswerMessageBox(string button, List<string> shown)
		{
			WhenModal(form =>
			{
				FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				shown.Add(text != null ? (string)text.GetValue(form) : form.Text);
				Click(form, button);
			});
		}

		/// <summary>
		/// Answers the next open or save dialog as a user does: types the file name and clicks Open
		/// or Save. 'before' runs just before, to answer what the program shows next.
		/// </summary>
		public static void AnswerFileDialog(string filename, Action before = null)
		{
			WhenModal(dialog =>
			{
				if (before != null)
				{
					before();
				}
				TypeFileName(dialog, filename);
			});
		}

		public static void TypeFileName(Form dialog, string filename)
		{
			WaitForListing(dialog);
			foreach (Control control in dialog.Controls)
			{
				ComboBox box = control as ComboBox;
				if (box != null && box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown)
				{
					box.Text = filename;
				}
			}
			Click(dialog, dialog.Text == "Save As" ? "Save" : "Open");
		}

		/// <summary>
		/// Mono's file dialog lists its folder on a thread of its own, which ends the process if
		/// the dialog closes first.
		/// </summary>
		public static void WaitForListing(Form dialog)
		{
			foreach (Control control in dialog.Controls)
			{
				if (control.GetType().Name == "MWFFileView")
				{
					object vfs = control.GetType().GetField("vfs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
					Thread worker = (Thread)vfs.GetType().GetField("worker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(vfs);
					while (worker != null && worker.IsAlive)
					{
						Application.DoEvents();
						Thread.Sleep(10);
					}
				}
			}
		}

		public static void AnswerFolderDialog(string folder)
		{
			WhenModal(dialog => ChooseFolder(dialog, folder));
		}

		public static void ChooseFolder(Form dialog, string folder)
		{
			FolderBrowserDialog browser = (FolderBrowserDialog)dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
			browser.SelectedPath = folder;
			Click(dialog, "OK");
		}

		public static void Click(Control parent, string text)
		{
			foreach (Control control in parent.Controls)
			{
				Button b = control as Button;
				if (b != null && b.Text.Replace("&", "") == text)
				{
					b.PerformClick();
					return;
				}
				if (control.HasChildren)
				{
					Click(control, text);
				}
			}
		}
	}
}
