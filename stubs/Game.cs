// Stand-in for the game's characters.
using UnityEngine;

public class Character : Component
{
    public Vector3 m_lastGroundNormal;

    public bool IsPlayer() => this is Player;
    public Vector3 GetMoveDir() => Vector3.zero;
    /// <summary>
    /// Fixed at true here, while the game's own check depends on ground contact.
    /// </summary>
    public bool IsOnGround() => true;
    public bool IsSwimming() => false;
    public bool IsAttached() => false;
    public bool IsRiding() => false;
    public bool IsDead() => false;
    public Component GetStandingOnShip() => null;

    public void UpdateMotion()
    {
        GetComponent<Rigidbody>().AddForce(Physics.gravity, ForceMode.Acceleration);
        ApplySlide();
    }

    private void ApplySlide() => GetComponent<Rigidbody>().AddForce(
        Vector3.ProjectOnPlane(Physics.gravity, m_lastGroundNormal), ForceMode.Acceleration);
}

public class Player : Character
{
    public static Player m_localPlayer;
}
