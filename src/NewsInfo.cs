/*
 * Data for one news entry, with its read flag and the GameObject that shows it.
 */
using UnityEngine;

public class NewsInfo
{
	public bool _bRead;
	public int _idx;
	public int _useridx;
	public string _title;
	public string _content;
	public int _type;
	public int _count;
	public GameObject _item;
}
