/*
 * Declares what an interactable target exposes (availability, reach, priority, dialog title, tip
 * position, a typed cast), plus a separate icon contract.
 */
using UnityEngine;

namespace Undying.Interaction
{
    public interface IInteractTarget
    {
        bool Available { get; }
        float InteractDistance { get; }
        int Priority { get; }
        string GetDialogTitle();
        Vector3 GetOperationTipPosition();
        bool TryCast<T>(out T target) where T : class;
    }
    public interface IInteractTargetIcon
    {
        string IconName { get; }
        bool Enable { get; set; }
        void SetIcon(string iconName);
    }
}
