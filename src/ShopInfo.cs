/*
 * Plain data record for one shop entry; its _idx range decides how the shop views draw it.
 */
using UnityEngine;

public class ShopInfo {
	public int _idx;
	public int _price;
	public int _count_gold;
	public int _count_cash;
	public string _title;
	public string _content;
	public string _billcode;
	public int _event;
}
