/*
 * Checks cardLevelCheack's ranking through Level. Level turns six suit and number values into
 * three SimpleCards and returns the manager's integer level, where higher is stronger. Numbers run
 * from 1 for the ace to 13 for the king. One TableRoomManager, made once for the class, serves
 * every test, and the turn-order test overwrites its playing list.
 */
using UnityEngine;
using Xunit;

public class RankingTests
{
    static TableRoomManager table = new GameObject("TableRoomManager").AddComponent<TableRoomManager>();

    static int Level(string suit1, int no1, string suit2, int no2, string suit3, int no3)
    {
        return table.cardLevelCheack(new SimpleCard { cardName = suit1, cardNo = no1 }, new SimpleCard { cardName = suit2, cardNo = no2 }, new SimpleCard { cardName = suit3, cardNo = no3 });
    }

    [Fact]
    public void EachRankBeatsTheOneBelowItWithTheAceHigh()
    {
        // Strongest first: trail, pure sequence, sequence, colour, pair of aces, pair of kings,
        // ace high, king high. Each must score strictly above the next.
        int[] levels =
        {
            Level("Hearts", 2, "Spades", 2, "Clubs", 2),
            Level("Hearts", 4, "Hearts", 5, "Hearts", 6),
            Level("Hearts", 4, "Spades", 5, "Hearts", 6),
            Level("Spades", 13, "Spades", 9, "Spades", 4),
            Level("Hearts", 1, "Spades", 1, "Clubs", 5),
            Level("Hearts", 13, "Spades", 13, "Clubs", 5),
            Level("Hearts", 1, "Spades", 9, "Clubs", 4),
            Level("Hearts", 13, "Spades", 11, "Clubs", 9),
        };
        for (int i = 1; i < levels.Length; i++)
            Assert.True(levels[i - 1] > levels[i], "hand " + (i - 1) + " (" + levels[i - 1] + ") above hand " + i + " (" + levels[i] + ")");
    }

    [Fact]
    public void SequencesRankByTheirMiddleCardAndColoursByTheirAceHighTopCard()
    {
        // Category outranks card values. A plain J-Q-K sequence stays below the lowest pure
        // sequence, and a pure J-Q-K stays below a trail of twos.
        Assert.True(Level("Hearts", 11, "Spades", 12, "Hearts", 13) < Level("Clubs", 1, "Clubs", 2, "Clubs", 3));
        Assert.True(Level("Hearts", 11, "Hearts", 12, "Hearts", 13) < Level("Hearts", 2, "Spades", 2, "Clubs", 2));
        // In a colour the ace counts high, so A-5-9 beats K-Q-9.
        Assert.True(Level("Spades", 1, "Spades", 5, "Spades", 9) > Level("Spades", 13, "Spades", 12, "Spades", 9));
        // Q-A-K, in any order, is the top plain sequence, above J-Q-K but still below a pure
        // A-2-3.
        int top = Level("Hearts", 12, "Spades", 1, "Hearts", 13);
        Assert.True(top > Level("Hearts", 11, "Spades", 12, "Hearts", 13) && top < Level("Clubs", 1, "Clubs", 2, "Clubs", 3));
        Assert.True(Level("Clubs", 13, "Clubs", 1, "Clubs", 12) > Level("Clubs", 11, "Clubs", 12, "Clubs", 13));
    }

    [Fact]
    public void TheAceAtTheEdgesOfTheBands()
    {
        // The ace is high in a trail but low in A-2-3. A-2-3, pure or plain, ranks under 2-3-4 of
        // the same kind, yet a plain A-2-3 still beats any colour.
        Assert.True(Level("Hearts", 1, "Spades", 1, "Clubs", 1) > Level("Hearts", 13, "Spades", 13, "Clubs", 13));
        Assert.True(Level("Clubs", 1, "Clubs", 2, "Clubs", 3) < Level("Clubs", 2, "Clubs", 3, "Clubs", 4));
        Assert.True(Level("Clubs", 1, "Hearts", 2, "Clubs", 3) > Level("Spades", 1, "Spades", 13, "Spades", 11));
        Assert.True(Level("Clubs", 1, "Hearts", 2, "Clubs", 3) < Level("Clubs", 2, "Hearts", 3, "Clubs", 4));
    }

    [Fact]
    public void APairCountsInEachPosition()
    {
        // A pair scores the same wherever its two cards sit.
        int level = Level("Hearts", 5, "Spades", 5, "Clubs", 9);
        Assert.Equal(level, Level("Hearts", 5, "Clubs", 9, "Spades", 5));
        Assert.Equal(level, Level("Clubs", 9, "Hearts", 5, "Spades", 5));
        Assert.True(level > Level("Hearts", 1, "Spades", 13, "Clubs", 9));
        int aces = Level("Hearts", 1, "Spades", 1, "Clubs", 13);
        // 3-3-4 has neighbouring values but must still score as a pair, above A-K-J high card and
        // below A-A-K.
        foreach (int neighbour in new[] { Level("Hearts", 3, "Spades", 3, "Clubs", 4), Level("Hearts", 3, "Clubs", 4, "Spades", 3), Level("Clubs", 4, "Hearts", 3, "Spades", 3) })
            Assert.True(neighbour > Level("Hearts", 1, "Spades", 13, "Clubs", 11) && neighbour < aces, "a pair with a neighbouring third card (" + neighbour + ") ranks as a pair");
    }

    [Fact]
    public void NextAndPreviousPlayerWrapAroundTheEnds()
    {
        table.playing = new System.Collections.Generic.List<Player> { new Player(), new Player(), new Player() };
        // Turn order wraps over the three players: after 2 comes 0, and before 0 comes 2 when
        // previousNo is given 2 as its second argument.
        Assert.Equal(1, table.nextNo(0));
        Assert.Equal(0, table.nextNo(2));
        Assert.Equal(2, table.previousNo(0, 2));
        Assert.Equal(1, table.previousNo(2, 2));
    }
}
