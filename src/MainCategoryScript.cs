/*
 * Runs a main menu scene. Start seeds saved lives, coins and level on first run, unlocks category
 * buttons from the saved level and sets the volume and music button sprites from Glob. Update
 * re-reads PlayerPrefs every frame to refresh the counters and opens a pausing exit prompt on
 * Escape. A category click or exit confirmation sets the Fedimg animator's IsPlay flag, waits 0.6
 * seconds and loads scene 2 or scene 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainCategoryScript : MonoBehaviour
{
    public Text powerlife,leveltext;
    public Button totalcointxtBtn;
    public GameObject[] allbtn;
    public Button VolumeBtn,MusicBtn;
    public Sprite vson,vsoff,mson,msoff;
    public GameObject SettingCan, howtoplaycan,ExitCan;

    /// <summary>
    /// Set by CetBtnClickEvent before scene 2 loads; being static, its value outlives the scene
    /// change.
    /// </summary>
    public static int LvlCategouryNo;

    public AudioSource AS;


    /// <summary>
    /// Clears IsPlay on Fedimg when the scene starts, because both load paths only set it to true
    /// when it is currently false.
    /// </summary>
    private void Awake()
    {
        if (GameObject.Find("Fedimg").GetComponent<Animator>().GetBool("IsPlay"))
        {
            GameObject.Find("Fedimg").GetComponent<Animator>().SetBool("IsPlay", false);
        }
    }
    private int escapecount;

    void Start()
    {
        // GetInt returns 0 for a missing key, so Temp acts as a first-run flag: seeding happens
        // once, then Temp becomes 1. After the Delete key wipes all prefs, Temp is 0 again and the
        // next Start reseeds.
        if (PlayerPrefs.GetInt("Temp") == 0)
        {

            PlayerPrefs.SetInt("LifeforPower", 5);
            PlayerPrefs.SetInt("CoinPrefs", 100);
            PlayerPrefs.SetInt("Levelno", 1);
            PlayerPrefs.SetInt("Temp", PlayerPrefs.GetInt("Temp") + 1);
        }
       
        LevelUnlock();
        if (Glob.isvs)
        {
            VolumeBtn.GetComponent<Image>().sprite = vson;
        }
        else
        {
            VolumeBtn.GetComponent<Image>().sprite = vsoff;
        }
        if(Glob.ismusic)
        {
            MusicBtn.GetComponent<Image>().sprite = mson;
        }
        else
        {
            MusicBtn.GetComponent<Image>().sprite = msoff;
        }
    }

    /// <summary>
    /// Closes the exit prompt and restores time scale 1, undoing the pause set in Update.
    /// </summary>
    public void EscapNoBtnClick()
    {
        AS.Play();
        ExitCan.SetActive(false);
        escapecount = 0;
        Time.timeScale = 1;
    }
    public void EscapYasBtnClick()
    {
        AS.Play();
        ExitCan.SetActive(false);
        escapecount = 0;
        // Time scale must be back to 1 before the coroutine starts, because WaitForSeconds counts
        // scaled time and would never finish at 0.
        Time.timeScale = 1;
        if (!GameObject.Find("Fedimg").GetComponent<Animator>().GetBool("IsPlay"))
        {
            GameObject.Find("Fedimg").GetComponent<Animator>().SetBool("IsPlay", true);
        }
        StartCoroutine(WaitLoadBack());
    }

    IEnumerator WaitLoadBack()
    {
        yield return new WaitForSeconds(0.6f);
        Application.LoadLevel(0);
    }

    void Update()
    {
        // Values are read from PlayerPrefs every frame, so changes saved anywhere, including a
        // DeleteAll, show up on the next frame.
        powerlife.text = PlayerPrefs.GetInt("LifeforPower").ToString();
        totalcointxtBtn.transform.GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetInt("CoinPrefs").ToString();

        if(Input.GetKey(KeyCode.Delete))
        {
            PlayerPrefs.DeleteAll();
        }
        // escapecount is 1 while the exit prompt is open, so holding Escape across frames does not
        // replay the click sound or reopen the prompt; both exit buttons reset it to 0.
        if(Input.GetKey(KeyCode.Escape) && escapecount== 0)
        {
            AS.Play();
            ExitCan.SetActive(true);
            escapecount = 1;
            Time.timeScale = 0;
        }
        // Produces text such as "Level :3" for a saved Levelno of 3.
        leveltext.text = "Level :" + PlayerPrefs.GetInt("Levelno");
        // Volume is reapplied every frame, so a toggle by Volumebtncliick takes effect on the next
        // frame.
        if (Glob.isvs)
        {
            AS.volume = 1;
        }
        else
        {
            AS.volume = 0;
        }
    }

    /// <summary>
    /// The chosen number is stored before the 0.6 second delay and the scene load.
    /// </summary>
    public void CetBtnClickEvent(int cgryno)
    {
        AS.Play();
        LvlCategouryNo = cgryno;
        if (!GameObject.Find("Fedimg").GetComponent<Animator>().GetBool("IsPlay"))
        {
            GameObject.Find("Fedimg").GetComponent<Animator>().SetBool("IsPlay", true);
        }
        StartCoroutine(WaitLoadNextScene());
    }


    IEnumerator WaitLoadNextScene()
    {
        yield return new WaitForSeconds(0.6f);
        Application.LoadLevel(2);
    }


    /// <summary>
    /// Button index k unlocks once Levelno reaches 4×k, for k from 1 to 14; index 0 is never
    /// touched. For example, Levelno 13 unlocks indexes 1, 2 and 3, while index 4 waits for 16.
    /// Unlocking hides the button's first child and makes it interactable. The method never relocks
    /// a button.
    /// </summary>
    public void LevelUnlock()
    {

        if (PlayerPrefs.GetInt("Levelno") >= 4)
        {
            allbtn[1].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[1].transform.GetComponent<Button>().interactable = true;
        }

        if (PlayerPrefs.GetInt("Levelno") >= 8)
        {
            allbtn[2].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[2].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 12)
        {
            allbtn[3].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[3].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 16)
        {
            allbtn[4].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[4].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 20)
        {
            allbtn[5].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[5].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 24)
        {
            allbtn[6].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[6].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 28)
        {
            allbtn[7].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[7].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 32)
        {
            allbtn[8].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[8].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 36)
        {
            allbtn[9].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[9].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 40)
        {
            allbtn[10].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[10].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 44)
        {
            allbtn[11].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[11].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 48)
        {
            allbtn[12].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[12].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 52)
        {
            allbtn[13].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[13].transform.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Levelno") >= 56)
        {
            allbtn[14].transform.GetChild(0).gameObject.SetActive(false);
            allbtn[14].transform.GetComponent<Button>().interactable = true;
        }

    }
 
    /// <summary>
    /// Activates SettingCan and raises its isclick animator flag. The flag is set only when it is
    /// off, so repeated clicks leave it unchanged.
    /// </summary>
    public void HelpBtnClick()
    {
        AS.Play();
        SettingCan.SetActive(true);

        if (!SettingCan.GetComponent<Animator>().GetBool("isclick"))
        {
            SettingCan.GetComponent<Animator>().SetBool("isclick", true);
        }
    }


 
   

    /// <summary>
    /// Swaps the settings panel for the how-to-play panel by toggling the two objects directly.
    /// </summary>
    public void HowTOPlayBtnClick()
    {
        AS.Play();
        howtoplaycan.SetActive(true);
        SettingCan.SetActive(false);
    }
    /// <summary>
    /// Only logs a message; it opens nothing.
    /// </summary>
    public void RateUsBtnClick()
    {
        Debug.Log("Click On RateBtn");
    }
    public void SuppotrCenterBtnClick()
    {
        Debug.Log("Click OnSupport CenterBtn");
     }
    /// <summary>
    /// The click sound plays before the flag flips, while AS.volume still holds the value Update
    /// last applied.
    /// </summary>
    public void Volumebtncliick()
    {
        AS.Play();
        Glob.isvs = !Glob.isvs;
        if (Glob.isvs)
        {
           VolumeBtn.GetComponent<Image>().sprite = vson;
        }
        else
        {
            VolumeBtn.GetComponent<Image>().sprite = vsoff;
        }
    }
    /// <summary>
    /// Only flips the music flag and its sprite. Unlike the other handlers, it plays no click
    /// sound.
    /// </summary>
    public void SoundBtnClick()
    {
        Glob.ismusic = !Glob.ismusic;
        if(Glob.ismusic)
        {
            MusicBtn.GetComponent<Image>().sprite = mson;
        }
        else
        {
            MusicBtn.GetComponent<Image>().sprite = msoff;
        }
    }

    /// <summary>
    /// Clears isclick but leaves SettingCan active.
    /// </summary>
    public void CloseSettingCanBtnClick()
    {
        AS.Play();
        if (SettingCan.GetComponent<Animator>().GetBool("isclick"))
        {
            SettingCan.GetComponent<Animator>().SetBool("isclick", false);
        }
       
    }

    public void CloseHowtoPlayCan()
    {
        AS.Play();
        howtoplaycan.SetActive(false);
    }

    /// <summary>
    /// Has the same effect as CloseHowtoPlayCan.
    /// </summary>
    public void FinishBtnClick()
    {
        AS.Play();
        howtoplaycan.SetActive(false);
    }
}
