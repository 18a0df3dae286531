using log4net;
using System;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace DalroTix
{
	static class Program
	{
		private static readonly log4net.ILog Log;

		/// <summary>
		/// Runs before Main, so Log is ready on entry. The log4net settings come from
		/// DalroTix.log.config in the ShowDirector folder under APPDATA.
		/// </summary>
		static Program()
		{
			Log = log4net.LogManager.GetLogger(typeof(Program));
			String appData = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector\\";
			log4net.Config.XmlConfigurator.Configure(new FileInfo(appData + "DalroTix.log.config"));
		}

		/// <summary>
		/// Punto di ingresso principale dell'applicazione.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// The console is the default only when no settings file configured the log.
			if (!log4net.LogManager.GetRepository().Configured)
			{
				log4net.Config.BasicConfigurator.Configure();
			}
			Log.Info("================================================================================");
			Log.Info("DalroTix (" + "8.2.5" + ")  Startup");
			Log.Info("================================================================================");

            Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The main window receives the same logger that was configured above.
			Application.Run(new MainForm(Log));
		}
	}
}
