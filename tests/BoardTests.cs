/*
 * Plays the two board scenes through Program's Build, Click and Wait and checks how cards are
 * dealt, matched, counted as moves and turned back after a mismatch. Open loads the scene, which
 * drops the objects of earlier tests, then builds the board, whose first frame deals. Pairs groups
 * card numbers by the value held in whichever card script a card carries, so a test can click
 * known matches or mismatches.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BoardTests
{
    // The manager component of a freshly loaded and dealt board.
    static dynamic Open(string scene)
    {
        SceneManager.LoadScene(scene);
        return Program.Build(scene).GetComponent<MonoBehaviour>();
    }

    static int Value(GameObject card)
    {
        // An easy card carries cardscript and a hard card carries cardscripthard, so when the
        // first lookup finds nothing the value comes from the second.
        return card.GetComponent<cardscript>()?.cardvalue ?? card.GetComponent<cardscripthard>().cardvalue;
    }

    // Card numbers, from 1, grouped in pairs of equal value.
    static int[][] Pairs(GameObject[] cards)
    {
        // Groups follow the order in which each value first appears: values 2,1,1,2 give the pairs
        // {1,4} and {2,3}.
        return Enumerable.Range(1, cards.Length).GroupBy(n => Value(cards[n - 1])).Select(g => g.ToArray()).ToArray();
    }

    static string Shown(GameObject[] cards, int number) { return cards[number - 1].GetComponent<Image>().sprite.name; }

    [Theory]
    [InlineData("Memory", 4)]
    [InlineData("Hard", 6)]
    public void DealsEachValueOnTwoFaceDownCardsAndPlaysToWon(string scene, int pairs)
    {
        GameObject[] cards = Open(scene).cards;
        // Sorted, the dealt values must read 1,1,2,2 and so on up to the number of pairs, so every
        // value lies on exactly two cards.
        Assert.Equal(Enumerable.Range(1, pairs).SelectMany(v => new[] { v, v }), cards.Select(Value).OrderBy(v => v));
        Assert.All(cards, card => Assert.Equal("back", card.GetComponent<Image>().sprite.name));
        foreach (int[] pair in Pairs(cards))
        {
            Program.Click(pair[0]);
            Program.Click(pair[1]);
        }
        Assert.Equal("Won", SceneManager.LoadedScene);
    }

    [Theory]
    [InlineData("Memory")]
    [InlineData("Hard")]
    public void MatchStaysFaceUpAndEveryClickIsAMove(string scene)
    {
        dynamic game = Open(scene);
        GameObject[] cards = game.cards;
        int[] pair = Pairs(cards)[0];
        Program.Click(pair[0]);
        Program.Click(pair[1]);
        // One match is taken from cards.Length / 2, so 3 remain on the 8-card board and 5 on the
        // 12-card board.
        Assert.Equal("Number of matches left: " + (cards.Length / 2 - 1), game.ScoreText.text);
        Program.Wait();
        Program.Click(pair[0]);
        // Card 0 names no card, but Click still runs a frame with the mouse released; the test
        // expects this click and the click on a matched card to be counted among the four moves.
        Program.Click(0);
        string face = "face" + Value(cards[pair[0] - 1]);
        Assert.Equal(new[] { face, face }, pair.Select(n => Shown(cards, n)));
        Assert.Equal("Moves :4", game.MovesText.text);
    }

    [Theory]
    [InlineData("Memory")]
    [InlineData("Hard")]
    public void MismatchShowsBothFacesForASecond(string scene)
    {
        GameObject[] cards = Open(scene).cards;
        // Each value lies on exactly two cards, so a card with a different value than card 1 can
        // always be found.
        int other = Enumerable.Range(2, cards.Length - 1).First(n => Value(cards[n - 1]) != Value(cards[0]));
        Program.Click(1);
        Program.Click(other);
        Engine.Frame();
        Assert.Equal(new[] { "face" + Value(cards[0]), "face" + Value(cards[other - 1]) }, new[] { Shown(cards, 1), Shown(cards, other) });
        Program.Wait();
        // Wait lets a second of the clock pass, after which both cards must show their backs
        // again.
        Assert.Equal(new[] { "back", "back" }, new[] { Shown(cards, 1), Shown(cards, other) });
    }
}
