// A stand-in for the Unity namespaces that src/ names; their members are in UnityEngine.cs.
namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.SocialPlatforms
{
}
