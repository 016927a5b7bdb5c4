/*
 * Shows the label for the current phase in this object's Text component, taking labels either from
 * its own list or from the PhasingManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class PhasingLabels : MonoBehaviour
{
    [SerializeField] bool getLabelsFromManager;

    [Multiline]
    [SerializeField] string[] labelsList;

    PhasingManager phasingMgr;

    private void Awake()
    {
        phasingMgr = FindObjectOfType<PhasingManager>();
        if (getLabelsFromManager)
        {
            labelsList = phasingMgr.PhasesLabels;
        }
        
        // Subscribes only when there is one label per phase, so indexing by phase stays in range.
        if (labelsList.Length == phasingMgr.NumberOfPhases)
        {
            PhasingManager.OnPhaseChanged += OnPhaseChanged;    
        }
    }

    private void OnPhaseChanged(object sender, PhasingManagerEventArgs e)
    {
        GetComponent<Text>().text = labelsList[e.currentPhase];
    }
}
