/*
 * Flies a star to _target and pulses the target on arrival. Start moves the parent linearly to the
 * target's world position, while the star swerves 0.3 units toward the target's side and eases
 * back to local x 0. With time 1, the swerve takes 0.25 s and the return runs from 0.25 s to 1 s,
 * ending with the parent. scaleTopbar then grows the target to 1.5 and restores it after 0.5 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarEffect : MonoBehaviour {

	public GameObject _target;
	public float speed;
	public float time;
	int index;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(transform.parent.gameObject, iTween.Hash("position",_target.transform.position, "islocal", false,"time", time, "easetype", 
		    iTween.EaseType.linear,"oncomplete","scaleTopbar","oncompletetarget",this.gameObject));
		if (_target.transform.position.x > transform.position.x) {
			iTween.MoveBy (this.gameObject, iTween.Hash ("x", 0.3f, "time", time/4, "easetype", iTween.EaseType.easeOutQuart));
		} else {
			iTween.MoveBy (this.gameObject, iTween.Hash ("x", -0.3f, "time", time/4, "easetype", iTween.EaseType.easeOutQuart));
		}

		iTween.MoveTo (this.gameObject, iTween.Hash("x", 0, "islocal",true,"delay", time/4, "time", time*0.75f, "easetype", iTween.EaseType.easeInCubic ));
	}

	void scaleTopbar()
	{
		iTween.ScaleTo (_target, iTween.Hash ("scale", Vector3.one * 1.5f, "time", 0.3f));
		iTween.ScaleTo (_target, iTween.Hash ("scale", Vector3.one, "time", 0.3f, "delay", 0.5f));
	}
	// Update is called once per frame
	void Update () {

	}
}
