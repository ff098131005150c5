/*
 * Drives the level's top bar. Start chooses which goal icons are shown from GameSetting.isFinish,
 * sets the first counters and, once a 4.5-second gold popup tween ends, sets the pause button
 * sprite. Update drains the time bar while the level has a time limit and GameManage's gold popup
 * is hidden. The progress methods turn the current coins, gems or hearts into a star bar: 0–60% up
 * to STAR1, 60–75% up to STAR2, 75–90% up to STAR3, and the plain ratio to STAR3 from there on.
 * caculatorXP keeps the XP level in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopBar : MonoBehaviour {

	/// <summary>
	/// Set in Start, so other scripts reach the bar through this field only after Start has run.
	/// </summary>
	public static TopBar instance = null;
	/// <summary>
	/// Count coins chanlenge
	/// </summary>
	public Text txtXP, txtCoins, txtCoinsXP, txtCUS_NUM, txtMISSION;
	public int idXP;
	public Image imgCoin, imgXP;
	public Image iconCoins,iconFinish;
    public Image imgStar1, imgStar2, imgStar3;
    /// <summary>
    /// Seconds the full time bar represents; it is read from GameSetting.TIME_LEVEL and changed to
    /// 30 by updateProcessTimer.
    /// </summary>
    float timeLevel;
	public Text txtTimer;
	[SerializeField] GameObject IconTimer, IconCus, bg_iconFinish;
	[SerializeField] Image imgTimeProccess, imgNumberCustomer;

	[SerializeField] GameObject misson, goldPopup, missonButton, pasueButton;
	public int numberCus;
	// Use this for initialization
	void Start () {
        timeLevel = GameSetting.TIME_LEVEL;
		// The pause sprite is set only after the popup's 4.5-second scale tween finishes.
		LeanTween.scale(goldPopup,Vector3.one,4.5f).setOnComplete(()=>{
			pasueButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/btn-pause");
		});
		instance = this;
        txtCUS_NUM.text =GameSetting.CUS_NUM.ToString();
       

        // The coin counter starts at 0 out of the first-star target.
        txtCoins.text = 0+"/" + GameSetting.STAR1.ToString();
		// The goal mode picks the icons. Modes 2, 6, 7, 8 and 10 swap the customer icon for the
		// timer icon, and others add a finish-rule icon or change the counter icon. Values not
		// listed leave the icons as set in the scene.
		switch (GameSetting.isFinish) {
		case 1:
			bg_iconFinish.gameObject.SetActive (false);
			break;
		case 2:
			IconCus.SetActive (false);
			IconTimer.SetActive (true);
			break;
		case 3:
			iconCoins.sprite = Resources.Load<Sprite> ("Icon/heart");
			break;
		case 4:
			iconCoins.sprite = Resources.Load<Sprite> ("Icon/dish-spoon");
			break;
		case 5:
			bg_iconFinish.gameObject.SetActive (true);
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/no-angry");
			break;
		case 6:
			IconCus.SetActive (false);
			IconTimer.SetActive (true);
			bg_iconFinish.gameObject.SetActive (true);
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/no-fire");
			break;
		case 7:
			IconCus.SetActive (false);
			IconTimer.SetActive (true);
			bg_iconFinish.gameObject.SetActive (true);
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/icontr");
			break;
		case 8:
			IconCus.SetActive (false);
			IconTimer.SetActive (true);
			bg_iconFinish.gameObject.SetActive (true);
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/no-angry");
			break;
		case 9:
			bg_iconFinish.gameObject.SetActive (true);
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/icontr");
			break;
		case 10:
			IconCus.SetActive (false);
			IconTimer.SetActive (true);
			iconCoins.sprite = Resources.Load<Sprite> ("Icon/heart");
			break;
		case 11:
			bg_iconFinish.gameObject.SetActive (true);
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/no-fire");
			break;
		case 12:
			bg_iconFinish.gameObject.SetActive (true);
			iconCoins.sprite = Resources.Load<Sprite> ("Icon/dish-spoon");
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/icontr");
			break;
		case 13:
			bg_iconFinish.gameObject.SetActive (true);
			iconCoins.sprite = Resources.Load<Sprite> ("Icon/heart");
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/no-angry");
			break;
		case 14:
			bg_iconFinish.gameObject.SetActive (true);
			iconCoins.sprite = Resources.Load<Sprite> ("Icon/dish-spoon");
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/no-angry");
			break;
		case 15:
			IconTimer.SetActive (true);
			bg_iconFinish.gameObject.SetActive (true);
			iconCoins.sprite = Resources.Load<Sprite> ("Icon/heart");
			iconFinish.sprite = Resources.Load<Sprite> ("Icon/icontr");
			break;

		}
	}
	void Update(){
		// The bar drains only while the level has time left and GameManage's gold popup is not
		// showing.
		if (GameSetting.TIME_LEVEL > 0&&!GameManage.instance.goldPopup.activeInHierarchy) {
			// For example, with timeLevel 30 the fill drops by 1/30 per second and is empty after
			// 30 seconds of running time.
			imgTimeProccess.fillAmount -= 1 / timeLevel * Time.deltaTime;
		}
	}
	/// <summary>
	/// Refills the time bar and sets both the local and global time to 30 seconds.
	/// </summary>
	public void updateProcessTimer(){
		imgTimeProccess.fillAmount = 1;
		timeLevel = 30;
		GameSetting.TIME_LEVEL = 30;
	}

	public void updateProcess(){
		// Counts the customer being served, so numberCus 4 with CUS_NUM 10 gives (4+1)/10 = 0.5.
		// The 1f makes this a float division.
		imgNumberCustomer.fillAmount = (numberCus + 1f) / GameSetting.CUS_NUM;
	}

	public void missonClick(){
		// The mission panel can't open while the gold popup is on screen.
		if (goldPopup.activeInHierarchy) {
			return;
		}
		misson.SetActive (true);
	}
	/// <summary>
	/// Update XP
	/// </summary>
	/// <param name="currentXP">Current XP.</param>
	public void caculatorXP(int currentXP){
		// Each XP level needs 50 times its number. For example, at levelxp 2 the limit is 100, and
		// currentXP 130 raises the level to 3 and shows 130−100 = 30 out of 150. Only one level is
		// added per call.
		int valueCaculat = 50;
		int valueLevel = PlayerPrefs.GetInt ("levelxp", 1);
		if (currentXP > (valueLevel * valueCaculat)) {
			valueLevel = valueLevel + 1;
			PlayerPrefs.SetInt ("levelxp", valueLevel);
			txtCoinsXP.text = (currentXP - ((valueLevel - 1) * valueCaculat)).ToString () + "/" + (valueLevel * valueCaculat).ToString ();
            GameSetting.Current_XP = currentXP - ((valueLevel - 1) * valueCaculat);
		} else {
			txtCoinsXP.text = currentXP.ToString () + "/" + (valueLevel * valueCaculat).ToString ();
		}
		// Reads the level back from PlayerPrefs, so the text shows any level-up made just above.
		txtXP.text = PlayerPrefs.GetInt("levelxp",1).ToString();
	}
	/// <summary>
	/// Update Process Coin
	/// </summary>
	public void updateProgressCoin(){
		// Modes 1, 2, 5, 6, 7, 8, 9 and 11 fall through to the shared coin logic; other modes
		// leave the bar and text unchanged.
		switch (GameSetting.isFinish) {
		case 1:

		case 2:

		case 5:

		case 6:

		case 7:

		case 8:

		case 9:

		case 11:
                // Between STAR1 and STAR2 the fill runs from 0.6 to 0.75. For example, STAR1 100,
                // STAR2 200 and 150 coins give 0.6 + 50×0.15/100 = 0.675.
                if (GameSetting.Current_Coins >= GameSetting.STAR1 && GameSetting.Current_Coins < GameSetting.STAR2)
                {
                    imgStar1.sprite = Resources.Load<Sprite>("StarFull");
                    imgCoin.fillAmount = (0.6f) + (GameSetting.Current_Coins - GameSetting.STAR1) * 0.15f / (GameSetting.STAR2 - GameSetting.STAR1);
                    // Shakes the star just reached and attaches a particle effect to it. This runs
                    // on every call made while the coins are in this band.
                    iTween.ShakeRotation(instance.imgStar1.gameObject, iTween.Hash("z", 25, "time", 0.75f));
                    GameObject effect = Instantiate(Resources.Load("StarPartical") as GameObject) as GameObject;
                    effect.transform.SetParent(imgStar1.transform);
                    effect.transform.localScale = Vector3.one;
                    effect.transform.localPosition = Vector3.zero;
                }
                else if (GameSetting.Current_Coins >= GameSetting.STAR2 && GameSetting.Current_Coins < GameSetting.STAR3)
                {
                    imgStar1.sprite = Resources.Load<Sprite>("StarFull");
                    imgStar2.sprite = Resources.Load<Sprite>("StarFull");
                    imgCoin.fillAmount = (0.75f) + (GameSetting.Current_Coins - GameSetting.STAR2) * 0.15f / (GameSetting.STAR3 - GameSetting.STAR2);
                    iTween.ShakeRotation(imgStar2.gameObject, iTween.Hash("z", 25, "time", 0.75f));
                    GameObject effect = Instantiate(Resources.Load("StarPartical") as GameObject) as GameObject;
                    effect.transform.SetParent(imgStar2.transform);
                    effect.transform.localScale = Vector3.one;
                    effect.transform.localPosition = Vector3.zero;
                }
                else if (GameSetting.Current_Coins >= GameSetting.STAR3)
                {
                    imgStar1.sprite = Resources.Load<Sprite>("StarFull");
                    imgStar2.sprite = Resources.Load<Sprite>("StarFull");
                    imgStar3.sprite = Resources.Load<Sprite>("StarFull");
                    // At or above STAR3 the ratio is 1 or more, and Unity clamps it to a full bar.
                    imgCoin.fillAmount = (float)GameSetting.Current_Coins / (float)GameSetting.STAR3;
                    iTween.ShakeRotation(imgStar3.gameObject, iTween.Hash("z", 25, "time", 0.75f));
                    GameObject effect = Instantiate(Resources.Load("StarPartical") as GameObject) as GameObject;
                    effect.transform.SetParent(imgStar3.transform);
                    effect.transform.localScale = Vector3.one;
                    effect.transform.localPosition = Vector3.zero;
                }
                else
                {
                    // Below STAR1 the bar fills up to 60%, so 50 coins against STAR1 100 give 0.3.
                    imgCoin.fillAmount = (float)GameSetting.Current_Coins * 0.6f / GameSetting.STAR1;
                }
            
            // Negative coins are reset to 0 only after the fill has been computed, which keeps the
            // displayed count from going negative.
            if(GameSetting.Current_Coins <= 0)
            {
                GameSetting.Current_Coins = 0;
            }
            txtCoins.text = GameSetting.Current_Coins.ToString() + "/" + GameSetting.STAR1.ToString();
            
			break;

		}

	}
    
	/// <summary>
	/// Uses the same star bands as the coin bar but for gems, with no shake or particles and no
	/// check on the goal mode.
	/// </summary>
	public void updateProgressGem(){

            if (GameSetting.Current_Gems >= GameSetting.STAR1 && GameSetting.Current_Gems < GameSetting.STAR2)
            {
                imgStar1.sprite = Resources.Load<Sprite>("StarFull");
                imgCoin.fillAmount = (0.6f) + (GameSetting.Current_Gems - GameSetting.STAR1) * 0.15f / (GameSetting.STAR2 - GameSetting.STAR1);
            }
            else if (GameSetting.Current_Gems >= GameSetting.STAR2 && GameSetting.Current_Gems < GameSetting.STAR3)
            {
                imgStar1.sprite = Resources.Load<Sprite>("StarFull");
                imgStar2.sprite = Resources.Load<Sprite>("StarFull");
                imgCoin.fillAmount = (0.75f) + (GameSetting.Current_Gems - GameSetting.STAR2) * 0.15f / (GameSetting.STAR3 - GameSetting.STAR2);
            }
            else if (GameSetting.Current_Gems >= GameSetting.STAR3)
            {
                imgStar1.sprite = Resources.Load<Sprite>("StarFull");
                imgStar2.sprite = Resources.Load<Sprite>("StarFull");
                imgStar3.sprite = Resources.Load<Sprite>("StarFull");
                imgCoin.fillAmount = (float)GameSetting.Current_Gems / (float)GameSetting.STAR3;
            }
            else
            {
                imgCoin.fillAmount = (float)GameSetting.Current_Gems * 0.6f / GameSetting.STAR1;
            }

            if (GameSetting.Current_Gems <= 0)
            {
                GameSetting.Current_Gems = 0;
            }
            txtCoins.text = GameSetting.Current_Gems.ToString() + "/" + GameSetting.STAR1.ToString();
	}
    public void updateProgressHeart()
    {
         // Uses the same bands for hearts. Unlike coins and gems, the heart count is not clamped
         // at zero here.
         if (GameSetting.Current_Heart >= GameSetting.STAR1 && GameSetting.Current_Heart < GameSetting.STAR2)
         {
             imgStar1.sprite = Resources.Load<Sprite>("StarFull");
             imgCoin.fillAmount = (0.6f) + (GameSetting.Current_Heart - GameSetting.STAR1) * 0.15f / (GameSetting.STAR2 - GameSetting.STAR1);
         }
         else if (GameSetting.Current_Heart >= GameSetting.STAR2 && GameSetting.Current_Heart < GameSetting.STAR3)
         {
             imgStar1.sprite = Resources.Load<Sprite>("StarFull");
             imgStar2.sprite = Resources.Load<Sprite>("StarFull");
             imgCoin.fillAmount = (0.75f) + (GameSetting.Current_Heart - GameSetting.STAR2) * 0.15f / (GameSetting.STAR3 - GameSetting.STAR2);
         }
         else if (GameSetting.Current_Heart >= GameSetting.STAR3)
         {
             imgStar1.sprite = Resources.Load<Sprite>("StarFull");
             imgStar2.sprite = Resources.Load<Sprite>("StarFull");
             imgStar3.sprite = Resources.Load<Sprite>("StarFull");
             imgCoin.fillAmount = (float)GameSetting.Current_Heart / (float)GameSetting.STAR3;
         }
         else
         {
             imgCoin.fillAmount = (float)GameSetting.Current_Heart * 0.6f / GameSetting.STAR1;
         }
         // Shows the heart count against the first-star target.
         txtCoins.text = GameSetting.Current_Heart.ToString() + "/" + GameSetting.STAR1.ToString();

    }
	public void updateProcessXP(int number){
		

	}
}
