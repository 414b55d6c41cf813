using UnityEngine;

/// <summary>
/// Places the object once at a random point in the given box at start.
/// </summary>
public class Spawn_Random : MonoBehaviour
{
    public float xMin;
    public float xMax;
    public float yMin;
    public float yMax;
    // Start is called before the first frame update
    void Start()
    {
        // Float Range includes both ends; a min above its max still returns a value between them.
        Vector2 position = new Vector2(Random.Range(xMin, xMax), Random.Range(yMin, yMax));
        transform.position = position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
