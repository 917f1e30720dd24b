/*
 * Lazily builds, on first use of Entity, a per-language table of texts from the embedded
 * tab-separated resource, keyed by LocalizedTextKey. GetText reads that table for the current
 * language. ChangeLanguage swaps the language and then asks each active GameObject's
 * LocalizerInterface handlers to redraw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;

namespace AutoLocalization
{
    /// <summary>
    /// The shown texts of every language, read from LocalizationData.tsv (one line a key, one
    /// column a language), and the language in use. ChangeLanguage reaches every shown
    /// LocalizerInterface through ExecuteEvents.
    /// </summary>
    public class LocalizationData
    {
        /// <summary>
        /// Set once by Entity; the constructor reads the whole resource, so the first Entity access
        /// pays the loading cost.
        /// </summary>
        static LocalizationData s_Entity;

        Dictionary<AvailableLanguage, Dictionary<LocalizedTextKey, string>> m_Texts = new Dictionary<AvailableLanguage, Dictionary<LocalizedTextKey, string>>();
        AvailableLanguage m_Language = AvailableLanguage.English;

        public static LocalizationData Entity
        {
            get
            {
                if (s_Entity == null)
                {
                    s_Entity = new LocalizationData();
                }
                return s_Entity;
            }
        }

        public AvailableLanguage Language
        {
            get { return m_Language; }
        }

        LocalizationData()
        {
            using (Stream stream = typeof(LocalizationData).Assembly.GetManifestResourceStream("LocalizationData.tsv"))
            using (StreamReader reader = new StreamReader(stream))
            {
                // Column 0 of each row is the key and header[i] names the language of column i;
                // both must parse as enum names or Enum.Parse throws. For example, a header
                // "Key\tEnglish" and a row "Title\tHello" give m_Texts[English][Title] = "Hello".
                string[] header = reader.ReadLine().Split('\t');
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] cells = line.Split('\t');
                    LocalizedTextKey key = (LocalizedTextKey)Enum.Parse(typeof(LocalizedTextKey), cells[0]);
                    for (int i = 1; i < cells.Length; i++)
                    {
                        AvailableLanguage lang = (AvailableLanguage)Enum.Parse(typeof(AvailableLanguage), header[i]);
                        if (!m_Texts.ContainsKey(lang))
                        {
                            m_Texts[lang] = new Dictionary<LocalizedTextKey, string>();
                        }
                        // A literal backslash-n in the file becomes a line break, and a repeated
                        // key overwrites the earlier row.
                        m_Texts[lang][key] = cells[i].Replace("\\n", "\n");
                    }
                }
            }
        }

        public void ChangeLanguage(AvailableLanguage _language)
        {
            m_Language = _language;
            // The language is set first so each UpdateUI reads it. FindObjectsOfType skips
            // inactive objects; those refresh in their own OnEnable.
            foreach (GameObject obj in UnityEngine.Object.FindObjectsOfType<GameObject>())
            {
                ExecuteEvents.Execute<LocalizerInterface>(obj, null, (handler, data) => handler.UpdateUI());
            }
        }

        public string GetText(LocalizedTextKey _key)
        {
            // Throws KeyNotFoundException when the language had no column or its row lacked this
            // key.
            return m_Texts[m_Language][_key];
        }
    }
}
