// Stand-in for the Android device (the launcher): starts the app's launcher activity as Android does,
// prints the page on screen as text and takes taps and typing from standard input, one command a line.
using System;
using AndroidHost;

var host = new Host();
host.Start();
Console.WriteLine(host.Render());
string line;
while ((line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line.Length == 0 || line.StartsWith("#"))
        continue;
    if (line == "quit")
        break;
    try
    {
        Console.WriteLine("> " + line);
        Console.WriteLine(host.Run(line));
    }
    catch (Exception exception)
    {
        Console.WriteLine("! " + exception.Message);
    }
}
