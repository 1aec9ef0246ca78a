/*
 * Runs one turn's countdown and settles side shows, working on the shared TableRoomManager found
 * in Start. Each frame, Update advances currentAmount toward time, refreshes the countdown text
 * and fill bar, and handles a seen event or a pending side-show request. Once time is reached, it
 * performs the stored action and deactivates the object. A side show either waits a delay chosen
 * from levelOfRise and then compares hands with cardLevelCheack, or opens the allow/deny panel
 * when the target seat has playerNo 3. After a comparison, the losing seat is packed and removed
 * from playing, startPlayer is readjusted and isNext is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
public class RPB : MonoBehaviour
{
    public float speed = 1f;
    /// <summary>
    /// Expiry threshold for currentAmount. A seen event in Update raises it and AISideShow resets
    /// it to 40, while the countdown text and fill bar still use a fixed 40.
    /// </summary>
    public float time = 40f;
    public Button allowButton;
    public Button denyButton;
    public GameObject shideSeen;
    /// <summary>
    /// Set by start. Update clears it when it passes a show_sideShow request to tRM.ss, so that
    /// call happens only once.
    /// </summary>
    [HideInInspector]
    public bool isCalled;
    /// <summary>
    /// Allow and Deny act only while this is true, and every teardown path clears it.
    /// </summary>
    public bool thisActive = false;
    public GameObject pointer;
    public Transform LodingBar;
    public Transform TextIndi;
    public string action;
    public float currentAmount;
    public float sideShowStartTime;
    public float sideShowEndTime;
    bool isShideShowEnable, isShideShowDisable;
    TableRoomManager tRM;
    int sideShowSecound;
    /// <summary>
    /// Set when a seen event arrives while a show_sideShow request is still pending. That request
    /// then skips the tRM.ss call.
    /// </summary>
    public bool isCalledSeen;
    public bool isEnable;
    /// <summary>
    /// Armed while currentAmount is below 20 and cleared after the chat wait counters are bumped,
    /// so the bump happens once per crossing of 20.
    /// </summary>
    private bool isplayFast;
    public AudioClip timeSound;
    /// <summary>
    /// Needs a scene object named exactly TableRoomManager. If there is none, GameObject.Find
    /// returns null and the GetComponent call then throws.
    /// </summary>
    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        allowButton.onClick.AddListener(Allow);
        denyButton.onClick.AddListener(Deny);
        tRM = GameObject.Find("TableRoomManager").GetComponent<TableRoomManager>();
        currentAmount = 1;
        TextIndi.gameObject.SetActive(true);
        pointer.SetActive(true);
    }
    /// <summary>
    /// Stores the action that Update performs at expiry, then reruns Start, which puts
    /// currentAmount back to 1 and shows the indicator and pointer.
    /// </summary>
    public void start(string action)
    {
        isCalled = true;
        print("-----player ------action::" + action);
        this.action = action;
        Start();
    }
    private void onEnable()
    {
        sideShowStartTime = 0;
        sideShowEndTime = 0;
        isShideShowEnable = false;
        isShideShowDisable = false;


    }
    void onDisable()
    {

        currentAmount = 0;
        print("onDisable");
    }
    private void Awake()
    {
    }
    /// <summary>
    /// While currentAmount is below time, each frame ticks the countdown and reacts to seen and
    /// side-show events. The first frame at or past time performs the action and deactivates the
    /// object, which stops Update until the object is enabled again.
    /// </summary>
    void Update()
    {
        if (currentAmount < time)
        {
            currentAmount = currentAmount + (speed * Time.deltaTime);
            // Remaining seconds are measured against a fixed 40 and truncated by the cast, so
            // currentAmount 12.7 shows 27.
            TextIndi.GetComponent<Text>().text = "" + (int)(40 - currentAmount);

            // The first frame at 20 or more bumps the tRM.chatAi counters once. waitCount goes up
            // by 1 or 2 with equal odds, since Range(0, 2) returns 0 or 1, and waitCount2 always
            // goes up by 1.
            if (currentAmount >= 20)
            {
                if (isplayFast)
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        tRM.chatAi.waitCount = tRM.chatAi.waitCount + 1;
                        tRM.chatAi.waitCount2 = tRM.chatAi.waitCount2 + 1;
                    }
                    else
                    {
                        tRM.chatAi.waitCount = tRM.chatAi.waitCount + 2;
                        tRM.chatAi.waitCount2 = tRM.chatAi.waitCount2 + 1;
                    }
                    isplayFast = false;
                    print("0000000000000000000000000000000000000000");
                }
            }
            else
            {
                isplayFast = true;
            }
            // if player seen
            if (tRM.playing[tRM.startPlayer].isSeen)

            {
                // The int Range(3, 10) gives 3 to 9 s, which is added to time and capped near 35.
                // For example, time 20 with a draw of 4 gives time 24. Time 30 with a draw of 8
                // overshoots, so seenTime becomes 2 and time becomes 35. Time 40 with a draw of 5
                // gives seenTime 0, and time stays 40.
                float seenTime = UnityEngine.Random.Range(3, 10);
                print("====2responese Time===" + tRM.playing[tRM.startPlayer].responseTime);
                print("=====seenTime==" + seenTime);
                if (time + seenTime > 35)
                {
                    seenTime = Mathf.Max(35 - time - 3, 0);
                    time = Mathf.Max(time, 35);
                }
                else
                    time = time + seenTime;

                // Clearing isSeen limits this block to once per seen event.
                tRM.playing[tRM.startPlayer].isSeen = false;
                tRM.playing[tRM.startPlayer].isSeenDone = true;

                if (isCalled && action == "show_sideShow")
                {
                    isCalled = false;
                    isCalledSeen = true;
                }
                StartCoroutine(tRM.seen(seenTime));
            }
            // Handles a pending show_sideShow request once; clearing isCalled first stops later
            // frames from calling tRM.ss again.
            if (isCalled && action == "show_sideShow")
            {
                isCalled = false;

                tRM.ss();
            }
        }
        else
        {
            // At expiry, the stored action is performed for the current player. Every case except
            // show_sideShow and the empty action sets isNext, and an unknown name only sets
            // isNext.
            switch (action)
            {
                case "riseChal":
                    tRM.rise_chal();
                    tRM.isNext = true;
                    break;
                case "chal":
                    tRM.chal();
                    tRM.isNext = true;
                    break;
                case "show_sideShow":
                    tRM.ssShideShow();
                    break;
                case "pack":
                    tRM.pack(tRM.startPlayer);
                    tRM.isNext = true;
                    break;
                case "riseBlind":
                    tRM.rise_blind();
                    tRM.isNext = true;
                    break;
                case "blind":
                    tRM.blind();
                    tRM.isNext = true;
                    break;
                case "":
                    tRM.me_pack();
                    break;

                default:
                    tRM.isNext = true;

                    break;
            }
            pointer.SetActive(false);
            currentAmount = 0;
            TextIndi.gameObject.SetActive(false);
            thisActive = false;
            gameObject.SetActive(false);

        }


        // Also runs after teardown on the expiry frame, where currentAmount is 0, which leaves the
        // bar full for the next turn. At currentAmount 10 the bar is 0.75 full.
        LodingBar.GetComponent<Image>().fillAmount = 1 - (currentAmount / 40);

    }
    public void stop()
    {
        tRM.isNext = true;
        pointer.SetActive(false);
        currentAmount = 0;
        TextIndi.gameObject.SetActive(false);
        thisActive = false;
        gameObject.SetActive(false);
    }


    /// <summary>
    /// Teardown without setting isNext, for side-show paths that set isNext themselves.
    /// </summary>
    public void stop2()
    {
        pointer.SetActive(false);
        currentAmount = 0;
        TextIndi.gameObject.SetActive(false);
        thisActive = false;
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Starts a side show from the current player to tRM.playing[no], resetting time to 40 and
    /// saving no for sideShowDisable. Because the int Range excludes its upper bound, levelOfRise 1
    /// gives a delay of 3 to 29 s, 2 gives 1 to 9, 3 gives 3 to 6, 4 gives 8 to 11 and 5 gives 5 to
    /// 9; any other level keeps 3.
    /// </summary>
    public void AISideShow(int no)
    {
        print("--------AIShideShow int no::" + no + "-------playerCount" + tRM.playing.Count + "---starat player::" + tRM.startPlayer);
        time = 40;
        sideShowSecound = no;
        float waitingTime = 3;
        switch (tRM.playing[tRM.startPlayer].levelOfRise)
        {
            case 1:
                waitingTime = UnityEngine.Random.Range(3, 30);

                break;
            case 2:
                waitingTime = UnityEngine.Random.Range(1, 10);

                break;
            case 3:
                waitingTime = UnityEngine.Random.Range(3, 7);

                break;
            case 4:
                waitingTime = UnityEngine.Random.Range(8, 12);

                break;
            case 5:
                waitingTime = UnityEngine.Random.Range(5, 10);

                break;


        }

        // Subtracting currentAmount counts the delay from the start of the turn, so a draw of 5 at
        // currentAmount 2 waits 3 more seconds. A playerNo 3 target answers through the panel; any
        // other seat answers automatically.
        if (tRM.playing[no].playerNo != 3)
        {
            print("----------ShideShow AI to Ai");
            StartCoroutine(AISideShowEnable(waitingTime - currentAmount, no));
        }
        else
        {
            StartCoroutine(AIToPlayerShideShow(waitingTime - currentAmount, no));
        }
    }
    /// <summary>
    /// Shows the panel whose buttons call Allow and Deny.
    /// </summary>
    IEnumerator AIToPlayerShideShow(float waitTime, int no)
    {
        yield return new WaitForSeconds(waitTime);
        shideSeen.SetActive(true);
    }

    /// <summary>
    /// Accepts a side show aimed at the playerNo 3 seat, or at index 0 if no seat has that number.
    /// The higher card level wins and a tie goes to the current player, whose cards are revealed
    /// either way.
    /// </summary>
    private void Allow()
    {

        if (thisActive)
        {
            int secoundPlayerNo = 0;
            for (int i = 0; i < tRM.playing.Count; i++)
            {
                if (tRM.playing[i].playerNo == 3)
                {
                    secoundPlayerNo = i;
                    break;
                }
            }
            shideSeen.SetActive(false);

            int cardLevel = tRM.cardLevelCheack(tRM.playing[tRM.startPlayer].cardObject1.GetComponent<Card>().thisCard, tRM.playing[tRM.startPlayer].cardObject2.GetComponent<Card>().thisCard, tRM.playing[tRM.startPlayer].cardObject3.GetComponent<Card>().thisCard);
            int cardLevel2 = tRM.cardLevelCheack(tRM.playing[secoundPlayerNo].cardObject1.GetComponent<Card>().thisCard, tRM.playing[secoundPlayerNo].cardObject2.GetComponent<Card>().thisCard, tRM.playing[secoundPlayerNo].cardObject3.GetComponent<Card>().thisCard);


            tRM.playing[tRM.startPlayer].cardObject1.GetComponent<Image>().sprite = tRM.playing[tRM.startPlayer].cardObject1.GetComponent<Card>().thisCard.cardImage;
            tRM.playing[tRM.startPlayer].cardObject2.GetComponent<Image>().sprite = tRM.playing[tRM.startPlayer].cardObject2.GetComponent<Card>().thisCard.cardImage;
            tRM.playing[tRM.startPlayer].cardObject3.GetComponent<Image>().sprite = tRM.playing[tRM.startPlayer].cardObject3.GetComponent<Card>().thisCard.cardImage;


            if (cardLevel < cardLevel2)
            {
                print("--------aplayer Win");

                tRM.playing[tRM.startPlayer].obj.transform.GetChild(7).gameObject.SetActive(false);
                tRM.playing[tRM.startPlayer].obj.transform.GetChild(1).GetComponent<SetPack>().setPack();
                tRM.playing.Remove(tRM.playing[tRM.startPlayer]);
                tRM.startPlayer = tRM.previousNo(tRM.startPlayer, tRM.playing.Count - 1);
                tRM.isNext = true;
                stop2();
            }
            else
            {
                // The playerNo 3 seat lost. nextNo is applied first only when the removed index is
                // above startPlayer, the case where List.Remove leaves startPlayer's own position
                // unshifted.
                tRM.playing[secoundPlayerNo].obj.transform.GetChild(1).GetComponent<SetPack>().setPack();
                tRM.playing.Remove(tRM.playing[secoundPlayerNo]);
                if (secoundPlayerNo > tRM.startPlayer)
                {
                    tRM.startPlayer = tRM.nextNo(tRM.startPlayer);
                }
                tRM.startPlayer = tRM.previousNo(tRM.startPlayer, tRM.playing.Count - 1);
                tRM.isNext = true;
                stop2();
            }


        }

        thisActive = false;
    }
    /// <summary>
    /// Refuses the side show: shows the denial text, hides the panel and ends the turn with isNext
    /// set, without comparing hands.
    /// </summary>
    private void Deny()
    {

        if (thisActive)
        {
            int secoundPlayerNo = 0;
            for (int i = 0; i < tRM.playing.Count; i++)
            {
                if (tRM.playing[i].playerNo == 3)
                {
                    secoundPlayerNo = i;
                    break;
                }
            }
            tRM.lodingText.text = "You Deny";
            print("-------Deny--------");
            shideSeen.SetActive(false);

            tRM.isNext = true;
            pointer.SetActive(false);
            currentAmount = 0;
            TextIndi.gameObject.SetActive(false);
            thisActive = false;
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Automatic side show between seats other than playerNo 3. A negative delay is clamped to 0.
    /// After the wait, it announces the request, shows a CHAL amount of twice currentBootAmount on
    /// the current player through objectActiveForTime (a boot of 10 shows ₹20), and shows the
    /// target's indicator.
    /// </summary>
    IEnumerator AISideShowEnable(float waitTime, int no)
    {

        if (waitTime < 0)
        {
            waitTime = 0;
        }

        print("-------time:" + time);
        print("----waitTime" + waitTime);
        yield return new WaitForSeconds(waitTime);
        tRM.lodingText.text = tRM.playing[tRM.startPlayer].name + " give SIDE SHOW to" + tRM.playing[no].name;
        StartCoroutine(tRM.objectActiveForTime(3, tRM.playing[tRM.startPlayer].obj.transform.GetChild(6).GetChild(0).gameObject));
        tRM.playing[tRM.startPlayer].obj.transform.GetChild(6).GetChild(0).GetComponent<MoneySend>().setAomount("₹" + (2 * tRM.currentBootAmount), "CHAL");
        tRM.playing[no].obj.transform.GetChild(7).gameObject.SetActive(true);
        float acceptTime = 1;
        // A target with denials left spends one and refuses after 2 or 3 s. Otherwise it accepts
        // after a delay set by its levelOfRise: 1 gives 0 to 38 s, 2 gives 2 to 9, 3 gives 1 to 4,
        // 4 gives 3 to 7, 5 gives 1 to 3 and any other level 1 s.
        if (tRM.playing[no].noOfShideShowDenied > 0)
        {
            tRM.playing[no].noOfShideShowDenied--;
            print("-----ShideShow denied");

            StartCoroutine(AIShideShowDenied(UnityEngine.Random.Range(2, 4), no));
        }
        else
        {
            print("-----ShideShow accept");
            switch (tRM.playing[no].levelOfRise)
            {
                case 1:
                    acceptTime = UnityEngine.Random.Range(0, 39);

                    break;
                case 2:
                    acceptTime = UnityEngine.Random.Range(2, 10);

                    break;
                case 3:
                    acceptTime = UnityEngine.Random.Range(1, 5);

                    break;
                case 4:
                    acceptTime = UnityEngine.Random.Range(3, 8);

                    break;
                case 5:
                    acceptTime = UnityEngine.Random.Range(1, 4);

                    break;
            }
            print("-----accept time::" + acceptTime);
            StartCoroutine(AIShideShowAccept(acceptTime, no));
        }

    }

    void AIShideShowEnable()
    {

    }

    /// <summary>
    /// Side show toward tRM.playing[no], with the table UI hidden. Denials work as in
    /// AISideShowEnable but wait 1 or 2 s. Acceptance delays match it except level 5, which gives 1
    /// to 4 s, and ShideShowCheack then settles the side show.
    /// </summary>
    public void sideShowEnable(int no)
    {
        tRM.UI.SetActive(false);
        tRM.lodingText.text = tRM.playing[tRM.startPlayer].name + " Gives SHIDE SHOW to " + tRM.playing[no].name;
        tRM.playing[no].obj.transform.GetChild(7).gameObject.SetActive(true);
        if (tRM.playing[no].noOfShideShowDenied > 0)
        {
            tRM.playing[no].noOfShideShowDenied--;
            StartCoroutine(AIShideShowDenied(UnityEngine.Random.Range(1, 3), no));
        }
        else
        {
            float acceptTime = 1;
            switch (tRM.playing[no].levelOfRise)
            {
                case 1:
                    acceptTime = UnityEngine.Random.Range(0, 39);

                    break;
                case 2:
                    acceptTime = UnityEngine.Random.Range(2, 10);

                    break;
                case 3:
                    acceptTime = UnityEngine.Random.Range(1, 5);

                    break;
                case 4:
                    acceptTime = UnityEngine.Random.Range(3, 8);

                    break;
                case 5:
                    acceptTime = UnityEngine.Random.Range(1, 5);

                    break;
            }
            StartCoroutine(ShideShowCheack(acceptTime, no));

        }
    }

    /// <summary>
    /// Reveals the target's cards and compares the two hands. The current player wins only on a
    /// strictly higher level, so ties go to the target. The loser is packed and removed, and
    /// startPlayer is adjusted as in Allow.
    /// </summary>
    IEnumerator ShideShowCheack(float time, int no)
    {
        yield return new WaitForSeconds(time);
        int cardLevel = tRM.cardLevelCheack(tRM.playing[tRM.startPlayer].cardObject1.GetComponent<Card>().thisCard, tRM.playing[tRM.startPlayer].cardObject2.GetComponent<Card>().thisCard, tRM.playing[tRM.startPlayer].cardObject3.GetComponent<Card>().thisCard);
        int cardLevel2 = tRM.cardLevelCheack(tRM.playing[no].cardObject1.GetComponent<Card>().thisCard, tRM.playing[no].cardObject2.GetComponent<Card>().thisCard, tRM.playing[no].cardObject3.GetComponent<Card>().thisCard);
        print("meplayer Shide show O,I" + tRM.playing[tRM.startPlayer].playerNo + "," + tRM.playing[no].playerNo);
        tRM.playing[no].cardObject1.GetComponent<Image>().sprite = tRM.playing[no].cardObject1.GetComponent<Card>().thisCard.cardImage;
        tRM.playing[no].cardObject2.GetComponent<Image>().sprite = tRM.playing[no].cardObject2.GetComponent<Card>().thisCard.cardImage;
        tRM.playing[no].cardObject3.GetComponent<Image>().sprite = tRM.playing[no].cardObject3.GetComponent<Card>().thisCard.cardImage;
        if (cardLevel > cardLevel2)
        {
            print("accept ShideShow");

            tRM.lodingText.text = tRM.playing[tRM.startPlayer].name + " WIN SIDE SHOW";
            tRM.playing[no].obj.transform.GetChild(7).gameObject.SetActive(false);
            tRM.playing[no].obj.transform.GetChild(1).GetComponent<SetPack>().setPack();
            tRM.playing.Remove(tRM.playing[no]);
            if (no > tRM.startPlayer)
            {
                tRM.startPlayer = tRM.nextNo(tRM.startPlayer);
            }
            tRM.startPlayer = tRM.previousNo(tRM.startPlayer, tRM.playing.Count - 1);
            tRM.isNext = true;
            stop2();
        }
        else
        {
            print("accept ShideShow and loss");
            tRM.lodingText.text = tRM.playing[no].name + "WIN SIDE SHOW";
            tRM.playing[no].obj.transform.GetChild(7).gameObject.SetActive(false);
            tRM.playing[tRM.startPlayer].obj.transform.GetChild(1).GetComponent<SetPack>().setPack();
            tRM.playing.Remove(tRM.playing[tRM.startPlayer]);
            tRM.startPlayer = tRM.previousNo(tRM.startPlayer, tRM.playing.Count - 1);
            tRM.UI.SetActive(false);
            tRM.isNext = true;
            stop2();
        }
    }

    /// <summary>
    /// Same settlement as ShideShowCheack, ties included, but without revealing the target's cards
    /// or hiding the table UI.
    /// </summary>
    IEnumerator AIShideShowAccept(float waitTime, int no)
    {
        yield return new WaitForSeconds(waitTime);
        int cardLevel = tRM.cardLevelCheack(tRM.playing[tRM.startPlayer].cardObject1.GetComponent<Card>().thisCard, tRM.playing[tRM.startPlayer].cardObject2.GetComponent<Card>().thisCard, tRM.playing[tRM.startPlayer].cardObject3.GetComponent<Card>().thisCard);
        int cardLevel2 = tRM.cardLevelCheack(tRM.playing[no].cardObject1.GetComponent<Card>().thisCard, tRM.playing[no].cardObject2.GetComponent<Card>().thisCard, tRM.playing[no].cardObject3.GetComponent<Card>().thisCard);

        if (cardLevel > cardLevel2)
        {

            print("accept ShideShow");
            tRM.lodingText.text = tRM.playing[tRM.startPlayer].name + " WIN SIDE SHOW";

            tRM.playing[no].obj.transform.GetChild(7).gameObject.SetActive(false);
            tRM.playing[no].obj.transform.GetChild(1).GetComponent<SetPack>().setPack();
            tRM.playing.Remove(tRM.playing[no]);
            if (no > tRM.startPlayer)
            {
                tRM.startPlayer = tRM.nextNo(tRM.startPlayer);
            }
            tRM.startPlayer = tRM.previousNo(tRM.startPlayer, tRM.playing.Count - 1);
            tRM.isNext = true;
            stop2();
        }
        else
        {
            print("accept ShideShow 2dWin");
            tRM.lodingText.text = tRM.playing[no].name + " WIN SIDE SHOW";

            tRM.playing[no].obj.transform.GetChild(7).gameObject.SetActive(false);
            tRM.playing[tRM.startPlayer].obj.transform.GetChild(1).GetComponent<SetPack>().setPack();
            tRM.playing.Remove(tRM.playing[tRM.startPlayer]);
            tRM.startPlayer = tRM.previousNo(tRM.startPlayer, tRM.playing.Count - 1);
            tRM.isNext = true;
            stop2();
        }
    }
    /// <summary>
    /// Announces the refusal, hides the target's indicator and ends the turn with isNext set; no
    /// hands are compared.
    /// </summary>
    IEnumerator AIShideShowDenied(float waitTime, int no)
    {
        yield return new WaitForSeconds(waitTime);
        tRM.lodingText.text = tRM.playing[no].name + " Deny SHIDE SHOW";
        tRM.playing[no].obj.transform.GetChild(7).gameObject.SetActive(false);
        tRM.isNext = true;
        pointer.SetActive(false);
        currentAmount = 0;
        TextIndi.gameObject.SetActive(false);
        thisActive = false;
        gameObject.SetActive(false);
    }
    IEnumerator ShideShowDenied(float time)
    {
        yield return new WaitForSeconds(time);
        stop();

    }
    /// <summary>
    /// Acts only when the current player is not the playerNo 3 seat, and then only on one draw in
    /// three, because Range(0, 3) gives 0, 1 or 2 and only 1 acts. In that case, the weaker of the
    /// current player's hand and the hand of the seat saved by AISideShow is packed, with the
    /// current player packed on a tie.
    /// </summary>
    public void sideShowDisable()
    {
        if (tRM.playing[tRM.startPlayer].playerNo != 3)
            switch (UnityEngine.Random.Range(0, 3))
            {
                case 0:
                    break;
                case 1:
                    int cardLevel = tRM.cardLevelCheack(tRM.playing[tRM.startPlayer].cardObject1.GetComponent<Card>().thisCard, tRM.playing[tRM.startPlayer].cardObject2.GetComponent<Card>().thisCard, tRM.playing[tRM.startPlayer].cardObject3.GetComponent<Card>().thisCard);
                    int cardLevel2 = tRM.cardLevelCheack(tRM.playing[sideShowSecound].cardObject1.GetComponent<Card>().thisCard, tRM.playing[sideShowSecound].cardObject2.GetComponent<Card>().thisCard, tRM.playing[sideShowSecound].cardObject3.GetComponent<Card>().thisCard);
                    if (cardLevel2 < cardLevel)
                    {
                        tRM.pack(sideShowSecound);
                    }
                    else
                    {
                        tRM.pack(tRM.startPlayer);
                    }


                    break;
                case 2:
                    break;
            }
    }
}
