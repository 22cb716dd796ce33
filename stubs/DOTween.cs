// Stand-in for the DOTween namespace, which the scripts name in `using` but do not call.
namespace DG.Tweening
{
    public class Tween { }
}
