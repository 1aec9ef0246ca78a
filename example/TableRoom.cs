// The host's TableRoom scene, in place of Unity's scene file: the objects that the scripts look up, with the
// components and fields that they use; the screen that these objects show; the buttons that a command clicks.
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class TableRoom
{
    public TableRoomManager table;
    public GameObject[] seats = new GameObject[5];
    public GameObject UI, seeButton, backScreen, noCashScreen, request;
    public Text stackAmountText, lodingText, chatText;
    /// <summary>
    /// Sprites are told apart by reference. The same instances go to the manager through Set, and
    /// Face and the BlindChal listener compare against them.
    /// </summary>
    Sprite backCard = Blank("BackCard"), blindSprite = Blank("blind"), chalSprite = Blank("chal");

    public TableRoom()
    {
        GameObject canvas = new GameObject("Canvas");
        // The canvas stays off while it is filled, so components added under it get Awake only.
        // OnEnable comes at the end, once every field below is set.
        canvas.SetActive(false);
        GameObject manager = new GameObject("TableRoomManager");
        // The manager is an active root object, so components added to it get Awake and OnEnable
        // right here, before the fields below are given. Their Start waits for the first frame.
        table = manager.AddComponent<TableRoomManager>();
        chatText = Make("Chat", canvas).AddComponent<Text>();
        manager.AddComponent<ChatAI>().chatText = chatText;
        new GameObject("adMobManager").AddComponent<adMobManager>();

        request = Make("SideShowRequest", canvas, false);
        Button allow = Make("Allow", request).AddComponent<Button>();
        Button deny = Make("Deny", request).AddComponent<Button>();
        AudioClip timeSound = new AudioClip { name = "timeSound" };
        // Each seat's children are made in a fixed order: Timer, Profile, Name, Cards,
        // AmountPlace, Winner, MoneyPlace, SideShow. Seat reads them by those indexes, 0 to 7, so
        // a new child must go at the end.
        for (int no = 0; no < seats.Length; no++)
        {
            GameObject seat = seats[no] = Make("" + no, canvas, false);
            RPB timer = Make("Timer", seat, false).AddComponent<RPB>();
            timer.pointer = Make("Pointer", timer.gameObject);
            timer.LodingBar = Make("LodingBar", timer.gameObject).AddComponent<Image>().transform;
            timer.TextIndi = Make("TextIndi", timer.gameObject).AddComponent<Text>().transform;
            // All five timers share the one side-show request with its Allow and Deny buttons, and
            // the same time sound.
            timer.allowButton = allow;
            timer.denyButton = deny;
            timer.shideSeen = request;
            timer.timeSound = timeSound;
            GameObject profile = Make("Profile", seat);
            profile.AddComponent<Image>();
            profile.AddComponent<SetPack>().packed = Make("Packed", profile, false);
            profile.AddComponent<StartingAnimation>();
            profile.AddComponent<Animator>();
            Make("Name", seat).AddComponent<Text>();
            GameObject cardPlace = Make("Cards", seat);
            // Each seat has three card slots, hidden at first, each with the shared backCard
            // sprite.
            for (int i = 0; i < 3; i++)
            {
                GameObject card = Make("Card", cardPlace, false);
                card.AddComponent<Image>().sprite = backCard;
                card.AddComponent<Card>();
                card.AddComponent<Animator>();
            }
            Make("Amount", Make("AmountPlace", seat)).AddComponent<Text>();
            Make("Winner", seat, false);
            MoneySend moneySend = Make("MoneySend", Make("MoneyPlace", seat), false).AddComponent<MoneySend>();
            moneySend.amountText = Make("Amount", moneySend.gameObject).AddComponent<Text>();
            moneySend.actionText = Make("Action", moneySend.gameObject).AddComponent<Text>();
            Make("SideShow", seat, false);
        }

        // UI children are made in the order BlindChal, ShowSideShow, Rise, Pack, and Buttons reads
        // them by index 0 to 3.
        UI = Make("UI", canvas, false);
        Button blindChal = MakeButton("BlindChal", UI, true);
        blindChal.GetComponent<Image>().sprite = blindSprite;
        // One button does two jobs. It calls me_chal when its image holds the very chalSprite
        // instance, and me_blind for any other sprite.
        blindChal.onClick.AddListener(() =>
        {
            if (blindChal.GetComponent<Image>().sprite == chalSprite)
                table.me_chal();
            else
                table.me_blind();
        });
        MakeButton("ShowSideShow", UI, false).onClick.AddListener(table.me_show_shideShow);
        MakeButton("Rise", UI, true).onClick.AddListener(table.me_rise);
        MakeButton("Pack", UI, false).onClick.AddListener(table.me_pack);
        // The See button sits on the canvas, not in UI, so it can show while the action buttons
        // are hidden.
        seeButton = Make("See", canvas, false);
        seeButton.AddComponent<Button>().onClick.AddListener(table.me_See);

        // BackScreen's Message is its third child, which Screen reads at index 2; NoCashScreen's
        // Message is its first.
        backScreen = Make("BackScreen", canvas, false);
        Make("Panel", backScreen);
        Make("Back", backScreen).AddComponent<Button>();
        Make("Message", backScreen).AddComponent<Text>();
        noCashScreen = Make("NoCashScreen", canvas, false);
        Make("Message", noCashScreen).AddComponent<Text>().text = "You don't have enough cash for this table!";
        stackAmountText = Make("StackAmount", canvas).AddComponent<Text>();
        lodingText = Make("LodingText", canvas).AddComponent<Text>();
        PlayAnimation playAnimation = lodingText.gameObject.AddComponent<PlayAnimation>();
        playAnimation.animator = lodingText.gameObject.AddComponent<Animator>();
        playAnimation.animationName = "LodingText";
        // Kept disabled, so it gets no OnEnable when the canvas turns on, and no Start or Update
        // until something enables it.
        playAnimation.enabled = false;
        GameObject dealer = Make("Dealer", canvas);
        dealer.AddComponent<Animator>();

        table.noCashScreen = noCashScreen;
        table.backScreen = backScreen;
        table.dOn = dealer.AddComponent<DealerOn>();
        table.UI = UI;
        // Seat 3 is the player's own; playersGameObject below gets the other four in seat order.
        table.mePlayer = seats[3];
        table.lodingText = lodingText;
        table.seeButton = seeButton;
        table.showButtonSprite = Blank("show");
        table.winSound = new AudioClip { name = "winSound" };
        table.timeSound = timeSound;
        Set("BackCard", backCard);
        Set("blindSprite", blindSprite);
        Set("chalSprite", chalSprite);
        Set("sideShowSprite", Blank("side show"));
        Set("showSprite", Blank("show"));
        Set("playersGameObject", new GameObject[] { seats[0], seats[1], seats[2], seats[4] });
        Set("stackAmountText", stackAmountText);
        // Turning the canvas on sends OnEnable to the enabled behaviours of each active object
        // under it, now that every field is in place.
        canvas.SetActive(true);
    }

    static Sprite Blank(string name)
    {
        return new Sprite { name = name };
    }

    static GameObject Make(string name, GameObject parent, bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.transform.SetParent(parent.transform);
        obj.SetActive(active);
        return obj;
    }

    static Button MakeButton(string name, GameObject parent, bool withAmount)
    {
        GameObject button = Make(name, parent);
        button.AddComponent<Image>();
        if (withAmount)
            Make("Amount", button).AddComponent<Text>();
        return button.AddComponent<Button>();
    }

    void Set(string field, object value)
    {
        // Writes a private field of the manager by name. A name with no such instance field makes
        // GetField give null, and SetValue then throws.
        typeof(TableRoomManager).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(table, value);
    }

    public bool waitsForMe
    {
        // True while the action buttons or the side-show request are shown; the host asks for a
        // command only then.
        get { return UI.activeInHierarchy || request.activeInHierarchy; }
    }

    // The buttons that the screen shows: the command that clicks each, and what it reads.
    public List<(string command, string label, Button button)> Buttons()
    {
        List<(string, string, Button)> shown = new List<(string, string, Button)>();
        if (seeButton.activeInHierarchy)
            shown.Add(("see", "see", seeButton.GetComponent<Button>()));
        for (int i = 0; i < 4 && UI.activeInHierarchy; i++)
        {
            Transform button = UI.transform.GetChild(i);
            // Indexes 2 and 3 are named outright. BlindChal and ShowSideShow take their sprite's
            // name, so the first reads blind or chal as its image does.
            string name = i == 2 ? "rise" : i == 3 ? "pack" : button.GetComponent<Image>().sprite.name;
            // Only buttons made with an Amount child add its text to the label: rise becomes "rise
            // 20" when its Amount reads 20.
            string label = button.childCount > 0 ? name + " " + Read(button.GetChild(0)) : name;
            if (button.gameObject.activeInHierarchy)
                shown.Add((i == 1 ? "show" : name, label, button.GetComponent<Button>()));
        }
        if (request.activeInHierarchy)
        {
            shown.Add(("allow", "allow", request.transform.GetChild(0).GetComponent<Button>()));
            shown.Add(("deny", "deny", request.transform.GetChild(1).GetComponent<Button>()));
        }
        return shown;
    }

    // Clicks the button that the command names; says why when the screen shows no such button.
    public string Click(string command)
    {
        // The first shown button whose command matches is clicked; a hidden button can't be
        // clicked, because Buttons leaves it out.
        foreach ((string name, string label, Button button) in Buttons())
            if (name == command)
            {
                button.onClick.Invoke();
                return null;
            }
        return "There is no " + command + " button on the screen.";
    }

    public string Screen()
    {
        StringBuilder screen = new StringBuilder();
        foreach (GameObject seat in seats)
            if (seat.activeInHierarchy)
                screen.AppendLine(Seat(seat.transform));
        screen.AppendLine("Pot " + stackAmountText.text + "   " + lodingText.text);
        if (chatText.text != "")
            screen.AppendLine("Chat: " + chatText.text);
        if (backScreen.activeInHierarchy)
            screen.AppendLine("[ " + Read(backScreen.transform.GetChild(2)) + " ]");
        if (noCashScreen.activeInHierarchy)
            screen.AppendLine("[ " + Read(noCashScreen.transform.GetChild(0)) + " ]");
        if (request.activeInHierarchy)
            screen.AppendLine("A side show is asked of you.");
        List<string> labels = Buttons().ConvertAll(button => "[" + button.label + "]");
        if (labels.Count > 0)
            screen.AppendLine("Buttons: " + string.Join(" ", labels));
        return screen.ToString();
    }

    string Seat(Transform seat)
    {
        // Each line holds the seat number, the name padded to 20 columns and the amount padded to
        // 9, then the visible cards, then markers for turn, money sent, side show, packed and
        // winner.
        StringBuilder line = new StringBuilder(string.Format("{0}  {1,-20} {2,-9}", seat.name, Read(seat.GetChild(2)), Read(seat.GetChild(4).GetChild(0))));
        for (int i = 0; i < 3; i++)
        {
            Transform card = seat.GetChild(3).GetChild(i);
            if (card.gameObject.activeInHierarchy)
                line.Append(" " + Face(card.GetComponent<Image>().sprite));
        }
        if (seat.GetChild(0).gameObject.activeSelf)
            line.Append("  <- turn");
        Transform moneySend = seat.GetChild(6).GetChild(0);
        // MoneySend prints its action text first, then its amount.
        if (moneySend.gameObject.activeSelf)
            line.Append("  " + Read(moneySend.GetChild(1)) + " " + Read(moneySend.GetChild(0)));
        if (seat.GetChild(7).gameObject.activeSelf)
            line.Append("  SIDE SHOW");
        if (seat.GetChild(1).GetChild(0).gameObject.activeSelf)
            line.Append("  PACKED");
        if (seat.GetChild(5).gameObject.activeSelf)
            line.Append("  WINNER");
        return line.ToString();
    }

    string Face(Sprite card)
    {
        // The back of a card is recognised by reference to the shared backCard sprite and prints
        // as ##.
        if (card == backCard)
            return "##";
        // Any other sprite's name must end in two digits, with its first character printed after
        // the rank: a sprite named d13 gives Kd. A shorter name or a non-numeric end makes
        // Substring or int.Parse throw.
        int no = int.Parse(card.name.Substring(card.name.Length - 2));
        string rank = no == 1 ? "A" : no == 11 ? "J" : no == 12 ? "Q" : no == 13 ? "K" : "" + no;
        return rank + card.name[0];
    }

    static string Read(Transform text)
    {
        // Every Transform passed here must carry a Text, or GetComponent gives null and .text
        // throws.
        return text.GetComponent<Text>().text;
    }
}
