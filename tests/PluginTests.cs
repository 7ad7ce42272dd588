/*
 * Runs one motion step on a slope with normal (0.6, 0.8, 0) and checks the squared speed along
 * that slope.
 */
using UnityEngine;
using Xunit;

namespace NoSlopeSlide.Tests
{
    public class PluginTests
    {
        // Each case loads the plugin as the host does and unloads it at the end.
        [Theory]
        [InlineData(true, true, false, 0f)]
        [InlineData(false, true, false, 138.6f)]
        [InlineData(true, false, false, 138.6f)]
        [InlineData(true, true, true, 138.6f)]
        public void SpeedAlongSlope(bool player, bool enabled, bool unload, float expected)
        {
            NoSlopeSlide plugin = new GameObject().AddComponent<NoSlopeSlide>();
            NoSlopeSlide.Enabled.Value = enabled;
            if (unload) Object.Destroy(plugin);
            GameObject gameObject = new();
            Rigidbody body = gameObject.AddComponent<Rigidbody>();
            Character character = player
                ? Player.m_localPlayer = gameObject.AddComponent<Player>()
                : gameObject.AddComponent<Character>();
            character.m_lastGroundNormal = new(0.6f, 0.8f, 0f);
            character.UpdateMotion();
            Object.Destroy(plugin);
            Assert.Equal(expected, Vector3.ProjectOnPlane(body.velocity, character.m_lastGroundNormal).sqrMagnitude, 1);
        }
    }
}
