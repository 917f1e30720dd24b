/*
 * Keys for the localizable UI texts, with values from 0 upward: title buttons, menu, language,
 * five help title and tip pairs, ad prompts and errors, clear messages, and music and sound
 * labels.
 */
namespace AutoLocalization
{
    public enum LocalizedTextKey
    {
        BtnPlayStart ,
        BtnLoadGame ,
        BtnHowToPlay ,
        Menu ,
        Language ,
        HelpTitle1 ,
        HelpTips1 ,
        HelpTitle2 ,
        HelpTips2 ,
        HelpTitle3 ,
        HelpTips3 ,
        HelpTitle4 ,
        HelpTips4 ,
        HelpTitle5 ,
        HelpTips5 ,
        WatchAds ,
        Congrats ,
        EscapeSuccess ,
        LostData ,
        WantToProceed ,
        EscapeGame ,
        Title ,
        Answer ,
        AdsError ,
        TryAgain ,
        Music ,
        Sound ,
        AdsInternet
    }
}
