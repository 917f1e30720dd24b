/*
 * Opens a fixed store web page when its handler is called, with no sound or animation.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class BrarodexBannerButton : MonoBehaviour {

    public void OnBrarodexBannerButton()
    {
        Application.OpenURL("https://store.example/developer");
    }

}
