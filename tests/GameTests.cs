/*
 * Drives the scenes that Scenes builds through its text commands, or calls the game's scripts
 * straight, and checks the screen text or the nine-character board that Board and With give. Each
 * test starts from NewGame, which resets the statics a new game needs, because loading a scene
 * rebuilds its objects but no static field. Stage then rearranges the six pieces directly, with no
 * frames and no drop handling. Commands run through Scenes.Run settle frames; direct Drag, PCturn
 * and WinCheck calls run none, so a coroutine they start waits at its first yield until Settle or
 * Host.Frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// The screen right after Play: title, scores, then each row as left side square | three board
    /// squares | right side square, with leaves on the left, stones on the right, and only Pause
    /// shown.
    /// </summary>
    const string NewGameScreen = "Game\nLeaf : 0   Pebble : 0\nL | . . . | S\nL | . . . | S\nL | . . . | S\nbuttons: Pause";
    /// <summary>
    /// The three rows and three columns, by square number 0 to 8 in reading order; no diagonal is
    /// listed.
    /// </summary>
    static readonly int[][] lines = { new[] { 0, 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 8 }, new[] { 0, 3, 6 }, new[] { 1, 4, 7 }, new[] { 2, 5, 8 } };

    /// <summary>
    /// Play from a freshly loaded main menu, with the statics as a new game has them.
    /// </summary>
    static GameController NewGame()
    {
        // The text Object.ToString gives for the transform of an instantiated Leaf, whose name
        // gains "(Clone)".
        GameController.playerside = "Leaf(Clone) (UnityEngine.RectTransform)";
        GameController.moveCount = 0;
        GameController.start = true;
        Slots.moves = 0;
        // The Quit test sets this through Application.quitting, and it would stay set for later
        // tests.
        Scenes.quit = false;
        Scenes.Load(0);
        // Run settles frames, so the game scene's Awake and first Update have run on return.
        Scenes.Run("click Play");
        return Scenes.game;
    }

    /// <summary>
    /// Sets the game's six pieces on the board as the nine characters say (L, S or .), the others on
    /// their side squares from the first.
    /// </summary>
    static void Stage(string board)
    {
        GameController game = Scenes.game;
        List<Transform> leaves = new List<Transform>(), stones = new List<Transform>();
        // Every piece, wherever it stands, is lifted off as a root and sorted by name, so a board
        // from an earlier Stage or move can be restaged.
        foreach (Transform square in game.slots.Concat(game.Leftslots).Concat(game.Rightslots))
        {
            while (square.childCount > 0)
            {
                Transform piece = square.GetChild(0);
                (piece.name.StartsWith("Leaf") ? leaves : stones).Add(piece);
                piece.SetParent(null);
            }
        }
        // The board may hold at most three L and three S, because Take fails on an empty list.
        for (int i = 0; i < 9; i++)
        {
            if (board[i] != '.')
            {
                Take(board[i] == 'L' ? leaves : stones).SetParent(game.slots[i]);
            }
        }
        // Spare pieces refill side squares from index 0: for "LL......." the one spare leaf lands
        // on L0, leaving L1 and L2 empty.
        for (int i = 0; i < 3; i++)
        {
            if (leaves.Count > 0) Take(leaves).SetParent(game.Leftslots[i]);
            if (stones.Count > 0) Take(stones).SetParent(game.Rightslots[i]);
        }
    }

    static Transform Take(List<Transform> pieces)
    {
        Transform piece = pieces[0];
        pieces.RemoveAt(0);
        return piece;
    }

    /// <summary>
    /// Index i of the string is square i.
    /// </summary>
    static string Board()
    {
        return string.Concat(Scenes.game.slots.Select(Scenes.Piece));
    }

    /// <summary>
    /// For example, With('L', {3, 6}) gives "...L..L..".
    /// </summary>
    static string With(char piece, IEnumerable<int> squares)
    {
        char[] board = ".........".ToCharArray();
        foreach (int square in squares)
        {
            board[square] = piece;
        }
        return new string(board);
    }

    static bool Neighbours(int a, int b)
    {
        // Row is square / 3 and column square % 3: 2 and 3 sit in rows 0 and 1, columns 2 and 0, a
        // distance of 3, so they are not neighbours.
        return Math.Abs(a / 3 - b / 3) + Math.Abs(a % 3 - b % 3) == 1;
    }

    /// <summary>
    /// Exactly one stone moved, from where it stood to an empty square next to it.
    /// </summary>
    static void AssertOneStoneStep(string before, string after)
    {
        // The count check also catches a stone that vanished without leaving an empty square.
        int[] left = Enumerable.Range(0, 9).Where(i => before[i] == 'S' && after[i] == '.').ToArray();
        int[] came = Enumerable.Range(0, 9).Where(i => before[i] == '.' && after[i] == 'S').ToArray();
        Assert.True(left.Length == 1 && came.Length == 1 && Neighbours(left[0], came[0]), before + " -> " + after);
        Assert.Equal(before.Count(c => c == 'S'), after.Count(c => c == 'S'));
    }

    [Fact]
    public void MenuOpensTheGameAndTheRulesAndComesBack()
    {
        Scenes.Load(0);
        // The rules scene has no game, so its screen is only the title and the shown buttons.
        Assert.Equal("How to play\nbuttons: BackToMainMenu", Scenes.Run("click HowToPlay"));
        Assert.Equal("Main menu\nbuttons: Play HowToPlay Quit", Scenes.Run("click BackToMainMenu"));
        Assert.StartsWith("Game\n", Scenes.Run("click Play"));
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        Scenes.quit = false;
        Scenes.Load(0);
        Scenes.Run("click Quit");
        Assert.True(Scenes.quit);
    }

    [Fact]
    public void NewGameSetsOutThePieces()
    {
        NewGame();
        Assert.Equal(NewGameScreen, Scenes.Screen());
    }

    [Fact]
    public void LeafIsPlacedOnlyOnAnEmptySquareAndStonesDontMove()
    {
        GameController game = NewGame();
        Scenes.Run("drag L0 4");
        Assert.Equal("L", Scenes.Piece(game.slots[4]));
        Assert.Equal(0, game.Leftslots[0].childCount);
        // Three drops that must change nothing: a leaf onto the taken square 4, a stone, and a
        // leaf onto a side square.
        string before = Scenes.Screen();
        Scenes.Drag(game.Leftslots[1], game.slots[4]);
        Scenes.Drag(game.Rightslots[1], game.slots.First(square => square.childCount == 0));
        Scenes.Drag(game.Leftslots[1], game.Rightslots[0]);
        Assert.Equal(before, Scenes.Screen());
    }

    [Fact]
    public void LeafMovesToAnEmptyNeighbourOnlyAfterThreePlacements()
    {
        GameController game = NewGame();
        Stage("L........");
        // After two placements the leaf on the board may not move.
        Slots.moves = 2;
        Scenes.Drag(game.slots[0], game.slots[1]);
        Assert.Equal("L........", Board());
        Slots.moves = 3;
        // Squares 0 and 4 are diagonal, so this is refused, while 0 to 1 below is one step.
        Scenes.Drag(game.slots[0], game.slots[4]);
        Assert.Equal("L........", Board());
        Scenes.Drag(game.slots[0], game.slots[1]);
        Assert.Equal(".L.......", Board());
    }

    [Fact]
    public void ComputerBlocksOneSecondLaterThenMovesToCompleteItsLine()
    {
        GameController game = NewGame();
        Stage("L........");
        Scenes.Drag(game.Leftslots[0], game.slots[3]);
        // 45 frames of 0.02 are 0.9 seconds on the Host clock, too soon for the computer's stone.
        for (int frame = 0; frame < 45; frame++)
        {
            Host.Frame();
        }
        Assert.Equal("L..L.....", Board());
        Scenes.Settle();
        // The stone blocks column 0, 3, 6.
        Assert.Equal("L..L..S..", Board());

        // Stones on 2, 3 and 4: after the leaf steps 0 to 1, the stone on 2 must step to 5,
        // finishing row 3, 4, 5.
        Stage("L.SSS..LL");
        Slots.moves = 3;
        string screen = Scenes.Run("drag 0 1");
        Assert.Equal(".L.SSS.LL", Board());
        Assert.Contains("Pebble : 1\n", screen);
        Assert.Contains("InfoPanel\nPebble +1 point\n", screen);
    }

    [Fact]
    public void LineWinsTheRoundAndContinueLetsTheComputerBegin()
    {
        NewGame();
        Stage("LL.......");
        // Staging leaves the spare leaf on L0; dropping it on 2 finishes the top row.
        Assert.Equal("Game\nLeaf : 1   Pebble : 0\n. | L L L | S\n. | . . . | S\n. | . . . | S\nInfoPanel\nLeaf +1 point\nbuttons: Pause Continue Exit", Scenes.Run("drag L0 2"));
        string screen = Scenes.Run("click Continue");
        // Leaves are back on the left and the board holds one stone: the computer opened the
        // round.
        Assert.StartsWith("Game\nLeaf : 1   Pebble : 0\nL | ", screen);
        Assert.EndsWith("buttons: Pause", screen);
        Assert.Equal(1, Board().Count(piece => piece == 'S'));
        Assert.DoesNotContain('L', Board());
    }

    [Fact]
    public void CheckMateScoresTwo()
    {
        GameController game = NewGame();
        Stage("LSS.LS...");
        // Leaves end on 0, 4 and 8 with all three stones on the board; the score shows before any
        // frame, the panel text only after Settle.
        Scenes.Drag(game.Leftslots[0], game.slots[8]);
        Assert.Contains("Leaf : 2   Pebble : 0\n", Scenes.Screen());
        Scenes.Settle();
        Assert.Contains("InfoPanel\nLeaf +1 point\nCheck mate move : Bonus +1 point\n", Scenes.Screen());
    }

    [Fact]
    public void FivePointsWinTheMatchAndPlayagainResets()
    {
        NewGame();
        string screen = "";
        // Continue starts rounds 2 to 5; the fifth point shows Playagain instead of Continue.
        for (int round = 0; round < 5; round++)
        {
            if (round > 0)
            {
                Scenes.Run("click Continue");
            }
            Stage("LL.......");
            screen = Scenes.Run("drag L0 2");
        }
        Assert.Contains("Leaf : 5   Pebble : 0\n", screen);
        Assert.EndsWith("InfoPanel\nLeaf Wins!\nbuttons: Pause Playagain Exit", screen);
        screen = Scenes.Run("click Playagain");
        Assert.StartsWith("Game\nLeaf : 0   Pebble : 0\nL | ", screen);
        Assert.EndsWith("buttons: Pause", screen);
        Assert.DoesNotContain('L', Board());
    }

    [Fact]
    public void PauseShowsThePauseMenuAndResumeHidesIt()
    {
        GameController game = NewGame();
        Assert.EndsWith("\nInfoPanelPauseMenu\nbuttons: Pause Resume", Scenes.Run("click Pause"));
        // The pause menu is active, so Scenes.Drag moves nothing.
        Scenes.Drag(game.Leftslots[0], game.slots[0]);
        Assert.Equal(".........", Board());
        Assert.Equal(NewGameScreen, Scenes.Run("click Resume"));
    }

    [Fact]
    public void PlayAfterExitStartsANewGameUnderTheFirstRules()
    {
        NewGame();
        Stage("LL.......");
        // The placement count is raised before Exit; after Play, the leaf on 4 must not step yet.
        Slots.moves = 2;
        Assert.Contains("InfoPanel\nLeaf +1 point\n", Scenes.Run("drag L0 2"));
        Scenes.Run("click Exit");
        Scenes.Run("click Play");
        GameController game = Scenes.game;
        Scenes.Run("drag L0 4");
        // The first empty square of 4's four neighbours.
        Scenes.Drag(game.slots[4], new[] { 1, 3, 5, 7 }.Select(square => game.slots[square]).First(square => square.childCount == 0));
        Assert.Equal("L", Scenes.Piece(game.slots[4]));
        Scenes.Run("drag L1 " + Board().IndexOf('.'));
        Stage("LSS.LS...");
        Scenes.Drag(game.Leftslots[0], game.slots[8]);
        Assert.Contains("Leaf : 2   Pebble : 0\n", Scenes.Screen());
    }

    [Fact]
    public void SlotManagerMovesOneStoneToAnEmptyNeighbour()
    {
        // The stone is chosen at random, so each board is tried 20 times; Awake is never sent to
        // this SlotManager, and only its slots field is set.
        foreach (string board in new[] { "S........", "..S......", "SSS......", "...S.SS.." })
        {
            for (int draw = 0; draw < 20; draw++)
            {
                NewGame();
                SlotManager manager = new GameObject("SlotManager").AddComponent<SlotManager>();
                manager.slots = Scenes.game.slots;
                Stage(board);
                manager.PCturn();
                AssertOneStoneStep(board, Board());
            }
        }
        NewGame();
        SlotManager trapped = new GameObject("SlotManager").AddComponent<SlotManager>();
        trapped.slots = Scenes.game.slots;
        // Stones on 0, 1 and 3 touch only each other or leaves, so none can move; the five-second
        // wait makes a hang fail the test.
        Stage("SSLSL.L..");
        Assert.True(Task.Run(trapped.PCturn).Wait(5000), "PCturn hangs when no stone can move");
        Assert.Equal("SSLSL.L..", Board());
    }

    [Fact]
    public void ComputerPlacesAPebbleToBlockEveryLeafPair()
    {
        foreach (int[] line in lines)
        {
            foreach (int gap in line)
            {
                // For each row or column and each gap in it, PCturn must block leaves on the other
                // two squares.
                GameController game = NewGame();
                string board = With('L', line.Where(square => square != gap));
                Stage(board);
                game.PCturn();
                Assert.True(Scenes.Piece(game.slots[gap]) == "S", board + " is not blocked on " + gap);
            }
        }
    }

    [Fact]
    public void ComputerMovesAStoneToCompleteEveryLineItCanElseOneAtRandom()
    {
        foreach (int[] line in lines)
        {
            foreach (int gap in line)
            {
                // For row 0, 1, 2 with gap 1, beside is 4, giving board "S.S.S....", and the stone
                // on 4 must step to 1.
                foreach (int beside in Enumerable.Range(0, 9).Where(square => Neighbours(square, gap) && !line.Contains(square)))
                {
                    GameController game = NewGame();
                    string board = With('S', line.Where(square => square != gap).Append(beside));
                    Stage(board);
                    game.PCturn();
                    Assert.True(Scenes.Piece(game.slots[gap]) == "S" && Scenes.Piece(game.slots[beside]) == ".", board + " is not completed on " + gap);
                }
            }
        }
        GameController random = NewGame();
        // No single step from 0, 2 or 7 completes a row or column, so any one step passes.
        Stage("S.S....S.");
        random.PCturn();
        AssertOneStoneStep("S.S....S.", Board());
        GameController trapped = NewGame();
        Stage("SSLSL.L..");
        Assert.True(Task.Run(trapped.PCturn).Wait(5000), "PCturn hangs when no stone can move");
        Assert.Equal("SSLSL.L..", Board());
    }

    [Fact]
    public void LeafMovesOnlyToTheFourNeighbours()
    {
        for (int from = 0; from < 9; from++)
        {
            for (int to = 0; to < 9; to++)
            {
                GameController game = NewGame();
                Stage(With('L', new[] { from }));
                Slots.moves = 3;
                Scenes.Drag(game.slots[from], game.slots[to]);
                // Dropping a leaf on its own square leaves it in place, so that counts as allowed.
                Assert.True((Scenes.Piece(game.slots[to]) == "L") == (from == to || Neighbours(from, to)), from + " -> " + to);
            }
        }
    }

    [Fact]
    public void CheckMateCountsOnlyForTheSideThatJustMovedWithASideFilled()
    {
        (string board, int moveCount, string score)[] cases =
        {
            ("SSLSL.L..", 1, "Leaf : 2   Pebble : 0"),
            ("SSLSL.L..", 2, "Leaf : 0   Pebble : 0"),
            ("S..LS.LLS", 2, "Leaf : 0   Pebble : 2"),
            ("S..LS.LLS", 1, "Leaf : 0   Pebble : 0"),
            ("LSS.L...L", 1, "Leaf : 0   Pebble : 0"),
        };
        foreach ((string board, int moveCount, string score) in cases)
        {
            GameController game = NewGame();
            Stage(board);
            // Here leaves score at moveCount 1, stones at 2; the last board has the leaf diagonal
            // but only two stones placed, and scores nothing.
            GameController.moveCount = moveCount;
            game.WinCheck();
            Scenes.Settle();
            // The second screen line holds the scores.
            Assert.Equal(score, Scenes.Screen().Split('\n')[1]);
        }
    }
}
