/*
 * Blinks m_TapImage between two sprites, swapping every 0.7 seconds of frame time; OnEnable
 * restarts from the off sprite with a zeroed timer each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintTapImage : MonoBehaviour
{
	public Image	m_TapImage;
	public Sprite	m_TapSprite;
	public Sprite	m_TapOffSprite;
	
	private float   m_Timer;
	private bool	m_OnTap;

	//============================================================
	//ヒントページ再帰時に０に戻し、タップ画像の初期化（再帰時に画像が移動しないように対策）
	//============================================================
	private void OnEnable()
	{
		m_Timer = 0.0f;
		m_TapImage.sprite = m_TapOffSprite;
		m_OnTap = false;
	}
		
	//============================================================
	//============================================================
	private void Update()
	{
		m_Timer += Time.deltaTime;
		if (0.7f <= m_Timer) {
			
			if(m_OnTap)
			{
				m_TapImage.sprite = m_TapOffSprite;
			}
			else
			{
				m_TapImage.sprite = m_TapSprite;
			}
			
			m_OnTap = !m_OnTap;
			// Resetting to zero drops any overshoot: with frames of 0.3 s the swap happens at 0.9
			// s and counting starts again from zero.
			m_Timer = 0.0f;
		}
	}
}
