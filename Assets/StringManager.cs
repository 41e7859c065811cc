using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;

/*
 * Class that stores all of the translated strings, parses through a 'lang.csv' file.
 * Strings are requested by StringEnum, and the string for the current
 * language is returned (falling back to the first column when it is empty).
 * Languages are selected with a SystemLanguage, which maps to a column offset.
 */

public class StringManager : MonoBehaviour
{

    public enum StringEnum
    {
        ENDING_A1,
        ENDING_A2,
        ENDING_B1,
        ENDING_B2,
        ENDING_C1,
        ENDING_C2,
        ENDING_D1,
        ENDING_D2,
        ENDING_E1,
        ENDING_E2,
        ENDING_F1,
        ENDING_F2,
        ENDING_G1,
        ENDING_G2,
        ENDING_H1,
        ENDING_H2,
        ENDING_I1,
        ENDING_I2,
        ENDING_J1,
        ENDING_J2,
        ENDING_K1,
        ENDING_K2,
        ENDING_L1,
        ENDING_L2,
        ENDING_M1,
        ENDING_M2,
        ENDING_N1,
        ENDING_N2,
        ENDING_O1,
        ENDING_O2,
        ENDING_P1,
        ENDING_P2,

        PAUSE,
        RESUME_GAME,
        BACK_TO_MENU
    }
    //The key is the string ID
    //The list holds the actual string for each language
    public TextAsset translations; //lang.csv
    private static Dictionary<StringEnum, List<string>> dictionary;
    private static SystemLanguage currentLanguage;

    private static int currentTranslation; //Current offset into the dictionary for the translation


    public static bool initializedStrings = false;

    //For loading bars
    public static string debugText = "DEBUG";

    public static SystemLanguage getCurrentLanguage()
    {
        return currentLanguage;
    }

    /// <summary>
    /// Bare method, does not reset the language
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string getString(StringEnum id)
    {
        try
        {
            List<string> keyTranslations = dictionary[id];
            if (keyTranslations == null)
            {
                return id.ToString();
            }
            // Index 0 holds the value of the first requested column; an empty cell falls back to
            // it. An out-of-range offset throws and is caught below, giving the enum name.
            string translation = keyTranslations[currentTranslation];

            if (String.IsNullOrEmpty(translation))
            {
                translation = keyTranslations[0];
            }
        
            return translation;
        }
        catch(Exception e)
        {

        }
        // Reached when the key is missing, the dictionary is still null before parsing ends, or
        // the offset is out of range.
        return id.ToString();
    }

    //Temporary, until the menu allows for language changes
    public static void NextLanguage()
    {
        if (currentLanguage == SystemLanguage.English)
        {
            changeLanguage(SystemLanguage.Italian);
        }
        else if (currentLanguage == SystemLanguage.Italian)
        {
            changeLanguage(SystemLanguage.Spanish);
        }
        else if (currentLanguage == SystemLanguage.Spanish)
        {
            changeLanguage(SystemLanguage.French);
        }
        else if (currentLanguage == SystemLanguage.French)
        {
            changeLanguage(SystemLanguage.English);
        }
    }

    public static SystemLanguage changeLanguage(SystemLanguage newLanguage)
    {
        int transOffset = 0;
        // Offsets index the per-key list built in parseTranslation, not file columns. English 1,
        // Italian 2, Spanish 3, French 4, Unknown 0.
        switch (newLanguage)
        {
            case SystemLanguage.English:
                transOffset = 1;
                break;
            case SystemLanguage.Italian:
                transOffset = 2;
                break;
            case SystemLanguage.Spanish:
                transOffset = 3;
                break;
            case SystemLanguage.French:
                transOffset = 4;
                break;
            case SystemLanguage.Unknown:
                transOffset = 0;
                break;
            // Any other language is stored and read as English.
            default:
                transOffset = 1;
                newLanguage = SystemLanguage.English;
                break;
        }

        currentLanguage = newLanguage;
        currentTranslation = transOffset;
        // Saved as the enum's int value; Awake treats -1 as never saved.
        LanleLia.Save.SaveMap.SetInt("Language", (int)newLanguage);

        return newLanguage;
    }

    void Awake()
    {
        //Temporary language setter
        if (initializedStrings)
        {
            this.gameObject.SetActive(false);
            return;
        }
        initializedStrings = true;

        GameObject.DontDestroyOnLoad(this.gameObject);

        // With no saved choice the device language is used, which also saves it for the next
        // session.
        int savedLanguage = LanleLia.Save.SaveMap.GetInt("Language", -1);
        if (savedLanguage == -1)
        {
            changeLanguage(Application.systemLanguage);
        }
        else
        {
            changeLanguage((SystemLanguage)savedLanguage);
        }
    }

    /// <summary>
    /// You can request any number of translations, they will be parsed and organized by index
    /// </summary>
    void Start()
    {
        if (translations != null)
        {
            // File columns read for each row, in order; column 4 becomes list index 0. Every row
            // needs at least 9 tab-separated fields.
            int[] translationsNeeded = { 4, 5, 6, 7, 8 };
            StartCoroutine(parseTranslation(translationsNeeded));
        }
    }

    IEnumerator parseTranslation(int[] languageIndexes)
    {
        // The dictionary is static and built once per session, so later calls do nothing.
        if (dictionary == null)
        {
            List<string> lines = new List<string>(250);
            int count = 0;

            StringReader reader = new StringReader(translations.text);
            string line = reader.ReadLine();
            while (line != null)
            {
                lines.Add(line);

                line = reader.ReadLine();
                count++;
                // Yields every 30 lines to spread the loading over frames.
                if (count % 30 == 0)
                {
                    yield return null;
                }
            }
            reader.Close();

            yield return null;

            // Lookups done before this point fall back to the enum name.
            dictionary = new Dictionary<StringEnum, List<string>>();
            for (int i = 1; i < lines.Count; i++) //Start at 1 to skip headings
            {
                string[] values = lines[i].Split('\t');
                try
                {
                    // Rows whose first field is not a StringEnum name throw ArgumentException and
                    // are skipped, as are duplicate keys. Short rows throw
                    // IndexOutOfRangeException, which is not caught and ends the coroutine.
                    StringEnum key = (StringEnum)Enum.Parse(typeof(StringEnum), values[0]);
                    List<string> keyTranslations = new List<string>();

                    for (int j = 0; j < languageIndexes.Length; j++)
                    {
                        // The file stores line breaks as a literal backslash-n.
                        string content = values[languageIndexes[j]].Replace("\\n", Environment.NewLine);
                        keyTranslations.Add(content);
                    }

                    dictionary.Add(key, keyTranslations);
                }
                catch (ArgumentException ae)
                {

                }
                if (i % 30 == 0)
                {
                    yield return null;
                }
            }

        }
    }
}
