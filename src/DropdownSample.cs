using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DropdownSample : MonoBehaviour
{
    //Variables
    [SerializeField]
    TextMeshProUGUI text;
    [SerializeField]
    private TMP_Dropdown dropdownWithoutPlaceholder;
    [SerializeField]
    private TMP_Dropdown dropdownWithPlaceholder;

    //Fonction si le joueur decide de sauvegader les niveaux de daltonisme
    public void OnButtonClick()
    {
        // Only the placeholder dropdown is checked. Its value -1 is taken as no selection and
        // shows the error.
        text.text = dropdownWithPlaceholder.value > -1
            ? "Selected values:\n" + dropdownWithoutPlaceholder.value + " - " + dropdownWithPlaceholder.value
                : "Error: Please make a selection";
    }
}
