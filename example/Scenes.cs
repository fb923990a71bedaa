// The start's part of Unity: builds the three scenes in code, with the objects, names and button
// wiring that the scripts expect, and runs the commands `click NAME` and `drag FROM TO`.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    static readonly string[] titles = { "Main menu", "Game", "How to play" };
    static readonly List<Button> buttons = new List<Button>();
    static string title;

    /// <summary>
    /// The game scene's controller while that scene is loaded, else null.
    /// </summary>
    public static GameController game;
    public static bool quit;

    static Scenes()
    {
        Host.buildScene = Build;
        Application.quitting += () => quit = true;
    }

    /// <summary>
    /// Loads the scene with this build index and returns its screen.
    /// </summary>
    public static string Load(int index)
    {
        SceneManager.LoadScene(index);
        return Screen();
    }

    static void Build(int index)
    {
        title = titles[index];
        buttons.Clear();
        game = null;
        if (index == 0)
        {
            Start menu = new GameObject("Start").AddComponent<Start>();
            menu.Play = AddButton("Play", null, menu.PlayGame);
            menu.HowToPlay = AddButton("HowToPlay", null, menu.howToPlay);
            menu.Quit = AddButton("Quit", null, menu.quitGame);
        }
        else if (index == 1)
        {
            BuildGame();
        }
        else
        {
            HowToPlay rules = new GameObject("HowToPlay").AddComponent<HowToPlay>();
            rules.BackToMainMenu = AddButton("BackToMainMenu", null, rules.backToMainMenu);
        }
    }

    static void BuildGame()
    {
        game = new GameObject("GameController").AddComponent<GameController>();
        game.slots = new Transform[9];
        for (int i = 0; i < 9; i++)
        {
            game.slots[i] = AddSquare(i == 0 ? "Slot" : "Slot (" + i + ")");
        }
        game.Leftslots = new Transform[3];
        game.Rightslots = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            game.Leftslots[i] = AddSquare(i == 0 ? "LeftSlot" : "LeftSlot (" + i + ")");
            game.Rightslots[i] = AddSquare(i == 0 ? "RightSlot" : "RightSlot (" + i + ")");
        }
        game.Leaf = new GameObject("Leaf");
        game.Leaf.AddComponent<DragHandler>();
        game.Stone = new GameObject("Stone");
        game.Stone.AddComponent<DragHandler>();
        game.Leaftxt = new GameObject("Leaftxt").AddComponent<Text>();
        game.Pebbletxt = new GameObject("Pebbletxt").AddComponent<Text>();
        game.Pause = AddButton("Pause", null, game.pauseGame);
        game.InfoPanel = new GameObject("InfoPanel");
        Transform panel = game.InfoPanel.transform;
        game.WinnerDisplay = AddChild("WinnerDisplay", panel).AddComponent<Text>();
        game.Continue = AddButton("Continue", panel, game.Continuegame);
        game.ContinuebuttonGO = game.Continue.gameObject;
        game.Playagain = AddButton("Playagain", panel, game.RestartGame);
        game.RestartbuttonGO = game.Playagain.gameObject;
        game.Exit = AddButton("Exit", panel, game.exit);
        game.InfoPanelPauseMenu = new GameObject("InfoPanelPauseMenu");
        AddButton("Resume", game.InfoPanelPauseMenu.transform, game.resumeAfterPause);
    }

    static GameObject AddChild(string name, Transform parent)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent);
        return child;
    }

    static Transform AddSquare(string name)
    {
        GameObject square = new GameObject(name);
        square.AddComponent<Slots>();
        return square.transform;
    }

    static Button AddButton(string name, Transform parent, UnityAction click)
    {
        Button button = AddChild(name, parent).AddComponent<Button>();
        button.onClick.AddListener(click);
        buttons.Add(button);
        return button;
    }

    /// <summary>
    /// Runs one command, then frames until no coroutine waits, and returns the screen; a command
    /// that can't be run here gives one line saying so and changes nothing.
    /// </summary>
    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Button button = words.Length == 2 && words[0] == "click" ? Shown().FirstOrDefault(shown => shown.name == words[1]) : null;
        Transform from = words.Length == 3 && words[0] == "drag" ? Square(words[1]) : null;
        Transform to = from != null ? Square(words[2]) : null;
        if (button != null)
        {
            button.onClick.Invoke();
        }
        else if (to != null)
        {
            Drag(from, to);
        }
        else
        {
            return "Not a command on this screen: " + line;
        }
        Settle();
        return Screen();
    }

    /// <summary>
    /// Runs frames until no coroutine waits; at least one, so that each script's Update sees the command.
    /// </summary>
    public static void Settle()
    {
        do
        {
            Host.Frame();
        }
        while (Host.waiting);
    }

    /// <summary>
    /// A board square "0" to "8", or a side square "L0" to "L2" or "R0" to "R2"; else null.
    /// </summary>
    static Transform Square(string name)
    {
        if (game == null)
        {
            return null;
        }
        if (name.Length == 1 && name[0] >= '0' && name[0] <= '8')
        {
            return game.slots[name[0] - '0'];
        }
        if (name.Length == 2 && name[1] >= '0' && name[1] <= '2' && (name[0] == 'L' || name[0] == 'R'))
        {
            return (name[0] == 'L' ? game.Leftslots : game.Rightslots)[name[1] - '0'];
        }
        return null;
    }

    /// <summary>
    /// What Unity's event system does for a drag: begin drag on the piece, drop on the square, end
    /// drag on the piece. A shown panel covers the board, so then nothing is dragged.
    /// </summary>
    public static void Drag(Transform from, Transform to)
    {
        if (from.childCount == 0 || game.InfoPanel.activeSelf || game.InfoPanelPauseMenu.activeSelf)
        {
            return;
        }
        PointerEventData eventData = new PointerEventData();
        Transform piece = from.GetChild(0);
        piece.GetComponent<IBeginDragHandler>()?.OnBeginDrag(eventData);
        to.GetComponent<IDropHandler>()?.OnDrop(eventData);
        piece.GetComponent<IEndDragHandler>()?.OnEndDrag(eventData);
    }

    static IEnumerable<Button> Shown()
    {
        return buttons.Where(button => button.gameObject.activeInHierarchy);
    }

    public static string Screen()
    {
        List<string> lines = new List<string> { title };
        if (game != null)
        {
            lines.Add(game.Leaftxt.text + "   " + game.Pebbletxt.text);
            for (int row = 0; row < 3; row++)
            {
                lines.Add(Piece(game.Leftslots[row]) + " | " + Piece(game.slots[3 * row]) + " " + Piece(game.slots[3 * row + 1]) + " " + Piece(game.slots[3 * row + 2]) + " | " + Piece(game.Rightslots[row]));
            }
            if (game.InfoPanel.activeSelf)
            {
                lines.Add("InfoPanel");
                lines.Add(game.WinnerDisplay.text);
            }
            if (game.InfoPanelPauseMenu.activeSelf)
            {
                lines.Add("InfoPanelPauseMenu");
            }
        }
        lines.Add("buttons: " + string.Join(" ", Shown().Select(button => button.name)));
        return string.Join("\n", lines);
    }

    /// <summary>
    /// "L" for a leaf, "S" for a stone, "." for an empty square.
    /// </summary>
    public static string Piece(Transform square)
    {
        return square.childCount == 0 ? "." : square.GetChild(0).name.Substring(0, 1);
    }
}
