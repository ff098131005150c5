using UnityEngine;

namespace GS
{
	// The level screen's Facebook functions: posts the player's coins as their score.
	public class FBManager : MonoBehaviour
	{
		public void PostScore()
		{
			FacebookManager.postMyScore(GameConstan.GetCoin());
		}
	}
}
