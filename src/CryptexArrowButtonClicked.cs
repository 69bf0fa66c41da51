/*
 * On a click, steps the SymbolChange component on the linked text object forward when isUp is set
 * and backward otherwise. With no target set, the click does nothing.
 */
using UnityEngine;

public class CryptexArrowButtonClicked : MonoBehaviour
{
    public bool isUp = false;
    public GameObject TargetTextObj;

    private void OnMouseDown()
    {
        if (TargetTextObj != null)
        {
            SymbolChange symbol = TargetTextObj.GetComponent<SymbolChange>();
            if (isUp)
            {
                symbol.SymbolChangeUp();
            }
            else
            {
                symbol.SymbolChangeDown();
            }
        }
    }
}
