/*
 * Only holds an effects flag and on and off sprites for the inspector.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour
{
    public bool effects;
    public Sprite SoundOn;
    public Sprite SoundOff;

}
