// The host's part: Scenes builds Unity's scenes from src/, the run below plays them.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Scenes;
using static System.Reflection.BindingFlags;

// Set to -1 so the first Step always builds, because the stub's active scene starts with build
// index 0.
int built = -1;
// Exiting from this handler ends the run as soon as quitting is raised, so nothing after that call
// in the program runs.
Application.quitting += () =>
{
    Console.WriteLine("QuitGame: Application.quitting");
    Environment.Exit(0);
};
// The empty action only triggers the first Build, which is of the menu scene 0.
Step("Start", () => { });
Step("Settings open", menu.SettingsOpen);
// The slider raises onValueChanged, which Menu wired to audio.ses_degeri, so the printed volume
// shows what that handler put in the mixer.
Step("Slider moved", () => audio.ses_slider.value = -20);
Step("Settings close", menu.SettingsClouse);
Step("Play", menu.PlayGameOpen);
// Level1 changes the active scene to 1, so this Step replaces the menu objects with the level
// ones; audio still points at the last menu's controller.
Step("Level 1", menu.Level1);
Step("W", () => Frames(10, 0, KeyCode.W));
Step("Shift+W", () => Frames(10, 0, KeyCode.W, KeyCode.LeftShift));
Step("W and mouse X", () => Frames(20, 1, KeyCode.W));
// Back_Game makes scene 0 active again, so the menu is rebuilt before printing.
Step("Back_Game", end.GetComponent<BittiPanel>().Back_Game);
menu.QuitGame();

// Builds only after the action, so the printed state is the new scene's, after its Start has run.
void Step(string name, Action action)
{
    action();
    if (SceneManager.GetActiveScene().buildIndex != built)
    {
        Build(built = SceneManager.GetActiveScene().buildIndex);
    }
    // If the mixer never got "volume", TryGetValue leaves volume at 0.
    audio.audioMixer.GetFloat("volume", out float volume);
    // player is null until a level is built; at is only read in the level branch.
    Transform at = player?.transform;
    Console.WriteLine($"{name}: scene {built}, " + (built == 0
        ? $"settings {settings.activeSelf}, levels {levels.activeSelf}, volume {volume}"
        : $"hiz {player.GetComponent<Animator>().GetFloat("hiz"):F2}, at ({at.position.x:F2}, {at.position.z:F2}) "
            + $"turned {at.eulerAngles.y}, {skor.text}, {time.text}, end panel {end.activeSelf}, timeScale {Time.timeScale}"));
}

/// <summary>
/// Imitates Unity's scene loading: scene holds every object of the current build, which Build sends
/// Start and Frames sends Update, and ahead holds the level's not-yet-reached coins and obstacle in
/// rising z.
/// </summary>
public static class Scenes
{
    public static List<GameObject> scene, ahead;
    public static GameObject settings, levels, player, end;
    public static MenuScripts menu;
    public static AudioController audio;
    public static QuinSetting timer;
    public static Text skor, time;

    public static void Build(int index)
    {
        // A fresh list drops the previous scene's objects from Start and Update, though the static
        // fields keep them until reassigned.
        scene = new();
        (index == 0 ? (Action)Menu : Level)();
        // Start goes out only after every field is wired, as Unity calls Start after serialized
        // fields are set.
        scene.ForEach(each => each.SendMessage("Start"));
    }

    private static void Menu()
    {
        menu = Add().AddComponent<MenuScripts>();
        settings = Add();
        levels = Add();
        settings.SetActive(false);
        levels.SetActive(false);
        // The private fields are set by reflection; if a name no longer matches, GetField gives
        // null and SetValue throws NullReferenceException.
        typeof(MenuScripts).GetField("settings", Instance | NonPublic).SetValue(menu, settings);
        typeof(MenuScripts).GetField("level_pnl", Instance | NonPublic).SetValue(menu, levels);
        audio = menu.gameObject.AddComponent<AudioController>();
        // Each menu build gets an empty mixer, so any volume it holds comes from the controller's
        // own code.
        audio.audioMixer = new UnityEngine.Audio.AudioMixer();
        audio.ses_slider = settings.AddComponent<Slider>();
        audio.ses_slider.onValueChanged += audio.ses_degeri;
    }

    private static void Level()
    {
        end = Add();
        end.AddComponent<BittiPanel>().bitti_Pnl = end;
        timer = Add().AddComponent<QuinSetting>();
        timer.maxZaman = 10;
        timer.bitti_Pnl = end;
        timer.kalanzamantxt = time = Add().AddComponent<Text>();
        player = Add();
        player.AddComponent<Animator>();
        CaraterController character = player.AddComponent<CaraterController>();
        character.moveSpeed = 5;
        character.lookSensivity = 1;
        Coins coins = player.AddComponent<Coins>();
        coins.skortxt = skor = Add().AddComponent<Text>();
        coins.bitti_Pnl = end;
        player.AddComponent<Barikat>().bitti_pnll = end;
        ahead = new();
        // 0.5, 1.5 and 2.5 are below 3 and tagged "coins"; 3.5 is tagged "engel".
        foreach (float z in new[] { 0.5f, 1.5f, 2.5f, 3.5f })
        {
            ahead.Add(Add(z < 3 ? "coins" : "engel"));
            // position is a field of the stub's Transform, so its z can be set in place.
            ahead[^1].AddComponent<Collider>().transform.position.z = z;
        }
    }

    public static void Frames(int count, float mouseX, params KeyCode[] held)
    {
        Input.keys = new(held);
        Input.axes["Vertical"] = 1;
        Input.axes["Mouse X"] = mouseX;
        for (int frame = 0; frame < count; frame++)
        {
            // Find returns the first object whose z is at or behind the player; since ahead is in
            // rising z, at most one object is handled per frame.
            GameObject reached = ahead.Find(thing => thing.transform.position.z <= player.transform.position.z);
            // Remove(null) is false, so a frame with nothing reached skips both branches; a
            // reached coin falls to the trigger branch.
            if (ahead.Remove(reached) && reached.tag == "engel")
            {
                player.SendMessage("OnCollisionEnter", new Collision { gameObject = reached });
            }
            else if (reached != null)
            {
                player.SendMessage("OnTriggerEnter", reached.GetComponent<Collider>());
            }
            // Update follows the collision messages, so each frame's contact is handled before
            // movement.
            scene.ForEach(each => each.SendMessage("Update"));
        }
    }

    /// <summary>
    /// Every object goes through here so that it is in scene and receives Start and Update.
    /// </summary>
    private static GameObject Add(string tag = null)
    {
        scene.Add(new GameObject { tag = tag });
        return scene[^1];
    }
}
