/*
 * Serializable per-player counts of matches, goals, assists, mom and points, each kept for season,
 * total, vs and cham scopes.
 */
using System;

[Serializable()]
public class RecordInfo
{
	public int season_match;
	public int season_goal;
	public int season_as;
	public int season_mom;
	public int season_point;
	public int total_match;
	public int total_goal;
	public int total_as;
	public int total_mom;
	public int total_point;
	public int vs_match;
	public int vs_goal;
	public int vs_as;
	public int vs_mom;
	public int vs_point;
	public int cham_match;
	public int cham_goal;
	public int cham_as;
	public int cham_mom;
	public int cham_point;
}
