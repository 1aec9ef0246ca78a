/*
 * Serializable per-seat record shared by the table code: display data, decision counters, blind
 * and seen flags, three card objects and the seat object. In RPB, levelOfRise picks side-show
 * delays and playerNo 3 marks the seat that answers with buttons.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Player
{
    public string name;
    public bool gender;
    public string image;
    public int noOfBlind = 0;
    public int levelOfRise;
    public int levelOfPack;
    // used to store the record of decission making
    public int noOfChal = 0;
    public int noOfRise = 0;
    public int noOfSS = 0;
    public int noOfRiseBlind = 0;

    public int playerNo = 0;
    public bool isBlind = true;
    public bool isSeen = false;
    public bool isSeenDone;

    public GameObject cardObject1;
    public GameObject cardObject2;
    public GameObject cardObject3;

    public GameObject obj;

    public int currentAmount;
    public int noOfShideShowDenied;
    public float responseTime;
    public int cardLevel;
}
