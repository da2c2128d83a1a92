// Example host doing Unity's part: builds scene "ScenesOne", calls the scripts and plays typed commands.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class ScenesOne
{
    /// <summary>
    /// Shared by Build, Show and Play; every Build, including a reload through
    /// SceneManager.LoadScene, replaces both with fresh objects.
    /// </summary>
    static CarController car;
    static BtnController menu;

    /// <summary>
    /// Ignores sceneName and always builds the same scene; every field of car and menu is set
    /// before Start is sent, so Start can use them.
    /// </summary>
    static void Build(string sceneName)
    {
        car = new GameObject("Car").AddComponent<CarController>();
        car.tekerler = new[] { new GameObject("Wheel1"), new GameObject("Wheel2") };
        car.trail1 = car.gameObject.AddComponent<TrailRenderer>();
        car.trail2 = car.gameObject.AddComponent<TrailRenderer>();
        car.drift = car.gameObject.AddComponent<AudioSource>();
        car.engine = car.gameObject.AddComponent<AudioSource>();
        GameObject canvas = new GameObject("Canvas");
        car.puanTxt = canvas.AddComponent<Text>();
        car.durumTxt = canvas.AddComponent<Text>();
        menu = canvas.AddComponent<BtnController>();
        menu.MenuValue = canvas.AddComponent<AudioSource>();
        menu.MainMenu = new GameObject("MainMenu");
        menu.SettingsMenu = new GameObject("SettingsMenu");
        menu.InGame = new GameObject("InGame");
        car.SendMessage("Start");
        menu.SendMessage("Start");
    }

    static void Show()
    {
        Console.WriteLine($"MainMenu={menu.MainMenu.activeSelf} SettingsMenu={menu.SettingsMenu.activeSelf} InGame={menu.InGame.activeSelf}"
            + $" music={menu.MenuValue.volume} engine.mute={car.engine.mute} drift.mute={car.drift.mute} pitch={car.engine.pitch:F2}"
            + $" trail={car.trail1.startWidth} position={car.transform.position} {car.puanTxt.color} \"{car.puanTxt.text}\""
            + $" \"{(car.durumTxt.enabled ? car.durumTxt.text : "")}\"");
    }

    static void Play(string[] words)
    {
        // Unknown commands are ignored; an empty line splits into one empty word and does nothing,
        // while a missing argument makes the later index throw.
        switch (words[0])
        {
            case "start":
                menu.btnStart();
                break;
            case "settings":
                menu.btnSettings();
                break;
            case "back":
                menu.btnBack();
                break;
            case "exit":
                menu.btnExit();
                break;
            case "music":
                menu.MusicValue(float.Parse(words[1]));
                break;
            case "hit":
                // The struck object is a fresh GameObject carrying only the name given as the
                // second word.
                car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(words[1]) });
                break;
            case "frames":
                // The listed keys stay held for every frame of the batch: "frames 3 up left" runs
                // three frames with up and left down.
                Input.keys = words[2..];
                for (int frame = int.Parse(words[1]); frame > 0; frame--)
                {
                    car.SendMessage("Update");
                    // FixedUpdate on the menu runs only while Time.timeScale is above zero, though
                    // Update on the car still runs.
                    if (Time.timeScale > 0)
                    {
                        menu.SendMessage("FixedUpdate");
                    }
                }
                break;
        }
    }

    static void Main()
    {
        // Lets SceneManager.LoadScene rebuild this scene after it clears the object list.
        SceneManager.buildScene = Build;
        Build("ScenesOne");
        Show();
        string line;
        // Stops when Application.Quit has been called or input ends.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            Play(line.Split(' '));
            Show();
        }
    }
}
