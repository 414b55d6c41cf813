using UnityEngine;

public class fachee : MonoBehaviour
{
    //RED FACE SPRITE
    private SpriteRenderer emotions;
    //Changement d'émotion
    public Sprite facheeA;
    public Sprite content;
    // Start is called before the first frame update
    void Start()
    {
        emotions = this.gameObject.GetComponent<SpriteRenderer>();
        emotions.sprite = content;
    }

    // Update is called once per frame
    void Update()
    {
        // Start shows content, but nothing here switches back, so once the flag is set the face
        // stays angry.
        if (DeplacementEnfant.premiereRebellion)
        {
            emotions.sprite = facheeA;
        }
    }
}
