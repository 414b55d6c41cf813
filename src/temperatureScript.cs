using UnityEngine;
using UnityEngine.UI;

//Le script du texte du four
public class temperatureScript : MonoBehaviour
{
    //Variables
    public Text temps;
    public Text textMaint;
    public static float tempsAl;
    public static float tempsMaint;


    // Start is called before the first frame update
    void Start()
    {
        // Rounded to a whole number from 0 to 350, so the integer button steps can match it
        // exactly.
        tempsAl = Mathf.Round(Random.Range(0f, 350f)); //Temps principal aleatoire
        tempsMaint = 0; //Le Bouton est a zero
    }
    // Update is called once per frame
    void Update()
    {
        temps.text = tempsAl.ToString() + "min"; //Set le temps comme le questionnement 
        textMaint.text = tempsMaint.ToString(); //Set le temps du bouton
    }
}
