/*
 * Each case opens a Table in a using block and deals. It steers the round by setting a bot's move
 * counts, the hands and startPlayer. It then advances time with Run or RunUntil and checks seats,
 * button labels, text fields and the PlayerPrefs totals. Setting startPlayer to k before running
 * makes index k+1, wrapping, act next. Amounts sit 100 lower after Deal because each seat pays a
 * boot of 100.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// What the game does, one test each, through the host's scene and the engine stand-in's frames.
public class PlayTests
{
    [Fact]
    public void SplashAsksForTheMainMenuAfterTwoSeconds()
    {
        using (new Table(1))
        {
            PlayerLoop.DropScene();
            Program.Load("Splash");
            // Twenty frames of 0.1 s bring the clock to about 2 s with no scene requested. The
            // twenty-first frame, just past 2 s, must request MainMenu.
            for (int frame = 0; frame < 20; frame++)
                PlayerLoop.Frame(0.1f);
            Assert.Null(SceneManager.sceneToLoad);
            PlayerLoop.Frame(0.1f);
            Assert.Equal("MainMenu", SceneManager.sceneToLoad);
        }
    }

    [Fact]
    public void ConnectionCheckStartsARoundAndClearsTheTableWhenTheSiteIsLost()
    {
        using (Table table = new Table(1))
        {
            // A fifth of a second is enough for the connection check to pass, which switches the
            // loading text to Play.. and plays its LodingText animation.
            table.Run(0.2f);
            Assert.Equal("Play..", table.room.lodingText.text);
            Assert.Equal("LodingText", table.room.lodingText.GetComponent<Animator>().state);
            table.Deal();
            Assert.True(table.room.seats[3].activeSelf);
            // Losing the site mid-round must, within about 5.1 s, bring up the back screen with
            // the loss message. It must also reset the loading text and hide every seat, mine at
            // index 3 included.
            table.Connect(false);
            Assert.True(table.RunUntil(() => table.room.backScreen.activeSelf, 5.1f));
            Assert.Equal("Internet Connection Loss!!", Table.Read(table.room.backScreen, 2));
            Assert.Equal("Connecting...", table.room.lodingText.text);
            Assert.All(table.room.seats, seat => Assert.False(seat.activeSelf));
        }
        // Debug.Log writes to standard error, so swapping Console.Error for a StringWriter
        // captures the log while a table starts with no site at all. The finally puts the old
        // writer back for later tests.
        StringWriter log = new StringWriter();
        TextWriter error = System.Console.Error;
        System.Console.SetError(log);
        try
        {
            using (Table table = new Table(1, site: false))
                Assert.True(table.RunUntil(() => table.room.backScreen.activeSelf, 5.1f));
        }
        finally
        {
            System.Console.SetError(error);
        }
        // Starting without the site must reach the back screen without logging any exception.
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Fact]
    public void RoundSetsUpAndDealsFromOneDeck()
    {
        using (Table table = new Table(2))
        {
            // Read before Deal, since Deal itself adds one to gamePlayed.
            int gamePlayed = PlayerPrefs.GetInt("gamePlayed");
            table.Deal();
            table.Run(0.1f);
            var playing = table.tRM.playing;
            // Five seats numbered 0 to 4, each with its own name and a scene object named after
            // its number.
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, playing.Select(player => player.playerNo));
            Assert.Equal(5, playing.Select(player => player.name).Distinct().Count());
            Assert.All(playing, player => Assert.Equal("" + player.playerNo, player.obj.name));
            // Seat 3 is mine, so only the bots are checked. A male bot (gender true) must wear a
            // profile sprite sorting before profile06, a female one profile06 or later. Each bot
            // needs a response time above zero.
            Assert.All(playing.Where(player => player.playerNo != 3), player =>
            {
                Assert.Equal(player.gender, player.obj.transform.GetChild(1).GetComponent<Image>().sprite.name.CompareTo("profile06") < 0);
                Assert.True(player.responseTime > 0);
            });
            // Fifteen distinct cards over five hands of three means every card came from one deck
            // with no repeats.
            var cards = playing.SelectMany(player => new[] { player.cardObject1, player.cardObject2, player.cardObject3 });
            Assert.All(cards, card => Assert.True(card.activeInHierarchy));
            Assert.Equal(15, cards.Select(card => card.GetComponent<Card>().thisCard).Distinct().Count());
            Assert.Equal("DealerEnd", table.room.table.dOn.GetComponent<Animator>().state);
            // Five boots of 100 make the ₹500 stack, and my share leaves 99900.
            Assert.Equal("₹500", table.room.stackAmountText.text);
            Assert.Equal(99900, PlayerPrefs.GetInt("playerAmount"));
            Assert.Equal(gamePlayed + 1, PlayerPrefs.GetInt("gamePlayed"));
        }
    }

    [Fact]
    public void BotLooksAtItsCardsAndPlaysChalWhenItsTimerReachesItsResponseTime()
    {
        using (Table table = new Table(2))
        {
            table.Deal();
            Player bot = table.tRM.playing[0];
            // With counts 0, 0, 1, 0 the bot's one move is a chal. startPlayer 4 wraps the next
            // turn round to index 0, this bot.
            Table.Counts(bot, 0, 0, 1, 0);
            table.tRM.startPlayer = 4;
            Assert.True(table.RunUntil(() => table.room.lodingText.text.Contains("CHAL"), 15));
            // A seen player's chal is twice the boot, 2 × 100 = ₹200, which lifts the stack from
            // ₹500 to ₹700 a frame later.
            Assert.Equal(bot.name + " played CHAL of ₹200", table.room.lodingText.text);
            Assert.Equal("CardSeen", bot.cardObject1.GetComponent<Animator>().state);
            table.Run(0.1f);
            Assert.Equal("₹700", table.room.stackAmountText.text);
            Assert.Equal("CHAL", Table.Read(bot.obj, 6, 0, 1));
        }
        using (Table table = new Table(2))
        {
            table.Deal();
            Table.Counts(table.tRM.playing[0], 0, 0, 1, 0);
            // A response time of 37 s must hold the chal back past 35.5 s and let it through
            // within the next 2 s. This shows the bot's own timer decides when it plays.
            table.tRM.playing[0].responseTime = 37;
            table.tRM.startPlayer = 4;
            Assert.False(table.RunUntil(() => table.room.lodingText.text.Contains("CHAL"), 35.5f));
            Assert.True(table.RunUntil(() => table.room.lodingText.text.Contains("CHAL"), 2));
        }
    }

    [Fact]
    public void MyTurnSeeThenChal()
    {
        using (Table table = new Table(1))
        {
            table.Deal();
            table.tRM.startPlayer = 0;
            table.Run(0.1f);
            Assert.Equal(new[] { "see", "blind ₹100", "rise ₹200", "pack" }, table.room.Buttons().Select(button => button.label));
            Assert.Null(table.room.Click("see"));
            Assert.Equal(table.me.cardObject1.GetComponent<Card>().thisCard.cardImage, table.me.cardObject1.GetComponent<Image>().sprite);
            table.Run(0.1f);
            Assert.Equal(new[] { "chal ₹200", "show", "rise ₹400", "pack" }, table.room.Buttons().Select(button => button.label));
            // Chal ends my turn and takes 200, from 99900 down to 99700.
            Assert.Null(table.room.Click("chal"));
            Assert.False(table.room.UI.activeSelf);
            Assert.Equal(99700, PlayerPrefs.GetInt("playerAmount"));
        }
    }

    [Fact]
    public void ShowTurnsBothHandsUpAndMyBetterHandTakesThePot()
    {
        using (Table table = new Table(1))
        {
            int gameWon = PlayerPrefs.GetInt("gameWon");
            table.Deal();
            Player bot = table.tRM.playing[0];
            // Hands gives its first player the stronger hand.
            Table.Hands(table.me, bot);
            // My show costs 100, from 99900 to 99800. Winning the 300 pot, two boots plus that
            // 100, brings me to 100100.
            table.MySeenTurnAfter(0);
            Assert.Null(table.room.Click("show"));
            Assert.Equal(bot.cardObject2.GetComponent<Card>().thisCard.cardImage, bot.cardObject2.GetComponent<Image>().sprite);
            Assert.True(Table.Shown(table.me.obj, 5));
            Assert.Equal("Me WIN ", table.room.lodingText.text);
            Assert.Equal(100100, PlayerPrefs.GetInt("playerAmount"));
            Assert.Equal(gameWon + 1, PlayerPrefs.GetInt("gameWon"));
            Assert.True(PlayerPrefs.GetInt("bestPot") >= 300);
        }
        using (Table table = new Table(1))
        {
            int gameWon = PlayerPrefs.GetInt("gameWon");
            table.Deal();
            Table.Counts(table.tRM.playing[0], 0, 0, 1, 0);
            table.tRM.startPlayer = 1;
            table.Run(0.1f);
            table.tRM.StartCoroutine(table.tRM.packAnimationTime(1, 0));
            table.Run(1.1f);
            Assert.True(Table.Shown(table.me.obj, 5));
            Assert.Equal(99900 + 200, PlayerPrefs.GetInt("playerAmount"));
            Assert.Equal(gameWon + 1, PlayerPrefs.GetInt("gameWon"));
        }
    }

    [Fact]
    public void SideShowBetweenBotsPacksTheWeakerHand()
    {
        using (Table table = new Table(2))
        {
            table.Deal();
            Player asker = table.tRM.playing[1], asked = table.tRM.playing[0];
            // Counts 0, 0, 0, 1 give the asker a show move. Because index 0, the player before it,
            // has seen, that move becomes a side show against it.
            Table.Counts(asker, 0, 0, 0, 1);
            asker.isBlind = false;
            asked.isSeenDone = true;
            Table.Hands(asker, asked);
            table.tRM.startPlayer = 0;
            // The asked hand is turned up first, then packed once it loses, and it leaves the
            // playing list.
            Assert.True(table.RunUntil(() => Table.Shown(asked.obj, 7), 40));
            Assert.Contains("SIDE SHOW", table.room.lodingText.text);
            Assert.True(table.RunUntil(() => Table.Packed(asked.obj), 40));
            Assert.Equal(asker.name + " WIN SIDE SHOW", table.room.lodingText.text);
            Assert.DoesNotContain(asked, table.tRM.playing);
        }
        using (Table table = new Table(2))
        {
            table.Deal();
            Player asker = table.tRM.playing[0], asked = table.tRM.playing[4];
            Table.Counts(asker, 0, 0, 0, 1);
            asker.isBlind = false;
            asked.isSeenDone = true;
            Table.Hands(asker, asked);
            table.tRM.startPlayer = 4;
            // Asker 0 asks index 4, the player before it with wrapping. After 4 packs and leaves
            // the list, startPlayer must point at playerNo 1.
            Assert.True(table.RunUntil(() => Table.Packed(asked.obj), 80));
            table.Run(0.1f);
            Assert.Equal(1, table.tRM.playing[table.tRM.startPlayer].playerNo);
        }
    }

    [Fact]
    public void SideShowThatIAskPacksTheWeakerHand()
    {
        using (Table table = new Table(2))
        {
            table.Deal();
            Player asked = table.tRM.playing[2];
            asked.isSeenDone = true;
            // With noOfShideShowDenied at 0 the asked bot accepts. At 1 it denies, as RuleTests
            // checks.
            asked.noOfShideShowDenied = 0;
            Table.Hands(table.me, asked);
            table.MySeenTurnAfter(2);
            // The side show button carries the command show, so Click("show") presses it.
            Assert.Contains("side show", table.room.Buttons().Select(button => button.label));
            Assert.Null(table.room.Click("show"));
            Assert.True(Table.Shown(asked.obj, 7));
            Assert.True(table.RunUntil(() => Table.Packed(asked.obj), 40));
            Assert.Equal("Me WIN SIDE SHOW", table.room.lodingText.text);
            // Index 2 packs and four players remain. The turn then passes to playerNo 4, the seat
            // after mine.
            Assert.Equal(4, table.tRM.playing.Count);
            table.Run(0.1f);
            Assert.Equal(4, table.tRM.playing[table.tRM.startPlayer].playerNo);
        }
    }

    [Fact]
    public void SideShowThatABotAsksOfMeIsAllowed()
    {
        using (Table table = new Table(2))
        {
            table.Deal();
            Player asker = table.tRM.playing[4];
            Table.Counts(asker, 0, 0, 0, 1);
            asker.isBlind = false;
            Table.Hands(table.me, asker);
            table.room.Click("see");
            table.tRM.startPlayer = 3;
            // startPlayer 3 gives index 4 the turn, and its side show then waits on my allow or
            // deny.
            Assert.True(table.RunUntil(() => table.room.waitsForMe, 40));
            Assert.Equal(new[] { "allow", "deny" }, table.room.Buttons().Select(button => button.command));
            // Allowing with the stronger hand packs the asker and hides the request panel.
            Assert.Null(table.room.Click("allow"));
            Assert.True(Table.Packed(asker.obj));
            Assert.DoesNotContain(asker, table.tRM.playing);
            Assert.False(table.room.request.activeSelf);
        }
        using (Table table = new Table(16))
        {
            table.Deal();
            Player asker = table.tRM.playing[0];
            Table.Counts(asker, 0, 0, 0, 1);
            asker.isBlind = false;
            Table.Hands(asker, table.me);
            table.room.Click("see");
            table.tRM.startPlayer = 3;
            Assert.True(table.RunUntil(() => table.room.waitsForMe, 40));
            table.room.Click("allow");
            table.Run(0.1f);
            Assert.Equal(1, table.tRM.playing[table.tRM.startPlayer].playerNo);
        }
    }

    [Fact]
    public void PotLimitTurnsEveryHandUpAndPaysTheBestOnceThenANewRoundStarts()
    {
        using (Table table = new Table(1, 1000000))
        {
            int gameWon = PlayerPrefs.GetInt("gameWon"), gamePlayed = PlayerPrefs.GetInt("gamePlayed") + 1;
            table.Deal();
            Player bot = table.tRM.playing[0];
            Table.Counts(bot, 0, 0, 1, 0);
            Table.Hands(table.me, bot);
            table.tRM.startPlayer = 1;
            // At a boot of 51200 the seen bot's chal is 102400, making the pot 200 + 102400 =
            // 102600. That must trigger the pot limit, so my hand is turned up and the best hand
            // is paid once.
            table.tRM.currentBootAmount = 51200;
            Assert.True(table.RunUntil(() => Table.Shown(table.me.obj, 5), 20));
            Assert.Equal(bot.cardObject1.GetComponent<Card>().thisCard.cardImage, bot.cardObject1.GetComponent<Image>().sprite);
            Assert.True(Table.Shown(table.me.obj, 5));
            table.Run(1);
            // 999900 is the 1000000 start less my boot. bestPot records exactly this 102600 pot.
            Assert.Equal(999900 + 102600, PlayerPrefs.GetInt("playerAmount"));
            Assert.Equal(gameWon + 1, PlayerPrefs.GetInt("gameWon"));
            Assert.Equal(102600, PlayerPrefs.GetInt("bestPot"));
            // gamePlayed already counts this round (the +1 above), so any further rise means the
            // next round began.
            Assert.True(table.RunUntil(() => PlayerPrefs.GetInt("gamePlayed") > gamePlayed, 15));
        }
    }

    [Fact]
    public void NoCashShowsTheNoCashScreenAndPauses()
    {
        // Starting with only 100 must bring the no-cash screen within 0.1 s. About 1.1 s later,
        // time is paused and no round is running.
        using (Table table = new Table(1, 100))
        {
            table.Run(0.1f);
            Assert.True(table.room.noCashScreen.activeSelf);
            table.Run(1.1f);
            Assert.Equal(0, Time.timeScale);
            Assert.Null(table.tRM.playing);
        }
    }

    [Fact]
    public void AfterAWinTheTableClearsAndTheNextRoundStartsBlindUntilTheThirdReloadsTheScene()
    {
        StringWriter log = new StringWriter();
        TextWriter error = System.Console.Error;
        System.Console.SetError(log);
        try
        {
            using (Table table = new Table(1))
            {
                int gameWon = PlayerPrefs.GetInt("gameWon"), gamePlayed = PlayerPrefs.GetInt("gamePlayed") + 1;
                table.Deal();
                Table.Counts(table.tRM.playing[0], 0, 0, 0, 0);
                table.tRM.startPlayer = 1;
                table.room.Click("see");
                Assert.True(table.RunUntil(() => Table.Shown(table.me.obj, 5), 20));
                Assert.Equal(100100, PlayerPrefs.GetInt("playerAmount"));
                Assert.Equal(gameWon + 1, PlayerPrefs.GetInt("gameWon"));
                // For 4 s after the win my cards must not come back up. The table clears to Search
                // Table... with every seat hidden, and ShowInterAd appears in the captured log.
                Assert.False(table.RunUntil(() => Table.Shown(table.me.obj, 0), 4));
                Assert.Equal("Search Table...", table.room.lodingText.text);
                Assert.All(table.room.seats, seat => Assert.False(seat.activeSelf));
                Assert.Contains("ShowInterAd", log.ToString());
                Assert.True(table.RunUntil(() => table.room.UI.activeSelf, 200));
                Assert.Equal(gamePlayed + 1, PlayerPrefs.GetInt("gamePlayed"));
                Assert.Equal("blind ₹100", table.room.Buttons()[1].label);
                Assert.Null(table.room.Click("pack"));
                Assert.True(table.RunUntil(() => SceneManager.sceneToLoad == "TableRoom"));
            }
        }
        finally
        {
            System.Console.SetError(error);
        }
    }

    [Fact]
    public void BotsChatWhenPlayStartsAndWhenIAmSlow()
    {
        using (Table table = new Table(1))
        {
            table.Deal();
            table.tRM.startPlayer = 0;
            table.Run(0.1f);
            // Bots chat as my turn begins. Left idle, the text holds for 18.5 s more and changes
            // within the next second, with waitCount2 counting that one chat.
            string start = table.room.chatText.text;
            Assert.NotEqual("", start);
            table.Run(18.5f);
            Assert.Equal(start, table.room.chatText.text);
            table.Run(1);
            Assert.NotEqual(start, table.room.chatText.text);
            Assert.Equal(1, table.tRM.chatAi.waitCount2);
        }
    }
}
