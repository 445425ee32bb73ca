/*
 * Two cheer kinds with implicit values: Good is 0 and Bad is 1.
 */
using UnityEngine;

public enum CheerType
{
    Good,
    Bad
}
