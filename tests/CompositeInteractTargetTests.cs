/*
 * Checks CompositeInteractTarget against small SubTarget components on stub GameObjects. Compose
 * sets the private subTargetObjects and TitleTerm fields by reflection and calls Start only on
 * request, so a test can also observe the state before Start. The cases expect the following: an
 * object without a target leaves a null slot, Available is true when any sub-target is available,
 * and TryCast gives the first available sub-target of the requested type. They also expect the
 * title to be the TitleTerm and the tip position to be the composite's own.
 */
using System.Collections.Generic;
using System.Reflection;
using Undying;
using Undying.Interaction;
using UnityEngine;
using Xunit;

public class CompositeInteractTargetTests
{
    //ゲーム側の小さなインタラクト目標
    private class SubTarget : MonoBehaviour, IInteractTarget
    {
        public bool Available { get; set; }
        public float InteractDistance => 1f;
        public int Priority => 0;

        public string GetDialogTitle()
        {
            return "";
        }

        public Vector3 GetOperationTipPosition()
        {
            return transform.position;
        }

        public bool TryCast<T>(out T target) where T : class
        {
            target = this as T;
            return target != null;
        }
    }

    private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    //null は目標のないゲームオブジェクト
    private static CompositeInteractTarget Compose(bool start, params bool?[] subs)
    {
        var objects = new List<GameObject>();
        foreach (var available in subs)
        {
            var subObject = new GameObject();
            if (available.HasValue)
            {
                subObject.AddComponent<SubTarget>().Available = available.Value;
            }
            objects.Add(subObject);
        }
        var composite = new GameObject().AddComponent<CompositeInteractTarget>();
        typeof(CompositeInteractTarget).GetField("subTargetObjects", Flags).SetValue(composite, objects);
        typeof(CompositeInteractTarget).GetField("TitleTerm", Flags).SetValue(composite, "Gate");
        if (start)
        {
            typeof(CompositeInteractTarget).GetMethod("Start", Flags).Invoke(composite, null);
        }
        return composite;
    }

    [Fact]
    public void JoinsMixedSubTargets()
    {
        var composite = Compose(true, false, true, true);
        // The position is set after Start has run, so the assertion below expects the value read
        // at query time.
        composite.transform.position = new Vector3(1, 2, 3);

        Assert.True(composite.Available);
        Assert.True(composite.TryCast<SubTarget>(out var target));
        // Index 1 is the first available entry. Index 2 is also available, but the earlier one is
        // expected.
        Assert.Same(composite.SubTargets[1], target);
        Assert.Equal("Gate", composite.GetDialogTitle());
        Assert.Equal(new Vector3(1, 2, 3), composite.GetOperationTipPosition());
    }

    [Fact]
    public void ObjectWithoutTargetLeavesNullAndIsSkipped()
    {
        var composite = Compose(true, null, true);

        Assert.Null(composite.SubTargets[0]);
        Assert.True(composite.Available);
        Assert.True(composite.TryCast<SubTarget>(out var target));
        // The null slot at index 0 is passed over, so the first available target sits at index 1.
        Assert.Same(composite.SubTargets[1], target);
    }

    [Fact]
    public void NothingIsGivenBeforeStart()
    {
        var composite = Compose(false, true);

        Assert.False(composite.Available);
        Assert.False(composite.TryCast<SubTarget>(out _));
    }

    [Fact]
    public void NothingIsGivenWhenAllAreUnavailable()
    {
        var composite = Compose(true, false, false);

        Assert.False(composite.Available);
        Assert.False(composite.TryCast<SubTarget>(out _));
    }

    [Fact]
    public void TryCastToATypeNoAvailableSubTargetIsGivesFalse()
    {
        var composite = Compose(true, true);

        // SubTarget does not implement IInteractItemCollector, so the only available sub-target
        // fails the cast.
        Assert.False(composite.TryCast<IInteractItemCollector>(out _));
    }
}
