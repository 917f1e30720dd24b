using UnityEngine;
using UnityEngine.UI;

namespace AutoLocalization
{
    /// <summary>
    /// Puts the text of its key, in the language in use, into the Text beside it; each time it is
    /// shown and whenever the language changes.
    /// </summary>
    public class LocalizedText : MonoBehaviour, LocalizerInterface
    {
        public LocalizedTextKey m_Key;

        void OnEnable()
        {
            UpdateUI();
        }

        public void UpdateUI()
        {
            GetComponent<Text>().text = LocalizationData.Entity.GetText(m_Key);
        }
    }
}
