/*
 * Plain fields that LitJson fills from a callback's JSON text.
 */
using UnityEngine;

public class ADclass
{
    public string function;
    public string message;
    public string position;
}
