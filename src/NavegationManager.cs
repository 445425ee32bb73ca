/*
 * Holds one guard flag per direction for menu input and re-arms each flag navigationDelay seconds
 * later through Unity's Invoke, which finds the method by name. A subclass checks a flag before it
 * acts, then calls the matching ResetXDelayed, which clears the flag and schedules the private
 * setter. The int overloads send player 0 to the player-1 flags and any other value to the P2
 * flags.
 */
using UnityEngine;

/// <summary>
/// Base of the menu managers. A nav flag is true while its direction may move the highlight; a
/// move clears it and the delayed reset sets it again, so a held direction moves once per delay.
/// Player 2 has its own flags. The action flags guard confirm and cancel the same way.
/// </summary>
public class NavegationManager : MonoBehaviour
{
    /// <summary>
    /// Seconds a cleared flag stays false; 0.2 means a held direction acts about five times a
    /// second.
    /// </summary>
    public float navigationDelay = 0.2f;

    public bool navUp = true;
    public bool navDown = true;
    public bool navLeft = true;
    public bool navRight = true;

    public bool navUpP2 = true;
    public bool navDownP2 = true;
    public bool navLeftP2 = true;
    public bool navRightP2 = true;

    public bool actionA = true;
    public bool actionB = true;

    public void ResetUpDelayed()
    {
        navUp = false;
        // The string must match the setter's name; if the setter is renamed and this string is
        // not, the flag stays false for good.
        Invoke("ResetUp", navigationDelay);
    }

    public void ResetDownDelayed()
    {
        navDown = false;
        Invoke("ResetDown", navigationDelay);
    }

    public void ResetLeftDelayed()
    {
        navLeft = false;
        Invoke("ResetLeft", navigationDelay);
    }

    public void ResetRightDelayed()
    {
        navRight = false;
        Invoke("ResetRight", navigationDelay);
    }

    public void ResetUpDelayed(int player)
    {
        // Any value other than 0 uses the P2 flags, so 1, 2 and -1 all count as player 2.
        if (player == 0)
        {
            ResetUpDelayed();
        }
        else
        {
            navUpP2 = false;
            Invoke("ResetUpP2", navigationDelay);
        }
    }

    public void ResetDownDelayed(int player)
    {
        if (player == 0)
        {
            ResetDownDelayed();
        }
        else
        {
            navDownP2 = false;
            Invoke("ResetDownP2", navigationDelay);
        }
    }

    public void ResetLeftDelayed(int player)
    {
        if (player == 0)
        {
            ResetLeftDelayed();
        }
        else
        {
            navLeftP2 = false;
            Invoke("ResetLeftP2", navigationDelay);
        }
    }

    public void ResetRightDelayed(int player)
    {
        if (player == 0)
        {
            ResetRightDelayed();
        }
        else
        {
            navRightP2 = false;
            Invoke("ResetRightP2", navigationDelay);
        }
    }

    public void ResetActionADelayed()
    {
        actionA = false;
        Invoke("ResetActionA", navigationDelay);
    }

    /// <summary>
    /// This setter is public, unlike the others, so a caller can re-arm confirm at once.
    /// </summary>
    public void ResetActionA()
    {
        actionA = true;
    }

    public void ResetActionBDelayed()
    {
        actionB = false;
        Invoke("ResetActionB", navigationDelay);
    }

    void ResetActionB()
    {
        actionB = true;
    }

    void ResetUp()
    {
        navUp = true;
    }

    void ResetDown()
    {
        navDown = true;
    }

    void ResetLeft()
    {
        navLeft = true;
    }

    void ResetRight()
    {
        navRight = true;
    }

    void ResetUpP2()
    {
        navUpP2 = true;
    }

    void ResetDownP2()
    {
        navDownP2 = true;
    }

    void ResetLeftP2()
    {
        navLeftP2 = true;
    }

    void ResetRightP2()
    {
        navRightP2 = true;
    }
}
