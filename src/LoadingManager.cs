/*
 * Loads the scene named by EnvirmentSeletion.SELECTED_LEVEL_NAME asynchronously and shows its
 * progress. Start begins the coroutine, which sets asyncOper before the first Update. Update feeds
 * progress to the slider, shows "Almost Ready" above 0.8, and allows activation every frame, so
 * the scene switches once loading finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingManager : MonoBehaviour
{
    public Text loadingText;

    string LevelName;

    public Slider loadingSlider;
    private AsyncOperation asyncOper;


    float num;

    void Awake()
    {
        
        LevelName = EnvirmentSeletion.SELECTED_LEVEL_NAME;
    }

    void Start()
    {
        startLoading();
    }

    public void startLoading()
    {
        StartCoroutine(load());

    }

    IEnumerator load()
    {
        asyncOper = Application.LoadLevelAsync(LevelName);
        asyncOper.allowSceneActivation = false;
        yield return asyncOper;
    }

    void AlmostReady()
    {
        loadingText.text = "Almost Ready";

    }

    public void ActivateScene()
    {
        asyncOper.allowSceneActivation = true;
    }

    void Update()
    {
        loadingSlider.value = asyncOper.progress;
        if (asyncOper.progress > 0.8f)
        {
            AlmostReady();
        }
        ActivateScene();
    }

}
