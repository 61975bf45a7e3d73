/*
 * Wraps Debug.LogError so GameManager can report missing Inspector references.
 */
using UnityEngine;

public class ErrorManager
{

    public void ShowErrorMessage(string message)
    {
        Debug.LogError(message);
    }
}
