/*
 * Switches among three UI panels (main menu, settings, in-game) from button callbacks, keeps the
 * car's engine and drift audio muted until play starts, and applies a stored music volume to an
 * audio source on every physics step. MusicValue only stores the slider value and FixedUpdate
 * pushes it to the source. Start needs a CarController in the scene with its engine and drift
 * sources assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnController : MonoBehaviour
{
    private CarController carController;
    public Button Startbtn;
    public Button Settingsbtn;
    public Button SettingsbtnBack;
    public Button Exitbtn;
    public Slider MusicChange;
    public AudioSource MenuValue;
    private float MusicValueIn;
    public GameObject MainMenu;
    public GameObject SettingsMenu;
    public GameObject InGame;
    void FixedUpdate()
    {

        MenuValue.volume = MusicValueIn;
    }
    void Start()
    {
        carController = FindObjectOfType<CarController>();
        
        MusicValueIn = 0.5f;

        MainMenu.SetActive(true);
        SettingsMenu.SetActive(false);
        InGame.SetActive(false);


        carController.engine.mute = true;
        carController.drift.mute = true;
    }

    public void btnStart()
    {
        MainMenu.SetActive(false);
        SettingsMenu.SetActive(false);
        InGame.SetActive(true);
        carController.engine.mute = false;
        carController.drift.mute = false;

    }
    
    public void btnSettings()
    {

        MainMenu.SetActive(false);
        SettingsMenu.SetActive(true);
        InGame.SetActive(false);
    }


    /// <summary>
    /// CarController also calls this when escape is held, returning to the main menu.
    /// </summary>
    public void btnBack()
    {
        MainMenu.SetActive(true);
        SettingsMenu.SetActive(false);
        InGame.SetActive(false);

    }
    public void btnExit()
    {
        Application.Quit();
    }
    public void MusicValue(float value)
    {
        MusicValueIn = value;
        
    }


  
}
