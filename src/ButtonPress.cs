/*
 * Buttons and directions with implicit values from zero, so Foward is 0 and Start is 16.
 */
using UnityEngine;

public enum ButtonPress
{
    Foward,
    Back,
    Up,
    Down,
    X,
    Y,
    LB,
    A,
    B,
    RB,
    LT,
    RT,
    Button9,
    Button10,
    Button11,
    Select,
    Start
}
