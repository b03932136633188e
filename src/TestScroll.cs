/*
 * Draws a vertical scrollbar each GUI pass and keeps its value in vSbarValue.
 */
using UnityEngine;

public class TestScroll : MonoBehaviour {

    public float vSbarValue;

    void OnGUI()
    {
        vSbarValue = GUI.VerticalScrollbar(new Rect(25, 25, 100, 30), vSbarValue, 1.0F ,10.0F , 0);
    }
}
