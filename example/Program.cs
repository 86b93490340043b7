/*
 * Builds one CompositeInteractTarget from command-line arguments and prints what it reports,
 * running on the stub engine classes. The first argument is the title term. Each later argument
 * makes a GameObject with an ExampleTarget that is available for "on" and unavailable for "off",
 * or no target at all for "none". Reflection fills the two private fields and then calls Start, in
 * that order, before any query is made.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Undying;
using Undying.Interaction;
using UnityEngine;

if (args.Length == 0)
{
    Console.WriteLine("usage: dotnet run --project example -- TITLE SUB... (SUB: on, off or none)");
    return;
}
var subTargetObjects = new List<GameObject>();
for (int i = 1; i < args.Length; i++)
{
    var subTargetObject = new GameObject();
    // The x coordinate equals the argument index, so the printed tip position shows which argument
    // the chosen sub-target came from; for example, args Gate off on put the only available target
    // at (2, 0, 0).
    subTargetObject.transform.position = new Vector3(i, 0, 0);
    if (args[i] != "none")
    {
        subTargetObject.AddComponent<ExampleTarget>().Available = args[i] == "on";
    }
    subTargetObjects.Add(subTargetObject);
}
//Unity の代わりに SerializeField を埋めて Start を呼ぶ
var composite = new GameObject().AddComponent<CompositeInteractTarget>();
var flags = BindingFlags.NonPublic | BindingFlags.Instance;
typeof(CompositeInteractTarget).GetField("subTargetObjects", flags).SetValue(composite, subTargetObjects);
typeof(CompositeInteractTarget).GetField("TitleTerm", flags).SetValue(composite, args[0]);
// Start is called only after both fields are set, because it reads them to fill SubTargets; before
// it runs, nothing is available.
typeof(CompositeInteractTarget).GetMethod("Start", flags).Invoke(composite, null);

Console.WriteLine($"title: {composite.GetDialogTitle()}");
Console.WriteLine($"tip position: {composite.GetOperationTipPosition()}");
Console.WriteLine($"available: {composite.Available}");
for (int i = 0; i < composite.SubTargets.Count; i++)
{
    var subTarget = composite.SubTargets[i];
    // A null entry stands for a "none" object, which has no target.
    Console.WriteLine($"sub-target {i + 1}: {(subTarget == null ? "none" : subTarget.Available ? "available" : "unavailable")}");
}
Console.WriteLine(composite.TryCast<ExampleTarget>(out var target)
    ? $"interact with: sub-target at {target.transform.position}"
    : "interact with: none available");

//ゲーム側の小さなインタラクト目標
class ExampleTarget : MonoBehaviour, IInteractTarget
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
