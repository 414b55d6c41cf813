/*
 * Moves the grandmother toward the square's position every frame and, on arrival, plays a timed
 * sequence with Invoke before loading scene 2. The arrival check schedules television, Mood,
 * SeLeve and changerScene at 0.5, 2, 3 and 4 seconds. Mood hides what television showed, and
 * SeLeve hides what Mood showed, so these delays set their order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class GrandMereMarcher : MonoBehaviour
{
    //Variables
    public float vitesse;
    Transform cibleCarre;

    public GameObject square;
    public GameObject Canva;
    public GameObject tv;
    public GameObject mood;
    public GameObject enfant;
    public GameObject redFace;
    public GameObject son;
    public GameObject son2;

    bool non;

    void Start()
    {
        cibleCarre = square.GetComponent<Transform>();
        non = true;
    }

    private void Update()
    {
        // MoveTowards never overshoots, so the grandmother ends exactly on the square's position,
        // which lets the exact coordinate check below succeed.
        transform.position = Vector2.MoveTowards(transform.position, cibleCarre.position, vitesse * Time.deltaTime);



        if(transform.position.y >= 0.5f)
        {
            GetComponent<Animator>().SetBool("Tourne", true);
        }

        // This exact float match fires only when the square sits at (-3.37, 2). non is cleared at
        // once, so the sequence below is scheduled a single time.
        if(transform.position.x == -3.37f && transform.position.y == 2f && non)
        {
            GetComponent<Animator>().SetBool("Stop", true);
            GetComponent<Animator>().SetBool("Tourne", false);
            Invoke("television", .5f);
            Invoke("Mood", 2);
            Invoke("SeLeve", 3);
            tv.SetActive(false);
            Invoke("changerScene",4);
            non = false;
        }

    }
    void television()
    {
        Canva.SetActive(true);
        son.SetActive(true);
        non = false;
    }

    void Mood()
    {
        mood.SetActive(true);
        redFace.SetActive(true);
        Canva.SetActive(false);
        son.SetActive(false);
        son2.SetActive(true);
    }

    void SeLeve()
    {
        mood.SetActive(false);
        redFace.transform.position = new Vector2(redFace.transform.position.x, 2.84f);
        enfant.GetComponent<Animator>().SetBool("Lever", true);


    }

    void changerScene()
    {
        // Runs four seconds after arrival, once the three earlier invoked steps have all run.
        SceneManager.LoadScene(2);
    }



}
