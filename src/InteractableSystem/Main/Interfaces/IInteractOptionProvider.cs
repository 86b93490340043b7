/*
 * Defines one interaction option: hold flag, description, per-target button text, and an action
 * run with a cancellation token source.
 */
using System.Threading;
using UnityEngine;

namespace Undying.Interaction
{
    public interface IInteractOptionProvider
    {
        bool IsHold { get; }
        string Description { get; }
        string GetButtonString(IInteractTarget interactTarget);
        void OnInteract(IInteractTarget interactTarget, CancellationTokenSource tokenSource);
    }
}
