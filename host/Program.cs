using System;

namespace Host
{
    /// <summary>
    /// dotnet run --project host [-- --save FILE]: starts the game and reads the player's commands,
    /// one a line, from standard input (see Commands.Help); the game's log goes to standard error
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string savePath = "pingopark-save.json";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--save")
                {
                    savePath = args[i + 1];
                }
            }
            Game.Start(savePath);
            Console.WriteLine(Commands.Help);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string output = Commands.Run(line);
                if (output.Length > 0)
                {
                    Console.WriteLine(output.TrimEnd());
                }
                if (line.Trim().Split(' ')[0] == "quit")
                {
                    break;
                }
            }
            return 0;
        }
    }
}
