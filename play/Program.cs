// The start: `dotnet run --project play [--platform details.json] [file]` starts the game as the
// engine would and reads input commands from the file, or from standard input. With --platform it
// starts as the external platform does, handing the game the match details in the JSON file.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string details = null;
        if (args.Length > 1 && args[0] == "--platform")
        {
            details = File.ReadAllText(args[1]);
            args = args[2..];
        }
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        Runner.Boot(details);
        new Runner(Console.Out).Run(input);
        return 0;
    }
}
