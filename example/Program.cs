// The start: dotnet run --project example -- LEVEL [SCRIPT]
using System;
using System.IO;

// A missing or non-numeric LEVEL prints the usage line and ends with exit code 2.
if (args.Length < 1 || !int.TryParse(args[0], out int level))
{
    Console.Error.WriteLine("usage: example LEVEL [SCRIPT]   (LEVEL 0 menu, 1 game, 2 options, 4 tutorial)");
    return 2;
}
Runner.Start(level);
// Script lines come from the SCRIPT file if one is given, otherwise from all of standard input
// split on newlines.
Runner.Run(args.Length > 1 ? File.ReadAllLines(args[1]) : Console.In.ReadToEnd().Split('\n'), Console.Out);
Runner.Print(Console.Out);
return 0;
