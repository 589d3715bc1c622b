// The start: `dotnet run --project play [file]` starts the game as the engine would and reads input
// commands from the file, or from standard input.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        Runner.Boot();
        new Runner(Console.Out).Run(input);
        return 0;
    }
}
