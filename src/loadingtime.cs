/*
 * Waits five seconds after Start through a coroutine, then loads the scene whose build index is
 * set in level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loadingtime : MonoBehaviour
{
    public int level;

    private void Awake()
    {
    }

    private IEnumerator WaitAndLoad(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel(this.level);
    }

    private void Start()
    {
        StartCoroutine(this.WaitAndLoad(5f));
    }
}
