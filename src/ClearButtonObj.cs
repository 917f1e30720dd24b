/*
 * Drives the clear screen's return-to-title and review buttons; each tap plays a sound and a short
 * punch-scale tween before it acts. Enabling the object clears the m_OnButton guard and schedules
 * a review request four seconds later. A tap on either button before then stops that request.
 * m_OnButton also makes the buttons exclusive: the title path leaves it set, while the review path
 * clears it once the URL is opened.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

public class ClearButtonObj : MonoBehaviour
{
	public GameObject m_TitleImageObj;
	public GameObject m_ReviewImageObj;
	//-----------------------------------------------------------------------------
	private bool	m_OnButton	= false;
	//-----------------------------------------------------------------------------
	// Use this for initialization
	//-----------------------------------------------------------------------------
	void OnEnable()
	{
		m_OnButton = false;
		// Started by name so that OnReviewButton can stop it with StopCoroutine and the same
		// string.
		StartCoroutine("CoDispReview");
	}
	//-----------------------------------------------------------------------------
	private IEnumerator CoDispReview()
	{
		yield return new WaitForSeconds(4.0f);
		// Only a title tap during the wait reaches this check, since a review tap stops the
		// coroutine outright.
		if(m_OnButton != true)
		{
			SingletonMonoBehaviour<ReviewManager>.Instance.RequestReview();
		}
	}
	//-----------------------------------------------------------------------------
	public void OnGoTitleButton()
	{
		// The flag stays set after this path, so neither button reacts again until OnEnable runs.
		if(m_OnButton == true)
		{
			return;
		}
		m_OnButton = true;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        m_TitleImageObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f), 0.2f, 1, 0f).OnComplete( () => {
			// Debug builds skip the ad and the delay and show the title at once.
			if(Debug.isDebugBuild == true)
			{
				GameObject.FindWithTag("UIController").SendMessage("DispTitle");
			}
			else
			{
				GameObject.FindWithTag("AdController").GetComponent<AdController>().ShowMovieInterstitialAds();
				// DispTitle is sent 0.5 seconds after the interstitial is requested.
				StartCoroutine("CoDispTitle");
			}
		});
	}
	//-----------------------------------------------------------------------------
	private IEnumerator CoDispTitle()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.FindWithTag("UIController").SendMessage("DispTitle");
	}
	//-----------------------------------------------------------------------------
	public void OnReviewButton()
	{
		if(m_OnButton == true)
		{
			return;
		}
		m_OnButton = true;
		// A tap cancels the pending review request, as m_OnButton is cleared again below.
		StopCoroutine("CoDispReview");

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        m_ReviewImageObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f), 0.2f, 1, 0f).OnComplete( () => {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.milavo.escapegame.snowglobe");
			// Clearing the guard after opening the URL lets both buttons take taps again.
			m_OnButton = false;
		});
	}
}
