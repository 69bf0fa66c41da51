/*
 * Cycles one cryptex wheel through A, B and C and writes the current symbol to its text display.
 */
using UnityEngine;
using UnityEngine.UI;

public class SymbolChange : MonoBehaviour
{
    public Text textDisplay;
    private int currentPosition;

    private string[] symbols = { "A", "B", "C" };

    // Start is called before the first frame update
    void Start()
    {
        // The display is not written here, so it keeps its own text until the first step.
        currentPosition = 0;
    }

    public void SymbolChangeUp()
    {
        if (textDisplay != null)
        {
            // Up from the last index wraps to 0, so C goes to A.
            currentPosition = currentPosition != symbols.Length - 1 ? currentPosition + 1 : 0;
            textDisplay.text = symbols[currentPosition];
        }
    }

    public void SymbolChangeDown()
    {
        if (textDisplay != null)
        {
            // Down from index 0 wraps to the last index, so A goes to C.
            currentPosition = currentPosition != 0 ? currentPosition - 1 : symbols.Length - 1;
            textDisplay.text = symbols[currentPosition];
        }
    }
}
