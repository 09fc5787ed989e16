/*
 * Runs the easy memory board. On its first Update it deals the values 1 to 4 twice, at random,
 * across cards, then has each cardscript load its sprites and turn face down. On every left mouse
 * release it looks for exactly two face-up cards and compares them. A match lowers _matches,
 * updates ScoreText and loads the Won scene at zero. Each compared card then redraws itself a
 * second later from the state set here.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameManager : MonoBehaviour
{
    public Sprite[] cardFace;
    public Sprite cardBack;
    public GameObject[] cards;
    public Text ScoreText;
    public Text MovesText;


    public bool _init;
    public int _moves;
    /// <summary>
    /// Pairs still unmatched. It starts at four, one for each card value, and reaching zero ends
    /// the game.
    /// </summary>
    public int _matches=4;

    void Start()
    {
        ScoreText.text = "Number of matches: " + _matches;
        MovesText.text = "Moves :" + _moves;
    }

    private void Update()
    {
        // Unity runs every Start before the first Update, so by now each card has set _state to 1
        // and found its manager.
        if (_init == false)
            initializeCards();
        if (Input.GetMouseButtonUp(0))
        {
            checkCards();
            // Counted on every left button release, whether or not a pair was compared.
            _moves++;
            MovesText.text = "Moves :" + _moves;
            
        }
    }
    private void initializeCards()
    {
        for (int c = 0; c < 2; c++)
        {
            // Each pass of c gives values 1 to 4 to one card apiece, so every value lands on
            // exactly two of the eight cards.
            for (int i = 1; i < 5; i++)
            {
                bool _notInitialized = false;
                int tempRand = 0;
                // Random indexes are drawn until one hits a card not yet assigned, so cards must
                // hold at least eight cards with initialized false.
                while (!_notInitialized)
                {
                    tempRand = Random.Range(0, cards.Length);
                    _notInitialized = !(cards[tempRand].GetComponent<cardscript>().initialized);
                }
                cards[tempRand].GetComponent<cardscript>().cardvalue = i;
                cards[tempRand].GetComponent<cardscript>().initialized = true;

            }
        }

        foreach(GameObject card in cards)
        {
            // SetupGraphics flips each card from its start state 1 to 0, so the whole board begins
            // face down.
            card.GetComponent<cardscript>().SetupGraphics();
        }

        if (_init != true)
        {
            _init = true;
        }
    }

    public Sprite getCardBack()
    {
        return cardBack;
    }
    public Sprite getCardFace(int i)
    {
        // Values start at 1, so value 1 reads cardFace[0] and value 4 reads cardFace[3].
        return cardFace[i - 1];
    }

    private void checkCards()
    {
        List<int> faceUp = new List<int>();
        for(int i=0;i<cards.Length;i++)
        {
            // _state 1 means face up and not yet matched. Matched cards sit at 2 and are skipped.
            if (cards[i].GetComponent<cardscript>()._state == 1)
                faceUp.Add(i);
        }
        // With only one card face up nothing happens; the pair is compared once a second card
        // shows.
        if (faceUp.Count == 2)
        {
            cardComparison(faceUp);
            print(1);
        }
        
    }

    private void cardComparison(List<int> faceUp)
    {
        cardscript.dont = true;
        int newState = 0;
        // Example: values 3 and 3 give newState 2 and lower _matches from 4 to 3. Values 3 and 1
        // leave newState at 0.
        if(cards[faceUp[0]].GetComponent<cardscript>().cardvalue==cards[faceUp[1]].GetComponent<cardscript>().cardvalue)
        {
            newState = 2;
            _matches--;
            
            ScoreText.text = "Number of matches left: " + _matches;
            if (_matches == 0)
            {
                SceneManager.LoadScene("Won");
                print("telos");
                
            }

        }
        for(int i=0; i<faceUp.Count; i++)
        {

            // With state 0 the card's coroutine shows the back after one second. State 2 matches
            // neither branch there, so the face stays shown.
            cards[faceUp[i]].GetComponent<cardscript>()._state = newState;
            cards[faceUp[i]].GetComponent<cardscript>().falseCheck();
            
        }

    }
}
