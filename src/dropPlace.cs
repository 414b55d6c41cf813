/*
 * Drop target for the fridge game: each item dropped on it snaps to its position, adds one to the
 * shared count and, if it is one of the five linked items, is hidden. Once the count reads 5,
 * Update shows the congratulation panel, and goBack restores the scene three seconds later.
 * interactionFrigo reads the same count to switch from opening the fridge panel to closing it with
 * Escape.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class dropPlace : MonoBehaviour, IDropHandler
{

    /// <summary>
    /// Static, so it is shared by every drop target and survives scene changes; ChangementScene.Start
    /// resets it, with FiniFrigo, for each new round.
    /// </summary>
    public static float pointObjFrigo;
    public static bool FiniFrigo;

    public void OnDrop(PointerEventData eventData)
    {
        Debug.Log(eventData.pointerDrag);
        if (eventData.pointerDrag != null)
        {
            // Any dragged object is counted, not only the five items, so five drops of any kind
            // reach 5.
            eventData.pointerDrag.GetComponent<RectTransform>().anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
            pointObjFrigo = pointObjFrigo + 1;
            Debug.Log(pointObjFrigo);
        }
        // Only the first matching field is hidden; an unlisted object stays visible where it
        // snapped.
        if (eventData.pointerDrag == PommeGameObject)
        {
            PommeGameObject.SetActive(false);
        }
        else if (eventData.pointerDrag == PoireGameObject)
        {
            PoireGameObject.SetActive(false);
        }
        else if (eventData.pointerDrag == OeufGameObject)
        {
            OeufGameObject.SetActive(false);
        }
        else if (eventData.pointerDrag == CanetteGameObject)
        {
            CanetteGameObject.SetActive(false);
        }
        else if (eventData.pointerDrag == EauGameObject)
        {
            EauGameObject.SetActive(false);
        }
    }
    private void Update()
    {
        if(pointObjFrigo == 5 && !FiniFrigo && !IsInvoking("goBack"))
        {
           // FiniFrigo only turns true in goBack, three seconds later; until then the pending
           // goBack keeps this from running again.
           frigoFini();
        }
    }

    /// <summary>
    /// Hides the quest panel and shows the message; goBack must keep this exact name for Invoke to
    /// find it.
    /// </summary>
    private void frigoFini()
    {
        QuetesGameObject.SetActive(false);
        bienJouer.SetActive(true);
        bienJouerTxt.text = "Bravo ! Le frigo est maintenant vide";
        Invoke("goBack", 3.0f);
    }

    /// <summary>
    /// Brings back the quests and characters and sets FiniFrigo, which keeps Update from reaching
    /// frigoFini again.
    /// </summary>
    private void goBack()
    {
        bienJouer.SetActive(false);
        DecorsGameObject.SetActive(true);
        EnfantPersoGameObject.SetActive(true);
        VieuxGameObject.SetActive(true);
        QuetesGameObject.SetActive(true);
        FiniFrigo = true;
    }

    public GameObject PommeGameObject;
    public GameObject PoireGameObject;
    public GameObject OeufGameObject;
    public GameObject CanetteGameObject;
    public GameObject EauGameObject;
    public Text bienJouerTxt;
    public GameObject bienJouer;
    public GameObject DecorsGameObject;
    public GameObject EnfantPersoGameObject;
    public GameObject VieuxGameObject;
    public GameObject QuetesGameObject;

}
