using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Facebook.Unity;
using System;
using UnityEngine.UI;
using System.Linq;

public class SettingControler : MonoBehaviour
{
    public GameObject btnFacebook;
    public GameObject fbFunctions;
    public GameObject commingSoon;
    public GameObject btnRestore;
    List<string> readPermission = new List<string> { "public_profile", "user_friends" };
    List<string> publishPermission = new List<string> { "publish_actions" };


    private void Awake()
    {
    }

    void OnEnable()
    {
        SoundManager.instance.SoundButtonClick();
        LeanTween.scale(this.gameObject, Vector3.one, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeOutBack);
        if (PlayerPrefs.HasKey("is_buy_starter_pack")
            || PlayerPrefs.HasKey("BoostShopHeart"))
        {
            if (btnRestore)
            {
                btnRestore.SetActive(false);
            }
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    public void ClosedPopup()
    {
        LeanTween.scale(this.gameObject, Vector3.zero, 0.2f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(()=>
        {
            this.gameObject.SetActive(false);
        });
        SoundManager.instance.SoundButtonClosed();
    }



    private void updateGraphicsButtonFacebook()
    {
        Debug.Log("run until here????" + PlayerPrefs.HasKey("isLoginFB"));
        if (PlayerPrefs.HasKey("isLoginFB"))
        {
            btnFacebook.SetActive(true);
            btnFacebook.GetComponent<Image>().sprite = Resources.Load<Sprite>("MapScreen/fb-button-logout");
        }
        else
        {
            btnFacebook.SetActive(false);
            Debug.LogError("Not Login FB yet");
        }
    }

    public void PostScore()
    {
        if (AccessToken.CurrentAccessToken.Permissions.Contains(publishPermission[0]))
        {
            PostOnlyIfPermitted();
        }
        else
        {
            GetPublishPermission();
        }
    }

    public void GetPublishPermission()
    {
        FB.LogInWithPublishPermissions(publishPermission, loginResult =>
        {
            // Handle the result
            if (AccessToken.CurrentAccessToken.Permissions.Contains(publishPermission[0]))
            {
                if (string.IsNullOrEmpty(loginResult.Error) && !loginResult.Cancelled)
                {
                    PostOnlyIfPermitted();
                }
            }
            else
            {
                // Error or cancellation
            }
        });
    }

    private void PostOnlyIfPermitted()
    {


        Dictionary<string, string> queryParam = new Dictionary<string, string>();
        queryParam.Add("score", GameConstan.GetCoin().ToString());


        FB.API("/me/scores", HttpMethod.POST, r =>
        {
                if (r.Cancelled || r.Error != null)
                {

                }
        }, queryParam);
    }

    public void showComingSoon()
    {
        if (commingSoon)
        {
            commingSoon.SetActive(true);
        }
    }

    public void hideComingSoon()
    {
        if (commingSoon)
        {
            commingSoon.SetActive(false);
        }
    }

    public void SendEmail()
    {
        string email = "feedback@studio.example";
        string subject = MyEscapeURL("Feedback Kitchen Cooking Restaurant");
        string body = MyEscapeURL("Please tell us how we can improve the game!");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }
    static FacebookDelegate<IGraphResult> op;
}
