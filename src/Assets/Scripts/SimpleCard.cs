/*
 * Serializable card record holding a suit name, number and sprite, with no logic.
 */
using System;
using UnityEngine;

[Serializable]
public class SimpleCard
{
    public string cardName;
    public int cardNo;
    public Sprite cardImage;
}
