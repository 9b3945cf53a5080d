/// <summary>
/// Stores the summary record of one past team and turns its reputation and play count into
/// localized text. init resets every field except nTeamIdx: league and scout level go to 1 and the
/// rest to zero or empty. Both text methods pick a fixed key by threshold and pass it through
/// AppDelegate's localStr.
/// </summary>
public class TeamHistoryInfo {
	public int nTeamIdx;
	public int nLeague;
	public string strTeam;
	public string strDate;
	public int nReputation;
	public int nScout;
	public int nPlayCount;
	public int nRecordMatchGoal;
	public int nRecordMatchLose;
	public int nRecordImport;
	public int nRecordExport;
	public int nRecordImportMoney;
	public int nRecordExportMoney;
	public int nRecordWin;
	public int nRecordMvp;
	public int nRecordGoal;
	public int nGround;
	
	public void init() {
		nLeague = 1;
		strTeam = string.Empty;
		strDate = string.Empty;
		nReputation = 0;
		nScout = 1;
		nPlayCount = 0;
		nRecordMatchGoal = 0;
		nRecordMatchLose = 0;
		nRecordImport = 0;
		nRecordExport = 0;
		nRecordImportMoney = 0;
		nRecordExportMoney = 0;
		nRecordWin = 0;
		nRecordMvp = 0;
		nRecordGoal = 0;
		nGround = 0;
	}
	
	public string getReputation() {
		string rt = string.Empty;
		// The upper bounds are checked in order: up to 10, 11-50, 51-100 and 101-200, and anything
		// above 200 gets the last key; negative values fall in the first band.
		if( nReputation <= 10 ) {
			rt = "알려지지 않음.";
		}
		else if( nReputation <= 50 ) {
			rt = "지역에 알려짐.";
		}
		else if( nReputation <= 100 ) {
			rt = "전국적으로 알려짐.";
		}
		else if( nReputation <= 200 ) {
			rt = "대륙에 널리 알려짐.";;
		}
		else {
			rt = "세계적으로 널리 알려짐.";
		}
		return AppDelegate.Instance.localStr(rt);
	}
	
	public string getPlayCount() {
		string rt = string.Empty;
		// There is one message for each play count from 1 to 20, and 0 or below shares the first;
		// counts 21 to 30 share one message, 31 has its own and anything above 31 uses the last.
		if( nPlayCount <= 1 ) {
			rt = "내일도 접속해야지??";
		}
		else if( nPlayCount <= 2 ) {
			rt = "어제,오늘 접속한 예비 중독자";
		}
		else if( nPlayCount <= 3 ) {
			rt = "3일차. 이제 슬슬 이적시장 둘러볼 때";
		}
		else if( nPlayCount <= 4 ) {
			rt = "어느 포지션을 먼저 보강할지 고민하는 4일.";
		}
		else if( nPlayCount <= 5 ) {
			rt = "매일 출석은 당연한 5일차";
		}
		else if( nPlayCount <= 6 ) {
			rt = "하루에도 5번씩 접속은 의무지.";
		}
		else if( nPlayCount <= 7 ) {
			rt = "드디어 첫 시즌을 마친 초보감독";
		}
		else if( nPlayCount <= 8 ) {
			rt = "재계약 할지 안할지 걱정하는 단계";
		}
		else if( nPlayCount <= 9 ) {
			rt = "시간별 알람은 필수. 경기는 꼭 봐야지";
		}
		else if( nPlayCount <= 10 ) {
			rt = "이젠 아침에 일어나면 이적부터 확인하자.";
		}
		else if( nPlayCount <= 11 ) {
			rt = "이젠 상위리그로 진출할때.";
		}
		else if( nPlayCount <= 12 ) {
			rt = "카페에서 초보유저들 적응돕는 중급유저.";
		}
		else if( nPlayCount <= 13 ) {
			rt = "나도 득점왕 한번 먹어야지.";
		}
		else if( nPlayCount <= 14 ) {
			rt = "경기장 업그레이드는 했겠지?";
		}
		else if( nPlayCount <= 15 ) {
			rt = "유망주 눈꼽빠지게 기다리는중";
		}
		else if( nPlayCount <= 16 ) {
			rt = "스카웃은 잊지않고 계속 눌러주는 센스.";
		}
		else if( nPlayCount <= 17 ) {
			rt = "카페나 홈페이지에 건의사항 보낼정도.";
		}
		else if( nPlayCount <= 18 ) {
			rt = "어느새 친구들 폰에도 설치중이다.";
		}
		else if( nPlayCount <= 19 ) {
			rt = "지금이 몇일째인지 아는사람 ??";
		}
		else if( nPlayCount <= 20 ) {
			rt = "헉헉..힘들다..매일 읽는 사람 있을까?";
		}
		else if( nPlayCount <= 30 ) {
			rt = "대망의 30일!!!훈장 수여!!!";
		}
		else if( nPlayCount <= 31 ) {
			rt = "한달 가득 채웠습니다.";
		}
		else {
			rt = "이제 월드컵 얼마 안남았을거야?";
		}
		return AppDelegate.Instance.localStr(rt);;
	}
}
