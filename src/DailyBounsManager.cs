/*
 * Grants a cash bonus once per new calendar day and keeps its state in PlayerPrefs. Awake reads
 * the multiplier, the once-flag and the stored day, and Start compares that day with today. On a
 * new day, or when the flag is clear, Start calls setDailyBouns, which pays 1000 times the
 * multiplier, raises the multiplier and shows the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class DailyBounsManager : MonoBehaviour {
    public GameObject DailyBounsUI;
    public Text bounsText;

    DateTime firstDay;
    DateTime today;
    TimeSpan mTimeSpan;

    int isCalledOnec;
    int DailyBounsMultiplyer;
    void Awake()
    {
        DailyBounsUI.SetActive(false);
        DailyBounsMultiplyer = PlayerPrefs.GetInt("DailyBounsMultiplyer");
        isCalledOnec = PlayerPrefs.GetInt("isCalledOnec");
        Debug.Log("in Start Function value of isCalledOnce is :"+isCalledOnec);

        if (PlayerPrefs.HasKey("firstDay"))
        {
            string firstDayString = PlayerPrefs.GetString("firstDay");
            firstDay = Convert.ToDateTime(firstDayString);
        }
        else
        {
            firstDay = DateTime.Now;
            Debug.Log("in Start Function value of firstDay is :" + firstDay);
        }

        today = DateTime.Today;
        Debug.Log("in Start Function value of today is :" + today);
    }
    // Use this for initialization
    void Start () {
        // If the stored day equals today, mTimeSpan stays zero and the saved flag is kept.
        if (today != firstDay)
        {
            mTimeSpan = today - firstDay;
        }

        Debug.Log("Total Days are :" + mTimeSpan.TotalDays);

        // Any positive gap, such as one day, clears the flag so a bonus is paid.
        if(mTimeSpan.TotalDays >0)
        {
            Debug.Log("Total Days are :" + mTimeSpan.TotalDays);
            isCalledOnec = 0;
        }


        if (isCalledOnec == 0)
        {
            setDailyBouns();
        }

	
	}

    public void hideDailyBounsUI()
    {
        DailyBounsUI.SetActive(false);
    }
    void setDailyBouns()
    {
        int bonus = 1000;

        // A stored value of 0 means no earlier award, so the bonus pays 1000, then 2000, then
        // 3000.
        if (DailyBounsMultiplyer == 0)
        {
            DailyBounsMultiplyer = 1;
        }

        bonus = bonus   * DailyBounsMultiplyer;

        Debug.Log("Your Daily Bouns is  "+bonus);
        DailyBounsMultiplyer++;
        PlayerPrefs.SetInt("DailyBounsMultiplyer", DailyBounsMultiplyer);
        bounsText.text = "$ "+bonus;
        // The new total starts from the saved playerCash, not from the current PLAYER_CASH value.
        GameManager.PLAYER_CASH = PlayerPrefs.GetInt("playerCash") + bonus;
        PlayerPrefs.SetInt("playerCash", GameManager.PLAYER_CASH);
        PlayerPrefs.SetInt("isCalledOnec", 1);
        // Saving today at midnight makes the next day's difference a whole day.
        PlayerPrefs.SetString("firstDay", today.ToString());
        DailyBounsUI.SetActive(true);
    }
}
