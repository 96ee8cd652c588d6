/*
 * A Player-tagged collider entering this trigger activates the next checkpoint and destroys this
 * one.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
    public GameObject nextCheckPoint;
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            nextCheckPoint.SetActive(true);
            Destroy(transform.gameObject);
        
        }
    }
}
