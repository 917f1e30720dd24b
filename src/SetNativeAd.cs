/*
 * Holds a position and a size as four floats, copied unchanged from the constructor arguments.
 */
using UnityEngine;

/// <summary>
/// NativeAD情報クラス
/// </summary>
public class SetNativeAd
{
	public float  m_PosX;
	public float  m_PosY;

	public float m_Width;
	public float m_Height;

	public SetNativeAd(float _x,float _y,float _width,float _height){
		m_PosX = _x;
		m_PosY = _y;
		m_Width = _width;
		m_Height = _height;

	}

}
