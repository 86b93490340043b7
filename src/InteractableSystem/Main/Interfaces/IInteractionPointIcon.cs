/*
 * Lets an interaction point show or hide a named icon at a position.
 */
using UnityEngine;

public interface IInteractionPointIcon
{
    void SetIconActive(bool value);
    string IconName { get; set; }
    Vector3 GetIconPosition();
}
