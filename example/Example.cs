#:project ../src/NoSlopeSlide.csproj
#:property PublishAot=false
// The host's part: it loads the plugin and steps the local player on a slope.
using UnityEngine;
using Plugin = NoSlopeSlide.NoSlopeSlide;

Plugin plugin = new GameObject().AddComponent<Plugin>();
GameObject gameObject = new();
Rigidbody body = gameObject.AddComponent<Rigidbody>();
Player.m_localPlayer = gameObject.AddComponent<Player>();
Vector3 slope = Player.m_localPlayer.m_lastGroundNormal = new(0.6f, 0.8f, 0f);

void Step()
{
    Player.m_localPlayer.UpdateMotion();
    Console.WriteLine($"Slide: {MathF.Sqrt(Vector3.ProjectOnPlane(body.velocity, slope).sqrMagnitude)}");
}

Step();
Plugin.Enabled.Value = false;
Step();
Plugin.Enabled.Value = true;
UnityEngine.Object.Destroy(plugin);
Step();
