/*
 * Holds the player's profile values in one shared object created on first access. It is a plain
 * class, so it is not tied to any scene object.
 */
using UnityEngine;

public class UserInfo
{
    public string strName=string.Empty;
    public string strTeam=string.Empty;
    public int nMoney;
    public int nCash;
    public int nLeague;
    public int nGroup;
    public int nNumber;
    /// <summary>
    /// Formation and scout level start at 1; the other numbers start at 0 and the flag starts
    /// false.
    /// </summary>
    public int nFormation = 1;
    public int nTeamColor;
    public int nPushKey;
    public bool bScout;
    public int nScout_Level=1;
    public int nScout_Exp;
    public int nScout_Date;
    public int nScout_Location;
    public int nGround_Level;
    public int nVsCount;
    public int nVsWin;
    public int nVsDraw;
    public int nVsLose;
    
	public UserInfo()
	{
	}

	private static UserInfo _userInfo=null;
	/// <summary>
	/// Creates the shared instance on first access; the public constructor still allows separate
	/// instances.
	/// </summary>
	public static UserInfo Instance
	{
		get
		{
			if( _userInfo == null )
			{
				_userInfo = new UserInfo();			
			}
			
			return _userInfo;
		}
	}
}
