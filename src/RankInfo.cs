/*
 * One ranking entry: rank, team, league, win rate, wins, reputation, versus tallies and the row's
 * GameObject.
 */
using UnityEngine;

public class RankInfo
{
	public int _rank;
	public string _team;
	public int _league;
	public int _winRate;
	public int _win;
	public int _reputation;
	
	public int _teamidx;
	public int _vs_win;
	public int _vs_draw;
	public int _vs_lose;
	
	public GameObject _item;
}
