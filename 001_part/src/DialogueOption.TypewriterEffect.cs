/// <summary>
/// The half of DialogueOption that types its line out; not written yet.
/// </summary>
public partial class DialogueOption
{
	void TypewriterEffect(string line)
	{
	}
}
