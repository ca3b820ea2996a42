// Stand-in for the product's updater launcher Launch.exe: started by UpgradesProcessor as
// "Launch.exe <milliseconds> <product GUID> "<installer path>"". It waits, checks that the
// installer is there and reports what it was handed; it installs nothing.
using System;
using System.IO;
using System.Threading;

class Launch
{
	static int Main(string[] Args)
	{
		if (Args.Length != 3)
		{
			Console.Error.WriteLine("Launch: usage: Launch.exe <milliseconds> <product GUID> \"<installer path>\"");
			return 2;
		}
		Thread.Sleep(int.Parse(Args[0]));
		if (!File.Exists(Args[2]))
		{
			Console.Error.WriteLine("Launch: installer not found [{0}]", Args[2]);
			return 1;
		}
		Console.WriteLine("Launch: product {0}, installer {1} ({2} bytes)", Args[1], Args[2], new FileInfo(Args[2]).Length);
		return 0;
	}
}
