/*
 * Writes the application version, prefixed with "Vers.", into the attached Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersionUpdate : MonoBehaviour
{
    void Start()
    {
        GetComponent<Text>().text = "Vers. " + Application.version;
    }
}
