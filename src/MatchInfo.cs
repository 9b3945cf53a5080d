using UnityEngine;

public class MatchInfo {
	
	public int _nRound;		// 경기 기본 번호 = 경기 라운드 번호
	public bool _bKick;		// 경기 끝난 상태
	public string _strKickTime = string.Empty;// 경기 킥 시간
	public bool _bHome;		// 자신이 소속된 곳이 홈팀?
	public int _nHomeNum;	// 홈팀 번호
	public int _nAwayNum;	// 원정팀 번호
	public string _strHName = string.Empty;	// 홈팀 이름
	public string _strAName = string.Empty;	// 원정팀 이름
	public int _nHomeGoal;	// 홈팀 득점
	public int _nAwayGoal;	// 원정팀 득점
	public GameObject _item;
}
