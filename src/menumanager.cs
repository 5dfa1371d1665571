/*
 * Runs the main menu: it plays looping background music, signs in to Google Play Games, shows the
 * saved coins and best score, and moves a plane back and forth along z each frame. When the static
 * showappre flag is true, Update switches to the victory sound and opens the score panel. From
 * that panel the player can post linker.highclassifiedscore to a leaderboard, share it, or close
 * it. Posting needs a signed-in user and a network connection; without them, or when the report
 * fails, the warning panel opens.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public class menumanager : MonoBehaviour {

	public GameObject plane;


	/// <summary>
	/// Distance moved per frame along the plane's z; its sign flips at either end, so the speed
	/// depends on frame rate.
	/// </summary>
	float step = 0.03f;

	public Text highscore, classiscore, coinstext;


    public RectTransform panel;

    public RectTransform warningpanel;


    public Text normalone, succesone;


    /// <summary>
    /// Checked every frame; once true, the next Update opens the score panel and sets it back to
    /// false, so the panel opens once each time it is set.
    /// </summary>
    public static bool showappre = false;

    public AudioSource jungle;
    public AudioSource victory;



    // Use this for initialization
    void Start () {


        // Both sources are created here, replacing whatever the public fields held from the
        // Inspector.
        jungle = gameObject.AddComponent<AudioSource>();

        AudioClip jungleclip = Resources.Load("SFX/startm") as AudioClip;

        jungle.clip = jungleclip;

        jungle.Play();

        jungle.loop = true;


        victory = gameObject.AddComponent<AudioSource>();

        AudioClip victoryclip = Resources.Load("SFX/vic") as AudioClip;

        victory.clip = victoryclip;



        normalone.gameObject.SetActive(true);
        succesone.gameObject.SetActive(false);


        panel.gameObject.SetActive(false);
        warningpanel.gameObject.SetActive(false);




        // Activation must come before signin so that Social calls go through the Play Games
        // platform.
        PlayGamesPlatform.Activate();
        signin();


        // Both values come from PlayerPrefs and show 0 when the keys were never saved.
        coinstext.text = PlayerPrefs.GetInt("menusavedcc", 0).ToString();

        highscore.text = PlayerPrefs.GetInt("menusavedss", 0).ToString();




    }

    public void signin()
    {
        Social.localUser.Authenticate((bool success) =>
        {

        });


    }



    // Update is called once per frame
    void Update () {



        if (showappre == true)
        {

            jungle.Stop();
            victory.Play();

            panel.gameObject.SetActive(true);

            classiscore.text = linker.highclassifiedscore.ToString();

            showappre = false;
        }

   


        // Example: starting at z 0 with step 0.03, the plane reaches 9 after about 300 frames,
        // then reverses and heads toward -17.5.
        if (plane.transform.position.z >= 9f)
        {

            step *= -1;
        }



        if (plane.transform.position.z <= -17.5f)
        {

            step *= -1;
        }

        plane.transform.Translate(0, 0, step);
    }


    public void onrateclick()
    {


        Application.OpenURL(googleplayrateurl);

    }

	public void onPLayclick()
	{
        SceneManager.LoadScene(1);
	}


    public void dontpostclick()
    {

        panel.gameObject.SetActive(false);

        victory.Stop();
      

        jungle.Play();
        jungle.loop = true;
    }


    public void onleaderboardclick()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
    }



 

    public void postscoretoleaderboard(string leaderboardid)
    {
        leaderboardid = GPGSIds.leaderboard_grass_arena;

        // Without sign-in or any network reachability, the report is not attempted and the warning
        // shows instead.
        if (Social.localUser.authenticated && Application.internetReachability != NetworkReachability.NotReachable)
        {
            Social.ReportScore(linker.highclassifiedscore, leaderboardid, (bool success) =>
            {
                // The success text shows only once the report succeeded; a failed one opens the warning.
                if (success)
                {
                    normalone.gameObject.SetActive(false);
                    succesone.gameObject.SetActive(true);
                }
                else
                {
                    showmessage();
                }
            });
        }
        else
        {
            showmessage();
        }
    }




	void showmessage()
	{
		warningpanel.gameObject.SetActive(true);
	}

	public void onokclik()
	{
		warningpanel.gameObject.SetActive(false);
	}






    private string twiteraddr = "https://twitter.com/intent/tweet";
    private string tweetlang = "en"; 
    private string texttoDisplay = "HEY Guys !! Check out my new score ";

    private string appid = "YOUR_FACEBOOK_APP_ID";
    private string link = "https://www.google.com";
    private string pic = "https://commons.wikimedia.org/wiki/File:Google_%22G%22_Logo.svg";
    private string caption = "Hey Guys !! Check out my new score ";
    private string description = "Enjoy Fun , Free Games!! Challenge Yourself Or Share with Friends , Fun And Easy To Play :-)  <3 ";
    private string googleplayrateurl = "https://play.google.com/store/apps/details?id=com.evmevel.junglegliders";

    public void onfacebookshareclick()
    {
        Application.OpenURL("https://www.facebook.com/dialog/feeds?&caption=" + caption + linker.highclassifiedscore +"&description=" + description );
    }

    public void ontwittershareclick()
    {
        // Only the message text and the language are escaped; the score digits need no escaping.
        Application.OpenURL(twiteraddr + "?text=" + WWW.EscapeURL(texttoDisplay) + linker.highclassifiedscore + "&lang=" + WWW.EscapeURL(tweetlang));
    }

}
