// Stand-ins for add-on namespaces that the game's scripts import but take nothing from: Rewired
// (input), DG.Tweening (DOTween), Thunder, and UnityEngine.UI (Unity's UI package, shipped apart
// from UnityEngine.dll). Declaring them is all that the imports need. (Photon is in stubs/Photon.)
namespace Rewired
{
}

namespace DG.Tweening
{
}

namespace Thunder
{
}

namespace UnityEngine.UI
{
}
