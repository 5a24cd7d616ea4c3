/*
 * Opens the uninstall survey page in the default browser unless a marker file exists in common
 * application data; it runs once at startup and shows no window of its own.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace UninstallSurvey
{
	class UninstallSurveyApp
	{
		const string cRefFileName = "areg.dat";
		const string cAppFileName = "Achieve";
		const string cLaunchPage = "http://www.survey-vendor.example/achieve/uninstall.htm";


		[STAThread]
		static void Main(string[] args)
		{
			bool execSurvey = true;
			bool surveyMode = true;
			if(surveyMode)
			{
				// Both "..\\..\\" segments climb two levels above this program's own common data
				// folder before entering the Achieve folder.
				string fileName = System.IO.Path.Combine(Application.CommonAppDataPath, 
					System.IO.Path.Combine(System.IO.Path.Combine("..\\..\\", cAppFileName), cRefFileName) );
				if(File.Exists(fileName))
				{
					execSurvey = false;
				}
			}
			if(execSurvey)
			{
				// A URL passed to Process.Start opens through shell execution.
				Process.Start(cLaunchPage);
			}
		}
	}
}
