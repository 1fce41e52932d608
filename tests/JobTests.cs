/*
 * Starts the built assembler under mono for each job, then checks its exit code and that each
 * standard-error line ends with the expected tool command, in order.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class JobTests
{
	static void Run(string Argument, int ExitCode, params string[] Tools)
	{
		ProcessStartInfo Info = new ProcessStartInfo("mono", "ToolbarAssembler.exe " + Argument);
		Info.WorkingDirectory = Path.Combine(AppContext.BaseDirectory, "../../../../src/bin/Debug/net48");
		Info.RedirectStandardError = true;
		Process p = Process.Start(Info);
		// Reading all of standard error before waiting avoids a deadlock on a full pipe; blank
		// lines are dropped.
		string[] Lines = p.StandardError.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		p.WaitForExit();
		Assert.Equal(ExitCode, p.ExitCode);
		// Equal counts mean no unexpected extra line.
		Assert.Equal(Tools.Length, Lines.Length);
		for(int i = 0; i < Tools.Length; i++)
			Assert.EndsWith(Tools[i], Lines[i]);
	}

	[Fact]
	public void ValidateRefusesWithoutPurchase()
	{
		Run("", 1, "DiodiaValidation.exe -validate");
	}

	[Fact]
	public void PurchaseRunsValidatorThenInstaller()
	{
		Run("-purchase", 0, "DiodiaValidation.exe", "DiodiaInstaller.exe");
	}

	[Fact]
	public void RegisterRunsSerialDialog()
	{
		Run("-register", 0, "DiodiaValidation.exe -register");
	}
}
