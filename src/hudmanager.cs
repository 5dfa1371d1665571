/*
 * Runs the health bar, coin count and score during a run. Each frame health drains by 0.0005,
 * score grows by 2, or by 8 while flyingcontrols reports the boost, and the fruit and obstacle
 * flags from flyingcontrols are applied once and then cleared. Once health reaches zero, gameover
 * is set, score stops growing, and the best score and coin total are written to PlayerPrefs every
 * frame; linker watches gameover to leave the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class hudmanager : MonoBehaviour
{
    public Slider health;
    public float full_health = 1f;
    public float a = 0.01f;
    public static bool gameover;
    public Text cointext;
    public Text scoretext;
    public Text highscoretext;
    public static int coins;
    public static int score;
    public static int highscore;

    public static bool classified;

    // Start is called before the first frame update
    void Start()
    {
        gameover = false;
        classified = false;
        coins = PlayerPrefs.GetInt("savedcoins");
        health.value = full_health;
        score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        health.value = health.value - 0.0005f;
        if (gameover == false && flyingcontrols.boostscore == false)
        { score = score + 2; }
        if (gameover == false && flyingcontrols.boostscore == true)
        {
            score = score + 8;

        }
        if (health.value <= 0f)
        {
            gameover = true;

        }
        if (flyingcontrols.increasehealth == true)
        {
            // The slider clamps its value to its range, so fruit cannot push health beyond the
            // slider's maximum.
            health.value = health.value + 0.2f;
            flyingcontrols.increasehealth = false;
        }
        if (flyingcontrols.decreasehealth == true)
        {
            health.value = health.value - 0.14f;
            flyingcontrols.decreasehealth = false;
        }
        if (gameover == true)
        {
            savescore();
            savecoins();

        }



        cointext.text = coins.ToString();
        scoretext.text = score.ToString();


    }
    private void savecoins()
    {
        PlayerPrefs.SetInt("savedcoins", coins); }
    private void savescore()
    {
        int savedscore = PlayerPrefs.GetInt("savedscore");

        // classified records that this run beat the stored best; linker reads it.
        if (savedscore < score)
        {
            PlayerPrefs.SetInt("savedscore", score);
            classified = true;

        }
         highscore = PlayerPrefs.GetInt("savedscore");
    }
}
