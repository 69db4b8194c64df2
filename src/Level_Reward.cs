/*
 * Each time this object is enabled, it adds a coin reward to the saved "coins" total, paying more
 * when scr.hitpoints is at least 50.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class Level_Reward : MonoBehaviour
{
    private int rewardwin = 25000;
    private int rewardwinsmall = 15000;
   
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnEnable()
    {

        // A value of exactly 50 counts here, so it earns 25000.
        if (scr.hitpoints >= 50f)
        {
            Debug.Log("saas");
            // GetInt returns 0 when no "coins" key exists, so the first reward starts from zero.
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + rewardwin);
        }

        if (scr.hitpoints < 50f)
        {
            Debug.Log("aaa");
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + rewardwinsmall);
        }
    }
}
