using HarmonyLib;
using UnityEngine;

namespace NoSlopeSlide
{
    internal class Patch
    {
        // Prevent slide velocity from accumulating
        [HarmonyPatch(typeof(Character), "ApplySlide")]
        private class Character_ApplySlide_Patch
        {
            private static bool Prefix(Character __instance)
            {
                if (!NoSlopeSlide.Enabled.Value) return true;
                // Returning false skips the game's slide only for players; other characters and a
                // null instance keep the original behaviour.
                return __instance == null || !__instance.IsPlayer();
            }
        }

        // Negate gravity component along slope surface normal every frame while standing still
        [HarmonyPatch(typeof(Character), "UpdateMotion")]
        private class Character_UpdateMotion_Patch
        {
            private static void Prefix(Character __instance)
            {
                if (!NoSlopeSlide.Enabled.Value) return;
                // Only the local player is handled, since this client applies forces to its own
                // body alone.
                if (__instance == null || __instance != Player.m_localPlayer) return;

                // Only act when the player intends to stay still
                if (__instance.GetMoveDir() != Vector3.zero) return;
                if (!__instance.IsOnGround()) return;
                if (__instance.IsSwimming() || __instance.IsAttached()
                    || __instance.IsRiding() || __instance.IsDead()
                    || __instance.GetStandingOnShip() != null) return;

                Rigidbody rb = __instance.GetComponent<Rigidbody>();
                Vector3 n = __instance.m_lastGroundNormal;
                if (rb == null) return;
                // A normal shorter than about 0.7 is treated as no ground contact, so the force is
                // skipped rather than pushing along an arbitrary plane.
                if (n.sqrMagnitude < 0.5f) return;
                n.Normalize();

                // Gravity component along the slope, negated to cancel it out
                Vector3 slideAccel = Vector3.ProjectOnPlane(Physics.gravity, n);
                // Acceleration mode ignores mass, so the force exactly offsets gravity's slope
                // component; the normal component still presses the body into the ground.
                rb.AddForce(-slideAccel, ForceMode.Acceleration);
            }
        }
    }
}
