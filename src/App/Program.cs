/*
 * Starts the desktop application. Main builds the BootStrapper from the command-line arguments and
 * this assembly, and hooks its Initialize and ShellShown events. It then runs the single-instance
 * check, loads the embedded default style and calls Run. Any exception escaping these steps is
 * logged through BootStrapper.LogError and shown in a message box.
 */
#region Using Directives

using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Properties;
using Alrato.Ff.BusinessRules.General;
using Alrato.Globalization;
using Infragistics.Win.AppStyling;
using PerpetuumSoft.Framework.Localization;
using Alrato.Data.Exceptions;

#endregion

namespace Alrato.Ff.App
{
	class Program
	{
		#region Private Fields

		/// <summary>
		/// Set once in Main, then read by EnsureSingleApplicationExecution and the BootStrapper
		/// property, so both assume Main has already assigned it.
		/// </summary>
		private static BootStrapper bootStrapper;

		#endregion Private Fields

		#region Application Entry Point

		[STAThread]
		static void Main(string[] args)
		{
		    try
			{
				bootStrapper = new BootStrapper(args, Assembly.GetExecutingAssembly());

				// Handlers are attached before Run so that the language override is in place when
				// the startup procedure raises Initialize.
				bootStrapper.ShellShown += bootStrapper_OnShellShown;
				bootStrapper.Initialize += bootStrapper_Initialize;

				// Must run after bootStrapper is assigned, because failures here are passed to
				// bootStrapper.HandleException.
				EnsureSingleApplicationExecution();
          
				// The style is read from an in-memory stream over the embedded resource bytes, and
				// the stream is disposed once StyleManager has loaded it.
				using (var s = new MemoryStream(Resources.DefaultStyle))
				{
					StyleManager.Load(s);
				}

			    bootStrapper.Run();
			}
			catch (Exception e)
			{
				BootStrapper.LogError(e, false); 

                MessageBox.Show(e.Message);
			}
		}

        private static void EnsureSingleApplicationExecution()
        {
			try
			{
                SingleApplication.Run();
			}
			catch (Exception ex)
			{
				bootStrapper.HandleException(null, new ExceptionEventArgs(ex));
			}
        }

		private static void bootStrapper_OnShellShown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Called before the BootStrapper begins the startup procedure.
		/// Allows us to override the GUI language.
		/// </summary>
		private static void bootStrapper_Initialize(object sender, EventArgs e)
		{
			//overrides current ui culture language to a specified culture
			LocalizationFile localizationFile = new LocalizationFile();
			// Parses the localization XML held as a string resource, then makes a Language built
			// from only that file the current one, replacing the culture the UI would otherwise
			// use.
			using (XmlReader xmlReader = XmlReader.Create(new StringReader(Alrato.Ff.App.Properties.Resources.Swedish)))
			{
				localizationFile.Read(xmlReader);
			}

			Language language = new Language();
			language.AddLocalizationFile(localizationFile);

			Language.CurrentLanguage = language;
		}

		#endregion Application Entry Point

		public static BootStrapper BootStrapper
		{
			get { return bootStrapper; }
		}
	}
}
