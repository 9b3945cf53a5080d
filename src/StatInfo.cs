/*
 * Holds a player's 21 integer stats and derives position group sums, attack and defence totals, a
 * randomized attack bonus and a contract renewal cost from them. Attack, defence and keeper
 * together cover each field exactly once, and so do the FW, MF, DF and GK groups.
 */
using System;

[Serializable] 
public class StatInfo {
	public int t_technique = 0;
	public int t_finishing = 0;
	public int t_marking = 0;
	public int t_setpiece = 0;
	public int t_shooting = 0;
	public int t_positioning = 0;
	public int t_passing = 0;
	public int m_bravery = 0;
	public int m_influence = 0;
	public int m_determination = 0;
	public int m_aggression = 0;
	public int m_creativity = 0;
	public int m_decisions = 0;
	public int m_teamwork = 0;
	public int p_balance = 0;
	public int p_strength = 0;
	public int p_agility = 0;
	public int p_pace = 0;
	public int p_stamina = 0;
	public int p_fitness = 0;
	public int p_keeper = 0;
	
	public int getAllStat(){
		// The four groups cover all 21 fields once each, so this returns the plain sum of every
		// stat.
		return getFW() + getMF() + getDF() + getGK();
	}
	
	public int getAttackBonus(int pos) {
		float rate = 0;
		int add = 0;
		
		// Positions 2-5 get 15 percent, 6-8 get 20, 9-11 get 30 and 12 gets 50; any other position
		// leaves the rate at 0, so only the random part remains.
		if( pos >= 2 && pos < 6 ) {
			rate = 15;
		}
		else if( pos >= 6 && pos < 9 ){
			rate = 20;
		}
		else if( pos >= 9 && pos < 12 ){
			rate = 30;
		}
		else if( pos == 12 ){
			rate = 50;
		}
		
		add = (int)(getAttack() * 0.01 * rate);
		// The integer overload of Random.Range excludes its maximum, so this adds 1 to 299; with
		// an attack of 500 at position 10 the result is 150 plus that.
		add += UnityEngine.Random.Range(1, 300);		//보너스 랜덤 설정
		return add;
	}
	
	public int getAttack(){
		int nStat = 0;
		nStat = t_technique + t_finishing + t_setpiece + t_shooting + t_passing
					+ m_bravery + m_determination + m_creativity + m_decisions + p_agility;
		return nStat;
	}
	public int getDefence() {
		int nStat = 0;
		nStat = t_marking + t_positioning + m_influence + m_aggression + m_teamwork
					+ p_balance + p_strength + p_pace + p_stamina + p_fitness;
		return nStat;
	}
	public int getKeeper() {
		return p_keeper;
	}
	
	public int getFW(){
		int nStat = 0;
		nStat = t_shooting + t_finishing +t_technique + m_bravery + m_determination 
					+ p_agility + p_pace;
		return nStat;
	}
	public int getMF() {
		int nStat = 0;
		nStat = t_passing + t_setpiece + m_aggression + m_creativity + m_decisions
					+ p_stamina + p_fitness;
		return nStat;
	}
	public int getDF() {
		int nStat = 0;
		nStat = t_marking + t_positioning + m_influence + m_teamwork
					+ p_balance + p_strength;
		return nStat;
	}
	public int getGK() {
		return p_keeper;
	}
	
	public int getRenewContractMoney(){
		int nMoney = 0;
		int nTotalStat = getAttack() + getDefence() + getKeeper();
		// This is an integer average over the 21 stats: a sum of 945 gives 45, which falls in the
		// 40-49 tier and costs 4.
		nTotalStat = nTotalStat / 21;
		if( nTotalStat <= 19 ) {
			nMoney = 1;
		}
		else if( nTotalStat <= 29 ) {
			nMoney = 2;
		}
		else if( nTotalStat <= 39 ) {
			nMoney = 3;
		}
		else if( nTotalStat <= 49 ) {
			nMoney = 4;
		}
		else if( nTotalStat <= 59 ) {
			nMoney = 5;
		}
		else if( nTotalStat <= 69 ) {
			nMoney = 6;
		}
		else if( nTotalStat <= 79 ) {
			nMoney = 7;
		}
		else if( nTotalStat <= 89 ) {
			nMoney = 8;
		}
		else if( nTotalStat <= 99 ) {
			nMoney = 9;
		}
		else{
			// Averages of 100 and above keep the 90-99 cost of 9.
			nMoney = 9;
		}
		return nMoney;
	}
}
