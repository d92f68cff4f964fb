// The device program: dotnet run --project stubs/Device -- [--pref NAME=VALUE]... [--pick FILE]
// [--data DIR], then one action a line on standard input.
using System;
using System.Collections.Generic;

namespace Device
{
    /// <summary>
    /// Reads --pref, --pick and --data option pairs, printing usage and exiting 2 on any other or
    /// malformed one, then starts the phone and echoes and runs each non-blank input line.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var prefs = new Dictionary<string, string>();
            string data = null, pick = null;
            for (var i = 0; i < args.Length; i++)
            {
                var value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--pref":
                        var equals = value?.IndexOf('=') ?? -1;
                        if (equals <= 0) return Usage();
                        prefs[value.Substring(0, equals)] = value.Substring(equals + 1);
                        break;
                    case "--pick": pick = value; break;
                    case "--data": data = value; break;
                    default: return Usage();
                }
                i++;
            }
            Console.Write(Phone.Start(prefs, data, pick));
            string line;
            while ((line = Console.ReadLine()) != null)
                if (line.Trim().Length > 0) Console.Write("> " + line + Environment.NewLine + Phone.Do(line));
            return 0;
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: Device [--pref NAME=VALUE]... [--pick FILE] [--data DIR]");
            return 2;
        }
    }
}
