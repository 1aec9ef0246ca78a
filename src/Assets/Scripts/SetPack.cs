/*
 * Turns the packed GameObject on or off; nothing else changes.
 */
using UnityEngine;

public class SetPack : MonoBehaviour
{
    public GameObject packed;

    public void setPack()
    {
        packed.SetActive(true);
    }

    public void removePack()
    {
        packed.SetActive(false);
    }
}
