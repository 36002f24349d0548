/*
 * Moves a Scrollbar by a fixed step from a pair of buttons, clamped to 0 to 1. Reaching an end
 * disables the pressed button and re-enables the other one. For example, with Step 0.1 and a value
 * of 0.95, Increment sets the value to 1 and disables its own button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class ScrollButtons : MonoBehaviour
{
    public Scrollbar Target;
    public float Step = 0.1f;
    public Button TheOtherButton;

    public void Increment()
    {
        // Both references must be assigned in the inspector, or the call throws.
        if (Target == null || TheOtherButton == null)
            throw new Exception("Setup ScrollbarIncrementer first!");

        Target.value = Mathf.Clamp(Target.value + Step, 0, 1);
        GetComponent<Button>().interactable = Target.value != 1;
        TheOtherButton.interactable = true;
    }

    public void Decrement()
    {
        if (Target == null || TheOtherButton == null)
            throw new Exception("Setup ScrollbarIncrementer first!");

        Target.value = Mathf.Clamp(Target.value - Step, 0, 1);
        GetComponent<Button>().interactable = Target.value != 0;
        TheOtherButton.interactable = true;
    }
}
