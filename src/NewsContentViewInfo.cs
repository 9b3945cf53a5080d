/*
 * References to the title and body labels and the read button of one news view.
 */
using UnityEngine;

public class NewsContentViewInfo : MonoBehaviour
{
	public UILabel lb_title;
	public UILabel lb_content;
	public UIButton btn_read;
}
