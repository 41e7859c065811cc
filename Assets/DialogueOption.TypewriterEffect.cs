using System.Collections;
using UnityEngine;

/// <summary>
/// The half of DialogueOption that types its line out, a character every typeDelay seconds, until
/// the line is done or stopType is set (ReType sets it to end a typing still running, AutoSelect
/// once the option is picked).
/// </summary>
public partial class DialogueOption
{
	void TypewriterEffect(string line)
	{
		StopCoroutine("TypeLine");
		stopType = false;
		StartCoroutine("TypeLine", line);
	}

	IEnumerator TypeLine(string line)
	{
		for (int i = 0; i < line.Length && !stopType; i++)
		{
			stringBuilder.Append(line[i]);
			textObject.text = stringBuilder.ToString();
			yield return new WaitForSeconds(typeDelay);
		}
	}
}
