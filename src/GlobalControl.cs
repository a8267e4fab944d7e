/*
 * Keeps a single object alive across scene loads that holds the running game score and the last
 * level's score; Score writes these and the display and menu scripts read them.
 */
using UnityEngine;

public class GlobalControl : MonoBehaviour
{

    public static GlobalControl Instance;
    public float gameScoreTotal;
    public float levelScoreTotal;

    void Awake ()
    {
        // The first instance survives later loads; copies created by reloaded scenes destroy
        // themselves.
        if (Instance == null) {
            DontDestroyOnLoad (gameObject);                                         
            Instance = this;                                                        
        } 
        else if (Instance != this) {                                                
            Destroy (gameObject);                                                   
        }
    }
}
