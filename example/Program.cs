// Starts the game's scripts as Unity would: saved PlayerPrefs (key=value), the scene, then each
// button or message named in the arguments, in order; prints what the scene shows.
using System;
using System.Linq;
using UnityEngine;

string[] bought = { "DisableAds", "PlayerGold" };
foreach (string[] pair in args.Where(arg => arg.Contains('=')).Select(arg => arg.Split('=')))
{
    if (bought.Contains(pair[0]))
    {
        Console.WriteLine(pair[0] + " is set only by a purchase in the store; not set");
        continue;
    }
    PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
}

Scene scene = new Scene();
foreach (string message in args.Where(arg => !arg.Contains('=')))
{
    scene.Send(message);
}

Console.WriteLine(string.Join(", ", new[] { "PlayerMoney", "PlayerGold", "DisableAds" }.Select(key => key + "=" + PlayerPrefs.GetInt(key))));
Console.WriteLine("money text: \"" + scene.moneyText.text + "\", gold text: \"" + scene.goldText.text + "\"");
Console.WriteLine("shown: " + string.Join(", ", scene.Toggled().Where(o => o.activeSelf).Select(o => o.name)));
Console.WriteLine("hidden: " + string.Join(", ", scene.Toggled().Where(o => !o.activeSelf).Select(o => o.name)));
foreach (GameObject part in new[] { scene.playerCar.body }.Concat(scene.playerCar.rims))
{
    Console.WriteLine(part.name + ": mesh " + Scene.MeshOf(part) + ", material " + Scene.PaintOf(part));
}
