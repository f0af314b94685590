/// <summary>
/// The callback of a loaded effect (SfxManager.LoadSfxBySfxId): the effect, what happened, and the slot it concerns.
/// </summary>
public delegate void SfxEventCallbackType(SfxContainer cont, SfxEventType eventType, string slotName);
