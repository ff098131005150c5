/*
 * Shows the level-goal popup. On enable it hides itself during certain tutorial levels; otherwise
 * it picks sprites and a target number for the goal images according to GameSetting.isFinish.
 * Start slides and rotates the popup to its local origin and plays a goal sound. After the slide,
 * it shakes each active goal image in turn and flies a copy of each to a matching destination
 * object. Five seconds after Start, MovePopup swings the popup off-screen, deactivates it and
 * re-applies the current tutorial step. Callbacks are wired by name through iTween oncomplete
 * strings and Invoke, so renaming those methods breaks the chain.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
public class GoalPopup : MonoBehaviour, IPointerDownHandler
{
    [SerializeField]
    UnityEngine.UI.Image imgFinish;
    [SerializeField]
    UnityEngine.UI.Image imgConis;
    [SerializeField]
    UnityEngine.UI.Image imgIcon;
    [SerializeField]
    UnityEngine.UI.Image imgPlus;
    /// <summary>
    /// Destination objects for the flying copies: makeObjectPOP moves each copy to one of these
    /// world positions, and onComplete punches that object's scale.
    /// </summary>
    [SerializeField]
    GameObject desFinish;
    [SerializeField]
    GameObject desCoin;
    [SerializeField]
    GameObject desIcon;
    public Text levelText;
    public Text goldText;
    public Text finish;
    /// <summary>
    /// Local position given to imgFinish in goal types 1–4, where the icon and plus images are
    /// hidden and the finish image stands alone.
    /// </summary>
    Vector3 center;
    /// <summary>
    /// Counts the shakes already started within one startPOP call; each start adds 1, so successive
    /// delays are 0, 0.5 and 1.0 seconds.
    /// </summary>
    float time;
    void OnEnable()
    {
        // Each condition pairs a tutorial flag with the level it runs on, except the first
        // tutorial, which has no level check. When any condition matches, the popup deactivates
        // itself, but the setup below still runs because nothing returns here.
        if (TutorialController.HasTutorial("TutorialDay1") ||
          (TutorialController.HasTutorial("TutorialDay2") && GameSetting.Num_Levels == 2) ||
          (TutorialRes2.HasTutorial("TutorialRes2Day1") && GameSetting.Num_Levels == 31) ||
          (TutorialRes2.HasTutorial("TutorialRes2Day2") && GameSetting.Num_Levels == 32) ||
          (TutorialRes3.HasTutorial("TutorialRes3Day1") && GameSetting.Num_Levels == 71) ||
          (TutorialRes3.HasTutorial("TutorialRes3Day2") && GameSetting.Num_Levels == 72) ||
          (TutorialRes4.HasTutorial("TutorialRes4Day1") && GameSetting.Num_Levels == 121) ||
          (TutorialRes4.HasTutorial("TutorialRes4Day2") && GameSetting.Num_Levels == 122) ||
          (TutorialRes5.HasTutorial("TutorialRes5Day1") && GameSetting.Num_Levels == 161) ||
          (TutorialRes5.HasTutorial("TutorialRes5Day2") && GameSetting.Num_Levels == 162) ||
          (TutorialRes6.HasTutorial("TutorialRes6Day1") && GameSetting.Num_Levels == 201) ||
          (TutorialRes6.HasTutorial("TutorialRes6Day2") && GameSetting.Num_Levels == 202) ||
          (TutorialRes7.HasTutorial("TutorialRes7Day1") && GameSetting.Num_Levels == 241) ||
           TutorialRes7.HasTutorial("TutorialRes7Day2") && GameSetting.Num_Levels == 242)
        {
            gameObject.SetActive(false);
        }
        center = new Vector3(-23.9f, 1.3f, 0);
        Debug.Log("he thong nhiem vu goal popup so " + GameSetting.isFinish);
        // Goal types 1–4 show a single centred target: customer count for 1, 3 and 4 and level
        // time for 2, with 3 and 4 also swapping the coin image's sprite. Types 5 and 9 explicitly
        // enable imgIcon; the others from 6 up change only sprites and text and leave each image's
        // active state as it was. Type 13 sets neither finish.text nor the finish sprite. Any
        // value outside 1–15 changes nothing.
        switch (GameSetting.isFinish)
        {
            case 1:
                imgIcon.gameObject.SetActive(false);
                imgPlus.gameObject.SetActive(false);
                finish.text = GameSetting.CUS_NUM.ToString();
                imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
                imgFinish.transform.localPosition = center;
                break;
            case 2:
                imgIcon.gameObject.SetActive(false);
                imgPlus.gameObject.SetActive(false);
                imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
                finish.text = GameSetting.TIME_LEVEL.ToString();
                imgFinish.transform.localPosition = center;
                break;
            case 3:
                imgIcon.gameObject.SetActive(false);
                imgPlus.gameObject.SetActive(false);
                imgConis.sprite = Resources.Load<Sprite>("Icon/heart");
                imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
                imgFinish.transform.localPosition = center;
                finish.text = GameSetting.CUS_NUM.ToString();
                break;
            case 4:
                imgIcon.gameObject.SetActive(false);
                imgPlus.gameObject.SetActive(false);
                imgConis.sprite = Resources.Load<Sprite>("Icon/dish-spoon");
                imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
                imgFinish.transform.localPosition = center;
                finish.text = GameSetting.CUS_NUM.ToString();
                break;
            case 5:
                imgIcon.gameObject.SetActive(true);
                imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
                imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
                finish.text = GameSetting.CUS_NUM.ToString();
                break;
            case 6:
                finish.text = GameSetting.TIME_LEVEL.ToString();
                imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
                imgIcon.sprite = Resources.Load<Sprite>("Icon/no-fire");
                break;
            case 7:
                finish.text = GameSetting.TIME_LEVEL.ToString();
                imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
                imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
                break;
            case 8:
                finish.text = GameSetting.TIME_LEVEL.ToString();
                imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
                imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
                break;
            case 9:
                imgIcon.gameObject.SetActive(true);
                imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
                finish.text = GameSetting.CUS_NUM.ToString();
                imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
                break;
            case 10:
                finish.text = GameSetting.TIME_LEVEL.ToString();
                imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
                imgIcon.sprite = Resources.Load<Sprite>("Icon/heart");
                break;
            case 11:
                finish.text = GameSetting.CUS_NUM.ToString();
                imgIcon.sprite = Resources.Load<Sprite>("Icon/no-fire");
                imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
                break;
            case 12:
                finish.text = GameSetting.CUS_NUM.ToString();
                imgConis.sprite = Resources.Load<Sprite>("Icon/dish-spoon");
                imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
                imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
                break;
            case 13:
                imgConis.sprite = Resources.Load<Sprite>("Icon/heart");
                imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
                break;
            case 14:
                finish.text = GameSetting.CUS_NUM.ToString();
                imgConis.sprite = Resources.Load<Sprite>("Icon/dish-spoon");
                imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
                imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
                break;
            case 15:
                finish.text = GameSetting.CUS_NUM.ToString();
                imgConis.sprite = Resources.Load<Sprite>("Icon/heart");
                imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
                break;

        }
    }
    /// <summary>
    /// Builds a fresh Image named clone carrying obj's sprite, under a new parent inside obj's
    /// parent. The parent gets its own Canvas with overrideSorting and order 1, so the copy draws
    /// above its siblings. The original obj is neither moved nor hidden.
    /// </summary>
    void makeObjectPOP(GameObject obj, GameObject Destination)
    {
        GameObject _parent = new GameObject("parente");
        GameObject clone = new GameObject("clone");
        clone.AddComponent<Image>();
        clone.GetComponent<Image>().sprite = obj.GetComponent<Image>().sprite;
        Transform tran_Clone = clone.transform;
        _parent.transform.SetParent(obj.transform.parent);
        tran_Clone.SetParent(_parent.transform);
        tran_Clone.localScale = obj.transform.localScale;
        // The new parent still sits at the world origin here, so a world position of zero leaves
        // the clone at local zero. Moving the parent next carries the clone to obj.
        tran_Clone.position = Vector3.zero;
        tran_Clone.rotation = Quaternion.Euler(Vector3.zero);
        _parent.transform.position = obj.transform.position;
        _parent.transform.localScale = Vector3.one;
        _parent.AddComponent<Canvas>();
        _parent.GetComponent<Canvas>().overrideSorting = true;
        _parent.GetComponent<Canvas>().sortingOrder = 1;
        Hashtable param = new Hashtable();
        param.Add("obj", _parent);
        param.Add("des", Destination);

        // The second move is delayed by the first one's 0.3 s, so the clone steps 0.2 left and
        // then 0.2 back right, ending with no net offset while its parent travels.
        iTween.MoveBy(clone, iTween.Hash("x", -0.2f, "time", 0.3f));
        iTween.MoveBy(clone, iTween.Hash("x", 0.2f, "time", 0.2f, "delay", 0.3f, "easetype", iTween.EaseType.easeInCubic));
        // The parent, not the clone, makes the 0.5 s linear trip. The Hashtable lets onComplete on
        // this object find both the parent to destroy and the destination to punch.
        iTween.MoveTo(_parent, iTween.Hash("position", Destination.transform.position, "islocal", false, "time", 0.5f, "oncomplete", "onComplete", "oncompletetarget", gameObject, "oncompleteparams", param, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(clone, iTween.Hash("scale", Vector3.one * 0.7f, "time", 0.5f));
    }
    /// <summary>
    /// Called by iTween when a parent from makeObjectPOP arrives. The destination scales from 1.3
    /// back to its own scale over 0.5 s, and the temporary parent is destroyed together with its
    /// clone.
    /// </summary>
    void onComplete(object param)
    {
        Hashtable para = (Hashtable)param;
        GameObject objpara = (GameObject)para["obj"];
        GameObject despara = (GameObject)para["des"];
        iTween.ScaleFrom(despara, iTween.Hash("scale", Vector3.one * 1.3f, "time", 0.5f));
        Destroy(objpara);
    }
    /// <summary>
    /// finishAnim, coinAnim and iconAnim are the shake-complete callbacks named in startPOP; each
    /// flies its own image to the matching destination.
    /// </summary>
    void finishAnim()
    {
        makeObjectPOP(imgFinish.gameObject, desFinish);
    }
    void coinAnim()
    {
        makeObjectPOP(imgConis.gameObject, desCoin);
    }
    void iconAnim()
    {
        makeObjectPOP(imgIcon.gameObject, desIcon);
    }
    /// <summary>
    /// Shakes the coin, finish and icon images in that order, staggered by time. With all three
    /// active, the delays are 0, 0.5 and 1.0 s; with the coin image hidden, finish gets 0 and icon
    /// gets 0.5. activeSelf checks only each image's own flag.
    /// </summary>
    void startPOP()
    {
        if (imgConis.gameObject.activeSelf)
        {
            iTween.ShakeRotation(imgConis.gameObject, iTween.Hash("delay", time * 0.5f, "amount", new Vector3(0, 0, 15f), "time", 0.5f, "oncomplete", "coinAnim", "oncompletetarget", gameObject));
            time += 1;
        }
        if (imgFinish.gameObject.activeSelf)
        {
            iTween.ShakeRotation(imgFinish.gameObject, iTween.Hash("delay", time * 0.5f, "amount", new Vector3(0, 0, 15f), "time", 0.5f, "oncomplete", "finishAnim", "oncompletetarget", gameObject));
            time += 1;
        }
        if (imgIcon.gameObject.activeSelf)
        {
            iTween.ShakeRotation(imgIcon.gameObject, iTween.Hash("delay", time * 0.5f, "amount", new Vector3(0, 0, 15f), "time", 0.5f, "oncomplete", "iconAnim", "oncompletetarget", gameObject));
            time += 1;
        }
        // Reset so that a later call starts its stagger from zero again.
        time = 0;
    }
    // Use this for initialization
    void Start()
    {
        levelText.text = "Level " + GameSetting.Num_Levels;
        goldText.text = GameSetting.STAR1.ToString();
        // The popup slides from wherever it was placed to its local origin in 1 s. startPOP is
        // invoked 0.5 s after the slide ends, so the shakes begin at about 1.5 s.
        LeanTween.moveLocal(gameObject, Vector3.zero, 1f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            Invoke("startPOP", 0.5f);
        });
        LeanTween.rotateLocal(gameObject, Vector3.zero, 1f);
        // Both timers count from Start and do not wait for the tweens, so the popup leaves at 5 s
        // whether or not every flight has finished.
        Invoke("SoundGoalPlay", 0.6f);
        Invoke("MovePopup", 5f);
    }
    /// <summary>
    /// Tilts 8 degrees in 0.3 s, then moves to local (1024, 768) in 0.5 s. Only after that move
    /// does it deactivate and, during a tutorial, re-apply CurrentStep so the tutorial resumes once
    /// the popup is gone.
    /// </summary>
    void MovePopup()
    {
        LeanTween.rotateLocal(gameObject, new Vector3(0, 0, 8), 0.3f).setOnComplete(()

        =>
        {
            LeanTween.moveLocal(gameObject, new Vector3(1024, 768, 0), 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(()
            =>
            {
                gameObject.SetActive(false);
                if (TutorialController.isTutorial)
                {
                    TutorialController.instance.SetStep(TutorialController.CurrentStep);
                }
            });
        }
        );
    }
    /// <summary>
    /// Adds a new AudioSource component on each call. Goal types 1–4 play the first clip and 5–15
    /// play the second, at the sound volume read at that moment; any other value plays nothing.
    /// </summary>
    void SoundGoalPlay()
    {
        switch (GameSetting.isFinish)
        {
            case 1:
            case 2:
            case 3:
            case 4:
                AudioSource audio1 = gameObject.AddComponent<AudioSource>();
                audio1.clip = Resources.Load<AudioClip>("Music/goal_screen_1");
                audio1.loop = false;
                audio1.volume = SettingSoundMusic.volumSound;
                audio1.Play();
                break;

            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                AudioSource audio2 = gameObject.AddComponent<AudioSource>();
                audio2.clip = Resources.Load<AudioClip>("Music/goal_screen_2");
                audio2.loop = false;
                audio2.volume = SettingSoundMusic.volumSound;
                audio2.Play();
                break;
        }
    }
    /// <summary>
    /// Empty body: pointer presses on the popup are received, but nothing happens.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {

    }
}
