using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in keeps one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes with the player's commands, each test with its own PlayerPrefs file.</summary>
public abstract class Igra : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "PlayerPrefs-" + Guid.NewGuid() + ".json");
    protected Scena scena;

    protected Igra() => Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);

    public void Dispose()
    {
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("PLAYERPREFS", null);
    }

    protected string Trka(params string[] komande)
    {
        scena = Scena.Trka();
        return Igraj(komande);
    }

    protected string Meni(params string[] komande)
    {
        scena = Scena.Meni();
        return Igraj(komande);
    }

    protected string Igraj(params string[] komande)
    {
        string ekran = "";
        foreach (string komanda in komande)
        {
            ekran = scena.Izvrsi(komanda);
        }
        return ekran;
    }

    protected static T Skripta<T>() where T : Object => Object.FindObjectOfType<T>();

    protected static PlayerMovement Igrac => Skripta<PlayerMovement>();

    protected static GameObject Objekat(string ime) => Engine.Objects.First(o => o.name == ime);

    protected static Vector3 Polozaj(string ime) => Objekat(ime).transform.position;

    /// <summary>The answer to the question that a panel shows.</summary>
    protected static string Odgovor(Text prviBroj, Text drugiBroj) => (int.Parse(prviBroj.text) * int.Parse(drugiBroj.text)).ToString();
}
