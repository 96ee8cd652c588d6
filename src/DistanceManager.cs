/*
 * Two seconds after start, this checks each frame how far the Player is from the Halicoper object
 * and shows that distance. Beyond 150 units it shows the hurryUP warning, and beyond 200 it fails
 * the level.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceManager : MonoBehaviour
{
    private GameObject Player;
    public GameObject Halicoper;
    public GameObject uiForDistance;
    public Text distanceTEXT;
    public GameObject hurryUP;
    private float distance;
    private GameManager mGameManager;
    private bool isStoped = true;

    private void Awake()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
        mGameManager = FindObjectOfType <GameManager>();
    }
    void Start()
    {
        hurryUP.SetActive(false);
        uiForDistance.SetActive(true);
        isStoped = true;
        // Update does nothing until startGame clears isStoped two seconds later.
        Invoke("startGame", 2f);
    }
    void startGame()
    {
        isStoped = false;
    }

    void Update ()
    {
        if (isStoped == false)
        {
            if (Player == null)
            {
                // The lookup is retried each frame while no Player is found, and the distance
                // check is skipped until one exists.
                Player = GameObject.FindGameObjectWithTag("Player");
                return;
            }
            distance = Vector3.Distance(Player.transform.position, Halicoper.transform.position);
            distanceTEXT.text = "Distance " + Mathf.FloorToInt(distance);
            // A distance of exactly 150 or 200 matches no branch and leaves the warning as it was;
            // 175, for example, shows it.
            if (distance < 150)
            {
                hurryUP.SetActive(false);
            }
            else if (distance > 150 && distance < 200)
            {
                hurryUP.SetActive(true);
            }
            else if (distance > 200)
            {
                hurryUP.SetActive(false);
                mGameManager.levelFailed();
                // Setting isStoped ends the checks, so levelFailed is called only once.
                isStoped = true;
            }

        }

    }
}
