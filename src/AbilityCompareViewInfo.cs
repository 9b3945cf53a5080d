/*
 * Shows a squad's forward, midfield and defence ratings and, when a candidate player is tried in
 * one slot, how each rating would change. Both methods read the slot-assigned players in
 * FormationMgr.arrPlayerTempList, sum per-line stats for outfield players, average and scale the
 * sums down by ten, and add a tenth of the goalkeeper value to defence. Awake must run first: it
 * caches the manager and registers this view as scrAbilityCompare so other code can reach
 * compareTotal. OnEnable only shows the current ratings, while compareTotal also writes signed
 * deltas into the *_fix labels.
 */
using UnityEngine;

public class AbilityCompareViewInfo : MonoBehaviour {
	
	public UILabel lb_fw;
	public UILabel lb_mf;
	public UILabel lb_df;
	public UILabel lb_fw_fix;
	public UILabel lb_mf_fix;
	public UILabel lb_df_fix;

	/// <summary>
	/// Hold the baseline ratings from the latest OnEnable or compareTotal call; nTotalGK keeps the
	/// raw keeper value, before its tenth is taken.
	/// </summary>
	public int		nTotalFW;
	public int		nTotalMF;
	public int		nTotalDF;
	public int		nTotalGK;
    private FormationMgr fmgr;

    public void Awake()
    {
        fmgr = FormationMgr.Instance;
        fmgr.scrAbilityCompare = this;
    }
    public void OnEnable()
    {
        nTotalFW = 0;
        nTotalMF = 0;
        nTotalDF = 0;
        nTotalGK = 0;

        int len = fmgr.arrPlayerTempList.Count;
        for (int i = 0; i < len; i++)
        {
            PlayerInfo info = fmgr.arrPlayerTempList[i];
            if (info._formation != Formation.FOR_NONE)    // 0 is reserved
            {

                if (info._formation == 1)
                { // GK
                    // Assigned, not summed: if several players sit in slot 1, the last one in list
                    // order counts.
                    nTotalGK = info._stat.getGK();
                }
                else
                {
                    nTotalFW += info._stat.getFW();
                    nTotalMF += info._stat.getMF();
                    nTotalDF += info._stat.getDF();
                }
            }
        }
        // Integer division truncates at each step, e.g. an FW sum of 559 gives 79 and then 7. The
        // divisors are fixed, not the number of players counted. Example: a DF sum of 480 gives 8,
        // a keeper value of 95 adds 9, and defence shows 17.
        nTotalFW = nTotalFW / 7 / 10;
        nTotalMF = nTotalMF / 7 / 10;
        nTotalDF = nTotalDF / 6 / 10;
        nTotalDF = nTotalDF + (nTotalGK / 10);

        lb_fw.text = nTotalFW.ToString();
        lb_mf.text = nTotalMF.ToString();
        lb_df.text = nTotalDF.ToString();
    }

    public void compareTotal(int formationidx, PlayerInfo _selinfo)
    {
        nTotalFW = 0;
        nTotalMF = 0;
        nTotalDF = 0;
        nTotalGK = 0;
        int len = fmgr.arrPlayerTempList.Count;
        for (int i = 0; i < len; i++)
        {
            PlayerInfo info = fmgr.arrPlayerTempList[i];
            if (info._formation != Formation.FOR_NONE)    // 0 is reserved
            {

                if (info._formation == 1)
                { // GK
                    nTotalGK = info._stat.getGK();
                }
                else
                {
                    nTotalFW += info._stat.getFW();
                    nTotalMF += info._stat.getMF();
                    nTotalDF += info._stat.getDF();
                }
            }
        }
        nTotalFW = nTotalFW / 7 / 10;
        nTotalMF = nTotalMF / 7 / 10;
        nTotalDF = nTotalDF / 6 / 10;
        nTotalDF = nTotalDF + (nTotalGK / 10);

        // The second pass repeats the baseline sum but uses _selinfo's stats for every player
        // whose slot equals formationidx. If no slot matches, the results equal the baseline and
        // every delta shows ＝.
        int nCompareFW = 0;
		int nCompareMF = 0;
		int nCompareDF = 0;
		int nCompareGK = 0;
		
		for (int i = 0; i < len; i++) {
            PlayerInfo pInfo = fmgr.arrPlayerTempList[i];
			if(pInfo._formation != Formation.FOR_NONE) {	// 0 is reserved

                if(pInfo._formation == 1) {	// GK
					if(formationidx == pInfo._formation) {
						nCompareGK = _selinfo._stat.getGK();
					} else {
						nCompareGK = pInfo._stat.getGK();
					}
				} else {
					if(formationidx == pInfo._formation) {
						nCompareFW += _selinfo._stat.getFW();
						nCompareMF += _selinfo._stat.getMF();
						nCompareDF += _selinfo._stat.getDF();
					} else {
						nCompareFW += pInfo._stat.getFW();
						nCompareMF += pInfo._stat.getMF();
						nCompareDF += pInfo._stat.getDF();
					}
				}
			}
		}
		nCompareFW = nCompareFW / 7 / 10;
		nCompareMF = nCompareMF / 7 / 10;
		nCompareDF = nCompareDF / 6 / 10;
		nCompareDF = nCompareDF + (nCompareGK / 10);
		
		lb_fw.text = nCompareFW.ToString();
		lb_mf.text = nCompareMF.ToString();
		lb_df.text = nCompareDF.ToString();

		// A drop shows ▼ in black, no change shows ＝ in white, and a gain shows ▲ in red. For
		// example, a baseline of 8 and a candidate of 10 gives ▲2.
		if(nTotalFW > nCompareFW) {
			lb_fw_fix.text = "▼" + (nTotalFW-nCompareFW);
			lb_fw_fix.color = new Color(0, 0, 0);
		}
		else
		if(nTotalFW == nCompareFW) {
			lb_fw_fix.text = "＝";
			lb_fw_fix.color = new Color(1, 1, 1);
		}
		else
		{
			lb_fw_fix.text = "▲" + (nCompareFW-nTotalFW);
			lb_fw_fix.color = new Color(201.0f/255.0f, 32.0f/255.0f, 32.0f/255.0f);
		}

		if(nTotalMF > nCompareMF) {
			lb_mf_fix.text = "▼" + (nTotalMF-nCompareMF);
			lb_mf_fix.color = new Color(0, 0, 0);
		}
		else
			if(nTotalMF == nCompareMF) {
			lb_mf_fix.text = "＝";
			lb_mf_fix.color = new Color(1, 1, 1);
		}
		else
		{
			lb_mf_fix.text = "▲" + (nCompareMF-nTotalMF);
			lb_mf_fix.color = new Color(201.0f/255.0f, 32.0f/255.0f, 32.0f/255.0f);
		}
		
		if(nTotalDF > nCompareDF) {
			lb_df_fix.text = "▼" + (nTotalDF-nCompareDF);
			lb_df_fix.color = new Color(0, 0, 0);
		}
		else
			if(nTotalDF == nCompareDF) {
			lb_df_fix.text = "＝";
			lb_df_fix.color = new Color(1, 1, 1);
		}
		else
		{
			lb_df_fix.text = "▲" + (nCompareDF-nTotalDF);
			lb_df_fix.color = new Color(201.0f/255.0f, 32.0f/255.0f, 32.0f/255.0f);
		}
    }
}
