using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DalroTix.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartCreatesTheSettingsAndIsRefusedByTheLicenceCheck()
		{
			Gui.Run(() =>
			{
				List<string> shown = new List<string>();
				MethodInfo main = typeof(MainForm).Assembly.GetType("DalroTix.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
				// The program runs on a thread of its own, as a process of its own would.
				Thread program = new Thread(() =>
				{
					Gui.AnswerMessageBox("OK", shown);
					try
					{
						main.Invoke(null, null);
					}
					catch (TargetInvocationException e) when (e.InnerException is ObjectDisposedException)
					{
						// Mono ends Application.Run this way when the Load handler closes the window.
					}
				});
				program.SetApartmentState(ApartmentState.STA);
				program.Start();
				program.Join();
				Assert.Single(shown);
				Assert.Contains("not registered", shown[0]);
				Assert.DoesNotContain(Gui.OpenForms(), f => f is MainForm && !f.IsDisposed);
				Assert.True(File.Exists(Environment.GetEnvironmentVariable("APPDATA") + "/ShowDirector/dalrotix.cfg"));
			});
		}
	}
}
