/*
 * Data row for one team's season standing: rank, name, results, points, goals and a GameObject
 * reference.
 */
using UnityEngine;

public class TeamInfo {
	public int _rank;
	public string _team;
	public int _season_match;
	public int _season_win;
	public int _season_draw;
	public int _season_lose;
	public int _season_point;
	public int _season_goal;
	public int _season_goallose;
	public GameObject _item;
}
