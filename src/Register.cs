/*
 * Checks and manages the program's license by running helper executables from the application's
 * startup folder and waiting for each to exit. Validate reads the helper's numeric output into a
 * cached status. Purchase and ValidateSerial only launch helpers. Any exception shows an error box
 * and returns false.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace ToolbarAssembler
{
	class Register
	{
        private enum TrialStatus
		{
			TS_TRIAL = 0,
			TS_PURCHASED = 1,
			TS_EXPIRED = 2,
			TS_ERROR = 3,
			TS_CANCELED = 4
		};

        /// <summary>
        /// Shared by all calls and starts as TS_TRIAL, since 0 is the enum default. Once it holds
        /// TS_PURCHASED, Validate returns early without starting the helper again.
        /// </summary>
        static TrialStatus Status;

        public static bool Validate()
		{
            if(Status == TrialStatus.TS_PURCHASED)
                return true;

			try
			{
				Process p = new Process();
				p.StartInfo.CreateNoWindow=true; 
				p.StartInfo.FileName = Application.StartupPath + @"\DiodiaValidation.exe";
				p.StartInfo.Arguments ="-validate";
				p.StartInfo.RedirectStandardOutput = true; 
				p.StartInfo.UseShellExecute = false; 
				p.Start();
				p.WaitForExit();
			
				string Output = p.StandardOutput.ReadToEnd();
				// For example, output "1" becomes TS_PURCHASED. Non-numeric output throws, which
				// the catch below reports.
				Status = (TrialStatus) System.Convert.ToInt32(Output);
			}
			catch(Exception e)
			{
				MessageBox.Show("Error validating ToolbarAssembler. " + e.Message, "Minerel ToolbarAssembler", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if(Status == TrialStatus.TS_PURCHASED)
				return true;

			return false;
		}

		public static bool Purchase()
		{
			try
			{
					
				// Success means both processes started; their exit codes are not checked, and
				// neither call updates Status.
				Process p = new Process();
				p.StartInfo.FileName = Application.StartupPath + @"\DiodiaValidation.exe";
				p.Start();
				p.WaitForExit();
			
				Process p2 = new Process();
				p2.StartInfo.CreateNoWindow=true; 
				p2.StartInfo.FileName = Application.StartupPath + @"\DiodiaInstaller.exe"; 
				p2.StartInfo.RedirectStandardOutput = true; 
				p2.StartInfo.UseShellExecute = false; 
				p2.Start();
				p2.WaitForExit();
			}
			catch(Exception e)
			{
				MessageBox.Show("Error registering ToolbarAssembler. " + e.Message, "Minerel ToolbarAssembler", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		public static bool ValidateSerial()
		{
			try
			{
				Process p = new Process();
				p.StartInfo.FileName = Application.StartupPath + @"\DiodiaValidation.exe";
				p.StartInfo.Arguments ="-register";
				p.Start();
				p.WaitForExit();
			}
			catch(Exception e)
			{
				MessageBox.Show("Error registering ToolbarAssembler. " + e.Message, "Minerel ToolbarAssembler", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}
	}
}
