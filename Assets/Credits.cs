/*
 * Runs the end-of-game credits. Awake decides whether this object stays active and which
 * controller icon set to show. Start then records the reached ending in SaveMap, counts completed
 * endings and unlocked cars, unlocks trophies, saves, and fills the credits and ending texts.
 * Start waits on ScrollCredits, which holds until accelerate or pause is released and then scrolls
 * the credits canvas. Meanwhile a background coroutine fades random card textures in and out. A
 * final press ends the wait, and Start loads the main menu, while Update only pulses the ending
 * text's alpha.
 */
using FMODUnity;
using LanleLia.Save;
using LanleLia.Text;
using LanleLia.Online.Trophy;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using LanleLia.Controller;
[Serializable]
public class Credits : MonoBehaviour
{
    /// <summary>
    /// Controller layout key that UpdateHint uses to pick a sprite prefix; Awake sets it.
    /// </summary>
    private string platformName = "KEYBOARD";
    public TextMeshProUGUI Background_hintLabel;
    public TextMeshProUGUI endingText;
    public float okToQuit = 5f;
    /// <summary>
    /// A value of zero or more replaces the completion time in seconds, but only in a debug build;
    /// in any other build the score stays 0.
    /// </summary>
    public int debugTime = -1;
    /// <summary>
    /// Same rule as debugTime: outside a debug build a non-negative value leaves endingIndex at 0,
    /// which shows the "DEBUG" entry.
    /// </summary>
    public int debugEnding = -1;

    public TextMeshProUGUI creditsText;
    /// <summary>
    /// Indexed directly by ending number, so entry 0 is used when no ending is selected and ending
    /// N shows entry N.
    /// </summary>
    private string[] ending = new string[]
    {
    "DEBUG",
    "A",
    "B",
    "C",
    "D",
    "E",
    "F",
    "G",
    "H",
    "I",
    "J",
    "K",
    "L",
    "M",
    "N",
    "O",
    "P"
    };
    private int completedEndings;

    public RectTransform canvasCredits;
    /// <summary>
    /// Static, so it keeps its value across scene loads; Awake reads it to decide whether this
    /// object stays active.
    /// </summary>
    [NonSerialized]
    public static bool showCredits;
    public bool debugCredits;
    public GameObject[] achievementsObj;
    private float scaleFactor = 1f;
    public Renderer BGgfx;
    public Texture2D[] cards;
    /// <summary>
    /// Gate flag shared by both wait loops in ScrollCredits; it is set back to true between them.
    /// </summary>
    private bool holdCredits = true;
    public StudioEventEmitter creditsTheme;
    /// <summary>
    /// Scroll progress; FadeBG also reads it to place the background at -scrollT on Y.
    /// </summary>
    public float scrollT;
    /// <summary>
    /// Original X scale of the background, captured in Start so FadeBG can mirror the image by
    /// negating it.
    /// </summary>
    private float scaleX;
    public MultiplatformInputModule multiplatformInputModule;
    private ControllerManager linkToControllerManager;
    private WoAInput linkToWoaInput;
    private TextManager textmanager;
    public TestConsole testConsoleLayout;

    public void Awake()
    {
        // In an editor debug session the Inspector toggle can turn the credits on when nothing
        // else set the static flag.
        if (showCredits == false && Debug.isDebugBuild == true && Application.isEditor == true)
        {
            showCredits = debugCredits;
        }

        // An inactive object gets no Start or Update calls, so nothing below runs unless credits
        // were requested.
        gameObject.SetActive(showCredits);
        if (GameClass.controls == 0)
        {
            platformName = "XBONE";
        }
        else
        {
            platformName = "KEYBOARD";
        }
        // Editor only: the test layout overrides the detected platform, and any other layout value
        // keeps the choice above.
        if (Application.isEditor == true)
        {
            if (testConsoleLayout == TestConsole.PS4)
            {
                platformName = "PS4";
            }
            else if (testConsoleLayout == TestConsole.WiiU)
            {
                platformName = "WIIU";
            }
            else if (testConsoleLayout == TestConsole.XboxOne)
            {
                platformName = "XBONE";
            }
            else if (testConsoleLayout == TestConsole.Vita)
            {
                platformName = "VITA";
            }
        }
    }
    public void ShowAchievements()
    {
        int unlockedAchievements = 0;
        // Reads save keys achievement0 through achievement24, so achievementsObj needs at least 25
        // entries.
        for (int i = 0; i < 25; i++)
        {
            if (SaveMap.GetBool(("achievement" + (i))) == true)
            {
                unlockedAchievements++;
                achievementsObj[i].SetActive(true);
            }
            else
            {
                achievementsObj[i].SetActive(false);
            }
        }
    }
    public IEnumerator Start()
    {
        // All managers are looked up on one scene object by name, and Start throws if that object
        // is absent.
        GameObject lanleLiaManager = GameObject.Find("LanleLiaManager");
        linkToControllerManager = (ControllerManager)lanleLiaManager.GetComponent(typeof(ControllerManager));
        linkToWoaInput = (WoAInput)lanleLiaManager.GetComponent(typeof(WoAInput));
        var trophyManager = (TrophyManager)lanleLiaManager.GetComponent("TrophyManager");
        textmanager = TextManager.GetInstance();
        if (textmanager.needSpecialFont() == true)
        {
            ChangeFont[] componentsInChildren = GetComponentsInChildren<ChangeFont>(true);

            foreach (ChangeFont item in componentsInChildren)
            {
                item.ChangeFontToArial();
            }
            // With the substitute font the scroll length shrinks to 88% through maxT in
            // ScrollCredits.
            scaleFactor = 0.88f;
        }
        scaleX = BGgfx.transform.localScale.x;

        // Pausing the listener mutes all audio, the credits theme included.
        if (Options.audioIsOff == true)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }
        float score = 0f;
        if (debugTime < 0)
        {
            score = Mathf.Floor(MissionManager.completionTime);
        }
        else if (Debug.isDebugBuild == true)
        {
            score = debugTime;
        }
        // Example: a score of 905 s gives minutes "15" and seconds "05".
        string minutes = Mathf.Floor(score / 60f).ToString("00");
        string seconds = (score % 60f).ToString("00");
        Debug.Log("COMPLETION TIME " + minutes + ":" + seconds);
        int endingIndex = 0;
        if (debugEnding < 0)
        {
            endingIndex = MissionManager.selectedEnding;
        }
        else if (Debug.isDebugBuild == true)
        {
            endingIndex = debugEnding;
        }
        // The reached ending is marked before the count below, so the current run is included in
        // completedEndings.
        SaveMap.SetInt("ending" + endingIndex, 1);

        // Counts keys ending1 through ending{ENDINGS_NUM}; ending0 is never counted.
        for (int j = 1; j < MissionManager.ENDINGS_NUM + 1; j++)
        {
            if (SaveMap.GetInt("ending" + j, 0) > 0)
            {
                completedEndings++;
            }
        }
        SaveMap.SetInt("completedEndings", completedEndings);
        // Fills the [xxx] placeholder; for example, index 3 with 5 endings done gives "C [5/16]".
        endingText.text = textmanager.GetText("ENDING_X").Replace("[xxx]", ending[endingIndex] + " [" + completedEndings + "/16]");
        // Car index 12 is excluded here; below, reaching ten endings sets the "Police" key and
        // LastUsedCar 12.
        if (SelectCar.selectedCar != 12)
        {
            SaveMap.SetString(Enum.GetName(typeof(CARS), SelectCar.selectedCar), "unlocked");
            SaveMap.SetInt("LastUsedCar", SelectCar.selectedCar);
        }
        trophyManager.UnlockTrophy(1);
        // The offset maps ending 1 to trophy 2, and a run with index 0 unlocks trophy 1 again.
        trophyManager.UnlockTrophy((endingIndex + 1));
        if (completedEndings == MissionManager.ENDINGS_NUM)
        {
            trophyManager.UnlockTrophy(21);
        }
        // Runs after the selected-car write above, so it overrides LastUsedCar with 12.
        if (completedEndings >= 10)
        {
            trophyManager.UnlockTrophy(18);
            SaveMap.SetString("Police", "unlocked");
            SaveMap.SetInt("LastUsedCar", 12);
        }
        int unlockedCars = 0;
        // Counts CARS names 0 to 12 saved as "unlocked"; trophy 19 needs all 13.
        for (int k = 0; k < 13; k++)
        {
            if (SaveMap.GetString(Enum.GetName(typeof(CARS), k), "locked") == "unlocked")
            {
                unlockedCars++;
            }
        }
        if (unlockedCars == 13)
        {
            trophyManager.UnlockTrophy(19);
        }
        if (car.notGameAchievement == true)
        {
            trophyManager.UnlockTrophy(22);
        }
        if (dialogueSystem.silentSageAchievement == true)
        {
            trophyManager.UnlockTrophy(23);
        }
        // Compares floored minutes, so 899 s (14:59) qualifies and 900 s does not.
        if (Mathf.Floor(score / 60f) < 15f)
        {
            Debug.Log("game finished in " + Mathf.Floor(score / 60f) + " min");
            trophyManager.UnlockTrophy(24);
        }
        // Save runs after every SaveMap write above, so all of them persist.
        lanleLiaManager.GetComponent<SaveManager>().Save();
        creditsText.text = textmanager.GetCredits();
        int hitchCount = 0;
        for (int l = 0; l < 6; l++)
        {
            if (SaveMap.GetBool(("hitch" + (l + 1)), false))
            {
                hitchCount++;
            }
        }
        ShowAchievements();
        UpdateHint();
        // Start resumes only after the full scroll and the final confirm, then loads the main
        // menu.
        yield return StartCoroutine(ScrollCredits());
        SceneManager.LoadSceneAsync("MAINMENU");
    }



    public void Update()
    {
        FadeText();
    }
    public void UpdateHint()
    {
        string interactControl = string.Empty;
        // The keyboard shows a plain key name, while consoles get a TextMeshPro sprite tag such as
        // "PS4_Cross"; Wii U uses its circle sprite instead.
        if (platformName == "KEYBOARD")
        {
            interactControl = "Enter";
        }
        else if (platformName == "WIIU")
        {
            interactControl = "<sprite name=\"" + platformName + "_Circle\">";
        }
        else
        {
            interactControl = "<sprite name=\"" + platformName + "_Cross\">";
        }
        Background_hintLabel.text = textmanager.GetText("ACCELERATE_X_INTERACT").Replace("[xxx]", interactControl);
    }
    public IEnumerator ScrollCredits()
    {
        // Waits for a release, not a press, so any input already held when the scene opens must be
        // let go first.
        while (holdCredits)
        {
            if (linkToWoaInput.ReleasedAccelerate() || linkToControllerManager.ReleasedPauseButton())
            {
                holdCredits = false;
            }
            yield return null;
        }
        Background_hintLabel.text = textmanager.GetText("Credits");
        StartCoroutine(RepeatFadeBG());
        creditsTheme.Play();
        // FMOD timeline positions are in milliseconds, so the theme starts 3 s in.
        creditsTheme.SetTimelinePosition(3000);
        float scrollSpeed = 0.3f;
        float maxT = 60f;
        float startY = canvasCredits.anchoredPosition.y;
        int numLines = creditsText.text.Split('\n').Length;
        // Uses integer division: 100 lines give 100/3 = 33, and with scaleFactor 1 maxT is 33,
        // about 110 s at 0.3 per second.
        maxT = numLines / 3 * scaleFactor;
        while (scrollT < maxT)
        {
            scrollT += Time.deltaTime * scrollSpeed;
            if (linkToWoaInput.PressedAccelerate())
            {
                // Speed-up is ignored during the first unit of progress; after that, holding
                // accelerate adds 5 per second on top of 0.3.
                if (!(scrollT <= 1f))
                {
                    scrollT += 5f * Time.deltaTime;
                }
            }
            Vector2 anchoredPosition = canvasCredits.anchoredPosition;
            // The canvas moves linearly from startY and reaches maxT * 49 when scrollT equals
            // maxT.
            anchoredPosition.y = Mathf.Lerp(startY, maxT * 49f, scrollT / maxT);
            canvasCredits.anchoredPosition = anchoredPosition;
            yield return null;
        }
        // Re-arms the gate; this final wait uses Triggered inputs rather than Released ones.
        holdCredits = true;
        while (holdCredits)
        {
            if (linkToWoaInput.TriggeredAccelerate() || linkToControllerManager.TriggeredPauseButton())
            {
                holdCredits = false;
            }
            yield return null;
        }
    }

    public IEnumerator RepeatFadeBG()
    {
        float frequencyT = 18f;
        // Starting at 12 makes the first FadeBG begin about 6 s in and then every 18 s, so each 15
        // s fade ends before the next one starts.
        float elapsed = 12f;
        while (true)
        {
            elapsed += Time.deltaTime;
            if (elapsed > frequencyT)
            {
                elapsed = 0f;
                StartCoroutine(FadeBG());
            }
            yield return null;
        }
    }
    public void FadeText()
    {
        var color = endingText.color;
        // PingPong cycles the alpha 0→1→0 every 2 seconds.
        color.a = Mathf.PingPong(Time.time, 1f);
        endingText.color = color;
    }
    public IEnumerator FadeBG()
    {
        float t = 0f;
        float totalTime_sec = 15f;
        float fade_sec = 2f;
        float maxOpacity = 0.3f;
        int index = UnityEngine.Random.Range(0, cards.Length);
        // Y follows the negated scroll progress, and X is randomized within ±150.
        BGgfx.transform.position = new Vector3(BGgfx.transform.position.x, -scrollT, BGgfx.transform.position.z);
        BGgfx.transform.position = new Vector3(UnityEngine.Random.Range(-150f, 150f), BGgfx.transform.position.y, BGgfx.transform.position.z);
        // Only textures past index 5 can be mirrored, with even odds.
        if (UnityEngine.Random.value > 0.5f && index > 5)
        {
            BGgfx.transform.localScale = new Vector3(-scaleX, BGgfx.transform.localScale.y, BGgfx.transform.localScale.z);
        }
        else
        {
            BGgfx.transform.localScale = new Vector3(scaleX, BGgfx.transform.localScale.y, BGgfx.transform.localScale.z);
        }
        BGgfx.material.SetTexture("_DetailAlbedoMap", cards[index]);
        // Random tint with every channel at least 0.5, starting fully transparent.
        Color mainColor = new Color(UnityEngine.Random.Range(0.5f, 1f), UnityEngine.Random.Range(0.5f, 1f), UnityEngine.Random.Range(0.5f, 1f));
        mainColor.a = 0f;
        while (t < totalTime_sec)
        {
            t += Time.deltaTime;
            // Alpha ramps from 0 toward 0.3 over the first 2 s, holds near 0.3, then falls to 0
            // over the last 2 s; at t = 14 it is (1 - 1/2) * 0.3 = 0.15.
            if (!(t >= fade_sec))
            {
                mainColor.a = t / fade_sec * maxOpacity;
            }
            if (!(t <= totalTime_sec - fade_sec))
            {
                mainColor.a = (1f - (t - (totalTime_sec - fade_sec)) / fade_sec) * maxOpacity;
            }
            BGgfx.material.color = mainColor;
            yield return null;
        }
    }

}
