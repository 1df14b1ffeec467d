//==================================================
// Stand-in for the game's map generator, which is not part of this project:
// starts the script as the engine would, with the game's settings and a seed.
// Options: --size Small|Medium|Large, --players N, --seed N, --level N
//==================================================
using System;

static class Host
{
    static void Main(string[] args)
    {
        RMScript script = new RMScript();
        script.questMapSize = Option(args, "--size", "Medium");
        script.cNumberNonGaiaPlayers = int.Parse(Option(args, "--players", "2"));
        script.cNumberPlayers = script.cNumberNonGaiaPlayers + 1;
        script.playerLevel = int.Parse(Option(args, "--level", "20"));
        script.Seed(int.Parse(Option(args, "--seed", "1")));
        script.Main();
    }

    private static string Option(string[] args, string name, string fallback)
    {
        int index = Array.IndexOf(args, name);
        return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
    }
}
