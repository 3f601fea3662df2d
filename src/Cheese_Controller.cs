/*
 * Shows the static CheeseCount, which collect_cheese raises, as text such as "2 /3".
 */
using UnityEngine;

public class Cheese_Controller : MonoBehaviour {
    public static int CheeseCount = 0;
    void OnGUI ()
    {
        string cheeseText = CheeseCount + " /3";
        GUI.Box(new Rect(45, 105, 60, 20), cheeseText);
    }
}
