/*
 * Watches hudmanager.gameover. On the frame it is true, it copies the coins and high score into
 * PlayerPrefs under menu keys, sets menumanager.showappre if a new best was reached, and loads
 * scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class linker : MonoBehaviour
{
    public int menuhighscore;
    public int menucoins;
    public static bool save;
    public static int highclassifiedscore;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (hudmanager.gameover == true)
        {
            save = true;
        }
        if (save == true)
        { saveinmenu();
            SceneManager.LoadScene(0);
            // Clearing gameover and save stops the same save and scene load from repeating on
            // later frames.
            hudmanager.gameover = false;
            save = false;
        }
    }
    private void saveinmenu()
    {
        if (hudmanager.classified == true)
        {
            highclassifiedscore = hudmanager.highscore;
            menumanager.showappre = true;
        }
        menucoins = hudmanager.coins;
        menuhighscore = hudmanager.highscore;


        PlayerPrefs.SetInt("menusavedcc", menucoins);
        PlayerPrefs.SetInt("menusavedss", menuhighscore);
    }
}
