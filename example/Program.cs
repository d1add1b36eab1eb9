// The start: plays the engine's part (through the stand-in) for the game's first scene, "Loading",
// and for the menu part of "Environment", presses each button named on the command line as
// Class.Method, and prints what the player would see and every saved preference.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Registers builders for both scenes with Host, loads "Loading" and steps frames while it stays
/// the current scene, then calls Host.Run(1). Each argument is matched to a placed component and
/// one of its methods, invoked, and followed by another Host.Run(1). An unmatched press exits with
/// code 2 before any state is printed; otherwise the panel states and preferences are printed and 0
/// is returned.
/// </summary>
static class Program
{
    /// <summary>
    /// Keyed by the component's type name, so each type in the scene is reachable under exactly one
    /// key.
    /// </summary>
    static readonly Dictionary<string, Component> placed = new Dictionary<string, Component>();

    static int Main(string[] args)
    {
        Host.Register("Loading", () =>
        {
            Host.Place<LoadingAssets>();
            Host.Place<FrameCap>();
        });
        Host.Register("Environment", () =>
        {
            // Emptied first so a rebuilt Environment leaves no components from an earlier build.
            placed.Clear();
            foreach (var c in new Component[] { Host.Place<MainMenuCheck>(), Host.Place<GarageCheck>(),
                Host.Place<MainMenuCode>(), Host.Place<GarageCode>(), Host.Place<PlayerPrefPurchaseCarCode>(),
                Host.Place<Restart>(), Host.Place<Score>() })
                placed[c.GetType().Name] = c;
        });
        Host.Load("Loading");
        while (Host.SceneName == "Loading")
            Host.Frame();
        Host.Run(1);
        foreach (var press in args)
        {
            var parts = press.Split('.');
            // "Score.Add" splits into two parts and passes; "x" or "a.b.c" does not, leaving
            // method null. GetMethod with Type.EmptyTypes finds only public parameterless methods.
            var method = parts.Length == 2 && placed.TryGetValue(parts[0], out var target)
                ? target.GetType().GetMethod(parts[1], Type.EmptyTypes) : null;
            if (method == null)
            {
                Console.Error.WriteLine("no button " + press + "; the scene has " + string.Join(", ", placed.Keys));
                return 2;
            }
            method.Invoke(placed[parts[0]], null);
            Host.Run(1);
        }
        Console.WriteLine("scene: " + Host.SceneName);
        Console.WriteLine("main menu: " + Shown(((MainMenuCheck)placed["MainMenuCheck"]).MainPannel));
        Console.WriteLine("garage: " + Shown(((GarageCheck)placed["GarageCheck"]).GaragePannel));
        Console.WriteLine("level panel: " + Shown(((Restart)placed["Restart"]).levelpannel));
        Console.WriteLine("Diamond shown: " + ((Score)placed["Score"]).Score_Check.text);
        foreach (var pref in PlayerPrefs.All)
            Console.WriteLine(pref.Key + " = " + pref.Value);
        return 0;
    }

    static string Shown(GameObject panel) => panel.activeInHierarchy ? "shown" : "hidden";
}
