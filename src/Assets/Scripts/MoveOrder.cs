/*
 * Shows a food icon that flies to a target and then removes itself. OnEnable picks the sprite from
 * idFood, the level band and that food's upgrade tier. Start wraps the icon in a new parent at the
 * same spot. The parent slides to _target in 0.5 seconds while the icon hops up and back down
 * inside it. When the parent arrives, iTween calls onComplete, which destroys the icon. _target
 * must be assigned before Start runs, because its position is read there.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveOrder : MonoBehaviour
{
    /// <summary>
    /// Read once in Start, so the flight ends where the target was at that moment, even if the
    /// target moves later.
    /// </summary>
    public Transform _target;
    /// <summary>
    /// Ids 1–13 depend on the level band. Ids 10000 higher per later restaurant (10005–10013,
    /// 20001–20013 and so on) pick the sprite by id alone. An id with no case keeps the Image's
    /// current sprite.
    /// </summary>
    public int idFood;

    /// <summary>
    /// Runs on every enable and, on the first one, before Start, so the sprite is in place before
    /// the flight begins.
    /// </summary>
    void OnEnable()
    {
        switch (idFood)
        {
            // In the first band the file number is idFood + 1, e.g. idFood 3 with BurgerUp 2 loads
            // "Upgrade/Up2/burger4". In levels 31–70 idFood is used as is, giving "burrito_3".
            // From level 71 on, these ids change nothing.
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                if (GameSetting.Num_Levels < 31)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.BurgerUp + "/burger" + (idFood + 1));
                }
                else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + idFood);

                }
                break;
            // Only levels 31 through 71 inclusive set a sprite here; below 31, id 6 keeps its
            // existing sprite.
            case 6:
                if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels <= 71)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.BurritoUp + "/burrito_" + idFood);

                }
                break;

            // In the first band the hotdog file name carries the id, giving "hd7"; in levels 31–70
            // it is the first taco.
            case 7:
                if (GameSetting.Num_Levels < 31)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.HotdogUp + "/hd" + idFood);
                }
                else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_1");
                }
                break;
            // Soda at the SodaUp tier below level 31, second taco in levels 31–70.
            case 8:
                if (GameSetting.Num_Levels < 31)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.SodaUp + "/soda");
                }
                else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_2");
                }
                break;

            // Fried item below level 31, third taco in levels 31–70.
            case 9:
                if (GameSetting.Num_Levels < 31)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade/Up" + GameSetting.FriedUp + "/fried");
                }
                else if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels < 71)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_3");
                }
                break;
            // Like ids 11 and 13, this id sets a sprite only in levels 31 through 71 inclusive.
            case 10:
                if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels <= 71)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_4");
                }
                break;
            case 11:
                if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels <= 71)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.TacoUp + "/taco_5");
                }
                break;
            // Id 12 and its later counterparts (10012, 20012 and so on) set no sprite, so the
            // Image keeps the one it already had.
            case 12:

                break;

            case 13:
                if (GameSetting.Num_Levels >= 31 && GameSetting.Num_Levels <= 71)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant2/Up" + GameSetting.NachoUp + "/nacho");
                }
                break;

            // The whole id goes into the file name here, so R3_BurritoUp 1 with idFood 10005 loads
            // "Restaurant3/Up1/burrito_10005". Ids 10001–10004 have no case.
            case 10005:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + idFood);

                break;

            case 10006:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_BurritoUp + "/burrito_" + idFood);

                break;
            // Ids 10007–10011 map in order to taco_1 through taco_5 at the R3_TacoUp tier, with no
            // level check.
            case 10007:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_1");
                break;
            case 10008:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_2");
                break;
            case 10009:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_3");
                break;
            case 10010:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_4");
                break;
            case 10011:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_TacoUp + "/taco_5");
                break;
            case 10012:
                break;
            // Nacho at the R3_NachoUp tier.
            case 10013:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant3/Up" + GameSetting.R3_NachoUp + "/nacho");

                break;

            // Ids 20001–20006 map in order to burrito_1 through burrito_6. Each number is written
            // out per case rather than derived from the id.
            case 20001:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_1");
                break;
            case 20002:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_2");
                break;
            case 20003:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_3");
                break;
            case 20004:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_4");
                break;
            case 20005:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_5");
                break;
            case 20006:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_BurritoUp + "/burrito_6");
                break;
            // Ids 20007–20011 map to taco_1 through taco_5 at the R4_TacoUp tier.
            case 20007:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_1");
                break;
            case 20008:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_2");
                break;
            case 20009:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_3");
                break;
            case 20010:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_4");
                break;
            case 20011:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_TacoUp + "/taco_5");
                break;
            case 20012:
                break;
            case 20013:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Restaurant4/Up" + GameSetting.R4_NachoUp + "/nacho");

                break;

            // The fifth through seventh restaurants load from under the "Downloaded Map2" folder.
            // Otherwise they follow the same id layout as Restaurant4.
            case 30001:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_1");
                break;
            case 30002:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_2");

                break;
            case 30003:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_3");

                break;
            case 30004:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_4");

                break;
            case 30005:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_5");

                break;
            case 30006:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_BurritoUp + "/burrito_6");

                break;
            // Ids 30007–30011 map to taco_1 through taco_5 at the R5_TacoUp tier.
            case 30007:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_1");

                break;
            case 30008:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_2");

                break;
            case 30009:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_3");

                break;
            case 30010:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_4");

                break;
            case 30011:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_TacoUp + "/taco_5");

                break;
            case 30012:
                break;
            // Nacho at the R5_NachoUp tier.
            case 30013:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant5/Up" + GameSetting.R5_NachoUp + "/nacho");

                break;

            // Same layout for the sixth restaurant, using the R6_ tier values.
            case 40001:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_1");
                break;
            case 40002:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_2");

                break;
            case 40003:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_3");

                break;
            case 40004:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_4");

                break;
            case 40005:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_5");

                break;
            case 40006:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_BurritoUp + "/burrito_6");

                break;

            // Ids 40007–40011 map to taco_1 through taco_5 at the R6_TacoUp tier.
            case 40007:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_1");
                break;
            case 40008:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_2");

                break;
            case 40009:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_3");

                break;
            case 40010:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_4");

                break;
            case 40011:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_TacoUp + "/taco_5");

                break;
            case 40012:
                break;
            case 40013:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant6/Up" + GameSetting.R6_NachoUp + "/nacho");

                break;

            // Same layout for the seventh restaurant, using the R7_ tier values.
            case 50001:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_1");
                break;
            case 50002:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_2");

                break;
            case 50003:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_3");

                break;
            case 50004:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_4");

                break;
            case 50005:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_5");

                break;
            case 50006:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_BurritoUp + "/burrito_6");

                break;

            // Ids 50007–50011 map to taco_1 through taco_5 at the R7_TacoUp tier.
            case 50007:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco_1");
                break;
            case 50008:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco_2");

                break;
            case 50009:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco_3");

                break;
            case 50010:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco_4");

                break;
            case 50011:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_TacoUp + "/taco_5");

                break;
            case 50012:
                break;
            // Nacho at the R7_NachoUp tier.
            case 50013:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Downloaded Map2/Restaurant7/Up" + GameSetting.R7_NachoUp + "/nacho");

                break;


        }
    }
    /// <summary>
    /// A new parent carries the straight-line move while the icon's own local offset forms the hop.
    /// The two tweens therefore work on different objects and do not fight over one position.
    /// </summary>
    void Start()
    {

        // The parent joins the icon's own parent and takes the icon's world position. Reparenting
        // then leaves the icon at local position zero inside it, with no visible jump.
        GameObject dummy = new GameObject("Parent");
        dummy.transform.SetParent(transform.parent);
        dummy.transform.position = transform.position;
        transform.SetParent(dummy.transform);


        // During the tutorial the parent becomes the first sibling, which the UI draws first, so
        // it sits behind the other children.
        if (TutorialController.isTutorial)
            dummy.transform.SetSiblingIndex(0);

        // The parent's flight takes the full time. The hop takes half the time up and half down,
        // so the icon lands just as the parent arrives.
        float time = 0.5f;
        // oncompletetarget points at the icon, so iTween calls the method named "onComplete" on
        // this object. Renaming that method stops the destroy.
        iTween.MoveTo(dummy, iTween.Hash("position", _target.transform.position, "islocal", false, "time", time, "easetype", iTween.EaseType.linear, "oncomplete", "onComplete", "oncompletetarget", gameObject));
        // Rises 0.3 over the first 0.25 seconds with easeOutQuart, slowing toward the top.
        iTween.MoveBy(gameObject, iTween.Hash("y", 0.3f, "time", time / 2, "easetype", iTween.EaseType.easeOutQuart));
        // After the 0.25-second delay, sets local y back to 0 (the parent's line) with
        // easeInCubic, speeding up as it falls.
        iTween.MoveTo(gameObject, iTween.Hash("y", 0, "islocal", true, "delay", time / 2, "time", time / 2, "easetype", iTween.EaseType.easeInCubic));

    }

    /// <summary>
    /// Runs when the parent's move ends. It destroys only the icon.
    /// </summary>
    void onComplete()
    {
        Destroy(gameObject);

    }

}
