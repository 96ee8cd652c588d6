// Stand-in for the DOTween asset package (DG.Tweening): LevelLockDesert imports the namespace and
// calls nothing from it.
namespace DG.Tweening
{
}
