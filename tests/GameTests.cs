/*
 * xUnit tests that build a scene through Scenes or make bare GameObjects, drive them by calling
 * their methods, sending messages and running Frames, then check panels, scene index, texts,
 * mixer, timer, time scale and a quit flag. Since the engine state is static and shared, the
 * constructor resets timeScale and subscribes a handler that records quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;
using static Xunit.Assert;

// Engine state is static: one class keeps the tests serial.
public class GameTests
{
    private bool quit;

    public GameTests()
    {
        // Tests that end a level leave timeScale at 0, which would make deltaTime 0 for the next
        // test.
        Time.timeScale = 1;
        Application.quitting += () => quit = true;
    }

    [Fact]
    public void MenuOpensPanelsAndQuits()
    {
        Build(0);
        menu.PlayGameOpen();
        menu.SettingsOpen();
        True(levels.activeSelf && settings.activeSelf);
        menu.SettingsClouse();
        menu.QuitGame();
        True(quit && !settings.activeSelf);
    }

    [Fact]
    public void LevelButtonsLoadScenesOneAndTwo()
    {
        Build(0);
        menu.Level1();
        Equal(1, SceneManager.GetActiveScene().buildIndex);
        menu.Level2();
        Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void SliderSetsMixerAndSavesAndStartShowsSavedValue()
    {
        Build(0);
        audio.ses_slider.value = -30;
        // GetFloat is true only once something has set "volume" on this mixer.
        True(audio.audioMixer.GetFloat("volume", out float volume) && volume == -30);
        // The second Build makes a new slider and mixer; PlayerPrefs is a static dictionary in the
        // stub, so -30 can only come from what the first build saved.
        Build(0);
        Equal(-30, audio.ses_slider.value);
    }

    [Fact]
    public void CharacterWalksTurnsRunsAndEases()
    {
        Build(1);
        Animator animator = player.GetComponent<Animator>();
        Frames(1, 30, KeyCode.W);
        Equal(1.6f, animator.GetFloat("hiz"), 0.05f);
        Frames(1, 0, KeyCode.W, KeyCode.LeftShift);
        Equal(15, animator.GetFloat("hiz"), 1f);
        Equal(0.05f, player.transform.position.x, 0.001f);
        Frames(1, 0);
        Equal(0.06f, animator.GetFloat("hiz"), 0.001f);
    }

    [Fact]
    public void CoinPickupAddsFourAndDestroysTheCoin()
    {
        // These objects are not in a Build, so Start is never sent to them.
        GameObject holder = new GameObject(), coin = new GameObject { tag = "coins" };
        coins pickup = holder.AddComponent<coins>();
        pickup.skortxt = holder.AddComponent<UnityEngine.UI.Text>();
        holder.SendMessage("OnTriggerEnter", coin.AddComponent<Collider>());
        holder.SendMessage("Update");
        True(coin.destroyed && pickup.skortxt.text == "Skor:4");
    }

    [Fact]
    public void CoinsShowsSavedScorePicksUpAndEndsOnBarricadeAlone()
    {
        Build(1);
        GameObject coin = ahead[0], obstacle = ahead[3];
        Equal("0", skor.text);
        Coins.SaveScore(7);
        player.SendMessage("Start");
        Equal("7", skor.text);
        // Sent as a trigger, the obstacle is expected not to end the level; only the collision at
        // Frames or a "Barikat" trigger should.
        player.SendMessage("OnTriggerEnter", obstacle.GetComponent<Collider>());
        Frames(10, 0, KeyCode.W);
        True(coin.destroyed && !obstacle.destroyed && !end.activeSelf && skor.text == "Skor:4");
        player.SendMessage("OnTriggerEnter", new GameObject { tag = "Barikat" }.AddComponent<Collider>());
        True(end.activeSelf && Time.timeScale == 0);
    }

    [Fact]
    public void ObstacleAloneShowsEndPanelAndFreezesTime()
    {
        Build(1);
        player.SendMessage("OnCollisionEnter", new Collision { gameObject = ahead[0] });
        False(end.activeSelf);
        player.SendMessage("OnCollisionEnter", new Collision { gameObject = ahead[3] });
        True(end.activeSelf && Time.timeScale == 0);
    }

    [Fact]
    public void TimerCountsDownThenEndsAndFrozenTimeStopsIt()
    {
        Build(1);
        // The expected -0.01 is 0.03 minus two frames of 0.02; once the end freezes timeScale to
        // 0, deltaTime is 0 and the other seven frames subtract nothing.
        timer.maxZaman = 0.03f;
        end.SetActive(true);
        timer.gameObject.SendMessage("Start");
        Frames(9, 0);
        True(end.activeSelf && Time.timeScale == 0 && time.text == "Time:0");
        Equal(-0.01f, timer.zaman, 0.001f);
    }

    [Fact]
    public void EndPanelGoesBackToMenuAndQuits()
    {
        Build(1);
        // Frozen first, so timeScale 1 at the end shows the panel's buttons restored it.
        Time.timeScale = 0;
        end.GetComponent<BittiPanel>().Back_Game();
        end.GetComponent<BittiPanel>().Quit_Game();
        Equal(0, SceneManager.GetActiveScene().buildIndex);
        True(quit && Time.timeScale == 1);
    }
}
