using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game in a console: builds a scene's objects, presses buttons,
/// delivers clicks, runs frames and prints what the screen would show. Reads one word a line.
/// </summary>
public static class Program
{
    static GameObject[] cards = new GameObject[0];
    static dynamic game;

    public static void Main()
    {
        SceneManager.LoadScene("Menu");
        Console.WriteLine("Scene: Menu");
        string shown = "Menu", word;
        while (!Application.HasQuit && (word = Console.ReadLine()) != null)
        {
            word = word.Trim();
            if (int.TryParse(word, out int number))
                Click(number);
            else if (word == "wait")
                Wait();
            else
                Press(word);
            string scene = SceneManager.LoadedScene;
            bool board = scene == "Memory" || scene == "Hard";
            if (board && GameObject.FindGameObjectWithTag(scene == "Hard" ? "m2" : "Manager") == null)
                Build(scene);
            if (scene != shown)
                Console.WriteLine("Scene: " + (shown = scene));
            if (board && !Application.HasQuit)
                Show();
        }
    }

    static void Press(string word)
    {
        switch (word)
        {
            case "levels": Button<GoToLevels>().changescene(); break;
            case "easy": Button<GoToEasy>().changescene(); break;
            case "hard": Button<GoToHard>().changescene(); break;
            case "help": Button<GoToHelp>().changescene(); break;
            case "menu": Button<GoToMenu>().changescene(); break;
            case "exit": Button<Exit>().exit(); break;
        }
    }

    static T Button<T>() where T : Component, new()
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    /// <summary>
    /// Builds the objects of the board scene "Memory" or "Hard" as the scene file holds them, sets
    /// the manager's fields as the inspector would, and runs the first frame, which deals.
    /// </summary>
    public static GameObject Build(string scene)
    {
        bool hard = scene == "Hard";
        GameObject manager = new GameObject("Manager") { tag = hard ? "m2" : "Manager" };
        cards = new GameObject[hard ? 12 : 8];
        for (int i = 0; i < cards.Length; i++)
        {
            cards[i] = new GameObject("Card" + (i + 1));
            cards[i].AddComponent<Image>();
            if (hard)
                cards[i].AddComponent<cardscripthard>();
            else
                cards[i].AddComponent<cardscript>();
        }
        game = hard ? manager.AddComponent<GameManagerHard>() : (object)manager.AddComponent<GameManager>();
        game.cardFace = Enumerable.Range(1, hard ? 6 : 4).Select(i => new Sprite("face" + i)).ToArray();
        game.cardBack = new Sprite("back");
        game.cards = cards;
        game.ScoreText = new GameObject("Score").AddComponent<Text>();
        game.MovesText = new GameObject("Moves").AddComponent<Text>();
        Engine.Frame();
        return manager;
    }

    /// <summary>
    /// Clicks card number (from 1): its button flips it, then a frame sees the mouse button
    /// released. A number that names no card is a click that turns no card.
    /// </summary>
    public static void Click(int number)
    {
        if (number >= 1 && number <= cards.Length)
            ((dynamic)cards[number - 1].GetComponent<MonoBehaviour>()).flipCard();
        Engine.Frame(true);
    }

    /// <summary>
    /// Lets a second of the clock pass, frame by frame.
    /// </summary>
    public static void Wait()
    {
        double end = Engine.Time + 1;
        while (Engine.Time < end)
            Engine.Frame();
    }

    static void Show()
    {
        Console.WriteLine(game.ScoreText.text);
        Console.WriteLine(game.MovesText.text);
        Console.WriteLine(string.Join(" ", cards.Select((c, i) => (i + 1) + ":" + c.GetComponent<Image>().sprite.name)));
    }
}
