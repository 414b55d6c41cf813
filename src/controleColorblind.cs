using UnityEngine;

public class controleColorblind : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Keys 1 to 4 set Type 0 to 3. If several are held, the lowest key wins for this frame.
        if (Input.GetKey(KeyCode.Alpha1))
        {
            Wilberforce.Colorblind.Type = 0;
        }

        else if (Input.GetKey(KeyCode.Alpha2))
        {
            Wilberforce.Colorblind.Type = 1;
        }
        else if (Input.GetKey(KeyCode.Alpha3))
        {
            Wilberforce.Colorblind.Type = 2;
        }

        else if (Input.GetKey(KeyCode.Alpha4))
        {
            Wilberforce.Colorblind.Type = 3;
        }
    }
}
