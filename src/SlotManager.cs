/*
 * Moves one stone piece at random on a nine-square board. PCturn first rebuilds the shared table
 * of which squares each square may move to. It then scans every from/to pair for a stone that can
 * step into an empty listed square. If such a pair exists, it keeps drawing random pairs until one
 * passes CheckValidity and reparents the stone there. Squares and pieces are recognised by their
 * ToString text.
 */
using UnityEngine;

public class SlotManager : MonoBehaviour
{
    public Transform[] slots;
    /// <summary>
    /// Static, so every SlotManager shares one table. PCturn refills it before CheckValidity reads
    /// it, and only PCturn calls CheckValidity.
    /// </summary>
    static string[][] validslots =  new string[9][];

    void Awake()
    {
        Debug.Log("From SlotManager : " + slots[0]);
    }
   
    public void PCturn()
    {
        // Row N lists the squares a stone on square N may step to. Rows are sized larger than they
        // are filled (row 0 has three places but two entries), and the spare null entries never
        // equal the text built in CheckValidity.
        validslots[0] = new string[3];
        validslots[1] = new string[4];
        validslots[2] = new string[3];
        validslots[3] = new string[4];
        validslots[4] = new string[5];
        validslots[5] = new string[4];
        validslots[6] = new string[3];
        validslots[7] = new string[4];
        validslots[8] = new string[3];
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
        // With no stone that has an empty neighbour there is no move, and the loop is skipped;
        // else it draws until a move succeeds.
        bool isvalid = true;
        // Checks all 81 from/to pairs against the current board. Nothing changes the board between
        // this scan and the draws below, so any pair found here can also be drawn there.
        for (int fromslot = 0; fromslot < 9; fromslot++)
        {
            for (int toslot = 0; toslot < 9; toslot++)
            {
                if (slots[fromslot].childCount > 0 && slots[fromslot].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)") && slots[toslot].childCount == 0 && CheckValidity(fromslot, toslot))
                {
                    isvalid = false;
                }
            }
        }
        // Each pass draws the source and the target independently. With a single legal pair, a
        // pass succeeds with a chance of 1 in 81, so the loop may run many times, but it ends once
        // that pair is drawn.
        while (!isvalid)
        {
            int randomslot = Random.Range(0, 9);
            if (slots[randomslot].childCount > 0 && slots[randomslot].GetChild(0).ToString().Equals("Stone(Clone) (UnityEngine.RectTransform)"))
            {
                // Any slot may be drawn; CheckValidity keeps only the neighbours in the row.
                int nextslot = Random.Range(0, 9);

                if (slots[nextslot].childCount == 0)
                {
                    if (CheckValidity(randomslot, nextslot))
                    {
                        // The reparenting is the move itself: the stone leaves its source square
                        // for the empty target.
                        slots[randomslot].GetChild(0).SetParent(slots[nextslot]);
                        isvalid = true;
                        Debug.Log("PC played 1 turn");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Holds only when the chosen row contains the target slot's text: "Slot (UnityEngine.RectTransform)"
    /// for slot 0, "Slot (N) (UnityEngine.RectTransform)" for slot N.
    /// </summary>
    private bool CheckValidity(int randomslot, int nextslot)
    {
        Debug.Log("Current = " + transform);
        string valid_slot_value = string.Empty;
        if (nextslot == 0)
        {
            valid_slot_value = "Slot (UnityEngine.RectTransform)";
        }
        else
        {
            valid_slot_value = "Slot (" + nextslot + ") (UnityEngine.RectTransform)";
        }

        // Linear search of the source row. For randomslot 4 and nextslot 7, the built text equals
        // validslots[4][0] and the result is true; nextslot 8 matches nothing in row 4 and gives
        // false.
        for (int j = 0; j < validslots[randomslot].Length; j++)
        {
            Debug.Log(j);
            if (valid_slot_value.Equals(validslots[randomslot][j]))
            {
                return true;
            }
        }
        return false;
    }
}
