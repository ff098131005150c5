using UnityEngine;
using UnityEngine.UI;

// The customer's patience on the order banner: empties over _TimeWait seconds of play, full again on ResetTime.
public class CountTimeOrder : MonoBehaviour
{
	public Image imgTime;
	public int _TimeWait;
	public bool ResetTime;
	float timeWaited;

	void OnEnable()
	{
		timeWaited = 0;
		imgTime.fillAmount = 1;
	}

	void Update()
	{
		if (ResetTime)
		{
			ResetTime = false;
			timeWaited = 0;
		}
		if (GameSetting._gameState == GameSetting.GameState.isPlaying && _TimeWait > 0)
		{
			timeWaited = Mathf.Min(timeWaited + Time.deltaTime, _TimeWait);
			imgTime.fillAmount = 1 - timeWaited / _TimeWait;
		}
	}
}
