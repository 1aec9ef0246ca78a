/*
 * Plays the Pack state on the Animator of the same object.
 */
using UnityEngine;

public class StartingAnimation : MonoBehaviour
{
    public void playPackAnimation()
    {
        GetComponent<Animator>().Play("Pack", -1);
    }
}
