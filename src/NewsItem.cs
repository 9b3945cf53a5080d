/*
 * Holds the news selection shared by the news buttons: the selected entry, the entry the next
 * button goes to, and the four content views. Instance finds the scene's NewsItem or creates a
 * GameObject carrying one.
 */
using UnityEngine;

public class NewsItem : MonoBehaviour {

    private static NewsItem _instance;

    public NewsInfo info_select;
    public NewsInfo info_selectNext;

    public GameObject item_content_read;
    public GameObject item_content_gift;
    public GameObject item_content_trade;
    public GameObject item_content_match;

    /// <summary>
    ///_instance
    /// </summary>
    public static NewsItem Instance {
        get {
            // The lookup only runs while the cached field is null. A destroyed instance also
            // compares equal to null in Unity, so it gets looked up again.
            if (_instance == null) {
                _instance = FindObjectOfType(typeof(NewsItem)) as NewsItem;

                if (_instance == null) {
                    _instance =
                      new GameObject("NewsItem", typeof(NewsItem)).
                                              GetComponent<NewsItem>();
                }
            }
            return _instance;
        }
    }
    


}
