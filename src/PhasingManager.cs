/*
 * Holds the current and previous phase, restores the starting phase from PlayerPrefs, and on each
 * change notifies the header menu, raises the static OnPhaseChanged event and runs the phasing
 * behaviour. Every phase move goes through ChangePhase; the jump methods differ only in bounds
 * checks and the dragging flag they pass.
 */
using System;
using UnityEngine;

//information class
[Serializable]
public class PhasingInformation
{
    public bool isVisible;
    public Vector3 objInitialPosition;
    public Vector3 objTargetPosition;
}

public class PhasingManager : MonoBehaviour
{
    /// <summary>
    /// Static, so subscribers register without a reference to the manager instance.
    /// </summary>
    public static PhasingManagerEventHandler OnPhaseChanged;

    [SerializeField] int numberOfPhases = 10;
    public int NumberOfPhases
    {
        get
        {
            return numberOfPhases;
        }

        set
        {
            numberOfPhases = value;
        }
    }

    [Multiline]
    [SerializeField] string[] phasesLabels;
    public string[] PhasesLabels
    {
        get
        {
            return phasesLabels;
        }

        set
        {
            phasesLabels = value;
        }
    }

    public int CurrentPhase
    {
        get
        {
            return currentPhase;
        }
    }

    public int LastPhase
    {
        get
        {
            return lastPhase;
        }
    }

    int currentPhase = 0;
    int lastPhase = 0;

    [SerializeField] public TextAsset jsonPhasingTextFile;
    [SerializeField] public PhasingBaseBehaviour PhasingBehaviour;

    [SerializeField] public HeaderMenu Menutoclose;

    private void Start()
    {
        //Example Phasing Behaviour
        PhasingBehaviour = new ExamplePhasingBehaviour();

        //start from phase 0
        if(!PlayerPrefs.HasKey("currentPhase"))
        {
            PlayerPrefs.SetInt("currentPhase", 0);
            PlayerPrefs.Save();
        }

        // Init runs before the first JumpToPhase, whose ChangePhase calls Run.
        if (PhasingBehaviour != null && jsonPhasingTextFile != null)
        {
            PhasingBehaviour.Init(jsonPhasingTextFile.text);
        }

        // On first launch the key was just set to 0, so the scene starts at phase 0; later
        // launches use the stored value.
        JumpToPhase(PlayerPrefs.GetInt("currentPhase"));
    }
    internal void ChangePhase(int selectedPhase, bool isSliderDragging)
    {
        // currentPhase is set before the menu calls, the event and Run, because Run and the
        // subscribers read CurrentPhase from this instance.
        lastPhase = currentPhase;
        currentPhase = selectedPhase;
        
        Menutoclose.goToTargetFCN(CurrentPhase);
        Menutoclose.changeMats(CurrentPhase);

        if (OnPhaseChanged != null)
        {
           
            OnPhaseChanged(this, new PhasingManagerEventArgs { isSliderDragging = isSliderDragging,
                                                               lastPhase = lastPhase,
                                                               currentPhase = currentPhase });
        
        }
       
        if(PhasingBehaviour != null)
        {
  
            PhasingBehaviour.Run();
        }
    }

    internal void JumpToPhase(int selectedPhase)
    {
        // No range check here, unlike the next and previous jumps.
        ChangePhase(selectedPhase, false);
    }

    internal void JumpToNextPhase()
    {
        // Stops at the last phase, e.g. 9 when numberOfPhases is 10.
        if(CurrentPhase < numberOfPhases - 1)
        {
            ChangePhase(CurrentPhase + 1 , false);
        }
    }

    internal void JumpToPreviousPhase()
    {
        if(CurrentPhase > 0)
        {
            ChangePhase(CurrentPhase - 1, false);
        }
    }

   
}
