using UnityEngine;

/*
 * Loads text from Wikipedia asynchronously
 */

//simple singleton for reguesting wiki info
[RequireComponent (typeof(GetURL))]
public class WikiLoader : MonoBehaviour {

	//info delegate
	//info - html text
	//url - request url
	//locale - request locale
	//title - request title
	public delegate void WikiInfoDelegate(string info,string url, string locale, string title);

	/// <summary>
	/// Begins with a dot so the locale forms the host, e.g. "en" gives en.wikipedia.org, and ends
	/// with titles= so the request text is appended last.
	/// </summary>
	private string wikiUrl = ".wikipedia.org/w/api.php?action=query&prop=extracts&format=json&redirects&titles=";
	private string extract_keyword = "extract";
	/// <summary>
	/// Empty means only the intro is wanted. It is reset on every request and read again in
	/// parseWikiData.
	/// </summary>
	private string section = string.Empty;

	private static WikiLoader mInstance;

	private string currentLocale;
	private WikiInfoDelegate wikiInfoDelegate;
	private GetURL _loader;
	private int _paragraphCount;
	private bool isBusy = false;

	/// <summary>
	/// Reuses a WikiLoader from the scene or creates one. RequireComponent makes AddComponent add
	/// GetURL too.
	/// </summary>
	public static WikiLoader instance {
		get {
			if (mInstance == null) {
				mInstance = FindObjectOfType (typeof(WikiLoader)) as WikiLoader;
				if (mInstance == null) {
					GameObject loaderObject = new GameObject ("_WikiLoader");
					mInstance = loaderObject.AddComponent<WikiLoader> ();
				}
			}
			return mInstance;
		}
	}

	public bool IsBusy {
		get{ return isBusy; }
	}

	//request info from wiki
	//text - data title
	//locale - wiki locale
	//infoDelegate - callback delegate
	//paragraphCount - number of data paragraphs
	//originalUrl - optional original request url
	//title - optional original request title
	public void getWikiInfo(string text,string locale,WikiInfoDelegate infoDelegate,int paragraphCount = int.MaxValue, string originalUrl = "", string title = ""){
		// Cleared only in returnWikiInfo after the callback runs. Callers check IsBusy, since a
		// new request overwrites the stored callback, locale and count.
		isBusy = true;
		if(!_loader)
			_loader = GetComponent<GetURL>();
		wikiInfoDelegate = infoDelegate;
		currentLocale = locale;
		_paragraphCount = paragraphCount;

		loadData(text, originalUrl, title);
	}

	private void loadData(string text,string originalUrl = "", string title = ""){
		string url = "http://" + currentLocale + wikiUrl + text;

		// Without '#' only the intro is requested. With it, the text after the first '#' names a
		// section, e.g. "Earth#Physical_characteristics" gives "Physical characteristics".
		if (!text.Contains ("#")) {
			url += "&exintro=";
			section = string.Empty;
		} else {
			section = text.Substring(text.IndexOf("#")+1).Replace('_',' ');
		}
			

		_loader.getURL(url,new GetURL.GetUrlDelegate(getUrlDelegate), originalUrl, title);
	}

	void getUrlDelegate(WWW www,string url, string title){
		parseWikiData (www.text, url, title);
	}

	void returnWikiInfo(string text, string url, string title){
		string outText = string.Empty;
		string[] paragraphs = text.Split (new string [] { "\n" }, System.StringSplitOptions.None);

		// Keeps at most _paragraphCount lines. The default int.MaxValue keeps all of them, and 1
		// keeps only the first.
		for (int i = 0; i < Mathf.Min (_paragraphCount, paragraphs.Length); i++) {
			outText += paragraphs [i] + "\n";
		}


		wikiInfoDelegate.Invoke(outText.Trim(),url,currentLocale, title); 
		isBusy = false;
	}

	void parseWikiData(string text, string url, string title){
		Debug.Log (text);

        SimpleJSON.JSONNode data = SimpleJSON.JSON.Parse(text);
        // Takes the first page by position, not by key.
        SimpleJSON.JSONNode page = data["query"]["pages"][0];
        string extract = page[extract_keyword].Value;

        // A missing or empty extract still reaches the callback, as the literal text
        // "wiki_parse_no_data_error".
        if (string.IsNullOrEmpty (extract)) {
			returnWikiInfo ("wiki_parse_no_data_error", url, title);
			return;
		}

		if (section != string.Empty) {
			// The heading is matched as ">Section<". For ">History<" at 40, the cut starts at 48,
			// on the closing tag that clearTags strips. If the heading is not found, the whole
			// extract is kept.
			int start = extract.IndexOf (">" + section + "<");
			if (start > 0) {
				extract = extract.Substring (start + section.Length + 1);
			}
		}

        returnWikiInfo (clearText (extract),url,title);
    }

    private string clearText(string text)
    {
        string outText = string.Empty;


        // Everything before the first "<p>" is dropped. With no "<p>" the result is empty.
        int start = text.IndexOf("<p>");
        if (start >= 0)
        {
            outText = text.Substring(start + 3, text.Length - start - 3);
        }

        outText = clearTags(outText);
        outText = outText.Trim();

        return outText;
    }

    private string clearTags(string text)
    {
        string result = text;
        string before;
        string after;

        // Removes text from each '<' through the first '>' after it, repeating until no '<' is
        // left or the first one left has no '>' after it; that '<' stays, with what follows it.
        int start = result.IndexOf("<");
        while (start >= 0)
        {
            int end = result.IndexOf(">", start);
            if (end < 0)
                break;
            before = result.Substring(0, start);
            after = result.Substring(end + 1, result.Length - end - 1);
            result = before + after;

            start = result.IndexOf("<");
        }

        return result;
    }
}
