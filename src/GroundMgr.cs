/*
 * Collects the eleven slot objects set in the inspector and appends their FormationInfo2
 * components to the caller's list, numbered 1 to 11.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GroundMgr : MonoBehaviour {

    public GameObject team1, team2, team3, team4, team5, team6, team7, team8, team9, team10, team11;

    public void init(List<FormationInfo2> arr)
    {
        // The order here fixes each slot's _idx: team1 gets 1 and team11 gets 11.
        ArrayList tempItem = new ArrayList(11);
        tempItem.Add (team1);
        tempItem.Add (team2);
        tempItem.Add (team3);
        tempItem.Add (team4);
        tempItem.Add (team5);
        tempItem.Add (team6);
        tempItem.Add (team7);
        tempItem.Add (team8);
        tempItem.Add (team9);
        tempItem.Add (team10);
        tempItem.Add (team11);

        FormationInfo2 info = null;

        for (int i = 0; i < 11; i++)
        {
            GameObject item = tempItem[i] as GameObject;
            info = item.GetComponent<FormationInfo2> ();
            info._idx = i + 1;

            info._item = item;
            // Entries are appended, not replaced, so calling init twice on the same list leaves 22
            // entries.
            arr.Add(info);
        }
    }
}
