/*
 * Presents several child GameObjects as one interact target. Start resolves an IInteractTarget on
 * each listed object. After that, Available is true while any resolved child is available, and
 * TryCast returns the first available child of the requested type. The title and tip position come
 * from this object itself.
 */
using System.Collections.Generic;
using Undying.Interaction;
using UnityEngine;

namespace Undying
{
    public class CompositeInteractTarget : MonoBehaviour, IInteractTarget
    {
        [SerializeField] private List<GameObject> subTargetObjects;
        [SerializeField] private string TitleTerm;
        private IInteractTarget[] subTargets;

        public bool Available => CheckAnySubTargetAvailable();
        public float InteractDistance { get; } = 10f;
        public int Priority { get; } = 0;

        public string GetDialogTitle()
        {
            return TitleTerm;
        }

        public Vector3 GetOperationTipPosition()
        {
            return transform.position;
        }

        public bool TryCast<T>(out T target) where T : class
        {
            // subTargets is null until Start runs, so earlier calls fail instead of throwing.
            if (subTargets == null)
            {
                target = default;
                return false;
            }
            //子目標のうち有効な目標を目標に変換
            foreach (var subTarget in subTargets)
            {
                // Children are tried in list order, and an available child that isn't a T is
                // skipped so a later one can still match.
                if (subTarget != null && subTarget.Available)
                {
                    if (subTarget is T castedTarget)
                    {
                        target = castedTarget;
                        return true;
                    }
                }
            }
            target = default;
            return false;
        }
        public IReadOnlyList<IInteractTarget> SubTargets => subTargets;

        private void Start()
        {
            subTargets = new IInteractTarget[subTargetObjects.Count];
            for (int i = 0; i < subTargetObjects.Count; i++)
            {
                //無効なゲームオブジェクトがあった場合はその限りではない
                if (subTargetObjects[i].TryGetComponent<IInteractTarget>(out var component))
                {
                    // Objects without an IInteractTarget leave a null slot, which keeps indices
                    // aligned with subTargetObjects; both loops skip nulls.
                    subTargets[i] = component;
                }
            }
        }

        private bool CheckAnySubTargetAvailable()
        {
            if (subTargets == null)
            {
                return false;
            }
            foreach (var target in subTargets)
            {
                if (target != null && target.Available)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
