/*
 * xUnit tests that all drive one Cheats component, created when the test class is first used. The
 * stubs keep static state: the component registry, PlayerPrefs, Time.timeScale, scene handlers and
 * GameController.cheats. That state outlives each test, so one test can see what another left
 * behind.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class CheatsTests
{
    /// <summary>
    /// Static, so every test and test instance works on this one component instead of a fresh one.
    /// </summary>
    private static readonly Cheats cheats = new GameObject().AddComponent<Cheats>();

    [Fact]
    public void OneInstanceWhileCheatsAreOn()
    {
        // A second component is added, but the test expects Instance to still be the first one.
        new GameObject().AddComponent<Cheats>();
        Assert.Same(cheats, Cheats.Instance);
        GameController.cheats = false;
        Assert.Null(Cheats.Instance);
        GameController.cheats = true;
        // Null here means every Cheats registered so far sits on a GameObject whose destroyed flag
        // is set.
        Assert.Null(Object.FindObjectOfType<Cheats>());
    }

    [Fact]
    public void AlternatingTapsEnable()
    {
        // The loop makes neededTaps + 1 taps starting on the false side, e.g. false, true, false
        // when neededTaps is 2. The object must stay inactive before each tap and be active only
        // after the last one.
        cheats.DisableCheats();
        // The first tap repeats the starting side.
        for (int i = 0; i <= cheats.neededTaps; i++)
        {
            Assert.False(cheats.gameObject.activeInHierarchy);
            cheats.TapEnableCheats(i % 2 == 1);
        }
        Assert.True(cheats.gameObject.activeInHierarchy);
        cheats.DisableCheats();
        // After disabling, a single tap must not enable cheats again.
        cheats.TapEnableCheats(true);
        Assert.False(cheats.gameObject.activeInHierarchy);
    }

    [Fact]
    public void PanelPausesAndRestores()
    {
        GameObject panel = cheats.cheatsPanel = new GameObject();
        GameObject button = new GameObject();
        cheats.enableCheatsPanelButton = button.AddComponent<Image>();
        // A non-default scale shows that closing the panel restores the earlier value, not 1.
        Time.timeScale = 0.5f;
        cheats.OpenPanel(true);
        Assert.Equal(0, Time.timeScale);
        Assert.True(panel.activeInHierarchy && !button.activeInHierarchy);
        cheats.OpenPanel(false);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.True(!panel.activeInHierarchy && button.activeInHierarchy);
    }

    [Fact]
    public void ClearPrefsDropsMoneyAndLoadsSceneZero()
    {
        int loaded = -1;
        // The handler records the build index it receives, and it stays subscribed after this test
        // ends.
        SceneManager.sceneLoaded += (scene, mode) => loaded = scene.buildIndex;
        cheats.AddMoney(30);
        cheats.AddMoney(12);
        // 30 + 12 = 42 only holds if Money starts at 0, since the PlayerPrefs store is shared
        // between tests.
        Assert.Equal(42, PlayerPrefs.GetInt("Money"));
        cheats.ClearPlayerPrefs();
        Assert.Equal(0, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, loaded);
    }
}
