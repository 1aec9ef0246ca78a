/*
 * Plays the DealerStart or DealerEnd state on the Animator of the same object.
 */
using UnityEngine;

public class DealerOn : MonoBehaviour
{
    public void playStart()
    {
        GetComponent<Animator>().Play("DealerStart", -1);
    }

    public void playEnd()
    {
        GetComponent<Animator>().Play("DealerEnd", -1);
    }
}
