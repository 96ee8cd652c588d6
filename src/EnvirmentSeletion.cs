/*
 * gotoLevel loads a scene by name at once, while loadingLevel only stores the name in a static
 * field shared across instances and scene loads.
 */
using UnityEngine;

public class EnvirmentSeletion : MonoBehaviour
{
    public static string SELECTED_LEVEL_NAME;

    public void gotoLevel(string levelName)
    {
        Application.LoadLevel(levelName);
    }
    public void loadingLevel (string levelName)
    {
        SELECTED_LEVEL_NAME = levelName;
    }
}
