/*
 * Per-team counters for a simulated match; StartClick keeps one instance for each side, and both
 * use the nH_ fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class MatchRecordInfo {
	public int nH_goal		= 0;
	public int nH_shots		= 0;
	public int nH_shotsTarget= 0;
	public int nH_corners	= 0;
	public int nH_freekicks	= 0;
	public int nH_passTotal	= 0;
	public int nH_pass		= 0;
	public int nH_foul		= 0;
	public int nH_cross		= 0;
	public int nPossession	= 0;
	public List<int> listHGoalTime	= new List<int>();

	public void init() {
		nH_goal			= 0;
		nH_shots		= 0;
		nH_shotsTarget	= 0;
		nH_corners		= 0;
		nH_freekicks	= 0;
		// Unlike the other counters, pass counts restart at 1 and possession restarts at 50.
		nH_passTotal	= 1;
		nH_pass			= 1;
		nH_foul			= 0;
		nH_cross		= 0;
		nPossession		= 50;
        listHGoalTime.Clear();
	}
    public void setGoalTime(int goal)
    {
        // Adds one minute per goal, from 1 to 89 because the int upper bound is excluded, then
        // sorts them ascending; two goals might give [12, 67].
        for (int i = 0; i < goal; i++)
        {
            int time = Random.Range(1, 90);
            listHGoalTime.Add(time);
        }
        listHGoalTime.Sort((int x, int y) => { return (x.CompareTo(y)); });
    }
}
