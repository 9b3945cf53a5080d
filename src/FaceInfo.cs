using UnityEngine;

[System.Serializable]
public class FaceInfo
{
	public int	_face;		// 얼굴
	public int  _hair;		// 머리
	public int	_eye;		// 눈
	public int	_nose;		// 코
	public int	_mouth;		// 입
	public int	_beard;		// 턱
	public int	_faceShape;	// 얼굴 형태
}
