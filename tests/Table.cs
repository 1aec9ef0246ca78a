/*
 * Test fixture that loads the TableRoom scene with a fixed random seed, the player name "Me" and a
 * player amount, then drives it in fixed 0.1-second frames. A loopback TCP server, started once
 * per process, answers the scene's connection check through the default HTTP proxy. Dispose puts
 * back that proxy, resets the time scale and drops the scene. Static helpers set player hands and
 * bot action counts, and read seat UI by child index. Test parallelization is off because the
 * proxy, prefs and scene are shared by the whole process.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The host's TableRoom scene, with the site stand-in answering the connection check, run frame by frame.
public class Table : IDisposable
{
    /// <summary>
    /// Set once per process; the server runs on a background thread, so it never keeps the test
    /// process alive.
    /// </summary>
    static readonly int sitePort = StartSite();
    /// <summary>
    /// Captured per fixture so Dispose can restore the proxy that Connect replaces.
    /// </summary>
    readonly IWebProxy proxy = HttpClient.DefaultProxy;
    public TableRoom room;
    public TableRoomManager tRM;

    public Table(int seed, int playerAmount = 100000, bool site = true)
    {
        PlayerLoop.DropScene();
        SceneManager.sceneToLoad = null;
        UnityEngine.Random.InitState(seed);
        PlayerPrefs.SetString("name", "Me");
        PlayerPrefs.SetInt("playerAmount", playerAmount);
        Connect(site);
        room = Program.Load("TableRoom");
        tRM = room.table;
    }

    static int StartSite()
    {
        // Port 0 lets the OS choose a free loopback port, which is read back after Start.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        new Thread(() => StudioSite.Serve(listener)) { IsBackground = true }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    // Points the connection check at the site stand-in, or at a loopback port where nothing answers.
    public void Connect(bool site)
    {
        // Starting and stopping a listener gives a loopback port that was just free and now has no
        // listener, so the check cannot connect.
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        closed.Stop();
        HttpClient.DefaultProxy = new WebProxy("http://" + (site ? "127.0.0.1:" + sitePort : closed.LocalEndpoint));
    }

    public bool RunUntil(Func<bool> done, float seconds = 600)
    {
        // Runs seconds * 10 frames of 0.1 s, so the default 600 seconds allows up to 6000 frames.
        // done is checked again after the loop, so a condition met on the last frame still counts.
        for (int frame = 0; frame < seconds * 10 && !done(); frame++)
            PlayerLoop.Frame(0.1f);
        return done();
    }

    public void Run(float seconds)
    {
        RunUntil(() => false, seconds);
    }

    // Runs until the deal is done and the boot paid, before the first turn.
    public void Deal()
    {
        Assert(RunUntil(() => tRM.playing != null && tRM.isNext), "the round starts");
    }

    // Gives me the turn after the player at that index, and I look at my cards.
    public void MySeenTurnAfter(int previous)
    {
        tRM.startPlayer = previous;
        Run(0.1f);
        room.Click("see");
        Run(0.1f);
    }

    public Player me
    {
        get { return tRM.playing.Find(player => player.playerNo == 3); }
    }

    // Gives the stronger player a trail of aces and the weaker a king high.
    public static void Hands(Player stronger, Player weaker)
    {
        Hand(stronger, "Hearts", 1, 1, 1, "Spades");
        Hand(weaker, "Clubs", 13, 9, 4, "Hearts");
    }

    static void Hand(Player player, string suit, int no1, int no2, int no3, string suit3)
    {
        Give(player.cardObject1, suit, no1);
        Give(player.cardObject2, suit, no2);
        Give(player.cardObject3, suit3, no3);
    }

    static void Give(GameObject card, string suit, int no)
    {
        // The sprite name pads the number to two digits, e.g. Clubs with 4 gives "Clubs04".
        card.GetComponent<Card>().thisCard = new SimpleCard { cardName = suit, cardNo = no, cardImage = new Sprite { name = suit + no.ToString("00") } };
    }

    public static string Read(GameObject obj, params int[] path)
    {
        Transform transform = obj.transform;
        foreach (int child in path)
            transform = transform.GetChild(child);
        return transform.GetComponent<Text>().text;
    }

    public static bool Shown(GameObject seat, int child)
    {
        return seat.transform.GetChild(child).gameObject.activeSelf;
    }

    public static bool Packed(GameObject seat)
    {
        // The seat's second child holds the packed marker as its first child.
        return seat.transform.GetChild(1).GetChild(0).gameObject.activeSelf;
    }

    public static void Counts(Player bot, int blind, int rise, int chal, int sideShow)
    {
        bot.noOfBlind = blind;
        bot.noOfRise = rise;
        bot.noOfChal = chal;
        bot.noOfSS = sideShow;
        // Denied side shows are always reset to zero and response time is fixed at 3, whatever
        // arguments are passed.
        bot.noOfShideShowDenied = 0;
        bot.responseTime = 3;
    }

    static void Assert(bool condition, string what)
    {
        Xunit.Assert.True(condition, what);
    }

    public void Dispose()
    {
        HttpClient.DefaultProxy = proxy;
        Time.timeScale = 1;
        PlayerLoop.DropScene();
    }
}
