// Stand-in for the DOTween plug-in, which is not here: TimerCalculation names its namespace and calls nothing in it.
namespace DG.Tweening { }
