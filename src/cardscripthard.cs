/*
 * Holds one hard-board card's value and face state and shows it on the object's Image. Start sets
 * _state to 1 and finds GameManagerHard through the m2 tag. After the manager assigns cardvalue,
 * SetupGraphics fetches the back and face sprites and flips the card face down. When a pair has
 * been compared, falseCheck waits one second and then redraws from whatever state the manager
 * left.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cardscripthard : MonoBehaviour
{
    /// <summary>
    /// Static, so every cardscripthard instance reads and writes the same flag.
    /// </summary>
    public static bool dont = true;
    [SerializeField]
    public int _state;
    [SerializeField]
    public int cardvalue;
    [SerializeField]
    public bool initialized;
    public Sprite CardBack;
    public Sprite CardFace;
    public GameObject manager;

    void Start()
    {
        // Set to 1 so the flip done in SetupGraphics ends at 0, face down.
        _state = 1;
        manager = GameObject.FindGameObjectWithTag("m2");
    }

    public void SetupGraphics()
    {
        CardBack = manager.GetComponent<GameManagerHard>().getCardBack();
        // cardvalue must be 1 to 6 by now, since getCardFace uses cardvalue minus one as the
        // index.
        CardFace = manager.GetComponent<GameManagerHard>().getCardFace(cardvalue);
        flipCard();
    }

    public void flipCard()
    {
        // Toggles only between 0 and 1. State 2 is left alone, so a matched card keeps showing its
        // face.
        if (_state == 0)
            _state = 1;
        else if (_state == 1)
            _state = 0;

        if (_state == 0)
            GetComponent<Image>().sprite = CardBack;
        else if (_state == 1)
            GetComponent<Image>().sprite = CardFace;
    }

    public int _cardvalue
    {
        get { return cardvalue; }
        set { cardvalue = value; }
    }
    public int state
    {
        get { return _state; }
        set { _state = value; }
    }
    public bool _initialized
    {
        get { return initialized; }
        set { initialized = value; }
    }
    public void falseCheck()
    {
        StartCoroutine(pause(1));

    }
    public IEnumerator pause(float waittime)
    {
        print("waittime");
        // The redraw waits waittime seconds of scaled time, so a mismatched pair stays face up
        // that long before turning over.
        yield return new WaitForSeconds(waittime);
        if (_state == 0)
            GetComponent<Image>().sprite = CardBack;
        else if (_state == 1)
            GetComponent<Image>().sprite = CardFace;
        dont = true;

    }

}
