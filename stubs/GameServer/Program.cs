// Stand-in for the game server: the program entry. Usage:
//   dotnet run --project stubs/GameServer -- PORT [--newversion N --autoupdate 0|1 --updateurl URL] [--scoutminutes M]
using System;
using System.Threading;

namespace GameServer
{
    public class Options
    {
        public int NewVersion = 2;
        public int AutoUpdate = 0;
        public string UpdateUrl = "http://game.example/update";
        public int ScoutMinutes = 60;
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: GameServer PORT [--newversion N --autoupdate 0|1 --updateurl URL] [--scoutminutes M]");
                Environment.Exit(2);
            }
            int port = int.Parse(args[0]);
            Options o = new Options();
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--newversion": o.NewVersion = int.Parse(args[i + 1]); break;
                    case "--autoupdate": o.AutoUpdate = int.Parse(args[i + 1]); break;
                    case "--updateurl": o.UpdateUrl = args[i + 1]; break;
                    case "--scoutminutes": o.ScoutMinutes = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); Environment.Exit(2); break;
                }
            }
            new Server(o).Start(port);
            Console.WriteLine("Game server stand-in listening on http://+:" + port + "/ (point http_proxy at http://127.0.0.1:" + port + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
