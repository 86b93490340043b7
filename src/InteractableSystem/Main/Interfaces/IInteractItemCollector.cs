/*
 * Exposes whether the tool used is a collector item, and its current and maximum progress.
 */
namespace Undying.Interaction
{
    public interface IInteractItemCollector
    {
        /// <summary>
        /// 今回使った道具が、収集道具かどうか
        /// </summary>
        bool IsInteractingCollectorItem { get; }
        float GetCollectorMaximumProgress { get; }
        float GetCollectorCurrentProgress { get; }
    }
}
