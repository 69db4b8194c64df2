// Stand-ins for namespaces that the scripts only name in a using: Unity's scene management and DOTween.
// Nothing in them is called.
namespace UnityEngine.SceneManagement
{
}

namespace DG.Tweening
{
}
