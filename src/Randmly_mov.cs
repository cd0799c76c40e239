using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Randmly_mov : MonoBehaviour {
    private bool isWaiting;
    public static Randmly_mov instance;
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    /// <summary>
    /// Eases toward target by lerping from the current position with a t that rises to 1 after
    /// duration seconds, so the move always ends on the exact target.
    /// </summary>
    IEnumerator LerpRoutine(Vector3 target, float duration)
    {
        float elapsedTime = 0.0f;

        // Flag that I'm waiting.
        isWaiting = true;

        while (transform.position != target)
        {
            // Increment the elapsed time by the frame time.
            elapsedTime += Time.deltaTime;

            // Lerp between my current position and the target.
            transform.position = Vector3.Lerp(transform.position, target, elapsedTime / duration);

            // Wait one frame.
            yield return null;
        }

        // Flag that I'm done waiting.
        isWaiting = false;
    }
    void Update()
    {

        // Only one move runs at a time; a new random target is picked on the first frame after the
        // previous move ends.
        if (isWaiting)
        {
            return;
        }

        // Random.Range takes its bounds in either order, so the y range of 4 to 2.52 still returns
        // values between them.
        Vector3 target = new Vector3(Random.Range(-2.15f, 1.8f), Random.Range(4f, 2.52f), 88.6f);
        StartCoroutine(LerpRoutine(target, 3f));

    }
}
