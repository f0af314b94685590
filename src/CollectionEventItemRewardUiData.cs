/*
 * Carries the collection event point count for the reward pop-up. It can also ask the base pop-up
 * to close after a delay.
 */
using UnityEngine;

public class CollectionEventItemRewardUiData : PopUpUiData
{
    public CollectionEventItemRewardUiData(int collectionEventPoint, bool isCloseAfterDelayTime = false)
        : base(UiId.PopUpUi_CollectionEventReward, isCloseAfterDelayTime)
    {
        _collectionEventPoint = collectionEventPoint;
    }

    public int _collectionEventPoint { get; private set; }

}
