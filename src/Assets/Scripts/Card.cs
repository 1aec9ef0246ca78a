/*
 * Plays the CardAwake or CardSeen state on this object's Animator, on whichever layer holds it.
 */
using UnityEngine;

public class Card : MonoBehaviour
{
    public SimpleCard thisCard;

    public void playAwakeAnimation()
    {
        GetComponent<Animator>().Play("CardAwake", -1);
    }

    public void playSeenAnimation()
    {
        GetComponent<Animator>().Play("CardSeen", -1);
    }
}
