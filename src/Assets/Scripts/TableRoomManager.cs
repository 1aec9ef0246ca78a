/*
 * Runs one table of a three-card betting game between the local player and one to four computer
 * players. Update checks connectivity every five seconds; a good check resets the table through
 * ReStart2 and sets isAwake, so the next frame creates players, loads the deck and starts the
 * timed deal, after which startPlaying charges the boot and fills playing. Whenever isNext is
 * true, Update moves startPlayer on and hands that seat's RPB an AI action from doAction, or an
 * empty one for the local player. The betting methods share the boot, pot, playing and
 * startPlayer, and a showdown or a last pack pays the pot and starts ReStart.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System;

public class TableRoomManager : MonoBehaviour
{
    /// <summary>
    /// Fetched from this GameObject in Start; startPlaying sets its isPlaying flag when betting
    /// opens and both restarts clear it.
    /// </summary>
    [HideInInspector]
    public ChatAI chatAi;
    /// <summary>
    /// Shown by Update whenever the stored balance is below twice the current boot, followed by a
    /// pause one second later.
    /// </summary>
    public GameObject noCashScreen;
    /// <summary>
    /// Update uses it both for the lost-connection message and, once connected, for the
    /// back-and-play-again prompt, switching the text of child 2 and the visibility of child 1.
    /// </summary>
    public GameObject backScreen;
    public DealerOn dOn;

    /// <summary>
    /// gameWon and gamePlayed mirror the PlayerPrefs counters after me_win and each new deal update
    /// them; amount is copied from the stored balance every frame.
    /// </summary>
    public int gameWon;
    public int gamePlayed;
    public int amount;

    public Sprite[] Spades, Clubs, Diamonds, Hearts;

    /// <summary>
    /// Deck of 52 cards, rebuilt by getAllCards for every new deal; oneDistribut indexes it with
    /// values drawn from uniqueNo.
    /// </summary>
    SimpleCard[] allCards;
    /// <summary>
    /// Pot cap: once currentStackAmount reaches it, Update forces a showdown of everyone still in
    /// playing.
    /// </summary>
    int maxStackAmount = 102400;
    int maxBlind = 4;
    /// <summary>
    /// Rising is offered only while doubling the boot stays below this, so from 100 the boot can
    /// climb 200, 400, 800, 1600, 3200, 6400 and then stops, at most six doublings per round.
    /// </summary>
    int maxBootAmount = 12800;
    /// <summary>
    /// Boot charged to every player when betting opens, and the value currentBootAmount goes back
    /// to after each round.
    /// </summary>
    int minBootAmount = 100;
    bool isWait = true;
    float waitTime = 3f;

    [SerializeField]
    Sprite BackCard;
    /// <summary>
    /// chalSprite replaces the first action button's image once the local player has seen and
    /// blindSprite restores it on restart; the second button switches between sideShowSprite and
    /// showButtonSprite depending on how many players remain.
    /// </summary>
    [SerializeField]
    Sprite blindSprite, chalSprite, sideShowSprite, showSprite;
    public Sprite showButtonSprite;
    /// <summary>
    /// AI seats: playerCreate parses each seat's GameObject name as an integer playerNo. The code
    /// reaches children by index: 0 timer, 1 avatar, 2 name text, 3 card holder, 4 balance label, 5
    /// win marker, 6 money display.
    /// </summary>
    [SerializeField]
    GameObject[] playersGameObject;
    public GameObject UI;
    /// <summary>
    /// Local player's seat with the same child layout; playerCreate gives it playerNo 3, the value
    /// every local-player check in this class tests.
    /// </summary>
    [SerializeField]
    public GameObject mePlayer;
    [SerializeField]
    Text stackAmountText;
    [SerializeField]
    GameObject see;
    public Text lodingText;

    /// <summary>
    /// Pot of the current round; betting methods add to it and each payout or reset sets it back to
    /// 0.
    /// </summary>
    int currentStackAmount;
    int updateStackAmount;
    /// <summary>
    /// Current stake unit: a blind costs 1x, a chal 2x, and each rise doubles it before charging.
    /// </summary>
    public int currentBootAmount;
    /// <summary>
    /// isAwake asks Update for a new deal on its next run; isConnectedBool stays true from a good
    /// connectivity check until ReStart or a failed check clears it, so each good check after that
    /// deals only once.
    /// </summary>
    bool isAwake, isPlay, isConnectedBool;
    public GameObject seeButton;
    /// <summary>
    /// Seconds since the last connectivity check; starting at 5 makes the first Update run a check
    /// at once.
    /// </summary>
    float timer = 5;
    /// <summary>
    /// Number of computer players this round, from findDiffrentProbNo(4); the local player is
    /// stored at this index in playerCreate's array.
    /// </summary>
    int noOfPlayer;
    /// <summary>
    /// Sorted sequence over the created players, empty before the first deal so the restart loops
    /// then do nothing. OrderBy is deferred, so each foreach sorts the same Player objects again.
    /// </summary>
    IEnumerable<Player> players = new Player[0];
    Sprite[] profileSprite;
    /// <summary>
    /// Shared by all card draws; its UniqueRandomInt supplies the deck indexes for oneDistribut.
    /// </summary>
    NameInfo uniqueNo = new NameInfo();
    /// <summary>
    /// Set by Update each frame while a round runs: true while another doubling stays below
    /// maxBootAmount. doAction reads it to turn planned rises into a plain chal or blind.
    /// </summary>
    bool isRise;
    /// <summary>
    /// Local player's seen state: it doubles the chal and rise prices Update shows and the rise
    /// charge in me_rise; ReStart and ReStart2 clear it.
    /// </summary>
    public bool isSeen;
    /// <summary>
    /// Update runs the turn logic only while this is true; startPlaying sets it, and pack with two
    /// left, both restarts and a failed connectivity check clear it.
    /// </summary>
    bool isStart;
    /// <summary>
    /// Counts deals set up since the scene loaded; at 3, Update reloads the TableRoom scene.
    /// </summary>
    int count;
    public AudioClip winSound;
    public AudioClip timeSound;
    /// <summary>
    /// Looked up with FindObjectOfType on every access, so it is null when no adMobManager exists;
    /// each caller wraps its use in try/catch for that case.
    /// </summary>
    public adMobManager googleAd
    {
        get { return FindObjectOfType<adMobManager>(); }
    }

    [HideInInspector]
    public AudioSource myAudioSource
    {
        get { return GetComponent<AudioSource>(); }
    }

    void Start()
    {
        chatAi = GetComponent<ChatAI>();

        // The AudioSource is added here at runtime; playWinSound plays one-shot clips through it.
        gameObject.AddComponent<AudioSource>();
        myAudioSource.loop = false;
        myAudioSource.playOnAwake = false;

        currentBootAmount = minBootAmount;
        profileSprite = new Sprite[12];
        // The 12-slot array is replaced by whatever LoadAll returns; playerCreate and Update index
        // up to 11 into it, so the folder needs at least 12 sprites.
        profileSprite = Resources.LoadAll<Sprite>(@"currector");
    }

    void Awake()
    {
    }
    /// <summary>
    /// Turns an AI player's hand level from cardLevelCheack into a band from 0 to 6 and fills its
    /// noOfRise, noOfChal and noOfSS budgets by its levelOfRise; doAction then spends these turn by
    /// turn. Bands: below 10 is a ten-high or weaker hand, 11-13 queen, king or ace high, 14-26
    /// pair, 27-39 colour, 40-52 sequence, 53-65 pure sequence, above 65 trail. Example: a pair of
    /// fives scores 4 + 13 = 17, band 2.
    /// </summary>
    void setSmart(Player obj, int cardLevel)
    {
        if (cardLevel < 10)
        {
            cardLevel = 0;
        }
        if (cardLevel > 10 && cardLevel <= 13)
        {
            cardLevel = 1;
        }
        if (cardLevel > 13 && cardLevel <= 26)
        {
            cardLevel = 2;
        }
        if (cardLevel > 26 && cardLevel <= 39)
        {
            cardLevel = 3;
        }
        if (cardLevel > 39 && cardLevel <= 52)
        {
            cardLevel = 4;
        }
        if (cardLevel > 52 && cardLevel <= 65)
        {
            cardLevel = 5;
        }
        if (cardLevel > 65)
        {
            cardLevel = 6;
        }
        print(obj.playerNo + ":cardLevel:" + cardLevel);
        // An AI with no blind turns planned starts out seen.
        if (obj.noOfBlind == 0)
        {
            obj.isSeen = true;
        }
        // Level 1 ignores the hand: no rises, and 1 to 4 chals and side shows at random, because
        // Random.Range with ints leaves out the upper bound.
        if (obj.levelOfRise == 1)
        {
            obj.noOfRise = 0;
            obj.noOfChal = Random.Range(1, 5);
            obj.noOfSS = Random.Range(1, 5);
        }
        // Levels 5, 4 and 3 grow more cautious in that order, giving fewer chals and side shows
        // for the same band, while level 2 rises most, with 3 to 9 rises from a pair upward.
        if (obj.levelOfRise == 5)
        {
            switch (cardLevel)
            {
                case 0:
                    obj.noOfChal = 0;
                    obj.noOfRise = 0;
                    obj.noOfSS = 1;
                    break;
                case 1:
                    obj.noOfRise = 0;
                    obj.noOfChal = 2;
                    obj.noOfSS = Random.Range(1, 3);
                    break;
                case 2:
                    obj.noOfRise = 0;
                    obj.noOfChal = 2;
                    obj.noOfSS = Random.Range(1, 3);
                    break;
                case 3:
                    obj.noOfRise = 1;
                    obj.noOfChal = 3;
                    obj.noOfSS = 5;
                    break;
                case 4:
                    obj.noOfRise = Random.Range(1, 3);
                    obj.noOfChal = 3;
                    obj.noOfSS = 5;
                    break;
                case 5:
                    obj.noOfRise = Random.Range(1, 4);
                    obj.noOfChal = 3;
                    obj.noOfSS = 8;
                    break;
                case 6:
                    obj.noOfRise = Random.Range(1, 5);
                    obj.noOfChal = 4;
                    obj.noOfSS = 10;
                    break;
            }
        }
        if (obj.levelOfRise == 4)
        {
            switch (cardLevel)
            {
                case 0:
                    obj.noOfChal = 0;
                    obj.noOfRise = 0;
                    obj.noOfSS = 2;
                    break;
                case 1:
                    obj.noOfRise = 0;
                    obj.noOfChal = 0;
                    obj.noOfSS = Random.Range(2, 4);
                    break;
                case 2:
                    obj.noOfRise = 0;
                    obj.noOfChal = 1;
                    obj.noOfSS = Random.Range(2, 5);
                    break;
                case 3:
                    obj.noOfRise = 1;
                    obj.noOfChal = 2;
                    obj.noOfSS = 4;
                    break;
                case 4:
                    obj.noOfRise = Random.Range(1, 3);
                    obj.noOfChal = 2;
                    obj.noOfSS = 5;
                    break;
                case 5:
                    obj.noOfRise = Random.Range(1, 4);
                    obj.noOfChal = 2;
                    obj.noOfSS = 5;
                    break;
                case 6:
                    obj.noOfRise = Random.Range(1, 3);
                    obj.noOfChal = 3;
                    obj.noOfSS = 6;
                    break;
            }
        }
        if (obj.levelOfRise == 3)
        {
            switch (cardLevel)
            {
                case 0:
                    obj.noOfChal = 0;
                    obj.noOfRise = 0;
                    obj.noOfSS = 0;
                    break;
                case 1:
                    obj.noOfRise = 0;
                    obj.noOfChal = 0;
                    obj.noOfSS = 1;
                    break;
                case 2:
                    obj.noOfRise = 0;
                    obj.noOfChal = 1;
                    obj.noOfSS = 1;
                    break;
                case 3:
                    obj.noOfRise = 1;
                    obj.noOfChal = 2;
                    obj.noOfSS = 2;
                    break;
                case 4:
                    obj.noOfRise = Random.Range(1, 3);
                    obj.noOfChal = 2;
                    obj.noOfSS = 2;
                    break;
                case 5:
                    obj.noOfRise = Random.Range(1, 4);
                    obj.noOfChal = 2;
                    obj.noOfSS = 2;
                    break;
                case 6:
                    obj.noOfRise = Random.Range(1, 3);
                    obj.noOfChal = 3;
                    obj.noOfSS = 3;
                    break;
            }
        }
        if (obj.levelOfRise == 2)
        {
            switch (cardLevel)
            {
                case 0:
                    obj.noOfChal = 0;
                    obj.noOfRise = 0;
                    obj.noOfSS = 0;
                    break;
                case 1:
                    obj.noOfRise = 0;
                    obj.noOfChal = 1;
                    obj.noOfSS = Random.Range(2, 4);
                    break;
                case 2:
                    obj.noOfRise = 3;
                    obj.noOfChal = 4;
                    obj.noOfSS = 5;
                    break;
                case 3:
                    obj.noOfRise = Random.Range(4, 7);
                    obj.noOfChal = 2;
                    obj.noOfSS = 10;
                    break;
                case 4:
                    obj.noOfRise = Random.Range(5, 9);
                    obj.noOfChal = 2;
                    obj.noOfSS = 10;
                    break;
                case 5:
                    obj.noOfRise = Random.Range(6, 10);
                    obj.noOfChal = 2;
                    obj.noOfSS = 10;
                    break;
                case 6:
                    obj.noOfRise = 7;
                    obj.noOfChal = 3;
                    obj.noOfSS = 10;
                    break;
            }
        }
        // The denied side-show count is 0 to noOfChal - 1, and 0 when noOfChal is 0, because an
        // int Random.Range with equal bounds returns that bound.
        obj.noOfShideShowDenied = Random.Range(0, obj.noOfChal);
        // responseTime is later given to the seat's RPB as its time value before it acts.
        obj.responseTime = setTime();
    }
    /// <summary>
    /// Picks an AI think time by successive coin flips: 3-8 with chance 1/2, 2-15 with 1/4, 10-15
    /// with 1/8, 20-37 with 1/16, and the default 5 with the remaining 1/16. The int overload of
    /// Random.Range leaves out each upper bound.
    /// </summary>
    public float setTime()
    {
        float x = 5f;
        if (Random.Range(0, 2) == 0)
        {
            x = Random.Range(3, 9);
        }
        else if (Random.Range(0, 2) == 0)
        {
            x = Random.Range(2, 16);
        }
        else if (Random.Range(0, 2) == 0)
        {
            x = Random.Range(10, 16);
        }
        else if (Random.Range(0, 2) == 0)
        {
            x = Random.Range(20, 38);
        }
        return x;
    }
    /// <summary>
    /// Builds the deck in suit order Clubs, Diamonds, Hearts, Spades with cardNo 1 to 13, so a card
    /// sits at suit * 13 + cardNo - 1; Hearts 5, for example, is index 30. Each Resources folder
    /// must yield at least 13 sprites ordered by rank, because sprite i - 1 becomes the image of
    /// cardNo i.
    /// </summary>
    SimpleCard[] getAllCards()
    {
        Sprite[] sprite = new Sprite[13];
        SimpleCard[] allCards = new SimpleCard[52];
        int j = 0;
        sprite = Resources.LoadAll<Sprite>(@"Clubs");
        for (int i = 1; i <= 13; i++)
        {
            allCards[j] = new SimpleCard();
            allCards[j].cardName = "Clubs";
            allCards[j].cardNo = i;
            allCards[j].cardImage = sprite[i - 1];
            j++;
        }
        sprite = Resources.LoadAll<Sprite>(@"Diamonds");

        for (int i = 1; i <= 13; i++)
        {
            allCards[j] = new SimpleCard();
            allCards[j].cardName = "Diamonds";
            allCards[j].cardNo = i;
            allCards[j].cardImage = sprite[i - 1];
            j++;
        }
        sprite = Resources.LoadAll<Sprite>(@"Hearts");
        for (int i = 1; i <= 13; i++)
        {
            allCards[j] = new SimpleCard();
            allCards[j].cardName = "Hearts";
            allCards[j].cardNo = i;
            allCards[j].cardImage = sprite[i - 1];
            j++;
        }
        sprite = Resources.LoadAll<Sprite>(@"Spades");
        for (int i = 1; i <= 13; i++)
        {
            allCards[j] = new SimpleCard();
            allCards[j].cardName = "Spades";
            allCards[j].cardNo = i;
            allCards[j].cardImage = sprite[i - 1];
            j++;
        }
        return allCards;
    }
    /// <summary>
    /// Returns maxNo with chance 1/2, otherwise recurses on maxNo - 1 and stops at 1, so higher
    /// values are likelier. For maxNo 5: 5 has 1/2, 4 has 1/4, 3 has 1/8, and 2 and 1 have 1/16
    /// each. maxNo must be at least 1, since 1 is the only stop.
    /// </summary>
    int findDiffrentProbNo(int maxNo)
    {
        // The coin is flipped before the stop test, so even the maxNo == 1 case takes one random
        // draw.
        int rand = UnityEngine.Random.Range(0, 2);
        if (maxNo == 1)
        {
            return 1;
        }
        else if (rand == 0)
        {
            return findDiffrentProbNo(maxNo = maxNo - 1);
        }
        else
        {
            return maxNo;
        }
    }
    /// <summary>
    /// A chain of coin flips giving 3 with chance 1/2, 2 with 1/4, 4 with 1/8, and 1 or 5 with 1/16
    /// each.
    /// </summary>
    int findNoOfRise()
    {
        int rand = UnityEngine.Random.Range(0, 2);
        if (rand == 0)
        {
            rand = UnityEngine.Random.Range(0, 2);
            if (rand == 0)
            {
                rand = UnityEngine.Random.Range(0, 2);
                if (rand == 0)
                {
                    rand = UnityEngine.Random.Range(0, 2);
                    if (rand == 0)
                    {
                        return 5;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return 4;
                }
            }
            else
            {
                return 2;
            }
        }
        else
        {
            return 3;
        }
    }
    /// <summary>
    /// Builds a random starting balance digit by digit: a leading digit from 0 to 3, four random
    /// digits, then a trailing zero, so results run from 0 to 399990 in steps of 10. Example: lead
    /// 2 and digits 3, 0, 7, 5 give 230750.
    /// </summary>
    int getAIAmount()
    {
        int amount = 0;
        int noof1 = UnityEngine.Random.Range(0, 4);
        if (noof1 == 4)
        {
            noof1 = UnityEngine.Random.Range(3, 5);
        }
        amount = noof1;
        amount *= 10;
        amount += UnityEngine.Random.Range(0, 10);
        amount *= 10;
        amount += UnityEngine.Random.Range(0, 10);
        amount *= 10;
        amount += UnityEngine.Random.Range(0, 10);
        amount *= 10;
        amount += UnityEngine.Random.Range(0, 10);
        amount *= 10;
        return amount;
    }
    /// <summary>
    /// Creates noOfPlayer AI players in slots 0 to noOfPlayer - 1 and the local player in the last
    /// slot, writing names, balances and avatars straight onto the chosen seat objects. The result
    /// is ordered by playerNo, and startPlaying copies that order into playing, so turns follow
    /// seat numbers, with the local player at playerNo 3.
    /// </summary>
    IEnumerable<Player> playerCreate()
    {
        NameInfo name = new NameInfo();
        Player[] player = new Player[noOfPlayer + 1];
        Name[] names = new NameInfo().getName(noOfPlayer);
        for (int i = 0; i < noOfPlayer; i++)
        {
            player[i] = new Player();
            player[i].name = names[i].name;
            player[i].gender = names[i].gender;
            // noOfBlind is 5 minus a value skewed high, so 0 blind turns is the likeliest (1/2)
            // and 4 the rarest (1/16); levelOfRise and levelOfPack use the same 1-5 skew.
            player[i].noOfBlind = 5 - findDiffrentProbNo(5);
            player[i].levelOfRise = findDiffrentProbNo(5);
            player[i].levelOfPack = findDiffrentProbNo(5);
            // A fresh NameInfo draws each seat index with bounds 0 and 4, and both the seat object
            // and playerNo come from that index.
            int randNo = name.UniqueRandomInt(0, 4);
            player[i].obj = playersGameObject[randNo];
            // Child 3 of a seat holds its three card slots; AI seats take them in reverse child
            // order, 2, 1, 0.
            Transform cardPlace = playersGameObject[randNo].transform.GetChild(3);
            player[i].playerNo = int.Parse(playersGameObject[randNo].name);

            print("Blind:::::" + player[i].playerNo + "::::::" + player[i].noOfBlind);
            player[i].cardObject1 = cardPlace.GetChild(2).gameObject;
            player[i].cardObject2 = cardPlace.GetChild(1).gameObject;
            player[i].cardObject3 = cardPlace.GetChild(0).gameObject;
            player[i].currentAmount = getAIAmount();

            player[i].obj.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "" + player[i].currentAmount;
            player[i].obj.transform.GetChild(2).GetComponent<Text>().text = names[i].name;
            // Avatar sprites 0-5 are used when gender is true and 6-11 otherwise.
            if (player[i].gender)
            {
                player[i].obj.transform.GetChild(1).GetComponent<Image>().sprite = profileSprite[UnityEngine.Random.Range(0, 6)];
            }
            else
            {
                player[i].obj.transform.GetChild(1).GetComponent<Image>().sprite = profileSprite[UnityEngine.Random.Range(6, 12)];

            }
        }
        player[noOfPlayer] = new Player();
        player[noOfPlayer].name = PlayerPrefs.GetString("name");
        player[noOfPlayer].gender = true;
        Transform cardPlace1 = mePlayer.transform.GetChild(3);
        player[noOfPlayer].cardObject1 = cardPlace1.GetChild(1).gameObject;
        player[noOfPlayer].cardObject2 = cardPlace1.GetChild(0).gameObject;
        player[noOfPlayer].cardObject3 = cardPlace1.GetChild(2).gameObject;
        player[noOfPlayer].playerNo = 3;
        player[noOfPlayer].obj = mePlayer;
        // The local balance comes from PlayerPrefs; Update overwrites the 100000 written to the
        // label below on every frame with the stored balance.
        player[noOfPlayer].currentAmount = PlayerPrefs.GetInt("playerAmount");
        player[noOfPlayer].obj.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "" + 100000;
        // Sorting by playerNo places the local player (3) among the AI seats by number; seats 4
        // and 1 plus the local player come out in the order 1, 3, 4.
        IEnumerable<Player> result = player.OrderBy(p => p.playerNo);
        foreach (Player player1 in result)
        {
            print(player1.playerNo);
        }
        return result;
    }

    /// <summary>
    /// Calls dOn.playStart, waits, then shows every seat and starts each seat's dealing chain,
    /// whose first card lands 2 s later. startPlaying is scheduled 6 s out, after the last card
    /// lands at 3 s.
    /// </summary>
    IEnumerator cardDistribut(float time)
    {
        dOn.playStart();
        yield return new WaitForSeconds(time);
        foreach (Player player in players)
        {
            player.obj.SetActive(true);
            StartCoroutine(oneDistribut(2f, 1, player));
        }
        StartCoroutine(startPlaying(6f));
    }

    /// <summary>
    /// Deals card number noOfCard to one player, then calls itself 0.5 s later with the next
    /// number; the call with 4 does nothing, so the chain ends after three cards. Each card is
    /// taken from allCards at an index drawn from the shared uniqueNo.
    /// </summary>
    IEnumerator oneDistribut(float time, int noOfCard, Player player)
    {
        yield return new WaitForSeconds(time);
        if (noOfCard <= 3)
        {
            print("noOfCard::" + noOfCard);
            if (noOfCard == 1)
            {
                player.cardObject1.SetActive(true);
                Card card = player.cardObject1.GetComponent<Card>();
                card.thisCard = allCards[uniqueNo.UniqueRandomInt(0, 52)];
                card.playAwakeAnimation();
            }
            else if (noOfCard == 2)
            {
                player.cardObject2.SetActive(true);
                Card card = player.cardObject2.GetComponent<Card>();
                card.thisCard = allCards[uniqueNo.UniqueRandomInt(0, 52)];
                card.playAwakeAnimation();
            }
            else if (noOfCard == 3)
            {
                player.cardObject3.SetActive(true);
                Card card = player.cardObject3.GetComponent<Card>();
                card.thisCard = allCards[uniqueNo.UniqueRandomInt(0, 52)];
                card.playAwakeAnimation();
            }
            StartCoroutine(oneDistribut(0.5f, ++noOfCard, player));
        }
    }
    /// <summary>
    /// Opens betting: charges the boot to every player and adds it to the pot, sets AI budgets from
    /// their dealt hands and saves the local balance. It then copies players into playing and picks
    /// a random start index from 0 to noOfPlayer; Update calls nextNo before the first turn, so the
    /// player after that index acts first. With 3 AI players the pot starts at 4 x 100 = 400.
    /// </summary>
    IEnumerator startPlaying(float time)
    {
        yield return new WaitForSeconds(time);
        dOn.playEnd();
        chatAi.isPlaying = true;
        chatAi.playOnStartBlind();
        seeButton.SetActive(true);
        foreach (Player player in players)
        {
            print("player" + player.playerNo+"::::"+player.noOfRise+","+player.noOfChal+","+player.noOfSS+",");
            player.currentAmount = player.currentAmount - minBootAmount;
            if (player.playerNo != 3)
            {
                // AI budgets are set here rather than at creation because setSmart needs the level
                // of the three dealt cards.
                setSmart(player, cardLevelCheack(player.cardObject1.GetComponent<Card>().thisCard, player.cardObject2.GetComponent<Card>().thisCard, player.cardObject3.GetComponent<Card>().thisCard));
            }
            else
            {
                PlayerPrefs.SetInt("playerAmount", player.currentAmount);
            }
            player.obj.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "" + player.currentAmount;
            StartCoroutine(objectActiveForTime(3f, player.obj.transform.GetChild(6).GetChild(0).gameObject));
            player.obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + minBootAmount, "BOOT");

            currentStackAmount = currentStackAmount + minBootAmount;
        }
        // ToList fixes the sorted order into the list that packs remove players from, while
        // players keeps everyone for the restart loops.
        playing = players.ToList();
        startPlayer = UnityEngine.Random.Range(0, noOfPlayer + 1);
        isStart = true;
        isNext = true;
    }
    /// <summary>
    /// Shows an object for a fixed time and then hides it; used for money displays and win markers.
    /// </summary>
    public IEnumerator objectActiveForTime(float time, GameObject gameObject)
    {
        gameObject.SetActive(true);
        yield return new WaitForSeconds(time);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Sets Time.timeScale to 0 after a scaled-time delay, which pauses the game.
    /// </summary>
    IEnumerator pauseAfterSomeTime( float time)
    {
        yield return new WaitForSeconds(time);
        Time.timeScale = 0f;
    }
    /// <summary>
    /// Runs every frame: enforces the cash minimum, refreshes the local seat and pot labels, checks
    /// connectivity every five seconds and sets up a new deal when isAwake is set. While isStart is
    /// true it also updates the action buttons, forces a showdown at the pot cap and starts the
    /// next turn when isNext is set.
    /// </summary>
    void Update()
    {
        // Twice the boot is the price of a seen chal; below it the no-cash screen appears and play
        // pauses after one second, and a balance back at or above it restores normal time.
        if (PlayerPrefs.GetInt("playerAmount") < 2 * currentBootAmount)
        {
            StartCoroutine(pauseAfterSomeTime(1f));
            noCashScreen.SetActive(true);
        }
        else
        {
            Time.timeScale = 1;
            noCashScreen.SetActive(false);
        }
        // Clears the banner flag when an adMobManager exists; the empty catch absorbs the null
        // case.
        try
        {
            googleAd.usingBanner = false;
        }
        catch (Exception e) { }
        // The stored profileImage value indexes the avatar array and must stay within its bounds.
        mePlayer.transform.GetChild(1).GetComponent<Image>().sprite = profileSprite[PlayerPrefs.GetInt("profileImage")];
        mePlayer.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetString("name");
        // count reaches 3 during the third deal's setup, and on the frame after that the TableRoom
        // scene is reloaded.
        if (count == 3)
        {
            SceneManager.LoadScene("TableRoom");
        }
        mePlayer.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "₹" + PlayerPrefs.GetInt("playerAmount");
        amount = PlayerPrefs.GetInt("playerAmount");
        stackAmountText.text = "₹" + currentStackAmount;
        // Counts up with frame time; once five seconds have passed it resets and starts a
        // connectivity check.
        if (timer < 5)
        {
            timer = timer + (Time.deltaTime * 1f);
        }
        else
        {
            timer = 0;
            #region checkForInternet
            // The callback runs when the request finishes, possibly frames later; a new check
            // starts every five seconds whether or not the last one has answered.
            StartCoroutine(checkInternetConnection((isConnected) =>
            {
                if (isConnected)
                {
                    Debug.Log("Connected");
                    lodingText.GetComponent<PlayAnimation>().enabled = true;
                    isWait = false;
                    // Only the first good answer after ReStart or a failed check deals: it resets
                    // the table with ReStart2 and sets isAwake so the block below builds a new
                    // round, and isConnectedBool blocks repeats until the round ends.
                    if (!isConnectedBool)
                    {
                        lodingText.text = "Play..";
                        StartCoroutine(ReStart2(0));
                        isAwake = true;
                        isConnectedBool = true;
                        backScreen.SetActive(false);
                        backScreen.transform.GetChild(2).GetComponent<Text>().text = "Do you want to back! \nand Play again??..";
                        backScreen.transform.GetChild(1).gameObject.SetActive(true);
                    }
                }
                else
                {
                    // On failure the round is abandoned: every seat and card is hidden, the boot
                    // and pot reset, isStart stops turns, and clearing isConnectedBool lets the
                    // next good check deal afresh.
                    backScreen.SetActive(true);
                    backScreen.transform.GetChild(2).GetComponent<Text>().text = "Internet Connection Loss!!";
                    backScreen.transform.GetChild(1).gameObject.SetActive(false);
                    waitTime = Random.Range(1, 3);
                    Debug.Log("Not Connected");
                    lodingText.text = "Connecting...";
                    isStart = false;
                    foreach (Player player in players)
                    {
                        player.cardObject1.SetActive(false);
                        player.cardObject2.SetActive(false);
                        player.cardObject3.SetActive(false);
                        player.obj.transform.GetChild(0).gameObject.SetActive(false);
                        player.obj.SetActive(false);
                    }
                    currentBootAmount = minBootAmount;
                    currentStackAmount = 0;
                    isConnectedBool = false;            }
            }));
            #endregion
        }
        // Sets up a new deal, once per isAwake request, and clears the flag at the end.
        if (isAwake)
        {
            try
            {
                googleAd.HideBanner();
            }
            catch (Exception e) { }
            count++;

            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            print("awake");
            // Picks 1 to 4 AI players: 4 with chance 1/2, 3 with 1/4, 2 and 1 with 1/8 each. It
            // must come before playerCreate, which sizes its array from this count.
            noOfPlayer = findDiffrentProbNo(4);
            players = playerCreate();
            allCards = getAllCards();
            // The deck is loaded before this coroutine starts because oneDistribut reads allCards
            // when it deals.
            StartCoroutine(cardDistribut(1f));
            PlayerPrefs.SetInt("gamePlayed", PlayerPrefs.GetInt("gamePlayed") + 1);
            gamePlayed = PlayerPrefs.GetInt("gamePlayed");
            isAwake = false;
        }
        if (isStart == true)
        {
            // With two left, the second button shows the show sprite; otherwise it shows the
            // side-show sprite.
            if (playing.Count == 2)
            {
                UI.transform.GetChild(1).GetComponent<Image>().sprite = showButtonSprite;
            }
            else
            {
                UI.transform.GetChild(1).GetComponent<Image>().sprite = sideShowSprite;
            }
            // The local player gets that button only when both they and the player before them in
            // playing have seen; with two left, their own seen is enough. previousNo wraps index 0
            // to the last entry.
            for (int i = 0; i < playing.Count; i++)
            {
                if (playing[i].playerNo == 3)
                {
                    if (!playing[previousNo(i, playing.Count - 1)].isSeenDone || !playing[i].isSeenDone)
                    {
                        UI.transform.GetChild(1).gameObject.SetActive(false);
                    }
                    else
                    {
                        UI.transform.GetChild(1).gameObject.SetActive(true);
                    }
                    if (playing.Count == 2 && playing[i].isSeenDone)
                    {
                        UI.transform.GetChild(1).gameObject.SetActive(true);
                    }
                }
            }
            // Example: at a boot of 3200 the next is 6400 and the rise button shows, but at 6400
            // the next would be 12800 and it hides. The label gives the post-rise price, 4x the
            // current boot if seen and 2x if blind, matching me_rise.
            if (2 * currentBootAmount >= maxBootAmount)
            {
                isRise = false;
                UI.transform.GetChild(2).gameObject.SetActive(false);
            }
            else
            {
                UI.transform.GetChild(2).gameObject.SetActive(true);
                isRise = true;
                if (isSeen)
                {
                    UI.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = "₹" + currentBootAmount * 4;
                }
                else
                {
                    UI.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = "₹" + currentBootAmount * 2;
                }
            }
            // Chal label: 2x the boot when seen and the boot itself when blind, matching me_chal
            // and me_blind.
            if (isSeen)
            {
                UI.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "₹" + currentBootAmount * 2;
            }
            else
            {
                UI.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "₹" + currentBootAmount;
            }
            // Pot-cap showdown: every timer stops, every remaining hand is scored and shown face
            // up, and the highest level takes the pot.
            if (currentStackAmount >= maxStackAmount)
            {
                foreach (Player p in playing)
                {
                    p.obj.transform.GetChild(0).GetComponent<RPB>().stop2();
                    p.cardLevel = cardLevelCheack(p.cardObject1.GetComponent<Card>().thisCard, p.cardObject2.GetComponent<Card>().thisCard, p.cardObject3.GetComponent<Card>().thisCard);
                    // Seats 1 and 2 that have seen get their card holder's x scale set to -1, the
                    // same value ReStart gives them.
                    if (p.isSeenDone)
                    {
                        if (p.playerNo == 1 || p.playerNo == 2)
                        {
                            p.obj.transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1);
                        }
                    }
                    if (p.isSeenDone)
                    {
                        if (p.playerNo == 1 || p.playerNo == 2)
                        {
                            p.obj.transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1);
                        }
                    }
                    p.cardObject1.GetComponent<Image>().sprite = p.cardObject1.GetComponent<Card>().thisCard.cardImage;
                    p.cardObject2.GetComponent<Image>().sprite = p.cardObject2.GetComponent<Card>().thisCard.cardImage;
                    p.cardObject3.GetComponent<Image>().sprite = p.cardObject3.GetComponent<Card>().thisCard.cardImage;
                }
                // OrderBy sorts ascending and keeps equal keys in order, so the last entry has the
                // highest level, and among equal levels the one later in playing wins.
                IEnumerable<Player> result = playing.OrderBy(p => p.cardLevel);
                Player player1 = result.ToList()[playing.Count - 1];
                StartCoroutine(objectActiveForTime(3f, player1.obj.transform.GetChild(5).gameObject));
                // me_win reads the pot, so it must run before the pot goes to the winner and is
                // cleared.
                if (player1.playerNo == 3)
                {
                    me_win();
                }
                player1.currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                // With isNext false no new turn starts; ReStart clears the table after 5 s.
                isNext = false;
                StartCoroutine(ReStart(5));

            }
            // Starts one turn: advances to the next index, shows that seat's timer and sets its
            // RPB flags, then hands it an action. The local player gets an empty action plus the
            // button UI; an AI gets doAction's choice and its own response time.
            if (isNext==true)
            {

                startPlayer = nextNo(startPlayer);
                isNext = false;
                GameObject loding = playing[startPlayer].obj.transform.GetChild(0).gameObject;
                int randNo = 5;
                UnityEngine.Random.Range(5, 40);
                print("isNext true:" + startPlayer + ",name:" + playing[startPlayer].playerNo + ",loding no:" + randNo);
                loding.SetActive(true);
                loding.GetComponent<RPB>().isEnable = true;
                loding.GetComponent<RPB>().thisActive = true;
                loding.GetComponent<RPB>().isCalled = true;
                string action;
                if (playing[startPlayer].playerNo == 3)
                {
                    action = "";
                    UI.SetActive(true);
                }
                else
                {
                    print("-----preDoAction");
                    action = doAction();
                    print("====responese Time===" + playing[startPlayer].responseTime);
                    loding.GetComponent<RPB>().time = playing[startPlayer].responseTime;
                }
                loding.GetComponent<RPB>().start(action);
                stackAmountText.text = "₹" + currentStackAmount;
            }
        }
    }
    /// <summary>
    /// Chooses an AI move and spends one unit of its budgets. While noOfBlind is positive it plays
    /// blind, or riseBlind when noOfRiseBlind remains and rising is allowed; after that it prefers
    /// rise, then chal, then show or side show, then pack. Example with noOfBlind 2, noOfRise 1,
    /// noOfChal 2, noOfSS 1 and rising allowed: blind, blind, riseChal, chal, chal, show_sideShow,
    /// pack.
    /// </summary>
    public string doAction()
    {
        Player player = playing[startPlayer];
        if (player.noOfBlind <= 0)
        {
            // isSeen is true only on the first turn after the blind phase, while isBlind is still
            // set; later turns set it false.
            if (player.isBlind)
            {
                player.isSeen = true;
                player.isBlind = false;
            }
            else
            {
                player.isSeen = false;
            }
            if (player.noOfRise != 0)
            {
                player.noOfRise--;
                // When the boot can no longer double, a planned rise becomes a plain chal but
                // still uses up one rise.
                if (isRise)
                {
                    return "riseChal";
                }
                else
                {
                    return "chal";
                }
            }
            else if (player.noOfChal != 0)
            {
                player.noOfChal--;
                return "chal";
            }
            else if (player.noOfSS != 0)
            {
                player.noOfSS--;
                return "show_sideShow";
            }
            else
            {
                return "pack";
            }
        }
        else
        {
            player.isBlind = true;
            print(player.playerNo + "player blind update" + player.noOfBlind);
            if (player.noOfRiseBlind != 0)
            {
                player.noOfRiseBlind--;
                player.noOfBlind--;
                if (isRise)
                {
                    return "riseBlind";
                }
                else
                {
                    return "blind";
                }
            }
            else
            {
                player.noOfBlind--;
                return "blind";
            }
        }
    }

    /// <summary>
    /// AI blind rise: doubles the boot, then charges the new boot; a boot of 200 becomes 400, and
    /// 400 goes into the pot.
    /// </summary>
    public void rise_blind()
    {
        currentBootAmount *= 2;
        playing[startPlayer].currentAmount -= currentBootAmount;
        currentStackAmount += currentBootAmount;
        print("player::" + startPlayer + "rise_blind:::");
    }
    /// <summary>
    /// AI chal: charges twice the boot, shows the amount on the seat's money display for 3 s and
    /// reports it in the status text; at boot 200 it costs 400.
    /// </summary>
    public void chal()
    {
        playing[startPlayer].currentAmount -= 2 * currentBootAmount;
        currentStackAmount += 2 * currentBootAmount;
        StartCoroutine(objectActiveForTime(3f, playing[startPlayer].obj.transform.GetChild(6).GetChild(0).gameObject));
        playing[startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + 2 * currentBootAmount, "CHAL");
        lodingText.text = playing[startPlayer].name + " played CHAL of ₹" + 2 * currentBootAmount;
        print("player::" + startPlayer + "chal:::");
    }
    /// <summary>
    /// After the delay, plays the seen animation on the acting AI's cards and resets the
    /// card-holder scale of seats 1 and 2 that have seen. If the seat's RPB has isCalledSeen set,
    /// the show or side show follows at once through ss, and the flag is cleared so it runs only
    /// once.
    /// </summary>
    public IEnumerator seen(float time)
    {
        yield return new WaitForSeconds(time);
        // startPlayer is read after the wait, so this acts on whoever holds the turn at that
        // moment.
        Player obj = playing[startPlayer];
        if (obj.isSeenDone)
        {
            if (obj.playerNo == 1 || obj.playerNo == 2)
            {
                obj.obj.transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            }
        }
        if (obj.isSeenDone)
        {
            if (obj.playerNo == 1 || obj.playerNo == 2)
            {
                obj.obj.transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            }
        }
        obj.cardObject1.GetComponent<Card>().playSeenAnimation();
        obj.cardObject2.GetComponent<Card>().playSeenAnimation();
        obj.cardObject3.GetComponent<Card>().playSeenAnimation();
        if (playing[startPlayer].obj.transform.GetChild(0).gameObject.GetComponent<RPB>().isCalledSeen == true)
        {
            ss();
            playing[startPlayer].obj.transform.GetChild(0).gameObject.GetComponent<RPB>().isCalledSeen=false;
        }
    }
    /// <summary>
    /// AI seen rise: doubles the boot first and then charges twice the new value; boot 200 becomes
    /// 400 and the player pays 800.
    /// </summary>
    public void rise_chal()
    {
        print("player::" + startPlayer + "rise_Chal:::");
        currentBootAmount *= 2;
        currentStackAmount += 2 * currentBootAmount;
        playing[startPlayer].currentAmount -= 2 * currentBootAmount;
        StartCoroutine(objectActiveForTime(3f, playing[startPlayer].obj.transform.GetChild(6).GetChild(0).gameObject));
        playing[startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + 2 * currentBootAmount, "RISE");
        lodingText.text = playing[startPlayer].name + " Rised of ₹" + 2 * currentBootAmount;
    }
    /// <summary>
    /// AI blind: charges the boot once and shows it on the seat's money display and in the status
    /// text.
    /// </summary>
    public void blind()
    {
        print("player::" + startPlayer + "blind:::");
        playing[startPlayer].currentAmount -= currentBootAmount;
        currentStackAmount += currentBootAmount;
        StartCoroutine(objectActiveForTime(3f, playing[startPlayer].obj.transform.GetChild(6).GetChild(0).gameObject));
        playing[startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + currentBootAmount, "BLIND");
        lodingText.text = playing[startPlayer].name + " played BLIND of ₹" + currentBootAmount;
    }
    /// <summary>
    /// AI show or side show: charges the boot. With more than two players it checks the player
    /// before in playing: if that one has not seen, the RPB action is switched to chal, otherwise a
    /// side show against that index is handed to the RPB. With two left only the charge happens
    /// here.
    /// </summary>
    public void ss()
    {
        print("player::" + startPlayer + "show:::" + playing.Count);
        playing[startPlayer].currentAmount -= currentBootAmount;
        currentStackAmount += currentBootAmount;
        if (playing.Count > 2)
        {
            GameObject loding = playing[startPlayer].obj.transform.GetChild(0).gameObject;
            if (!playing[previousNo(startPlayer, playing.Count - 1)].isSeenDone)
            {
                loding.GetComponent<RPB>().action = "chal";
            }
            else
            {
                loding.GetComponent<RPB>().AISideShow(previousNo(startPlayer, playing.Count - 1));
            }
        }
    }
    /// <summary>
    /// Settles a show between playing[0] and playing[1] only: the strictly higher level wins, so a
    /// tie goes to playing[1]. The winner gets the pot, both hands are shown face up, the boot
    /// resets, the acting timer stops, turns halt and ReStart runs after 5 s.
    /// </summary>
    public void ssShideShow()
    {
        StartCoroutine(objectActiveForTime(3f, playing[startPlayer].obj.transform.GetChild(6).GetChild(0).gameObject));
        playing[startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + currentBootAmount, "SHOW");
        print("2 shide show");
        int cardLevel1 = cardLevelCheack(playing[0].cardObject1.GetComponent<Card>().thisCard, playing[0].cardObject2.GetComponent<Card>().thisCard, playing[0].cardObject3.GetComponent<Card>().thisCard);
        int cardLevel2 = cardLevelCheack(playing[1].cardObject1.GetComponent<Card>().thisCard, playing[1].cardObject2.GetComponent<Card>().thisCard, playing[1].cardObject3.GetComponent<Card>().thisCard);
        if (cardLevel1 > cardLevel2)
        {
            // me_win must read the pot before it moves to the winner and is cleared.
            if (playing[0].playerNo == 3)
            {
                me_win();
            }
            StartCoroutine(objectActiveForTime(3f, playing[0].obj.transform.GetChild(5).gameObject));
            playing[0].currentAmount += currentStackAmount;
            currentStackAmount = 0;
            lodingText.text = playing[0].name + " WIN";
            currentBootAmount = minBootAmount;
            Player player = playing[1];
            player.cardObject1.GetComponent<Image>().sprite = player.cardObject1.GetComponent<Card>().thisCard.cardImage;
            player.cardObject2.GetComponent<Image>().sprite = player.cardObject2.GetComponent<Card>().thisCard.cardImage;
            player.cardObject3.GetComponent<Image>().sprite = player.cardObject3.GetComponent<Card>().thisCard.cardImage;
            player = playing[0];
            player.cardObject1.GetComponent<Image>().sprite = player.cardObject1.GetComponent<Card>().thisCard.cardImage;
            player.cardObject2.GetComponent<Image>().sprite = player.cardObject2.GetComponent<Card>().thisCard.cardImage;
            player.cardObject3.GetComponent<Image>().sprite = player.cardObject3.GetComponent<Card>().thisCard.cardImage;
        }
        else
        {
            if (playing[1].playerNo == 3)
            {
                me_win();
            }
            StartCoroutine(objectActiveForTime(3f, playing[1].obj.transform.GetChild(5).gameObject));
            lodingText.text = playing[1].name + " WIN";
            playing[1].currentAmount += currentStackAmount;
            currentStackAmount = 0;
            currentBootAmount = minBootAmount;
            Player player = playing[0];
            player.cardObject1.GetComponent<Image>().sprite = player.cardObject1.GetComponent<Card>().thisCard.cardImage;
            player.cardObject2.GetComponent<Image>().sprite = player.cardObject2.GetComponent<Card>().thisCard.cardImage;
            player.cardObject3.GetComponent<Image>().sprite = player.cardObject3.GetComponent<Card>().thisCard.cardImage;
            player = playing[1];
            player.cardObject1.GetComponent<Image>().sprite = player.cardObject1.GetComponent<Card>().thisCard.cardImage;
            player.cardObject2.GetComponent<Image>().sprite = player.cardObject2.GetComponent<Card>().thisCard.cardImage;
            player.cardObject3.GetComponent<Image>().sprite = player.cardObject3.GetComponent<Card>().thisCard.cardImage;
        }
        if (playing[1].isSeenDone)
        {
            if (playing[1].playerNo == 1 || playing[1].playerNo == 2)
            {
                playing[1].obj.transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            }
        }
        if (playing[0].isSeenDone)
        {
            if (playing[0].playerNo == 1 || playing[0].playerNo == 2)
            {
                playing[0].obj.transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            }
        }
        playing[startPlayer].obj.transform.GetChild(0).gameObject.GetComponent<RPB>().stop2();
        isNext = false;
        StartCoroutine(ReStart(5));


    }
    /// <summary>
    /// An AI at index no packs. With two left the other player wins the pot, chosen by whether
    /// startPlayer is 0, so no should be the acting index. Otherwise the seat shows the pack
    /// marker, hides its cards and leaves playing, and startPlayer is shifted so the next nextNo
    /// lands on the right player.
    /// </summary>
    public void pack(int no)
    {
        GameObject player1 = playing[no].obj;
        GameObject loding = playing[no].obj.transform.GetChild(0).gameObject;
        if (playing.Count == 2)
        {
            // With two left, the timer stops and isStart halts Update's turn logic before the
            // payout.
            loding.GetComponent<RPB>().stop2();
            UI.SetActive(false);
            isStart = false;
            if (startPlayer == 0)
            {
                if (playing[1].playerNo == 3)
                {
                    me_win();
                }
                playing[1].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[1].currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                StartCoroutine(ReStart(4));
            }
            else
            {
                if (playing[0].playerNo == 3)
                {
                    me_win();
                }
                playing[0].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[0].currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                StartCoroutine(ReStart(4));
            }
        }
        else
        {
            loding.GetComponent<RPB>().stop2();
            print("player::" + startPlayer + "pack:::");
            player1.transform.GetChild(1).GetComponent<SetPack>().setPack();
            player1.transform.GetChild(3).gameObject.SetActive(false);
            playing.Remove(playing[no]);
            // If the removed index came after startPlayer, nextNo followed by previousNo leaves
            // startPlayer unchanged. If the acting player packed, startPlayer steps back one,
            // wrapping 0 to the new last index, so the next nextNo reaches the player who moved
            // into the freed slot. Example: with 4 players and startPlayer 2 packing, startPlayer
            // becomes 1, and the next turn goes to the player who was at index 3.
            if (no > startPlayer)
            {
                startPlayer = nextNo(startPlayer);
            }
            startPlayer = previousNo(startPlayer, playing.Count - 1);
        }

    }
    /// <summary>
    /// Plays the avatar's pack animation, waits, then settles like pack; in the multi-player case
    /// it hides the whole seat.
    /// </summary>
    public IEnumerator packAnimationTime(float time, int no)
    {
        playing[no].obj.transform.GetChild(1).GetComponent<StartingAnimation>().playPackAnimation();
        yield return new WaitForSeconds(time);
        GameObject loding = playing[no].obj.transform.GetChild(0).gameObject;
        if (playing.Count == 2)
        {
            loding.GetComponent<RPB>().stop2();
            UI.SetActive(false);
            if (startPlayer == 0)
            {
                if (playing[1].playerNo == 3)
                {
                    me_win();
                }
                playing[1].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[1].currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                StartCoroutine(ReStart(4));
            }
            else
            {
                if (playing[0].playerNo == 3)
                {
                    me_win();
                }
                playing[0].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[0].currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                StartCoroutine(ReStart(4));
            }
        }
        else
        {
            loding.GetComponent<RPB>().stop2();
            print("player::" + startPlayer + "pack:::");
            playing[no].obj.SetActive(false);

            playing[no].obj.transform.GetChild(3).gameObject.SetActive(false);

            playing.Remove(playing[no]);
            // startPlayer can become -1 here when index 0 packs; nextNo(-1) returns 0, the player
            // now in that slot.
            startPlayer--;
        } 
    }
    /// <summary>
    /// Local chal: charges twice the boot to the acting entry, which must be the local player,
    /// stops the local timer, hides the buttons and saves the new balance to PlayerPrefs, where
    /// Update reads it for the label and the cash check.
    /// </summary>
    public void me_chal()
    {
        playing[startPlayer].currentAmount -= 2 * currentBootAmount;
        currentStackAmount += 2 * currentBootAmount;
        StartCoroutine(objectActiveForTime(3f, playing[startPlayer].obj.transform.GetChild(6).GetChild(0).gameObject));
        playing[startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + 2 * currentBootAmount, "CHAL");
        lodingText.text = playing[startPlayer].name + " played CHAL of ₹" + 2 * currentBootAmount;
        GameObject loding = mePlayer.transform.GetChild(0).gameObject;
        loding.GetComponent<RPB>().stop();
        UI.SetActive(false);
        PlayerPrefs.SetInt("playerAmount", playing[startPlayer].currentAmount);
    }
    /// <summary>
    /// Local blind: charges the boot once, then stops the timer, hides the buttons and saves the
    /// balance as me_chal does.
    /// </summary>
    public void me_blind()
    {
        playing[startPlayer].currentAmount -= currentBootAmount;
        currentStackAmount += currentBootAmount;
        StartCoroutine(objectActiveForTime(3f, playing[startPlayer].obj.transform.GetChild(6).GetChild(0).gameObject));
        playing[startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + currentBootAmount, "BLIND");
        lodingText.text = playing[startPlayer].name + " played BLIND of ₹" + currentBootAmount;
        GameObject loding = mePlayer.transform.GetChild(0).gameObject;
        loding.GetComponent<RPB>().stop();
        UI.SetActive(false);
        PlayerPrefs.SetInt("playerAmount", playing[startPlayer].currentAmount);
    }
    /// <summary>
    /// Marks the local player as seen: Update then prices chal at 2x and rise at 4x the boot, and
    /// the show button can appear. It shows the local cards face up and switches the first button
    /// to the chal sprite, without charging anything or ending the turn.
    /// </summary>
    public void me_See()
    {
        isSeen = true;
        seeButton.SetActive(false);
        foreach (Player player in playing)
        {
            if (player.playerNo == 3)
            {
                player.isSeenDone = true;
                player.cardObject1.GetComponent<Image>().sprite = player.cardObject1.GetComponent<Card>().thisCard.cardImage;
                player.cardObject2.GetComponent<Image>().sprite = player.cardObject2.GetComponent<Card>().thisCard.cardImage;
                player.cardObject3.GetComponent<Image>().sprite = player.cardObject3.GetComponent<Card>().thisCard.cardImage;
                player.cardObject1.GetComponent<Card>().playSeenAnimation();
                player.cardObject2.GetComponent<Card>().playSeenAnimation();
                player.cardObject3.GetComponent<Card>().playSeenAnimation();
            }
        }
        UI.transform.GetChild(0).GetComponent<Image>().sprite = chalSprite;
    }
    /// <summary>
    /// Local rise: doubles the boot first, then charges 2x the new boot if seen or the new boot if
    /// blind; at boot 100 that is 400 seen or 200 blind, matching the labels Update shows.
    /// </summary>
    public void me_rise()
    {
        currentBootAmount *= 2;
        StartCoroutine(objectActiveForTime(3f, playing[startPlayer].obj.transform.GetChild(6).GetChild(0).gameObject));
        if (isSeen)
        {
            playing[startPlayer].currentAmount -= 2 * currentBootAmount;
            currentStackAmount += 2 * currentBootAmount;
            playing[startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + 2 * currentBootAmount, "RISE");
            lodingText.text = playing[startPlayer].name + " Rised of ₹" + 2 * currentBootAmount;
        }
        else
        {
            playing[startPlayer].currentAmount -= currentBootAmount;
            currentStackAmount += currentBootAmount;
            playing[startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + currentBootAmount, "RISE");
            lodingText.text = playing[startPlayer].name + " Rised of ₹" + currentBootAmount;
        }

        GameObject loding = playing[startPlayer].obj.transform.GetChild(0).gameObject;
        loding.GetComponent<RPB>().stop();
        UI.SetActive(false);
        PlayerPrefs.SetInt("playerAmount", playing[startPlayer].currentAmount);
    }
    /// <summary>
    /// Local pack. With two left the other entry takes the pot and ReStart runs after 4 s; me_win
    /// is not called because the local player lost. Otherwise the local player leaves playing and
    /// startPlayer steps back one, so the next nextNo reaches the player who took the freed slot.
    /// </summary>
    public void me_pack()
    {
        if (playing.Count == 2)
        {
            GameObject loding = playing[startPlayer].obj.transform.GetChild(0).gameObject;
            loding.GetComponent<RPB>().stop2();
            UI.SetActive(false);
            if (startPlayer == 0)
            {
                playing[1].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[1].currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                StartCoroutine(ReStart(4));
            }
            else
            {
                playing[0].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[0].currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                StartCoroutine(ReStart(4));
            }
        }
        else
        {
            GameObject loding = mePlayer.transform.GetChild(0).gameObject;
            mePlayer.transform.GetChild(1).GetComponent<SetPack>().setPack();
            playing.Remove(playing[startPlayer]);
            // When the local player was at index 0 this leaves -1, and nextNo(-1) returns 0.
            startPlayer--;
            loding.GetComponent<RPB>().stop();
            UI.SetActive(false);
        }
    }
    /// <summary>
    /// Same result as me_pack, applied after the avatar's pack animation and the given delay; the
    /// two-player branch ends the coroutine early.
    /// </summary>
    public IEnumerator me_packAnimation(float time)
    {
        playing[startPlayer].obj.transform.GetChild(1).GetComponent<StartingAnimation>().playPackAnimation();
        yield return new WaitForSeconds(time);
        if (playing.Count == 2)
        {
            GameObject loding = playing[startPlayer].obj.transform.GetChild(0).gameObject;
            loding.GetComponent<RPB>().stop2();
            UI.SetActive(false);
            if (startPlayer == 0)
            {
                playing[1].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[1].currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                StartCoroutine(ReStart(4));
            }
            else
            {
                playing[0].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[0].currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                StartCoroutine(ReStart(4));
            }
            yield break;
        }
                GameObject lodingg = mePlayer.transform.GetChild(0).gameObject;
                mePlayer.transform.GetChild(1).GetComponent<SetPack>().setPack();
                playing.Remove(playing[startPlayer]);
                startPlayer--;
                lodingg.GetComponent<RPB>().stop();
                UI.SetActive(false);
            
    }
    /// <summary>
    /// Local show or side show: charges the boot. With more than two players it asks the acting
    /// seat's RPB to start a side show with the previous index. With two it settles at once as
    /// ssShideShow does: the strictly higher level wins and a tie goes to playing[1]. At the end
    /// the acting entry's balance is saved.
    /// </summary>
    public void me_show_shideShow()
    {
        print("sideShoo");
        playing[startPlayer].currentAmount -= currentBootAmount;
        currentStackAmount += currentBootAmount;
        playing[startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + currentBootAmount, "S SHOW");
        StartCoroutine(objectActiveForTime(3f, playing[startPlayer].obj.transform.GetChild(6).GetChild(0).gameObject));
        GameObject loding = playing[startPlayer].obj.transform.GetChild(0).gameObject;
        print("sideShoo" + playing.Count);
        if (playing.Count > 2)
        {
            loding.GetComponent<RPB>().sideShowEnable(previousNo(startPlayer, playing.Count - 1));
        }
        else
        {
            int cardLevel1 = cardLevelCheack(playing[0].cardObject1.GetComponent<Card>().thisCard, playing[0].cardObject2.GetComponent<Card>().thisCard, playing[0].cardObject3.GetComponent<Card>().thisCard);
            int cardLevel2 = cardLevelCheack(playing[1].cardObject1.GetComponent<Card>().thisCard, playing[1].cardObject2.GetComponent<Card>().thisCard, playing[1].cardObject3.GetComponent<Card>().thisCard);
            print("LEVEL sideShoo" + cardLevel1 + ",,,,,,," + cardLevel2);
            if (cardLevel1 > cardLevel2)
            {
                if (playing[0].playerNo == 3)
                {
                    me_win();
                }
                playing[0].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[0].currentAmount += currentStackAmount;
                lodingText.text = playing[0].name + " WIN ";
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                Player player = playing[1];
                player.cardObject1.GetComponent<Image>().sprite = player.cardObject1.GetComponent<Card>().thisCard.cardImage;
                player.cardObject2.GetComponent<Image>().sprite = player.cardObject2.GetComponent<Card>().thisCard.cardImage;
                player.cardObject3.GetComponent<Image>().sprite = player.cardObject3.GetComponent<Card>().thisCard.cardImage;
                player = playing[0];
                player.cardObject1.GetComponent<Image>().sprite = player.cardObject1.GetComponent<Card>().thisCard.cardImage;
                player.cardObject2.GetComponent<Image>().sprite = player.cardObject2.GetComponent<Card>().thisCard.cardImage;
                player.cardObject3.GetComponent<Image>().sprite = player.cardObject3.GetComponent<Card>().thisCard.cardImage;
            }
            else
            {
                lodingText.text = playing[1].name + " WIN ";
                if (playing[1].playerNo == 3)
                {
                    me_win();
                }
                playing[1].obj.transform.GetChild(5).gameObject.SetActive(true);
                playing[1].currentAmount += currentStackAmount;
                currentStackAmount = 0;
                currentBootAmount = minBootAmount;
                Player player = playing[0];
                player.cardObject1.GetComponent<Image>().sprite = player.cardObject1.GetComponent<Card>().thisCard.cardImage;
                player.cardObject2.GetComponent<Image>().sprite = player.cardObject2.GetComponent<Card>().thisCard.cardImage;
                player.cardObject3.GetComponent<Image>().sprite = player.cardObject3.GetComponent<Card>().thisCard.cardImage;
                player = playing[1];
                player.cardObject1.GetComponent<Image>().sprite = player.cardObject1.GetComponent<Card>().thisCard.cardImage;
                player.cardObject2.GetComponent<Image>().sprite = player.cardObject2.GetComponent<Card>().thisCard.cardImage;
                player.cardObject3.GetComponent<Image>().sprite = player.cardObject3.GetComponent<Card>().thisCard.cardImage;
            }
            loding.GetComponent<RPB>().stop2();
            UI.SetActive(false);
            StartCoroutine(ReStart(5));

        }
        // Overwrites the stored balance with the acting entry's in-memory amount, after me_win may
        // already have added the pot to the stored value.
        PlayerPrefs.SetInt("playerAmount", playing[startPlayer].currentAmount);
    }
    /// <summary>
    /// Records a local win: adds one to the stored win count, raises the stored best pot if this
    /// pot is larger and adds the pot to the stored balance; a balance of 5000 and a pot of 1200
    /// give 6200. Callers must run it before clearing currentStackAmount.
    /// </summary>
    void me_win()
    {
        PlayerPrefs.SetInt("gameWon", PlayerPrefs.GetInt("gameWon") + 1);
        gameWon = PlayerPrefs.GetInt("gameWon");
        int bestPot = PlayerPrefs.GetInt("bestPot");
        if (bestPot < currentStackAmount)
        {
            PlayerPrefs.SetInt("bestPot", currentStackAmount);
        }
        PlayerPrefs.SetInt("playerAmount", (PlayerPrefs.GetInt("playerAmount") + currentStackAmount));
    }
    /// <summary>
    /// Players still in the round, in seat order; nextNo and previousNo work on its indexes, and
    /// packs remove entries from it.
    /// </summary>
    public List<Player> playing;
    /// <summary>
    /// Index in playing of the player whose turn it is; Update advances it before each turn.
    /// </summary>
    public int startPlayer;
    /// <summary>
    /// Update starts a turn when this is true and clears it right away; within this class only
    /// startPlaying sets it true.
    /// </summary>
    public bool isNext;
    /// <summary>
    /// Next index in playing with wraparound: with 3 players, 2 goes to 0. Any value below the last
    /// index moves up one, so -1 becomes 0.
    /// </summary>
    public int nextNo(int current)
    {
        current = current + 1;
        if (current > (playing.Count - 1))
        {
            return 0;
        }
        else
        {
            return current;
        }
    }
    /// <summary>
    /// Previous index, wrapping to maxRange, which callers pass as playing.Count - 1; with 4
    /// players, 0 goes to 3.
    /// </summary>
    public int previousNo(int currentNo, int maxRange)
    {
        currentNo = currentNo - 1;
        if (currentNo < 0)
        {
            return maxRange;
        }
        else
        {
            return currentNo;
        }
    }

    /// <summary>
    /// Scores three cards as one number, where a bigger number is a better hand: high card up to
    /// 13, pair 14-26, colour (same suit) 27-39, sequence 40-51, pure sequence 53-64, trail 66-78.
    /// Within a class the rank is added after cardNo makes the ace the top value, 13. Example: 7,
    /// 8, 9 of mixed suits scores cardNo(8) + 39 = 46.
    /// </summary>
    public int cardLevelCheack(SimpleCard c1, SimpleCard c2, SimpleCard c3)
    {
        int cardLevel = 0;
        print(c1.cardName + c1.cardNo + "    ," + c2.cardName + c2.cardNo + "      ," + c3.cardName + c3.cardNo);
        // Trail is tested first, then same suit (pure sequence or colour), then sequence, then
        // each pair of positions; the same-suit test must come before the plain sequence test,
        // because a pure sequence also matches it.
        if (c1.cardNo == c2.cardNo && c1.cardNo == c3.cardNo)
        {
            cardLevel = cardNo(c1.cardNo) + 65;
        }
        else if (c1.cardName == c2.cardName && c1.cardName == c3.cardName)
        {
            if (isSequence(c1.cardNo, c2.cardNo, c3.cardNo))
            {
                cardLevel = cardNo(middleCard(c1.cardNo, c2.cardNo, c3.cardNo)) + 52;
            }
            else
            {
                cardLevel = highCard(cardNo(c1.cardNo), cardNo(c2.cardNo), cardNo(c3.cardNo)) + 26;
            }
        }
        else if (isSequence(c1.cardNo, c2.cardNo, c3.cardNo))
        {
            cardLevel = cardNo(middleCard(c1.cardNo, c2.cardNo, c3.cardNo)) + 39;
        }
        else if (c1.cardNo == c2.cardNo)
        {
            cardLevel = cardNo(c1.cardNo) + 13;
        }
        else if (c1.cardNo == c3.cardNo)
        {
            cardLevel = cardNo(c1.cardNo) + 13;
        }
        else if (c2.cardNo == c3.cardNo)
        {
            cardLevel = cardNo(c2.cardNo) + 13;
        }
        else
        {
            cardLevel = highCard(cardNo(c1.cardNo), cardNo(c2.cardNo), cardNo(c3.cardNo));
        }
        print("level:" + cardLevel);
        return cardLevel;
    }
    /// <summary>
    /// Maps card numbers to rank values with the ace high: 1 becomes 13, 2 becomes 1, and 13
    /// becomes 12.
    /// </summary>
    int cardNo(int cardNo)
    {
        if (cardNo == 1)
        {
            return 13;
        }
        return cardNo - 1;
    }
    /// <summary>
    /// Largest of three values; when two are equal the later one is returned, which has the same
    /// value.
    /// </summary>
    int highCard(int a, int b, int c)
    {
        if (a > b)
        {
            if (a > c)
            {
                return a;
            }
            else
            {
                return c;
            }
        }
        else
        {
            if (b > c)
            {
                return b;
            }
            else
            {
                return c;
            }
        }
    }
    // Q-K-A: the ace counts high, and the king is the middle card
    int middleCard(int a, int b, int c)
    {
        // Any other sequence is consecutive, so the mean is the middle number: 4 + 5 + 6 = 15
        // gives 5, and A-2-3 gives 2.
        if (a + b + c == 26)
        {
            return 13;
        }
        return (a + b + c) / 3;
    }
    /// <summary>
    /// True for three distinct consecutive card numbers, plus Q-K-A with the ace high; with one
    /// ace, the other two must sum to 25, which only 12 and 13 do. Example: 3, 5, 4 fails the first
    /// adjacency test but passes the later pair of checks.
    /// </summary>
    bool isSequence(int a, int b, int c)
    {
        if (a == b || b == c || a == c)
        {
            return false;
        }
        if ((a == 1 || b == 1 || c == 1) && a + b + c == 26)
        {
            return true;
        }
        if (Mathf.Abs(a - b) == 1)
        {
            if (Mathf.Abs(b - c) == 1)
            {
                return true;
            }
            else if (Mathf.Abs(a - c) == 1)
            {
                return true;
            }
        }
        else if (Mathf.Abs(a - c) == 1 && Mathf.Abs(b - c) == 1)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Requests a fixed web address with the WWW class and passes false to the callback when the
    /// request ends with an error, true otherwise.
    /// </summary>
    IEnumerator checkInternetConnection(Action<bool> action)
    {
        Debug.Log("yoo yoo");
        WWW www = new WWW("http://www.studio.example");
        yield return www;
        if (www.error != null)
        {
            action(false);
        }
        else
        {
            action(true);
        }
    }
    #region Restart
    /// <summary>
    /// Ends a round: plays the win sound, waits, then resets the buttons, the seen flag and every
    /// seat to its pre-deal state (card backs, default size and scale, pack marker removed, seats
    /// hidden), and resets boot and pot. Clearing isConnectedBool lets Update's next good
    /// connectivity check deal a new round. It then tries to show an interstitial ad.
    /// </summary>
    public IEnumerator ReStart(float time)
    {
        playWinSound();
        yield return new WaitForSeconds(time);
        chatAi.isPlaying = false;
        UI.transform.GetChild(0).GetComponent<Image>().sprite = blindSprite;
        isSeen = false;
        UI.SetActive(false);
        lodingText.text = "Search Table...";
        isStart = false;
        foreach (Player player in players)
        {
            player.obj.transform.GetChild(7).gameObject.SetActive(false);
            player.cardObject1.SetActive(false);
            player.cardObject2.SetActive(false);
            player.cardObject3.SetActive(false);
            player.obj.transform.GetChild(0).gameObject.SetActive(false);
            player.obj.SetActive(false);
            player.obj.transform.GetChild(5).gameObject.SetActive(false);
            player.cardObject1.GetComponent<Image>().sprite = BackCard;
            player.cardObject2.GetComponent<Image>().sprite = BackCard;
            player.cardObject3.GetComponent<Image>().sprite = BackCard;
            player.cardObject1.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 60);
            player.cardObject2.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 60);
            player.cardObject3.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 60);
            player.cardObject1.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            player.cardObject2.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            player.cardObject3.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            // Seats 1 and 2 start each round with their card holder mirrored on x.
            if (player.playerNo == 1 || player.playerNo == 2)
            {
                player.obj.transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1);
            }
            player.obj.transform.GetChild(1).GetComponent<SetPack>().removePack();
            player.isSeenDone = false;
            player.obj.transform.GetChild(3).gameObject.SetActive(true);
        }
        seeButton.SetActive(false);
        currentBootAmount = minBootAmount;
        currentStackAmount = 0;
        isConnectedBool = false;
        try
        {
            googleAd.ShowInterAd();
        }
        catch (Exception e)
        {

        }
    }
    /// <summary>
    /// Same table reset as ReStart, but without the sound or the ad and without clearing
    /// isConnectedBool; Update calls it just before setting isAwake and sets isConnectedBool true
    /// itself.
    /// </summary>
    public IEnumerator ReStart2(float time)
    {
        
        yield return new WaitForSeconds(time);
        chatAi.isPlaying = false;
        UI.transform.GetChild(0).GetComponent<Image>().sprite = blindSprite;
        isSeen = false;
        UI.SetActive(false);
        lodingText.text = "Play...";
        isStart = false;
        foreach (Player player in players)
        {
            player.obj.transform.GetChild(7).gameObject.SetActive(false);

            player.cardObject1.SetActive(false);
            player.cardObject2.SetActive(false);
            player.cardObject3.SetActive(false);
            player.obj.transform.GetChild(0).gameObject.SetActive(false);
            player.obj.SetActive(false);
            player.obj.transform.GetChild(5).gameObject.SetActive(false);
            player.cardObject1.GetComponent<Image>().sprite = BackCard;
            player.cardObject2.GetComponent<Image>().sprite = BackCard;
            player.cardObject3.GetComponent<Image>().sprite = BackCard;
            player.cardObject1.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 60);
            player.cardObject2.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 60);
            player.cardObject3.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 60);
            player.cardObject1.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            player.cardObject2.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            player.cardObject3.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            if (player.playerNo == 1 || player.playerNo == 2)
            {
                player.obj.transform.GetChild(3).GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1);
            }
            player.obj.transform.GetChild(1).GetComponent<SetPack>().removePack();
            player.isSeenDone = false;
            player.obj.transform.GetChild(3).gameObject.SetActive(true);
        }
        seeButton.SetActive(false);
        currentBootAmount = minBootAmount;
        currentStackAmount = 0;
     
    }
    #endregion
    /// <summary>
    /// Plays the win clip on the AudioSource added in Start; PlayOneShot does not cut off other
    /// sounds on that source.
    /// </summary>
    public void playWinSound()
    {
        myAudioSource.PlayOneShot(winSound);
    }
}
