using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using SimpleJSON;

/// <summary>
/// Holds every scene's lines keyed by linecode and picks which ones can be spoken now, reading and
/// writing topic state through m_gTopicManager.
/// </summary>
public class LinecodeManager : MonoBehaviour
{
	// Attributes

    enum CHARACTERS	{	Lella,		// 0
							Olga,		// 1
							Angelo,		// 2
							Edoardo,	// 3
							Valerio,	// 4
							Jacky,		// 5
							Cecchini,	// 6
							Lenzi,		// 7
							Benny,		// 8
							Duccio,		// 9
							Loic,		// 10
							Lorenza,	// 11
							Giovanni,	// 12
							Hippie};	// 13
    
	/// <summary>
	/// One spoken line as loaded from JSON; the per-language fields stay null when the JSON has no
	/// text for that language.
	/// </summary>
	class LineEntry
	{
		public string sLinecode;
		public string sLineEnglishOld;
		public string sLineEnglishChris;
		public string sLineItalian;
		public string sLineSpanish;
		public string sLineFrench;
		public string sLineRussian;
		public string sLineGerman;
		public string sCharacter;
		public string sExpression;
		public int priority;

		public Dictionary<string, bool> aPrereqList;
		public Dictionary<string, bool> aAntireqList;
		public Dictionary<string, bool> aSetTopicList;

		/// <summary>
		/// Set only for lines with antirequisites, and it is never reset, so such a line is used
		/// once per loaded scene table.
		/// </summary>
		public bool bPlayedAlready;
        /// <summary>
        /// Taken from the first word of the antirequisites string; it names the topic that ends
        /// this line's conversation.
        /// </summary>
        public string sConversationEndingAntirequisite;
    }



    /// <summary>
    /// Topic marking filler lines, used to pad the response options when too few real lines
    /// qualify.
    /// </summary>
    public string m_sBufferTopic = "buffer";

	/// <summary>
	/// Set by the dialogue when a line it plays carries a scene change.
	/// </summary>
	public static bool bSkipLinecodeCheck;

	/// <summary>
	/// A line carries a scene change when one of the topics it sets names another scene of the
	/// table (e.g. "S0"); the dialogue hands that scene to the SceneChange receiver. Null for any
	/// other line.
	/// </summary>
	public string GetSceneByLinecode( string sLinecode )
	{
		LineEntry rLine;
		if ( GetLineEntryByLinecode( sLinecode, out rLine ) && rLine.aSetTopicList != null )
		{
			foreach ( string sTopic in rLine.aSetTopicList.Keys ) {
				if ( sTopic != m_sCurrentScene && m_aLinecodesByScene.ContainsKey( sTopic ) )
					return sTopic;
			}
		}
		return null;
	}

    string currentLanguage = "en";    // current language, same as textmanager



    string m_DialogJSON;
	public TopicManager m_gTopicManager;
	
	string m_sJSONContent = null;

	string m_sCurrentScene = null;

    bool m_bSetUseChrisLines = false;

    Dictionary<string, LineEntry> m_aCurrentLinecodes = new Dictionary<string, LineEntry>();
	Dictionary<string, Dictionary<string, LineEntry>> m_aLinecodesByScene = new Dictionary<string, Dictionary<string, LineEntry>>();

	/// <summary>
	/// An unknown scene code leaves the current scene unchanged but still refreshes the language
	/// and returns false.
	/// </summary>
	public bool SetCurrentScene( string sceneCode )
	{
		Dictionary<string, LineEntry> newScene;
		bool bFoundScene = m_aLinecodesByScene.TryGetValue( sceneCode, out newScene );
		if ( bFoundScene )
		{
			this.m_sCurrentScene = sceneCode;
			this.m_aCurrentLinecodes = newScene;
		}

        this.currentLanguage = LanleLia.Text.TextManager.GetInstance().currLang;

        return bFoundScene;
	}

    public void UpdateLanguage()
    {
        this.currentLanguage = LanleLia.Text.TextManager.GetInstance().currLang;
    }



	public string GetCurrentScene()
	{
		return m_sCurrentScene;
	}

	public bool IsLinecodeSilence( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound )
			return IsSilence ( rLine );

		return false;
	}

	public bool IsLinecodeThrowaway( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound )
			return IsThrowaway ( rLine );

		return false;
	}

	/// <summary>
	/// Unknown linecodes and unknown language codes both give an empty string, while a known
	/// language with no text gives null.
	/// </summary>
	public string GetLineByLinecode( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound ) {
			switch ( this.currentLanguage ) {
			case "en":
                // The alternative English text is used only when it is switched on and present for
                // this line; otherwise the old English is used.
                if (this.m_bSetUseChrisLines && (rLine.sLineEnglishChris != null)) {
                    return rLine.sLineEnglishChris;
                }
				return rLine.sLineEnglishOld;
			case "it":
				return rLine.sLineItalian;
			case "fr":
				return rLine.sLineFrench; 
			case "sp":
				return rLine.sLineSpanish;
			case "ru":
				return rLine.sLineRussian;
			case "ge":
				return rLine.sLineGerman;
			}
		}
		return string.Empty;
	}

	public int GetPriorityByLinecode( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound )
		{
			return rLine.priority;
		}
		// A fixed value returned when the linecode is unknown, so callers cannot tell it apart
		// from a real priority with the same number.
		return 80085;
	}



	public string GetExpressionByLinecode( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound )
		{
			return rLine.sExpression;
		}
		return null;
	}

	public string GetCharacterByLinecode( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound )
		{
			return rLine.sCharacter;
		}
		return null;
	}



	public string GetLinecodeThatSetsTopicByCharacter( string sCharacter, string sTopic )
	{
		List<LineEntry> linesList = new List<LineEntry>();
		// An empty topic limit means lines of every conversation are candidates.
		GetLineEntriesByCharacter( sCharacter, String.Empty, out linesList );

		// if no lines found, the caller will operate under the assumption none of these lines exist
		// return here, or those calling functions will have to deal with the same null checks
		if ( linesList.Count <= 0 ) {
			return string.Empty;
		}

		// shuffle list each time
		linesList.Shuffle();

		// cycle through the list of lines, checking whether when each line is spoken, it
		//	triggers the topic being requested
		foreach ( LineEntry lineCur in linesList ) {
			// do any of the lines set the requested topic?
			if ( (null != lineCur.aSetTopicList) && (lineCur.aSetTopicList.Count > 0) ) {
                foreach (KeyValuePair<string, bool> entry in lineCur.aSetTopicList) {
					// if so, return the line code of the triggering line
                    if (entry.Key.Equals(sTopic)) {
						return lineCur.sLinecode;
					}
				}
			}
		}

		// no lines spoken by sCharacter set topic sTopic, return an empty line
		return string.Empty;
	}

	public string GetLinecodeThatSetsTopicNOTByCharacter( string sCharacter, string sTopic )
	{
		List<LineEntry> linesList = new List<LineEntry>();
		GetLineEntriesNOTByCharacter( sCharacter, String.Empty, out linesList );

		// if no lines found, the caller will operate under the assumption none of these lines exist
		// return here, or those calling functions will have to deal with the same null checks
		if ( linesList.Count <= 0 ) {
			return string.Empty;
		}

		// shuffle list each time
		linesList.Shuffle();

		// cycle through the list of lines, checking whether when each line is spoken, it
		//	triggers the topic being requested
		foreach ( LineEntry lineCur in linesList ) {
			// do any of the lines set the requested topic?
			if ( (null != lineCur.aSetTopicList) && (lineCur.aSetTopicList.Count > 0) ) {
                foreach (KeyValuePair<string, bool> entry in lineCur.aSetTopicList) {
					// if so, return the line code of the triggering line
                    if (entry.Key.Equals(sTopic)) {
						return lineCur.sLinecode;
					}
				}
			}
		}

		// no lines spoken by others than sCharacter set topic sTopic, return an empty line
		return string.Empty;
	}



	/// <summary>
	/// Always returns three slots; slots not filled stay null, for example when no line qualifies
	/// at all.
	/// </summary>
	public string[] GetResponseLinecodes( string sCharacter, string sLimitConversationToTopic )
	{
		List<LineEntry> linesListUnfiltered = new List<LineEntry>();
		GetLineEntriesByCharacter( sCharacter, sLimitConversationToTopic, out linesListUnfiltered );
        bool bSafeToMakeChoices = true;
		// This check runs on the unfiltered count, so with fewer than 3 lines there is no buffer
		// padding and the unused slots stay null.
		if ( (sLimitConversationToTopic == null) || (sLimitConversationToTopic.Equals(string.Empty)) )	// if this is a conversation level allocation (not comment or idle)
		{
			if ( linesListUnfiltered.Count < 3 )	// and we have less than 3 choices...
            {
				// ... safe to select response options?
                bSafeToMakeChoices = false;
            }
		}

        string[] rLinecodes = new string[3];

        List<LineEntry> linesList;
		if ( GetRandomizedPotentials( ref linesListUnfiltered, 3 /*itemsNeeded*/, out linesList ) ) {
            // Padding gives up after five rounds. A padding line can be picked again in a later
            // round, so the same linecode may show up in more than one slot.
            int randomTriesForBuffer = 4;
            while (linesList.Count < 3 && bSafeToMakeChoices)
            {
                string bufferLinecode = GetLinecodeThatSetsTopicByCharacter(sCharacter, this.m_sBufferTopic);

                if ( bufferLinecode != string.Empty ) {
                    LineEntry bufferLine;
                    GetLineEntryByLinecode(bufferLinecode, out bufferLine);
                    linesList.Add(bufferLine);
                }

                randomTriesForBuffer--;
                if (randomTriesForBuffer < 0) {
					Debug.LogError("buffer topic " + this.m_sBufferTopic + " not found for character " + sCharacter + " scene " + this.m_sCurrentScene);
                    break;
                }
            }
            int iMasterIndex = 0;
            int iIndexOfSilence = -1;
            foreach ( LineEntry rLineCur in linesList )
            {
                // A negative priority also counts as silence here. If there are several, the last
                // one found is the one moved.
                if ( IsSilence(rLineCur) || rLineCur.priority < 0 )
                    iIndexOfSilence = iMasterIndex;
                rLinecodes[iMasterIndex] = rLineCur.sLinecode;
                iMasterIndex++;
            }

            // silence goes to the second line of response (straight ahead)
            if (iIndexOfSilence > -1 && iIndexOfSilence != 1)
            {
                string sTemp = rLinecodes[1];
                rLinecodes[1] = rLinecodes[iIndexOfSilence];
                rLinecodes[iIndexOfSilence] = sTemp;
            }
		}
		return rLinecodes;
	}

    public string GetCommentLinecode( string sCharacter, string sLimitConversationToTopic )
	{
		List<LineEntry> linesListUnfiltered = new List<LineEntry>();
		GetLineEntriesNOTByCharacter( sCharacter, sLimitConversationToTopic, out linesListUnfiltered );

		List<LineEntry> linesList;
		// The buffer fallback never runs, since any list with at least one entry already yields at
		// least one pick.
		if ( linesListUnfiltered.Count > 0 && GetRandomizedPotentials( ref linesListUnfiltered, 1 /*itemsNeeded*/, out linesList ) ) {
			if ( linesList.Count < 1 ) {
				string bufferLinecode = GetLinecodeThatSetsTopicNOTByCharacter(sCharacter, this.m_sBufferTopic);
				if ( bufferLinecode != string.Empty ) {
					LineEntry bufferLine;
					GetLineEntryByLinecode(bufferLinecode, out bufferLine);
					linesList.Add(bufferLine);
				}
			}

			// The chosen comment is marked as spoken here, so its topics are set right away.
			SetTopicsForEntry( linesList[0] );
            SetLinePlayed(linesList[0]);

			return linesList[0].sLinecode;
		}
		return string.Empty;
	}

	public void ResponsePicked( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound )
		{
            	
			// Clears the "idle" topic, or sets it to true when the picked reply is a silence line.
			m_gTopicManager.SetTopicTo( "idle", IsSilence ( rLine ) );
            SetLinePlayed ( rLine );
			
			SetTopicsForEntry ( rLine );
		}
	}

	public bool IsTopicEnder( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound && rLine.aSetTopicList != null )
		{
            foreach (KeyValuePair<string, bool> entry in rLine.aSetTopicList) {
				// Matches any topic whose name ends in "END", ignoring case, for example
				// "olgaEnd".
				if ( entry.Key.ToUpper().EndsWith("END") ) {
					return true;
				}
			}
		}
		return false;
	}

	public string TopicContains( string sLinecode, string sContains )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound && rLine.aSetTopicList != null )
		{
            foreach (KeyValuePair<string, bool> entry in rLine.aSetTopicList) {
				if ( entry.Key.ToUpper().Contains(sContains.ToUpper()) ) {
					return entry.Key.ToUpper();
				}
			}
		}
		return string.Empty;
	}
	

	public bool TopicStartsWith( string sLinecode, string sContains )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound && rLine.aSetTopicList != null )
		{
            foreach (KeyValuePair<string, bool> entry in rLine.aSetTopicList) {
				if ( entry.Key.ToUpper().StartsWith(sContains.ToUpper()) ) {
					return true;
				}
			}
		}
		return false;
	}


	
	public bool HasTopic( string sLinecode, string sTopic )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound && rLine.aSetTopicList != null )
		{
            foreach (KeyValuePair<string, bool> entry in rLine.aSetTopicList) {
				if ( entry.Key.ToUpper() == sTopic.ToUpper() ) {
					return true;
				}
			}
		}
		return false;
	}

	// This usually ends a person's dialogue
	public void TurnOffTopicFor ( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		// Sets the ending topic to true, so every line whose antirequisites include that topic is
		// blocked from then on.
		if ( bFound && rLine.sConversationEndingAntirequisite != null )
		{
            m_gTopicManager.SetTopicTo(rLine.sConversationEndingAntirequisite, true);
		}
    }

    public void TurnOffTopic(string sTopic)
    {
        m_gTopicManager.SetTopicTo(sTopic, true);
    }

    public bool IsConversationDoneFor( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound && rLine.sConversationEndingAntirequisite != null && m_gTopicManager.GetTopicValue( rLine.sConversationEndingAntirequisite ) == true )
		{
            return true;
		}
        return false;
	}

	// Meant for use with responses - returns the conversation ending topic for that linecode
	public string GetConversationEnderFor( string sLinecode )
	{
		LineEntry rLine;
		bool bFound = GetLineEntryByLinecode( sLinecode, out rLine );
		if ( bFound && rLine.sConversationEndingAntirequisite != null )
		{
			return rLine.sConversationEndingAntirequisite;
		}
		return string.Empty;
	}

	public void SetUseChrisLines( bool bUseChrisLines )
	{
		this.m_bSetUseChrisLines = bUseChrisLines;
	}


	public bool IsTopicPresent( string sTopic )
	{
		return m_gTopicManager.GetTopicValue ( sTopic );
	}

	/// <summary>
	/// The JSON has to be in memory before LoadLinecodes parses it, which is why the file is read
	/// here in Awake and not in Start.
	/// </summary>
	void Awake() {
		// load text from file
		if (WoAFile.Exists("enEN_WheelsOfAurelia.json")) {
			Debug.Log("File enEN_WheelsOfAurelia.json found");

			ReadFromExternalFile("enEN_WheelsOfAurelia.json");
		} else {
			Debug.LogError("File enEN_WheelsOfAurelia.json NOT found");

			// file not found, write one from defaults
			WriteToExternalFile("enEN_WheelsOfAurelia.json");
		}

		LoadLinecodes();
	}

	void Start() {
		// backup to avoid lost changes
		m_DialogJSON = m_sJSONContent;
	}

	/// <summary>
	/// Needs the input sorted by ascending priority. Lines that share a priority are shuffled among
	/// themselves so the choice between equals is random. Example: priorities [1,2,2,2,5] with 3
	/// needed give 1, then two of the three 2s. The return value is true whenever the input list is
	/// not empty.
	/// </summary>
	bool GetRandomizedPotentials( ref List<LineEntry> aPrioritizedList, int itemsNeeded, out List<LineEntry> aOut )
	{
		aOut = new List<LineEntry>();

		// priorities are already sorted (are coming from a sorted list)
		if ( aPrioritizedList.Count > 0 ) {
			int iIndex = 0;
			int iIndexPlus1 = 0;
			
			int iItemsSelected = 0;
			var rShuffledPotentials = new List<LineEntry>();

			while ( ( iItemsSelected < itemsNeeded ) && ( iIndex < aPrioritizedList.Count ) )
			{
				iIndexPlus1 = iIndex + 1;
				// This test uses <, so two neighbours with equal priority always go to the tie
				// branch below.
				if ( ( iIndexPlus1 < aPrioritizedList.Count ) && ( aPrioritizedList[iIndex].priority < aPrioritizedList[iIndexPlus1].priority ) ) {	// single priority which is the only such, just add it
					aOut.Add( aPrioritizedList[iIndex] );
					iItemsSelected++;
				} else {
					rShuffledPotentials.Clear();	// we're going to store the tied priorities here and randomize to get our final results
					rShuffledPotentials.Add( aPrioritizedList[iIndex] );	// add the 1st one
					while ( ( iIndexPlus1 < aPrioritizedList.Count ) && ( aPrioritizedList[iIndex].priority == aPrioritizedList[iIndexPlus1].priority ) ) {	// now add the rest
						rShuffledPotentials.Add( aPrioritizedList[iIndexPlus1] );
						iIndexPlus1++;
					}
					// The group of equals ends at iIndexPlus1 - 1; the iIndex++ below then moves
					// to the first entry after the group.
					iIndex = iIndexPlus1 - 1;		/// advance the "super index"

					// randomize
					rShuffledPotentials.Shuffle();

					// and now add as many as we need / outs exhausted / outs enough
					foreach ( LineEntry rLineCur in rShuffledPotentials ) {
						aOut.Add( rLineCur );
						iItemsSelected++;
						if ( iItemsSelected > (itemsNeeded - 1) ) {
							break;
						}
					}
				}
				iIndex++;
			}

			return true;
		}

		return false;
	}
	
	void ReadFromExternalFile(string sFilename)
	{
		m_sJSONContent = WoAFile.ReadAllText(sFilename);
	}
	
	void WriteToExternalFile(string sFilename)
	{
		m_sJSONContent = m_DialogJSON;
		WoAFile.WriteAllText(sFilename, m_sJSONContent);
	}
	
	void SetTopicsForEntry( LineEntry rLineEntry )
	{
		if ( rLineEntry.aSetTopicList != null )
		{
            foreach (KeyValuePair<string, bool> entry in rLineEntry.aSetTopicList) {
				m_gTopicManager.SetTopicTo(entry.Key, entry.Value );
			}
		}
	}

	bool IsSilence( LineEntry rLineEntry )
	{
		// A silence line has no antirequisites and either has priority 1 or sets the "silence"
		// topic.
		if ( ( ( rLineEntry.aAntireqList == null ) || ( rLineEntry.aAntireqList.Count == 0 ) ) 
			&& ( ( rLineEntry.priority == 1 ) || ( rLineEntry.aSetTopicList != null && rLineEntry.aSetTopicList.ContainsKey("silence") ) ) )
			return true;

		return false;
	}

	bool IsThrowaway( LineEntry rLineEntry )
	{
		Boolean bThrowaway = false;
		if (rLineEntry.aSetTopicList != null) {
            foreach (KeyValuePair<string, bool> entry in rLineEntry.aSetTopicList) {
				if (entry.Key.Equals("buffer") || entry.Key.Equals("idle")) {
					bThrowaway = true;
				}
			}
		}
		return bThrowaway;
	}

	void SetLinePlayed( LineEntry rLineEntry )
	{
		if ( rLineEntry.aAntireqList != null && rLineEntry.aAntireqList.Count > 0 )	// if has antirequisites, i.e., one-time play lines
		{
			// The entry is found again by its linecode in the current scene, so this throws if the
			// line belongs to a different scene.
			m_aCurrentLinecodes[rLineEntry.sLinecode].bPlayedAlready = true;	// don't play this again
		}
	}

	// This gets items that are spoken by a specific character
	void GetLineEntriesByCharacter( string sCharacter, string sLimitConversationToTopic, out List<LineEntry> aOut )
	{
		List<LineEntry> linesAvailable = new List<LineEntry>();

        foreach (KeyValuePair<string, LineEntry> entry in m_aCurrentLinecodes) {
			// Throws if the character is null. The loader only logs a null character and still
			// keeps the line.
			if ( entry.Value.sCharacter.Equals(sCharacter) )
            {
				// is this item something we can say based:
				// 1.Prerequisites are met
				// 2.Antirequisites are not met
				// Then it's in our list to choose from
				if ( IsEntryAllowed( entry.Value ) ) {
					if ( sLimitConversationToTopic == String.Empty || ( entry.Value.sConversationEndingAntirequisite != null && entry.Value.sConversationEndingAntirequisite.Equals( sLimitConversationToTopic ) ) )
					linesAvailable.Add( entry.Value );
				}
			}
		}

		// Sort the list by proirity
		aOut = linesAvailable.OrderBy( rLineEntry => rLineEntry.priority ).ToList();
    }

    // This gets items that are not spoken by a specific character
    void GetLineEntriesNOTByCharacter( string sCharacter, string sLimitConversationToTopic, out List<LineEntry> aOut )
    {
        List<LineEntry> linesAvailable = new List<LineEntry>();

        foreach (KeyValuePair<string, LineEntry> entry in m_aCurrentLinecodes) {
            if (!entry.Value.sCharacter.Equals(sCharacter)) {
                // is this item something we can say based:
                // 1.Prerequisites are met
                // 2.Antirequisites are not met
                // Then it's in our list to choose from
                if (IsEntryAllowed( entry.Value )) {
                    if (sLimitConversationToTopic == String.Empty || (entry.Value.sConversationEndingAntirequisite != null && entry.Value.sConversationEndingAntirequisite.Equals(sLimitConversationToTopic)))
                        linesAvailable.Add(entry.Value);
                }
			}
		}
		
		// Sort the list by proirity
		aOut = linesAvailable.OrderBy( rLineEntry => rLineEntry.priority ).ToList();
	}
	
	bool GetLineEntryByLinecode( string sLinecode, out LineEntry rLineEntry )
	{
        if (m_aCurrentLinecodes.TryGetValue(sLinecode, out rLineEntry)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// A line is allowed when every prerequisite topic equals its wanted value and no antirequisite
	/// topic equals its value. Every value is true, because the loader adds them all as true.
	/// </summary>
	bool IsEntryAllowed( LineEntry rLineEntry )
	{
		if ( rLineEntry.bPlayedAlready )
			return false;

		if ( rLineEntry.aPrereqList != null )
		{
			// metprerequisites
            foreach (KeyValuePair<string, bool> pair in rLineEntry.aPrereqList) {
                bool bAct = m_gTopicManager.GetTopicValue(pair.Key);
                if (bAct.Equals(pair.Value) == false)
					return false;
			}
		}
		
		if ( rLineEntry.aAntireqList != null )
		{
			// met antirequisites
            foreach (KeyValuePair<string, bool> pair in rLineEntry.aAntireqList) {
				if ( m_gTopicManager.GetTopicValue(pair.Key) == pair.Value )
					return false;
			}
		}
		return true;
	}

	void LoadLinecodes()
	{
		JSONNode jsonNode = JSONNode.Parse(m_sJSONContent);

		string sArea = "S";
		int iAreaIndex = 0;
		string sAreaCode = "S0";
		// Scenes are read as S0, S1, S2 and so on, and reading stops at the first missing number.
		while ( jsonNode[sAreaCode] != null )
		{
			Dictionary<string, LineEntry> aLinecodes = new Dictionary<string, LineEntry>();
            for (int i = 0; i < jsonNode[sAreaCode].Count; i++) {
				LineEntry lineEntry = new LineEntry();
                lineEntry.sLinecode = (string)jsonNode[sAreaCode][i]["linecode"];
                
                string linechris = (string)jsonNode[sAreaCode][i]["linechris"];
                if (linechris != null)
				    lineEntry.sLineEnglishChris = linechris;
                
                lineEntry.sLineEnglishOld = (string)jsonNode[sAreaCode][i]["line"];

                string lineitalian = (string)jsonNode[sAreaCode][i]["lineitalian"];
                if( lineitalian != null )
				    lineEntry.sLineItalian = lineitalian;
                
                string linefrench = (string)jsonNode[sAreaCode][i]["linefrench"];
                if( linefrench != null )
				    lineEntry.sLineFrench = linefrench;
                
                string linespanish = (string)jsonNode[sAreaCode][i]["linespanish"];
                if( linespanish != null )
				    lineEntry.sLineSpanish = linespanish;

                string linegerman = (string)jsonNode[sAreaCode][i]["linegerman"];
                if (linegerman != null)
                    lineEntry.sLineGerman = linegerman;

                string linerussian = (string)jsonNode[sAreaCode][i]["linerussian"];
                if( linerussian != null )
				    lineEntry.sLineRussian = linerussian;

                lineEntry.sCharacter = (string)jsonNode[sAreaCode][i]["character"];

                if( lineEntry.sCharacter == null )
                {
                    Debug.LogError("Character is null for linecode " + lineEntry.sLinecode );
                }
                else
                {
				    // Enum.Parse throws if the character name is not in CHARACTERS, which stops
				    // loading; the parsed value itself is not used.
				    int iCharacter = System.Convert.ToInt32 (Enum.Parse(typeof(CHARACTERS), lineEntry.sCharacter));	// just to make sure I didn't mistype it
                }

                lineEntry.sExpression = (string)jsonNode[sAreaCode][i]["expression"];
                lineEntry.priority = jsonNode[sAreaCode][i]["priority"].AsInt;
                lineEntry.bPlayedAlready = false;
				
                // Topic lists are split on any run of characters that are not word characters. A
                // leading separator gives an empty first key, and for antirequisites that empty
                // key becomes the conversation ender.
                string sSplitPattern = @"\W+";
                if (jsonNode[sAreaCode][i]["prerequisites"] != null && !(jsonNode[sAreaCode][i]["prerequisites"].Equals(string.Empty))) {
                    string[] sPrereqToSplit = Regex.Split((string)jsonNode[sAreaCode][i]["prerequisites"], sSplitPattern);
                    lineEntry.aPrereqList = new Dictionary<string, bool>();
                    foreach (string word in sPrereqToSplit) {
                        try {
                            lineEntry.aPrereqList.Add(word, true);
                        } catch (ArgumentException) {
                            Debug.LogError("An prerequisite with Key = " + word + " already exists.");
                        }
                    }
				}
				
                if (jsonNode[sAreaCode][i]["antirequisites"] != null && !(jsonNode[sAreaCode][i]["antirequisites"].Equals(string.Empty))) {
                    string[] sAntireqToSplit = Regex.Split((string)jsonNode[sAreaCode][i]["antirequisites"], sSplitPattern);
                    lineEntry.aAntireqList = new Dictionary<string, bool>();

					// the first element is the conversation ending, at least for now!
					if ( sAntireqToSplit.Length > 0 ) {
						lineEntry.sConversationEndingAntirequisite = sAntireqToSplit[0];
					}

                    foreach (string word in sAntireqToSplit) {
                        try {
                            // A repeated key is logged and skipped, and the line is still kept.
                            lineEntry.aAntireqList.Add(word, true);
                        } catch (ArgumentException) {
                            Debug.LogError("An antirequisite with Key = " + word + " already exists.");
                        }
                    }
                }
				
                if (jsonNode[sAreaCode][i]["topics"] != null && !(jsonNode[sAreaCode][i]["topics"].Equals(string.Empty))) {
                    string[] sTopicsToSplit = Regex.Split((string)jsonNode[sAreaCode][i]["topics"], sSplitPattern);
                    lineEntry.aSetTopicList = new Dictionary<string, bool>();
                    foreach (string word in sTopicsToSplit) {
                        try {
                            lineEntry.aSetTopicList.Add(word, true);
                        } catch (ArgumentException) {
                            Debug.LogError("An topic with Key = " + word + " already exists.");
                        }
                    }
				}

				// Throws if two lines in the same scene share a linecode.
				aLinecodes.Add( lineEntry.sLinecode, lineEntry );
            }
			m_aLinecodesByScene.Add (sAreaCode, aLinecodes );	// add line codes per scene to list
			iAreaIndex++;		// increment scene counter
            sAreaCode = sArea + iAreaIndex.ToString();
        }
		// Scene S1 is the one made current after loading, not S0.
		SetCurrentScene( "S1" );		// get the first scene's linecodes into the current items
    }

	// sets the conversation ender to the one that appears the most, combining the scenes into one
    void SetConversationEndingsComplex( ref Dictionary<string, LineEntry> aLinecodes )
	{
		Dictionary<string, int> antireqCount = new Dictionary<string, int>();
        foreach ( KeyValuePair<string, LineEntry> pair in aLinecodes )
        {
            LineEntry entry = pair.Value;
			if ( entry.aAntireqList != null ) {
                foreach ( KeyValuePair<string, bool> pairAntireq in entry.aAntireqList ) {
					string key = pairAntireq.Key;
					int val = 0;
					if ( antireqCount.TryGetValue( key, out val ) ) {
						antireqCount[key] = ++val;
					} else {
						antireqCount.Add( key, 1 );
					}
				}
			}
		}

		// now we are going to find the most popular antireq for each item and assign it to that
        foreach ( KeyValuePair<string, LineEntry> pair in aLinecodes )
        {
            LineEntry entry = pair.Value;
			if ( entry.aAntireqList != null ) {
				int maxFound = 0;	// have most frequent count here
				string mostFrequent = null;	// and most frequent item's key here
                foreach ( KeyValuePair<string, bool> pairAntireq in entry.aAntireqList ) {
					int val = 0;
					if ( antireqCount.TryGetValue( pairAntireq.Key, out val ) ) {
						if ( maxFound < val ) {
							maxFound = val;
							mostFrequent = pairAntireq.Key;
						}
					} else {
						Debug.Log( "ERROR: could not find antireq count for " + pairAntireq.Key );
					}
				}
				entry.sConversationEndingAntirequisite = mostFrequent;
			}
		}
	}
}
