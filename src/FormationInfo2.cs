/*
 * Same slot data with no list registration; StartClick reads _info._idx and the position of _item.
 */
using UnityEngine;

public class FormationInfo2 : MonoBehaviour
{
    public int _idx;
    public int _location;
    public int _position;
    public PlayerInfo _info;
    public GameObject _item;
}
