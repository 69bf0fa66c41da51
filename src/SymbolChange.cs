using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One cryptex wheel, cycling A, B, C with wraparound in both directions.
/// </summary>
public class SymbolChange : MonoBehaviour
{
    public Text textDisplay;
    private int currentPosition;

    private string[] synmbols = { "A", "B", "C" };

    // Start is called before the first frame update
    void Start()
    {
        currentPosition = 0;
    }

    public void SymbolChangeUp()
    {
        if (textDisplay != null)
        {
            // Up from the last symbol wraps to the first: C goes to A.
            currentPosition = currentPosition != synmbols.Length - 1 ? currentPosition + 1 : 0;
            textDisplay.text = synmbols[currentPosition];
        }
    }

    public void SymbolChangeDown()
    {
        if (textDisplay != null)
        {
            // Down from the first symbol wraps to the last: A goes to C.
            currentPosition = currentPosition != 0 ? currentPosition - 1 : synmbols.Length - 1;
            textDisplay.text = synmbols[currentPosition];
        }
    }
}
