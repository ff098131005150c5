/*
 * Plays a repeating attention animation on a background object. Every 3 seconds it queues
 * overlapping iTween tweens that finish within those 3 seconds. The object drops by 0.5 and
 * shrinks to 0.8 while swinging to 30 and then -10 degrees. It then settles at 0 degrees, moves
 * back to the position saved at the start of the cycle, and springs back to full size.
 */
using UnityEngine;

public class TryButtonAnimation : MonoBehaviour {

	[SerializeField]
	private GameObject Background;
	[SerializeField]
	private GameObject Content;

	private float time = 1f;

	void Start(){
		InvokeRepeating ("Anim", 0, 3);
	}

	void Anim(){
		// The position is taken before any tween moves it, so MoveTo can return to it and repeated
		// cycles do not drift.
		Vector3 v = Background.transform.position;
		iTween.MoveBy(Background,iTween.Hash(
			"y", -0.5f,
			"time", time,
			"easetype",iTween.EaseType.linear));

		iTween.ScaleTo(Background,iTween.Hash(
			"scale", Vector3.one*0.8f,
			"time", time,
			"easetype",iTween.EaseType.easeOutQuart));
		iTween.RotateTo(Background,iTween.Hash(
			"z", 30,
			"time", time,
			"easetype",iTween.EaseType.easeOutQuart));
		iTween.RotateTo(Background,iTween.Hash(
			"z", -10,
			"time", time/2,
			"delay", time/2,
			"easetype",iTween.EaseType.linear));
		iTween.RotateTo(Background,iTween.Hash(
			"z", 0,
			"time", time/2,
			"delay", time,
			"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Background,iTween.Hash(
			"position", v,
			"time", time,
			"delay", time,
			"easetype",iTween.EaseType.easeOutQuart));
		iTween.ScaleTo(Background,iTween.Hash(
			"scale", Vector3.one,
			"time", time*2,
			"delay", time,
			"easetype",iTween.EaseType.easeOutElastic));
	}
	
}
