using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loadingtime : MonoBehaviour
{
    public int level;

    private void Awake()
    {
    }

    /// <summary>
    /// The wait is set by Start to five seconds before the scene with index "level" loads.
    /// </summary>
    private IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel(this.level);
    }

    private void Start()
    {
        StartCoroutine(this.WaitAndPrint(5f));
    }
}
