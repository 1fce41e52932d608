// Stand-in for Diodia's validator and installer, an outside licence and billing service: it never reports a purchase.
using System;

class DiodiaValidation
{
	static void Main(string[] args)
	{
		Console.Error.WriteLine(string.Join(" ", Environment.GetCommandLineArgs()));
		if(args.Length > 0 && args[0] == "-validate")
			Console.WriteLine(2);
	}
}
