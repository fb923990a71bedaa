// The start: loads the main menu, then runs one command a line and prints the screen after each.
using System;

Console.WriteLine(Scenes.Load(0));
string line;
while (!Scenes.quit && (line = Console.ReadLine()) != null)
{
    string screen = Scenes.Run(line);
    if (!Scenes.quit)
    {
        Console.WriteLine(screen);
    }
}
