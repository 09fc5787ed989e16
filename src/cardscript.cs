/*
 * Holds one easy-board card's value and face state and draws it on the object's Image. Start sets
 * _state to 1 and finds the manager by the Manager tag. GameManager then assigns cardvalue, and
 * SetupGraphics pulls both sprites and flips the card face down. After a comparison, falseCheck
 * redraws the sprite one second later from the state the manager set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cardscript : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every cardscript instance.
    /// </summary>
    public static bool dont=true;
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
        // Starting at 1 makes the flip in SetupGraphics leave the card at 0, face down.
        _state = 1;
        manager = GameObject.FindGameObjectWithTag("Manager");
    }

    public void SetupGraphics()
    {
        CardBack = manager.GetComponent<GameManager>().getCardBack();
        // cardvalue must already be 1 to 4 here, because getCardFace subtracts one to index
        // cardFace.
        CardFace = manager.GetComponent<GameManager>().getCardFace(cardvalue);
        flipCard();
    }

    public void flipCard()
    {
        // Only 0 and 1 toggle. A matched card at 2 keeps both its state and its sprite.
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
        // Both compared cards stay as they are for waittime seconds of scaled game time before
        // this redraw.
        yield return new WaitForSeconds(waittime);
        if (_state == 0)
            GetComponent<Image>().sprite = CardBack;
        else if (_state == 1)
            GetComponent<Image>().sprite = CardFace;
        dont = true;

    }
}
