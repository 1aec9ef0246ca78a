/*
 * Cases either call doAction directly to read a bot's chosen move, or run frames on a dealt Table.
 * They then check buttons, seats, messages and PlayerPrefs amounts. The three builders deal a
 * table and set who asks a side show, who Hands makes stronger and the asked player's denial
 * count. Each returns the table for the caller's using block to dispose.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that play rests on: the bots' choices, my buttons and timer, shows and side shows both ways.
public class RuleTests
{
    [Fact]
    public void BotChoosesByItsCounts()
    {
        using (Table table = new Table(2))
        {
            table.Deal();
            table.Run(0.1f);
            table.tRM.startPlayer = 0;
            Player bot = table.tRM.playing[0];
            // Each doAction call uses up one move. With counts 2, 1, 1, 1 and one blind rise, the
            // bot plays riseBlind, blind (still unseen), riseChal (now seen), chal and
            // show_sideShow. It packs once nothing is left.
            Table.Counts(bot, 2, 1, 1, 1);
            bot.noOfRiseBlind = 1;
            Assert.Equal("riseBlind", table.tRM.doAction());
            Assert.Equal("blind", table.tRM.doAction());
            Assert.False(bot.isSeen);
            Assert.Equal("riseChal", table.tRM.doAction());
            Assert.True(bot.isSeen);
            Assert.Equal("chal", table.tRM.doAction());
            Assert.Equal("show_sideShow", table.tRM.doAction());
            Assert.Equal("pack", table.tRM.doAction());
            // At a boot of 6400 the bot chals instead of rising, even with noOfRise at 1.
            table.tRM.currentBootAmount = 6400;
            table.Run(0.1f);
            table.tRM.startPlayer = 0;
            bot.noOfRise = 1;
            Assert.Equal("chal", table.tRM.doAction());
        }
    }

    [Fact]
    public void MyButtonsFollowTheBootCapAndWhoHasSeen()
    {
        using (Table table = new Table(2))
        {
            table.Deal();
            table.MySeenTurnAfter(2);
            // While index 2, the player before me, has not seen, no show command is offered.
            Assert.DoesNotContain("show", table.room.Buttons().Select(button => button.command));
            table.tRM.playing[2].isSeenDone = true;
            table.tRM.currentBootAmount = 6400;
            table.Run(0.1f);
            // Once index 2 has seen and the boot is 6400, chal doubles to 12800 and side show
            // appears. Rise drops out.
            Assert.Equal(new[] { "chal ₹12800", "side show", "pack" }, table.room.Buttons().Select(button => button.label));
        }
    }

    [Fact]
    public void WhenMyTimerRunsOutIPack()
    {
        using (Table table = new Table(2))
        {
            table.Deal();
            table.tRM.startPlayer = 2;
            // My timer outlasts 39 s but runs out by 40 s. Then seat 3 is packed and table.me is
            // cleared.
            table.Run(39);
            Assert.True(table.room.UI.activeSelf);
            table.Run(1);
            Assert.False(table.room.UI.activeSelf);
            Assert.True(Table.Packed(table.room.seats[3]));
            Assert.Null(table.me);
        }
    }

    [Fact]
    public void MyShowWithTheWeakerHandPaysTheBot()
    {
        using (Table table = new Table(1))
        {
            int gameWon = PlayerPrefs.GetInt("gameWon");
            table.Deal();
            Player bot = table.tRM.playing[0];
            Table.Hands(bot, table.me);
            table.MySeenTurnAfter(0);
            // With the weaker hand, my show turns the bot's hand up and costs 100, from 99900 to
            // 99800, with no win counted.
            table.room.Click("show");
            Assert.True(Table.Shown(bot.obj, 5));
            Assert.Equal(99800, PlayerPrefs.GetInt("playerAmount"));
            Assert.Equal(gameWon, PlayerPrefs.GetInt("gameWon"));
        }
    }

    [Fact]
    public void BotShowAgainstMyStrongerHandCountsMyWin()
    {
        using (Table table = new Table(1))
        {
            int gameWon = PlayerPrefs.GetInt("gameWon");
            table.Deal();
            Player bot = table.tRM.playing[0];
            Table.Counts(bot, 0, 0, 0, 1);
            bot.isBlind = false;
            Table.Hands(table.me, bot);
            table.tRM.startPlayer = 1;
            Assert.True(table.RunUntil(() => Table.Shown(table.me.obj, 5), 50));
            Assert.Equal("Me WIN", table.room.lodingText.text);
            Assert.Equal(gameWon + 1, PlayerPrefs.GetInt("gameWon"));
            Assert.Equal(99900 + 300, PlayerPrefs.GetInt("playerAmount"));
        }
    }

    /// <summary>
    /// The bot at index 1 side shows index 0, the player before it, who has seen. askerStronger
    /// picks whom Hands favours, and denied goes to noOfShideShowDenied.
    /// </summary>
    static Table SideShowOfBots(bool askerStronger, int denied)
    {
        Table table = new Table(2);
        table.Deal();
        Player asker = table.tRM.playing[1], asked = table.tRM.playing[0];
        Table.Counts(asker, 0, 0, 0, 1);
        asker.isBlind = false;
        asked.isSeenDone = true;
        asked.noOfShideShowDenied = denied;
        Table.Hands(askerStronger ? asker : asked, askerStronger ? asked : asker);
        table.tRM.startPlayer = 0;
        return table;
    }

    [Fact]
    public void SideShowBetweenBotsPacksAWeakerAskerOrIsDenied()
    {
        using (Table table = SideShowOfBots(false, 0))
        {
            Player asker = table.tRM.playing[1];
            // A weaker asker packs and leaves the list. With one earlier denial, the asked bot
            // refuses instead and all five stay.
            Assert.True(table.RunUntil(() => Table.Packed(asker.obj), 80));
            Assert.DoesNotContain(asker, table.tRM.playing);
        }
        using (Table table = SideShowOfBots(true, 1))
        {
            Player asked = table.tRM.playing[0];
            Assert.True(table.RunUntil(() => table.room.lodingText.text.Contains("Deny"), 80));
            Assert.Equal(asked.name + " Deny SHIDE SHOW", table.room.lodingText.text);
            Assert.Equal(5, table.tRM.playing.Count);
        }
    }

    static Table MySideShow(bool meStronger, int denied)
    {
        Table table = new Table(2);
        table.Deal();
        Player asked = table.tRM.playing[2];
        asked.isSeenDone = true;
        asked.noOfShideShowDenied = denied;
        Table.Hands(meStronger ? table.me : asked, meStronger ? asked : table.me);
        table.MySeenTurnAfter(2);
        table.room.Click("show");
        return table;
    }

    [Fact]
    public void MySideShowPacksMeWhenWeakerOrIsDenied()
    {
        using (Table table = MySideShow(false, 0))
        {
            Assert.True(table.RunUntil(() => Table.Packed(table.room.seats[3]), 40));
            Assert.Null(table.me);
        }
        using (Table table = MySideShow(true, 1))
        {
            Assert.True(table.RunUntil(() => table.room.lodingText.text.Contains("Deny"), 40));
            Assert.Equal(5, table.tRM.playing.Count);
            Assert.False(Table.Shown(table.room.seats[3], 0));
        }
    }

    static Table SideShowAskedOfMe(bool meStronger)
    {
        Table table = new Table(2);
        table.Deal();
        Player asker = table.tRM.playing[4];
        Table.Counts(asker, 0, 0, 0, 1);
        asker.isBlind = false;
        Table.Hands(meStronger ? table.me : asker, meStronger ? asker : table.me);
        table.room.Click("see");
        table.tRM.startPlayer = 3;
        Assert.True(table.RunUntil(() => table.room.request.activeSelf, 40));
        return table;
    }

    [Fact]
    public void SideShowAskedOfMePacksMeWhenWeakerOrIsDenied()
    {
        using (Table table = SideShowAskedOfMe(false))
        {
            // Allowing while weaker packs me. Denying shows You Deny, hides the panel and keeps
            // all five in play.
            table.room.Click("allow");
            Assert.True(Table.Packed(table.room.seats[3]));
            Assert.Null(table.me);
        }
        using (Table table = SideShowAskedOfMe(true))
        {
            table.room.Click("deny");
            Assert.Equal("You Deny", table.room.lodingText.text);
            Assert.False(table.room.request.activeSelf);
            Assert.Equal(5, table.tRM.playing.Count);
        }
    }
}
