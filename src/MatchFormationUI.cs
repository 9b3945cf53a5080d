/*
 * Lays out the home and away formation graphics for a match result and links each slot to its
 * player. OnEnable first numbers the eleven slots of each side through GroundMgr. It then starts a
 * delayed coroutine that reads the chosen formation's line counts from a JSON text asset and moves
 * every slot to a grid point. It also matches players to slots at once by formation index. The
 * coroutine and the matching write different fields of each slot, so their relative timing does
 * not matter, and away slots use the home grid mirrored across x = 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MatchFormationUI : MonoBehaviour
{

    /// <summary>
    /// Each parent holds a GroundMgr; home slots are placed at negative local x and away slots at
    /// the mirrored positive x.
    /// </summary>
    public GameObject ground_home;
    public GameObject ground_away;

    /// <summary>
    /// Holds the formation table, whose text is copied into strData on every enable before either
    /// coroutine reads it.
    /// </summary>
    public TextAsset jsonData;
    /// <summary>
    /// Any value set in the inspector is overwritten from jsonData in OnEnable.
    /// </summary>
    public string strData;

    AppDelegate app;
    /// <summary>
    /// Supplies the formation numbers, slot lists and player lists for both sides.
    /// </summary>
    MatchResultInfo matchResultInfo;

    void OnEnable()
    {
        app = AppDelegate.Instance;
        strData = jsonData.text;
        matchResultInfo = MatchResultInfo.Instance;

        // init appends eleven slots to the MatchResultInfo lists, which must be filled before
        // showFormation and showMatchingPlayer walk them.
        GroundMgr gm = ground_home.GetComponent<GroundMgr>();
        gm.init(matchResultInfo.arrHomeFormation);
        GroundMgr gm1 = ground_away.GetComponent<GroundMgr>();
        gm1.init(matchResultInfo.arrAwayFormation);

        

        // The home call passes true so the columns keep their negative x.
        StartCoroutine(showFormation(true, matchResultInfo.nHomeFormation, matchResultInfo.arrHomeFormation));
        // Runs at once, before the layout coroutine resumes after its pause, and only sets each
        // slot's _info.
        showMatchingPlayer(matchResultInfo.arrHomeFormation, matchResultInfo.arrHomeList);

        // Same steps for the away side, with bHome false to mirror the columns.
        StartCoroutine(showFormation(false, matchResultInfo.nAwayFormation, matchResultInfo.arrAwayFormation));
        showMatchingPlayer(matchResultInfo.arrAwayFormation, matchResultInfo.arrAwayList);
    }

    /// <summary>
    /// Sets each slot's _location, _position and local position from the formation whose idx equals
    /// tempFormation.
    /// </summary>
    public IEnumerator showFormation(bool bHome, int tempFormation, List<FormationInfo2> arr)
    {
        // Every layout write happens after this 0.1 s pause, so none of it is visible in the frame
        // OnEnable runs in.
        yield return new WaitForSeconds(0.1f);

        // With no matching table entry, all counts stay 0 and strFormation stays empty; every slot
        // but the first then keeps its old _location, _position and place.
        int d = 0;
        int dm = 0;
        int m = 0;
        int am = 0;
        int f = 0;
        string strFormation = string.Empty;

        // The scan does not stop at a match, so if two entries share an idx the last one wins; the
        // count call is evaluated again on every pass.
        for (int i = 0; i < GALLERIO.getJsonArrayCount("formation", strData); i++)
        {
            int formationidx = GALLERIO.getJsonArrayInt("idx", i);
            if (formationidx == tempFormation)
            {
                // strFormation is only used later, to choose the wide layout for two midfielders.
                strFormation = GALLERIO.getJsonArrayStr("value", i);
                d = GALLERIO.getJsonArrayInt("d", i);
                dm = GALLERIO.getJsonArrayInt("dm", i);
                m = GALLERIO.getJsonArrayInt("m", i);
                am = GALLERIO.getJsonArrayInt("am", i);
                f = GALLERIO.getJsonArrayInt("f", i);
            }
        }

        for (int i = 0; i < arr.Count; i++)
        {
            FormationInfo2 info = arr[i];

            if (info._idx == 1)
            {
                continue;
            }
            else if (info._idx <= 1 + d)
            {
                info._location = 5;
            }
            else if (info._idx <= 1 + d + dm)
            {
                info._location = 4;
            }
            else if (info._idx <= 1 + d + dm + m)
            {
                info._location = 3;
            }
            else if (info._idx <= 1 + d + dm + m + am)
            {
                info._location = 2;
            }
            else if (info._idx <= 1 + d + dm + m + am + f)
            {
                info._location = 1;
            }
        }

        int[] xPoint = { -170, -132, -95, -58, -25 };
        // Rows for a line with an odd count: one player uses index 2 (175), three use indexes 1-3,
        // and five use all five.
        int[] yPoint3 = { 280, 227, 175, 122, 70 };
        // Rows for a line with an even count: two players use indexes 1-2 (210 and 140), and four
        // use all four.
        int[] yPoint4 = { 270, 210, 140, 80 };

        // The away side flips the sign of every column, mirroring the layout across local x = 0; y
        // rows are shared.
        if (bHome == false)
        {
            xPoint[0] = -xPoint[0];
            xPoint[1] = -xPoint[1];
            xPoint[2] = -xPoint[2];
            xPoint[3] = -xPoint[3];
            xPoint[4] = -xPoint[4];
        }

        // Within a line, the last slot is 1 plus the sum of the counts up to that line, and
        // earlier slots are found by subtracting from it, so slots fill rows from highest y to
        // lowest. Example, home side with d=4, dm=0, m=4: slot 7 is 9 - 2, so it gets yPoint4[1] =
        // 210 at x = -95 with _position 14.
        for (int i = 0; i < arr.Count; i++)
        {
            FormationInfo2 info = arr[i];
            if (info._idx == 1)
            {
                // Slot 1 is never moved here and always gets _position 1.
                info._position = 1;
                continue;
            }

            Vector3 vec = info._item.transform.localPosition;

            // With four at the back, slots 2-5 fill the four even rows and _position becomes 2, 3,
            // 4 and 6.
            if (info._location == 5 && d == 4)
            {
                vec.x = xPoint[0];
                if (info._idx == 2)
                {
                    vec.y = yPoint4[0];
                }
                else if (info._idx == 3)
                {
                    vec.y = yPoint4[1];
                }
                else if (info._idx == 4)
                {
                    vec.y = yPoint4[2];
                }
                else if (info._idx == 5)
                {
                    vec.y = yPoint4[3];
                }

                if (info._idx == 2)
                {
                    info._position = 2;
                }
                else if (info._idx == 5)
                {
                    info._position = 6;
                }
                else
                {
                    info._position = info._idx;
                }
            }
            else if (info._location == 5 && (d == 3 || d == 5))
            {
                // Three or five at the back use the odd rows in the outermost column.
                vec.x = xPoint[0];
                if (d == 3)
                {
                    if (info._idx == 2)
                    {
                        vec.y = yPoint3[1];
                    }
                    else if (info._idx == 3)
                    {
                        vec.y = yPoint3[2];
                    }
                    else if (info._idx == 4)
                    {
                        vec.y = yPoint3[3];
                    }

                    // With three at the back, all three get _position 3.
                    info._position = 3;
                }
                else if (d == 5)
                {
                    if (info._idx == 2)
                    {
                        vec.y = yPoint3[0];
                    }
                    else if (info._idx == 3)
                    {
                        vec.y = yPoint3[1];
                    }
                    else if (info._idx == 4)
                    {
                        vec.y = yPoint3[2];
                    }
                    else if (info._idx == 5)
                    {
                        vec.y = yPoint3[3];
                    }
                    else if (info._idx == 6)
                    {
                        vec.y = yPoint3[4];
                    }

                    // With five at the back, _position equals the slot number, 2 to 6.
                    info._position = info._idx;
                }
            }
            else if (info._location == 4 && (dm == 1 ||dm == 2))
            {
                // A single line-4 slot sits in the middle odd row and two sit in the middle even
                // rows; both cases give _position 9.
                vec.x = xPoint[1];
                if (dm == 1)
                {
                    if (info._idx == 1 + d + dm)
                    {
                        vec.y = yPoint3[2];
                    }
                }
                else if (dm == 2)
                {
                    if (info._idx == 1 + d + dm - 1)
                    {
                        vec.y = yPoint4[1];
                    }
                    else if (info._idx == 1 + d + dm)
                    {
                        vec.y = yPoint4[2];
                    }
                }

                info._position = 9;
            }
            else if (info._location == 3 && (m == 2 || m == 3 || m == 4 || m == 5))
            {
                vec.x = xPoint[2];
                if (m == 2)
                {
                    // With formation "4-4-2-D", two midfielders spread to the outer odd rows (280
                    // and 70) with _position 12 and 16; any other formation puts them in the
                    // middle even rows with _position 14.
                    if (strFormation.Equals("4-4-2-D"))
                    {
                        if (info._idx == 1 + d + dm + m - 1)
                        {
                            vec.y = yPoint3[0];
                        }
                        else if (info._idx == 1 + d + dm + m)
                        {
                            vec.y = yPoint3[4];
                        }

                        if (info._idx == 1 + d + dm + m - 1)
                        {
                            info._position = 12;
                        }
                        else
                        {
                            info._position = 16;
                        }
                    }
                    else
                    {
                        if (info._idx == 1 + d + dm + m - 1)
                        {
                            vec.y = yPoint4[1];
                        }
                        else if (info._idx == 1 + d + dm + m)
                        {
                            vec.y = yPoint4[2];
                        }

                        info._position = 14;
                    }
                }
                else if (m == 3)
                {
                    if (info._idx == 1 + d + dm + m - 2)
                    {
                        vec.y = yPoint3[1];
                    }
                    else if (info._idx == 1 + d + dm + m - 1)
                    {
                        vec.y = yPoint3[2];
                    }
                    else if (info._idx == 1 + d + dm + m)
                    {
                        vec.y = yPoint3[3];
                    }

                    // All three midfielders share _position 14.
                    info._position = 14;
                }
                else if (m == 4)
                {
                    if (info._idx == 1 + d + dm + m - 3)
                    {
                        vec.y = yPoint4[0];
                    }
                    else if (info._idx == 1 + d + dm + m - 2)
                    {
                        vec.y = yPoint4[1];
                    }
                    else if (info._idx == 1 + d + dm + m - 1)
                    {
                        vec.y = yPoint4[2];
                    }
                    else if (info._idx == 1 + d + dm + m)
                    {
                        vec.y = yPoint4[3];
                    }

                    // With four, the top slot gets 12, the bottom slot 16 and the two between get
                    // 14.
                    if (info._idx == 1 + d + dm + m - 3)
                    {
                        info._position = 12;
                    }
                    else if (info._idx == 1 + d + dm + m)
                    {
                        info._position = 16;
                    }
                    else
                    {
                        info._position = 14;
                    }
                }
                else if (m == 5)
                {
                    if (info._idx == 1 + d + dm + m - 4)
                    {
                        vec.y = yPoint3[0];
                    }
                    else if (info._idx == 1 + d + dm + m - 3)
                    {
                        vec.y = yPoint3[1];
                    }
                    else if (info._idx == 1 + d + dm + m - 2)
                    {
                        vec.y = yPoint3[2];
                    }
                    else if (info._idx == 1 + d + dm + m - 1)
                    {
                        vec.y = yPoint3[3];
                    }
                    else if (info._idx == 1 + d + dm + m)
                    {
                        vec.y = yPoint3[4];
                    }

                    // Same 12 / 14 / 16 split as with four midfielders, using all five odd rows.
                    if (info._idx == 1 + d + dm + m - 4)
                    {
                        info._position = 12;
                    }
                    else if (info._idx == 1 + d + dm + m)
                    {
                        info._position = 16;
                    }
                    else
                    {
                        info._position = 14;
                    }
                }
            }
            else if (info._location == 2 && (am == 1 || am == 2 || am == 3 || am == 4 || am == 5))
            {
                vec.x = xPoint[3];
                if (am == 1)
                {
                    if (info._idx == 1 + d + dm + m + am)
                    {
                        vec.y = yPoint3[2];
                    }

                    info._position = 19;

                }
                else if (am == 2)
                {
                    if (info._idx == 1 + d + dm + m + am - 1)
                    {
                        vec.y = yPoint4[1];
                    }
                    else if (info._idx == 1 + d + dm + m + am)
                    {
                        vec.y = yPoint4[2];
                    }

                    info._position = 19;
                }
                else if (am == 3)
                {
                    if (info._idx == 1 + d + dm + m + am - 2)
                    {
                        vec.y = yPoint3[1];
                    }
                    else if (info._idx == 1 + d + dm + m + am - 1)
                    {
                        vec.y = yPoint3[2];
                    }
                    else if (info._idx == 1 + d + dm + m + am)
                    {
                        vec.y = yPoint3[3];
                    }

                    info._position = 19;
                }
                else if (am == 4)
                {
                    if (info._idx == 1 + d + dm + m + am - 3)
                    {
                        vec.y = yPoint4[0];
                    }
                    else if (info._idx == 1 + d + dm + m + am - 2)
                    {
                        vec.y = yPoint4[1];
                    }
                    else if (info._idx == 1 + d + dm + m + am - 1)
                    {
                        vec.y = yPoint4[2];
                    }
                    else if (info._idx == 1 + d + dm + m + am)
                    {
                        vec.y = yPoint4[3];
                    }

                    if (info._idx == 1 + d + dm + m + am - 3)
                    {
                        info._position = 17;
                    }
                    else if (info._idx == 1 + d + dm + m + am)
                    {
                        info._position = 21;
                    }
                    else
                    {
                        info._position = 19;
                    }
                }
                else if (am == 5)
                {
                    if (info._idx == 1 + d + dm + m + am - 4)
                    {
                        vec.y = yPoint3[0];
                    }
                    else if (info._idx == 1 + d + dm + m + am - 3)
                    {
                        vec.y = yPoint3[1];
                    }
                    else if (info._idx == 1 + d + dm + m + am - 2)
                    {
                        vec.y = yPoint3[2];
                    }
                    else if (info._idx == 1 + d + dm + m + am - 1)
                    {
                        vec.y = yPoint3[3];
                    }
                    else if (info._idx == 1 + d + dm + m + am)
                    {
                        vec.y = yPoint3[4];
                    }

                    if (info._idx == 1 + d + dm + m + am - 4)
                    {
                        info._position = 17;
                    }
                    else if (info._idx == 1 + d + dm + m + am)
                    {
                        info._position = 21;
                    }
                    else
                    {
                        info._position = 19;
                    }
                }
            }
            else if (info._location == 1 && (f == 1 || f == 2 || f == 3 || f == 4 || f == 5))
            {
                // Forwards use the same row pattern in the last column.
                vec.x = xPoint[4];
                if (f == 1)
                {
                    if (info._idx == 1 + d + dm + m + am + f)
                    {
                        vec.y = yPoint3[2];
                    }
                }
                else if (f == 2)
                {
                    if (info._idx == 1 + d + dm + m + am + f - 1)
                    {
                        vec.y = yPoint4[1];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f)
                    {
                        vec.y = yPoint4[2];
                    }
                }
                else if (f == 3)
                {
                    if (info._idx == 1 + d + dm + m + am + f - 2)
                    {
                        vec.y = yPoint3[1];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f - 1)
                    {
                        vec.y = yPoint3[2];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f)
                    {
                        vec.y = yPoint3[3];
                    }
                }
                else if (f == 4)
                {
                    if (info._idx == 1 + d + dm + m + am + f - 3)
                    {
                        vec.y = yPoint4[0];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f - 2)
                    {
                        vec.y = yPoint4[1];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f - 1)
                    {
                        vec.y = yPoint4[2];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f)
                    {
                        vec.y = yPoint4[3];
                    }
                }
                else if (f == 5)
                {
                    if (info._idx == 1 + d + dm + m + am + f - 4)
                    {
                        vec.y = yPoint3[0];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f - 3)
                    {
                        vec.y = yPoint3[1];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f - 2)
                    {
                        vec.y = yPoint3[2];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f - 1)
                    {
                        vec.y = yPoint3[3];
                    }
                    else if (info._idx == 1 + d + dm + m + am + f)
                    {
                        vec.y = yPoint3[4];
                    }
                }

                // Set after the count checks, so any f from 1 to 5 yields 22 for every forward.
                info._position = 22;
            }
            // Vector3 is a struct, so the modified copy must be written back or the slot would not
            // move.
            info._item.transform.localPosition = vec;
        }
        
    }

    /// <summary>
    /// Links each slot to the player whose _formation equals the slot's _idx. The inner scan does
    /// not stop at a match, so with duplicates the last player wins, and a slot with no match keeps
    /// the _info it already had.
    /// </summary>
    public void showMatchingPlayer(List<FormationInfo2> arrformation, List<PlayerInfo> arrPlayer)
    {
        for(int i=0; i < arrformation.Count; i++)
        {
            FormationInfo2 formationInfo = arrformation[i];

            for (int j = 0; j < arrPlayer.Count; j++)
            {
                PlayerInfo info = arrPlayer[j];
                if (formationInfo._idx == info._formation)
                {
                    formationInfo._info = info;
                }
            }
        }
    }
}
