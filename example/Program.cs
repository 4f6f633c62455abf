// The start command: dotnet run --project example -- --save DIR [--log] [--stage NAME] [SCRIPT]
// Starts the game with DIR as its save folder, then runs the commands of SCRIPT (or standard
// input), one a line, and writes what they print. --log sends the game's Debug.Log to stderr;
// --stage NAME has the scene's TestUI start that stage by itself (a debug scene's auto-start).
using System;
using System.IO;

public static class Program
{
    public static int Main(string[] args)
    {
        string save = null, script = null;
        bool log = false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--save" && i + 1 < args.Length) save = args[++i];
            else if (args[i] == "--log") log = true;
            else if (args[i] == "--stage" && i + 1 < args.Length) Host.AutoStartStage = args[++i];
            else script = args[i];
        }
        if (save == null)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- --save DIR [--log] [--stage NAME] [SCRIPT]");
            return 2;
        }
        Host host = Host.Start(save, log);
        Console.Write(host.StartOutput);
        using (TextReader input = script == null ? Console.In : File.OpenText(script))
        {
            string line;
            while ((line = input.ReadLine()) != null) Console.Write(host.Run(line));
        }
        return 0;
    }
}
