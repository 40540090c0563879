/*
 * Keeps one debug cheat object alive across scene loads, and removes it whenever
 * GameController.cheats is off. Other code reaches it through Instance. Opening the panel pauses
 * the game, and a hidden alternating-tap gesture switches the object on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Cheats : MonoBehaviour
{
    private static Cheats instance = null;
    public GameObject cheatsPanel = null;
    public Image enableCheatsPanelButton;
    
    private int tapCount = 0;
    private float onOpenTimescale;

    private bool prevTap;

    public int neededTaps = 10;

    public static Cheats Instance
    {
        get
        {
            // The scene copy is found lazily on first access; when cheats are disabled, that copy
            // is destroyed and callers get null.
            if (instance == null)
            {
                instance = FindObjectOfType<Cheats>();
            }

            if (!GameController.cheats && instance != null)
            {
                Destroy(instance.gameObject);
                return null;
            }
            
            return instance;
        }
    }
    
    void Awake()
    {
        if (!GameController.cheats)
        {
            Destroy(gameObject);
            return;
        }
        
        // Any later copy destroys itself, so only the first instance survives scene loads.
        if (instance != this)
        {
            if (instance != null)
            {
                Destroy(gameObject);
                return;
            }
            
            instance = this;
        }
        
        DontDestroyOnLoad(gameObject);
        
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (!gameObject.activeInHierarchy) return;
    }

    public void OpenPanel(bool open)
    {
        // The time scale is saved before it is zeroed, so closing the panel can restore it.
        if (open)
        {
            onOpenTimescale = Time.timeScale;
        }
        
        Time.timeScale = open ? 0 : onOpenTimescale;
        
        if (open)
        {
            AdvertisingPack.AdsManager.Banner.Hide();
        }
        else
        {
            AdvertisingPack.AdsManager.Banner.Show();
        }
        
        cheatsPanel.SetActive(open);
        enableCheatsPanelButton.gameObject.SetActive(!open);
    }

    
    public void EnableCheats()
    {
        gameObject.SetActive(true);
    }

    public void DisableCheats()
    {
        gameObject.SetActive(false);
    }

    public void TapEnableCheats(bool left)
    {
        // A tap counts only when it is on the opposite side from the previous one; repeating a
        // side neither counts nor resets the counter. With neededTaps at 10, ten alternations
        // enable cheats.
        if (left != prevTap)
        {
            if (++tapCount >= neededTaps)
            {
                tapCount = 0;
                EnableCheats();
            }
        }

        prevTap = left;
    }

    public void AddMoney(int count)
    {
        // A missing "Money" key reads as 0.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + count);
    }

    public void ClearPlayerPrefs()
    {
        // Every saved key is wiped, then the scene at build index 0 is loaded.
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene(0);
    }
}
