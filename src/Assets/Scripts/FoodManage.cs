/*
 * When enabled, registers itself as the static instance and switches on food objects chosen by
 * three GameSetting values. The FoodID1 choices are cumulative. Start then adds a full-screen
 * tutorial under the Canvas when TutorialController reports "TutorialCheese" as pending.
 */
using UnityEngine;

public class FoodManage : MonoBehaviour {

    public static FoodManage instance;
    public GameObject _hotdog1;
    public GameObject hotdog2;
    public GameObject Tomato;
    public GameObject Tuongca;
    public GameObject Lectuce;
    public GameObject Chesse;
    public GameObject Potato;
    public GameObject Machine;

    void OnEnable()
    {
        instance = this;
        // Each case adds to the one before: 1 shows Tomato, 2 adds Lectuce, 3 adds Chesse. Any
        // other value, 0 included, activates nothing here. Objects are only switched on, so
        // anything already active stays on.
        switch (GameSetting.FoodID1)
        {
            case 1:
                Tomato.SetActive(true);
                break;
            case 2:
                Tomato.SetActive(true);
                Lectuce.SetActive(true);
                break;
            case 3:
                Tomato.SetActive(true);
                Lectuce.SetActive(true);
                Chesse.SetActive(true);
                break;
        }
        // Value 2 is value 1 plus Tuongca. Other values leave both hotdog objects as they are.
        if (GameSetting.FoodID2 == 1)
        {
            _hotdog1.SetActive(true);
            hotdog2.SetActive(true);
        }
        else if (GameSetting.FoodID2 == 2)
        {
            _hotdog1.SetActive(true);
            hotdog2.SetActive(true);
            Tuongca.SetActive(true);
        }
        // Only the value 1 enables Potato and Machine together.
        if (GameSetting.FoodID3 == 1)
        {
            Potato.SetActive(true);
            Machine.SetActive(true);
        }
    }
    // Use this for initialization
    void Start () {
        if (TutorialController.HasTutorial("TutorialCheese"))
        {
            // The prefab is spawned at Vector3.one and then reparented. Zero offsets make its rect
            // match its anchors inside the Canvas.
            GameObject go = Instantiate(Resources.Load("Prefab/Tutorial/Tutorial"), Vector3.one, Quaternion.identity) as GameObject;
            go.transform.SetParent(GameObject.Find("Canvas").transform);
            go.name = "Tutorial";
            go.transform.localScale = Vector3.one;
            go.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            go.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
            go.SetActive(true);
        }
    }
}
