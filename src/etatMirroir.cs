/*
 * Shows the mirror's damage stage: each frame it reads the hit count kept by toucheMirroir and
 * swaps this object's Image sprite to the matching one of ten.
 */
using UnityEngine;
using UnityEngine.UI;

public class etatMirroir : MonoBehaviour
{

    //Script permettant d'afficher en fonction de la progression l'état du mirroir.
    private Image imgMirroir;
    public Sprite casse1;
    public Sprite casse2;
    public Sprite casse3;
    public Sprite casse4;
    public Sprite casse5;
    public Sprite casse6;
    public Sprite casse7;
    public Sprite casse8;
    public Sprite casse9;
    public Sprite casse10;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an Image on the same object; caching it avoids a lookup every frame.
        imgMirroir = gameObject.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only whole values 1 to 10 match; at 0 the starting sprite stays, and a count past 10,
        // say 11, matches nothing, so casse10 stays shown.
        switch (toucheMirroir.toucheAl)
        {
            case 1:
                imgMirroir.sprite = casse1;
                break;
            case 2:
                imgMirroir.sprite = casse2;
                break;
            case 3:
                imgMirroir.sprite = casse3;
                break;
            case 4:
                imgMirroir.sprite = casse4;
                break;
            case 5:
                imgMirroir.sprite = casse5;
                break;
            case 6:
                imgMirroir.sprite = casse6;
                break;
            case 7:
                imgMirroir.sprite = casse7;
                break;
            case 8:
                imgMirroir.sprite = casse8;
                break;
            case 9:
                imgMirroir.sprite = casse9;
                break;
            case 10:
                imgMirroir.sprite = casse10;
                break;
        }
    }
}
