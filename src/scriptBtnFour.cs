using UnityEngine;


//La fonction de tout les boutons
public class scriptBtnFour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void augmentera() //bouton a unit   +
    {
        // Steps of 1 and 10 reach any whole value; 237 takes 23 tens and 7 units. There are no
        // bounds, so the value can go negative.
        temperatureScript.tempsMaint = temperatureScript.tempsMaint + 1;
    }
    public void augmenterb() //bouton a dix    +
    {
        temperatureScript.tempsMaint = temperatureScript.tempsMaint + 10;
    }
    public void diminumera() //bouton a unit   -
    {
        temperatureScript.tempsMaint = temperatureScript.tempsMaint - 1;
    }
    public void diminumerb() //bouton a dix    -
    {
        temperatureScript.tempsMaint = temperatureScript.tempsMaint - 10;
    }
}
