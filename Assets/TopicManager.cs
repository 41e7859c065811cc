using UnityEngine;
using System;
using System.Collections.Generic;

public class TopicManager : MonoBehaviour {

    #region Variables

    public string[] SetTopics;
    
    #endregion

    //Key/Value dictionary for all the currently discussed topics
    static Dictionary<string, bool> m_aTopicSettings;
    //List of only ever set topics, ie the topics now known to the cat
    public static List<string> m_recentTopics;

    #region Methods

    /// <summary>
    /// Must run before any other call; the other methods use these static collections without null
    /// checks.
    /// </summary>
    public void InitializeTopicManager()
    {
        m_aTopicSettings = new Dictionary<string, bool>();
        m_recentTopics = new List<string>();
    }

    /// <param name="sTopic">The string of the topic to be added or changed</param>
    /// <param name="bSetting">The boolean setting of that topic</param>
    public void SetTopicTo(string sTopic, bool bSetting)
    {
        // A null topic throws here.
        if (sTopic.Equals(String.Empty)) { return; }

        // Topics are matched case-insensitively by storing them upper-cased.
        sTopic = sTopic.ToUpper();


        if (m_aTopicSettings.ContainsKey(sTopic))
        {
            m_aTopicSettings[sTopic] = bSetting;
        }
        else
        {
            // Only first-time topics are recorded and sent on, so setting a known topic again adds
            // no duplicate. A "Wheelspedia" object must exist or Find returns null and this
            // throws.
            m_aTopicSettings.Add(sTopic, bSetting);
            m_recentTopics.Add(sTopic);
            GameObject.Find("Wheelspedia").SendMessage("AddTopic",sTopic);
            
        }

        SetTopics = GetAllSetTopics();
    }

    public bool GetTopicValue(string sTopic, bool bDefault = false)
    {
        sTopic = sTopic.ToUpper();
        bool bResult = bDefault;
        //If TryGetValue is false then the default is returned
        if (m_aTopicSettings.TryGetValue(sTopic, out bResult))
        {
            return bResult;
        }
        else
        {
            return bDefault;
        }
    }

    //Gets an array of all of the current topics, then copies over the topics without a default or false setting
    public string[] GetAllSetTopics()
    {
        // Sized for all topics, so entries past the true ones stay null.
        string[] aRetVal = new string[m_aTopicSettings.Count];
        int nCurrIndex = 0;

        foreach (KeyValuePair<string, bool> aKeyVal in m_aTopicSettings)
        {
            if (aKeyVal.Value)
            {
                aRetVal[nCurrIndex] = aKeyVal.Key;
                nCurrIndex++;
            }
        }

        return aRetVal;
    }

    void Start () {
        
    }
    
    #endregion
}
