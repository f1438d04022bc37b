// Starts the game at Preload and reads one command a line until input ends or the game quits.
using System;

var player = new Player("PlayerPrefs.txt", Console.WriteLine);
string line;
while (!player.Quitted && (line = Console.ReadLine()) != null)
{
    bool understood;
    try { understood = player.Command(line, Console.WriteLine); }
    catch (FormatException) { understood = false; }
    if (!understood)
        Console.WriteLine("? commands: tap NAME | drag NAME TARGET | click NAME | wait SECONDS | key space | place NAME X Y | play NAME STATE | show");
}
