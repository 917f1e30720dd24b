/*
 * Shares a message and a bundled image through an Android share intent. OnEnable sets the button
 * sprite and loads the image from Resources. A tap plays a sound and punches the share image's
 * scale, and after 0.2 s it builds the localized message and starts the intent.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShareButton : MonoBehaviour {

    public GameObject m_ShareImageObj;
    public Image m_ShareButtonImage;
    public Sprite m_AppleShareImage;
    public Sprite m_GoogleShareImage;

    /// <summary>
    /// Reloaded from Resources on every enable; it stays null if no Texture2D exists at that path.
    /// </summary>
    Texture2D m_ShareImage;

    bool m_OnButton = false;

    void OnEnable()
    {
        // ボタン画像 セット
        m_ShareButtonImage.sprite = m_GoogleShareImage;

        // シェア画像 読込
        Texture2D image = Resources.Load("Share/shareImage") as Texture2D;
        m_ShareImage = image;
    }

    public void OnShareButton()
    {
        if (m_OnButton)
            return;
        m_OnButton = true;
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        m_ShareImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0) // (scale, time, vibrato, elasticity)
        .OnComplete(() =>
        {
            // The flag clears before sharing, so a new tap is accepted as soon as the punch ends.
            m_OnButton = false;
            PostNativeShare();
        });
    }

    void PostNativeShare()
    {
        string shareMessage = GetShareMessage();

        // Passes a fixed title, the built message and the texture loaded in OnEnable to
        // AndroidSocialGate.StartShareIntent.
        AndroidSocialGate.StartShareIntent("Hello Share Intent", shareMessage, m_ShareImage, string.Empty);
    }

    /// <summary>
    /// Builds the post text as game name, then store links, then hashtags. The name is chosen by
    /// ApplicationController.language, with the English name for any language not listed. Only
    /// Japanese gets the second hashtag. Example: German yields its name, the links and the first
    /// hashtag. Each added piece starts with a space, so plain concatenation separates them.
    /// </summary>
    string GetShareMessage()
    {
        string gamename = string.Empty;
        string storelink = " iOS[https://links.example/ios] Android[https://links.example/android]";
        string hashtag = " #milavo";
        string hashtag2 = " #脱出ゲーム";

        if (ApplicationController.language == Const.Language.JAPANESE)
            gamename = "脱出ゲーム スノードームと雪景色";
        else if (ApplicationController.language == Const.Language.CHINESE_SIMPLIFIED)
            gamename = "逃脱游戏 雪球体和雪景";
        else if (ApplicationController.language == Const.Language.CHINESE_TRADITIONAL)
            gamename = "逃脫遊戲 雪球體和雪景";
        else if (ApplicationController.language == Const.Language.KOREAN)
            gamename = "탈출 게임 스노우 글로브와 스노우 스케이프";
        else if (ApplicationController.language == Const.Language.SPANISH)
            gamename = "Escape Juego Globo de nieve y Paisaje nevado";
        else if (ApplicationController.language == Const.Language.GERMAN)
            gamename = "Flucht Spiel Schneekugel und Schneelandschaft";
        else if (ApplicationController.language == Const.Language.FRENCH)
            gamename = "Escape Game Globe de neige et paysage de neige";
        else if (ApplicationController.language == Const.Language.RUSSIAN)
            gamename = "Побег игры Снежный глобус и снежный пейзаж";
        else if (ApplicationController.language == Const.Language.ITALIAN)
            gamename = "Escape Game Globo di neve e neve scape";
        else if (ApplicationController.language == Const.Language.PORTUGUESE)
            gamename = "Escape Jogo Globo de neve e Paisagem nevado";
        else if (ApplicationController.language == Const.Language.ARABIC)
            gamename = "كرة الثلج والثلج سكيب";
        else
            gamename = "Escape Game : Snow globe and Snowscape";

        if (ApplicationController.language == Const.Language.JAPANESE)
            return gamename + storelink + hashtag + hashtag2;
        else
            return gamename + storelink + hashtag;
    }

}
