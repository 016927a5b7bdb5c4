/*
 * Init parses a JSON array of phase entries and maps each entry's ObjectName to the scene object
 * of that name; subclasses supply Run and GetObjectStateFromPhase.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using UnityEngine;

public abstract class PhasingBaseBehaviour
{
    public Dictionary<string, GameObject> goList = new Dictionary<string, GameObject>();
    public JObject JsonObj => jsonObj;

    public JArray JsonArray => jsonArray;

    private string json;
    private JObject jsonObj;
    private JArray jsonArray;

    public abstract void Run();
    public abstract bool GetObjectStateFromPhase(string objName);

    public void Init(string jsonPhasingText)
    {
        json = "{'objects' : " + jsonPhasingText + "}";
        jsonObj = JObject.Parse(json);
        jsonArray = (JArray)jsonObj["objects"];

        for (var i = 0; i < jsonArray.Count; i++)
        {
            // Add throws on a repeated ObjectName, including across a second Init; GameObject.Find
            // stores null when no active object has that name.
            goList.Add(jsonArray[i]["ObjectName"].ToString(), GameObject.Find(jsonArray[i]["ObjectName"].ToString()));
        }
    }
}
