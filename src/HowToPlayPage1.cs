/*
 * Extends HowToPlayPage with a tap image that swaps between two sprites every 0.7 seconds,
 * restarting from the off sprite each time the page is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class HowToPlayPage1 : HowToPlayPage
{
	public Image	m_TapImage;
	public Sprite	m_TapSprite;
	public Sprite	m_TapOffSprite;
	
	private float   m_Timer;
	private bool	m_OnTap;

	//============================================================
	//============================================================
	protected override void OnEnable()
	{
		// Base logic runs first so the layout and language objects are set before the blink
		// resets.
		base.OnEnable();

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
			m_Timer = 0.0f;
		}
	}
}
