/*
 * Handles drops of dragged pieces onto board squares and enforces turn order and move rules.
 * OnDrop acts only on an empty square and only for the piece whose text matches
 * GameController.playerside. A piece whose parent is not one of the nine named squares is placed
 * freely and counted in moves. A piece coming from a square must go to a listed square, and only
 * after at least three counted placements. Endturn then gives the turn to the other piece type,
 * and every drop onto an empty square ends with controller.WinCheck.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Slots : MonoBehaviour, IDropHandler
{
    public Transform[] slots;
    /// <summary>
    /// Source square index from GetPreviousSlot: 0 to 8, or 10 when the piece's parent is not one
    /// of the named squares.
    /// </summary>
    int previousslot;
    /// <summary>
    /// Per-instance table rebuilt on every OnDrop. Row N holds square N itself plus the squares a
    /// piece on N may move to, so every row is fully filled.
    /// </summary>
    string[][] validslots = new string[9][];
    public Transform previousSlotTransform;
    public GameController controller;
    /// <summary>
    /// Static, so the count is shared by every square; GameController resets it for each game and round.
    /// </summary>
    public static int moves = 0;
    /// <summary>
    /// Must be called before any drop onto an empty square, because OnDrop calls
    /// controller.WinCheck and may read controller.slots.
    /// </summary>
    public void SetReference(GameController gameController)
    {
        controller = gameController;
    }
    /// <summary>
    /// Returns the first child's GameObject, or null; OnDrop treats null as an empty square.
    /// </summary>
    public GameObject item
    {
        
        get
        {
            if (transform.childCount > 0)
            {
                return transform.GetChild(0).gameObject;
            }
            return null;
        }
    }

    public void OnDrop(PointerEventData eventData)
    {
        validslots[0] = new string[3];
        validslots[1] = new string[4];
        validslots[2] = new string[3];
        validslots[3] = new string[4];
        validslots[4] = new string[5];
        validslots[5] = new string[4];
        validslots[6] = new string[3];
        validslots[7] = new string[4];
        validslots[8] = new string[3];
        validslots[0][0] = "Slot (UnityEngine.RectTransform)";
        validslots[0][1] = "Slot (1) (UnityEngine.RectTransform)";
        validslots[0][2] = "Slot (3) (UnityEngine.RectTransform)";
        validslots[1][0] = "Slot (1) (UnityEngine.RectTransform)";
        validslots[1][1] = "Slot (UnityEngine.RectTransform)";
        validslots[1][2] = "Slot (2) (UnityEngine.RectTransform)";
        validslots[1][3] = "Slot (4) (UnityEngine.RectTransform)";
        validslots[2][0] = "Slot (2) (UnityEngine.RectTransform)";
        validslots[2][1] = "Slot (1) (UnityEngine.RectTransform)";
        validslots[2][2] = "Slot (5) (UnityEngine.RectTransform)";
        validslots[3][0] = "Slot (3) (UnityEngine.RectTransform)";
        validslots[3][1] = "Slot (UnityEngine.RectTransform)";
        validslots[3][2] = "Slot (4) (UnityEngine.RectTransform)";
        validslots[3][3] = "Slot (6) (UnityEngine.RectTransform)";
        validslots[4][0] = "Slot (4) (UnityEngine.RectTransform)";
        validslots[4][1] = "Slot (1) (UnityEngine.RectTransform)";
        validslots[4][2] = "Slot (3) (UnityEngine.RectTransform)";
        validslots[4][3] = "Slot (5) (UnityEngine.RectTransform)";
        validslots[4][4] = "Slot (7) (UnityEngine.RectTransform)";
        validslots[5][0] = "Slot (5) (UnityEngine.RectTransform)";
        validslots[5][1] = "Slot (2) (UnityEngine.RectTransform)";
        validslots[5][2] = "Slot (4) (UnityEngine.RectTransform)";
        validslots[5][3] = "Slot (8) (UnityEngine.RectTransform)";
        validslots[6][0] = "Slot (6) (UnityEngine.RectTransform)";
        validslots[6][1] = "Slot (3) (UnityEngine.RectTransform)";
        validslots[6][2] = "Slot (7) (UnityEngine.RectTransform)";
        validslots[7][0] = "Slot (7) (UnityEngine.RectTransform)";
        validslots[7][1] = "Slot (4) (UnityEngine.RectTransform)";
        validslots[7][2] = "Slot (6) (UnityEngine.RectTransform)";
        validslots[7][3] = "Slot (8) (UnityEngine.RectTransform)";
        validslots[8][0] = "Slot (8) (UnityEngine.RectTransform)";
        validslots[8][1] = "Slot (5) (UnityEngine.RectTransform)";
        validslots[8][2] = "Slot (7) (UnityEngine.RectTransform)";
        // A GameObject converts to false only when missing, so a drop onto an occupied square does
        // nothing, not even a win check.
        if (!item)
        {
            // Only the piece whose ToString() matches the stored side to move, dropped on a board
            // square, is handled; others stay wherever the drag system leaves them.
            if (DragHandler.itembeingdragged.transform.ToString().Equals(GameController.playerside) && System.Array.IndexOf(controller.slots, transform) >= 0)
            {
                // The source index and the source transform are both read before any reparenting,
                // because afterwards the piece's parent is this square.
                previousslot = GetPreviousSlot();
                previousSlotTransform = DragHandler.itembeingdragged.transform.parent;
                // Index 10 means the piece did not come from a named square, so it is placed
                // without a neighbour check and counted. Since 10 lies outside validslots, this
                // value must never reach CheckValidity.
                if (previousslot == 10)
                {
                    DragHandler.itembeingdragged.transform.SetParent(transform);
                    moves++;
                    Endturn();
                }
                else
                {
                    bool valid = CheckValidity();
                     Debug.Log(valid);
                     
                     // A square-to-square move needs a listed target and at least three counted
                     // placements; with moves at 2, even a move to a listed square is sent back.
                     if (valid && moves >= 3)
                     {
                         DragHandler.itembeingdragged.transform.SetParent(transform);
                        Debug.Log("moves = " + moves);
                         Endturn();

                     }
                     else
                     {
                         // After the piece returns, this square is empty again, so Endturn finds
                         // no child and leaves playerside, start and moveCount unchanged. A
                         // rejected move therefore does not pass the turn.
                         DragHandler.itembeingdragged.transform.SetParent(previousSlotTransform);
                         Endturn();
                     }
                }
            }
            // Runs for every drop onto an empty square, whether or not the piece was accepted.
            controller.WinCheck();
            
        }
  }

    private bool CheckValidity()
    {
        Debug.Log("Current = " + transform);
        // Compares this square's text with row previousslot. A piece from square 4 dropped on
        // square 7 matches validslots[4][4] and is valid; square 8 is not in row 4 and is
        // rejected.
        for(int i = 0; i < validslots[previousslot].Length; i++)
        {
            Debug.Log(i);
            if(transform.ToString().Equals(validslots[previousslot][i]))
            {
                return true;
            }
        }
        return false;
    }

    private int GetPreviousSlot()
    {
        string prev = DragHandler.itembeingdragged.transform.parent.ToString();
        Debug.Log("Previos = " + prev);
        // Exact text matches map the parent to its square index; any other parent falls through to
        // 10.
        if (prev.Equals("Slot (UnityEngine.RectTransform)"))
        {
            return 0;
        }
        else if (prev.Equals("Slot (1) (UnityEngine.RectTransform)"))
        {
            return 1;
        }
        else if (prev.Equals("Slot (2) (UnityEngine.RectTransform)"))
        {
            return 2;
        }
        else if (prev.Equals("Slot (3) (UnityEngine.RectTransform)"))
        {
            return 3;
        }
        else if (prev.Equals("Slot (4) (UnityEngine.RectTransform)"))
        {
            return 4;
        }
        else if (prev.Equals("Slot (5) (UnityEngine.RectTransform)"))
        {
            return 5;
        }
        else if (prev.Equals("Slot (6) (UnityEngine.RectTransform)"))
        {
            return 6;
        }
        else if (prev.Equals("Slot (7) (UnityEngine.RectTransform)"))
        {
            return 7;
        }
        else if (prev.Equals("Slot (8) (UnityEngine.RectTransform)"))
        {
            return 8;
        }
        return 10;
    }

    private void Endturn()
    {
        // Only a square that now holds a piece ends a turn; the side to move becomes the other
        // piece type's text.
        if(transform.childCount > 0)
        {
            if(transform.GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
        {
            GameController.playerside = "Leaf(Clone) (UnityEngine.RectTransform)";
        }
        else if(transform.GetChild(0).ToString().Equals("Leaf(Clone) (UnityEngine.RectTransform)"))
        {
            GameController.playerside = "Stone(Clone) (UnityEngine.RectTransform)";
        }
        // start is cleared and moveCount grows on every accepted drop, even when the child's text
        // matches neither piece type and playerside stays as it was.
        GameController.start = false;
        GameController.moveCount++;
        Debug.Log("Move count = " + GameController.moveCount);
        Debug.Log("Endturn = " + GameController.playerside); 
        }
    }
}
