using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Tween manager. This component should be attached to the game manager (any singleton).
/// </summary>
public class TweenManager : MonoBehaviour
{

    /// <summary>
    /// Static and shared, with keys of the form "GameObjectName::AnimationName".
    /// </summary>
    public static Dictionary<string, TweenAnimation> tweenAnimDictionary = new Dictionary<string, TweenAnimation>();

    public static TweenManager instance = null;

    TweenAnimation[] tweenAnimations;

    #region UNITY
    void Awake()
    {
        InitializeSingleton();
    }

    #endregion
    #region PRIVATE METHODS

    /// <summary>
    /// Singleton instance pattern
    /// </summary>
    void InitializeSingleton()
    {
        // Only the first instance is stored. Later ones stay alive, and their Start still clears
        // and rebuilds the shared dictionary.
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {
        //get fresh dictionary
        tweenAnimDictionary.Clear();
        // get all TweenAnimations in the scene
        tweenAnimations = FindObjectsOfType<TweenAnimation>();
        // add each animation list of each TweenAnimation game object to the animation dictionary

        List<TweenAnimation> allAnimations = new List<TweenAnimation>();
        // An object with several TweenAnimation components is visited once per component, so its
        // components are collected more than once. The Add below drops repeats.
        foreach (TweenAnimation tweenAnimation in tweenAnimations)
        {
            List<TweenAnimation> objectAnimations = tweenAnimation.gameObject.GetComponents<TweenAnimation>().ToList();
            if (objectAnimations.Count > 0 && objectAnimations != null)
                allAnimations.AddRange(objectAnimations);
        }

        if (allAnimations.Count > 0)
            //add list to dictionary 
            foreach (TweenAnimation tweenAnimation in allAnimations)
            {
                // Components with an empty name are never reachable by name.
                if (tweenAnimation.Name != null && tweenAnimation.Name.Length > 0)
                {
                    try
                    {
                        // A duplicate key throws and is ignored, so the first entry registered
                        // wins.
                        tweenAnimDictionary.Add(tweenAnimation.gameObject.name + "::" + tweenAnimation.Name, tweenAnimation);
                    }
                    catch { }

                }
            }

    }
    #endregion
    #region PUBLIC METHODS
    /// <summary>
    /// Animates a the UI item to which an animation component is attached with iteration of only one cycle
    /// </summary>
    /// <param name="tweenAnimationName"></param>
    public void AnimateByName(string tweenAnimationName)
    {
        try
        {
            // An unknown name throws KeyNotFoundException, which is swallowed, so nothing plays.
            tweenAnimDictionary[tweenAnimationName].Animate(false);
        }
        catch (KeyNotFoundException) { }
    }

    /// <summary>
    /// Animates a the UI item to which an animation component is attached with loop iteration
    /// </summary>
    /// <param name="tweenAnimationName"></param>
    public void AnimateByNameWithLoop(string tweenAnimationName)
    {
        try
        {
            tweenAnimDictionary[tweenAnimationName].Animate(true);
        }
        catch (KeyNotFoundException) { }
    }

    #endregion
    #region PUBLIC UTIL METHODS

    /// <summary>
    /// Starts a new object and variable set in memory.
    /// </summary>
    public void Flush()
    {
        // After this, lookups by name do nothing until the dictionary is rebuilt.
        tweenAnimDictionary.Clear();
    }
    #endregion
}
