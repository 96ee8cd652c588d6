/*
 * Spawns one GiftBox at this object's position, unrotated, 15 seconds after start; dropGiftNow can
 * also be called directly.
 */
using UnityEngine;

public class DropManager : MonoBehaviour
{
    public GameObject GiftBox;

    void Start ()
    {
        Invoke("dropGiftNow", 15f);
    }
    public void dropGiftNow ()
    {
        Instantiate(GiftBox, transform.position, Quaternion.identity);
    }
}
