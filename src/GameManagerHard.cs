/*
 * Runs the hard memory board in the same way as the easy one, but with twelve cards, values 1 to 6
 * and six pairs to find, using cardscripthard. The first Update deals the values and turns every
 * card face down through SetupGraphics. Each left mouse release counts a move and checks whether
 * exactly two cards are face up. Comparing them sets both to matched or face down, lowers _matches
 * on a match and loads Won when none remain.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameManagerHard : MonoBehaviour
{
    public Sprite[] cardFace;
    public Sprite cardBack;
    public GameObject[] cards;
    public Text ScoreText;
    public Text MovesText;


    public bool _init;
    public int _moves;
    /// <summary>
    /// Pairs still to find. It starts at six, one for each card value.
    /// </summary>
    public int _matches=6;

    void Start()
    {
        ScoreText.text = "Number of matches: " + _matches;
        MovesText.text = "Moves :" + _moves;
    }

    private void Update()
    {
        // Cards have run Start before this first Update, so each is at _state 1 with its manager
        // found by tag.
        if (_init == false)
            initializeCards();
        if (Input.GetMouseButtonUp(0))
        {
            print("1234");
            checkCards();
            // Every left button release adds a move, even when no pair is compared.
            _moves++;
            MovesText.text = "Moves :" + _moves;
            
        }
    }
    private void initializeCards()
    {
        print("fdsfsd");
        for (int c = 0; c < 2; c++)
        {
            // Values 1 to 6 are placed once per pass of c, so each appears on exactly two of
            // twelve cards.
            for (int i = 1; i < 7; i++)
            {
                bool _notInitialized = false;
                int tempRand = 0;
                // Keeps drawing random indexes until an unassigned card turns up, so cards must
                // contain at least twelve cards with initialized false.
                while (!_notInitialized)
                {
                    tempRand = Random.Range(0, cards.Length);
                    _notInitialized = !(cards[tempRand].GetComponent<cardscripthard>().initialized);
                }
                cards[tempRand].GetComponent<cardscripthard>().cardvalue = i;
                cards[tempRand].GetComponent<cardscripthard>().initialized = true;

            }
        }

        foreach(GameObject card in cards)
        {
            // Flipping from the start state 1 leaves every card at 0, showing its back.
            card.GetComponent<cardscripthard>().SetupGraphics();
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
        // Value 1 maps to cardFace[0] and value 6 to cardFace[5].
        return cardFace[i - 1];
    }

    private void checkCards()
    {
        List<int> faceUp = new List<int>();
        for(int i=0;i<cards.Length;i++)
        {
            // Only unmatched face-up cards have state 1. Matched ones at 2 are ignored.
            if (cards[i].GetComponent<cardscripthard>()._state == 1)
                faceUp.Add(i);
        }
        // The comparison waits until a second card is face up.
        if (faceUp.Count == 2)
        {
            cardComparison(faceUp);
            print(1);
        }
        
    }

    private void cardComparison(List<int> faceUp)
    {
        cardscripthard.dont = true;
        int newState = 0;
        // Example: values 5 and 5 set newState to 2 and drop _matches from 6 to 5. Values 5 and 2
        // keep newState at 0.
        if(cards[faceUp[0]].GetComponent<cardscripthard>().cardvalue==cards[faceUp[1]].GetComponent<cardscripthard>().cardvalue)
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

            // A card set to 0 turns face down after the one-second coroutine. A card at 2 keeps
            // its face, since the coroutine only redraws states 0 and 1.
            cards[faceUp[i]].GetComponent<cardscripthard>()._state = newState;
            cards[faceUp[i]].GetComponent<cardscripthard>().falseCheck();
            
        }

    }
}
