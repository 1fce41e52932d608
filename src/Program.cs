/*
 * Runs the Register job chosen by the first argument, defaulting to validation, and exits 0 on
 * success, 1 otherwise.
 */
using System;

namespace ToolbarAssembler
{
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			string Job = args.Length > 0 ? args[0] : "";
			bool Result;
			if(Job == "-purchase")
				Result = Register.Purchase();
			else if(Job == "-register")
				Result = Register.ValidateSerial();
			else
				Result = Register.Validate();
			return Result ? 0 : 1;
		}
	}
}
