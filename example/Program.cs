// The host's part that Unity plays: opens the race (trka) or the menu (meni) scene and plays it from
// commands, one a line on standard input, printing the screen after each.
using System;

Scena scena = args.Length == 1 && args[0] == "trka" ? Scena.Trka() : args.Length == 1 && args[0] == "meni" ? Scena.Meni() : null;
if (scena == null)
{
    Console.Error.WriteLine("Upotreba: dotnet run --project example -- trka | meni");
    return 2;
}
Console.WriteLine(scena.Ekran());
string linija;
while ((linija = Console.ReadLine()) != null)
{
    if (Console.IsInputRedirected)
    {
        Console.WriteLine("> " + linija);
    }
    Console.WriteLine(scena.Izvrsi(linija));
}
return 0;
