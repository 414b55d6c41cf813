using UnityEngine;

public class FacheAnimation : MonoBehaviour
{
    Color couleurG;
    Color couleurB;

    // Start is called before the first frame update
    void Start()
    {
        // Every 0.1 s, green and blue drop by 0.1. Starting from 1, both reach about 0 after ten
        // ticks (one second), leaving red.
        InvokeRepeating("couleurAnimation", 0f, 0.1f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void couleurAnimation()
    {
        couleurG = GetComponent<SpriteRenderer>().color;
        couleurG.g -= 0.1f;
        GetComponent<SpriteRenderer>().color = couleurG;
        couleurB = GetComponent<SpriteRenderer>().color;
        couleurB.b -= 0.1f;
        GetComponent<SpriteRenderer>().color = couleurB;
    }
}
