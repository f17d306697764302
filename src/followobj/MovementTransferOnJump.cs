using UnityEngine;
/// <summary>
/// An unset field of this type holds None, as the first member is zero.
/// </summary>
public enum MovementTransferOnJump {
    None, // The jump is not affected by velocity of floor at all.
    InitTransfer, // Jump gets mixed with current velocity of floor at the start of the jump.
    PermaTransfer, // Jump gets mixed with current velocity of floor at start of jump and when pressing the button in the air.
    PermaLocked // Jump is relative to the movement of the last touched floor and will move together with that floor.
}
