/*
 * Swaps sprites on two UI portraits, a driver and a passenger, and slides them during dialogue.
 * Sprites come from a per-character table of named expressions, indexed by the value of the
 * CHARACTERS member that matches a character name. The driver side always reads entry 0.
 * UpdateCharacterExpressions asks ds.linecodeManager for each line's expression and speaker. The
 * slide coroutines share the animatingSprite flag, and SpriteExit stores the resting x in
 * portraitX for SpriteEnter to return to.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class ExpressionsManager : MonoBehaviour 
{
    /// <summary>
    /// Indexed by the integer value of a CHARACTERS member; each entry in use needs at least one
    /// expression, since GetSprite falls back to expressions[0].
    /// </summary>
    public CHARACTERSEXPRESSIONS[] charactersExpressions = new CHARACTERSEXPRESSIONS[15];
    public Image driverPortrait;
    public Image passengerPortrait;
    public int currentPassengerIndex = 1;
    public dialogueSystem ds;
    private string currentPassenger = "Olga";
    /// <summary>
    /// Set while a slide runs; SpriteExit skips when it is set, and AnimateCutscene waits for it to
    /// clear.
    /// </summary>
    private bool animatingSprite = false;
    /// <summary>
    /// Set when SpriteExit finishes and cleared by SpriteEnter, so repeated exits do not push the
    /// portrait out twice.
    /// </summary>
    public bool spriteExited = false;
    public float portraitX = 0.0f;

    void Start()
    {
        // Each name is stored before its ChangeCharacter call, so the call sees no change and sets
        // the sprite at once without sliding.
        currentPassenger = "Olga";
        ChangeCharacter("Olga");
        if (ds.linecodeManager.m_gTopicManager.GetTopicValue("switchAngelo", false))
        {
            currentPassenger = "Angelo";
            ChangeCharacter("Angelo");
        }
        // Checked after Angelo, so Edoardo wins when both topics are set.
        if (ds.linecodeManager.m_gTopicManager.GetTopicValue("switchEdoardo", false))
        {
            currentPassenger = "Edoardo";
            ChangeCharacter("Edoardo");
        }
    }

    /// <summary>
    /// The driver side reads table entry 0; the passenger side reads the current passenger's entry.
    /// </summary>
    public void ChangeExpression(bool isPassenger)
    {
        int charInd = 0;
        if (isPassenger)
        {
            charInd = currentPassengerIndex;
            passengerPortrait.sprite = GetSprite(charInd, "idle");
        }
        else
            driverPortrait.sprite = GetSprite(charInd, "idle");
    }

    public void ChangeExpression(string expName, bool isPassenger)
    {
        int charInd = 0;
        if (isPassenger)
        {
            charInd = currentPassengerIndex;
            passengerPortrait.sprite = GetSprite(charInd, expName);
        }
        else
            driverPortrait.sprite = GetSprite(charInd, expName);
    }

    public void ChangeCharacter(string charName)
    {
        StartCoroutine(ChangeCharacter(charName, "idle"));
    }

    /// <summary>
    /// When the name differs, the slide starts and the sprite swaps after 0.25 s, when the portrait
    /// is farthest out. With the same name the sprite is set before StartCoroutine returns.
    /// </summary>
    public IEnumerator ChangeCharacter(string charName, string expName)
    {
        if (charName != currentPassenger)
        {
            StartCoroutine(AnimateSprite());
            yield return new WaitForSeconds(0.25f);
            currentPassenger = charName;
        }
        // Enum.Parse throws on a name that is not a CHARACTERS member; a member with value 3
        // selects charactersExpressions[3].
        int characterIndex = System.Convert.ToInt32(System.Enum.Parse(typeof(CHARACTERS), charName));
        currentPassengerIndex = characterIndex;
        passengerPortrait.sprite = GetSprite(characterIndex, expName);
    }

    /// <summary>
    /// An exchange starts with both portraits quiet. The driver takes the expression of her line;
    /// a passenger line brings in its speaker (back in the car after SpriteExit, named in the
    /// balloon) with the line's expression. A side with no line keeps its portrait.
    /// </summary>
    public void UpdateCharacterExpressions(string leftLinecode, string rightLinecode)
    {
        // Nothing below lights a portrait again, so the speaker stays grey until Talk is called
        // with true.
        Talk(true, false);
        Talk(false, false);
        string expression = ds.linecodeManager.GetExpressionByLinecode(leftLinecode);
        if (expression != null)
            ChangeExpression(expression, false);
        string character = ds.linecodeManager.GetCharacterByLinecode(rightLinecode);
        if (character != null)
        {
            ds.passengerName = character;
            // SpriteEnter slides only after a SpriteExit; otherwise it just clears spriteExited.
            StartCoroutine(SpriteEnter());
            StartCoroutine(ChangeCharacter(character, ds.linecodeManager.GetExpressionByLinecode(rightLinecode)));
        }
    }

    /// <summary>
    /// The portrait of whoever is talking is lit, a quiet one dimmed.
    /// </summary>
    public void Talk(bool isDriver, bool talking)
    {
        (isDriver ? driverPortrait : passengerPortrait).color = talking ? Color.white : Color.grey;
    }

    /// <summary>
    /// Does an exact, case-sensitive search, and the first match wins. If nothing matches, or the
    /// match has no sprite, expressions[0] is returned, so asking "angry" of a character with only
    /// "idle" and "happy" yields idle. An index outside the table throws.
    /// </summary>
    public Sprite GetSprite(int characterIndex, string expName)
    {
        Sprite expSprite = null;
        CHARACTERSEXPRESSIONS charInf = charactersExpressions[characterIndex];
        for (int i = 0; i < charInf.expressions.Length; i++)
        {
            if (charInf.expressions[i].expressionName == expName)
            {
                expSprite = charInf.expressions[i].expressionTexture;
                break;
            }
        }
        if (expSprite == null)
            expSprite = charInf.expressions[0].expressionTexture;
        return expSprite;
    }
    /// <summary>
    /// Moves the passenger portrait out to twice its start x over 0.25 s, then back again: from x =
    /// 200 it reaches 400 and returns to 200. Mathf.Lerp clamps its fraction at 1, so each half
    /// ends on its target even when t overshoots.
    /// </summary>
    public IEnumerator AnimateSprite()
    {
        animatingSprite = true;
        float t = 0;
        float animationT = 0.25f;
        float currentX = passengerPortrait.rectTransform.anchoredPosition.x;
        while (t < animationT)
        {
            t += Time.deltaTime;
            passengerPortrait.rectTransform.anchoredPosition = new Vector2(Mathf.Lerp(currentX, (2 * currentX), t / animationT), passengerPortrait.rectTransform.anchoredPosition.y);
            yield return null;
        }
        t = 0;
        while (t < animationT)
        {
            t += Time.deltaTime;
            passengerPortrait.rectTransform.anchoredPosition = new Vector2(Mathf.Lerp((2 * currentX), currentX, t / animationT), passengerPortrait.rectTransform.anchoredPosition.y);
            yield return null;
        }
        animatingSprite = false;
    }
    /// <summary>
    /// A one-way form of AnimateSprite's first half; the portrait stays at 2 * portraitX until
    /// SpriteEnter.
    /// </summary>
    public IEnumerator SpriteExit()
    {
        if (animatingSprite || spriteExited) yield break;
        animatingSprite = true;
        float t = 0;
        float animationT = 0.25f;
        portraitX = passengerPortrait.rectTransform.anchoredPosition.x;
        while (t < animationT)
        {
            t += Time.deltaTime;
            passengerPortrait.rectTransform.anchoredPosition = new Vector2(Mathf.Lerp(portraitX, (2 * portraitX), t / animationT), passengerPortrait.rectTransform.anchoredPosition.y);
            yield return null;
        }
        animatingSprite = false;
        spriteExited = true;
    }
    public IEnumerator SpriteEnter()
    {
        if (spriteExited)
        {
            animatingSprite = true;
            float t = 0;
            float animationT = 0.25f;
            while (t < animationT)
            {
                t += Time.deltaTime;
                passengerPortrait.rectTransform.anchoredPosition = new Vector2(Mathf.Lerp((2 * portraitX), portraitX, t / animationT), passengerPortrait.rectTransform.anchoredPosition.y);
                yield return null;
            }
            animatingSprite = false;
            passengerPortrait.rectTransform.anchoredPosition = new Vector2(portraitX, passengerPortrait.rectTransform.anchoredPosition.y);
        }
        spriteExited = false;
    }
    /// <summary>
    /// Waits for any running slide, then moves both portraits over 0.25 s. With end set, each goes
    /// from x to x - x / 8: a driver at -400 ends at -350. Without it, each moves from that point
    /// back to the x read at the start.
    /// </summary>
    public IEnumerator AnimateCutscene(bool end)
    {
        while (animatingSprite)
            yield return null;
        animatingSprite = true;
        float t = 0;
        float animationT = 0.25f;
        float driverX = driverPortrait.rectTransform.anchoredPosition.x;
        float passengerX = passengerPortrait.rectTransform.anchoredPosition.x;
        while (t < animationT)
        {
            t += Time.deltaTime;
            if (end)
            {
                driverPortrait.rectTransform.anchoredPosition = new Vector2(Mathf.Lerp(driverX, (driverX - driverX / 8), t / animationT), driverPortrait.rectTransform.anchoredPosition.y);
                passengerPortrait.rectTransform.anchoredPosition = new Vector2(Mathf.Lerp(passengerX, (passengerX - passengerX / 8), t / animationT), passengerPortrait.rectTransform.anchoredPosition.y);
            }
            else
            {
                driverPortrait.rectTransform.anchoredPosition = new Vector2(Mathf.Lerp((driverX - driverX / 8), driverX, t / animationT), driverPortrait.rectTransform.anchoredPosition.y);
                passengerPortrait.rectTransform.anchoredPosition = new Vector2(Mathf.Lerp((passengerX - passengerX / 8), passengerX, t / animationT), passengerPortrait.rectTransform.anchoredPosition.y);
            }
            yield return null;
        }
        animatingSprite = false;
    }
}
