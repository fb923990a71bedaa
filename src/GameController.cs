/*
 * Runs a nine-slot Leaf-versus-Pebble game. A human moves Leaf pieces and the computer answers
 * with Stone pieces, with scores kept over rounds until a side reaches 5 points. Turns are handed
 * over through the static playerside string: once it holds the stone name, the coroutine that
 * Update starts each frame calls PCturn. PCturn places stones from the right-hand slots while any
 * remain, then moves a stone to an adjacent empty slot, each time preferring a blocking or winning
 * line. Pieces and slots are recognised only by their Transform.ToString() text. After each PC
 * move WinCheck tests the checkmate diagonals, then rows and columns, and GameOver scores the
 * round; Continuegame or RestartGame then clear the board and deal new pieces.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// The nine board slots, read row by row: 0 to 2 is the top row, 3 to 5 the middle and 6 to 8
    /// the bottom, which is how WinCheck groups rows and columns.
    /// </summary>
    public Transform[] slots;
    /// <summary>
    /// Starting places for the pieces, three per side. SetObjects fills the left ones with Leaf
    /// clones and the right ones with Stone clones. PCturn stays in its placement phase while any
    /// Rightslots entry still holds a stone.
    /// </summary>
    public Transform[] Leftslots, Rightslots;
    /// <summary>
    /// InfoPanel is the round-end panel shown by GameoverProcedures. Leaf and Stone are the prefabs
    /// that SetObjects clones.
    /// </summary>
    public GameObject InfoPanel, InfoPanelPauseMenu, Leaf, Stone;
    /// <summary>
    /// GameoverProcedures shows exactly one of these: Continue while nobody has 5 points, Restart
    /// once somebody does.
    /// </summary>
    public GameObject ContinuebuttonGO, RestartbuttonGO;
    /// <summary>
    /// Shows either the round result with any checkmate bonus line, or the match winner.
    /// </summary>
    public Text WinnerDisplay;
    public Button Continue, Exit, Playagain;
    public Button Pause;
    /// <summary>
    /// Score labels, rewritten with the current totals whenever a score changes or pieces are
    /// dealt.
    /// </summary>
    public Text Leaftxt, Pebbletxt;
    /// <summary>
    /// Holds the Transform.ToString() name of whose turn it is. DelayedPCturn reacts when it holds
    /// the stone name, which code outside this class sets after the human's move.
    /// </summary>
    public static string playerside="Leaf(Clone) (UnityEngine.RectTransform)";
    /// <summary>
    /// Adjacency table indexed by board slot. Each row lists the ToString names of the slots a
    /// stone on that slot may move to. It is refilled at the start of every PCturn, so it holds
    /// nothing until the first PC turn has run.
    /// </summary>
    static string[][] validslots = new string[9][]; // 9 Rows

    /// <summary>
    /// While true, DelayedPCturn skips its one-second wait. It is cleared after the first PC turn
    /// of a round and set again by Continuegame and RestartGame.
    /// </summary>
    public static bool start = true;
    /// <summary>
    /// Match points. A round win adds 1, and a checkmate win adds 2. Reaching 5 or more ends the
    /// match.
    /// </summary>
    int leafpoint, pebblepoint;
    /// <summary>
    /// Either "Leaf" or "Pebble", written by GameOver and read by GameoverProcedures after its
    /// delay.
    /// </summary>
    public string winner = string.Empty;
    /// <summary>
    /// placed is set by noWinPlacement and intelligentMove, then read and cleared by PCturn.
    /// checkmate is set by checkMateCheck, read by GameoverProcedures for the bonus, and cleared
    /// when a new round starts.
    /// </summary>
    bool leafwin, checkmate, placed;
    /// <summary>
    /// Static so that code outside this class can read and change the turn parity. It is reset at
    /// the start of a game in Awake and at the end of each round in GameoverProcedures.
    /// </summary>
    public static int moveCount = 0;
    /// <summary>
    /// Runs once when the scene loads. The slot back-references are wired first, then the static
    /// turn state is reset, because static fields keep their values when the scene is loaded again.
    /// Last, the panels are hidden and the first pieces are dealt.
    /// </summary>
    void Awake()
    {
        SetSlotReference();
        playerside="Leaf(Clone) (UnityEngine.RectTransform)";
        moveCount = 0;
        Slots.moves = 0;
        InfoPanel.SetActive(false);
        InfoPanelPauseMenu.SetActive(false);
        SetObjects();

    }
    private void Update()
    {
        // A new coroutine is started every frame. DelayedPCturn returns at once unless it is the
        // PC's turn, so the frame cost stays small and the turn logic lives in one place.
        StartCoroutine(DelayedPCturn());
    }
    /// <summary>
    /// Clones three Leaf pieces onto Leftslots and three Stone pieces onto Rightslots, then
    /// refreshes both score labels. Instantiate adds "(Clone)" to each name, which is why every
    /// piece test in this class compares against "Leaf(Clone)" or "Stone(Clone)". Callers empty the
    /// side slots first, so each side slot ends up holding a single piece.
    /// </summary>
    void SetObjects()
    {
        Instantiate(Leaf).transform.SetParent(Leftslots[0]);
        Instantiate(Leaf).transform.SetParent(Leftslots[1]);
        Instantiate(Leaf).transform.SetParent(Leftslots[2]);
        Instantiate(Stone).transform.SetParent(Rightslots[0]);
        Instantiate(Stone).transform.SetParent(Rightslots[1]);
        Instantiate(Stone).transform.SetParent(Rightslots[2]);
        Leaftxt.text = "Leaf : " + leafpoint;
        Pebbletxt.text = "Pebble : " + pebblepoint;
    }
    /// <summary>
    /// Makes one computer move and ends it by giving the turn back to Leaf, advancing moveCount and
    /// running WinCheck. While stones wait on the right it is in the placement phase; afterwards it
    /// moves stones already on the board.
    /// </summary>
    public void PCturn()
    {
        // Smart Pc
        validslots[0] = new string[2]; // Number of valid slot for that slot
        // Row lengths are neighbour counts: 2 for a corner slot, 3 for an edge slot and 4 for the
        // centre slot 4.
        validslots[1] = new string[3];
        validslots[2] = new string[2];
        validslots[3] = new string[3];
        validslots[4] = new string[4];
        validslots[5] = new string[3];
        validslots[6] = new string[2];
        validslots[7] = new string[3];
        validslots[8] = new string[2];
        // Entries use the ToString text of the neighbouring slot. The name without a number is
        // slot 0, and "Slot (n)" is slot n. For example, row 4 lists 7, 1, 3 and 5, the four
        // orthogonal neighbours of the centre.
        validslots[0][0] = "Slot (3) (UnityEngine.RectTransform)";
        validslots[0][1] = "Slot (1) (UnityEngine.RectTransform)";
        validslots[1][0] = "Slot (4) (UnityEngine.RectTransform)";
        validslots[1][1] = "Slot (UnityEngine.RectTransform)";
        validslots[1][2] = "Slot (2) (UnityEngine.RectTransform)";
        validslots[2][0] = "Slot (5) (UnityEngine.RectTransform)";
        validslots[2][1] = "Slot (1) (UnityEngine.RectTransform)";
        validslots[3][0] = "Slot (6) (UnityEngine.RectTransform)";
        validslots[3][1] = "Slot (UnityEngine.RectTransform)";
        validslots[3][2] = "Slot (4) (UnityEngine.RectTransform)";
        validslots[4][0] = "Slot (7) (UnityEngine.RectTransform)";
        validslots[4][1] = "Slot (1) (UnityEngine.RectTransform)";
        validslots[4][2] = "Slot (3) (UnityEngine.RectTransform)";
        validslots[4][3] = "Slot (5) (UnityEngine.RectTransform)";
        validslots[5][0] = "Slot (8) (UnityEngine.RectTransform)";
        validslots[5][1] = "Slot (2) (UnityEngine.RectTransform)";
        validslots[5][2] = "Slot (4) (UnityEngine.RectTransform)";
        validslots[6][0] = "Slot (7) (UnityEngine.RectTransform)";
        validslots[6][1] = "Slot (3) (UnityEngine.RectTransform)";
        validslots[7][0] = "Slot (8) (UnityEngine.RectTransform)";
        validslots[7][1] = "Slot (4) (UnityEngine.RectTransform)";
        validslots[7][2] = "Slot (6) (UnityEngine.RectTransform)";
        validslots[8][0] = "Slot (7) (UnityEngine.RectTransform)";
        validslots[8][1] = "Slot (5) (UnityEngine.RectTransform)";
        // Move with intelligence if any one of the three panels left on the right side
        if (Rightslots[0].childCount>0 || Rightslots[1].childCount>0 || Rightslots[2].childCount>0) 
        {
            // Only the lowest-indexed side slot that still holds a stone is used, and both
            // branches break. So one stone enters the board per PC turn.
            for(int i=0;i<3;i++)
            {
                if(Rightslots[i].childCount>0)
                {
                    // Tries to block a Leaf two-in-a-line first; placed tells whether that
                    // happened.
                    noWinPlacement(i);
                    // If there is no blocking placement
                    if (!placed) 
                    {
                        // Place the pebble on a random empty slot
                        randomplacement(i);
                        // The turn goes back to Leaf whichever way the stone was placed.
                        playerside="Leaf(Clone) (UnityEngine.RectTransform)";
                        break;
                    }
                    // If nowin and hence, placed
                    playerside="Leaf(Clone) (UnityEngine.RectTransform)";
                    // placed is cleared so the next PC turn starts its check from false.
                    placed = false;
                    break;
                }
            }
        }
        else 
        {
            // if no panel left on right side, intelligent move
            intelligentMove();
            // If intelligence move didn't happen
            if (!placed)
            {
                // Random move
                randomMove(); 
            }
            // Cleared here too, because intelligentMove leaves it true after a winning move.
            placed = false;
            playerside="Leaf(Clone) (UnityEngine.RectTransform)";
        }
        // checkMateCheck credits a Pebble checkmate only on an even count, so the increment must
        // come before WinCheck. For example, an odd count left by Leaf's move becomes even for
        // this Pebble move.
        moveCount++;
        WinCheck();
    }
    /// <summary>
    /// Looks for two Leaf pieces on one column or row whose third slot is empty, and drops the
    /// stone from Rightslots[i] into that gap. Column patterns are tried before row patterns, and
    /// only the first match acts; diagonals are not tested. Example: leaves on slots 0 and 3 with
    /// slot 6 empty send the stone to slot 6. Each test checks childCount before GetChild(0),
    /// because GetChild on an empty slot throws.
    /// </summary>
    void noWinPlacement(int i) 
    {
        if(slots[0].childCount>0 && slots[3].childCount>0 && slots[0].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[3].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[6].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[6]);
            placed = true;
        }
        else if(slots[0].childCount>0 && slots[6].childCount>0 && slots[0].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[6].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[3].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[3]);
            placed = true;

        }
        else if(slots[3].childCount>0 && slots[6].childCount>0 && slots[3].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[6].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[0].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[0]);
            placed = true;

        }
        else if(slots[1].childCount>0 && slots[4].childCount>0 && slots[1].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[7].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[7]);
            placed = true;

        }
        else if(slots[1].childCount>0 && slots[7].childCount>0 && slots[1].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[4].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[4]);
            placed = true;

        }
        else if(slots[4].childCount>0 && slots[7].childCount>0 && slots[4].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[1].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[1]);
            placed = true;

        }
        else if(slots[2].childCount>0 && slots[5].childCount>0 && slots[2].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[8].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[8]);
            placed = true;

        }
        else if(slots[2].childCount>0 && slots[8].childCount>0 && slots[2].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[5].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[5]);
            placed = true;

        }
        else if(slots[5].childCount>0 && slots[8].childCount>0 && slots[5].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[2].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[2]);
            placed = true;

        }
        else if(slots[0].childCount>0 && slots[1].childCount>0 && slots[0].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[1].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[2].childCount==0)
        {
            // Row patterns start here. For example, leaves on 0 and 1 with slot 2 empty fill slot
            // 2.
            Rightslots[i].GetChild(0).transform.SetParent(slots[2]);
            placed = true;

        }
        else if(slots[0].childCount>0 && slots[2].childCount>0 && slots[0].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[2].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[1].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[1]);
            placed = true;

        }
        else if(slots[1].childCount>0 && slots[2].childCount>0 && slots[1].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[2].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[0].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[0]);
            placed = true;

        }
        else if(slots[3].childCount>0 && slots[4].childCount>0 && slots[3].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[5].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[5]);
            placed = true;
        }
        else if(slots[3].childCount>0 && slots[5].childCount>0 && slots[3].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[4].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[4]);
            placed = true;

        }
        else if(slots[4].childCount>0 && slots[5].childCount>0 && slots[4].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[3].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[3]);
            placed = true;

        }
        else if(slots[6].childCount>0 && slots[7].childCount>0 && slots[6].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[8].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[8]);
            placed = true;

        }
        else if(slots[6].childCount>0 && slots[8].childCount>0 && slots[6].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[7].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[7]);
            placed = true;

        }
        else if(slots[7].childCount>0 && slots[8].childCount>0 && slots[7].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[6].childCount==0)
        {
            Rightslots[i].GetChild(0).transform.SetParent(slots[6]);
            placed = true;

        }
    }
    /// <summary>
    /// Draws slot indexes until it finds an empty slot, then moves the stone from Rightslots[i]
    /// there. The loop ends only on an empty draw, so at least one board slot must be empty. The
    /// local placed hides the field, so the field keeps its value.
    /// </summary>
    void randomplacement(int i) 
    {
        bool placed = false;
        while(!placed)
        {
            // The integer Range excludes its upper bound, so this yields 0 to 8.
            int randomslot = UnityEngine.Random.Range(0,9);
            if(slots[randomslot].childCount==0)
            {
                Rightslots[i].GetChild(0).transform.SetParent(slots[randomslot]);
                placed = true;
            }
        }
    }
    /// <summary>
    /// Moves one random stone to one random empty neighbour taken from validslots. If no stone can
    /// move, it returns with the board unchanged.
    /// </summary>
    void randomMove()
    {
        // With no stone that has an empty neighbour there is no move, and the loop is skipped.
        bool move = true;
        // move starts true and becomes false as soon as any stone has an empty neighbour in its
        // validslots row, so false means a move is owed. The test matches slots[toslot].ToString()
        // against the table, so the slot Transforms must carry those names.
        for (int fromslot = 0; fromslot < 9; fromslot++)
        {
            for (int toslot = 0; toslot < 9; toslot++)
            {
                if (slots[fromslot].childCount > 0 && slots[fromslot].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[toslot].childCount == 0 && Array.IndexOf(validslots[fromslot], slots[toslot].ToString()) >= 0)
                {
                    move = false;
                }
            }
        }
        Debug.Log("Slept");
        // Each pass draws a slot; if it holds a stone, it draws one of that slot's neighbours and
        // moves the stone if the neighbour is empty. The scan above found at least one such pair,
        // so a draw can succeed, though the number of passes is random.
        while(!move)
        {
            int randomslot = UnityEngine.Random.Range(0, 9);
            Debug.Log("Random number = " + randomslot);
            if (slots[randomslot].childCount > 0)
            {
                Debug.Log("Child found");
                Debug.Log("Found child name = " + slots[randomslot].GetChild(0).ToString());
                // if found child is Stone
                if (slots[randomslot].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
                {
                    Debug.Log("Child found is stone");
                    // Get the valid slots on a particular direction corresponding to a particular randomslot
                    int neighbourindex = UnityEngine.Random.Range(0, validslots[randomslot].Length);
                    Debug.Log("Neighbour index = " + neighbourindex);
                    int nextslot;
                    // Check for the 'Slot (Rect Transform)' condition
                    if (validslots[randomslot][neighbourindex].Equals("Slot (UnityEngine.RectTransform)"))
                    {
                        // Slot 0's name has no number in parentheses, so character 6 would be a
                        // letter rather than a digit; it is mapped to 0 here.
                        nextslot = 0;
                    }
                    else
                    {
                        // Character 6 is the digit inside the first parentheses. For "Slot (5)
                        // ..." it is '5', and '5' - '0' gives 5. Only one digit is read, which
                        // covers slots 1 to 8.
                        char nextslotChar = validslots[randomslot][neighbourindex][6];
                        Debug.Log("validslots[randomslot][neighbourindex][6] = " + nextslotChar);
                        nextslot = nextslotChar - '0';
                    }
                    Debug.Log("Next slot = " + nextslot);
                    //Move Stone to next slot
                    if (slots[nextslot].childCount == 0)
                    {
                        // Reparenting is the move: the piece leaves the old slot's children and
                        // becomes the only child of the empty one.
                        slots[randomslot].GetChild(0).transform.SetParent(slots[nextslot]);
                        move = true;
                        playerside = "Leaf(Clone) (UnityEngine.RectTransform)";
                        Debug.Log("PC played 1 turn");
                    }
                }
            }

        }
    }
    /// <summary>
    /// Looks for two stones already on a row or column, with a third stone on a slot beside that
    /// line's empty slot, and moves the third stone in to complete the line; placed records
    /// success. Only the first matching pattern acts, and diagonals are not used. Example: stones
    /// on 3, 4 and 2 with slot 5 empty move 2 to 5, completing the middle row.
    /// </summary>
    void intelligentMove() 
    {
        // Check for a win in the next turn with the stones
        if (slots[3].childCount > 0 && slots[4].childCount > 0 && slots[2].childCount > 0 && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[2].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].childCount == 0)
        {
            // Each move here goes to an orthogonal neighbour of the stone's slot, the same kind of
            // step randomMove takes.
            slots[2].GetChild(0).transform.SetParent(slots[5]);
            placed = true;
        }
        else if (slots[3].childCount > 0 && slots[4].childCount > 0 && slots[8].childCount > 0 && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].childCount == 0)
        {
            slots[8].GetChild(0).transform.SetParent(slots[5]);
            placed = true;
        }
        else if (slots[0].childCount > 0 && slots[4].childCount > 0 && slots[5].childCount > 0 && slots[0].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[3].childCount == 0)
        {
            slots[0].GetChild(0).transform.SetParent(slots[3]);
            placed = true;
        }
        else if (slots[6].childCount > 0 && slots[4].childCount > 0 && slots[5].childCount > 0 && slots[6].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[3].childCount == 0)
        {
            slots[6].GetChild(0).transform.SetParent(slots[3]);
            placed = true;
        }
        else if (slots[3].childCount > 0 && slots[1].childCount > 0 && slots[5].childCount > 0 && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].childCount == 0)
        {
            slots[1].GetChild(0).transform.SetParent(slots[4]);
            placed = true;
        }
        else if (slots[3].childCount > 0 && slots[7].childCount > 0 && slots[5].childCount > 0 && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].childCount == 0)
        {
            slots[7].GetChild(0).transform.SetParent(slots[4]);
            placed = true;
        }
        else if (slots[0].childCount > 0 && slots[4].childCount > 0 && slots[7].childCount > 0 && slots[0].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[1].childCount == 0)
        {
            slots[0].GetChild(0).transform.SetParent(slots[1]);
            placed = true;
        }
        else if (slots[2].childCount > 0 && slots[4].childCount > 0 && slots[7].childCount > 0 && slots[2].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[1].childCount == 0)
        {
            slots[2].GetChild(0).transform.SetParent(slots[1]);
            placed = true;
        }
        else if (slots[1].childCount > 0 && slots[4].childCount > 0 && slots[6].childCount > 0 && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[6].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].childCount == 0)
        {
            slots[6].GetChild(0).transform.SetParent(slots[7]);
            placed = true;
        }
        else if (slots[1].childCount > 0 && slots[4].childCount > 0 && slots[8].childCount > 0 && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].childCount == 0)
        {
            slots[8].GetChild(0).transform.SetParent(slots[7]);
            placed = true;
        }
        else if (slots[1].childCount > 0 && slots[3].childCount > 0 && slots[7].childCount > 0 && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].childCount == 0)
        {
            slots[3].GetChild(0).transform.SetParent(slots[4]);
            placed = true;
        }
        else if (slots[1].childCount > 0 && slots[5].childCount > 0 && slots[7].childCount > 0 && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].childCount == 0)
        {
            slots[5].GetChild(0).transform.SetParent(slots[4]);
            placed = true;
        }
        else if (slots[0].childCount > 0 && slots[1].childCount > 0 && slots[5].childCount > 0 && slots[0].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[2].childCount == 0)
        {
            slots[5].GetChild(0).transform.SetParent(slots[2]);
            placed = true;
        }
        else if (slots[0].childCount > 0 && slots[4].childCount > 0 && slots[2].childCount > 0 && slots[0].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[2].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[1].childCount == 0)
        {
            slots[4].GetChild(0).transform.SetParent(slots[1]);
            placed = true;
        }
        else if (slots[3].childCount > 0 && slots[1].childCount > 0 && slots[2].childCount > 0 && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[2].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[0].childCount == 0)
        {
            slots[3].GetChild(0).transform.SetParent(slots[0]);
            placed = true;
        }
        else if (slots[6].childCount > 0 && slots[7].childCount > 0 && slots[5].childCount > 0 && slots[6].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].childCount == 0)
        {
            slots[5].GetChild(0).transform.SetParent(slots[8]);
            placed = true;
        }
        else if (slots[6].childCount > 0 && slots[4].childCount > 0 && slots[8].childCount > 0 && slots[6].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].childCount == 0)
        {
            slots[4].GetChild(0).transform.SetParent(slots[7]);
            placed = true;
        }
        else if (slots[3].childCount > 0 && slots[7].childCount > 0 && slots[8].childCount > 0 && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[6].childCount == 0)
        {
            slots[3].GetChild(0).transform.SetParent(slots[6]);
            placed = true;
        }
        else if (slots[0].childCount > 0 && slots[3].childCount > 0 && slots[7].childCount > 0 && slots[0].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[6].childCount == 0)
        {
            slots[7].GetChild(0).transform.SetParent(slots[6]);
            placed = true;
        }
        else if (slots[0].childCount > 0 && slots[4].childCount > 0 && slots[6].childCount > 0 && slots[0].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[6].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[3].childCount == 0)
        {
            slots[4].GetChild(0).transform.SetParent(slots[3]);
            placed = true;
        }
        else if (slots[1].childCount > 0 && slots[3].childCount > 0 && slots[6].childCount > 0 && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[6].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[0].childCount == 0)
        {
            slots[1].GetChild(0).transform.SetParent(slots[0]);
            placed = true;
        }
        else if (slots[2].childCount > 0 && slots[5].childCount > 0 && slots[7].childCount > 0 && slots[2].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].childCount == 0)
        {
            slots[7].GetChild(0).transform.SetParent(slots[8]);
            placed = true;
        }
        else if (slots[2].childCount > 0 && slots[4].childCount > 0 && slots[8].childCount > 0 && slots[2].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].childCount == 0)
        {
            slots[4].GetChild(0).transform.SetParent(slots[5]);
            placed = true;
        }
        else if (slots[1].childCount > 0 && slots[5].childCount > 0 && slots[8].childCount > 0 && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[2].childCount == 0)
        {
            slots[1].GetChild(0).transform.SetParent(slots[2]);
            placed = true;
        }
    }
    /// <summary>
    /// Hands this controller to the Slots component on every board and side slot. The second loop
    /// assumes exactly three entries in Leftslots and in Rightslots.
    /// </summary>
    void SetSlotReference()
    {
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].GetComponent<Slots>().SetReference(this);
        }
        for (int i = 0; i < 3; i++)
        {
            Leftslots[i].GetComponent<Slots>().SetReference(this);                
            Rightslots[i].GetComponent<Slots>().SetReference(this);
        }
    }
    // Checks for a single player win
    public void WinCheck()
    {
        // First check if there's a check mate or not
        checkMateCheck();
        // Rows and columns are tested only if no checkmate was found. A diagonal line ends the
        // round only through checkMateCheck and its extra conditions.
        if(!checkmate) 
        {
            // First row
            if (slots[0].childCount > 0 && slots[1].childCount > 0 && slots[2].childCount > 0)
            {
                // GetChild(0) relies on the enclosing test having found all three slots occupied.
                if (slots[0].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[1].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[2].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)"))
                {
                    Debug.Log("Leaf wins");
                    GameOver("Leaf");
                }
                else if (slots[0].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[2].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
                {
                    Debug.Log("Pebble wins");
                    GameOver("Pebble");
                }
            }
            // Second row
            if (slots[3].childCount > 0 && slots[4].childCount > 0 && slots[5].childCount > 0)
            {
                if (slots[3].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)"))
                {
                    Debug.Log("Leaf wins");
                    GameOver("Leaf");
                }
                else if (slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
                {
                    Debug.Log("Pebble wins");
                    GameOver("Pebble");

                }
            }
            // Third row
            if (slots[6].childCount > 0 && slots[7].childCount > 0 && slots[8].childCount > 0)
            {
                if (slots[6].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)"))
                {

                    Debug.Log("Leaf wins");
                    GameOver("Leaf");
                }
                else if (slots[6].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
                {
                    Debug.Log("Pebble wins");
                    GameOver("Pebble");

                }
            }
            // First column
            if (slots[0].childCount > 0 && slots[3].childCount > 0 && slots[6].childCount > 0)
            {
                if (slots[0].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[3].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[6].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)"))
                {

                    Debug.Log("Leaf wins");
                    GameOver("Leaf");
                }

                else if (slots[0].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[3].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[6].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
                {
                    Debug.Log("Pebble wins");
                    GameOver("Pebble");
                }
            }
            // Middle column
            if (slots[1].childCount > 0 && slots[4].childCount > 0 && slots[7].childCount > 0)
            {
                if (slots[1].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)"))
                {

                    Debug.Log("Leaf wins");
                    GameOver("Leaf");
                }
                else if (slots[1].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[7].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
                {
                    Debug.Log("Pebble wins");
                    GameOver("Pebble");

                }
            }
            // Last column
            if (slots[2].childCount > 0 && slots[5].childCount > 0 && slots[8].childCount > 0)
            {
                if (slots[2].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)"))
                {

                    Debug.Log("Leaf wins");
                    GameOver("Leaf");
                }
                else if (slots[2].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[5].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
                {
                    Debug.Log("Pebble wins");
                    GameOver("Pebble");

                }
            }
        }
        
    }
    // Actions to end the game
    void GameOver(string winner) 
    {
        // Stored in the field because GameoverProcedures reads the field, not a parameter. The
        // parameter hides the field, so this.winner is needed.
        this.winner = winner;
        StartCoroutine(GameoverProcedures());
        
    }
    /// <summary>
    /// Adds the round's points, waits briefly, then opens the round-end panel. The panel offers
    /// Continue while the match is still open, or Restart once a side has 5 or more points.
    /// </summary>
    IEnumerator GameoverProcedures()
    {
        if (winner.Equals("Leaf"))
        {
            // Sets the turn parity for the next round: 1 after a Leaf win here, 0 after a Pebble
            // win below. The parity is what checkMateCheck tests against.
            moveCount = 1;
            // A plain win adds 1 and a checkmate adds 1 more. For example, a player on 3 who wins
            // by checkmate reaches 5, which ends the match.
            leafpoint++;
            // Another point if check mate
            if(checkmate) 
            {
                leafpoint++;
            }
            Leaftxt.text = "Leaf : " + leafpoint;
            // leafwin keeps DelayedPCturn from starting a PC turn while the round-end panel is
            // showing. Continuegame and RestartGame clear it.
            leafwin = true;
        }
        else if (winner.Equals("Pebble"))
        {
            moveCount = 0;
            pebblepoint++;
            // Another point if check mate
            if(checkmate) 
            {
                pebblepoint++;
            }
            Pebbletxt.text = "Pebble : " + pebblepoint;
        }
        // WaitForSeconds runs on scaled time, unlike the real-time wait in DelayedPCturn.
        yield return new WaitForSeconds(0.4f);
        InfoPanel.SetActive(true);
        // The check uses >= because a checkmate bonus can carry a score from 4 to 6.
        if (leafpoint >= 5 || pebblepoint >= 5)
        {
            ContinuebuttonGO.SetActive(false);
            RestartbuttonGO.SetActive(true);
            string finalWinner = winner + " Wins!";
            WinnerDisplay.text = finalWinner;
        }
        else
        {
            RestartbuttonGO.SetActive(false);
            ContinuebuttonGO.SetActive(true);
            string finalWinner = winner + " +1 point";
            // The bonus line is added only when this round's win came from checkMateCheck.
            if(checkmate) 
            {
                finalWinner += "\n" + "Check mate move : " + "Bonus +1 point";
            }
            WinnerDisplay.text = finalWinner;
        }

    }
    /// <summary>
    /// Starts a PC turn when playerside holds the stone name and no Leaf win panel is up. It waits
    /// one real-time second first, except on the first PC turn of a round.
    /// </summary>
    IEnumerator DelayedPCturn()
    {
        if (playerside.Equals("Stone(Clone) (UnityEngine.RectTransform)") && !leafwin)
        {
            // Change side before playing the game so windows gets open
            playerside="Leaf(Clone) (UnityEngine.RectTransform)";
            // Resetting playerside above, before any wait, stops the coroutines that Update starts
            // on later frames from each starting another PC turn during the pause.
            if (start)
            {
                // No initial waits in a new game
            }
            else
            {
                // Wait 1 sec for player to understand
                yield return new WaitForSecondsRealtime(1);
            }
            // PC play
            PCturn();
            // Every later PC turn in this round gets the one-second wait.
            start = false;
            Debug.Log("MoveCount = " + moveCount);
        }
    }
    // Restart button pressed
    public void RestartGame()
    {
        Debug.Log("From start");
        // start is set so the first PC turn of the new match is not delayed.
        start = true;
        leafpoint = 0;
        pebblepoint = 0;
        checkmate = false;
        leafwin = false;
        Leaftxt.text = "Leaf : " + leafpoint;
        Pebbletxt.text = "Pebble : " + pebblepoint;
        InfoPanel.SetActive(false);
        // Detach children of all slots
        for (int i = 0; i < slots.Length; i++)
        {
            // Unparenting every piece brings each slot's childCount back to 0, so the board tests
            // and SetObjects start from empty slots.
            slots[i].DetachChildren();
        }
        for (int i = 0; i < 3; i++)
        {
            Leftslots[i].DetachChildren();
            Rightslots[i].DetachChildren();
        }
        // Reset together with the board, as Awake does.
        Slots.moves = 0;
        // Full restart of the game
        SetObjects();

    }
    // Continue Game
    public void Continuegame()
    {
        // Clears the board like RestartGame but keeps leafpoint and pebblepoint, so the match
        // continues. moveCount and playerside are left as GameoverProcedures and the last turn set
        // them.
        Debug.Log("From start");
        start = true;
        InfoPanel.SetActive(false);
        checkmate = false;
        leafwin = false;
        // Detach children of all slots
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].DetachChildren();
        }
        for (int i = 0; i < 3; i++)
        {
            Leftslots[i].DetachChildren();
            Rightslots[i].DetachChildren();
        }
        Slots.moves = 0;
        // Full restart of the game
        SetObjects();
    }

    public void exit()
    {
        // Loads the scene at build index 0.
        SceneManager.LoadScene(0);
    }

    public void pauseGame()
    {
        // Only shows or hides the pause panel; no game state is changed.
        InfoPanelPauseMenu.SetActive(true);

    }
    public void resumeAfterPause()
    {
        InfoPanelPauseMenu.SetActive(false);
    }

    // Check for a check mate: a diagonal win with the slots on one side of it filled
    public void checkMateCheck()
    {
        // Diagonal 1 position
        if (slots[0].childCount > 0 && slots[4].childCount > 0 && slots[8].childCount > 0) 
        {
            // Diagonal 0, 4, 8 is a checkmate only if one triangle beside it is fully occupied by
            // pieces of either kind: slots 1, 2 and 5, or slots 3, 6 and 7. The move parity must
            // also match the side that owns the diagonal.
            if(slots[0].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)"))
            {
                // Check mate for leafs
                if((slots[1].childCount>0 && slots[2].childCount>0 && slots[5].childCount>0 )||( slots[3].childCount>0 && slots[6].childCount>0 && slots[7].childCount>0))
                {
                    // Leaf must be the last move
                    if (moveCount%2==1)
                    {
                        // Odd moveCount means Leaf moved last. For example, 3 passes here, while 4
                        // could pass only the Pebble branch below.
                        checkmate = true;
                        Debug.Log("Check mate and Leaf wins");
                        GameOver("Leaf");
                    }
                        
                }
            }
            else if(slots[0].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[8].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
            {
                // Check mate for pebble
                if((slots[1].childCount>0 && slots[2].childCount>0 && slots[5].childCount>0 )||( slots[3].childCount>0 && slots[6].childCount>0 && slots[7].childCount>0))
                {
                    // Pebble must be the last move
                    if (moveCount%2==0)
                    {
                        checkmate = true;
                        Debug.Log("Check mate and Pebble wins");
                        GameOver("Pebble");
                    }
                        
                }
            }
        
        }
        // Diagonal 2 position
        else if (slots[2].childCount > 0 && slots[4].childCount > 0 && slots[6].childCount > 0) 
        {
            // Because of the else above, this diagonal is examined only when one of slots 0, 4 and
            // 8 is empty. Its side triangles are slots 0, 1 and 3, or slots 5, 7 and 8.
            if(slots[2].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)") && slots[6].GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)"))
            {
                // Check mate for leafs
                if((slots[0].childCount>0 && slots[1].childCount>0 && slots[3].childCount>0 )||( slots[5].childCount>0 && slots[7].childCount>0 && slots[8].childCount>0))
                {
                    // Leaf must be the last move
                    if (moveCount%2==1)
                    {
                        checkmate = true;
                        Debug.Log("Check mate and Leaf wins");
                        GameOver("Leaf");
                    }
                        
                }
            }
            else if(slots[2].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[4].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[6].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
            {
                // Check mate for pebble
                if((slots[0].childCount>0 && slots[1].childCount>0 && slots[3].childCount>0 )||( slots[5].childCount>0 && slots[7].childCount>0 && slots[8].childCount>0))
                {
                    // Pebble must be the last move
                    if (moveCount%2==0)
                    {
                        checkmate = true;
                        Debug.Log("Check mate and Pebble wins");
                        GameOver("Pebble");
                    }
                        
                }
            }
        
        }
 
        
    }
}
