/*
 * Shows or hides scene objects per phase from JSON rows; each row names an object under ObjectName
 * and holds one value per phase number, where only the text Visible means shown.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
public class ExamplePhasingBehaviour : PhasingBaseBehaviour
{
   

   
    public override void Run()
    {
   
        for (int i = 0; i < JsonArray.Count; i++)
        {
            // The current phase number, e.g. 3, becomes the key "3"; any value other than Visible
            // hides the object.
            string visibility = (string)JsonArray[i][Object.FindObjectOfType<PhasingManager>().CurrentPhase.ToString()];
            GameObject go = goList[JsonArray[i]["ObjectName"].ToString()];
            
            if (visibility == "Visible")
                go.SetActive(true);
            else
                go.SetActive(false);
        }
    }

    public override bool GetObjectStateFromPhase(string objName)
    {
        for (int i = 0; i < JsonArray.Count; i++)
        {
            // Only the first row whose ObjectName matches decides, and with no match the object
            // counts as hidden.
            if (objName == JsonArray[i]["ObjectName"].ToString())
            {
                string visibility = (string)JsonArray[i][Object.FindObjectOfType<PhasingManager>().CurrentPhase.ToString()];
                if (visibility == "Visible")
                    return true;
                else
                    return false;
            }
        }

        return false;
    }
}
