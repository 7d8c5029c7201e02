// Stand-in for DOTween: the scripts only import its namespace, which needs one type.
namespace DG.Tweening
{
    public static class DOTween { }
}
