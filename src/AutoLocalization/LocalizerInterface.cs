/*
 * Declares a UpdateUI callback that Unity's event system can dispatch to implementing components.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace AutoLocalization
{
    public interface LocalizerInterface : IEventSystemHandler
    {
        void UpdateUI();
    }
}
