using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class Level_Reward : MonoBehaviour
{
    private int reward;
    private int rewardwin = 25000;
    private int rewardwinsmall = 15000;
   
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs each time the object is enabled, so every showing of the screen adds to the saved total
    /// again.
    /// </summary>
    public void OnEnable()
    {

        if (scr.hitpoints >= 50f)
        {
            Debug.Log("saas");
            // GetInt returns 0 when no coins are saved yet.
            reward = PlayerPrefs.GetInt("coins");
            reward = reward + rewardwin;
           
            PlayerPrefs.SetInt("coins", reward);
        }

        if (scr.hitpoints < 50f)
        {
            Debug.Log("aaa");
            reward = PlayerPrefs.GetInt("coins");
            reward = reward + rewardwinsmall;
           
            PlayerPrefs.SetInt("coins", reward);
        }
    }
}
