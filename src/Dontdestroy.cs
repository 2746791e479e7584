/*
 * Keeps this GameObject alive across scene loads.
 */
using UnityEngine;

public class Dontdestroy : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }
}
