using UnityEngine;
using LanleLia.Save;

namespace LanleLia.Online.Trophy
{
	/// <summary>
	/// Unlocks trophies as the achievement flags "achievement" + id that Credits shows; the caller
	/// saves them.
	/// </summary>
	public class TrophyManager : MonoBehaviour
	{
		public void UnlockTrophy(int trophyId)
		{
			if (SaveMap.GetBool("achievement" + trophyId))
				return;
			SaveMap.SetBool("achievement" + trophyId, true);
			Debug.Log("Trophy unlocked: " + trophyId);
		}
	}
}
