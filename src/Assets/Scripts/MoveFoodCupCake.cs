/*
 * On start, wraps this object in a new Parent at its current position and flies that parent
 * linearly in 0.5 s to _target's world position. It then destroys this object when iTween calls
 * onComplete.
 */
using UnityEngine;
public class MoveFoodCupCake : MonoBehaviour {

    public Transform _target;
    // Use this for initialization
    void Start()
    {
        GameObject parent = new GameObject("Parent");
        parent.transform.SetParent(transform.parent);
        parent.transform.localScale = Vector3.one;
        parent.transform.position = transform.position;
        transform.SetParent(parent.transform);
        transform.localScale = Vector3.one;
        float Durtime = 0.5f;
        iTween.MoveTo(parent, iTween.Hash("position", _target.transform.position, "islocal", false, "time", Durtime, "easetype", iTween.EaseType.linear, "oncomplete", "onComplete", "oncompletetarget", this.gameObject));
    }

    void onComplete()
    {
        Destroy(this.gameObject);
    }

}
