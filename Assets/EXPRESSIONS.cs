/*
 * Inspector-editable data: named expression sprites, and the set of them belonging to each
 * character.
 */
using UnityEngine;

[System.Serializable]
public class EXPRESSIONS
{
	public string expressionName;
	public Sprite expressionTexture;
}

[System.Serializable]
public class CHARACTERSEXPRESSIONS
{
	public CHARACTERS character;
	public EXPRESSIONS[] expressions;
}
